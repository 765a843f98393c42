/*
 * Holds the server's runtime settings: folder layout, ports, per-log size limits, the logged-on
 * identity and the license state. It shows a subset of them in a property grid through Browsable,
 * Category and display-name attributes. The constructor resolves and checks the install folders,
 * seeds the settings XML from its .def template, decodes the license and captures the Windows
 * identity. Load then fills ports, folders and log limits from that XML, and Save writes them back
 * under the same element names. Several folder getters create their directory or fill in a default
 * when read, so reading a property can touch the disk. License-derived properties read one
 * CLicense object whose options are cleared when a trial has expired, and Clone makes a shallow
 * copy that still shares it.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;

using DRAVAVEX.DorriNia;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// システム情報クラス
	/// </summary>
	[TypeConverter(typeof(CPropertyDisplayConverter))]
	[DefaultProperty("Port")]
	public class CSystemInfo : ICloneable
	{
		/// <summary>
		/// XML要素:システム情報
		/// </summary>
		public const string XML_ELE_ITEM_SYSTEM = "System";

		/// <summary>
		/// XML要素：番号
		/// </summary>
		public const string XML_ELE_CURRENT_ID = "CurrentID";

		/// <summary>
		/// XML要素:ポート
		/// </summary>
		public const string XML_ELE_PORT = "Port";

		/// <summary>
		/// XML要素:ログ出力用ポート
		/// </summary>
		public const string XML_ELE_PORT_LOGGING = "PortLogging";

		/// <summary>
		/// XML要素:データ格納用フォルダ
		/// </summary>
		public const string XML_ELE_FORDER_DATA = "FolderData";
		/// <summary>
		/// XML要素:テンプレートファイル格納用フォルダ
		/// </summary>
		public const string XML_ELE_FOLDER_THEME = "FolderTheme";
		/// <summary>
		/// XML要素:DataNature文書格納用フォルダ
		/// </summary>
		public const string XML_ELE_FOLDER_DATANATURE = "FolderDataNature";
		/// <summary>
		/// XML要素:Excel文書格納用フォルダ
		/// </summary>
		public const string XML_ELE_FOLDER_EXCEL = "FolderEXCEL";
		/// <summary>
		/// XML要素:PDF文書格納用フォルダ
		/// </summary>
		public const string XML_ELE_FOLDER_PDF = "FolderPDF";
		/// <summary>
		/// XML要素:Webレポート文書格納用フォルダ
		/// </summary>
		public const string XML_ELE_FOLDER_SPX = "FolderSPX";
		/// <summary>
		/// XML要素:クレンジング用フォルダ
		/// </summary>
		public const string XML_ELE_FOLDER_CLE = "FolderCLE";
		/// <summary>
		/// XML要素:Web文書格納用フォルダ
		/// </summary>
		public const string XML_ELE_FOLDER_WEB = "FolderWEB";
		/// <summary>
		/// XML要素:Webレポートフォルダ
		/// </summary>
		public const string XML_ELE_FOLDER_WEB_REPORT = "FolderWebReport";
		/// <summary>
		/// XML要素：ログ格納用フォルダ
		/// </summary>
		public const string XML_ELE_FOLDER_LOG = "FolderLog";
		/// <summary>
		/// XML要素:工程用一時格納フォルダ
		/// </summary>
		public const string XML_ELE_FOLDER_TEMP = "FolderTemp";
		/// <summary>
		/// XML値格納用属性
		/// </summary>
		public const string XML_ATR_VALUE = "value";

		/// <summary>
		/// プロパティ項目名:サービス
		/// </summary>
		public const string TIELE_GROUP_SERVICE = "A.サービス";
		/// <summary>
		/// プロパティ項目名:ライセンス
		/// </summary>
		public const string TIELE_GROUP_LICENSE = "B.ライセンス";
		/// <summary>
		/// プロパティ項目名:既定のフォルダー設定
		/// </summary>
		public const string TIELE_GROUP_DEFAULT_FOLDER = "C.既定のフォルダー設定";
		/// <summary>
		/// プロパティ項目名:ログファイルサイズ（MB)
		/// </summary>
		public const string TIELE_GROUP_MAX_LOGSIZE = "D.ログファイルサイズ（MB）";

		/// <summary>
		/// プロパティ項目名:ポート番号（接続用）文字列
		/// </summary>
		public const string STR_TITLE_CONNECT_PORT = "ポート番号(接続用)";

		/// <summary>
		/// プロパティ項目名:ポート番号（ログ出力用）文字列
		/// </summary>
		public const string STR_TITLE_LOG_PORT = "ポート番号(ログ出力用)";

		/// <summary>
		/// プロパティ項目名:製品の種類文字列
		/// </summary>
		public const string STR_TITLE_PRODUCT_TYPE = "製品の種類";

		/// <summary>
		/// プロパティ項目名:ライセンスの種類文字列
		/// </summary>
		public const string STR_TITLE_LICENSE_TYPE = "ライセンスの種類";

		/// <summary>
		/// プロパティ項目名:版の種類文字列
		/// </summary>
		public const string STR_TITLE_EDITION_TYPE = "版の種類";

		/// <summary>
		/// プロパティ項目名:ライセンス発行番号文字列
		/// </summary>
		public const string STR_TITLE_LICENSE_NUM = "ライセンス発行番号";

		/// <summary>
		/// プロパティ項目名:ライセンス枝番号文字列
		/// </summary>
		public const string STR_TITLE_LICENSE_SUB_NUM = "ライセンス枝番";

		/// <summary>
		/// プロパティ項目名:ライセンス数文字列
		/// </summary>
		public const string STR_TITLE_LICENSE_COUNT = "ライセンス数";

		/// <summary>
		/// プロパティ項目名:クライアントライセンスレコード制限値文字列
		/// </summary>
		public const string STR_TITLE_REC_LIMIT_COUNT = "レコード制限値";

		/// <summary>
		/// プロパティ項目名:ライセンス発行日文字列
		/// </summary>
		public const string STR_TITLE_LICENSE_DATE = "ライセンス発行日";

		/// <summary>
		/// プロパティ項目名:試用日数文字列
		/// </summary>
		public const string STR_TITLE_TRIAL_DAYS_COUNT = "試用日数";

		/// <summary>
		/// プロパティ項目名:試用期限文字列
		/// </summary>
		public const string STR_TITLE_TRIAL_LIMIT = "試用期間";

		/// <summary>
		/// プロパティ項目名:製品識別番号文字列
		/// </summary>
		public const string STR_TITLE_PRODUCT_NUM = "製品識別番号";

		/// <summary>
		/// プロパティ項目名:ルート設定文字列
		/// </summary>
		public const string STR_TITLE_ROOT_SETTING = "DataNatureの管理";
		/// <summary>
		/// プロパティ項目名:セキュリティ設定文字列
		/// </summary>
		public const string STR_TITLE_SECURITY_SETTING = "セキュリティ設定";
		/// <summary>
		/// プロパティ項目名:ユーザー設定文字列
		/// </summary>
		public const string STR_TITLE_USER_SETTING = "ユーザー";
		/// <summary>
		/// プロパティ項目名:グループ設定文字列
		/// </summary>
		public const string STR_TITLE_GROUP_SETTING = "グループ";
		/// <summary>
		/// プロパティ項目名:機能ボタン設定文字列
		/// </summary>
		public const string STR_TITLE_FUNCBUTTON_SETTING = "機能ボタン";
		/// <summary>
		/// プロパティ項目名:フィルター設定文字列
		/// </summary>
		public const string STR_TITLE_FILTER_SETTING = "データフィルター";
		/// <summary>
		/// プロパティ項目名:ビューフィルター設定文字列
		/// </summary>
		public const string STR_TITLE_AUTOFILTER_SETTING = "テーブルフィルター";
		/// <summary>
		/// プロパティ項目名:ジョブ設定文字列
		/// </summary>
		public const string STR_TITLE_JOB_SETTING = "ジョブ設定";
		/// <summary>
		/// プロパティ項目名:抽出設定文字列
		/// </summary>
		public const string STR_TITLE_EXTRACT_SETTING = "データ抽出設定";
		/// <summary>
		/// プロパティ項目名:加工設定文字列
		/// </summary>
		public const string STR_TITLE_CLEANING_SETTING = "データ加工設定";
		/// <summary>
		/// プロパティ項目名:集計設定文字列
		/// </summary>
		public const string STR_TITLE_SUMMARY_SETTING = "ファイル加工設定";
		/// <summary>
		/// プロパティ項目名:連結設定文字列
		/// </summary>
		public const string STR_TITLE_APPEND_SETTING = "データ連結設定";
		/// <summary>
		/// プロパティ項目名:ファイル統合設定文字列
		/// </summary>
		public const string STR_TITLE_FILE_APPEND_SETTING = "ファイル統合設定";
		/// <summary>
		/// プロパティ項目名:データ結合設定文字列
		/// </summary>
		public const string STR_TITLE_DATA_MATCHING_SETTING = "データ結合設定";
		/// <summary>
		/// プロパティ項目名:DataNature文書出力設定文字列
		/// </summary>
		public const string STR_TITLE_XDSF_SETTING = "オリジナルファイル出力設定";
		/// <summary>
		/// プロパティ項目名:EXCEL文書出力設定文字列
		/// </summary>
		public const string STR_TITLE_EXCEL_SETTING = "Excelファイル出力設定";
		/// <summary>
		/// プロパティ項目名:CSV文書出力設定文字列
		/// </summary>
		public const string STR_TITLE_CSV_SETTING = "CSVファイル出力設定";
		/// <summary>
		/// プロパティ項目名:PDF文書出力設定文字列
		/// </summary>
		public const string STR_TITLE_PDF_SETTING = "PDFファイル出力設定";
		/// <summary>
		/// プロパティ項目名:HTML文書出力設定文字列
		/// </summary>
		public const string STR_TITLE_HTML_SETTING = "HTMLファイル出力設定";
		/// <summary>
		/// プロパティ項目名:外部アプリケーション設定文字列
		/// </summary>
		public const string STR_TITLE_EXTAPP_SETTING = "外部アプリケーション設定";
		/// <summary>
		/// プロパティ項目名:ETL機能設定文字列
		/// </summary>
		public const string STR_TITLE_ETL_SETTING = "ETL機能";
		/// <summary>
		/// プロパティ項目名:Form文書出力設定文字列
		/// </summary>
		public const string STR_TITLE_WEBREPORT_SETTING = "Webレポート設定";
		/// <summary>
		/// プロパティ項目名:スケジュール運用設定文字列
		/// </summary>
		public const string STR_TITLE_SCHEDULE_SETTING = "スケジュール運用設定";
		/// <summary>
		/// プロパティ項目名:オンメモリ・モード使用許可文字列
		/// </summary>
		public const string STR_TITLE_OPT_ONMEM = "オンメモリ・モード使用許可";
		/// <summary>
		/// プロパティ項目名:ネイティブドライバー使用許可文字列
		/// </summary>
		public const string STR_TITLE_OPT_NATIVEDRIVER = "ネイティブドライバー使用許可";
		/// <summary>
		/// プロパティ項目名:フォルダー文字列
		/// </summary>
		public const string STR_TITLE_FOLDER = "フォルダー";
		/// <summary>
		/// プロパティ項目名:データ文書格納用フォルダ文字列
		/// </summary>
		public const string STR_TITLE_FOLDER_DATA = "データファイル";
		/// <summary>
		/// プロパティ項目名:テンプレートファイル格納用フォルダ文字列
		/// </summary>
		public const string STR_TITLE_FOLDER_TEMPLATE = "テンプレートファイル";
		/// <summary>
		/// プロパティ項目名:DataNature文書格納用フォルダ文字列
		/// </summary>
		public const string STR_TITLE_FOLDER_DATANATURE = "オリジナルファイル";
		/// <summary>
		/// プロパティ項目名:Excel文書格納用フォルダ文字列
		/// </summary>
		public const string STR_TITLE_FOLDER_EXCEL = "Excelファイル";
		/// <summary>
		/// プロパティ項目名:PDF文書格納用フォルダ文字列
		/// </summary>
		public const string STR_TITLE_FOLDER_PDF = "PDFファイル";
		/// <summary>
		/// プロパティ項目名:抽出条件格納用フォルダ文字列
		/// </summary>
		public const string STR_TITLE_FOLDER_ECOX = "抽出条件ファイル";
		/// <summary>
		/// プロパティ項目名:クレンジング用フォルダ文字列
		/// </summary>
		public const string STR_TITLE_FOLDER_CLE = "加工条件ファイル";
		/// <summary>
		/// プロパティ項目名:ログ格納用フォルダ文字列
		/// </summary>
		public const string STR_TITLE_FOLDER_LOG = "ログファイル";
		/// <summary>
		/// プロパティ項目名:一時フォルダ格納用フォルダ文字列
		/// </summary>
		public const string STR_TITLE_FOLDER_TEMP = "テンポラリファイル";
		/// <summary>
		/// プロパティ項目名:Web文書格納用フォルダ文字列
		/// </summary>
		public const string STR_TITLE_FOLDER_WEB = "Webファイル";
		/// <summary>
		/// プロパティ項目名:Webレポート文書格納用フォルダ文字列
		/// </summary>
		public const string STR_TITLE_FOLDER_WEB_REPORT = "Webレポートファイル";
		/// <summary>
		/// プロパティ項目名:ユーザーアクセスログファイル文字列
		/// </summary>
		public const string STR_TITLE_USER_ACCESS_LOG = "ユーザーアクセスログ";
		/// <summary>
		/// プロパティ項目名:システムログファイル文字列
		/// </summary>
		public const string STR_TITLE_SYSTEM_LOG = "システムログ";
		/// <summary>
		/// プロパティ項目名:ジョブログファイル文字列
		/// </summary>
		public const string STR_TITLE_JOB_LOG = "ジョブログ";
		/// <summary>
		/// プロパティ項目名:オペレーションログファイル文字列
		/// </summary>
		public const string STR_TITLE_OPERATION_LOG = "オペレーションログ";
		/// <summary>
		/// プロパティ項目名:ファイルアクセスログファイル文字列
		/// </summary>
		public const string STR_TITLE_FILE_ACCESS_LOG = "ファイルアクセスログ";
		/// <summary>
		/// プロパティ項目名:WEBアクセスログファイル文字列
		/// </summary>
		public const string STR_TITLE_WEB_ACCESS_LOG = "Webアクセスログ";


		#region プライベートデータ
		/// <summary>
		/// プライベートデータ:ログオンユーザー名
		/// </summary>
		private string m_strLogonUserName = null;
		/// <summary>
		/// プライベートデータ:管理者権限
		/// </summary>
		private bool m_IsAdmin;
		/// <summary>
		/// プライベートデータ:ログオンユーザー名
		/// </summary>
		private string m_strLogonUserNameDataNature = null;
		/// <summary>
		/// プライベートデータ:管理者権限
		/// </summary>
		private bool m_IsAdminDataNature;
		/// <summary>
		/// プライベートデータ:接続ログオン状態
		/// </summary>
		private bool m_IsLogon;
		/// <summary>
		/// プライベートデータ:接続ログオン状態(SuperUser)
		/// </summary>
		private bool m_IsLogonSuperUser;
		/// <summary>
		/// プライベートデータ:接続概要ログオンID
		/// </summary>
		private int m_nLogOnID;
		/// <summary>
		/// プライベートデータ:接続ユーザーID
		/// </summary>
		private ulong m_ulLogOnUserID;
		
		/// <summary>
		/// プライベートデータ:生成失敗時のエラーコード
		/// </summary>
		private int m_nErrorCode;
		/// <summary>
		/// プライベートデータ:生成失敗時のエラーメッセージ
		/// </summary>
		private string m_strErrorMessage;

		/// <summary>
		/// プライベートデータ:ライセンスオーバーフラグ
		/// </summary>
		private  bool m_IsOverTrialLimit;

		//*****************************************************
		//■Propertyで管理している下位互換用パラメータ
		//*****************************************************
		/// <summary>
		/// プライベートデータ:ポート番号
		/// </summary>
		private uint m_unPort;
		/// <summary>
		/// プライベートデータ:ログポート番号
		/// </summary>
		private uint m_unPortLogging;

		//*****************************************************
		//■ユーザー情報
		//*****************************************************
		/// <summary>
		/// プライベートデータ:番号	
		/// </summary>
		private ulong m_ulCurrentID;
		/// <summary>
		/// プライベートデータ:イメージリスト ※GLOBALがかぶるのでVariable化しないことに
		/// </summary>
		private ImageList m_ImageList;
		
		/// <summary>
		/// プライベートデータ:失敗時の例外格納用
		/// </summary>
		private Exception m_Exception;

		/// <summary>
		/// プライベートデータ:ログ生成用クラス
		/// </summary>
		private CLogClient m_LogClient;

		/// <summary>
		/// プライベートデータ:データ格納用フォルダ（真の値）
		/// </summary>
		private string m_strFolderData;
		/// <summary>
		/// プライベートデータ:テンプレートファイル格納用フォルダ（真の値）
		/// </summary>
		private string m_strFolderTheme;
		/// <summary>
		/// プライベートデータ:DataNature文書格納用フォルダ（真の値）
		/// </summary>
		private string m_strFolderDataNature;
		/// <summary>
		/// プライベートデータ:Excel文書格納用フォルダ（真の値）
		/// </summary>
		private string m_strFolderEXCEL;
		/// <summary>
		/// プライベートデータ:PDF文書格納用フォルダ（真の値）
		/// </summary>
		private string m_strFolderPDF;
		/// <summary>
		/// プライベートデータ:抽出条件格納用フォルダ（真の値）
		/// </summary>
		private string m_strFolderSPX;
		/// <summary>
		/// プライベートデータ:加工条件格納用フォルダ（真の値）
		/// </summary>
		private string m_strFolderCLE;
		/// <summary>
		/// プライベートデータ:Web文書格納用フォルダ（真の値）
		/// </summary>
		private string m_strFolderWEB;
		/// <summary>
		/// プライベートデータ:Webレポート文書格納用フォルダ（真の値）
		/// </summary>
		private string m_strFolderWebReport;
		/// <summary>
		/// プライベートデータ:ログ格納用フォルダ（真の値）
		/// </summary>
		private string m_strFolderLog;
		/// <summary>
		/// プライベートデータ:ユーザーアクセスログファイルへのパス
		/// </summary>
		private string m_strPathUserAccessLog;
		/// <summary>
		/// プライベートデータ:システムログファイルへのパス
		/// </summary>
		private string m_strPathSystemLog;
		/// <summary>
		/// プライベートデータ:ジョブログファイルへのパス
		/// </summary>
		private string m_strPathJobLog;
		/// <summary>
		/// プライベートデータ:オペレーションログファイルへのパス
		/// </summary>
		private string m_strPathOperationLog;
		/// <summary>
		/// プライベートデータ:ファイルアクセスログファイルへのパス
		/// </summary>
		private string m_strPathFileAccessLog;
		/// <summary>
		/// プライベートデータ:WEBアクセスログファイルへのパス
		/// </summary>
		private string m_strPathWebAccessLog;
		/// <summary>
		/// プライベートデータ:一時フォルダ格納用フォルダ（初期値固定）
		/// </summary>
		private string m_strFolderTemp;
		/// <summary>
		/// プライベートデータ:システム用フォルダ
		/// </summary>
		private string m_strFolderSystem;
		/// <summary>
		/// プライベートデータ:情報格納用フォルダ
		/// </summary>
		private string m_strFolderInfo;
		/// <summary>
		/// プライベートデータ:フィルター格納用フォルダ
		/// </summary>
		private string m_strFolderFilter;
		/// <summary>
		/// プライベートデータ:ビューフィルター格納用フォルダ
		/// </summary>
		private string m_strFolderAutoFilter;
		/// <summary>
		/// プライベートデータ:システムファイルのパス
		/// </summary>
		private string m_strPathSystemFile;
		/// <summary>
		/// プライベートデータ:NJKフォルダ名
		/// </summary>
		private string m_strFolderFENTEREX;
		/// <summary>
		/// プライベートデータ:Publicフォルダ名
		/// </summary>
		private string m_strFolderPublic;
		/// <summary>
		/// プライベートデータ:Usersフォルダ名（Publicフォルダの配下となる）
		/// </summary>
		private string m_strFolderPublicUsers;
		/// <summary>
		/// プライベートデータ:Administratorsフォルダ名（Publicフォルダの配下となる）
		/// </summary>
		private string m_strFolderPublicAdministrators;
		/// <summary>
		/// プライベートデータ:AllUsersフォルダ名（Publicフォルダの配下となる）
		/// </summary>
		private string m_strFolderPublicAllUsers;
		/// <summary>
		/// プライベートデータ:Masterフォルダ名
		/// </summary>
		private string m_strFolderMster;
		/// <summary>
		/// プライベートデータ:Backupフォルダ名
		/// </summary>
		private string m_strFolderBackup;
		/// <summary>
		/// プライベートデータ:WEBレポートの管理用フォルダ名
		/// </summary>
		private string m_strFolderWebReportInfo;
		/// <summary>
		/// プライベートデータ:WEBレポート管理ファイルのフォルダ名
		/// </summary>
		private string m_strFolderManage;
		/// <summary>
		/// プライベートデータ:WEBレポートのページ定義のファイル名
		/// </summary>
		private string m_strPathPathPageSetting;
		/// <summary>
		/// プライベートデータ:WEBレポートのメニュー定義のファイル名
		/// </summary>
		private string m_strPathMenuSetting;
		/// <summary>
		/// プライベートデータ:WEBレポートの管理テーブルのファイル名
		/// </summary>
		private string m_strPathManageTable;
		/// <summary>
		/// プライベートデータ:WEBレポートのページ情報ファイル格納用フォルダ名
		/// </summary>
		private string m_strFolderPage;
		/// <summary>
		/// プライベートデータ:WEBレポートのパーツファイル格納用フォルダ名
		/// </summary>
		private string m_strFolderPart;
		/// <summary>
		/// プライベートデータ:WEBレポートの静的ファイル格納用フォルダ名
		/// </summary>
		private string m_strFolderStaticFile;
		/// <summary>
		/// プライベートデータ:WEBレポートのプリセットボタンファイル格納用フォルダ名
		/// </summary>
		private string m_strFolderWebBtnSrc;

		/// <summary>
		/// プライベートデータ:ライセンスクラス実体化クラス
		/// </summary>
		private CLicense m_cLicense = new CLicense();
		/// <summary>
		/// プライベートデータ:WAHA情報
		/// </summary>
		private CWahaWrapper m_Waha = new CWahaWrapper();
		/// <summary>
		/// プライベートデータ:外部変数
		/// </summary>
		private CVariableMngr m_VariableMngr;

		/// <summary>
		/// プライベートデータ：変数設定ファイルパス
		/// </summary>
		private string m_strPathVariableFile;
		/// <summary>
		/// プライベートデータ：アプリケーションデータパス
		/// </summary>
		private string m_strFolderAppData;
		/// <summary>
		/// プライベートデータ：アプリケーションローカルデータパス
		/// </summary>
		private string m_strFolderLocalAppData;
		/// <summary>
		/// プライベートデータ：ジョブ管理プログラムのパス
		/// </summary>
		private string m_strPathJobMngr;
		/// <summary>
		/// プライベートデータ：ログ管理プログラムのパス
		/// </summary>
		private string m_strPathLogViewer;
		/// <summary>
		/// プライベートデータ:一時フォルダ一時フォルダ格納用フォルダ（初期値固定）
		/// </summary>
		private string m_strFolderTempUser;
		/// <summary>
		/// プライベートデータ:一時フォルダ格納用フォルダ（初期値固定）
		/// </summary>
		private string m_strFolderTempApp;
		/// <summary>
		/// プライベートデータ:クレンジングエラーファイルのパス
		/// </summary>
		private string m_strPathCleansingErrorIni;
		/// <summary>
		/// プライベートデータ:XDANAEのパス
		/// </summary>
		private string m_strPathXDANAE;


		//******************
		//■追加情報
		//******************
		/// <summary>
		/// プライベートデータ:最大ログファイルサイズ（ユーザーアクセスログ）:MB
		/// </summary>
		private uint m_unMaxLogSizeUserAccess;
		/// <summary>
		/// プライベートデータ:最大ログファイルサイズ（システムログ）:MB
		/// </summary>
		private uint m_unMaxLogSizeSystem;
		/// <summary>
		/// プライベートデータ:最大ログファイルサイズ（ジョブログ）:MB
		/// </summary>
		private uint m_unMaxLogSizeJob;
		/// <summary>
		/// プライベートデータ:最大ログファイルサイズ（オペレーションログ）:MB
		/// </summary>
		private uint m_unMaxLogSizeOperation;
		/// <summary>
		/// プライベートデータ:最大ログファイルサイズ（ファイルアクセスログ）:MB
		/// </summary>
		private uint m_unMaxLogSizeFileAccess;
		/// <summary>
		/// プライベートデータ:最大ログファイルサイズ（WEBアクセスログ）:MB
		/// </summary>
		private uint m_unMaxLogSizeWebAccess;

		//***************
		//■引用情報
		//***************
		/// <summary>
		/// プライベートデータ:Office情報
		/// </summary>
		private SCSupportSystemInfo.EOfficeVersion m_eVersionWord;
		/// <summary>
		/// プライベートデータ:Office情報
		/// </summary>
		private SCSupportSystemInfo.EOfficeVersion m_eVersionExcel;
		/// <summary>
		/// プライベートデータ:Office情報
		/// </summary>
		private SCSupportSystemInfo.EOfficeVersion m_eVersionAccess;

		/// <summary>
		/// プライベートデータ:イベントソース名
		/// </summary>
		private static readonly string EVENT_SOURCE_NAME = typeof(CSystemInfo).Name;
		#endregion

		#region プロパティ

		//*****************************************************
		//■サーバー情報
		//*****************************************************

		/// <summary>
		/// プロパティ:番号
		/// </summary>
		[Browsable(false)]
		public ulong CurrentID
		{
			get
			{
				// Last number handed out by GetID. Load restores it and Save writes it, so
				// numbering can continue after a reload.
				return m_ulCurrentID;
			}
			set
			{
				// Overwrites the counter directly. Setting it below an already issued number lets
				// GetID hand out that number again.
				m_ulCurrentID = value;
			}
		}

		/// <summary>
		/// プロパティ:ログオンユーザー名
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string LogonUserName
		{
			get
			{
				// Windows account name of the process, taken from WindowsIdentity.GetCurrent in
				// the constructor. There is no setter, so it stays fixed for this instance and any
				// clone of it.
				return m_strLogonUserName;
			}
		}
		/// <summary>
		/// プロパティ:管理者権限
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		public bool IsAdmin
		{
			get
			{
				// True when that Windows account was in the built-in Administrators role at
				// construction. This is separate from IsAdminDataNature, which is what
				// IsAdministrator reports.
				return m_IsAdmin;
			}
		}
		/// <summary>
		/// プロパティ:ログオンユーザー名
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string LogonUserNameDataNature
		{
			get
			{
				// Application-level user name, assigned by callers. It is null on a new instance:
				// the empty-string DefaultValue only affects the property grid and does not
				// initialize the field.
				return m_strLogonUserNameDataNature;
			}
			set
			{
				m_strLogonUserNameDataNature = value;
			}
		}
		/// <summary>
		/// プロパティ:管理者権限
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		public bool IsAdminDataNature
		{
			get
			{
				// Application-level administrator flag, set only through this property.
				// IsAdministrator returns this value, not the Windows role held in IsAdmin.
				return m_IsAdminDataNature;
			}
			set
			{
				m_IsAdminDataNature = value;
			}
		}
		/// <summary>
		/// プロパティ:接続ログオン状態
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		public bool IsLogon
		{
			get
			{
				// The logon flags and IDs from here down are plain storage. Nothing in this class
				// assigns them except their own setters, so they stay 0 or false until a caller
				// sets them.
				return m_IsLogon;
			}
			set
			{
				m_IsLogon = value;
			}
		}
		/// <summary>
		/// プロパティ:接続ログオン状態(SuperUser)
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		public bool IsLogonSuperUser
		{
			get
			{
				return m_IsLogonSuperUser;
			}
			set
			{
				m_IsLogonSuperUser = value;
			}
		}
		/// <summary>
		/// プロパティ:接続概要ログオンID
		/// </summary>
		[Browsable(false)]
		[DefaultValue(0)]
		public int LogOnID
		{
			get
			{
				// Defaults to 0 on a new instance. Clone copies the current value into the copy,
				// and the copy can then change it independently.
				return m_nLogOnID;
			}
			set
			{
				m_nLogOnID = value;
			}
		}
		/// <summary>
		/// プロパティ:接続ユーザーID
		/// </summary>
		[Browsable(false)]
		[DefaultValue(0L)]
		public ulong LogOnUserID
		{
			get
			{
				return m_ulLogOnUserID;
			}
			set
			{
				m_ulLogOnUserID = value;
			}
		}
		/// <summary>
		/// プロパティ:生成失敗時のエラーコード
		/// </summary>
		[Browsable(false)]
		public int ErrorCode
		{
			get
			{
				// The error code and message are written only through these setters. The
				// constructor reports failure by throwing, and Load records its failure in the
				// Exception property instead.
				return m_nErrorCode;
			}
			set
			{
				m_nErrorCode = value;
			}
		}
		/// <summary>
		/// プロパティ:生成失敗時のエラーメッセージ
		/// </summary>
		[Browsable(false)]
		public string ErrorMessage
		{
			get
			{
				return m_strErrorMessage;
			}
			set
			{
				m_strErrorMessage = value;
			}
		}
		/// <summary>
		/// プロパティ:システム格納用フォルダ
		/// </summary>
		[Browsable(false)]
		public string FolderSystem
		{
			get
			{
				// Required install folder, resolved in the constructor. Construction throws if it
				// cannot be resolved, so a constructed instance always has a value here.
				return m_strFolderSystem;
			}
		}
		/// <summary>
		/// プロパティ:情報格納用フォルダ
		/// </summary>
		[Browsable(false)]
		public string FolderInfo
		{
			get
			{
				// The system folder plus Info. The constructor throws if it does not already
				// exist, and the filter folders, the settings file and the variable file all live
				// under it.
				return m_strFolderInfo;
			}
		}
		/// <summary>
		/// プロパティ:フィルター格納用フォルダ
		/// </summary>
		[Browsable(false)]
		public string FolderFilter
		{
			get
			{
				// Info\Filter, created by the constructor if it is missing.
				return m_strFolderFilter;
			}
		}
		/// <summary>
		/// プロパティ:ビューフィルター格納用フォルダ
		/// </summary>
		[Browsable(false)]
		public string FolderAutoFilter
		{
			get
			{
				return m_strFolderAutoFilter;
			}
		}
		/// <summary>
		/// プロパティ:DneSvrMngrのパス
		/// </summary>
		[Browsable(false)]
		public string PathSystemFile
		{
			get
			{
				// Path of DneSvrMngr.xml under Info. The constructor copies it from the .def file
				// of the same name when it is missing.
				return m_strPathSystemFile;
			}
		}
		/// <summary>
		/// プロパティ:NJKフォルダ名
		/// </summary>
		[Browsable(false)]
		public string FolderFENTEREX
		{
			get
			{
				// Taken from a CCommonFile special folder, or, when that lookup fails, a fixed
				// relative path under the root of the system folder's drive. The Public, Master
				// and Backup paths and the default WebReport folder are all built from it.
				return m_strFolderFENTEREX;
			}
		}
		/// <summary>
		/// プロパティ:Publicフォルダ名
		/// </summary>
		[Browsable(false)]
		public string FolderPublic
		{
			get
			{
				// Public and its Users, Administrators and All Users children are computed in the
				// constructor but never created there.
				return m_strFolderPublic;
			}
		}
		/// <summary>
		/// プロパティ:Usersフォルダ名（Publicフォルダの配下となる）
		/// </summary>
		[Browsable(false)]
		public string FolderPublicUsers
		{
			get
			{
				return m_strFolderPublicUsers;
			}
		}
		/// <summary>
		/// プロパティ:Administratorsフォルダ名（Publicフォルダの配下となる）
		/// </summary>
		[Browsable(false)]
		public string FolderPublicAdministrators
		{
			get
			{
				return m_strFolderPublicAdministrators;
			}
		}
		/// <summary>
		/// プロパティ:AllUsersフォルダ名（Publicフォルダの配下となる）
		/// </summary>
		[Browsable(false)]
		public string FolderPublicAllUsers
		{
			get
			{
				return m_strFolderPublicAllUsers;
			}
		}
		/// <summary>
		/// プロパティ:Masterフォルダ名
		/// </summary>
		[Browsable(false)]
		public string FolderMster
		{
			get
			{
				// Master and Backup sit directly under FolderFENTEREX. The constructor only
				// computes these paths and does not check or create them.
				return m_strFolderMster;
			}
		}
		/// <summary>
		/// プロパティ:Backupフォルダ名
		/// </summary>
		[Browsable(false)]
		public string FolderBackup
		{
			get
			{
				return m_strFolderBackup;
			}
		}
		/// <summary>
		/// プロパティ:WEBレポートのページ設定のファイル名
		/// </summary>
		[Browsable(false)]
		public string PathPageSetting
		{
			get
			{
				// The WebReport page, menu and manage-table paths are set only by
				// UpdateWebReportFolder. They stay null until the FolderWebReport setter runs or
				// Load reads a FolderWebReport element.
				return m_strPathPathPageSetting;
			}
		}
		/// <summary>
		/// プロパティ:WEBレポートのメニュー設定のファイル名
		/// </summary>
		[Browsable(false)]
		public string PathMenuSetting
		{
			get
			{
				return m_strPathMenuSetting;
			}
		}
		/// <summary>
		/// プロパティ:WEBレポートの管理テーブルのファイル名
		/// </summary>
		[Browsable(false)]
		public string PathManageTable
		{
			get
			{
				return m_strPathManageTable;
			}
		}
		/// <summary>
		/// プロパティ:WEBレポートのページ情報ファイル格納用フォルダ名
		/// </summary>
		[Browsable(false)]
		public string FolderPage
		{
			get
			{
				// Info\Page under the WebReport folder, created by UpdateWebReportFolder. The
				// Part, File and WebBtn folders below follow the same pattern and have the same
				// null-until-updated rule.
				return m_strFolderPage;
			}
		}
		/// <summary>
		/// プロパティ:WEBレポートのパーツファイル格納用フォルダ名
		/// </summary>
		[Browsable(false)]
		public string FolderPart
		{
			get
			{
				return m_strFolderPart;
			}
		}
		/// <summary>
		/// プロパティ:プロパティ:WEBレポートの静的ファイル格納用フォルダ名
		/// </summary>
		[Browsable(false)]
		public string FolderStaticFile
		{
			get
			{
				return m_strFolderStaticFile;
			}
		}
		/// <summary>
		/// プロパティ:WEBレポートのプリセットボタンファイル格納用フォルダ名
		/// </summary>
		[Browsable(false)]
		public string FolderWebBtnSrc
		{
			get
			{
				return m_strFolderWebBtnSrc;
			}
		}
		/// <summary>
		/// プロパティ:WAHA情報
		/// </summary>
		[Browsable(false)]
		public CWahaWrapper WahaInfo
		{
			get
			{
				// Created with the instance and never replaced. Load sets its ExecuteVersion from
				// the WahaVersion element, and clones share this same object.
				return m_Waha;
			}
		}
		/// <summary>
		/// プロパティ:イメージリスト
		/// </summary>
		[Browsable(false)]
		public ImageList ImageList
		{
			get
			{
				// Held for callers only; this class neither creates nor disposes the image list.
				return m_ImageList;
			}
			set
			{
				m_ImageList = value;
			}
		}
		/// <summary>
		/// プロパティ:例外情報
		/// </summary>
		[Browsable(false)]
		public Exception Exception
		{
			get
			{
				// Last exception caught by Load. A later successful Load does not clear it, so
				// judge success by Load's return value rather than by this being null.
				return m_Exception;
			}
		}
		/// <summary>
		/// プロパティ：外部変数引用用
		/// </summary>
		[Browsable(false)]
		public CVariableMngr VariableMngr
		{
			get
			{
				// Created by the constructor over the variable file. The setter lets a caller swap
				// in another manager, and Clone copies the reference, so a clone and the original
				// share one manager.
				return m_VariableMngr;
			}
			set
			{
				m_VariableMngr = value;
			}
		}
		/// <summary>
		/// プロパティ:DneVariableのパス
		/// </summary>
		[Browsable(false)]
		public string PathVariableFile
		{
			get
			{
				// DneVariable.xml under Info. If this file exists with zero length at
				// construction, it is deleted before the variable manager is created over it.
				return m_strPathVariableFile;
			}
		}
		/// <summary>
		/// プロパティ:アプリケーションデータパス
		/// </summary>
		[Browsable(false)]
		public string FolderAppData
		{
			get
			{
				// Resolved and created in the constructor. The default FolderTemp and
				// FolderAppData_dneJobMngr are both derived from it.
				return m_strFolderAppData;
			}
		}
		/// <summary>
		/// プロパティ:アプリケーションローカルデータパス
		/// </summary>
		[Browsable(false)]
		public string FolderLocalAppData
		{
			get
			{
				// Folder that holds PublicFolderInfo.xml; the constructor creates it if it is
				// missing.
				return m_strFolderLocalAppData;
			}
		}
		/// <summary>
		/// プロパティ:ジョブ管理プログラムのアプリケーションデータパス
		/// </summary>
		[Browsable(false)]
		public string FolderAppData_dneJobMngr
		{
			get
			{
				// Built on every access and created if missing, so the first read can create a
				// directory. Later reads return the same path without further effect.
				string strPath = Path.Combine(m_strFolderAppData, "dnepJobMngr");

				if (!Directory.Exists(strPath))
				{ 
					Directory.CreateDirectory(strPath);
				}

				return strPath;
			}
		}
		/// <summary>
		/// プロパティ:ジョブ管理プログラムのパス
		/// </summary>
		[Browsable(false)]
		public string PathJobMngr
		{
			get
			{
				// dnepJobMngr.exe in the system folder. The constructor throws if this file or the
				// log viewer is missing, so both paths named existing files when construction
				// succeeded.
				return m_strPathJobMngr;
			}
		}
		/// <summary>
		/// プロパティ：ログ管理プログラムのパス
		/// </summary>
		[Browsable(false)]
		public string PathLogViewer
		{
			get
			{
				return m_strPathLogViewer;
			}
		}
		/// <summary>
		/// プロパティ：XDANAE.exeのパス
		/// </summary>
		[Browsable(false)]
		public string PathXDANAE
		{
			get
			{
				// Set only when the second system-folder lookup in the constructor succeeds;
				// otherwise it stays null.
				return m_strPathXDANAE;
			}
		}
		/// <summary>
		/// プロパティ：XDANAE.exeはインストールされていますか
		/// </summary>
		[Browsable(false)]
		public bool IsXDANAEInstallded
		{
			// Evaluated through CCommon.CheckFilePath on every read; the result is not stored.
			get
			{
				// XDANAE.exeのパスが正しく設定されているか？

				// ※「CCommon.CheckFilePath()」を使うのは、
				// 	 レジストリからファイルパスを取得してるため、
				// 	 大文字小文字や、環境変数を扱えるようにしている

				return CCommon.CheckFilePath(m_strPathXDANAE);
			}
		}

		//*****************************************************
		//■ライセンス情報
		//*****************************************************

		/// <summary>
		/// プロパティ:製品の種類
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_PRODUCT_TYPE)]
		public string ProductType
		{
			get
			{
				// Only one product type gets a display name; any other enum value shows the
				// undefined-product text.
				string strProductType = "";
				CLicense.EProductType eProductType = m_cLicense.ProductType;
				if (eProductType == CLicense.EProductType.PRODUCTTYP_DATANATURE)
				{
					strProductType = "DataNature Smart";
				}
				else
				{
					strProductType = "未定義の製品";
				}
				return strProductType;
			}
		}
		/// <summary>
		/// プロパティ:ライセンスの種類
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_LICENSE_TYPE)]
		public string LicenseType
		{
			get
			{
				string strLicenseType = "";

				// Maps the two known license types to display text. Any other value falls through
				// to the default label.
				switch (m_cLicense.LicenseType)
				{
					case CLicense.ELicenseType.LICENSETYP_STANDALONE:
						strLicenseType = "スタンドアロンライセンス";
						break;
					case CLicense.ELicenseType.LICENSETYP_CLIENT:
						strLicenseType = "クライアントライセンス";
						break;
					default:
						strLicenseType = "未定義のライセンス";
						break;
				}

				return strLicenseType;
			}
		}
		/// <summary>
		/// プロパティ:版の種類
		/// </summary>
		[Browsable(false)]
		public CLicense.EEditionType EditionType
		{
			get
			{
				// Raw edition enum. TrialDaysCount_String, TrialLimit and
				// DecodeLicenseKeyForServer all branch on this value.
				return m_cLicense.EditionType;
			}
		}
		/// <summary>
		/// プロパティ:版の種類
		/// </summary>
		[Browsable(false)]
		public uint EditionTypeValue
		{
			get
			{
				// The same edition as an unsigned number, for callers that store or compare it
				// numerically.
				return (uint)m_cLicense.EditionType;
			}
		}
		/// <summary>
		/// プロパティ:版の種類
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_EDITION_TYPE)]
		public string EditionType_String
		{
			get
			{
				string strLicenseType = "";

				// Three editions have labels. TRIAL_OPEN and TRIAL_CLOSED get different labels,
				// although DecodeLicenseKeyForServer treats both as trials.
				switch (m_cLicense.EditionType)
				{
					case CLicense.EEditionType.EDITIONTYP_PRODUCT:
						strLicenseType = "製品版";
						break;
					case CLicense.EEditionType.EDITIONTYP_TRIAL_OPEN:
						strLicenseType = "試用版";
						break;
					case CLicense.EEditionType.EDITIONTYP_TRIAL_CLOSED:
						strLicenseType = "トライアル版";
						break;
					default:
						strLicenseType = "未定義の版";
						break;
				}

				return strLicenseType;
			}
		}
		/// <summary>
		/// プロパティ:ライセンス発行番号
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_LICENSE_NUM)]
		public string LicenseNum
		{
			get
			{
				// The issue number and sub-number are shown as their default ToString text.
				return m_cLicense.LicenseNum.ToString();
			}
		}
		/// <summary>
		/// プロパティ:ライセンス枝番号
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_LICENSE_SUB_NUM)]
		public string LicenseSubNum
		{
			get
			{
				return m_cLicense.LicenseSubNum.ToString();
			}
		}
		/// <summary>
		/// プロパティ:ライセンス数
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_LICENSE_COUNT)]
		[DefaultValue(0)]
		public string MaxLicense
		{
			get
			{
				// Appends the count suffix to the raw number; for example, a count of 5 displays
				// as 5ライセンス. LicenseCount gives the bare number.
				return string.Format("{0}ライセンス", m_cLicense.LicenseCount);
			}
		}
		/// <summary>
		/// プロパティ:ライセンス数
		/// </summary>
		[Browsable(false)]
		public uint LicenseCount
		{
			get
			{
				return m_cLicense.LicenseCount;
			}
		}
		/// <summary>
		/// プロパティ:クライアントライセンスレコード制限値
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_REC_LIMIT_COUNT)]
		[DefaultValue(0)]
		public string ClientRecLimitCount_String
		{
			get
			{
				// Same pattern as the license count: a limit of 1000 displays as 1000行.
				// ClientRecLimitCount gives the number and ClientRecLimitType gives its kind.
				return string.Format("{0}行", m_cLicense.ClientRecLimitCount);
			}
		}
		/// <summary>
		/// プロパティ:クライアントライセンスレコード制限値
		/// </summary>
		[Browsable(false)]
		public uint ClientRecLimitCount
		{
			get
			{
				return m_cLicense.ClientRecLimitCount;
			}
		}
		/// <summary>
		/// プロパティ:クライアントライセンスレコード制限値
		/// </summary>
		[Browsable(false)]
		public CLicense.EClientRecLimitType ClientRecLimitType
		{
			get
			{
				return m_cLicense.ClientRecLimitType;
			}
		}
		/// <summary>
		/// プロパティ:ライセンス発行日
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_LICENSE_DATE)]
		[DefaultValue(0)]
		public string LicenseDate
		{
			get
			{
				// Formats the issue date as year, month and day with Japanese unit characters; the
				// time of day is dropped.
				return m_cLicense.LicenseDate.ToString("yyyy年MM月dd日");
			}
		}
		/// <summary>
		/// プロパティ:試用日数
		/// </summary>
		[Browsable(false)]
		public ushort TrialDaysCount
		{
			get
			{
				// Raw day count from the license. It is shown directly for TRIAL_CLOSED and is
				// passed to SCTrialMngr.IsOverTrialLimit during decoding.
				return m_cLicense.TrialDaysCount;
			}
		}
		/// <summary>
		/// プロパティ:試用日数
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_TRIAL_DAYS_COUNT)]
		[DefaultValue(0)]
		public string TrialDaysCount_String
		{
			get
			{
				// The result stays empty when no case assigns text, which happens for TRIAL_OPEN
				// when the first-run date cannot be read.
				string	strLicenseType	= "";
				DateTime TrialFirstDate;

				switch(m_cLicense.EditionType)
				{
					case CLicense.EEditionType.EDITIONTYP_PRODUCT:
						
						strLicenseType = "ライセンス購入済";		
						break;
					
					case CLicense.EEditionType.EDITIONTYP_TRIAL_OPEN:

						// For TRIAL_OPEN the day count is derived, not read. It is the whole-day
						// gap between the recorded first-run date and the license TrialDate, and
						// the current date plays no part.
						if(SCTrialMngr.GetTrialInfo(SCTrialMngr.EMode.SERVER, out TrialFirstDate))
						{
							// Both dates are cut to midnight first, so the gap is a whole number.
							// Example: a TrialDate 30 days after the first-run date gives 30日,
							// while a TrialDate before the first-run date gives a negative gap
							// that the next line clamps to 0.
							int  intNowRestDays	= (int)((m_cLicense.TrialDate.Date - TrialFirstDate.Date).TotalDays);
									intNowRestDays	= (intNowRestDays >= 0) ? intNowRestDays : 0;

							strLicenseType = string.Format("{0}日", intNowRestDays);
						}
						break;

					case CLicense.EEditionType.EDITIONTYP_TRIAL_CLOSED:

						// TRIAL_CLOSED shows the stored day count unchanged and does not look at
						// the first-run date.
						strLicenseType = string.Format("{0}日", m_cLicense.TrialDaysCount);
						break;

					default:

						strLicenseType = "未定義の版";
						break;
				}

				return strLicenseType;			
			}
		}
		/// <summary>
		/// プロパティ:試用期間
		/// </summary>
		[Browsable(false)]
		public DateTime TrialDate
		{
			get
			{
				return m_cLicense.TrialDate;
			}
		}
		/// <summary>
		/// プロパティ:試用期間
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_TRIAL_LIMIT)]
		[DefaultValue(0)]
		public string TrialLimit
		{
			get
			{
				// Both trial editions show a from-to range built from the first-run date and the
				// end date. If the first-run date cannot be read, the text stays empty.
				string	strLicenseType  = "";
				DateTime TrialFirstDate;

				switch (m_cLicense.EditionType)
				{
					case CLicense.EEditionType.EDITIONTYP_PRODUCT:

						strLicenseType = "ライセンス購入済";
						break;

					case CLicense.EEditionType.EDITIONTYP_TRIAL_OPEN:
					case CLicense.EEditionType.EDITIONTYP_TRIAL_CLOSED:

						if(SCTrialMngr.GetTrialInfo(SCTrialMngr.EMode.SERVER, out TrialFirstDate))
						{
							// The end date comes from CLicense.GetTrialDate in server mode, the
							// same call GetTrialDate makes, not from the TrialDate property.
							DateTime LimitDate = m_cLicense.GetTrialDate(SCTrialMngr.EMode.SERVER);

							strLicenseType =
								string.Format("{0}から{1}まで",
								TrialFirstDate.ToString("yyyy年MM月dd日"),
								LimitDate.ToString("yyyy年MM月dd日"));
						}

						break;

					default:

						strLicenseType = "未定義の版";
						break;
				}

				return strLicenseType;
			}
		}
		/// <summary>
		/// プロパティ:試用期間オーバーフラグ
		/// </summary>
		[Browsable(false)]
		public bool IsOverTrialLimit
		{
			get
			{
				// Set by DecodeLicenseKeyForServer, which starts it at true. It becomes false only
				// after a successful decode of a non-trial edition, or of a trial still within its
				// limit.
				return m_IsOverTrialLimit;
			}
		}
		/// <summary>
		/// プロパティ:製品製品識別番号
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_PRODUCT_NUM)]
		public string ProductNum
		{
			get
			{
				// Walks every defined EProductNum value and uses the name of the first one that is
				// equal. A numeric value with no matching enum member keeps the undefined-version
				// text.
				string strProductNum = "未定義のバージョン";
				foreach (CLicense.EProductNum eProductNum in Enum.GetValues(typeof(CLicense.EProductNum)))
				{
					if (m_cLicense.ProductNum == eProductNum)
					{
						strProductNum = eProductNum.ToString();
						break;
					}
				}
				return strProductNum;
			}
		}
		/// <summary>
		/// プロパティ:セキュリティ設定
		/// </summary>
		[Browsable(false)]
		public bool Option_Security
		{
			get
			{
				// Each Option_ pair reads one entry of m_cLicense.Options: the bool form is for
				// code checks and the _String form shows 有効 or 無効 in the grid.
				// DecodeLicenseKeyForServer clears this collection for an expired trial, so every
				// pair then reads from the emptied set.
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_SECURITY];
			}
		}
		/// <summary>
		/// プロパティ:セキュリティ設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_SECURITY_SETTING)]
		[DefaultValue(false)]
		public string Option_Security_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_SECURITY])
				{
					return "有効";
				}

				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:抽出設定
		/// </summary>
		[Browsable(false)]
		public bool Option_Extract
		{
			get
			{
				// Flag for the data extraction feature, read from the same shared option
				// collection.
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_EXTRACT];
			}
		}
		/// <summary>
		/// プロパティ:抽出設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_EXTRACT_SETTING)]
		public string Option_Extract_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_EXTRACT])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:加工設定
		/// </summary>
		[Browsable(false)]
		public bool Option_Cleansing
		{
			get
			{
				// Flag for the data processing feature. Like every other Option_ flag, it is
				// re-read from the license on each access and never cached here.
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_CLEANSING];
			}
		}
		/// <summary>
		/// プロパティ:加工設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_CLEANING_SETTING)]
		public string Option_Cleansing_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_CLEANSING])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:データ結合設定
		/// </summary>
		[Browsable(false)]
		public bool Option_DataMatching
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_DATA_MATCHING];
			}
		}
		/// <summary>
		/// プロパティ:データ結合設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_DATA_MATCHING_SETTING)]
		public string Option_DataMatching_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_DATA_MATCHING])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:集計設定
		/// </summary>
		[Browsable(false)]
		public bool Option_Summary
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_SUMMARY];
			}
		}
		/// <summary>
		/// プロパティ:集計設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_SUMMARY_SETTING)]
		public string Option_Summary_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_SUMMARY])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:ファイル統合設定
		/// </summary>
		[Browsable(false)]
		public bool Option_FileAppend
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_FILE_APPEND];
			}
		}
		/// <summary>
		/// プロパティ:ファイル統合設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_FILE_APPEND_SETTING)]
		public string Option_FileAppend_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_FILE_APPEND])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:ETL機能
		/// </summary>
		[Browsable(false)]
		public bool Option_ETL
		{
			get
			{
				// Flag for the ETL feature. The _String form below shows the same entry as grid
				// text.
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_ETL];
			}
		}
		/// <summary>
		/// プロパティ:ETL機能
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_ETL_SETTING)]
		public string Option_ETL_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_ETL])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:連結設定
		/// </summary>
		[Browsable(false)]
		public bool Option_Append
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_APPEND];
			}
		}
		/// <summary>
		/// プロパティ:連結設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_APPEND_SETTING)]
		public string Option_Append_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_APPEND])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:DataNature文書出力設定
		/// </summary>
		[Browsable(false)]
		public bool Option_OutputDataNature
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_XDSF];
			}
		}
		/// <summary>
		/// プロパティ:DataNature文書出力設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_XDSF_SETTING)]
		public string Option_OutputDataNature_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_XDSF])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:EXCEL文書出力設定
		/// </summary>
		[Browsable(false)]
		public bool Option_OutputExcel
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_EXCEL];
			}
		}
		/// <summary>
		/// プロパティ:EXCEL文書出力設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_EXCEL_SETTING)]
		public string Option_OutputExcel_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_EXCEL])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:CSV文書出力設定
		/// </summary>
		[Browsable(false)]
		public bool Option_OutputCSV
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_CSV];
			}
		}
		/// <summary>
		/// プロパティ:CSV文書出力設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_CSV_SETTING)]
		public string Option_OutputCSV_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_CSV])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:PDF文書出力設定
		/// </summary>
		[Browsable(false)]
		public bool Option_OutputPDF
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_PDF];
			}
		}
		/// <summary>
		/// プロパティ:PDF文書出力設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_PDF_SETTING)]
		public string Option_OutputPDF_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_PDF])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:HTML文書出力設定
		/// </summary>
		[Browsable(false)]
		public bool Option_OutputHTML
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_HTML];
			}
		}
		/// <summary>
		/// プロパティ:HTML文書出力設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_HTML_SETTING)]
		public string Option_OutputHTML_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_HTML])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:Form文書出力設定
		/// </summary>
		[Browsable(false)]
		public bool Option_OutputWebReport
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_WEBREPORT];
			}
		}
		/// <summary>
		/// プロパティ:Form文書出力設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_WEBREPORT_SETTING)]
		public string Option_OutputWebReport_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_OUTPUT_WEBREPORT])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:外部アプリケーション設定
		/// </summary>
		[Browsable(false)]
		public bool Option_ExApp
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_EXTAPP];
			}
		}
		/// <summary>
		/// プロパティ:外部アプリケーション設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_EXTAPP_SETTING)]
		public string Option_ExApp_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_EXTAPP])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:スケジュール運用機能
		/// </summary>
		[Browsable(false)]
		public bool Option_Scheduling
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_SCHEDULE];
			}
		}
		/// <summary>
		/// プロパティ:スケジュール運用機能
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_SCHEDULE_SETTING)]
		public string Option_Scheduling_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_FUNC_SCHEDULE])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:TS機能
		/// </summary>
		[Browsable(false)]
		public bool Option_TS
		{
			get
			{
				// Fixed at false. Unlike the other Option_ flags, it does not read the license
				// options and is not affected by DecodeLicenseKeyForServer.
				return false;
			}
		}
		/// <summary>
		/// プロパティ:オンメモリ・モード使用許可
		/// </summary>
		[Browsable(false)]
		public bool Option_OnMem
		{
			get
			{
				// The OPT_PERM_ entries are permission flags, but they come from the same
				// collection and are cleared with it.
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_PERM_ONMEM];
			}
		}
		/// <summary>
		/// プロパティ:オンメモリ・モード使用許可
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_OPT_ONMEM)]
		public string Option_OnMem_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_PERM_ONMEM])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:ネイティブドライバー設定
		/// </summary>
		[Browsable(false)]
		public bool Option_NativeDriver
		{
			get
			{
				return m_cLicense.Options[CLicenseOptions.EOption.OPT_PERM_NATIVEDRIVER];
			}
		}
		/// <summary>
		/// プロパティ:ネイティブドライバー設定
		/// </summary>
		[Browsable(true)]
		[ReadOnly(true)]
		[Category(TIELE_GROUP_LICENSE)]
		[CPropertyDisplayName(STR_TITLE_OPT_NATIVEDRIVER)]
		public string Option_NativeDriver_String
		{
			get
			{
				if (m_cLicense.Options[CLicenseOptions.EOption.OPT_PERM_NATIVEDRIVER])
				{
					return "有効";
				}
				return "無効";
			}
		}
		/// <summary>
		/// プロパティ:シリアル
		/// </summary>
		[Browsable(false)]
		public string Serial
		{
			get
			{
				// Reads the Serial value from the product's HKLM key on every access. A missing
				// key or value gives an empty string, not null.
				string strValue;
				// Key
				if (!CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\", "Serial", out strValue))
				{
					strValue = "";
				}

				return strValue;
			}
		}
		/// <summary>
		/// プロパティ:リビジョン
		/// </summary>
		[Browsable(false)]
		public string Revision
		{
			get
			{
				string strValue;
				string strKeyName;
				// Picks the uninstall entry by process bitness: the first key when
				// CCommon.IsX64Process is true, the second key otherwise.
				if (CCommon.IsX64Process())
				{
					strKeyName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{DA95FE6C-E3A0-4D7E-87E4-58D1AC096A27}";
				}
				else
				{
					strKeyName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{DD4AE204-3C65-440C-90F6-4CC45D3714EF}";
				}

				// When DisplayVersion cannot be read, falls back to the running executable's file
				// version. The result therefore comes from the installer record when it exists and
				// from the binary otherwise.
				if (!CRegistry.GetLocalMachineValue(strKeyName, "DisplayVersion", out strValue))
				{
					FileVersionInfo ExecFileInfo = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
					strValue = ExecFileInfo.FileVersion.ToString();
				}
				return strValue;
			}
		}
		/// <summary>
		/// プロパティ:会社名
		/// </summary>
		[Browsable(false)]
		public string Company
		{
			get
			{
				// Same lookup pattern as Serial: the value is read on every access and is an empty
				// string when missing.
				string strValue;
				// Key
				if (!CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\", "Company", out strValue))
				{
					strValue = "";
				}

				return strValue;
			}
		}
		/// <summary>
		/// プロパティ:インストールのためのユーザー名
		/// </summary>
		[Browsable(false)]
		public string User
		{
			get
			{
				// Same pattern again, for the installing user's name.
				string strValue;
				// Key
				if (!CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\", "User", out strValue))
				{
					strValue = "";
				}

				return strValue;
			}
		}

		//*****************************************************
		//■サービス情報
		//*****************************************************
		/// <summary>
		/// プロパティ:ポート番号
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_SERVICE)]
		[CPropertyDisplayName(STR_TITLE_CONNECT_PORT)]
		[DefaultValue(4700)]
		public uint Port
		{
			get
			{
				// Connection port. The DefaultValue of 4700 only drives the property grid's reset
				// and bold display; the field itself stays 0 until Load or this setter assigns it.
				return m_unPort;
			}
			set
			{
				// No range check is made. Load derives the logging port from this value when
				// PortLogging is 0, so the order of the XML elements matters there.
				m_unPort = value;
			}
		}
		/// <summary>
		/// プロパティ:ポート番号
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_SERVICE)]
		[CPropertyDisplayName(STR_TITLE_LOG_PORT)]
		[DefaultValue(4700)]
		public uint Port_Logging
		{
			get
			{
				// Load may replace this value with the one from CCommonFile.GetLoggingTcpPort, and
				// Save writes it back through SetLoggingTcpPort, so the two stores end up
				// agreeing.
				return m_unPortLogging;
			}
			set
			{
				m_unPortLogging = value;
			}
		}

		//*****************************************************
		//■フォルダー情報
		//*****************************************************
		/// <summary>
		/// プロパティ:データ格納用フォルダ
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_DEFAULT_FOLDER)]
		[CPropertyDisplayName(STR_TITLE_FOLDER_DATA)]
		[Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
		public string FolderData
		{
			get
			{
				// Plain folder setting edited through CFolderNameEditor. Neither the getter nor
				// the setter checks or creates the folder, unlike FolderLog and FolderTemp; the
				// same holds up to FolderWEB.
				return m_strFolderData;
			}
			set
			{
				m_strFolderData = value;
			}
		}
		/// <summary>
		/// プロパティ:テンプレートファイル格納用フォルダ
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_DEFAULT_FOLDER)]
		[CPropertyDisplayName(STR_TITLE_FOLDER_TEMPLATE)]
		[Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
		public string FolderTheme
		{
			get
			{
				return m_strFolderTheme;
			}
			set
			{
				m_strFolderTheme = value;
			}
		}
		/// <summary>
		/// プロパティ:DataNature文書格納用フォルダ
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_DEFAULT_FOLDER)]
		[CPropertyDisplayName(STR_TITLE_FOLDER_DATANATURE)]
		[Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
		public string FolderDataNature
		{
			get
			{
				return m_strFolderDataNature;
			}
			set
			{
				m_strFolderDataNature = value;
			}
		}
		/// <summary>
		/// プロパティ:Excel文書格納用フォルダ
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_DEFAULT_FOLDER)]
		[CPropertyDisplayName(STR_TITLE_FOLDER_EXCEL)]
		[Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
		public string FolderEXCEL
		{
			get
			{
				return m_strFolderEXCEL;
			}
			set
			{
				m_strFolderEXCEL = value;
			}
		}
		/// <summary>
		/// プロパティ:PDF文書格納用フォルダ
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_DEFAULT_FOLDER)]
		[CPropertyDisplayName(STR_TITLE_FOLDER_PDF)]
		[Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
		public string FolderPDF
		{
			get
			{
				return m_strFolderPDF;
			}
			set
			{
				m_strFolderPDF = value;
			}
		}
		/// <summary>
		/// プロパティ:抽出条件格納用フォルダ
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_DEFAULT_FOLDER)]
		[CPropertyDisplayName(STR_TITLE_FOLDER_ECOX)]
		[Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
		public string FolderSPX
		{
			get
			{
				// The grid shows this under the extraction-condition folder title; it is saved and
				// loaded under the FolderSPX element.
				return m_strFolderSPX;
			}
			set
			{
				m_strFolderSPX = value;
			}
		}
		/// <summary>
		/// プロパティ:加工条件格納用フォルダ
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_DEFAULT_FOLDER)]
		[CPropertyDisplayName(STR_TITLE_FOLDER_CLE)]
		[Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
		public string FolderCLE
		{
			get
			{
				return m_strFolderCLE;
			}
			set
			{
				m_strFolderCLE = value;
			}
		}
		/// <summary>
		/// プロパティ:Web文書格納用フォルダ
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_DEFAULT_FOLDER)]
		[CPropertyDisplayName(STR_TITLE_FOLDER_WEB)]
		[Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
		public string FolderWEB
		{
			get
			{
				return m_strFolderWEB;
			}
			set
			{
				m_strFolderWEB = value;
			}
		}
		/// <summary>
		/// プロパティ:Webレポートフォルダ
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_DEFAULT_FOLDER)]
		[CPropertyDisplayName(STR_TITLE_FOLDER_WEB_REPORT)]
		[Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
		public string FolderWebReport
		{
			get
			{
				// ※Xml未設定（なければ）時の既定値を定義

				if (string.IsNullOrEmpty(m_strFolderWebReport))
				{
					// Lv.1
					m_strFolderWebReport = Path.Combine(FolderFENTEREX, "WebReport\\");
					// Creates only the default folder itself. The Info, Manage, Page, Part, File
					// and WebBtn folders are made by UpdateWebReportFolder, not here.
					SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderWebReport);
				}

				return m_strFolderWebReport;
			}
			set
			{
				// UpdateWebReportFolder returns true on every path, so this assignment always runs
				// and stores the value exactly as given. The derived Info paths, however, were
				// built from the folder chosen inside UpdateWebReportFolder, which is the default
				// when value is empty or the field was still empty. An empty value stored here is
				// later replaced by the getter's default.
				if (UpdateWebReportFolder(value))
				{
					// バリデーションOKなら設定する
					m_strFolderWebReport = value;
				}
			}
		}

		/// <summary>
		/// プロパティ:Webレポート管理情報ファイルフォルダパス
		/// </summary>
		[Browsable(false)]
		public string FolderWebReportInfo
		{
			// The fallback reads the FolderWebReport getter, which may itself create the default
			// WebReport folder first. Once UpdateWebReportFolder has run, the field is already set
			// and this branch is skipped.
			get
			{
				// ※Xml未設定（なければ）時の既定値を定義

				if (string.IsNullOrEmpty(m_strFolderWebReportInfo))
				{
					// Lv.1
					m_strFolderWebReportInfo = Path.Combine(FolderWebReport, "Info\\");
					// Creates only the Info folder itself; its Manage, Page and other children
					// come from UpdateWebReportFolder.
					SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderWebReportInfo);
				}

				return m_strFolderWebReportInfo;
			}
		}

		/// <summary>
		/// プロパティ:ログ格納用フォルダ
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_DEFAULT_FOLDER)]
		[CPropertyDisplayName(STR_TITLE_FOLDER_LOG)]
		[Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
		public string FolderLog
		{
			get
			{
				// Every read checks and creates the log folder and its Backup and JobDetailed
				// children, so reading this property touches the disk. An empty value skips those
				// steps and is returned unchanged.
				if (!string.IsNullOrEmpty(m_strFolderLog))
				{
					//ファイルが用意されているかの確認
					SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderLog);
					SCDneDataMngrCommon.IsExistsAndCreateDirectory(Path.Combine(m_strFolderLog, "Backup"));
					SCDneDataMngrCommon.IsExistsAndCreateDirectory(Path.Combine(m_strFolderLog, "JobDetailed"));
				}
				return m_strFolderLog;
			}
			set
			{
				// Stores the value first, then creates the same folders as the getter, then
				// recomputes the six log file paths. UpdateLogFilePath runs even when the value is
				// empty.
				m_strFolderLog = value;
				if (!string.IsNullOrEmpty(m_strFolderLog))
				{
					//ファイルが用意されているかの確認
					SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderLog);
					SCDneDataMngrCommon.IsExistsAndCreateDirectory(Path.Combine(m_strFolderLog, "Backup"));
					SCDneDataMngrCommon.IsExistsAndCreateDirectory(Path.Combine(m_strFolderLog, "JobDetailed"));
				}
				//ログパスの更新
				UpdateLogFilePath();
			}
		}
		/// <summary>
		/// プロパティ:テンポラリファイル格納用フォルダ（初期値固定）
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_DEFAULT_FOLDER)]
		[CPropertyDisplayName(STR_TITLE_FOLDER_TEMP)]
		[Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
		public string FolderTemp
		{
			get
			{
				// When empty, falls back to Temp\ under FolderAppData. The folder is created on
				// each read, and the path is returned through CheckYenMark, the same normalization
				// used by the setter and by GetOperationLogString.
				if(string.IsNullOrEmpty(m_strFolderTemp))
				{
					m_strFolderTemp = Path.Combine(m_strFolderAppData, "Temp\\");
				}
				SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderTemp);
				return CCommonFile.CheckYenMark(m_strFolderTemp);
			}
			set
			{
				// Empty or null values are ignored. Otherwise the normalized path is stored and
				// the cleansing error ini path is rebuilt under it; Load's FolderTemp element
				// bypasses this setter.
				if(!string.IsNullOrEmpty(value))
				{
					m_strFolderTemp = CCommonFile.CheckYenMark(value);
					UpdateTempFolderFilePath();
				}
			}
		}

		//*****************************************************
		//■追加情報
		//*****************************************************
		/// <summary>
		/// プロパティ:最大ログファイルサイズ（ユーザーアクセスログファイル）
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_MAX_LOGSIZE)]
		[CPropertyDisplayName(STR_TITLE_USER_ACCESS_LOG)]
		[DefaultValue((uint)2)]
		public uint MaxLogSizeUserAccess
		{
			get
			{
				return m_unMaxLogSizeUserAccess;
			}
			set
			{
				// Accepts only 1 to 99, in megabytes per the field's unit. Anything else, such as
				// 0 or 100, is dropped silently and the previous value stays. The other five size
				// setters follow the same rule.
				if((1 <= value) && (99 >= value))
				{
					m_unMaxLogSizeUserAccess = value;
				}
			}
		}
		/// <summary>
		/// プロパティ:最大ログファイルサイズ（システムログファイル）
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_MAX_LOGSIZE)]
		[CPropertyDisplayName(STR_TITLE_SYSTEM_LOG)]
		[DefaultValue((uint)2)]
		public uint MaxLogSizeSystem
		{
			get
			{
				return m_unMaxLogSizeSystem;
			}
			set
			{
				if((1 <= value) && (99 >= value))
				{
					m_unMaxLogSizeSystem = value;
				}
			}
		}
		/// <summary>
		/// プロパティ:最大ログファイルサイズ（ジョブログファイル）
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_MAX_LOGSIZE)]
		[CPropertyDisplayName(STR_TITLE_JOB_LOG)]
		[DefaultValue((uint)2)]
		public uint MaxLogSizeJob
		{
			get
			{
				return m_unMaxLogSizeJob;
			}
			set
			{
				if((1 <= value) && (99 >= value))
				{
					m_unMaxLogSizeJob = value;
				}
			}
		}
		/// <summary>
		/// プロパティ:最大ログファイルサイズ（オペレーションログファイル）
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_MAX_LOGSIZE)]
		[CPropertyDisplayName(STR_TITLE_OPERATION_LOG)]
		[DefaultValue((uint)2)]
		public uint MaxLogSizeOperation
		{
			get
			{
				return m_unMaxLogSizeOperation;
			}
			set
			{
				if((1 <= value) && (99 >= value))
				{
					m_unMaxLogSizeOperation = value;
				}
			}
		}
		/// <summary>
		/// プロパティ:最大ログファイルサイズ（ファイルアクセスログファイル）
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_MAX_LOGSIZE)]
		[CPropertyDisplayName(STR_TITLE_FILE_ACCESS_LOG)]
		[DefaultValue((uint)2)]
		public uint MaxLogSizeFileAccess
		{
			get
			{
				return m_unMaxLogSizeFileAccess;
			}
			set
			{
				if((1 <= value) && (99 >= value))
				{
					m_unMaxLogSizeFileAccess = value;
				}
			}
		}
		/// <summary>
		/// プロパティ:最大ログファイルサイズ（WEBアクセスログファイル）
		/// </summary>
		[Browsable(true)]
		[Category(TIELE_GROUP_MAX_LOGSIZE)]
		[CPropertyDisplayName(STR_TITLE_WEB_ACCESS_LOG)]
		[DefaultValue((uint)2)]
		public uint MaxLogSizeWebAccess
		{
			get
			{
				return m_unMaxLogSizeWebAccess;
			}
			set
			{
				if((1 <= value) && (99 >= value))
				{
					m_unMaxLogSizeWebAccess = value;
				}
			}
		}
		/// <summary>
		/// プロパティ:ユーザーアクセスログファイルへのパス
		/// </summary>
		[Browsable(false)]
		public string PathUserAccessLog
		{
			get
			{
				// The six log paths are set only by UpdateLogFilePath. They stay null until Load
				// reads FolderLog or the FolderLog setter runs.
				return m_strPathUserAccessLog;
			}
		}
		/// <summary>
		/// プロパティ:システムログファイルへのパス
		/// </summary>
		[Browsable(false)]
		public string PathSystemLog
		{
			get
			{
				return m_strPathSystemLog;
			}
		}
		/// <summary>
		/// プロパティ:ジョブログファイルへのパス
		/// </summary>
		[Browsable(false)]
		public string PathJobLog
		{
			get
			{
				return m_strPathJobLog;
			}
		}
		/// <summary>
		/// プロパティ:オペレーションログファイルへのパス
		/// </summary>
		[Browsable(false)]
		public string PathOperationLog
		{
			get
			{
				return m_strPathOperationLog;
			}
		}
		/// <summary>
		/// プロパティ:ファイルアクセスログファイルへのパス
		/// </summary>
		[Browsable(false)]
		public string PathFileAccessLog
		{
			get
			{
				return m_strPathFileAccessLog;
			}
		}
		/// <summary>
		/// プロパティ:WEBアクセスログファイルへのパス
		/// </summary>
		[Browsable(false)]
		public string PathWebAccessLog
		{
			get
			{
				return m_strPathWebAccessLog;
			}
		}

		/// <summary>
		/// プロパティ:インポート結果ファイル格納用フォルダ
		/// </summary>
		[Browsable(false)]
		public string FolderImportResultFile
		{
			get
			{
                // ImportResult under the log folder, created on each read. This needs
                // m_strFolderLog to be non-null, which holds only after Load or the FolderLog
                // setter, because Path.Combine throws on null.
                string strPath = Path.Combine(m_strFolderLog, "ImportResult");
				SCDneDataMngrCommon.IsExistsAndCreateDirectory(strPath);
				
				return strPath;
			}
		}

		/// <summary>
		/// プロパティ:ユーザー毎の一時フォルダ
		/// C:\AAAAA\BBBBB フォルダ
		/// </summary>
		[Browsable(false)]
		public string FolderTempUser
		{
			get
			{
				// Taken from CCommonFile.GetServerTemporaryFolder the first time and cached. A
				// non-empty value from the setter takes precedence over this default.
				if (string.IsNullOrEmpty(m_strFolderTempUser))
				{
					m_strFolderTempUser = CCommonFile.GetServerTemporaryFolder();
					SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderTemp);
				}
				return m_strFolderTempUser;
			}
			set
			{
				// Empty or null values are ignored, so once a value is stored the lazy default
				// cannot be restored through this setter.
				if (!string.IsNullOrEmpty(value))
				{
					m_strFolderTempUser = value;
				}
			}
		}
		/// <summary>
		/// プロパティ:アプリケーションの汎用一時フォルダ
		/// ※アプリケーションが最終的に自動で削除するもの
		/// </summary>
		[Browsable(false)]
		public string FolderTempApp
		{
			get
			{
				//--------------------------------
				// C:\AAAAA\BBBBB\App\ フォルダ
				//--------------------------------
				if (string.IsNullOrEmpty(m_strFolderTempApp))
				{
					// App\ under the server temporary folder, computed and created once and then
					// cached. It does not follow later changes to FolderTempUser, because it calls
					// GetServerTemporaryFolder directly.
					m_strFolderTempApp = Path.Combine(CCommonFile.GetServerTemporaryFolder(), "App\\");
					SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderTempApp);
				}
				return m_strFolderTempApp;
			}
		}
		/// <summary>
		/// プロパティ:DneSvrMngrの一時フォルダ
		/// </summary>
		[Browsable(false)]
		public string FolderTempUser_dneSvrMngr
		{
			get
			{
				//--------------------------------
				// C:\AAAAA\BBBBB\App\dneSvrMngr\フォルダ
				//--------------------------------
				string strPath = Path.Combine(FolderTempApp, "dneSvrMngr\\");
				// Rebuilt and created on every read below FolderTempApp. Both segments end with a
				// separator, so the result also ends with one.
				SCDneDataMngrCommon.IsExistsAndCreateDirectory(strPath);
				return strPath;
			}
		}
		/// <summary>
		/// プロパティ:エラーファイルのパス
		/// </summary>
		[Browsable(false)]
		public string PathCleansingErrorIni
		{
			get
			{
				// Built from the temp folder and SCDneDataMngrCommon.GetParamFileName(0, ".ini").
				// It is set by Load's FolderTemp element or the FolderTemp setter, and the
				// finalizer deletes the file.
				return m_strPathCleansingErrorIni;
			}
		}
		/// <summary>
		/// プロパティ:公開フォルダ情報格納ファイルパス
		/// </summary>
		[Browsable(false)]
		public string PathPublicFolderInfo
		{
			get
			{
				// Computed on each read; the file is neither created nor checked here.
				return Path.Combine(m_strFolderLocalAppData, "PublicFolderInfo.xml");
			}
		}

		/// <summary>
		/// The three Office version values are read once in the constructor by
		/// SCSupportSystemInfo.GetOfficeVersion and are never refreshed.
		/// </summary>
		[Browsable(false)]
		public SCSupportSystemInfo.EOfficeVersion VersionWord
		{
			get
			{
				return m_eVersionWord;
			}
		}
		[Browsable(false)]
		public SCSupportSystemInfo.EOfficeVersion VersionExcel
		{
			get
			{
				return m_eVersionExcel;
			}
		}
		[Browsable(false)]
		public SCSupportSystemInfo.EOfficeVersion VersionAccess
		{
			get
			{
				return m_eVersionAccess;
			}
		}

		/// <summary>
		/// プロパティ:DneDataサーバーのパラメータのファイルを削除するかどうか（初期値true）
		/// レジストリのあたいがなければtrueを返却する
		/// </summary>
		[Browsable(false)]
		public bool DeleteParamFile
		{
			get
			{
				// Three outcomes: a missing or unreadable value gives true, 0 gives false, and any
				// other number gives true. So false comes back only when the value exists and
				// equals 0.
				int nValue = 0;

				// Key
				if (!CRegistry.GetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\", "DeleteParamFile", out nValue))
				{
					return true;
				}

				if (nValue == 0)
				{
					return false;
				}

				return true;

			}
		}


		#endregion



		#region コンストラクタ
		public CSystemInfo(CLogClient LogClient)
		{
			// Order matters here. m_LogClient is set first because DecodeLicenseKeyForServer and
			// the empty-variable-file branch log through WriteSystemLog. m_strFolderSystem must be
			// resolved before the Info, filter, settings-file and executable paths are built from
			// it. Any failed check leaves the constructor by throwing, with a message asking for
			// reinstallation.
			string strPath = "";
			try
			{
				//ログクライアントの設定
				m_LogClient = LogClient;

				// The ID counter starts at 0, so the first GetID returns 1 unless Load restores a
				// saved value.
				m_ulCurrentID = 0;

				//SystemFolder
				if (CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerSystem, out strPath))
				{
					// Hard requirement: without the system special folder nothing else can be
					// located, so construction stops with an exception.
					m_strFolderSystem = strPath;
				}
				else
				{
					throw new Exception("環境が適切に設定されていません。\r\n\r\nプログラムの再インストールが必要です。");
				}

				//Infoフォルダ
				m_strFolderInfo = Path.Combine(m_strFolderSystem, "Info");
				// The Info folder is checked but never created here; its absence is treated as a
				// broken install.
				if (!Directory.Exists(m_strFolderInfo))
				{
					throw new Exception(string.Format("システムフォルダーが適切に設定されていません。\r\n\r\nプログラムの再インストールが必要です。\r\n\r\n{0}", m_strFolderInfo));
				}

				//NJKフォルダ
				string strFENTEREXPath = string.Empty;
				// When this lookup fails, the path is built from the root of the system folder's
				// drive. For a system folder on drive D, the root is D:\ and the fixed relative
				// path is appended to it.
				if(CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.AppDataFENTEREX, out strFENTEREXPath))
				{
					m_strFolderFENTEREX = strFENTEREXPath;
				}
				else
				{
					//既定値を利用する
					m_strFolderFENTEREX = Path.Combine(Path.GetPathRoot(m_strFolderSystem), "FENTEREX\\DataNature Smart v4\\Server");
				}
				//Publicフォルダ
				m_strFolderPublic = Path.Combine(m_strFolderFENTEREX, "Public");
				//Usersフォルダ名（Publicフォルダの配下となる）
				m_strFolderPublicUsers = Path.Combine(m_strFolderPublic, "Users");
				//Administratorsフォルダ名（Publicフォルダの配下となる）
				m_strFolderPublicAdministrators = Path.Combine(m_strFolderPublic, "Administrators");
				//AllUsersフォルダ名（Publicフォルダの配下となる）
				m_strFolderPublicAllUsers = Path.Combine(m_strFolderPublic, "All Users");
				//Masterフォルダ名
				m_strFolderMster = Path.Combine(m_strFolderFENTEREX, "Master");
				//Backupフォルダ名
				m_strFolderBackup = Path.Combine(m_strFolderFENTEREX, "Backup");

				//Filterフォルダ
				m_strFolderFilter = Path.Combine(m_strFolderInfo, "Filter");
				// Filter and AutoFilter are created when missing, unlike Info, which must already
				// exist.
				SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderFilter);

				//自動Filterフォルダ
				m_strFolderAutoFilter = Path.Combine(m_strFolderInfo, "AutoFilter");
				SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderAutoFilter);

				//DneSvrMngr.xmlチェック
				m_strPathSystemFile = Path.Combine(m_strFolderInfo, "DneSvrMngr.xml");
				// On first run the settings file is seeded from the .def template beside it.
				// File.Copy carries over the template's attributes, so the read-only flag is
				// cleared afterwards to let later saves overwrite the file.
				if (!File.Exists(m_strPathSystemFile))
				{
					File.Copy(Path.ChangeExtension(m_strPathSystemFile, ".def"), m_strPathSystemFile);
					if (!File.Exists(m_strPathSystemFile))
					{
						Application.Exit();
					}
					FileAttributes attr = File.GetAttributes(m_strPathSystemFile);
					attr = attr & ~FileAttributes.ReadOnly;			//読み取り専用を外す
					File.SetAttributes(m_strPathSystemFile, attr);
				}

				//情報確認
				m_strPathJobMngr = Path.Combine(m_strFolderSystem, "dnepJobMngr.exe");
                // Both helper executables must be present; a single missing file is enough to
                // abort construction.
                m_strPathLogViewer = Path.Combine(m_strFolderSystem, "dneLogViewer.exe");
				//存在するかどうかを確認
				if (!File.Exists(m_strPathJobMngr) || !File.Exists(m_strPathLogViewer))
				{
					throw new Exception("モジュールが適切に配置されていません。\r\n\r\nプログラムの再インストールが必要です。");
				}

				//XDANAE.exeのパスを取得
				if(CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerSystem, out strPath)) m_strPathXDANAE = Path.Combine(strPath, "XDANAE.exe");


				//■■ライセンス認証をチェック
				DecodeLicenseKeyForServer();

				//変数管理ファイルの検索
				m_strPathVariableFile = Path.Combine(m_strFolderInfo, "DneVariable.xml");
				//検索した変数ファイルが空なら削除しておく
				if (File.Exists(m_strPathVariableFile) && (0 == CCommonFile.GetFileSize(m_strPathVariableFile)))
				{
					// A zero-length variable file is removed before CVariableMngr opens the path,
					// and a warning with the file path as detail is written to the system log.
					CCommonFile.DeleteFile(m_strPathVariableFile);
					WriteSystemLog(60, CLogInfo.EServerModuleName.dneSvrDataMngr, EVENT_SOURCE_NAME, 
								   "警告", "変数管理ファイルを削除しました。", m_strPathVariableFile, null);
				}
				// On a new instance the field is still null, so a manager is created over the
				// variable file path.
				if (null == m_VariableMngr)
				{
					m_VariableMngr = new CVariableMngr(m_strPathVariableFile);
				}

				//アプリケーションデータパス
				CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerAppData, out m_strFolderAppData);
				// The application-data and local application-data folders are resolved and
				// created. The Temp\ default under application data follows, so FolderTemp has a
				// value before Load runs.
				SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderAppData);

				//ローカルアプリケーションデータパス
				CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerLocalAppData, out m_strFolderLocalAppData);
				SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderLocalAppData);

				//一時フォルダ格納先
				m_strFolderTemp					= Path.Combine(m_strFolderAppData, "Temp\\");
				SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderTemp);

				//管理者チェック
				WindowsIdentity WindowsID	= WindowsIdentity.GetCurrent();
				// Captures the process's Windows account and its Administrators membership once.
				// Later changes to the account or its groups are not seen by this instance.
				WindowsPrincipal principal	= new WindowsPrincipal(WindowsID);
				m_strLogonUserName			= principal.Identity.Name;
				m_IsAdmin					= principal.IsInRole(WindowsBuiltInRole.Administrator);

				//状態管理
				m_unMaxLogSizeUserAccess	= 2;
				// The defaults of 2 match the DefaultValue attributes and the fallback Load passes
				// to ConvertString2uint.
				m_unMaxLogSizeSystem		= 2;
				m_unMaxLogSizeJob			= 2;
				m_unMaxLogSizeOperation		= 2;
				m_unMaxLogSizeFileAccess	= 2;
				m_unMaxLogSizeWebAccess		= 2;

				//Officeバージョンチェック
				SCSupportSystemInfo.GetOfficeVersion(out m_eVersionWord, out m_eVersionExcel, out m_eVersionAccess);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		//************************
		//■システムの破棄についての登録
		//************************
		~CSystemInfo()
		{
			//■静的コードエラー生成ファイルの削除
			string strFilePath = m_strPathCleansingErrorIni;
			// Runs on the finalizer thread when the instance is collected and deletes the
			// cleansing error ini file. Clones hold the same path string, so whichever copy is
			// finalized first deletes the file for all of them.
			SCDneDataMngrCommon.DeleteFile(strFilePath);
		}
		#endregion

		//**************************************************
		//■インスタンスの生成
		//**************************************************
		#region インスタンスの生成
		//------------------------
		// Clone
		// ログイン時の情報管理に使用しました
		//------------------------
		public object Clone()
		{
			// MemberwiseClone copies value fields and string references. Reference fields such as
			// the license, the WAHA wrapper, the variable manager, the image list and the log
			// client are shared, so changing their state through the clone also changes the
			// original. For example, decoding the license on a clone can clear the options seen by
			// both.
			return this.MemberwiseClone();
		}
		#endregion

		//***********************
		//■権限を管理します。
		//***********************
		#region 権限管理
		//---------------------------
		// IsAdministrator
		//---------------------------
		public bool IsAdministrator()
		{
			// Returns the application flag IsAdminDataNature, not the Windows role stored in
			// IsAdmin; the two are set independently.
			return this.IsAdminDataNature;
		}
		#endregion

		//***********************
		//■ログの取得
		//***********************
		#region ログの取得
		//---------------------------
		// WriteOperationLog
		//---------------------------
		//・オペレーションログの管理
		public void WriteOperationLog(CLogInfo.EOpeLogCategory eOpeLogCategory, string strOperationKind, string strStatus, string strSummary, string strDetail, string strLink)
		{
			// Thin forwarder: every operation-log entry goes through SCLog with this instance's
			// log client, so clones log to the same client.
			SCLog.WriteOperationLog(m_LogClient, eOpeLogCategory, strOperationKind, strStatus, strSummary, strDetail, strLink);
		}
		//---------------------------
		// WriteSystemLog
		//---------------------------
		//システムログはサーバーログ・取得のみ
		public void WriteSystemLog(int nLevel,CLogInfo.EServerModuleName eServerModuleName, string strFunction, string strStatus, string strSummary, string strDetailMessage, Exception exException = null)
		{
			// Converts the module enum to its display message with CCommon.GetEnumMessage before
			// handing off to SCLog. exException is optional and is passed through as given.
			SCLog.WriteSystemLog(m_LogClient, nLevel,
				CCommon.GetEnumMessage(eServerModuleName, typeof(CLogInfo.EServerModuleName)),
				strFunction, strStatus, strSummary, strDetailMessage, exException);
		}
		#endregion

		//**************************************************
		//■Load
		//**************************************************
		#region Load
		//-------------
		// Load
		//-------------
		public bool Load(XmlDocument xmlDoc)
		{
			// Reads only the children of DNApp/DneSvrMngr/System and matches them by element name.
			// Unknown names are ignored, and missing ones leave the current values, including the
			// constructor defaults, in place.
			bool bReturn = true;
			try
			{
				// When the System node is absent, SelectSingleNode returns null. The next line
				// then throws, and the catch records the exception and returns false.
				XmlNode NodeItem	= xmlDoc.SelectSingleNode(@"DNApp/DneSvrMngr/" + XML_ELE_ITEM_SYSTEM);

				//Check
				if(null != NodeItem.ChildNodes)
				{
					// Children are applied one at a time in document order. A repeated element is
					// applied again, so its last occurrence wins, and PortLogging sees only a Port
					// that came before it.
					foreach(XmlNode ElementFreeInformation in NodeItem.ChildNodes)
					{
						switch(ElementFreeInformation.Name)
						{
							case XML_ELE_CURRENT_ID:
								// A missing value attribute gives an empty string, which
								// uint.Parse rejects. The exception stops the loop, so elements
								// after it are not applied while those before it stay applied. The
								// value is parsed as uint and then widened into the ulong field.
								m_ulCurrentID				= uint.Parse(((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE));
								break;

							case XML_ELE_PORT:
								// Same parse rule as CurrentID: a missing or non-numeric value
								// aborts the rest of the load.
								m_unPort					= uint.Parse(((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE));
								break;
							case XML_ELE_PORT_LOGGING:
								m_unPortLogging				= uint.Parse(((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE));
								// ☆DneDBサーバーと同じか、入力されていない場合、ポート番号を既定から＋１にする
								if (0 >= m_unPortLogging) { m_unPortLogging = m_unPort + 1; }
								// A stored value of 0 becomes Port + 1, using whatever Port has
								// been loaded so far. The port kept by
								// CCommonFile.GetLoggingTcpPort then overrides it whenever the two
								// differ. Example: Port 4700 and PortLogging 0 give 4701, but if
								// the stored TCP port is 4702 the result is 4702.
								int nLogPort = 0;
								CCommonFile.GetLoggingTcpPort(out nLogPort);
								if (nLogPort != m_unPortLogging) { m_unPortLogging = (uint)nLogPort; }
								break;

							case XML_ELE_FORDER_DATA:
								// Folder elements are copied verbatim. No existence check,
								// creation or normalization happens at load time, apart from the
								// WebReport, log and temp folders handled below.
								m_strFolderData				= ((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE);
								break;

							case XML_ELE_FOLDER_THEME:
								m_strFolderTheme			= ((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE);
								break;

							case XML_ELE_FOLDER_DATANATURE:
								m_strFolderDataNature		= ((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE);
								break;

							case XML_ELE_FOLDER_EXCEL:
								m_strFolderEXCEL			= ((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE);
								break;

							case XML_ELE_FOLDER_PDF:
								m_strFolderPDF				= ((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE);
								break;

							case XML_ELE_FOLDER_SPX:
								m_strFolderSPX				= ((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE);
								break;

							case XML_ELE_FOLDER_CLE:
								m_strFolderCLE				= ((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE);
								break;
								
							case XML_ELE_FOLDER_WEB:
								m_strFolderWEB				= ((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE);
								break;

							case XML_ELE_FOLDER_WEB_REPORT:
								m_strFolderWebReport		= ((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE);
								// The field is filled before UpdateWebReportFolder runs, so a
								// non-empty value is used as given rather than falling back to the
								// default. An empty value still gets the default folder, and the
								// Info, Manage, Page, Part, File and WebBtn folders are created
								// under the chosen folder.
								UpdateWebReportFolder(m_strFolderWebReport);
								break;

							// Assigns the field directly, so unlike the FolderLog setter no
							// folders are created here; only the six log file paths are
							// recomputed.
							case XML_ELE_FOLDER_LOG:
								m_strFolderLog				= ((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE);
								//ログパスの更新
								UpdateLogFilePath();
								break;

							case XML_ELE_FOLDER_TEMP:
								// Stored raw, without the CheckYenMark normalization the
								// FolderTemp setter applies, and an empty value is kept rather
								// than ignored. The cleansing ini path is rebuilt the same way
								// UpdateTempFolderFilePath builds it.
								m_strFolderTemp				= ((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE);
								//ファイルパスの更新
								m_strPathCleansingErrorIni	= Path.Combine(m_strFolderTemp, SCDneDataMngrCommon.GetParamFileName(0, ".ini"));
								break;

							case "MaxLogSizeUserAccess":
								// Goes through the property setter, so a converted value outside 1
								// to 99 is dropped and the current value, 2 by default, stays.
								// ConvertString2uint is given 2 as its fallback.
								MaxLogSizeUserAccess		= CCommon.ConvertString2uint(((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE), 2);
								break;

							case "MaxLogSizeSystem":
								// The remaining size elements assign their fields directly,
								// without the setter's 1 to 99 check.
								m_unMaxLogSizeSystem		= CCommon.ConvertString2uint(((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE), 2);
								break;

							case "MaxLogSizeJob":
								m_unMaxLogSizeJob			= CCommon.ConvertString2uint(((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE), 2);
								break;

							case "MaxLogSizeOperation":
								m_unMaxLogSizeOperation		= CCommon.ConvertString2uint(((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE), 2);
								break;

							case "MaxLogSizeFileAccess":
								m_unMaxLogSizeFileAccess	= CCommon.ConvertString2uint(((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE), 2);
								break;

							case "MaxLogSizeWebAccess":
								m_unMaxLogSizeWebAccess		= CCommon.ConvertString2uint(((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE), 2);
								break;

							case "WahaVersion":
								// Converts the text to EExecuteVersion with None as the fallback
								// and stores it on the shared WAHA wrapper.
								WahaInfo.ExecuteVersion		= (CWahaWrapper.EExecuteVersion)CCommon.ConvertString2Enum(((XmlElement)ElementFreeInformation).GetAttribute(XML_ATR_VALUE), CWahaWrapper.EExecuteVersion.None);
								break;
						}
					}
				}				
			}
			catch(Exception e)
			{
				// Keeps the failure for the Exception property and reports it through the return
				// value instead of throwing.
				m_Exception	= e;
				bReturn		= false;
			}
			return bReturn;
		}
		#endregion

		//**************************************************
		//■Save
		//**************************************************
		#region Save
		// ---------------
		// Save
		// ---------------
		public virtual bool Save(XmlDocument xmlDoc, XmlElement ParentNode)
		{
			// Appends a new System element under ParentNode with one child per setting, each
			// holding its text in the value attribute and using the names Load reads. Nothing
			// already under ParentNode is removed first.
			bool bReturn						= true;

			//Item
			XmlElement xmlEleItem				= xmlDoc.CreateElement(XML_ELE_ITEM_SYSTEM);
			ParentNode.AppendChild(xmlEleItem);

			//ServerParam
			XmlElement xmlEleParam				= xmlDoc.CreateElement(XML_ELE_CURRENT_ID);
			// CurrentID is written from the field, so the last number handed out by GetID is kept.
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_ulCurrentID.ToString());
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_PORT);
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_unPort.ToString());
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_PORT_LOGGING);
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_unPortLogging.ToString());
			xmlEleItem.AppendChild(xmlEleParam);
			// Also pushes the logging port to CCommonFile, the store Load compares against, so
			// saving makes the two agree.
			CCommonFile.SetLoggingTcpPort((int)m_unPortLogging);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_FORDER_DATA);
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_strFolderData);
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_FOLDER_THEME);
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_strFolderTheme);
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_FOLDER_DATANATURE);
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_strFolderDataNature);
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_FOLDER_EXCEL);
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_strFolderEXCEL);
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_FOLDER_PDF);
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_strFolderPDF);
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_FOLDER_SPX);
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_strFolderSPX);
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_FOLDER_CLE);
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_strFolderCLE);
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_FOLDER_WEB);
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_strFolderWEB);
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_FOLDER_WEB_REPORT);
			// Folder values are written from the fields, not through the getters, so lazy defaults
			// such as the default WebReport folder are not applied to the saved text.
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_strFolderWebReport);
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_FOLDER_LOG);
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_strFolderLog);
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement(XML_ELE_FOLDER_TEMP);
			// FolderTemp is written from the field. After construction that is the Temp\ default
			// under application data, unless Load or the setter has changed it.
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_strFolderTemp);
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement("MaxLogSizeUserAccess");
			// All six log size limits are saved as plain numbers in megabytes.
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_unMaxLogSizeUserAccess.ToString());
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement("MaxLogSizeSystem");
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_unMaxLogSizeSystem.ToString());
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement("MaxLogSizeJob");
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_unMaxLogSizeJob.ToString());
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement("MaxLogSizeOperation");
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_unMaxLogSizeOperation.ToString());
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement("MaxLogSizeFileAccess");
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_unMaxLogSizeFileAccess.ToString());
			xmlEleItem.AppendChild(xmlEleParam);

			xmlEleParam							= xmlDoc.CreateElement("MaxLogSizeWebAccess");
			xmlEleParam.SetAttribute(XML_ATR_VALUE, m_unMaxLogSizeWebAccess.ToString());
			xmlEleItem.AppendChild(xmlEleParam);

			// Returns true on every path; errors from the XML calls are not caught here.
			return bReturn;
		}
		#endregion

		//**********************************************************************
		//■ID管理
		//**********************************************************************
		#region ID管理
		//-------------------
		// GetID
		//-------------------
		public ulong GetID()
		{
			// Pre-increment: with the counter at 0, the first call returns 1 and the next returns
			// 2. The new value survives a reload only if Save runs afterwards.
			m_ulCurrentID++;

			return m_ulCurrentID;
		}
		#endregion

		//**************************************************
		//■ログフォルダの更新
		//**************************************************
		#region ログフォルダの更新
		/// <summary>
		/// ログパスの更新
		/// </summary>
		private void UpdateLogFilePath()
		{
			//ログ格納先
			m_strPathUserAccessLog	= Path.Combine(m_strFolderLog, "UserAccess.dnlog");
			// Needs m_strFolderLog to be non-null, because Path.Combine throws
			// ArgumentNullException on null. An empty folder gives bare names such as
			// System.dnlog, which resolve against the current directory. All six file names are
			// fixed.
			m_strPathSystemLog		= Path.Combine(m_strFolderLog, "System.dnlog");
			m_strPathJobLog			= Path.Combine(m_strFolderLog, "Job.dnlog");
			m_strPathOperationLog	= Path.Combine(m_strFolderLog, "Operation.dnlog");
			m_strPathFileAccessLog	= Path.Combine(m_strFolderLog, "FileAccess.dnlog");
			m_strPathWebAccessLog	= Path.Combine(m_strFolderLog, "WebAccess.dnlog");
		}
		#endregion

		/// <summary>
		/// Webフォルダの更新
		/// </summary>
		/// <param name="strNewWebReportFolder">[I / ]フォルダパス</param>
		/// <returns>[bool]true:設定完了、false:エラー</returns>
		private bool UpdateWebReportFolder(string strNewWebReportFolder)
		{
			// The default WebReport folder under FolderFENTEREX is used when either the new value
			// or the current field is empty. So the very first set falls back to the default even
			// when a folder is given.
			if (string.IsNullOrEmpty(strNewWebReportFolder) || string.IsNullOrEmpty(m_strFolderWebReport))
			{
				//■Lv.1
				strNewWebReportFolder = Path.Combine(FolderFENTEREX, "WebReport\\");
			}
			string strHoldOriginalFolder = m_strFolderWebReport;
			m_strFolderWebReport = strNewWebReportFolder;
			SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderWebReport);

			//
			// Webレポートの管理情報ファイルを取り決められたフォルダ構造とする
			//
			// Infoフォルダの配下に諸管理情報ファイルを配置する
			//

			m_strFolderWebReportInfo = Path.Combine(m_strFolderWebReport, "Info");
			// Info is stored here without a trailing separator, while the FolderWebReportInfo
			// getter's fallback uses Info\; both name the same folder.
			m_strFolderManage = Path.Combine(m_strFolderWebReportInfo, "Manage");
			SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderManage);

			// The three .wmt files under Manage are only named here; this method neither creates
			// nor checks them.
			m_strPathPathPageSetting = Path.Combine(m_strFolderManage, "PageSetting.wmt");
			m_strPathMenuSetting = Path.Combine(m_strFolderManage, "MenuSetting.wmt");
			m_strPathManageTable = Path.Combine(m_strFolderManage, "ManageTable.wmt");

			m_strFolderPage = Path.Combine(m_strFolderWebReportInfo, "Page");
			// Page, Part, File and WebBtn are each created under Info.
			SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderPage);
			m_strFolderPart = Path.Combine(m_strFolderWebReportInfo, "Part");
			SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderPart);
			m_strFolderStaticFile = Path.Combine(m_strFolderWebReportInfo, "File");
			SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderStaticFile);
			m_strFolderWebBtnSrc = Path.Combine(m_strFolderWebReportInfo, "WebBtn");
			SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderWebBtnSrc);


			// No step reports failure back, so the method returns true on every path; the
			// FolderWebReport setter relies on this to store its value.
			return true;
		}


		/// <summary>
		/// クレンジングエラーファイルパスの更新
		/// </summary>
		private void UpdateTempFolderFilePath()
		{
			// GetParamFileName(0, ".ini") supplies the file name. The folder part is whatever
			// m_strFolderTemp holds, already normalized by the FolderTemp setter, the only caller.
			m_strPathCleansingErrorIni = Path.Combine(m_strFolderTemp, SCDneDataMngrCommon.GetParamFileName(0, ".ini"));
		}

		/// <summary>
		/// ライセンスキーの解析
		/// </summary>
		/// <returns>解析結果（成功：true／失敗：false）</returns>
		public bool DecodeLicenseKeyForServer()
		{
			// Returns the decode result from CLicense. The trial outcome goes to
			// m_IsOverTrialLimit instead, so a true return does not by itself mean the trial is
			// still valid.
			bool bResult = false;
			try
			{
				// Assumed expired until shown otherwise: a failed decode, an exception, or a trial
				// whose first-run date cannot be read all leave the flag true.
				m_IsOverTrialLimit = true;

				bResult = m_cLicense.DecodeLicenseKeyForServer();
				if(!bResult)
				{
					// A decode failure is logged, not thrown; the caller sees false.
					WriteSystemLog(60,
								   CLogInfo.EServerModuleName.dneSvrDataMngr,
								   "DecodeLicenseKeyForServer",
								   "エラー",
								   "ライセンスキーの解析に失敗しました。",
								   "",
								   null);
				}
				//試用チェック
				else if((CLicense.EEditionType.EDITIONTYP_TRIAL_CLOSED == m_cLicense.EditionType) ||
					(CLicense.EEditionType.EDITIONTYP_TRIAL_OPEN == m_cLicense.EditionType))
				{
					//初回起動日の取得
					DateTime TrialFirstDate;
					// Trial editions are judged by SCTrialMngr.IsOverTrialLimit from the first-run
					// date, the license TrialDate, the trial day count and the current time.
					if(SCTrialMngr.GetTrialInfo(SCTrialMngr.EMode.SERVER, out TrialFirstDate))
					{
						//現在時刻の取得
						DateTime TrialNowDate = DateTime.Now;

						//期間切れのチェック
						m_IsOverTrialLimit = SCTrialMngr.IsOverTrialLimit(TrialFirstDate, m_cLicense.TrialDate,
																	m_cLicense.TrialDaysCount, TrialNowDate);
						if(m_IsOverTrialLimit)
						{
							// An expired trial loses every license option, so all Option_ checks
							// read from the emptied collection. This state lasts until the license
							// is decoded again, and clones share it because the license object is
							// shared.
							m_cLicense.Options.Clear();
						}
					}
				}
				else
				{
					// Any non-trial edition, product or otherwise, clears the flag.
					m_IsOverTrialLimit = false;
				}
			}
			catch(Exception e)
			{
				// Exceptions are logged with the exception object and then swallowed. bResult
				// keeps its last value: false, unless the decode itself had already returned true
				// before the exception.
				WriteSystemLog(60,
							   CLogInfo.EServerModuleName.dneSvrDataMngr,
							   "DecodeLicenseKeyForServer",
							   "エラー",
							   "ライセンスキーの解析時に例外が発生しました。",
							   "",
							   e);
			}

			return bResult;	
		}

		/// <summary>
		/// ライセンスキーの登録
		/// </summary>
		/// <param name="strLicenseKey">ライセンスキー</param>
		/// <returns>解析結果（成功：true／失敗：false）</returns>
		public bool RegLicenseKeyForServer(string strLicenseKey, out string strMessage)
		{
			// Public entry that only forwards. It does not re-run DecodeLicenseKeyForServer, so
			// this instance's license data is unchanged after a successful registration until that
			// method is called.
			return RegisterLicense(strLicenseKey, out strMessage);
		}

		/// <summary>
		/// ライセンス登録用の実行ファイルを起動して登録する
		/// </summary>
		/// <param name="strLicense"></param>
		/// <returns></returns>
		private bool RegisterLicense(string strLicense, out string strMessage)
		{
			// An empty or null key returns false with an empty message, without starting anything.
			strMessage = "";

			bool bResult = false;
			string strExePath = "";
			string strCmdLine = "";

			//ライセンスを必要とするか
			if (!string.IsNullOrEmpty(strLicense))
			{
				//実行ファイルの存在チェック
				if (!CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerSystem, out strExePath))
				{
					strMessage = "環境が適切に設定されていません。\r\n\r\nプログラムの再インストールが必要です。";
				}
				else
				{
					// Registration is delegated to dnaExecCmd.exe in the system folder. If that
					// file is missing, the caller gets the same reinstall message as when the
					// folder lookup fails.
					strExePath = Path.Combine(strExePath, "dnaExecCmd.exe");

					//実行ファイルのチェック
					if (!File.Exists(strExePath))
					{
						strMessage = "環境が適切に設定されていません。\r\n\r\nプログラムの再インストールが必要です。"; 
					}
					else
					{
						// マルチバイトの入力を許可したのでダブルクォーテーションを付けない（ライセンスキー入力に失敗する）
						strCmdLine = string.Format("{0} {1}",
							CCommon.GetEnumMessage(SCExcecCmdDefine.EExecuteMode.RegLicenseKeyForServer, 
							typeof(SCExcecCmdDefine.EExecuteMode)), strLicense);

						// The helper is started with a hidden window and the RunAs verb, which
						// asks Windows to start it elevated.
						ProcessStartInfo ProcessInfoStart	= new ProcessStartInfo(strExePath, strCmdLine);
						ProcessInfoStart.CreateNoWindow		= true;
						ProcessInfoStart.WindowStyle		= ProcessWindowStyle.Hidden;
						// 権限昇格して実行する
						ProcessInfoStart.Verb = "RunAs";
						
						
						// 起動する
						int intResult = SCExecuteTool.StartProcess(
												true,
												ProcessInfoStart);
						//終了コードの変換
						SCExcecCmdDefine.EExecCmdErrorCode eErrEvent = (SCExcecCmdDefine.EExecCmdErrorCode)intResult;
							
						//アプリケーションの正常終了を確認
						switch (eErrEvent)
						{
							// The helper's exit code is read as an EExecCmdErrorCode. SUCCESS is
							// the only value that returns true; every other code is turned into
							// its enum message for the caller.
							case SCExcecCmdDefine.EExecCmdErrorCode.SUCCESS:
								strMessage = "ライセンスの登録が正常に終了しました。";
								bResult = true;
								break;
				
							default:
								strMessage = CCommon.GetEnumMessage(eErrEvent, typeof(SCExcecCmdDefine.EExecCmdErrorCode));
								break;
						}
					}
				}
			}

			return bResult;
		}


		//***********************
		//■情報取得・比較
		//***********************
		#region 情報取得
		/// <summary>
		/// 試用開始期間情報取得
		/// </summary>
		/// <returns></returns>
		public DateTime GetTrialDate()
		{
			// Trial end date in server mode, the same value TrialLimit shows as the end of its
			// range.
			return m_cLicense.GetTrialDate(SCTrialMngr.EMode.SERVER);
		}

		/// <summary>
		/// ログ出力用更新情報取得
		/// </summary>
		/// <param name="SystemInfo"></param>
		/// <returns></returns>
		public bool GetOperationLogString(CSystemInfo SystemInfo, out string strValue)
		{
			// Compares this instance, as the before state, with SystemInfo, as the after state.
			// For each changed setting it appends one block: a ■ title line, the old value, the
			// new value, then a blank line. Returns true if at least one setting differs; strValue
			// stays empty when none do.
			bool bResult = false;

			strValue = "";
			
			if (Port != SystemInfo.Port)
			{
				// Example: Port 4700 here and 4800 in SystemInfo appends the ■ connection-port
				// title, 変更前：4700 and 変更後：4800 on separate lines, followed by a blank line.
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", "ポート番号（接続用）", Port, SystemInfo.Port);
				bResult = true;
			}
			if (Port_Logging != SystemInfo.Port_Logging)
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", "ポート番号（ログ出力用）", Port_Logging, SystemInfo.Port_Logging);
				bResult = true;
			}
			if (MaxLogSizeUserAccess != SystemInfo.MaxLogSizeUserAccess)
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_USER_ACCESS_LOG, MaxLogSizeUserAccess, SystemInfo.MaxLogSizeUserAccess);
				bResult = true;
			}
			if (MaxLogSizeSystem != SystemInfo.MaxLogSizeSystem)
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_SYSTEM_LOG, MaxLogSizeSystem, SystemInfo.MaxLogSizeSystem);
				bResult = true;
			}
			if (MaxLogSizeJob != SystemInfo.MaxLogSizeJob)
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_JOB_LOG, MaxLogSizeJob, SystemInfo.MaxLogSizeJob);
				bResult = true;
			}
			if (MaxLogSizeOperation != SystemInfo.MaxLogSizeOperation)
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_OPERATION_LOG, MaxLogSizeOperation, SystemInfo.MaxLogSizeOperation);
				bResult = true;
			}
			if (MaxLogSizeFileAccess != SystemInfo.MaxLogSizeFileAccess)
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_FILE_ACCESS_LOG, MaxLogSizeFileAccess, SystemInfo.MaxLogSizeFileAccess);
				bResult = true;
			}
			if (MaxLogSizeWebAccess != SystemInfo.MaxLogSizeWebAccess)
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_WEB_ACCESS_LOG, MaxLogSizeWebAccess, SystemInfo.MaxLogSizeWebAccess);
				bResult = true;
			}
			// Folder paths are compared after CheckYenMark on both sides, so values that differ
			// only in what that helper normalizes are not reported, while the block shows the raw
			// values. Reading FolderWebReport, FolderLog and FolderTemp on either instance can
			// create directories or fill in defaults.
			if (CCommonFile.CheckYenMark(FolderData) != CCommonFile.CheckYenMark(SystemInfo.FolderData))
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_FOLDER_DATA, FolderData, SystemInfo.FolderData);
				bResult = true;
			}
			if (CCommonFile.CheckYenMark(FolderTheme) != CCommonFile.CheckYenMark(SystemInfo.FolderTheme))
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_FOLDER_TEMPLATE, FolderTheme, SystemInfo.FolderTheme);
				bResult = true;
			}
			if (CCommonFile.CheckYenMark(FolderDataNature) != CCommonFile.CheckYenMark(SystemInfo.FolderDataNature))
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_FOLDER_DATANATURE, FolderDataNature, SystemInfo.FolderDataNature);
				bResult = true;
			}
			if (CCommonFile.CheckYenMark(FolderEXCEL) != CCommonFile.CheckYenMark(SystemInfo.FolderEXCEL))
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_FOLDER_EXCEL, FolderEXCEL, SystemInfo.FolderEXCEL);
				bResult = true;
			}
			if (CCommonFile.CheckYenMark(FolderPDF) != CCommonFile.CheckYenMark(SystemInfo.FolderPDF))
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_FOLDER_PDF, FolderPDF, SystemInfo.FolderPDF);
				bResult = true;
			}
			if (CCommonFile.CheckYenMark(FolderSPX) != CCommonFile.CheckYenMark(SystemInfo.FolderSPX))
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_FOLDER_ECOX, FolderSPX, SystemInfo.FolderSPX);
				bResult = true;
			}
			if (CCommonFile.CheckYenMark(FolderCLE) != CCommonFile.CheckYenMark(SystemInfo.FolderCLE))
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_FOLDER_CLE, FolderCLE, SystemInfo.FolderCLE);
				bResult = true;
			}
			if (CCommonFile.CheckYenMark(FolderWEB) != CCommonFile.CheckYenMark(SystemInfo.FolderWEB))
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", "WEBファイル", FolderWEB, SystemInfo.FolderWEB);
				bResult = true;
			}
			// FolderWebReport is read through its getter, so an empty field on either side is
			// compared as the default WebReport folder.
			if (CCommonFile.CheckYenMark(FolderWebReport) != CCommonFile.CheckYenMark(SystemInfo.FolderWebReport))
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_FOLDER_WEB_REPORT, FolderWebReport, SystemInfo.FolderWebReport);
				bResult = true;
			}
			if (CCommonFile.CheckYenMark(FolderLog) != CCommonFile.CheckYenMark(SystemInfo.FolderLog))
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_FOLDER_LOG, FolderLog, SystemInfo.FolderLog);
				bResult = true;
			}
			if (CCommonFile.CheckYenMark(FolderTemp) != CCommonFile.CheckYenMark(SystemInfo.FolderTemp))
			{
				strValue = strValue + string.Format("■{0}\r\n変更前：{1}\r\n変更後：{2}\r\n\r\n", STR_TITLE_FOLDER_TEMP, FolderTemp, SystemInfo.FolderTemp);
				bResult = true;
			}

			return bResult;
		}
		#endregion

	}
}
