/*
 * Holds one process-wide set of function-button settings, a bool and four toolbar setting strings,
 * in a single private static struct. Init fills that struct from a CCommon.SFuncButtonInfo, and
 * the static properties read and write it. Until Init or a setter runs, the flag is false and the
 * strings are null, which are the struct's defaults. Every caller shares the same values, so a
 * setter changes them for all readers.
 */
namespace DRAVAVEX.DorriNia
{
	//-------------------------------------------------------------------------
	/** 
	 * @class		SCFuncButtonInfo 
	 *
	 * @brief		DataNature ColorLightで使用するための機能ボタン情報
	 */
	//-------------------------------------------------------------------------
	public static class SCFuncButtonInfo
	{
		//---------------------------------------------------------------------
		/** 
		 * @brief		機能ボタン情報
		 * @attention	静的メンバ変数のみ保持
		 */
		//---------------------------------------------------------------------
		private struct SFuncButtonInfo
		{
			/** 機能ボタン=true/通常ボタン=false */
			public bool			fControlFuncButton;
			/** DataNature ColorLightで使用する項目構成としてツールバーの設定文字列 */
			public string		strToolBarSetting_Struct;
			/** DataNature ColorLightで使用する一覧表示としてツールバーの設定文字列 */
			public string		strToolBarSetting_Button;
			/** DataNature ColorLightで使用する調査表表示としてツールバーの設定文字列 */
			public string		strToolBarSetting_Cross;
			/** DataNature ColorLightで使用するリスト表示としてツールバーの設定文字列 */
			public string		strToolBarSetting_List;
		}
		/** 機能ボタン情報構造体 */
		private static SFuncButtonInfo m_stFuncButtonInfo;

		#region プロパティ

		/// DataNature ColorLightで使用するための機能ボタン情報 機能ボタン=true/通常ボタン=false
		public static bool ControlFuncButton
		{
			// The properties work on the static field itself, not on a copy, so assigning a member
			// changes the stored struct in place.
			get { return m_stFuncButtonInfo.fControlFuncButton; }
			set { m_stFuncButtonInfo.fControlFuncButton = value; }
		}
		/// DataNature ColorLightで使用する項目構成としてツールバーの設定文字列
		public static string ToolBarSetting_Struct
		{
			get { return m_stFuncButtonInfo.strToolBarSetting_Struct; }
			set { m_stFuncButtonInfo.strToolBarSetting_Struct = value; }
		}
		/// DataNature ColorLightで使用する一覧表示としてツールバーの設定文字列
		public static string ToolBarSetting_Button
		{
			// Each setter replaces only its own member and leaves the other four as they were.
			get { return m_stFuncButtonInfo.strToolBarSetting_Button; }
			set { m_stFuncButtonInfo.strToolBarSetting_Button = value; }
		}
		/// DataNature ColorLightで使用する調査表表示としてツールバーの設定文字列
		public static string ToolBarSetting_Cross
		{
			get { return m_stFuncButtonInfo.strToolBarSetting_Cross; }
			set { m_stFuncButtonInfo.strToolBarSetting_Cross = value; }
		}
		/// DataNature ColorLightで使用するリスト表示としてツールバーの設定文字列
		public static string ToolBarSetting_List
		{
			get { return m_stFuncButtonInfo.strToolBarSetting_List; }
			set { m_stFuncButtonInfo.strToolBarSetting_List = value; }
		}
		#endregion *************************************************************

		//---------------------------------------------------------------------
		/** 
		 * @brief		初期化
		 *
		 * @attention	静的メンバ変数の初期化を行う
		 *
		 * @param[in]	stBtnInfo		機能ボタン情報
		 */
		//---------------------------------------------------------------------
		public static void Init(CCommon.SFuncButtonInfo stBtnInfo)
		{
			// The fields are copied one by one, so a second Init overwrites all five values, and
			// the stored set does not follow the argument after this call.
			m_stFuncButtonInfo.fControlFuncButton = stBtnInfo.fControlFuncButton;
			m_stFuncButtonInfo.strToolBarSetting_Struct = stBtnInfo.strToolBarSetting_Struct;
			m_stFuncButtonInfo.strToolBarSetting_Button = stBtnInfo.strToolBarSetting_Button;
			m_stFuncButtonInfo.strToolBarSetting_Cross = stBtnInfo.strToolBarSetting_Cross;
			m_stFuncButtonInfo.strToolBarSetting_List = stBtnInfo.strToolBarSetting_List;
		}
	}
}
