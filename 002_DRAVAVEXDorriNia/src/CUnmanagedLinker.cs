/*
 * Loads a native DLL by name, optionally after setting the DLL search directory, and hands out
 * delegates bound to its exported functions. Enabled reflects whether the module handle is
 * nonzero. GetDelegateForFunctionPointer needs a successful load, and Dispose unloads the module.
 */
using System;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 非管理DLLのリンクを行うクラス
	/// </summary>
	public class CUnmanagedLinker : IDisposable
    {
        #region Using Declarations
        #region ModuleHandle (kernel32関連)
        /// <summary>
        /// SetLastError lets failures of these calls be read back through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi)]
        internal static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32", SetLastError = true)]
        internal static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// GetProcAddress takes export names only as ANSI strings, hence CharSet.Ansi.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi)]
        internal static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);
        #endregion

        #region DllDirectory
        /// <summary>
        /// SetDllDirectory changes the search path for the whole process, and the constructor does
        /// not restore it afterwards.
        /// </summary>
        [DllImport("kernel32", SetLastError = true, CharSet = CharSet.Ansi)]
        internal static extern bool SetDllDirectory(string lpPathName);
        #endregion
        #endregion

        #region Members
        /// <summary>
        /// モジュールハンドル
        /// </summary>
        private System.IntPtr m_ModuleHandle = IntPtr.Zero;
        #endregion

        #region Properties
        /// <summary>使用可能な状態であるか</summary>
		public bool Enabled { get { return m_ModuleHandle != IntPtr.Zero; } }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// モジュールリンクを行います
        /// </summary>
        /// <param name="strModuleName">モジュール名</param>
        /// <param name="strDllDirectory">dllの検索ディレクトリ</param>
		public CUnmanagedLinker(string strModuleName, string strDllDirectory)
        {
			// dllの検索ディレクトリを指定
			if (!string.IsNullOrEmpty(strDllDirectory)) SetDllDirectory(strDllDirectory);

            // ロード
            m_ModuleHandle = LoadLibrary(strModuleName);
        }
        #endregion

        #region Public Methods

            #region GetDelegateForFunctionPointer
        /// <summary>
        /// TypeDelegateのデリゲートクラスにデータを格納する
        /// </summary>
        /// <param name="TypeDelegate">デリゲートクラスのタイプ</param>
        /// <param name="strProcName">プロシージャ名</param>
        /// <returns>設定されたデリゲートクラス</returns>
		public System.Delegate GetDelegateForFunctionPointer(Type TypeDelegate, string strProcName)
        {
			// モジュール未リンクの場合
			if(!Enabled) return null;

			// モジュールのアドレスを取得する
			IntPtr farproc = GetProcAddress(m_ModuleHandle, strProcName);
			// A missing export turns the last Win32 error into an HRESULT and throws it, while an
			// unloaded module returns null instead.
			if (farproc == IntPtr.Zero) Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());

			// デリゲートの作成
			return Marshal.GetDelegateForFunctionPointer(farproc, TypeDelegate);
        }
        #endregion
            #region Dispose
        /// <summary>
        /// モジュールのリンクを解放する
        /// </summary>
        public void Dispose()
        {
			// The handle is cleared only when FreeLibrary succeeds, so a second Dispose after
			// success does nothing, and a failed release leaves Enabled true.
			if(Enabled && FreeLibrary(m_ModuleHandle)) m_ModuleHandle = IntPtr.Zero;
        }
        #endregion

        #endregion
    }
}
