/*
 * Starts the server management tool. Main prepares Windows Forms, opens an IPC channel for
 * callbacks, builds the CDneSvrDataMngr and loops over logon attempts before running
 * CDneSvrMngrFrm on it. Credentials come from the first two arguments or from ShowLogOnDlg, which
 * keeps prompting until a logon succeeds or the user cancels. LogOn records the user, the logon
 * state and the admin flag in the data manager's settings. Exit code 0 follows a successful run,
 * and 1 follows a failure or cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// dneSvrMngr.exe の起動：サーバー データ（CDneSvrDataMngr）を作り、サービスにログオンして管理ツールの画面を出す。
	/// 使い方: dneSvrMngr.exe [ユーザー名 パスワード]（省略時はログオン画面）
	/// </summary>
	static class SCDneSvrMngrMain
	{
		[STAThread]
		static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// The channel is registered before the data manager exists and before LogOn, so the
			// port is already listening when the service is given the callback.
			RegisterCallbackChannel();
			CDneSvrDataMngr SvrDataMngr = new CDneSvrDataMngr(CLogInfo.EServerModuleName.dneSvrMngr);
			if (!SvrDataMngr.Initialize) return 1;
			try
			{
				// With no arguments both values are null and the first pass opens the dialog. With
				// only a user name, the password stays null.
				string strUserName = args.Length > 0 ? args[0] : null;
				string strPassword = args.Length > 1 ? args[1] : null;
				while (true)
				{
					if (strUserName == null && !ShowLogOnDlg(out strUserName, out strPassword)) return 1;
					string strMessage;
					if (LogOn(SvrDataMngr, strUserName, strPassword, out strMessage)) break;
					SCMessageBoxWrapper.ShowMsgBoxError(strMessage, "DataNature Smart 管理ツール");
					// A failed command-line logon ends with 1 after its message, instead of
					// falling back to the dialog.
					if (args.Length > 0) return 1;
					strUserName = null;
				}
				Application.Run(new CDneSvrMngrFrm(SvrDataMngr));
				return 0;
			}
			finally
			{
				// Runs on every path inside the try, including the return 1 after a cancelled
				// dialog.
				SvrDataMngr.Dispose();
			}
		}

		/// <summary>サービスにログオンし、ログオンしたユーザーと権限を設定に入れる。断られたときはその理由のメッセージ</summary>
		internal static bool LogOn(CDneSvrDataMngr SvrDataMngr, string strUserName, string strPassword, out string strMessage)
		{
			int nErrorCode;
			strMessage = "";
			if (!SvrDataMngr.LogOn(strUserName, strPassword, out nErrorCode))
			{
				strMessage = SCDneSvrMngrStrDef.MSG_SVRMNGR_0502;
				// An error code of 0 leaves only the generic message. Any other code is cast to
				// EDnAuthenticationError and its text is appended after a blank line.
				if (nErrorCode != 0)
				{
					strMessage += "\r\n\r\n" + CCommon.GetEnumMessage((CRemoteObjectForSvc.EDnAuthenticationError)nErrorCode, typeof(CRemoteObjectForSvc.EDnAuthenticationError));
				}
				return false;
			}
			SvrDataMngr.System.IsLogon = true;
			SvrDataMngr.System.LogonUserNameDataNature = strUserName;
			// True only when the authority looked up for System.LogOnID, read after a successful
			// LogOn, is ADMIN. Any other value leaves the user a non-administrator.
			SvrDataMngr.System.IsAdminDataNature = SvrDataMngr.GetAuthority(SvrDataMngr.System.LogOnID) == CRemoteObjectForSvc.EAuthority.ADMIN;
			SvrDataMngr.Option.Account_Logon = strUserName;
			return true;
		}

		/// <summary>
		/// LogOn hands the service a callback (CCommunicationService.OnSvrMngrForceDisConnect), so this program
		/// listens on an IPC port of its own for the service to call back.
		/// </summary>
		internal static void RegisterCallbackChannel()
		{
			System.Collections.Hashtable props = new System.Collections.Hashtable();
			props["name"] = "dneSvrMngr";
			// Including the process ID keeps the port name unique for each running instance; for
			// example, process 4321 listens on dneSvrMngr_4321.
			props["portName"] = "dneSvrMngr_" + System.Diagnostics.Process.GetCurrentProcess().Id;
			System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider provider = new System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider();
			provider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
			System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(new System.Runtime.Remoting.Channels.Ipc.IpcChannel(props,
				new System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider(), provider), false);
		}

		/// <summary>ログオン画面（ユーザー名とパスワード）</summary>
		private static bool ShowLogOnDlg(out string strUserName, out string strPassword)
		{
			using (Form dlg = new Form())
			{
				dlg.Text = "ログオン - DataNature Smart 管理ツール";
				dlg.ClientSize = new Size(320, 120);
				dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
				dlg.MaximizeBox = dlg.MinimizeBox = false;
				dlg.StartPosition = FormStartPosition.CenterScreen;
				TextBox txtUser = new TextBox() { Bounds = new Rectangle(110, 12, 195, 23) };
				TextBox txtPassword = new TextBox() { Bounds = new Rectangle(110, 44, 195, 23), UseSystemPasswordChar = true };
				Button btnOK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(149, 84, 75, 25) };
				Button btnCancel = new Button() { Text = "キャンセル", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(230, 84, 75, 25) };
				dlg.Controls.AddRange(new Control[] {
					new Label() { Text = "ユーザー名", AutoSize = true, Location = new Point(12, 15) }, txtUser,
					new Label() { Text = "パスワード", AutoSize = true, Location = new Point(12, 47) }, txtPassword, btnOK, btnCancel });
				dlg.AcceptButton = btnOK;
				dlg.CancelButton = btnCancel;
				// The values are read after ShowDialog returns but before the using block disposes
				// the form. On cancel they are still returned, but the caller ignores them.
				bool fOK = dlg.ShowDialog() == DialogResult.OK;
				strUserName = txtUser.Text;
				strPassword = txtPassword.Text;
				return fOK;
			}
		}
	}
}
