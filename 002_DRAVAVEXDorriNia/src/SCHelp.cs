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


		/// <summary>
		/// hhctrl.ocx is loaded on the first call, so a missing library shows up only there, as
		/// DllNotFoundException.
		/// </summary>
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
				// With HH_HELP_CONTEXT, nData is a topic number such as
				// IDH_Flex_Vision_4_0_15_index_6 (1506).
				return HtmlHelp(Handle, strFile, nCommand, nData);
			}
			catch (System.DllNotFoundException)
			{
				// No HTML Help (hhctrl.ocx) on this system (Mono): the help is not shown.
				return false;
			}
			catch (System.EntryPointNotFoundException)
			{
				// false therefore means either that the native call failed or that HTML Help is
				// unavailable.
				return false;
			}
		}

		/// <summary>
		/// ヘルプのトピック (コマンドと、章と索引ごとのトピック番号)。ヘルプファイル (CHM) はこのリポジトリにない
		/// </summary>
		public static class IDH
		{
			/// <summary>第15章 (出力) のトピックを開くコマンド</summary>
			public const int IDH_HELP_Flex_Vision_4_0_chapter_15 = HH_HELP_CONTEXT;
			/// <summary>第15章 索引6 (リスト集計表のクリップボード出力)</summary>
			public const int IDH_Flex_Vision_4_0_15_index_6 = 1506;
			/// <summary>第15章 索引30 (クロス集計表のクリップボード出力)</summary>
			public const int IDH_Flex_Vision_4_0_15_index_30 = 1530;
		}
	}
}
