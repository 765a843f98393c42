/*
 * Locates and drives an external ETL toolset installed in up to three versions (2.4, 3.1 and 5.0).
 * The constructor reads each version's install folders from HKLM, using the Wow6432Node key on a
 * 64-bit OS, and builds executable paths into two CWahaInfo objects: one for 3.1 plus the 2.4
 * flag, one for 5.0. It then picks the active EExecuteVersion. That field is shared state: it
 * decides which CWahaInfo, repository name and existence flag most launchers use. The Execute*
 * methods check the install, build a command line from the execution key and the repository login,
 * and pass it to one of two Execute overloads, which start the process and may wait for its exit
 * code and standard error. ConvertV24toV31 switches the version to V3 for a while to list,
 * unregister, copy and re-register a 2.4 repository, and job-list queries are forwarded to
 * CImportDnhSvrMngr_ETL once ReadJobListFile has given it the list file.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Globalization;

using DRAVAVEX.DorriNia;

using Microsoft.Win32;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// Wahaのラッパークラス。
	/// </summary>
	public class CWahaWrapper
	{
		/// <summary>
		/// レジストリキー
		/// </summary>
		private const string WAHA_REG_KEY_ROOT = @"SOFTWARE\BeaconIT\Waha! Transformer V3\3.1\";
		/// <summary>
		/// The _x64 keys are opened instead of the plain ones when CCommon.Is64BitOS() is true,
		/// because a 32-bit install's HKLM\SOFTWARE entries live under Wow6432Node on a 64-bit
		/// Windows.
		/// </summary>
		private const string WAHA_REG_KEY_ROOT_x64 = @"SOFTWARE\Wow6432Node\BeaconIT\Waha! Transformer V3\3.1\";
		private const string WAHA_REG_KEY_Environ24 = @"SOFTWARE\BeaconIT\Waha! Transformer V2\2.4\Environ\";
		private const string WAHA_REG_KEY_Environ24_x64 = @"SOFTWARE\Wow6432Node\BeaconIT\Waha! Transformer V2\2.4\Environ\";
		private const string WAHA_REG_KEY_Environ31 = @"SOFTWARE\BeaconIT\Waha! Transformer V3\3.1\Environ\";
		private const string WAHA_REG_KEY_Environ31_x64 = @"SOFTWARE\Wow6432Node\BeaconIT\Waha! Transformer V3\3.1\Environ\";
		private const string WAHA_REG_KEY_Repository = @"SOFTWARE\BeaconIT\Waha! Transformer V2\Repository\Alias%d";
		private const string WAHA_REG_KEY_Repository_x64 = @"SOFTWARE\Wow6432Node\BeaconIT\Waha! Transformer V2\Repository\Alias%d";
		private const string WAHA_REG_KEY_Environ50 = @"SOFTWARE\UNIRITA\Waha! Transformer\5.0\Environ\";
		private const string WAHA_REG_KEY_Environ50_x64 = @"SOFTWARE\Wow6432Node\UNIRITA\Waha! Transformer\5.0\Environ\";
		/// <summary>
		/// レジストリバリュー(Dirs)
		/// </summary>
		private const string WAHA_REG_VALUE_VT_DIR = "VT_DIR";
		private const string WAHA_REG_VALUE_VT_BIN = "VT_BIN";
		private const string WAHA_REG_VALUE_VT_REP_NAME = "VT_REP_NAME";
		private const string WAHA_REG_VALUE_VT_REP_PATH = "VT_REP_PATH";
		private const string WAHA_REG_VALUE_VT_REP_COMMENT = "VT_REP_COMMENT";
		private const string WAHA_REG_VALUE_VT_REP_RETRY_INTERVAL = "VT_REP_RETRY_INTERVAL";
		private const string WAHA_REG_VALUE_VT_REP_RETRY_NUMBER = "VT_REP_RETRY_NUMBER";
		private const string WAHA_REG_VALUE_VT_REP_SHARED = "VT_REP_SHARED";
		/// <summary>
		/// 実行ファイル
		/// </summary>
		private const string WAHA_EXE_Designer = "Designer.exe";
		private const string WAHA_EXE_JobRun = "JobRun.exe";
		private const string WAHA_EXE_RepoC = "RepoC.exe";
		private const string WAHA_EXE_VTOptions = "VTOptions.exe";
		private const string WAHA_EXE_DocGen = "DocGen.exe";
		private const string WAHA_EXE_JobMonitor = "JobMonitor.exe";
		private const string WAHA_EXE_LogViewer = "LogViewer.exe";
		private const string WAHA_EXE_ManageLogViewer = "ManageLogViewer.exe";
		private const string WAHA_EXE_JobImport = "JobImport.exe";
		private const string WAHA_EXE_JobExport = "JobExport.exe";
		private const string WAHA_EXE_JobList = "JobList.exe";
		private const string WAHA_EXE_RepList = "RepList.exe";
		private const string WAHA_EXE_RepUpdate = "RepUpdate.exe";
		/// <summary>
		/// 実行用文字列
		/// </summary>
		private const string WAHA_ExcecCommand = " /X ";
		/// <summary>
		/// Placed right after WAHA_ExcecCommand in most launch commands, giving " /X " followed by
		/// this key. The exceptions are LogViewer (no arguments), VTHelp (null arguments) and
		/// JobImport/JobExport, which pass the caller's string unchanged.
		/// </summary>
		private const string WAHA_ExcecKey = "EXEC_KEY_PLACEHOLDER";
		/// <summary>
		/// The three placeholders receive GetRepogitry(), WAHA_DneUser and WAHA_DnePassword, joined
		/// by semicolons into a single /C argument, so none of them may contain a semicolon or a
		/// space.
		/// </summary>
		private const string WAHA_LoginCommand = " /C {0};{1};{2}";
		/// <summary>
		/// {3} is the output file; ExecuteJobList wraps it in double quotes before formatting, so a
		/// path with spaces stays one argument.
		/// </summary>
		private const string WAHA_JobListCommand = " /C {0};{1};{2} /F {3} /A /O INSTANCEID /O JOBPATH /O TIMESTAMP";
		private const string WAHA_RepListCommand = " /C {0};{1};{2} /F {3} /A";
		/// <summary>
		/// Five arguments: repository, user and password as in the login string, then the job name
		/// as a fourth semicolon field, and the data count after the final /N.
		/// </summary>
		private const string WAHA_JobRunCommand = " /C {0};{1};{2};{3} /R 0 /N 0 /S /N {4}";

		/// <summary>
		/// Wahaのリポジトリ
		/// </summary>
		private const string WAHA_DneRpository24 = "DataNature_ETL";
		/// <summary>
		/// GetRepogitry returns the 31 name for V3 and the 50 name for V5. The 24 name is used only
		/// by ExecuteRepList24 and ConvertV24toV31.
		/// </summary>
		private const string WAHA_DneRpository31 = "DataNature_ETL31";
		private const string WAHA_DneRpository50 = "DataNature_ETL50";
		/// <summary>
		/// ユーザー/パスワード
		/// </summary>
		private const string WAHA_DneUser = "DBA";
		private const string WAHA_DnePassword = "REPOSITORY_PASSWORD_PLACEHOLDER";
		/// <summary>
		/// WAHAのヘルプファイル
		/// </summary>
		private const string WAHA_FILE_JobList = "JobList.txt";
		/// <summary>
		/// These list files are created by the command-line tools under the folder returned by the
		/// GetRep…/GetJobList path helpers. The help file name is instead joined to each version's
		/// VT_BIN.
		/// </summary>
		private const string WAHA_FILE_RepList24 = "RepList24.txt";
		private const string WAHA_FILE_RepList31 = "RepList31.txt";
		private const string WAHA_FILE_RepList50 = "RepList50.txt";
		private const string WAHA_FILE_Help = "VTHelp.ja-JP.chm";

		/// <summary>
		/// バッファーサイズ(ETL)
		/// </summary>
		public const int MAX_LEN_ETL_BUFFER = 1024;
		/// <summary>
		/// プロセスの戻り値
		/// </summary>
		public const int RETURN_CODE_SUCCESS = 0;

		// ReSharper disable once MemberCanBePrivate.Global
		public enum EErrorCode
		{
			/// <summary>
			/// Executeのエラーコード
			/// </summary>
			FAILED_CHECK_Execute = -1,
			/// <summary>
			/// When a launcher's install or file pre-check fails, it stores its own negative code
			/// from this list in m_nErrorCode and returns it. Both Execute overloads use -1 for
			/// their own pre-check.
			/// </summary>
			FAILED_CHECK_ExecuteDesigner = -2,
			FAILED_CHECK_ExecuteRepoC = -3,
			FAILED_CHECK_ExecuteVTOptions = -4,
			FAILED_CHECK_ExecuteDocGen = -5,
			FAILED_CHECK_ExecuteJobMonitor = -6,
			FAILED_CHECK_ExecuteLogViewer = -7,
			FAILED_CHECK_ExecuteManageLogViewer = -8,
			FAILED_CHECK_ExecuteJobImport = -9,
			FAILED_CHECK_ExecuteJobExport = -10,
			FAILED_CHECK_ExecuteJobList = -11,
			FAILED_CHECK_ExecuteRepList31 = -12,
			FAILED_CHECK_ExecuteRepList24 = -13,
			FAILED_CHECK_ClearRep = -14,
			FAILED_CHECK_RegisterRep = -15,
			FAILED_CHECK_ExecuteVTHelp = -16,
			FAILED_CHECK_ExecuteRepList50 = -17,
		}

		/// <summary>
		/// 呼び出す実行環境
		/// </summary>
		public enum EExecuteVersion
		{
			/// <summary>
			/// With None, GetWahaInfo returns null and GetWahaExists returns false, so every
			/// launcher that checks GetWahaExists fails its pre-check.
			/// </summary>
			None = 0,					// 未選択(UC Manager)
			/// <summary>
			/// V2 is handled like None by GetWahaInfo, GetWahaExists and GetRepogitry (empty name).
			/// The 2.4 install is reached only through ExecuteRepList24 and ConvertV24toV31.
			/// </summary>
			V2 = 1,						// Waha V2.4 を使用する
			V3 = 2,						// Waha V3.1 を使用する
			V5 = 3,						// Waha V5.0 を使用する
		}

		/// <summary>
		/// Holds either a negative pre-check code or the exit code stored by Execute(bool,
		/// ProcessStartInfo). Execute(bool, string) does not write it on its success path.
		/// </summary>
		private int m_nErrorCode;

		/// <summary>
		/// All four list paths are computed once in the constructor. They sit in the same folder
		/// under the common application data folder and differ only in file name.
		/// </summary>
		private string m_strPathJobList = "";
		private string m_strPathRepList24 = "";
		private string m_strPathRepList31 = "";
		private string m_strPathRepList50 = "";

		/// <summary>
		/// Written only when Execute(bool, ProcessStartInfo) waits with redirected standard error,
		/// and never cleared, so ErrorMessage shows the text from the last such run.
		/// </summary>
		private string m_strStandardError = "";

		/// <summary>
		/// Holds the 3.1 paths together with WahaExists31 and WahaExists24. No 2.4 paths are kept,
		/// only that flag.
		/// </summary>
		private CWahaInfo m_CWahaInfo;
		/// <summary>
		/// Holds the 5.0 paths and WahaExists50. Only LoadRegInfo50 fills it.
		/// </summary>
		private CWahaInfo m_CWahaInfo50;

		// デフォルトは、Waha! 5.0 とする。
		private EExecuteVersion m_eExecuteVersion;
		// 上位の階層から、切り替えできるように、プロパティとして、get, set できるようにする。
		
		public int ErrorCode
		{
			get { return this.m_nErrorCode; }
		}

		/// <summary>
		/// Returns string.Empty rather than null when nothing was captured.
		/// </summary>
		public string ErrorMessage
		{
			get
			{
				if(string.IsNullOrEmpty(this.m_strStandardError) == false)
				{
					return this.m_strStandardError;
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Always returns the 3.1 info whatever the active version, unlike GetWahaInfo, which
		/// follows m_eExecuteVersion.
		/// </summary>
		public CWahaInfo WahaInfoDetail
		{
			get { return this.m_CWahaInfo; }
		}

		public CWahaInfo WahaInfoDetail50
		{
			get { return this.m_CWahaInfo50; }
		}

		/// <summary>
		/// 呼び出す実行環境
		/// </summary>
		public EExecuteVersion ExecuteVersion
		{
			get { return (this.m_eExecuteVersion); }
			set
			{
				// The assignment is silently dropped unless both 3.1 and 5.0 are installed. For
				// example, with only 5.0 present, setting V3 leaves V5 in place.
				if (this.IsWahaVersionMenuVisible())
				{
					this.m_eExecuteVersion = value;
				}
			}
		}

		// 情報取得は、JobList から行う。
		public string PathJobList { get { return (this.m_strPathJobList); } }

		/// <summary>
		/// Loads both registry sets, chooses the active version, then fixes the list-file paths.
		/// The registry loads must come first because IsWahaVersionMenuVisible and the fallback
		/// choice read the Exists flags they set.
		/// </summary>
		public CWahaWrapper ()
		{
			// 既定の値として、 V5系をを使用する。
			this.m_eExecuteVersion = EExecuteVersion.V5;
			this.m_CWahaInfo = new CWahaInfo ();
			if (this.m_CWahaInfo != null)
			{
				// Fills m_CWahaInfo with the 3.1 paths and the WahaExists31/WahaExists24 flags
				// that the version choice below depends on.
				this.LoadRegInfo ();
			}
			this.m_CWahaInfo50 = new CWahaInfo ();
			if (this.m_CWahaInfo50 != null)
			{
				this.LoadRegInfo50 ();
			}

			// With both 3.1 and 5.0 installed, V5 stays as the default and the user may switch.
			// Otherwise the newest installed version wins: 5.0, then 3.1, else None. For example,
			// only 3.1 installed gives V3.
			if ( false == this.IsWahaVersionMenuVisible () )
			{
				if ( true == this.WahaInfoDetail50.WahaExists50 )
				{
					this.m_eExecuteVersion = EExecuteVersion.V5;
				}
				else if ( true == this.WahaInfoDetail.WahaExists31 )
				{
					this.m_eExecuteVersion = EExecuteVersion.V3;
				}
				else
				{
					this.m_eExecuteVersion = EExecuteVersion.None;
				}
			}
			// Each path helper also creates the shared folder on disk, so constructing the wrapper
			// has that side effect.
			this.m_strPathJobList = this.GetJobListaPath ();
			this.m_strPathRepList50 = this.GetRepListaPath50 ();
			this.m_strPathRepList31 = this.GetRepListaPath31();
			this.m_strPathRepList24 = this.GetRepListaPath24();
		}
		/// <summary>
		/// Reads the 3.1 key, then the 2.4 key. A missing key skips that block and leaves its flag
		/// as it was. Any exception ends the whole load, so flags not reached yet stay as CWahaInfo
		/// created them.
		/// </summary>
		private bool LoadRegInfo()
		{
			bool fResult = false;

			try
			{
				// DataNature_Enterprise_ETL31 の情報を取得する。
				RegistryKey rkKey;

				// Chooses the Wow6432Node view on a 64-bit OS so the same install is found either
				// way.
				if (CCommon.Is64BitOS())
				{
					rkKey = Registry.LocalMachine.OpenSubKey(WAHA_REG_KEY_Environ31_x64);
				}
				else
				{
					rkKey = Registry.LocalMachine.OpenSubKey(WAHA_REG_KEY_Environ31);
				}

				if (rkKey != null)
				{
					// DataNature_Enterprise_ETL31 の情報を取得する。
					this.m_CWahaInfo.VT_DIR = (string) (rkKey.GetValue(WAHA_REG_VALUE_VT_DIR));
					// GetValue gives null when a value is missing. Path.Combine then throws, and
					// the catch below ends the load.
					this.m_CWahaInfo.VT_BIN = (string) (rkKey.GetValue(WAHA_REG_VALUE_VT_BIN));

					// フルパスを取得する。
					this.m_CWahaInfo.PathDesigner = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_Designer);
					this.m_CWahaInfo.PathJobRun = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_JobRun);

					// ファイルがあることを確認する。
					if (File.Exists(this.m_CWahaInfo.PathDesigner) && File.Exists(this.m_CWahaInfo.PathJobRun))
					{
						this.m_CWahaInfo.WahaExists31 = true;
					}
					else
					{
						this.m_CWahaInfo.WahaExists31 = false;
					}

					// 全ての実行ファイルパスを取得する。
					this.m_CWahaInfo.PathRepoC = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_RepoC);
					this.m_CWahaInfo.PathVTOptions = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_VTOptions);
					this.m_CWahaInfo.PathDocGen = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_DocGen);
					this.m_CWahaInfo.PathJobMonitor = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_JobMonitor);
					this.m_CWahaInfo.PathLogViewer = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_LogViewer);
					this.m_CWahaInfo.PathManageLogViewer = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_ManageLogViewer);
					this.m_CWahaInfo.PathJobImport = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_JobImport);
					this.m_CWahaInfo.PathJobExport = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_JobExport);
					this.m_CWahaInfo.PathJobList = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_JobList);
					this.m_CWahaInfo.PathRepList = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_RepList);
					this.m_CWahaInfo.PathRepUpdate = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_EXE_RepUpdate);

					// The help file is looked up in VT_BIN, not VT_DIR.
					this.m_CWahaInfo.PathVTHelp = Path.Combine(this.m_CWahaInfo.VT_BIN, WAHA_FILE_Help);
				}

				// DataNature_Enterprise_ETL24 の情報を取得する。
				if (CCommon.Is64BitOS())
				{
					// rkKey is reused for the 2.4 key. Its values are read only to test the same
					// two executables and set WahaExists24; nothing else from 2.4 is kept.
					rkKey = Registry.LocalMachine.OpenSubKey(WAHA_REG_KEY_Environ24_x64);
				}
				else
				{
					rkKey = Registry.LocalMachine.OpenSubKey(WAHA_REG_KEY_Environ24);
				}
			
				if(rkKey != null)
				{
					// DataNature_Enterprise_ETL24 の情報を取得する。
					var sWahaDir = (string)(rkKey.GetValue(WAHA_REG_VALUE_VT_DIR));
					var sWahaBin = (string) (rkKey.GetValue(WAHA_REG_VALUE_VT_BIN));

					// フルパスを取得する。
					var sPathDesigner = Path.Combine(sWahaBin, WAHA_EXE_Designer);
					var sPathJobRun = Path.Combine(sWahaBin, WAHA_EXE_JobRun);

					// ファイルがあることを確認する。
					if (File.Exists(sPathDesigner) && File.Exists(sPathJobRun))
					{
						this.m_CWahaInfo.WahaExists24 = true;
					}
					else
					{
						this.m_CWahaInfo.WahaExists24 = false;
					}
				}
			}
			catch (Exception)
			{
				// Any registry, path or file-system exception is swallowed here, so the
				// constructor never fails because of a broken install entry.
				fResult = false;
			}

			return (fResult);
		}
		/// <summary>
		/// Same steps as the 3.1 block of LoadRegInfo, applied to the 5.0 key and m_CWahaInfo50;
		/// only WahaExists50 is set.
		/// </summary>
		private bool LoadRegInfo50()
		{
			bool fResult = false;

			try
			{
				// DataNature_Enterprise_ETL50 の情報を取得する。
				RegistryKey rkKey;

				if (CCommon.Is64BitOS())
				{
					rkKey = Registry.LocalMachine.OpenSubKey(WAHA_REG_KEY_Environ50_x64);
				}
				else
				{
					rkKey = Registry.LocalMachine.OpenSubKey(WAHA_REG_KEY_Environ50);
				}

				// Without the 5.0 key, m_CWahaInfo50 keeps the values CWahaInfo was created with,
				// and WahaExists50 is not set here.
				if (rkKey != null)
				{
					// DataNature_Enterprise_ETL50 の情報を取得する。
					this.m_CWahaInfo50.VT_DIR = (string) (rkKey.GetValue(WAHA_REG_VALUE_VT_DIR));
					this.m_CWahaInfo50.VT_BIN = (string) (rkKey.GetValue(WAHA_REG_VALUE_VT_BIN));

					// フルパスを取得する。
					this.m_CWahaInfo50.PathDesigner = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_Designer);
					this.m_CWahaInfo50.PathJobRun = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_JobRun);

					// ファイルがあることを確認する。
					if (File.Exists(this.m_CWahaInfo50.PathDesigner) && File.Exists(this.m_CWahaInfo50.PathJobRun))
					{
						this.m_CWahaInfo50.WahaExists50 = true;
					}
					else
					{
						this.m_CWahaInfo50.WahaExists50 = false;
					}

					// 全ての実行ファイルパスを取得する。
					this.m_CWahaInfo50.PathRepoC = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_RepoC);
					this.m_CWahaInfo50.PathVTOptions = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_VTOptions);
					this.m_CWahaInfo50.PathDocGen = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_DocGen);
					this.m_CWahaInfo50.PathJobMonitor = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_JobMonitor);
					this.m_CWahaInfo50.PathLogViewer = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_LogViewer);
					this.m_CWahaInfo50.PathManageLogViewer = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_ManageLogViewer);
					this.m_CWahaInfo50.PathJobImport = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_JobImport);
					this.m_CWahaInfo50.PathJobExport = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_JobExport);
					this.m_CWahaInfo50.PathJobList = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_JobList);
					this.m_CWahaInfo50.PathRepList = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_RepList);
					this.m_CWahaInfo50.PathRepUpdate = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_EXE_RepUpdate);

					this.m_CWahaInfo50.PathVTHelp = Path.Combine(this.m_CWahaInfo50.VT_BIN, WAHA_FILE_Help);
				}
			}
			catch (Exception)
			{
				fResult = false;
			}

			return (fResult);
		}

		/// <summary>
		/// WAHA情報クラス
		/// </summary>
		public CWahaInfo GetWahaInfo()
		{
			// V3 maps to the 3.1 info and V5 to the 5.0 info; None and V2 give null. Callers check
			// GetWahaExists first, and the || in each pre-check short-circuits before
			// GetWahaInfo() could return null.
			switch (this.m_eExecuteVersion)
			{
				case EExecuteVersion.V3:
					return (this.m_CWahaInfo);
				case EExecuteVersion.V5:
					return (this.m_CWahaInfo50);
				case EExecuteVersion.None:
				case EExecuteVersion.V2:
				default:
					return (null);
			}
		}

		/// <summary>
		/// インストール状態
		/// </summary>
		public bool GetWahaExists()
		{
			// Reports only the active version's flag. For example, with V5 selected and only 3.1
			// installed this returns false.
			switch (this.m_eExecuteVersion)
			{
				case EExecuteVersion.V3:
					return (this.m_CWahaInfo.WahaExists31);
				case EExecuteVersion.V5:
					return (this.m_CWahaInfo50.WahaExists50);
				case EExecuteVersion.None:
				case EExecuteVersion.V2:
				default:
					return (false);
			}
		}

		/// <summary>
		/// MenuBar での、バージョン切り替えメニューを、表示状態にするか？
		/// </summary>
		public bool IsWahaVersionMenuVisible()
		{
			// True only when both 3.1 and 5.0 are installed. The ExecuteVersion setter and the
			// constructor use this same test to decide whether switching is allowed.
			if ((this.m_CWahaInfo.WahaExists31) && (this.m_CWahaInfo50.WahaExists50))
			{
				return (true);
			}
			else
			{
				return (false);
			}
		}

		public string GetRepogitry()
		{
			string sResult;

			// None falls into the default branch with V2, so both give an empty repository name.
			switch (this.m_eExecuteVersion)
			{
				case EExecuteVersion.V3:
					sResult = CWahaWrapper.WAHA_DneRpository31;
					break;
				case EExecuteVersion.V5:
					sResult = CWahaWrapper.WAHA_DneRpository50;
					break;
				case EExecuteVersion.V2:
				default:
					sResult = "";
					break;
			}

			return (sResult);
		}

		/// <summary>
		/// fWait false returns success as soon as the process has started. fWait true returns
		/// the exit code read from the process.
		/// </summary>
		public int Execute(bool fWait, string PathExe, string strCmd)
		{
			// Starts at -1 and stays there only if a waited start fails before ExitCode is read;
			// the branches below overwrite it.
			int nResult = -1;

			// The check uses the active version's flag even when PathExe belongs to another
			// install, so with None selected every call ends here.
			if (this.GetWahaExists() == false || File.Exists(PathExe) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_Execute;
				return this.m_nErrorCode;
			}
			
			bool fStart = false;

			// In the waiting branch, Process.Start returns whether a new process was started, and
			// ExitCode is read only after WaitForExit has returned.
			if (fWait == true)
			{
				// 処理の完了を待つ。
				Process p = new Process();
				p.StartInfo.FileName = PathExe;
				p.StartInfo.Arguments = strCmd;
				fStart = p.Start();

				if (fStart == true)
				{
					// Wait for exit return a result.
					p.WaitForExit();
					nResult = p.ExitCode;
				}
			}
			else
			{
				// 処理完了を待たない
				Process p = Process.Start(PathExe, strCmd);
				if (p != null)
				{
					fStart = true;
				}
			}

			// A waited run already holds its exit code here. Only the non-waiting run is set to
			// RETURN_CODE_SUCCESS (0).
			if (fStart == true)
			{
				if (fWait == false)
				{
					nResult = CWahaWrapper.RETURN_CODE_SUCCESS;
				}
			}
			else
			{
				// A failed start returns the last Win32 error code instead of an exit code.
				nResult = Marshal.GetLastWin32Error();
			}

			return (nResult);
		}

		/// <summary>
		/// This version stores the result in ErrorCode and, when standard error is redirected,
		/// reads it to its end before waiting for the exit, so the text is available from ErrorMessage.
		/// </summary>
		public int Execute(bool fWait, ProcessStartInfo psi)
		{
			int nResult = -1;

			// psi is tested for null before psi.FileName is read; the short-circuit order keeps
			// this check from throwing.
			if (this.GetWahaExists() == false || psi == null || File.Exists(psi.FileName) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_Execute;
				return this.m_nErrorCode;
			}


			// 処理結果を待つ場合、待たない場合がある。
			if (fWait == true)
			{
				Process p = Process.Start(psi);
				// Standard error is read only when the caller asked for redirection. Reading it
				// before waiting matters because a child that fills the pipe buffer would block,
				// and WaitForExit would then never return.
				if(psi.RedirectStandardError == true)
				{
					// Standard error is read to its end before WaitForExit.
					this.m_strStandardError = p.StandardError.ReadToEnd();
				}
				p.WaitForExit ();
				nResult = p.ExitCode;
			}
			else
			{
				Process p = Process.Start(psi);
				// When the caller does not wait, success is returned once the process has started.
				nResult = CWahaWrapper.RETURN_CODE_SUCCESS;
			}
			// The exit code, or 0 when not waiting, becomes ErrorCode. A non-zero exit code is
			// returned as-is and can be looked up with the GetWtgjl/GetJobRun message tables.
			this.m_nErrorCode = nResult;

			return (nResult);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteDesigner(bool fWait)
		{
			// GetWahaExists() is evaluated first, so GetWahaInfo() is called only when it is not
			// null.
			if (this.GetWahaExists() == false || File.Exists(this.GetWahaInfo ().PathDesigner) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteDesigner;
				return this.m_nErrorCode;
			}

			// リポジトリカウントに応じて、設定可能にする。
			// ユーザー/パスワードの設定は、オプションで実施する。
			string strCmd = string.Format ("{0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);
			strCmd += string.Format(WAHA_LoginCommand, this.GetRepogitry(), WAHA_DneUser, WAHA_DnePassword);

			return this.Execute(fWait, this.GetWahaInfo().PathDesigner, strCmd);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteRepoC(bool fWait)
		{
			// Same pre-check pattern; RepoC gets only the execution key and no repository login.
			if (this.GetWahaExists() == false || File.Exists(this.GetWahaInfo().PathRepoC) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteRepoC;
				return this.m_nErrorCode;
			}

			string strCmd = string.Format ("{0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);

			return this.Execute(fWait, this.GetWahaInfo().PathRepoC, strCmd);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteVTOptions(bool fWait)
		{
			// VTOptions is launched with the execution key alone.
			if (this.GetWahaExists() == false || File.Exists(this.GetWahaInfo().PathVTOptions) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteVTOptions;
				return this.m_nErrorCode;
			}

			string strCmd = string.Format("{0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);

			return this.Execute(fWait, this.GetWahaInfo().PathVTOptions, strCmd);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteDocGen(bool fWait)
		{
			if (this.GetWahaExists() == false || File.Exists(this.GetWahaInfo().PathDocGen) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteDocGen;
				return this.m_nErrorCode;
			}

			// DocGen gets the same key-plus-login arguments as Designer.
			string strCmd = string.Format("{0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);
			strCmd += string.Format(WAHA_LoginCommand, this.GetRepogitry(), WAHA_DneUser, WAHA_DnePassword);

			return this.Execute(fWait, this.GetWahaInfo().PathDocGen, strCmd);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteJobMonitor(bool fWait)
		{
			if (this.GetWahaExists() == false || File.Exists(this.GetWahaInfo().PathJobMonitor) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteJobMonitor;
				return this.m_nErrorCode;
			}

			// JobMonitor also logs into the active version's repository.
			string strCmd = string.Format("{0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);
			strCmd += string.Format(WAHA_LoginCommand, this.GetRepogitry(), WAHA_DneUser, WAHA_DnePassword);

			return this.Execute(fWait, this.GetWahaInfo().PathJobMonitor, strCmd);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteLogViewer(bool fWait)
		{
			if (this.GetWahaExists() == false || File.Exists(this.GetWahaInfo().PathLogViewer) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteLogViewer;
				return this.m_nErrorCode;
			}

			// LogViewer receives an empty argument string: no key and no login.
			return this.Execute(fWait, this.GetWahaInfo().PathLogViewer, "");
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteManageLogViewer(bool fWait)
		{
			if (this.GetWahaExists() == false || File.Exists(this.GetWahaInfo().PathManageLogViewer) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteManageLogViewer;
				return this.m_nErrorCode;
			}

			// ManageLogViewer, unlike LogViewer, gets the execution key.
			string strCmd = string.Format("{0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);

			return this.Execute(fWait, this.GetWahaInfo().PathManageLogViewer, strCmd);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteJobImport(bool fWait, string strCmd)
		{
			if (this.GetWahaExists() == false || File.Exists(this.GetWahaInfo().PathJobImport) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteJobImport;
				return this.m_nErrorCode;
			}

			// The caller's command line is passed through unchanged; no key or login is added
			// here, so the caller must supply them.
			return this.Execute(fWait, this.GetWahaInfo().PathJobImport, strCmd);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteJobExport(bool fWait, string strCmd)
		{
			if (this.GetWahaExists () == false || File.Exists (this.GetWahaInfo ().PathJobExport) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteJobExport;
				return this.m_nErrorCode;
			}

			// Same pass-through as ExecuteJobImport, using the JobExport path.
			return this.Execute(fWait, this.GetWahaInfo().PathJobExport, strCmd);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteJobList(bool fWait, string strPath)
		{
			if (this.GetWahaExists() == false || File.Exists(this.GetWahaInfo().PathJobList) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteJobList;
				return this.m_nErrorCode;
			}

			// 実行クラス(資料集)から使用する場合、指定したファイルのパスを使用する。
			string strBasePath = "";
			// A null or empty strPath falls back to the constructor's m_strPathJobList.
			if (string.IsNullOrEmpty (strPath) == false)
			{
				strBasePath = strPath;
			}
			else
			{
				strBasePath = this.m_strPathJobList;
			}

			// Quoting keeps a path with spaces as one /F argument. Example: /F "C:\Data
			// Dir\JobList.txt". The output columns requested are INSTANCEID, JOBPATH and
			// TIMESTAMP.
			string strCmd = string.Format(WAHA_JobListCommand, this.GetRepogitry(), WAHA_DneUser, WAHA_DnePassword
				, "\"" + strBasePath + "\"");
			// The format adds a space before WAHA_ExcecCommand, which itself starts with a space,
			// so two spaces separate the last /O option from /X.
			strCmd += string.Format(" {0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);

			ProcessStartInfo psi = new ProcessStartInfo(this.GetWahaInfo().PathJobList, strCmd);

			// コンソール ウィンドウを開かない
			psi.WindowStyle = ProcessWindowStyle.Hidden;
			// UseShellExecute must be false for RedirectStandardError to work; .NET refuses to
			// start a redirected process through the shell.
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;

			// 標準エラー出力を Process クラス側にリダイレクト
			psi.RedirectStandardError = true;

			// With fWait true, any standard error text ends up in ErrorMessage and the exit code
			// in ErrorCode.
			return this.Execute(fWait, psi);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteRepList31(bool fWait, string strPath)
		{
			// Tests WahaExists31 directly instead of the active version, so the 3.1 list can be
			// requested while V5 is selected.
			if (this.m_CWahaInfo.WahaExists31 == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteRepList31;
				return this.m_nErrorCode;
			}

			// 実行クラス(資料集)から使用する場合、指定したファイルのパスを使用する。
			string strBasePath = "";
			if (string.IsNullOrEmpty(strPath) == false)
			{
				strBasePath = strPath;
			}
			else
			{
				strBasePath = this.m_strPathRepList31;
			}

			// Uses the fixed 3.1 repository name and no user or password. The output lists the
			// repository name (REPNAME) and PATH columns.
			string strCmd = string.Format("/C {0} /F \"{1}\"", WAHA_DneRpository31
				, strBasePath);
			strCmd += string.Format(" /A /O REPNAME /O PATH");
			strCmd += string.Format(" {0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);

			ProcessStartInfo psi = new ProcessStartInfo(this.m_CWahaInfo.PathRepList, strCmd);

			// コンソール ウィンドウを開かない
			psi.WindowStyle = ProcessWindowStyle.Hidden;
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;

			// 標準エラー出力を Process クラス側にリダイレクト
			psi.RedirectStandardError = true;

			// Execute still applies GetWahaExists for the active version, so with ExecuteVersion
			// at None this returns -1 even when 3.1 is installed.
			return this.Execute(fWait, psi);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteRepList50(bool fWait, string strPath)
		{
			// Tests WahaExists50 directly, independent of the active version.
			if (this.m_CWahaInfo50.WahaExists50 == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteRepList50;
				return this.m_nErrorCode;
			}

			// 実行クラス(資料集)から使用する場合、指定したファイルのパスを使用する。
			string strBasePath = "";
			if (string.IsNullOrEmpty(strPath) == false)
			{
				strBasePath = strPath;
			}
			else
			{
				strBasePath = this.m_strPathRepList50;
			}

			// Same command shape as ExecuteRepList31, with the 5.0 repository name.
			string strCmd = string.Format("/C {0} /F \"{1}\"", WAHA_DneRpository50
				, strBasePath);
			strCmd += string.Format(" /A /O REPNAME /O PATH");
			strCmd += string.Format(" {0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);

			ProcessStartInfo psi = new ProcessStartInfo(this.m_CWahaInfo50.PathRepList, strCmd);

			// コンソール ウィンドウを開かない
			psi.WindowStyle = ProcessWindowStyle.Hidden;
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;

			// 標準エラー出力を Process クラス側にリダイレクト
			psi.RedirectStandardError = true;

			return this.Execute(fWait, psi);
		}

		/// <summary>
		/// WAHA V2 / DataNature/E Enterprise
		/// </summary>
		public int ExecuteRepList24(bool fWait, string strPath)
		{
			// Only the 2.4 flag is tested. The executable comes from the 3.1 folder.
			if (this.m_CWahaInfo.WahaExists24 == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteRepList24;
				return this.m_nErrorCode;
			}

			// 実行クラス(資料集)から使用する場合、指定したファイルのパスを使用する。
			string strBasePath = "";
			if (string.IsNullOrEmpty (strPath) == false)
			{
				strBasePath = strPath;
			}
			else
			{
				// こちらの初期値のパスは、31になっている。
				strBasePath = this.m_strPathRepList31;
			}

			// Selects the 2.4 repository by name only; no login fields.
			string strCmd = string.Format("/C {0} /F \"{1}\"", WAHA_DneRpository24
				, strBasePath);
			strCmd += string.Format(" /A /O REPNAME /O PATH");
			strCmd += string.Format(" {0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);

			// Runs the RepList.exe from the 3.1 VT_BIN, because LoadRegInfo keeps no 2.4 paths.
			// Execute then also requires the active version to exist.
			ProcessStartInfo psi = new ProcessStartInfo(this.m_CWahaInfo.PathRepList, strCmd);

			// コンソール ウィンドウを開かない
			psi.WindowStyle = ProcessWindowStyle.Hidden;
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;

			// 標準エラー出力を Process クラス側にリダイレクト
			psi.RedirectStandardError = true;

			return this.Execute(fWait, psi);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// 
		/// リポジトリ登録解除コマンド
		///  >RepUpdate /R /C DataNature_ETL /Q  /X (実行キー)
		/// </summary>
		public int ClearRep()
		{
			// Unregisters the active version's repository. Caller-side, ConvertV24toV31 forces V3
			// before calling this.
			if (this.GetWahaExists() == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ClearRep;
				return this.m_nErrorCode;
			}

			// Result shape: "/R /C <repository> /Q  /X <key>". An empty repository name (V2/None)
			// cannot reach here, because the check above fails first.
			string strCmd = string.Format("/R /C {0} /Q", this.GetRepogitry());
			strCmd += string.Format(" {0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);

			// The call always waits, so the exit code and standard error are available before the
			// method returns.
			ProcessStartInfo psi = new ProcessStartInfo(this.GetWahaInfo().PathRepUpdate, strCmd);

			// コンソール ウィンドウを開かない
			psi.WindowStyle = ProcessWindowStyle.Hidden;
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;

			// 標準エラー出力を Process クラス側にリダイレクト
			psi.RedirectStandardError = true;

			// 戻り値を待つ。
			return this.Execute(true, psi);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// 
		/// リポジトリ登録コマンド
		///  >RepUpdate /G F:\Repository\DataNature_ETL31\ETL_Temp /N DataNature_ETL31　/X (実行キー)
		/// </summary>
		public int RegisterRep(string strRepFolder)
		{
			// Registers strRepFolder under the active version's repository name and always waits
			// for the result.
			if (this.GetWahaExists() == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_RegisterRep;
				return this.m_nErrorCode;
			}

			// strRepFolder is quoted, so a folder path containing spaces stays one argument.
			string strCmd = string.Format("/G \"{0}\" /N {1}", strRepFolder, this.GetRepogitry());
			strCmd += string.Format(" {0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);

			// Uses the active version's RepUpdate.exe; the existence of that file is checked
			// inside Execute through psi.FileName.
			ProcessStartInfo psi = new ProcessStartInfo(this.GetWahaInfo().PathRepUpdate, strCmd);

			// コンソール ウィンドウを開かない
			psi.WindowStyle = ProcessWindowStyle.Hidden;
			psi.UseShellExecute = false;
			psi.CreateNoWindow = true;

			// 標準エラー出力を Process クラス側にリダイレクト
			psi.RedirectStandardError = true;

			// 戻り値を待つ。
			return this.Execute(true, psi);
		}


		/// <summary>
		/// Moves a 2.4 repository into the 3.1 repository folder. Each step throws an Exception on
		/// failure rather than returning false, so true is the only returned value. The steps are:
		/// list both repositories, unregister the 3.1 one, back up the existing 3.1 folder, copy
		/// the 2.4 folder over, register it, then rebuild and read the job list.
		/// </summary>
		public bool ConvertV24toV31()
		{
			// Both installs are required: 3.1 as the target and 2.4 as the source.
			if (this.m_CWahaInfo.WahaExists31 == false)
			{
				throw (new Exception("DataNature Smart ETL機能オプション がインストールされていません。"));
			}
			if (this.m_CWahaInfo.WahaExists24 == false)
			{
				throw (new Exception("DataNature/E ver.3 ETL機能オプション がインストールされていません。"));
			}

			int nResult;

			// リポジトリの一覧を、リストファイルに出力する。
			nResult = this.ExecuteRepList31(true, this.m_strPathRepList31);
			// The message is the captured standard error text, which can be empty if the tool
			// wrote nothing there.
			if (nResult != 0)
			{
				throw (new Exception(this.ErrorMessage));
			}

			// ETL31 のリポジトリのパスを取得する。
			var strETL31RepDir = new StringBuilder(260);
			// 260 characters matches the classic Windows MAX_PATH limit. The repository folder is
			// read from the list file just written.
			if (CImportDnhSvrMngr_ETL.GetRepDir(this.m_strPathRepList31, 1, strETL31RepDir) == false)
			{
				throw (new Exception("DataNature Smart ETL機能オプション のリポジトリ情報の取得に失敗しました。"));
			}
			// アクセスを開放するために、ファイルを削除する。
			File.Delete(this.m_strPathRepList31);

			// リポジトリの一覧を、リストファイルに出力する。
			nResult = this.ExecuteRepList24(true, this.m_strPathRepList24);
			// Same steps for 2.4. ExecuteRepList24 runs the 3.1 RepList.exe against the 2.4
			// repository name.
			if (nResult != 0)
			{
				throw (new Exception(this.ErrorMessage));
			}

			// ETL24 のリポジトリのパスを取得する。
			var strETL24RepDir = new StringBuilder(260);
			if (CImportDnhSvrMngr_ETL.GetRepDir(this.m_strPathRepList24, 1, strETL24RepDir) == false)
			{
				throw (new Exception("DataNature/E ver.3 ETL機能オプション のリポジトリ情報の取得に失敗しました。"));
			}
			// アクセスを開放するために、ファイルを削除する。
			File.Delete(this.m_strPathRepList24);

			// リポジトリを解除する。
			EExecuteVersion eVersion = this.m_eExecuteVersion;
			// Writes the field directly, bypassing the ExecuteVersion setter, which would refuse
			// when 5.0 is not installed. The finally restores the caller's version even if
			// ClearRep throws.
			this.m_eExecuteVersion = EExecuteVersion.V3;
			try { nResult = this.ClearRep(); } finally { this.m_eExecuteVersion = eVersion; }
			// After the restore, ErrorMessage still holds the standard error from RepUpdate.
			if (nResult != 0)
			{
				throw (new Exception(this.ErrorMessage));
			}

			// Source is <2.4 repository dir>\<2.4 name> and target is <3.1 repository dir>\<3.1
			// name>.
			var strOldPath = Path.Combine(strETL24RepDir.ToString(), CWahaWrapper.WAHA_DneRpository24);
			var strNewPath = Path.Combine(strETL31RepDir.ToString(), CWahaWrapper.WAHA_DneRpository31);
			// 変換先のリポジトリ名が存在する場合、退避しておく。
			if (Directory.Exists(strNewPath) == true)
			{
				var dir = new DirectoryInfo(strNewPath);
				// The backup name is the 3.1 repository name, an underscore and 14 digits in
				// yyyyMMddHHmmss form, so repeated conversions get distinct folders as long as
				// they fall in different seconds.
				var strDirName = "DataNature_ETL31_" + DateTime.Now.ToString("yyyyMMddHHmmss");

				// Moving the old folder aside means CopyDirectory below finds no target, creates
				// it and copies every file with overwrite on.
				dir.MoveTo(Path.Combine(strETL31RepDir.ToString(), strDirName));
			}

			// コピー実施
			CWahaWrapper.CopyDirectory(strOldPath, strNewPath, false);

			// リポジトリを登録する。
			this.m_eExecuteVersion = EExecuteVersion.V3;
			// Registration also runs under V3 with the same restore-in-finally pattern, because
			// GetRepogitry and GetWahaInfo must point at 3.1.
			try { nResult = this.RegisterRep(strNewPath); } finally { this.m_eExecuteVersion = eVersion; }
			if (nResult != 0)
			{
				throw (new Exception(this.ErrorMessage));
			}

			// This runs after the version has been restored, so the job list comes from the
			// caller's active version, not necessarily from 3.1.
			nResult = this.ExecuteJobList(true, this.m_strPathJobList);
			if (nResult != 0)
			{
				throw (new Exception("ジョブリストファイルの作成に失敗しました。"));
			}

			if (this.ReadJobListFile() == false)
			{
				throw (new Exception("ジョブリストファイルの読み込みに失敗しました。"));
			}

			return (true);
		}

		/// <summary>
		/// WAHA! Transformer / DataNature Smart
		/// </summary>
		public int ExecuteVTHelp()
		{
			// The help file must exist for the active version; it is then opened without waiting.
			if (this.GetWahaExists() == false || File.Exists(this.GetWahaInfo().PathVTHelp) == false)
			{
				// 説明 :
				//   WAHA! Transformer、または、DataNature Smart がインストールされていないため、プロセスの実行に失敗しました。
				//   WAHA! Transformer、または、DataNature Smart がインストールされていることを確認してください。
				this.m_nErrorCode = (int)CWahaWrapper.EErrorCode.FAILED_CHECK_ExecuteVTHelp;
				return this.m_nErrorCode;
			}

			// 注意 :
			//   ProcessStartInfo を使用する場合、argument のみを指定した場合、StartInfo.Filename に Environment.SystemDirectory が
			//   付いてしまう。
			string strCmd = null;

			return this.Execute(false, this.GetWahaInfo().PathVTHelp, strCmd);
		}

		/// <summary>
		/// Builds &lt;CommonApplicationData&gt;\fenterex\DataNature Smart
		/// v3\Server\ETL\JobList.txt. CreateDirectory does nothing when the folder already exists
		/// and otherwise creates every missing level.
		/// </summary>
		private string GetJobListaPath()
		{
			String sPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
				, @"fenterex\DataNature Smart v3\Server\ETL\");
			Directory.CreateDirectory(sPath);
			
			return(Path.Combine(sPath, CWahaWrapper.WAHA_FILE_JobList));
		}

		/// <summary>
		/// Same folder as GetJobListaPath; only the file name differs. The 31 and 24 helpers below
		/// follow the same pattern.
		/// </summary>
		private string GetRepListaPath50()
		{
			String sPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
				, @"fenterex\DataNature Smart v3\Server\ETL\");
			Directory.CreateDirectory(sPath);
			
			return(Path.Combine(sPath, CWahaWrapper.WAHA_FILE_RepList50));
		}

		private string GetRepListaPath31()
		{
			String sPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
				, @"fenterex\DataNature Smart v3\Server\ETL\");
			Directory.CreateDirectory(sPath);

			return (Path.Combine(sPath, CWahaWrapper.WAHA_FILE_RepList31));
		}

		private string GetRepListaPath24()
		{
			String sPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
				, @"fenterex\DataNature Smart v3\Server\ETL\");
			Directory.CreateDirectory(sPath);

			return (Path.Combine(sPath, CWahaWrapper.WAHA_FILE_RepList24));
		}

		/// <summary>
		/// Forwards directly; ReadJobListFile sets the same value itself before reading.
		/// </summary>
		public void SetJobListFile(string strValue)
		{
			CImportDnhSvrMngr_ETL.SetJobListFile(strValue);
		}
		public bool ReadJobListFile()
		{
			// The list file is set before it is generated or read, so the read always targets
			// m_strPathJobList.
			CImportDnhSvrMngr_ETL.SetJobListFile(this.m_strPathJobList);

			// A missing file is regenerated first. The exit code of that run is not checked here;
			// the read below decides the result.
			if (File.Exists(this.m_strPathJobList) == false)
			{
				// ジョブリストファイルを作成する。
				this.ExecuteJobList(true, this.m_strPathJobList);
			}

			return CImportDnhSvrMngr_ETL.ReadJobListFile();
		}

		public uint GetRowCount()
		{
			return CImportDnhSvrMngr_ETL.GetRowCount();
		}

		/// <summary>
		/// Row accessors forward directly to CImportDnhSvrMngr_ETL and need ReadJobListFile to have
		/// succeeded first. pszBuffer receives the text, and ushSize is passed on unchanged.
		/// </summary>
		public bool GetID(uint unRecNo, StringBuilder pszBuffer, ushort ushSize)
		{
			return CImportDnhSvrMngr_ETL.GetID(unRecNo, pszBuffer, ushSize);
		}

		public bool GetJobPath(uint unRecNo, StringBuilder pszBuffer, ushort ushSize)
		{
			return CImportDnhSvrMngr_ETL.GetJobPath(unRecNo, pszBuffer, ushSize);
		}

		public bool GetJobPathByID(uint ulID, StringBuilder pszBuffer, ushort ushSize)
		{
			return CImportDnhSvrMngr_ETL.GetJobPathByID(ulID, pszBuffer, ushSize);
		}

		/// <summary>
		/// With fCutYen, one leading backslash is dropped after a successful lookup. Example:
		/// "\Sales\Daily" becomes "Sales\Daily"; a path without a leading backslash is left as is.
		/// </summary>
		public bool GetJobPathByID(uint ulID, StringBuilder pszBuffer, ushort ushSize, bool fCutYen)
		{
			bool fResult = this.GetJobPathByID(ulID, pszBuffer, ushSize);

			if (fResult == true)
			{
				if (fCutYen == true)
				{
					if (pszBuffer[0] == '\\')
					{
						pszBuffer.Remove(0, 1);
					}
				}
			}

			return fResult;
		}

		public bool GetDateTime(uint unRecNo, StringBuilder pszBuffer, ushort ushSize)
		{
			return CImportDnhSvrMngr_ETL.GetDateTime(unRecNo, pszBuffer, ushSize);
		}

		public DateTime ConvertWahaDate(string strValue)
		{
			// yyyyMMddHHmmss
			DateTime date = new DateTime();
			// Only exactly 14 digits in yyyyMMddHHmmss order parse. Anything else, for example a
			// 12-digit value without seconds, or null, returns DateTime.MinValue rather than
			// throwing.
			if (DateTime.TryParseExact(strValue, "yyyyMMddHHmmss", null, DateTimeStyles.None, out date) == false)
			{
				date = DateTime.MinValue;
			}

			return date;
		}

		public string GetJobRunCommand(string strJobName, int nDataCount)
		{
			// Result shape: " /X <key> /C <repository>;<user>;<password>;<job> /R 0 /N 0 /S /N
			// <count>". The string is only built, not run; the repository follows the active
			// version.
			string strResult = string.Format ("{0}{1}", WAHA_ExcecCommand, WAHA_ExcecKey);
			strResult += string.Format (WAHA_JobRunCommand, this.GetRepogitry(), WAHA_DneUser, WAHA_DnePassword, strJobName, nDataCount);

			return (strResult);
		}

		/// <summary>
		/// WtgJl のエラーコード
		/// </summary>
		public string GetWtgjlErrorMessage(int nErrorCode)
		{
			string strResult;

			// Maps the tool's exit codes to Japanese messages. 101 and 201 share one text, and any
			// unlisted code gives a generic message that includes the number.
			switch (nErrorCode)
			{
				case 0: strResult = "正常に終了しました。"; break;
				case 1: strResult = "予想外のエラーが発生しました。"; break;
				case 2: strResult = "Waha! Transformer初期化エラーが発生しました。"; break;
				case 11: strResult = "ライセンスエラーが発生しました。"; break;
				case 101: strResult = "引数のフォーマットエラーが発生しました。"; break;
				case 201: strResult = "引数のフォーマットエラーが発生しました。"; break;
				case 301: strResult = "ファイルのオープンでエラーが発生しました。"; break;
				case 302: strResult = "ファイルの書き込みエラーが発生しました。"; break;
				case 401: strResult = "リポジトリへのログインに失敗しました。"; break;
				case 402: strResult = "存在しないリポジトリが指定されました。"; break;
				case 403: strResult = "リポジトリ情報のロードに失敗しました。"; break;
				default: strResult = string.Format("未定義のエラーが発生しました({0})。", nErrorCode); break;
			}

			return (strResult);
		}

		/// <summary>
		/// JobRun のエラーコード
		/// </summary>
		public string GetJobRunErrorMessage(int nErrorCode)
		{
			string strResult;

			// JobRun exit codes map the same way; an unlisted code, including a negative pre-check
			// code, gives the generic message with the number.
			switch (nErrorCode)
			{
				case 0: strResult = "ジョブの実行が正常終了しました。"; break;
				case 4002: strResult = "関数(内部)の呼び出しに失敗しました。"; break;
				case 4003: strResult = "関数(System)の呼び出しに失敗しました。"; break;
				case 4004: strResult = "指定されたジョブが登録されていません。指定した内容を確認してください。"; break;
				case 4005: strResult = "指定されたリポジトリ名が登録されていません。指定した内容を確認してください。"; break;
				case 4008: strResult = "既に実行しています。現在実行している処理を中断するか、現在の状態を確認してください。"; break;
				case 4009: strResult = "ジョブの実行が警告終了しました。"; break;
				case 4010: strResult = "ジョブの実行が異常終了しました。"; break;
				case 4011: strResult = "ジョブの実行がキャンセル終了しました。"; break;
				case 4013: strResult = "コマンドラインパラメータ設定に誤りがあります。"; break;
				case 4014: strResult = "文字列リソースファイルが存在しません。ファイルを確認してください。"; break;
				case 4018: strResult = "ライセンス違反です。ライセンスがないか、ライセンスで許されたCPU数を超えている可能性があります。"; break;
				case 4019: strResult = "試使用期限が過ぎています。"; break;
				case 4020: strResult = "ジョブの設定に誤りがあるため実行を中止します。"; break;
				case 4023: strResult = "ログインに失敗しました。関数(内部)のエラーコードは以下の通りです。"; break;
				case 4024: strResult = "この製品ではジョブの直接実行は出来ません。Designerを利用してください。"; break;
				case 4025: strResult = "SQLFormat.iniの読み込みに失敗しました。"; break;
				default: strResult = string.Format("未定義のエラーが発生しました({0})。", nErrorCode); break;
			}

			return (strResult);
		}

		/// <summary>
		/// ディレクトリを、指定した位置にコピーする。
		/// </summary>
		public static void CopyDirectory(string strSourcePath, string strDestPath, bool fOverwrite)
		{
			// When the target is missing it is created with the source folder's attributes, and
			// overwrite is forced on. That forced value also flows into the recursive calls below.
			if (Directory.Exists(strDestPath) == false)
			{
				Directory.CreateDirectory(strDestPath);

				File.SetAttributes(strDestPath, File.GetAttributes(strSourcePath));
				fOverwrite = true;
			}

			if (fOverwrite == true)
			{
				// すべてのファイルにおいて、とにかく、上書きコピーを実施する。
				foreach (string sourceFile in Directory.GetFiles(strSourcePath))
				{
					string destFile = Path.Combine(strDestPath, Path.GetFileName(sourceFile));

					// File.Copy with overwrite fails on a read-only target, so the ReadOnly bit is
					// cleared first and the other attributes are kept.
					if (File.Exists(destFile))
					{
						// コピー先のファイルが読み取り専用だった場合
						FileAttributes fa = File.GetAttributes(destFile);
						if ((fa & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
						{
							// 読み取り専用をはずす。
							File.SetAttributes(destFile, fa & ~FileAttributes.ReadOnly);
						}
					}

					// fOverwrite is always true in this branch, so existing files are replaced.
					File.Copy(sourceFile, destFile, fOverwrite);
				}
			}
			else
			{
				// 未コピーのみコピーを実施する。
				foreach (string sourceFile in Directory.GetFiles(strSourcePath))
				{
					string destFile = Path.Combine(strDestPath, Path.GetFileName(sourceFile));
					// Without overwrite, only files missing from the target are copied and
					// existing ones are left untouched. Example: a source holding a.txt and b.txt,
					// against a target already holding a.txt, copies only b.txt.
					if (File.Exists(destFile) == false)
					{
						File.Copy(sourceFile, destFile, fOverwrite);
					}
				}
			}

			// コピー元のディレクトリにあるディレクトリについて、再帰を呼び出す。
			// その後、コピーを実施する。
			foreach (string sourceDir in Directory.GetDirectories(strSourcePath))
			{
				// Each subdirectory maps to the same name under the target. A subdirectory missing
				// from the target is created by the recursive call, which forces overwrite for its
				// own contents.
				string destDir = Path.Combine(strDestPath, Path.GetFileName(sourceDir));
				CopyDirectory(sourceDir, destDir, fOverwrite);
			}
		}
	}
}
