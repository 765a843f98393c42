namespace DRAVAVEX.DorriNia {
	/// <summary>
	/// Shared numeric constants for layout, timing, input limits and setting defaults. Values are
	/// const, so callers in other assemblies embed them at compile time and must be rebuilt after
	/// any change.
	/// </summary>
	public class CCommonNum {
		#region 定数:画面関連

		/// <summary>
		/// 分割線幅
		/// </summary>
		public const int SPLITTER_WIDTH = 4;

		/// <summary>
		/// 横方向の余白幅(単位はピクセル)
		/// </summary>
		public const int CTRL_MARGIN_X = 12;

		/// <summary>
		/// 縦方向の余白幅(単位はピクセル)
		/// </summary>
		public const int CTRL_MARGIN_Y = 6;

		/// <summary>
		/// TreeView制御(自動スクロール)の間隔(単位はミリ秒)
		/// </summary>
		public const int SCROLL_INTERVAL = 1000;

		/// <summary>
		/// デアクティベート要因：左マウスボタン
		/// </summary>
		public const int DEA_MOUSE_LBUTTON = 0x0001;
		/// <summary>
		/// デアクティベート要因：右マウスボタン
		/// </summary>
		public const int DEA_MOUSE_RBUTTON = 0x0002;
		/// <summary>
		/// デアクティベート要因：Shiftキー
		/// </summary>
		public const int DEA_KEY_SHIFT = 0x0004;
		/// <summary>
		/// デアクティベート要因：Ctrlキー
		/// </summary>
		public const int DEA_KEY_CTRL = 0x0008;
		/// <summary>
		/// デアクティベート要因：中マウスボタン
		/// </summary>
		public const int DEA_MOUSE_SBUTTON = 0x0010;
		/// <summary>
		/// デアクティベート要因：Altキー
		/// </summary>
		public const int DEA_KEY_ALT = 0x0020;

		// モデルレス windowからのメッセージ用
		public const int WM_CHAR = 0x102;
		/// <summary>
		/// Standard Win32 message identifiers. These values are fixed by Windows and must not be
		/// changed.
		/// </summary>
		public const int WM_COPY = 0x0301;
		public const int WM_PASTE = 0x0302;

		// DoEventsの停止閾値(指定値以内しか実行しない)
		public const int DO_EVENT_BLOCK_TIME = 10000; // (ms)

		// Sleepの時間
		public const int SLEEP_TIME = 100; //(ms)

		#endregion

		#region 定数:口座ID保護関連

		/// <summary>
		/// 口座ID/口座パスワードの入力回数が規定値以上の場合は起動不可とする
		/// </summary>
		public const int XDSF_PASSWORD_INPUT_MAXCNT = 3;

		/// <summary>
		/// ツールボタンへのマウスホバー表示デフォルト保持時間
		/// </summary>
		public const int TOOLTIP_DEFAULT_AUTOPOPDELAY = 5000; // (ms)

		/// <summary>
		/// データファイル選択ボタンへのマウスホバー表示保持時間
		/// </summary>
		public const int TOOLTIP_DATABTN_AUTOPOPDELAY = 20000; // (ms)

		/// <summary>
		/// テンプレートファイル選択ボタンへのマウスホバー表示保持時間
		/// </summary>
		public const int TOOLTIP_TEMPLATEBTN_AUTOPOPDELAY = 30000; // (ms)

		#endregion

		#region 定数:ユーザID/パスワード入力桁数関連

		/// <summary>
		/// 最大入力桁数(ユーザーID)
		/// </summary>
		public const int MAX_LEN_DATANATURE_ACCOUNT = 20;

		/// <summary>
		/// 最大入力桁数(パスワード)
		/// </summary>
		public const int MAX_LEN_DATANATURE_PASSWORD = 20;

		/// <summary>
		/// 最大入力桁数(Windowsユーザ名)
		/// </summary>
		public const int MAX_LEN_WINDOWS_ACCOUNT = 256;

		/// <summary>
		/// 最大入力桁数(Windowsパスワード)
		/// </summary>
		public const int MAX_LEN_WINDOWS_PASSWORD = 256;

		#endregion

		#region 定数:Webレポート設定
		
		/// <summary>
		/// Webレポート自動更新接続時の待ち時間最小値
		/// </summary>
		public const int MIN_WEB_REPORT_LOGIN_TIMEOUT = 3;

		/// <summary>
		/// Webレポート自動更新接続時の待ち時間の規定値
		/// </summary>
		public const int DEF_WEB_REPORT_LOGIN_TIMEOUT = 10;

		/// <summary>
		/// Webレポート自動更新接続時の待ち時間最大値
		/// </summary>
		public const int MAX_WEB_REPORT_LOGIN_TIMEOUT = 60;
		#endregion

		#region 定数:設定関連

		// 初期PortNo(新規モード時の起動これ以上は採番しない)
		public const int REG_DEF_PortNum = 4700;

		// ロギングパフォーマンス用 初期PortNo(これ以上は採番しない)
		public const int REG_DEF_PortNum_Logging = 4701;

		// パス履歴初期値
		public const int REG_DEF_HistoryFileNum = 20;

		/// <summary>
		/// Default for the connect frequency setting. Units are not stated here; taken as
		/// milliseconds it is 60000 ms, which is one minute.
		/// </summary>
		public const int REG_DEF_CONNECTFREQUENCY = 60000;

		/// <summary>
		/// Default for the send-performance flag, where 1 is taken to mean on. It is an int rather
		/// than a bool, presumably to match how the setting is stored.
		/// </summary>
		public const int REG_DEF_SendPerformanceFlg = 1;

		#endregion
	}
}
