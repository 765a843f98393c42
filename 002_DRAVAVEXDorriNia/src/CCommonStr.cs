/*
 * Holds fixed strings: button captions, dialog titles, folder names, message texts, registry key
 * paths and value names, and the element and attribute names of an XML settings file. The class
 * has only public const members and no state or methods, so callers read the strings directly.
 * Because they are const, their values are copied into any code that uses them at compile time.
 */
using System.Xml.XPath;

namespace DRAVAVEX.DorriNia {
	/// <summary>
	/// Every member is a compile-time constant, so changing a value takes effect only where the
	/// referencing code is rebuilt.
	/// </summary>
	public class CCommonStr {
		#region 定数:画面関連

		/// <summary>
		/// ボタンタイトル:工事中
		/// </summary>
		public const string STR_TITLE_UNDER_CONSTRUCTION = "工事中(ToDO)";

		/// <summary>
		/// ボタンタイトル:OK
		/// </summary>
		public const string STR_OK = "OK";
		/// <summary>
		/// ボタンタイトル:キャンセル
		/// </summary>
		public const string STR_CANCEL = "キャンセル";
		/// <summary>
		/// ボタンタイトル:参照
		/// </summary>
		public const string STR_REF = "...";
		/// <summary>
		/// ボタンタイトル:クリア
		/// </summary>
		public const string STR_CLEAR = "クリア";
		/// <summary>
		/// ボタンタイトル:完了
		/// </summary>
		public const string STR_FINISH = "完了";
		/// <summary>
		/// ボタンタイトル:戻る
		/// </summary>
		public const string STR_PREV = "戻る";
		/// <summary>
		/// ボタンタイトル:次へ
		/// </summary>
		public const string STR_NEXT = "次へ";
		/// <summary>
		/// ボタンタイトル:検索
		/// </summary>
		public const string STR_SEARCH = "検索";
		/// <summary>
		/// ボタンタイトル:編集
		/// </summary>
		public const string STR_EDIT = "編集";
		/// <summary>
		/// ボタンタイトル:開く
		/// </summary>
		public const string STR_OPEN = "開く";
		/// <summary>
		/// ボタンタイトル:閉じる
		/// </summary>
		public const string STR_CLOSE = "閉じる";
		/// <summary>
		/// ボタンタイトル:保存
		/// </summary>
		public const string STR_SAVE = "保存";
		/// <summary>
		/// ボタンタイトル:登録
		/// </summary>
		public const string STR_REG = "登録";
		/// <summary>
		/// ボタンタイトル:適用
		/// </summary>
		public const string STR_REFLECT = "適用";
		/// <summary>
		/// ボタンタイトル:解除
		/// </summary>
		public const string STR_RELEASE = "解除";
		/// <summary>
		/// ボタンタイトル:ウィザード
		/// </summary>
		public const string STR_WIZARD = "ウィザード...";

		/// <summary>
		/// ボタンタイトル:UP
		/// </summary>
		public const string STR_UP = "▲";
		/// <summary>
		/// ボタンタイトル:DOWN
		/// </summary>
		public const string STR_DOWN = "▼";

		/// <summary>
		/// ボタンタイトル:追加 &gt;&gt;
		/// </summary>
		public const string STR_ADD = "追加 >>";
		/// <summary>
		/// ボタンタイトル:&lt;&lt; 削除
		/// </summary>
		public const string STR_DELETE = "<< 削除";

		/// <summary>
		/// ボタンタイトル:全クリア
		/// </summary>
		public const string STR_ALL_CLEAR = "全クリア";

		/// <summary>
		/// 文字列終了：コロン
		/// </summary>
		public const string STR_COLON = "：";

		/// <summary>
		/// 月締め日:末締め
		/// </summary>
		public const string STR_MonthEndClosing = "末締め";

		/// <summary>
		/// チェック有り
		/// </summary>
		public const string STR_CheckOn = "チェックあり";
		// チェック無し
		public const string STR_CheckOff = "チェックなし";

		/// <summary>
		/// ボタン作成区分：単位
		/// </summary>
		public const string STR_UNIT = "単位";

		/// <summary>
		/// データファイルを開く (ファイルダイアログのタイトル)
		/// </summary>
		public const string STR_OPEN_DATA_FILE = "データファイルを開く";

		/// <summary>
		/// テンプレートファイルを開く (ファイルダイアログのタイトル)
		/// </summary>
		public const string STR_OPEN_TEMPLATE_FILE = "テンプレートファイルを開く";

		/// <summary>
		/// データ定義
		/// </summary>
		public const string STR_DATASTRUCT = "データ定義";
		/// <summary>
		/// ボタン分析
		/// </summary>
		public const string STR_BUTTON = "ボタン分析";
		/// <summary>
		/// クロス集計表
		/// </summary>
		public const string STR_CROSS = "クロス集計表";
		/// <summary>
		/// リスト集計表
		/// </summary>
		public const string STR_LIST = "リスト集計表";
		/// <summary>
		/// クリップ
		/// </summary>
		public const string STR_CLIP = "クリップ";

		/// <summary>
		/// Verbatim string, so each backslash is literal; the trailing backslash lets a folder name
		/// such as the constants below be appended directly.
		/// </summary>
		public const string STR_INIT_DIRECTORY = @"C:\FENTEREX\";

		/// <summary>
		/// "Server"フォルダ
		/// </summary>
		public const string STR_FOLDER_SERVER = "Server";

		/// <summary>
		/// "Client"フォルダ
		/// </summary>
		public const string STR_FOLDER_CLIENT = "Client";

		/// <summary>
		/// "Info"フォルダ
		/// </summary>
		public const string STR_FOLDER_INFO = "Info";

		/// <summary>
		/// "Public"フォルダ
		/// </summary>
		public const string STR_FOLDER_PUBLIC = "Public";

		/// <summary>
		/// "Administrators"フォルダ
		/// </summary>
		public const string STR_FOLDER_ADMINISTRATORS = "Administrators";

		/// <summary>
		/// "Users"フォルダ
		/// </summary>
		public const string STR_FOLDER_USERS = "Users";

		/// <summary>
		/// "All Users"フォルダ
		/// </summary>
		public const string STR_FOLDER_ALLUSERS = "All Users";

		/// <summary>
		/// "Master"フォルダ
		/// </summary>
		public const string STR_FOLDER_MASTER = "Master";

		/// <summary>
		/// "Backup"フォルダ
		/// </summary>
		public const string STR_FOLDER_BACKUP = "Backup";

		/// <summary>
		/// "Filter"フォルダ
		/// </summary>
		public const string STR_FOLDER_FILTER = "Filter";

		/// <summary>
		/// "AutoFilter"フォルダ
		/// </summary>
		public const string STR_FOLDER_AUTOFILTER = "AutoFilter";

		/// <summary>
		/// Fixed display names; the service name carries its own version suffix, separate from the
		/// registry version subkeys below.
		/// </summary>
		public const string STR_PRODUCT_NAME = "DataNature Smart";
		public const string STR_SERVICE_DISPLAY_NAME = "DataNature Service v4";

		// エラーポップアップ
		// Exceptionのメッセージが空なので文字列で用意
		public const string STR_ERR_XLS_FILE_OPEN = "パスワードで保護されているため読み取れませんでした。\r\nパスワードを解除して再度読み込んでください。";
		/// <summary>
		/// Fixed text for memory exhaustion, kept beside the password-protection message for the
		/// same reason given above it.
		/// </summary>
		public const string STR_ERR_OUT_OF_MEMORY = "プログラムの実行を続行するための十分なメモリがありませんでした。";
		// 起動オプション /memoryModeon無視時に起動時ポップアップ
		public const string STR_CAUTION_ONMEMMODE = "ご利用の環境によっては高速化されない場合があります。\n詳しくはヘルプをご確認ください。";

		/// <summary>
		/// Log server address held as a literal IPv4 string, so no host name lookup is implied by
		/// this constant.
		/// </summary>
		public const string STR_IP_ADDRESS_LOG_SERVER = "203.0.113.10";


		/// <summary>
		/// Registry paths here have no hive prefix; the hive is chosen wherever the path is opened,
		/// and the trailing backslash allows a subkey or value name to be appended.
		/// </summary>
		public const string REG_ROOT_KEY_DATANATURE_SERVER = "SOFTWARE\\FENTEREX\\DataNature Smart Server\\";
		/// <summary>
		/// Escaped rather than verbatim, so the double backslash yields one backslash in the value.
		/// </summary>
		public const string REG_SUB_KEY_VERSION_SERVER = "4.0.0.0\\";
		/// <summary>
		/// Written out in full rather than built from the two constants above, so the root or
		/// version string can change without this path following.
		/// </summary>
		public const string REG_KEY_DATANATURE_SERVER = @"SOFTWARE\FENTEREX\DataNature Smart Server\4.0.0.0\";

		public const string REG_ROOT_KEY_DATANATURE_CLIENT = @"SOFTWARE\FENTEREX\DataNature Smart Client\";
		public const string REG_SUB_KEY_VERSION_CLIENT = "4.0.0.0\\";
		/// <summary>
		/// Same literal spelling as the root and version pair above; a change to either one needs
		/// this line changed to match.
		/// </summary>
		public const string REG_KEY_DATANATURE_CLIENT = @"SOFTWARE\FENTEREX\DataNature Smart Client\4.0.0.0\";

		/// <summary>
		/// Standard Windows uninstall key location; the final segment is a product code GUID, with
		/// separate codes for the x86 and x64 installers and no trailing backslash.
		/// </summary>
		public const string REG_ROOT_KEY_UNINSTALL_INFO_SERVER_X86 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{DD4AE204-3C65-440C-90F6-4CC45D3714EF}";
		public const string REG_ROOT_KEY_UNINSTALL_INFO_SERVER_X64 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{DA95FE6C-E3A0-4D7E-87E4-58D1AC096A27}";
		public const string REG_ROOT_KEY_UNINSTALL_INFO_CLIENT_X86 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{D58693D1-E0AB-42B4-AA65-B063073E672C}";
		public const string REG_ROOT_KEY_UNINSTALL_INFO_CLIENT_X64 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{5FFC2A77-EF8D-4074-A8DC-319CDD029804}";

		public const string REG_ROOT_KEY_DNE3_SERVER = @"SOFTWARE\FENTEREX\DataNature Enterprise Server\3.0.0\";
		/// <summary>
		/// Differs from the path above only by the Wow6432Node segment, the registry view where
		/// 32-bit programs' keys sit on 64-bit Windows.
		/// </summary>
		public const string REG_ROOT_KEY_DNE3_SERVER_X64 = @"SOFTWARE\Wow6432Node\FENTEREX\DataNature Enterprise Server\3.0.0\";

		public const string REG_ROOT_KEY_DNE3_CLIENT = @"SOFTWARE\FENTEREX\DataNature Enterprise Client\3.0.0\";
		/// <summary>
		/// Same Wow6432Node split as the server pair above, applied to the client key.
		/// </summary>
		public const string REG_ROOT_KEY_DNE3_CLIENT_X64 = @"SOFTWARE\Wow6432Node\FENTEREX\DataNature Enterprise Client\3.0.0\";

		/// <summary>
		/// Repeats the full client key path with an extra Option segment instead of appending to
		/// REG_KEY_DATANATURE_CLIENT.
		/// </summary>
		public const string REG_KEY_DATANATURE_CLIENT_OPTION = @"SOFTWARE\FENTEREX\DataNature Smart Client\4.0.0.0\Option\";
		/// <summary>
		/// Single names with no path separators, unlike the key paths above.
		/// </summary>
		public const string REG_VALUE_DataStructMenuIconRow = "DataStructMenuIconRow"; 
		public const string REG_VALUE_BtnMenuIconRow = "BtnMenuIconRow"; 
		public const string REG_VALUE_CrossMenuIconRow = "CrossMenuIconRow"; 
		public const string REG_VALUE_ListMenuIconRow = "ListMenuIconRow";
		/// <summary>
		/// Loopback address, meaning the local machine, used as the default server address.
		/// </summary>
		public const string REG_DEF_ServerIPAddress = "127.0.0.1";
		public const string REG_VALUE_AppPath = "AppPath";
		public const string REG_VALUE_Serial = "Serial";
		public const string REG_VALUE_Revision = "Revision";
		public const string REG_VALUE_Company  = "Company";
		public const string REG_VALUE_User = "User";
		/// <summary>
		/// Named as a key rather than a value, unlike its neighbours; DefaultIcon is a subkey name
		/// Windows uses for file type icons.
		/// </summary>
		public const string REG_KEY_DEFAULTICON = "DefaultIcon";
		public const string REG_VALUE_ConnectType = "ConnectType";
		public const string REG_VALUE_ConnectOdbcType = "ConnectOdbcType";
		public const string REG_VALUE_UseDneDateFormat = "UseDneDateFormat";
		public const string REG_VALUE_UseDneLimitLength = "UseDneLimitLength"; 
		public const string REG_VALUE_QuickSQLmode = "QuickSQLmode"; 
		public const string REG_VALUE_DeleteParamFile = "DeleteParamFile";
		public const string REG_VALUE_WebBtnDataPath = "WebBtnDataPath"; 

		#endregion

		#region 定数:画面関連設定ファイル

		/// <summary>
		/// XML declaration fields; this "1.0" is the XML standard's version, not the settings
		/// format version set further down.
		/// </summary>
		public const string XML_VALUE_VERSION_XML = "1.0";
		public const string XML_VALUE_UTF8_ENCODING = "UTF-8";
		/// <summary>
		/// In XPath a lone slash selects the document root.
		/// </summary>
		public const string XPATH_VALUE_SLASH = "/";
		/// <summary>
		/// Root element name; its version attribute carries the settings format version "4.0".
		/// </summary>
		public const string XML_ELE_DNApp = "DNApp";
		public const string XML_ATR_VERSION_DNApp = "version";
		public const string XML_VALUE_VERSION_DNApp = "4.0";
		/// <summary>
		/// The string values, not the identifiers, are what appear in the file, so changing a value
		/// changes the file format while renaming the identifier does not.
		/// </summary>
		public const string XML_ELE_ITEM_FUNC_BUTTON = "Item_FuncButton";
		public const string XML_ATR_controlFuncButton = "controlFuncButton";
		public const string XML_ATR_toolBarSetting_Struct = "toolBarSetting_Struct";
		public const string XML_ATR_toolBarSetting_Button = "toolBarSetting_Button";
		public const string XML_ATR_toolBarSetting_Cross = "toolBarSetting_Cross";
		public const string XML_ATR_toolBarSetting_List = "toolBarSetting_List";
		/// <summary>
		/// Attribute name written exactly as given, with its original casing, since XML names are
		/// case-sensitive.
		/// </summary>
		public const string XML_ATR_usePublicFolder = "usePublicFolder"; 

		#endregion
	}
}
