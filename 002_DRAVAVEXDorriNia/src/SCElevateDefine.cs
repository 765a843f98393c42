using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
	//-------------------------------------------------------------------------
	/** 
	 * @class		SCElevateDefine 
	 *
	 * @brief		管理者権限コマンド実行用 定義ファイル
	 */
	//-------------------------------------------------------------------------
	public class SCElevateDefine
	{
		/** ライセンス登録成功時のメッセージ */
		public const string STR_MSG_REGLICENSE_ERR_NONE = "ライセンスの登録が正常に終了しました。";

		//----------------------------------------------------------------------
		/** 
		 * @brief		エラーコード
		 */
		//----------------------------------------------------------------------
		[TypeConverter(typeof(EnumDisplayNameConverter))]
		public enum EElevateErrorCode : int
		{
			/** 成功 */
			[EnumDisplayName("成功")]
			SUCCESS							= 0,
			/** パラメーターが不正です。*/
			[EnumDisplayName("パラメーターが不正です。")]
			INVALID_CheckParams				= 1,
			/** モードが不正です。 */
			[EnumDisplayName("モードが不正です。")]
			INVALID_MODE					= 2,
			/** パラメーターファイルの読み込みに失敗しました。 */
			[EnumDisplayName("パラメーターファイルの読み込みに失敗しました。")]
			FAILED_ReadParam				= 3,

			/** タスクの登録に失敗しました。 */
			[EnumDisplayName("タスクの登録に失敗しました。")]
			FAILED_CreateTask				= 10,
			/** タスクの削除に失敗しました。 */
			[EnumDisplayName("タスクの削除に失敗しました。")]
			FAILED_DeleteTask				= 11,

			/** 例外が発生しました。 */
			[EnumDisplayName("1例外が発生しました。")]
			EXCEPTION						= 9999,
		};

		//----------------------------------------------------------------------
		/** 
		 * @brief		実行モード
		 */
		//----------------------------------------------------------------------
		[TypeConverter(typeof(EnumDisplayNameConverter))]
		public enum EExecuteMode : int
		{
			/** 無効	*/
			[EnumDisplayName("INVALID")]
			INVALID							= 0,
			/** タスクの作成	*/
			[EnumDisplayName("CreateTask")]
			CreateTask						= 1,
			/** タスクの削除	*/
			[EnumDisplayName("DeleteTask")]
			DeleteTask						= 2,
			/** タスク一覧ダイアログの表示	*/
			[EnumDisplayName("ShowTaskListDlg")]
			ShowTaskListDlg					= 3,
		};
	}
}
