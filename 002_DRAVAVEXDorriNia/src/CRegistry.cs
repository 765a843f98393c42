// ***********************************************************************
//  Source outline	: レジストリの操作
//  File			: CRegistry.cs
// ***********************************************************************

using System;

using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Reflection;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    ///  レジストリの操作
    /// </summary>
    public class CRegistry
    {
        #region 定数

        /// <summary>Dll</summary>
        private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CRegistry;

        #endregion


        #region -- LocalMachine --

        /// <summary>
        /// レジストリ取得用関数(Local Machine)
        /// </summary>
        /// <param name="strKeyName">取得するレジストリキー</param>
        /// <param name="strValueName">取得するレジストリ値名</param>
        /// <param name="strBuffer">レジストリ値</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool GetLocalMachineValue(string strKeyName, string strValueName, out string strBuffer)
        {
            bool	bRet	= false;
            // The out value is "" when the key is missing, but null when the key exists and the
            // value does not, because GetValue's default of null is assigned directly.
            strBuffer		= "";
			
			try
			{
				// OpenSubKey opens the key read-only and returns null if the key is missing, which
				// skips straight to returning false.
				RegistryKey	rk = Registry.LocalMachine.OpenSubKey(strKeyName);
				if(rk != null)
				{
					// デフォルトをnullに変更
					strBuffer = (string)rk.GetValue(strValueName, null);
					// レジストリが存在しない場合は、取得値がnullだと思われる
					if(strBuffer != null)
					{
						// 値が存在する場合だけtrueを返す
						bRet = true;
					}
					rk.Close();
				}
			}
			catch(Exception e)
			{
				// Exceptions are logged to the application event log rather than rethrown, so
				// callers see only the false return.
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage("GetLocalMachineValue", e),
														0,
														0);
			}
			
			return bRet;
		}

        /// <summary>
        /// レジストリ設定用関数(Local Machine)
        /// </summary>
        /// <param name="strKeyName">格納するレジストリキー</param>
        /// <param name="strValueName">格納するレジストリ値名</param>
        /// <param name="strValue">格納するレジストリ値</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool SetLocalMachineValue(string strKeyName, string strValueName, string strValue)
        {
            bool	bRet = false;
			
			try
			{
				// 使用直前に書き込み権限を得る
				RegistryKey	rk = Registry.LocalMachine.CreateSubKey(strKeyName);
				if(rk != null)
				{
					// 格納
					rk.SetValue(strValueName, strValue, RegistryValueKind.String);
					rk.Close();
					bRet = true;
				}
			}
			catch(Exception e)
			{
				// レジストリが見つからない場合は、新規に作成する必要があるので、falseを返す
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage(string.Format("■Func\r\n{0}\r\n■Key\r\n{1}\r\n■Value\r\n{2}\r\n", MethodBase.GetCurrentMethod().Name, strKeyName, strValueName), e),
														0,
														0);
				bRet = false;
			}
			
			return bRet;
		}

        /// <summary>
        /// レジストリ削除用関数(Local Machine)
        /// </summary>
        /// <param name="strKeyName">削除するレジストリキー</param>
        /// <param name="strValueName">削除するレジストリ値名</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool DeleteLocalMachineValue(string strKeyName, string strValueName)
        {
            // bRet starts true, so a missing key or a missing value still counts as success. Only
            // an exception gives false.
            bool	bRet	= true;
			
			try
			{
				// 使用直前に書き込み権限を得る
				RegistryKey	rk = Registry.LocalMachine.OpenSubKey(strKeyName,true);
				if(rk != null)
				{
					// The false argument stops DeleteValue from throwing when the value does not
					// exist.
					rk.DeleteValue(strValueName,false);
					rk.Close();
				}
			}
			catch(Exception e)
			{
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage("DeleteLocalMachineValue", e),
														0,
														0);
				bRet = false;
			}
			
			return bRet;
		}

        /// <summary>
        /// レジストリ取得用関数(Local Machine)
        /// </summary>
        /// <param name="strKeyName">取得するレジストリキー</param>
        /// <param name="strValueName">取得するレジストリ値名</param>
        /// <param name="nBuffer">レジストリ値</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool GetLocalMachineValue(string strKeyName, string strValueName, out Int32 nBuffer)
        {
            bool	bRet		= false;
            // Int32.MinValue is the "not found" sentinel, so a stored value equal to
            // Int32.MinValue is reported as missing (false).
            nBuffer				= Int32.MinValue;
			
			try
			{
				RegistryKey	rk = Registry.LocalMachine.OpenSubKey(strKeyName);
				if(rk != null)
				{
					// デフォルトをInt32.MinValueに設定
					nBuffer = (Int32)rk.GetValue(strValueName, Int32.MinValue);
					// レジストリが存在しない場合は、取得値がInt32.MinValueだと思われる
					if(Int32.MinValue != nBuffer)
					{
						// 値が存在する場合だけtrueを返す
						bRet = true;
					}
					rk.Close();
				}
			}
			catch(Exception e)
			{
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage("GetLocalMachineValue", e),
														0,
														0);
			}
			
			return bRet;
		}

        /// <summary>
        /// レジストリ設定用関数(Local Machine)
        /// </summary>
        /// <param name="strKeyName">格納するレジストリキー</param>
        /// <param name="strValueName">格納するレジストリ値名</param>
        /// <param name="nValue">格納するレジストリ値</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool SetLocalMachineValue(string strKeyName, string strValueName, Int32 nValue)
        {
            bool	bRet = false;
			
			try
			{
				// 使用直前に書き込み権限を得る
				RegistryKey	rk = Registry.LocalMachine.CreateSubKey(strKeyName);
				if(rk != null)
				{
					// 格納
					rk.SetValue(strValueName, nValue, RegistryValueKind.DWord);
					rk.Close();
					bRet = true;
				}
			}
			catch(Exception e)
			{
				// レジストリが見つからない場合は、新規に作成する必要があるので、falseを返す
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage(string.Format("■Func\r\n{0}\r\n■Key\r\n{1}\r\n■Value\r\n{2}\r\n", MethodBase.GetCurrentMethod().Name, strKeyName, strValueName), e),
														0,
														0);
				bRet = false;
			}
			
			return bRet;
		}

        /// <summary>
        /// レジストリ取得用関数(Local Machine)
        /// </summary>
        /// <param name="strKeyName">取得するレジストリキー</param>
        /// <param name="strValueName">取得するレジストリサブキー名</param>
        /// <param name="strBuffer">レジストリサブキー名(配列)</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool GetLocalMachineValues(string strKeyName, string strValueName, out string[] strBuffer)
        {
			bool		bRet	= false;
			strBuffer			= null;
			
			try
			{
				// The value name is appended to the key as a subkey path, joined with a backslash
				// on Windows, and the names of that subkey's values are returned.
				string strPath = Path.Combine(strKeyName, strValueName);
				RegistryKey	rk = Registry.LocalMachine.OpenSubKey(strPath);
				if(rk != null)
				{
					// GetValueNames returns an empty array when the key has no values, so an
					// existing but empty key still gives true.
					strBuffer = rk.GetValueNames();
					// レジストリが存在する
					if(strBuffer != null)
					{
						// 値を返す
						bRet = true;
					}
					rk.Close();
				}
			}
			catch(Exception e)
			{
				// レジストリが見つからない場合は、新規に作成する必要があるので、falseを返す
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage(string.Format("■Func\r\n{0}\r\n■Key\r\n{1}\r\n■Value\r\n{2}\r\n", MethodBase.GetCurrentMethod().Name, strKeyName, strValueName), e),
														0,
														0);

				// After a failure the out array is null, the same as when the key was never found.
				strBuffer = null;
				bRet = false;
			}

			return bRet;
		}

        #endregion

        #region -- CurrentUser --

        /// <summary>
        /// レジストリ取得用関数(Current User)
        /// </summary>
        /// <param name="strKeyName">取得するレジストリキー</param>
        /// <param name="strValueName">取得するレジストリ値名</param>
        /// <param name="strBuffer">レジストリ値</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool GetCurrentUserValue(string strKeyName, string strValueName, out string strBuffer)
        {
			bool		bRet	= false;
			// As with the LocalMachine version, the result is "" for a missing key and null for a
			// missing value.
			strBuffer			= "";

			try
			{
				RegistryKey	rk = Registry.CurrentUser.OpenSubKey(strKeyName);
				if(rk != null)
				{
					// デフォルトをnullに変更
					strBuffer = (string)rk.GetValue(strValueName, null);
					// レジストリが存在しない場合は、取得値がnullだと思われる
					if(strBuffer != null)
					{
						// 値が存在する場合だけtrueを返す
						bRet = true;
					}
					rk.Close();
				}
			}
			catch(Exception e)
			{
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage(MethodBase.GetCurrentMethod().Name, e),
														0,
														0);
			}

			return bRet;
		}

        /// <summary>
        /// レジストリ取得用関数(Current User)
        /// </summary>
        /// <param name="strKeyName">取得するレジストリキー</param>
        /// <param name="strValueName">取得するレジストリ値名</param>
        /// <param name="nBuffer">レジストリ値</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool GetCurrentUserValue(string strKeyName, string strValueName, out Int32 nBuffer)
        {
			bool		bRet		= false;
			// Unlike the LocalMachine overload this starts at 0, so a missing key gives 0. An
			// existing key with no such value gives Int32.MinValue.
			nBuffer					= 0;
			
			try
			{
				RegistryKey	rk = Registry.CurrentUser.OpenSubKey(strKeyName);
				if(rk != null)
				{
					// デフォルトをInt32.MinValueに設定
					nBuffer = (Int32)rk.GetValue(strValueName, Int32.MinValue);
					// レジストリが存在しない場合は、取得値がInt32.MinValueだと思われる
					if(Int32.MinValue != nBuffer)
					{
						// 値が存在する場合だけtrueを返す
						bRet = true;
					}
					rk.Close();
				}
			}
			catch(Exception e)
			{
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage(MethodBase.GetCurrentMethod().Name, e),
														0,
														0);
			}

			return bRet;
		}

        /// <summary>
        /// レジストリ設定用関数(Current User)
        /// </summary>
        /// <param name="strKeyName">格納するレジストリキー</param>
        /// <param name="strValueName">格納するレジストリ値名</param>
        /// <param name="strValue">格納するレジストリ値</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool SetCurrentUserValue(string strKeyName, string strValueName, string strValue)
        {
			bool		bRet = false;
			
			try
			{
				// 使用直前に書き込み権限を得る
				RegistryKey	rk = Registry.CurrentUser.CreateSubKey(strKeyName);
				if(rk != null)
				{
					// 格納
					rk.SetValue(strValueName, strValue, RegistryValueKind.String);
					rk.Close();
					bRet = true;
				}
			}
			catch(Exception e)
			{
				// レジストリが見つからない場合は、新規に作成する必要があるので、falseを返す
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage(string.Format("■Func\r\n{0}\r\n■Key\r\n{1}\r\n■Value\r\n{2}\r\n", MethodBase.GetCurrentMethod().Name, strKeyName, strValueName), e),
														0,
														0);
				bRet = false;
			}

			return bRet;
		}

        /// <summary>
        /// レジストリ取得用関数(Current User)
        /// </summary>
        /// <param name="strKeyName">取得するレジストリキー</param>
        /// <param name="strValueName">取得するレジストリサブキー名</param>
        /// <param name="strBuffer">レジストリサブキー名(配列)</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool GetCurrentUserValues(string strKeyName, string strValueName, out string[] strBuffer)
        {
			bool			bRet	= false;
			strBuffer				= null;
			
			try
			{
				// The key and value name are joined as a subkey path, the same as in
				// GetLocalMachineValues.
				string strPath = Path.Combine(strKeyName, strValueName);
				RegistryKey	rk = Registry.CurrentUser.OpenSubKey(strPath);
				if(rk != null)
				{
					strBuffer = rk.GetValueNames();
					// レジストリが存在する
					if(strBuffer != null)
					{
						// 値を返す
						bRet = true;
					}
					rk.Close();
				}
			}
			catch(Exception e)
			{
				// レジストリが見つからない場合は、新規に作成する必要があるので、falseを返す
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage(string.Format("■Func\r\n{0}\r\n■Key\r\n{1}\r\n■Value\r\n{2}\r\n", MethodBase.GetCurrentMethod().Name, strKeyName, strValueName), e),
														0,
														0);

				strBuffer = null;
				bRet = false;
			}
			return bRet;
		}

        #endregion

        #region -- ClassesRoot --

        /// <summary>
        /// レジストリ取得用関数(ClassesRoot)
        /// </summary>
        /// <param name="strKeyName">取得するレジストリキー</param>
        /// <param name="strValueName">取得するレジストリ値名</param>
        /// <param name="strBuffer">デフォルト値</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool GetClassesRootValue(string strKeyName, string strValueName, out string strBuffer)
        {
			bool		bRet	= false;
			// Passing an empty or null value name reads the key's default value, as the doc
			// comment's wording suggests.
			strBuffer			= "";

			try
			{
				// ClassesRoot is a merged view. Reads combine machine and user entries, and writes
				// go to whichever side the registry chooses.
				RegistryKey	rk = Registry.ClassesRoot.OpenSubKey(strKeyName);
				if(rk != null)
				{
					// デフォルトをnullに変更
					strBuffer = (string)rk.GetValue(strValueName, null);
					// レジストリが存在しない場合は、取得値がnullだと思われる
					if(strBuffer != null)
					{
						// 値が存在する場合だけtrueを返す
						bRet = true;
					}
					rk.Close();
				}
			}
			catch(Exception e)
			{
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage("GetClassesRootValue", e),
														0,
														0);
			}

			return bRet;
		}

        /// <summary>
        /// レジストリ設定用関数(ClassesRoot)
        /// </summary>
        /// <param name="strKeyName">格納するレジストリキー</param>
        /// <param name="strValueName">格納するレジストリ値名</param>
        /// <param name="strValue">格納するレジストリ値</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool SetClassesRootValue(string strKeyName, string strValueName, string strValue)
        {
			bool		bRet = false;
			
			try
			{
				// 使用直前に書き込み権限を得る
				RegistryKey	rk = Registry.ClassesRoot.CreateSubKey(strKeyName);
				if(rk != null)
				{
					// 格納
					rk.SetValue(strValueName, strValue, RegistryValueKind.String);
					rk.Close();
					bRet = true;
				}
			}
			catch(Exception e)
			{
				// レジストリが見つからない場合は、新規に作成する必要があるので、falseを返す
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage("SetClassesRootValue", e),
														0,
														0);
				bRet = false;
			}
			
			return bRet;
		}

        /// <summary>
        /// Classesの存在確認用関数
        /// </summary>
        /// <param name="strKeyName">確認するキー名</param>
        /// <returns>true:存在する false:存在しない</returns>
        public static bool ExistsClassesRoot(string strKeyName)
        {
			bool		bRet	= false;

			try
			{
				// The key is only opened read-only and then closed. Existence is judged solely by
				// OpenSubKey returning a non-null key.
				RegistryKey	rk = Registry.ClassesRoot.OpenSubKey(strKeyName);
				if(rk != null)
				{
					rk.Close();
					bRet = true;
				}
			}
			catch(Exception e)
			{
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage(MethodBase.GetCurrentMethod().Name, e),
														0,
														0);
			}

			return bRet;
		}

        /// <summary>
        /// 指定したキーの以下を削除する。
        /// </summary>
        /// <param name="strKeyName">キー名</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public static bool DeleteClassesRootKey(string strKeyName)
        {
			bool		bRet	= false;
			
			try
			{
				// DeleteSubKeyTree removes the key with all its subkeys. It throws when the key does
				// not exist, and that case is logged and returns false.
				RegistryKey rootKey = Registry.ClassesRoot;
				if(rootKey != null)
				{
					// DeleteSubKeyTree removes the key together with everything beneath it, so a
					// wrong strKeyName can remove a whole class registration.
					rootKey.DeleteSubKeyTree(strKeyName);
					rootKey.Close();
					bRet = true;
				}
			}
			catch(Exception e)
			{
				CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, 
														null, 
														EventLogEntryType.Error,
														CEventLog.MakeExceptionMessage(MethodBase.GetCurrentMethod().Name, e),
														0,
														0);
				bRet = false;
			}

			return bRet;
		}

        #endregion
    }
}
