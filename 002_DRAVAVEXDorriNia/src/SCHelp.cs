using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
	//-------------------------------------------------------------------------
	/** 
	 * @class       SCHelp 
	 *
	 * @brief       HTMLヘルプ操作クラス
	 */
	//-------------------------------------------------------------------------
	public class SCHelp
	{
		/// <summary>
		/// ヘルプ表示コマンド
		/// </summary>
		public const int HH_DISPLAY_TOC = 0x0001;
		/// <summary>
		/// ヘルプ表示コマンド
		/// </summary>
		public const int HH_HELP_CONTEXT = 0x000F;


		[DllImport("hhctrl.ocx", EntryPoint = "HtmlHelp")]
		private static extern bool HtmlHelp(
			System.IntPtr handle, 
			string file, 
			int command, 
			int data);

		/// <summary>
		/// ヘルプ表示
		/// </summary>
		/// <param name="Handle">呼出し元ウィンドウのハンドル</param>
		/// <param name="strFile">ヘルプファイル</param>
		/// <param name="nCommand">ヘルプ表示コマンド</param>
		/// <param name="nData">コマンドのデータ</param>
		/// <returns>HtmlHelpの結果</returns>
		public static bool ShowHtmlHelp(
			System.IntPtr Handle, 
			string strFile, 
			int nCommand, 
			int nData)
		{
			try
			{
				return HtmlHelp(Handle, strFile, nCommand, nData);
			}
			catch (System.DllNotFoundException)
			{
				// No HTML Help (hhctrl.ocx) on this system (Mono): the help is not shown.
				return false;
			}
			catch (System.EntryPointNotFoundException)
			{
				return false;
			}
		}
	}
}
