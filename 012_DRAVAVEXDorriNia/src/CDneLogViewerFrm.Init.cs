/*
 * Prepares the log viewer form for use. CheckParams reads positional startup arguments into form
 * fields. InitControl then builds the window from those fields, IsAdministrator() and the server
 * settings in m_SvrDataMngr. It fills the log-kind tree, wires each of the seven virtual list
 * views to its column-click, item-retrieval and two selection handlers, and sets up the open and
 * save dialogs. After every panel is docked, InitControl calls ClearPanel, which hides all log and
 * detail panels so that none shows at start.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// ログビューアー
	/// </summary>
	public partial class CDneLogViewerFrm : Form
	{
		/// <summary>
		/// 起動パラメータチェック
		/// </summary>
		/// <param name="strParams">起動パラメータ</param>
		/// <returns>起動パラメータ正常判定</returns>
		public bool CheckParams(string[] strParams)
		{
			// bRet starts true and turns false only when the try block throws. An argument list
			// that parses without an exception therefore returns true, even when a value falls
			// back to its default (for example, an unknown log kind becomes INVALID).
			bool bRet = true;

			// 起動パラメータなしの場合
			if (strParams.Length == 0)
			{
				// With no arguments, both admin flags are forced false and the other parameter
				// fields keep whatever they held. The method returns true at once, without
				// querying the Windows identity.
				m_IsAdmin = false;
				m_IsAdminDataNature = false;
				return true;
			}

			// Any exception from the identity query or from the converters lands in the catch, and
			// the method returns false. Fields that were assigned at lower indices before the
			// failure keep their new values.
			try
			{
				// 現在のWindowsユーザーより管理者フラグ取得
				WindowsIdentity wi = WindowsIdentity.GetCurrent();
				WindowsPrincipal wp = new WindowsPrincipal(wi);
				// Role membership is read once before the loop, so that the flag at position 3 can
				// be checked against the user's real membership in the built-in Administrators
				// role.
				bool IsAdmin = wp.IsInRole(WindowsBuiltInRole.Administrator);

				// 起動パラメータ走査
				for (int nIdx = 0; nIdx < strParams.Length; nIdx++)
				{
					// Arguments are positional, so the index alone picks the field. Indices above
					// 4 match no case and are ignored, and fields for positions not supplied keep
					// their prior values. Example: {"c1","acct","SYSTEM"} sets only the client ID,
					// the account and the default log kind.
					switch (nIdx)
					{
						case 0:
							m_strLogClientID = strParams[nIdx];
							break;
						case 1:
							m_strAccountDataNature = strParams[nIdx];
							break;
						case 2:
							// INVALID is passed as the default value alongside the text, and the
							// result is cast back to CLogInfo.ELogKind.
							m_eDefaultLogKind = (CLogInfo.ELogKind)CCommon.ConvertString2Enum(strParams[nIdx],
								CLogInfo.ELogKind.INVALID);
							break;
						case 3:
							m_IsAdmin = CCommon.ConvertString2Bool(strParams[nIdx], false);
							// The requested admin mode is AND-ed with actual role membership.
							// "true" from a non-administrator ends as false, and "false" stays
							// false whatever the role.
							if (m_IsAdmin)
							{
								m_IsAdmin = IsAdmin;
							}
							break;
						case 4:
							// Unlike position 3, this flag is taken straight from the argument,
							// with no role check.
							m_IsAdminDataNature = CCommon.ConvertString2Bool(strParams[nIdx], false);
							break;
					}
				}
			}
			catch
			{
				bRet = false;
			}

			return bRet;
		}

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitControl()
		{
			// メインフォームのタイトル設定
			if (IsAdministrator())
			{
				// The same IsAdministrator() call decides this title, the four menu items enabled
				// below, and whether the event-log list gets a context menu.
				this.Text = "管理者: ログビューアー";
			}
			else
			{
				this.Text = "ログビューアー";
			}
			// アプリケーションアイコン
			this.Icon = DorriNia.Properties.Resources.Log_exe;

			// フォームサイズ
			this.Height = 700;
			this.Width = 900;

			// KeyPreview makes the form receive key events before the focused control does, so
			// form-level key handlers also see keys pressed while a list, the tree or the keyword
			// box has focus.
			this.KeyPreview = true;

			// メニューストリップの初期化
			this.tsmiOpen.Enabled = IsAdministrator();
			this.tsmiSaveAs.Enabled = IsAdministrator();
			this.tsmiDeleteLog.Enabled = IsAdministrator();
			this.tsmiOutput.Enabled = IsAdministrator();

			// 各ツールストリップ位置調整(サイズ変更に対応させる場合Docked)
			this.msMain.Location = new Point(0, 0);
			// The strips are placed by hand on one row under the menu strip, each starting at the
			// previous one's Right edge. For example, with a 24-pixel menu, tsTool sits at (0,24)
			// and tsFind at (tsTool.Right,24). The positions are absolute, so a later width change
			// does not move the strips that follow.
			this.tsTool.Location = new Point(0, this.msMain.Height);
			this.tsFind.Location = new Point(this.tsTool.Right, this.msMain.Height);
			this.tsHelp.Location = new Point(this.tsFind.Right, this.msMain.Height);
			// Mono sized the find strip before its keyword box had a width (the box and buttons went to the overflow);
			// its row is laid out again only when a strip's size changes
			if (null != Type.GetType("Mono.Runtime")) this.tsFind.Width++;

			// 状態表示欄のダブルクリックを有効化
			this.tsslInfo1.DoubleClickEnabled = true;

			// イメージリストの初期化
			this.imglistResultIcons.Images.Clear();
			// The list is cleared first, so running this again does not add the same keys twice.
			// Each image is stored under a key equal to its resource name, so list items can pick
			// their icon by key.
			this.imglistResultIcons.Images.Add("k97_16px", DorriNia.Properties.Resources.k97_16px);
			this.imglistResultIcons.Images.Add("k98_16px", DorriNia.Properties.Resources.k98_16px);
			this.imglistResultIcons.Images.Add("k99_16px", DorriNia.Properties.Resources.k99_16px);
			this.imglistResultIcons.Images.Add("k100_16px", DorriNia.Properties.Resources.k100_16px);
			this.imglistResultIcons.Images.Add("k101_16px", DorriNia.Properties.Resources.k101_16px);
			this.imglistResultIcons.Images.Add("k102_16px", DorriNia.Properties.Resources.k102_16px);
			this.imglistResultIcons.Images.Add("k103_16px", DorriNia.Properties.Resources.k103_16px);
			this.imglistResultIcons.Images.Add("img_arrow1", DorriNia.Properties.Resources.img_arrow1);
			this.imglistResultIcons.Images.Add("img_arrow2", DorriNia.Properties.Resources.img_arrow2);
			this.imglistResultIcons.Images.Add("img_search", DorriNia.Properties.Resources.img_search);

			// 各ツールストリップボタンの初期化
			this.tsbtnUp.ToolTipText = "上に移動";
			// The toolbar buttons take their images straight from resources, not from
			// imglistResultIcons.
			this.tsbtnUp.Image = DorriNia.Properties.Resources.k102_16px;
			this.tsbtnDown.ToolTipText = "下に移動";
			this.tsbtnDown.Image = DorriNia.Properties.Resources.k103_16px;
			this.toolStripBtnFindBefore.ToolTipText = "前を検索";
			this.toolStripBtnFindBefore.Image = DorriNia.Properties.Resources.img_arrow1;
			this.toolStripBtnFindNext.ToolTipText = "次を検索";
			this.toolStripBtnFindNext.Image = DorriNia.Properties.Resources.img_arrow2;
			this.tsbtnReflesh.ToolTipText = "最新の情報に更新";
			this.tsbtnReflesh.Image = DorriNia.Properties.Resources.k34_16px;
			this.toolStripBtnFindOption.Image = DorriNia.Properties.Resources.img_search;
			this.toolStripBtnFindOption.ToolTipText = "最初に条件に一致するものを検索\r\n\r\n▼で検索オプションを表示";
			this.tstKeyword.KeyPress += this.tstKeyword_KeyPress;
			this.tstKeyword.Enter += this.tstKeyword_Enter;
			this.tstKeyword.Leave += this.tstKeyword_Leave;
			// The keyword box starts with gray hint text and Tag set to true. The Enter and Leave
			// handlers attached just above run when focus reaches or leaves the box.
			this.tstKeyword.Text = "検索文字列を入力";
			this.tstKeyword.ForeColor = Color.LightGray;
			this.tstKeyword.Tag = true;
			this.tsbHelp.ToolTipText = "ヘルプ";
			this.tsbHelp.Image = DorriNia.Properties.Resources.C79_16px;

			// ログツリーの初期化
			this.tvLog.Nodes.Clear();
			// Each node is added with the enum name as its key and the enum's message as its text,
			// then fetched again by that key. Tag stores the ELogKind itself, so code reading a
			// node gets its kind without parsing the text. Seven kinds hang under ROOT, in the
			// order they are added.
			this.tvLog.Nodes.Add(ELogKind.ROOT.ToString(), CCommon.GetEnumMessage(ELogKind.ROOT, typeof(ELogKind)));
			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Tag = ELogKind.ROOT;
			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes.Add(ELogKind.USER_ACCESS.ToString(), CCommon.GetEnumMessage(ELogKind.USER_ACCESS, typeof(ELogKind)));
			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes[ELogKind.USER_ACCESS.ToString()].Tag = ELogKind.USER_ACCESS;

			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes.Add(ELogKind.SYSTEM.ToString(), CCommon.GetEnumMessage(ELogKind.SYSTEM, typeof(ELogKind)));
			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes[ELogKind.SYSTEM.ToString()].Tag = ELogKind.SYSTEM;

			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes.Add(ELogKind.JOB.ToString(), CCommon.GetEnumMessage(ELogKind.JOB, typeof(ELogKind)));
			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes[ELogKind.JOB.ToString()].Tag = ELogKind.JOB;

			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes.Add(ELogKind.OPERATION.ToString(), CCommon.GetEnumMessage(ELogKind.OPERATION, typeof(ELogKind)));
			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes[ELogKind.OPERATION.ToString()].Tag = ELogKind.OPERATION;

			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes.Add(ELogKind.FILE_ACCESS.ToString(), CCommon.GetEnumMessage(ELogKind.FILE_ACCESS, typeof(ELogKind)));
			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes[ELogKind.FILE_ACCESS.ToString()].Tag = ELogKind.FILE_ACCESS;

			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes.Add(ELogKind.WEB_ACCESS.ToString(), CCommon.GetEnumMessage(ELogKind.WEB_ACCESS, typeof(ELogKind)));
			// After its Tag is set, the Web access node is drawn gray when the server option for
			// Web report output is off. Only the color is set here.
			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes[ELogKind.WEB_ACCESS.ToString()].Tag = ELogKind.WEB_ACCESS;

			// Webレポート出力オプションにより表示色を変更
			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes[ELogKind.WEB_ACCESS.ToString()].ForeColor =
				(m_SvrDataMngr.System.Option_OutputWebReport ? SystemColors.WindowText : Color.Gray);

			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes.Add(ELogKind.EVENT.ToString(), CCommon.GetEnumMessage(ELogKind.EVENT, typeof(ELogKind)));
			this.tvLog.Nodes[ELogKind.ROOT.ToString()].Nodes[ELogKind.EVENT.ToString()].Tag = ELogKind.EVENT;

			// ExpandAll runs after every child exists, so all kinds are visible under ROOT at
			// start.
			this.tvLog.ExpandAll();

			// Dock設定
			this.panelLog.Dock = DockStyle.Fill;
			// Every panel is set to fill its parent. ClearPanel below then hides them all, so a
			// view appears only once its Visible is set true again.
			this.splitContainerLog.Dock = DockStyle.Fill;
			this.panelUserAccessLog.Dock = DockStyle.Fill;
			this.panelUserAccessLogDetail.Dock = DockStyle.Fill;
			this.panelSystemLog.Dock = DockStyle.Fill;
			this.panelSystemLogDetail.Dock = DockStyle.Fill;
			this.panelJobLog.Dock = DockStyle.Fill;
			this.panelJobLogDetail.Dock = DockStyle.Fill;
			this.linklabelJobDetailMessage.Text = "ジョブ詳細ログを表示する";
			this.labelJobDetailMessage.Text = "ジョブ詳細ログが存在しません。";
			// The plain label is moved onto the link label's position, so the "no job detail" text
			// and the link share one spot.
			this.labelJobDetailMessage.Top = this.linklabelJobDetailMessage.Top;
			this.labelJobDetailMessage.Left = this.linklabelJobDetailMessage.Left;
			this.panelOperationLog.Dock = DockStyle.Fill;
			this.panelOperationLogDetail.Dock = DockStyle.Fill;
			this.panelFileAccessLog.Dock = DockStyle.Fill;
			this.panelFileAccessLogDetail.Dock = DockStyle.Fill;
			this.panelWebAccessLog.Dock = DockStyle.Fill;
			this.panelWebAccessLogDetail.Dock = DockStyle.Fill;
			this.panelDataNatureEventLog.Dock = DockStyle.Fill;
			this.panelDataNatureEventLogDetail.Dock = DockStyle.Fill;

			// 画面情報クリア
			ClearPanel();

			// ファイルダイアログの初期化
			this.ofdLog.AddExtension = true;
			// The open dialog has seven filter pairs. Six name log types, yet all of them use
			// *.dnlog, so picking one changes only the label; the seventh shows all files.
			// FilterIndex is 1-based, so 1 selects the user access entry. The starting folder is
			// the server's log folder setting.
			this.ofdLog.CheckFileExists = true;
			this.ofdLog.CheckPathExists = true;
			this.ofdLog.DefaultExt = "dnlog";
			this.ofdLog.DereferenceLinks = true;
			this.ofdLog.FileName = "";
			this.ofdLog.Filter = "ユーザーアクセスログ(*.dnlog)|*.dnlog|システムログ(*.dnlog)|*.dnlog"
				+ "|ジョブログ(*.dnlog)|*.dnlog|オペレーションログ(*.dnlog)|*.dnlog"
				+ "|ファイルアクセスログ(*.dnlog)|*.dnlog|Webアクセスログ(*.dnlog)|*.dnlog|すべてのファイル|*.*";
			this.ofdLog.FilterIndex = 1;
			this.ofdLog.InitialDirectory = m_SvrDataMngr.System.FolderLog;
			this.ofdLog.Multiselect = false;
			this.ofdLog.ReadOnlyChecked = false;
			// RestoreDirectory puts the process's current directory back after the dialog closes,
			// so browsing elsewhere does not change how relative paths resolve later.
			this.ofdLog.RestoreDirectory = true;
			this.ofdLog.ShowHelp = false;
			this.ofdLog.ShowReadOnly = false;
			this.ofdLog.SupportMultiDottedExtensions = true;
			this.ofdLog.Title = "ログファイルを選択してください";
			this.ofdLog.ValidateNames = false;

			// The save dialog lists the same six log types but has no all-files entry. It starts
			// in the same log folder.
			this.sfdLog.Filter = "ユーザーアクセスログ(*.dnlog)|*.dnlog|システムログ(*.dnlog)|*.dnlog"
				+ "|ジョブログ(*.dnlog)|*.dnlog|オペレーションログ(*.dnlog)|*.dnlog"
				+ "|ファイルアクセスログ(*.dnlog)|*.dnlog|Webアクセスログ(*.dnlog)|*.dnlog";
			this.sfdLog.InitialDirectory = m_SvrDataMngr.System.FolderLog;
			this.sfdLog.FilterIndex = 1;

			// ユーザーアクセスログ
			this.lvUserAccessLog.SmallImageList = this.imglistResultIcons;
			// In virtual mode the list stores no items. Rows are built on request by
			// RetrieveVirtualItem, and Shift range selections raise
			// VirtualItemsSelectionRangeChanged instead of one event per item. For that reason
			// every list below wires both events next to SelectedIndexChanged.
			this.lvUserAccessLog.VirtualMode = true;

			this.lvUserAccessLog.Columns.Clear();
			// The date/time, event and account columns use shared width constants, so those
			// columns have the same width in every list that has them.
			this.lvUserAccessLog.Columns.Add("日付と時刻", LV_COLUMN_DATETIME_WIDTH);
			this.lvUserAccessLog.Columns.Add("イベント", LV_COLUMN_EVENT_WIDTH);
			this.lvUserAccessLog.Columns.Add("結果", 50);
			this.lvUserAccessLog.Columns.Add("Windowsアカウント", 120);
			this.lvUserAccessLog.Columns.Add("DataNatureアカウント", LV_COLUMN_DN_ACCOUNT_WIDTH);
			this.lvUserAccessLog.Columns.Add("コンピューター名", 120);
			this.lvUserAccessLog.Columns.Add("IPアドレス", 120);
			this.lvUserAccessLog.ColumnClick += new ColumnClickEventHandler(lvUserAccessLog_ColumnClick);
			this.lvUserAccessLog.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvUserAccessLog_RetrieveVirtualItem);
			this.lvUserAccessLog.SelectedIndexChanged += new EventHandler(lvUserAccessLog_SelectedIndexChanged);
			this.lvUserAccessLog.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(lvUserAccessLog_VirtualItemsSelectionRangeChanged);

			// システムログ
			this.cmsSystemLogLevel.Opening += new System.ComponentModel.CancelEventHandler(cmsSystemLogLevel_Opening);
			this.tsmiSimpleSystemLog.Text = "簡易";
			// Each level item keeps an integer in Tag. Standard starts checked.
			this.tsmiSimpleSystemLog.Tag = 30;
			this.tsmiStandardSystemLog.Text = "標準";
			this.tsmiStandardSystemLog.Tag = 60;
			this.tsmiStandardSystemLog.Checked = true;
			this.tsmiDetailsSystemLog.Text = "詳細";
			this.tsmiDetailsSystemLog.Tag = 90;
			this.tsmiDebugSystemLog.Text = "トラブルシューティング";
			this.tsmiDebugSystemLog.Tag = 100;

			// The loop covers every item in cmsSystemLogLevel, so all of them share
			// ContextLogLevel_Click, which receives the clicked item as sender and so can reach
			// its Tag.
			foreach (ToolStripItem item in this.cmsSystemLogLevel.Items)
			{
				item.Click += new EventHandler(ContextLogLevel_Click);
			}
			this.lvSystemLog.ContextMenuStrip = this.cmsSystemLogLevel;

			this.lvSystemLog.SmallImageList = this.imglistResultIcons;
			this.lvSystemLog.VirtualMode = true;

			this.lvSystemLog.Columns.Clear();
			this.lvSystemLog.Columns.Add("日付と時刻", LV_COLUMN_DATETIME_WIDTH);
			this.lvSystemLog.Columns.Add("モジュール", 120);
			this.lvSystemLog.Columns.Add("機能", 150);
			this.lvSystemLog.Columns.Add("状態", 100);
			this.lvSystemLog.Columns.Add("概要", 200);
			this.lvSystemLog.Columns.Add("レベル", 50);
			this.lvSystemLog.ColumnClick += new ColumnClickEventHandler(lvSystemLog_ColumnClick);
			this.lvSystemLog.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvSystemLog_RetrieveVirtualItem);
			this.lvSystemLog.SelectedIndexChanged += new EventHandler(lvSystemLog_SelectedIndexChanged);
			this.lvSystemLog.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(lvSystemLog_VirtualItemsSelectionRangeChanged);

			// ジョブログ
			this.lvJobLog.SmallImageList = this.imglistResultIcons;
			this.lvJobLog.VirtualMode = true;

			this.lvJobLog.Columns.Clear();
			this.lvJobLog.Columns.Add("日付と開始時刻", LV_COLUMN_DATETIME_WIDTH);
			this.lvJobLog.Columns.Add("日付と終了時刻", LV_COLUMN_DATETIME_WIDTH);
			this.lvJobLog.Columns.Add("機能", 130);
			this.lvJobLog.Columns.Add("ジョブ名", 200);
			this.lvJobLog.Columns.Add("結果", 50);
			this.lvJobLog.Columns.Add("概要", 200);
			this.lvJobLog.ColumnClick += new ColumnClickEventHandler(lvJobLog_ColumnClick);
			this.lvJobLog.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvJobLog_RetrieveVirtualItem);
			this.lvJobLog.SelectedIndexChanged += new EventHandler(lvJobLog_SelectedIndexChanged);
			this.lvJobLog.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(lvJobLog_VirtualItemsSelectionRangeChanged);
			// The job list is the only list that also handles DoubleClick.
			this.lvJobLog.DoubleClick += new EventHandler(lvJobLog_DoubleClick);

			// オペレーションログ
			this.lvOperationLog.SmallImageList = this.imglistResultIcons;
			this.lvOperationLog.VirtualMode = true;

			this.lvOperationLog.Columns.Clear();
			this.lvOperationLog.Columns.Add("日付と時刻", LV_COLUMN_DATETIME_WIDTH);
			this.lvOperationLog.Columns.Add("Windowsアカウント", 120);
			this.lvOperationLog.Columns.Add("DataNatureアカウント", LV_COLUMN_DN_ACCOUNT_WIDTH);
			this.lvOperationLog.Columns.Add("カテゴリ", 120);
			this.lvOperationLog.Columns.Add("操作", 120);
			this.lvOperationLog.Columns.Add("結果", 50);
			this.lvOperationLog.ColumnClick += new ColumnClickEventHandler(lvOperationLog_ColumnClick);
			this.lvOperationLog.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvOperationLog_RetrieveVirtualItem);
			this.lvOperationLog.SelectedIndexChanged += new EventHandler(lvOperationLog_SelectedIndexChanged);
			this.lvOperationLog.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(lvOperationLog_VirtualItemsSelectionRangeChanged);

			// ファイルアクセスログ
			this.lvFileAccessLog.SmallImageList = this.imglistResultIcons;
			this.lvFileAccessLog.VirtualMode = true;

			this.lvFileAccessLog.Columns.Clear();
			// Header texts for the file and Web access lists come from the column enums' messages.
			// Their order and widths are fixed here by the order of the Add calls.
			this.lvFileAccessLog.Columns.Add(CCommon.GetEnumMessage(EFileAccessLogColumn.DATETIME, typeof(EFileAccessLogColumn)),
				LV_COLUMN_DATETIME_WIDTH);
			this.lvFileAccessLog.Columns.Add(CCommon.GetEnumMessage(EFileAccessLogColumn.WIN_ACCOUNT, typeof(EFileAccessLogColumn)),
				120);
			this.lvFileAccessLog.Columns.Add(CCommon.GetEnumMessage(EFileAccessLogColumn.DN_ACCOUNT, typeof(EFileAccessLogColumn)),
				LV_COLUMN_DN_ACCOUNT_WIDTH);
			this.lvFileAccessLog.Columns.Add(CCommon.GetEnumMessage(EFileAccessLogColumn.HOST, typeof(EFileAccessLogColumn)),
				150);
			this.lvFileAccessLog.Columns.Add(CCommon.GetEnumMessage(EFileAccessLogColumn.IPADDRESS, typeof(EFileAccessLogColumn)),
				150);
			this.lvFileAccessLog.Columns.Add(CCommon.GetEnumMessage(EFileAccessLogColumn.FUNC, typeof(EFileAccessLogColumn)),
				120);
			this.lvFileAccessLog.Columns.Add(CCommon.GetEnumMessage(EFileAccessLogColumn.EVENT, typeof(EFileAccessLogColumn)),
				120);
			this.lvFileAccessLog.Columns.Add(CCommon.GetEnumMessage(EFileAccessLogColumn.RESULT, typeof(EFileAccessLogColumn)),
				50);
			this.lvFileAccessLog.ColumnClick += new ColumnClickEventHandler(lvFileAccessLog_ColumnClick);
			this.lvFileAccessLog.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvFileAccessLog_RetrieveVirtualItem);
			this.lvFileAccessLog.SelectedIndexChanged += new EventHandler(lvFileAccessLog_SelectedIndexChanged);
			this.lvFileAccessLog.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(lvFileAccessLog_VirtualItemsSelectionRangeChanged);

			// Webアクセスログ
			this.lvWebAccessLog.SmallImageList = this.imglistResultIcons;
			this.lvWebAccessLog.VirtualMode = true;

			this.lvWebAccessLog.Columns.Clear();
			this.lvWebAccessLog.Columns.Add(CCommon.GetEnumMessage(EWebAccessLogColumn.DATETIME, typeof(EWebAccessLogColumn)),
				LV_COLUMN_DATETIME_WIDTH);
			this.lvWebAccessLog.Columns.Add(CCommon.GetEnumMessage(EWebAccessLogColumn.WIN_ACCOUNT, typeof(EWebAccessLogColumn)),
				120);
			this.lvWebAccessLog.Columns.Add(CCommon.GetEnumMessage(EWebAccessLogColumn.DN_ACCOUNT, typeof(EWebAccessLogColumn)),
				LV_COLUMN_DN_ACCOUNT_WIDTH);
			this.lvWebAccessLog.Columns.Add(CCommon.GetEnumMessage(EWebAccessLogColumn.HOST, typeof(EWebAccessLogColumn)),
				150);
			this.lvWebAccessLog.Columns.Add(CCommon.GetEnumMessage(EWebAccessLogColumn.IPADDRESS, typeof(EWebAccessLogColumn)),
				150);
			this.lvWebAccessLog.Columns.Add(CCommon.GetEnumMessage(EWebAccessLogColumn.FULL_NAME, typeof(EWebAccessLogColumn)),
				120);
			this.lvWebAccessLog.Columns.Add(CCommon.GetEnumMessage(EWebAccessLogColumn.FULL_PATH, typeof(EWebAccessLogColumn)),
				120);
			this.lvWebAccessLog.Columns.Add(CCommon.GetEnumMessage(EWebAccessLogColumn.GROUP_NAME, typeof(EWebAccessLogColumn)),
				120);
			this.lvWebAccessLog.Columns.Add(CCommon.GetEnumMessage(EWebAccessLogColumn.COMMENT, typeof(EWebAccessLogColumn)),
				150);
			this.lvWebAccessLog.ColumnClick += new ColumnClickEventHandler(lvWebAccessLog_ColumnClick);
			this.lvWebAccessLog.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvWebAccessLog_RetrieveVirtualItem);
			this.lvWebAccessLog.SelectedIndexChanged += new EventHandler(lvWebAccessLog_SelectedIndexChanged);
			this.lvWebAccessLog.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(lvWebAccessLog_VirtualItemsSelectionRangeChanged);

			// DataNatureイベントログ
			if (IsAdministrator())
			{
				// The event-log list gets cmsEventLog only when IsAdministrator() is true;
				// otherwise it has no context menu.
				this.lvDataNatureEventLog.ContextMenuStrip = this.cmsEventLog;
			}

			this.lvDataNatureEventLog.SmallImageList = this.imglistResultIcons;
			this.lvDataNatureEventLog.VirtualMode = true;

			this.lvDataNatureEventLog.Columns.Clear();
			this.lvDataNatureEventLog.Columns.Add("レベル", LV_COLUMN_EVENT_WIDTH);
			this.lvDataNatureEventLog.Columns.Add("日付と時刻", LV_COLUMN_DATETIME_WIDTH);
			this.lvDataNatureEventLog.Columns.Add("ソース", 170);
			this.lvDataNatureEventLog.Columns.Add("イベントID", 80);
			this.lvDataNatureEventLog.Columns.Add("タスクのカテゴリ", 120);
			this.lvDataNatureEventLog.ColumnClick += new ColumnClickEventHandler(lvDataNatureEventLog_ColumnClick);
			this.lvDataNatureEventLog.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(lvDataNatureEventLog_RetrieveVirtualItem);
			this.lvDataNatureEventLog.SelectedIndexChanged += new EventHandler(lvDataNatureEventLog_SelectedIndexChanged);
			this.lvDataNatureEventLog.VirtualItemsSelectionRangeChanged += new ListViewVirtualItemsSelectionRangeChangedEventHandler(lvDataNatureEventLog_VirtualItemsSelectionRangeChanged);
			// The keyword panel of the event-log view starts hidden.
			this.panelDataNatureEventLogKeyword.Visible = false;
		}

		/// <summary>
		/// 表示パネルの初期化
		/// </summary>
		private void ClearPanel()
		{
			// Besides each list and detail panel, the outer panelLog and splitContainerLog are
			// hidden too. To show a log view, both of these containers must be made visible again
			// along with the chosen list and detail pair.
			this.panelLog.Visible = false;
			this.splitContainerLog.Visible = false;
			this.panelUserAccessLog.Visible = false;
			this.panelUserAccessLogDetail.Visible = false;
			this.panelSystemLog.Visible = false;
			this.panelSystemLogDetail.Visible = false;
			this.panelJobLog.Visible = false;
			this.panelJobLogDetail.Visible = false;
			this.panelOperationLog.Visible = false;
			this.panelOperationLogDetail.Visible = false;
			this.panelFileAccessLog.Visible = false;
			this.panelFileAccessLogDetail.Visible = false;
			this.panelWebAccessLog.Visible = false;
			this.panelWebAccessLogDetail.Visible = false;
			this.panelDataNatureEventLog.Visible = false;
			this.panelDataNatureEventLogDetail.Visible = false;
		}
	}
}
