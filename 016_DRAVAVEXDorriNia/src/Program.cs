/*
 * Runs the command-line filter once and reports the result through the process exit code. Main
 * hides the password in a copy of the arguments for logging and lets CFilter parse them. It then
 * builds the filter conditions from the two condition files when both are given, builds the
 * automatic filter file when a path and group list are given, and finally runs the filter, each
 * step running only when the earlier ones returned MRRX_ERR_NONE. A non-negative exit code is the
 * hit count, and every negative code is also written to the system log with the message and path
 * of the failing step.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	static class Program
	{
		#region プロパティ(public定数)

		/// <summary>
		/// XDSFパスワードエラー
		/// </summary>
		public const int EXITCODE_ERR_XDSF_PASSWORD	= -1;
		/// <summary>
		/// 禁止されたフィルター条件なしの指定
		/// </summary>
		public const int EXITCODE_ERR_FILTER_DATA	= -2;
		/// <summary>
		/// フィルター条件(ブラウザ用)の生成エラー
		/// </summary>
		public const int EXITCODE_ERR_BUILD_FILTERTMP	= -100;
		/// <summary>
		/// フィルター条件(ファイル用)の生成エラー
		/// </summary>
		public const int EXITCODE_ERR_BUILD_FILTERDATA	= -101;
		/// <summary>
		/// 自動フィルターファイルの生成エラー
		/// </summary>
		public const int EXITCODE_ERR_BUILD_AUTOFILTER	= -102;
		/// <summary>
		/// その他のエラー
		/// </summary>
		public const int EXITCODE_ERR_OTHERS		= unchecked( (int)0x80000000 );

		#endregion	// プロパティ(public定数)

		#region イベント処理

		/// <summary>
		/// アプリケーションのメインエントリーポイントです。
		/// </summary>
		[STAThread]
		static int Main( string[] strArgsArr )
		{
			// ** 戻り値 **
			int		iExitCode = EXITCODE_ERR_OTHERS;
			// *************
			// ** ログ用変数 **
			// - ** 起動パラメータ **
			string					strArgument;
			// - ** メッセージ **
			string					strMsg;
			// - ** 処理対象 **
			string					strSubject;
			// - ** コマンドラインファイル名 **
			string					strExecFileName;
			// ****************
			uint				unHitRecCnt			= 0;
			// Both stay 0 unless ExecFilter fails; the first non-zero one decides which file the
			// error message names.
			uint				unTargetDataFileRet	= 0;
			uint				unOutputFileRet		= 0;

			// ログ出力用にパスワードを伏せた起動パラメータを作成
			string[]	strLogArgsArr = (string[])strArgsArr.Clone();
			// The bound stops one short of the end, so a -PASSWORD in last place, which has no
			// value, is left as is; the pre-increment skips the masked value so it is not read as
			// a key. Example: "-PASSWORD abc" becomes "-PASSWORD ****".
			for ( int iArgIdx = 0; iArgIdx < strLogArgsArr.Length - 1; iArgIdx++ ) {
				if ( strLogArgsArr[ iArgIdx ] == CFilter.OPTIONKEY_PASSWORD ) {
					strLogArgsArr[ ++iArgIdx ] = "****";
				}
			}

			// The log fields start with the masked argument list and an unknown mode, and each
			// failing step below overwrites them with its own message and the path it concerns.
			strMsg			= null;
			strArgument	= CFilter.STR_ARGUMENT + string.Join( " ", strLogArgsArr );
			strSubject		= CFilter.MODE_UNKNOWN;
			strExecFileName	= Path.GetFileName( Application.ExecutablePath );

			try {
				// 読み込みの結果：不正な値
				CImportHelper.EMthRetOfReadXML		enRetOfReadXML
					= unchecked( (CImportHelper.EMthRetOfReadXML)( -1 ) );
				// Constructing CFilter also creates its filter manager, which every later Build
				// and Exec call goes through.
				CFilter	clsFilter	= new CFilter();

				// コマンドラインより渡されてきた引数文字列の解析
				if ( clsFilter.AnalysisParameter( strArgsArr ) == false ) {
					// オプション不正
					strMsg = ( CFilter.MSG_ERR_ARGUMENT );
				}
				else {
					// The subject only labels the log entry.
					switch ( clsFilter.Mode ) {
					case CFilter.EMode.MODE_NORMAL:
						strSubject = CFilter.MODE_NORMAL;
						break;
					case CFilter.EMode.MODE_CHECK_RECCNT:
						strSubject = CFilter.MODE_CHECK_RECCNT;
						break;
					}

					// フィルター条件ファイルが指定されているか
					if ( !string.IsNullOrEmpty( clsFilter.NarrowCndTmpFilePath ) &&
						 !string.IsNullOrEmpty( clsFilter.NarrowCndDataFilePath ) ) {

						// - フィルター条件をブラウザ上から入力モード用のファイルを読み込み、
						// フィルター条件を作成
						enRetOfReadXML = clsFilter.BuildFilterTmp();
						// - 作成に失敗したか
						if ( enRetOfReadXML != CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE ) {
							// The enum result is turned into message text, and the argument field
							// is replaced by the condition file path so the log names the file
							// that failed.
							strMsg			= ( CCommon.GetEnumMessage( enRetOfReadXML,
																	  typeof (CImportHelper.EMthRetOfReadXML) ) );
							strArgument	= ( clsFilter.NarrowCndTmpFilePath );
							iExitCode		= ( EXITCODE_ERR_BUILD_FILTERTMP );
						}
						else {
							// - フィルター条件を入力ファイルより入力モード用のファイルを読み込み、
							// フィルター条件を作成
							enRetOfReadXML = clsFilter.BuildFilterData();
							// - 作成に失敗したか
							if ( enRetOfReadXML != CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE ) {
								strMsg			= ( CCommon.GetEnumMessage( enRetOfReadXML,
																		  typeof (CImportHelper.EMthRetOfReadXML) ) );
								strArgument	= ( clsFilter.NarrowCndDataFilePath );
								iExitCode		= ( EXITCODE_ERR_BUILD_FILTERDATA );
							}
						}
					}
					else {
						// 何もしない
						enRetOfReadXML	= CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE;
					}
					
					// フィルター条件が作成された
					if ( enRetOfReadXML == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE ) {
						// 自動フィルターファイルの出力モードか
						if ( (!string.IsNullOrEmpty( clsFilter.AutoFilterFilePath ) ) &&
							 ( clsFilter.GroupIDList != null ) ) {

							// - 自動フィルターファイルを作成
							enRetOfReadXML = clsFilter.BuildAutoFilter();
							// - 作成に失敗したか
							if ( enRetOfReadXML != CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE ) {
								strMsg			= ( CCommon.GetEnumMessage( enRetOfReadXML,
																		  typeof (CImportHelper.EMthRetOfReadXML) ) );
								strArgument	= ( clsFilter.AutoFilterFilePath +
												"\r\n\r\nGroupID: " );
								// Appends the group IDs separated by commas, e.g. IDs 3 and 7 give
								// "GroupID: 3,7"; GroupIDList returns a new copy on each access.
								for ( int i = 0; i < clsFilter.GroupIDList.Count; i++ ) {
									// 出力対象となるサブグループIDリストを出力
									strArgument += ( clsFilter.GroupIDList[ i ].ToString() );
									if ( i < clsFilter.GroupIDList.Count - 1 ) {
										strArgument += ( "," );
									}
								}
								iExitCode		= ( EXITCODE_ERR_BUILD_AUTOFILTER );
							}
						}
						else {
							// 何もしない
							enRetOfReadXML = CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE;
						}
					}

					// 解析に成功したか
					if ( enRetOfReadXML == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE ) {
						// フィルター処理を実施して該当件数ファイル(*.xdnf)を出力
						if ( clsFilter.ExecFilter(  ref unHitRecCnt,
													ref unTargetDataFileRet,
													ref unOutputFileRet ) ) {
							// 正常
							iExitCode = (int)unHitRecCnt;
						}
						else {
							// A failure on the target data file takes priority over one on the
							// output file, and the matching path becomes the log title.
							uint	unTmpRetCode
							= ( (unTargetDataFileRet != 0)
								? unTargetDataFileRet
								: unOutputFileRet );
							string		strTmpTitle
							= ( (unTargetDataFileRet != 0)
								? clsFilter.TargetDataFilePath
								: clsFilter.OutputFilePath );
							StringBuilder	strWinSysCode = new StringBuilder( 1024 );

							// エラー時は対象ファイルパスはタイトルへ乗せる

							// - XDSFパスワード不正か
							if ( unTmpRetCode == CManagedFilterMngr.ERR_INVALID_XDSF_PASSWORD ) {
								strWinSysCode.Append( CFilter.MSG_ERR_PASSWORD );
								iExitCode = ( EXITCODE_ERR_XDSF_PASSWORD );
							}
							// - 禁止されたフィルター条件なしの指定か
							else if ( unTmpRetCode == CManagedFilterMngr.ERR_INVALID_FILTER_DATA ) {
								strWinSysCode.Append( CFilter.MSG_ERR_FILTER_DATA );
								iExitCode = ( EXITCODE_ERR_FILTER_DATA );
							}
							else {
								// Any other code is treated as a Windows system code and formatted
								// into message text in the builder, bounded by its capacity; the
								// exit code stays EXITCODE_ERR_OTHERS so the failure is still
								// logged.
								CImportHelper.FormatMessage( 0x1000, IntPtr.Zero, unTmpRetCode, 0, strWinSysCode, strWinSysCode.Capacity, IntPtr.Zero );
							}

							strMsg			= ( strWinSysCode.ToString() );
							strArgument	= ( strTmpTitle );
						}
					}
				}

				// 異常時はログへ格納(通常動作は結果書き込みで賄います)
				if ( iExitCode < 0 ) {
					// Only negative exit codes are logged, so a successful run writes nothing
					// here; a failed parse also lands here because the exit code is still
					// EXITCODE_ERR_OTHERS.
					SCLog.WriteSystemLog( new CLogClient( CCommonFile.GetLoggingTcpURI() ),
										  60,
										  strExecFileName,
										  strSubject,
										  "エラー",
										  strMsg,
										  strArgument,
										  null );
				}
			}
			catch ( System.Exception ex ) {
				// An exception is logged with the current subject and argument text, and Main then
				// returns whatever exit code had been set before it.
				SCLog.WriteSystemLog( new CLogClient( CCommonFile.GetLoggingTcpURI() ),
									  60,
									  strExecFileName,
									  strSubject,
									  "エラー",
									  CFilter.MSG_ERR_EXCEPTION,
									  strArgument,
									  ex );
			}

			return ( iExitCode );
		}

		#endregion	// イベント処理
	}
}
