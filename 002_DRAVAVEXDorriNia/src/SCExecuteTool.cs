/*
 * Launches external programs and shell targets for the application and reports the outcome as a
 * flag or an exit code. System tools (the ODBC administrator and Reg.exe) are resolved from the
 * system folder through CCommonFile.GetSpecialFolder, and the extraction tool from the client
 * folder through GetDneSpecialFolder. Mail and web targets are handed to the shell only after a
 * default mailer or browser path is found. StartProcess is the helper that takes a
 * ProcessStartInfo and can wait; ExecuteDBA uses it, while the other methods call Process.Start
 * directly. Failures mostly surface as false, -1 or an error box through SCMessageBoxWrapper.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;

namespace DRAVAVEX.DorriNia
{
	//-------------------------------------------------------------------------
	/** 
	 * @class		SCExecuteTool 
	 *
	 * @brief		ツール呼出し実装
	 */
	//-------------------------------------------------------------------------
	public class SCExecuteTool
	{
		//---------------------------------------------------------------------
		/** 
		 * @brief		安全にプロセスを起動する
		 *
		 * @param[in]	fWait	待機フラグ(true = 終了待機/false = 終了待機しない)
		 * @param[in]	psi		プロセス起動情報
		 * @return		(int)	プロセスの終了コード( fWait=false：処理に失敗 or 終了待機しないため-1、
		 *																  fWait=true ：処理途中に例外が発生した場合はWin32Error )
		 */
		//---------------------------------------------------------------------
		public static int StartProcess(bool fWait, ProcessStartInfo psi)
		{
			// 処理に失敗した場合に返却される終了コード
			int	ern = -1;
			// Every exception is swallowed here, so callers such as ExecuteDBA never see one from
			// the launch itself.
			try
			{
				// プロセスの起動
				if (fWait)
				{
					// 終了待機する場合
					Process process = Process.Start(psi);
					process.WaitForExit();
					// Only the waiting branch reads ExitCode; without waiting, ern stays -1 even
					// when the launch succeeds.
					ern = process.ExitCode;
				}
				else
				{
					// 終了待機しない場合
					Process.Start(psi);
				}
			}
			catch
			{
				// 処理途中で例外発生などによる失敗時
				ern = Marshal.GetLastWin32Error();
			}
			// After an exception the value comes from Marshal.GetLastWin32Error, not from a
			// process, and callers get no way to tell it apart from an exit code.
			return ern;
		}

		//---------------------------------------------------------------------
		/** 
		 * @brief		ODBCデータソースアドミニストレータの起動
		 *
		 * @return		bool	起動結果フラグ(true:成功/false:失敗)
		 */
		//---------------------------------------------------------------------
		public static bool ExecuteODBCAdministrator()
		{
			string strShellPath;
			bool fOK = false;

			try
			{
				// システムのフォルダ取得
				fOK = CCommonFile.GetSpecialFolder(CCommonFile.ESpecialFolder.System, out strShellPath);
				// If the system folder can't be found, fOK is false and the method returns false
				// without showing a message.
				if (fOK == true)
				{
					// ODBCデータソースアドミニストレータの起動
					System.Diagnostics.Process.Start(Path.Combine(strShellPath, "odbcad32.exe"));
					fOK = true;
				}
			}
			catch (Exception ex)
			{
				// 起動エラーの場合
				SCMessageBoxWrapper.ShowMsgBoxError(
						string.Format("ODBCアドミニストレータの起動に失敗しました。\r\n\r\n{0}",
										ex.Message));
				// A launch exception shows an error box with the exception's message and returns
				// false.
				return false;
			}
			return fOK;
		}

		//---------------------------------------------------------------------
		/** 
		 * @brief		Regコマンドを呼出し
		 *
		 * @param[in]	strParam	パラメータ
		 * @return		bool		起動結果フラグ(true:成功/false:失敗)
		 */
		//---------------------------------------------------------------------
		public static bool ExecuteReg(string strParam)
		{
			string strShellPath;
			bool fOK = false;

			try
			{
				// システムのフォルダ取得
				fOK = CCommonFile.GetSpecialFolder(CCommonFile.ESpecialFolder.System, out strShellPath);
				// On lookup failure fOK already holds false, which is returned without any message
				// box.
				if (fOK == true)
				{
					// Regコマンドの起動
					Process proc = System.Diagnostics.Process.Start(Path.Combine(strShellPath, "Reg.exe"), strParam);
					// Blocks the calling thread until Reg.exe exits, so that its exit code can be
					// checked.
					proc.WaitForExit();		// 終了待機

					// Only exit code 0 counts as success; any other code gives false.
					if (proc.ExitCode == 0)
					{
						fOK = true;
					}
					else
					{
						fOK = false;
					}
				}
			}
			catch (Exception ex)
			{
				// 起動エラーの場合
				SCMessageBoxWrapper.ShowMsgBoxError(
						string.Format("レジストリーの操作に失敗しました。\r\n\r\n{0}",
										ex.Message));
				return false;
			}
			return fOK;
		}

		//---------------------------------------------------------------------
		/** 
		 * @brief		ECOXファイルからDBAを呼出し
		 *
		 * @param[in]	strPathEcox		ecoxのフルパス
		 * @param[in]	strPathOutput	出力先のフルパス
		 * @param[in]	nDataCount		データ件数
		 * @return		(int)	DBAの終了コード(起動できなかった場合は-1)
		 */
		//---------------------------------------------------------------------
		public static int ExecuteDBA(string strPathEcox, string strPathOutput, int nDataCount)
		{
			string strPathClient;
			string strParam;
			// Stays -1 when the client folder lookup fails or when an exception is raised in this
			// method.
			int ern = -1;

			try
			{
				// システムのフォルダ取得
				if (CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientSystem, out strPathClient) == true)
				{
					// DBAの起動
					string strExePath = Path.Combine(strPathClient, "dnaDBA.exe");

					// The arguments are the ecox path and the output path, each passed through
					// CCommonFile.BundleDoubleQuotation, then the count as a decimal number,
					// separated by single spaces.
					strParam = String.Format("{0} {1} {2}",
												CCommonFile.BundleDoubleQuotation(strPathEcox),
												CCommonFile.BundleDoubleQuotation(strPathOutput),
												nDataCount);

					ProcessStartInfo psi = new ProcessStartInfo(strExePath, strParam);

					// Windowを非表示にして起動する
					psi.CreateNoWindow = true;
					psi.WindowStyle = ProcessWindowStyle.Hidden;
					// Waits for the tool to finish, so the result is its exit code or, if
					// StartProcess caught an exception, the Win32 error value it returned.
					ern = StartProcess(true, psi);
				}
			}
			catch (Exception ex)
			{
				// 起動エラーの場合
				SCMessageBoxWrapper.ShowMsgBoxError(
						string.Format("データ抽出中に例外が発生しました。\r\n\r\n{0}",
										 ex.Message));
			}
			return ern;
		}

		//---------------------------------------------------------------------
		/** 
		 * @brief		MSINFOの呼出し
		 *
		 * @return		bool		結果フラグ
		 */
		//---------------------------------------------------------------------
		public static bool ExecuteMSINFO32()
		{
			try
			{
				// MSINFOの起動
				System.Diagnostics.Process.Start("MSINFO32.exe");
			}
			catch (Exception)
			{
				// Any launch failure gives false; no message is shown.
				return false;
			}
			return true;
		}

		//---------------------------------------------------------------------
		/** 
		 * @brief		サポートメールの呼出し
		 *
		 * @return		bool		結果フラグ
		 */
		//---------------------------------------------------------------------
		public static bool ExecuteSupportMail()
		{
			try
			{
				string strPath = string.Empty;
                // The mailer path is only checked for existence; the out value itself is not used.
                if (CCommonFile.GetDefaultMailerExePath(out strPath) == true)
                {
				    // サポートメールの起動
				    System.Diagnostics.Process.Start("mailto:support@vendor.example");
                }
                else
                {
			        // With no default mailer the error box is shown but the method still returns
			        // true; only an exception gives false.
			        SCMessageBoxWrapper.ShowMsgBoxError("既定のメーラーが設定されていません。");
                }
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		//---------------------------------------------------------------------
		/** 
		 * @brief		DataNatureホームページの呼出し
		 *
		 * @return		bool		結果フラグ
		 */
		//---------------------------------------------------------------------
		public static bool ExecuteDataNatureHomePage()
		{
			try
			{
				string strPath = string.Empty;
                // As in ExecuteSupportMail, the browser path only serves as a check; the page is
                // opened through the shell, and a missing browser shows an error yet returns true.
                if (CCommonFile.GetDefaultBrowserExePath(out strPath) == true)
                {
				    // DataNatureホームページの起動
				    System.Diagnostics.Process.Start("http://www.vendor.example/");
                }
                else
                {
					SCMessageBoxWrapper.ShowMsgBoxError("既定のブラウザが設定されていません。");
                }
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
		
		//---------------------------------------------------------------------
		/** 
		 * @brief		DataNatureマニュアルページの呼出し
		 *
		 * @return		bool		結果フラグ
		 */
		//---------------------------------------------------------------------
		public static bool ExecuteDataNatureManualPage()
		{
			try
			{
				string strPath = string.Empty;
                // Same check as the home page: without a default browser an error is shown and
                // true is still returned.
                if (CCommonFile.GetDefaultBrowserExePath(out strPath) == true)
                {
				    // DataNatureマニュアルページの起動
				    System.Diagnostics.Process.Start("http://www.vendor.example/document/manual/menu.html");
                }
                else
                {
					SCMessageBoxWrapper.ShowMsgBoxError("既定のブラウザが設定されていません。");
                }
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		//---------------------------------------------------------------------
		/** 
		 * @brief		ご体験アンケートの呼出し
		 *
		 * @return		bool		結果フラグ
		 */
		//---------------------------------------------------------------------
		public static bool ExecuteDataNatureExperiencePage()
		{
			try
			{
				string strPath = string.Empty;
                // Same browser check; only an exception from the launch makes the method return
                // false.
                if (CCommonFile.GetDefaultBrowserExePath(out strPath) == true)
                {
					// ご体験アンケートの起動
					System.Diagnostics.Process.Start("http://www.vendor.example/experience/complete_dns/");
                }
                else
                {
					SCMessageBoxWrapper.ShowMsgBoxError("既定のブラウザが設定されていません。");
                }
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		//---------------------------------------------------------------------
		/** 
		 * @brief		ご利用申込書の呼出し
		 *
		 * @return		bool		結果フラグ
		 */
		//---------------------------------------------------------------------
		public static bool ExecuteDataNatureUserRegistrationPage()
		{
			try
			{
				string strPath = string.Empty;
                // Same browser check and return rule as the other page launchers in this class.
                if (CCommonFile.GetDefaultBrowserExePath(out strPath) == true)
                {
					// ご利用申込書の起動
					System.Diagnostics.Process.Start("https://www.vendor.example/entry/index/ID/5555/");
                }
                else
                {
					SCMessageBoxWrapper.ShowMsgBoxError("既定のブラウザが設定されていません。");
                }
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}
	}
}
