/*
 * Holds the settings parsed from the command line and passes them to CManagedFilterMngr, which
 * does the condition building and filtering. AnalysisParameter must run first: it resets the
 * fields, takes the target path from the first argument and the rest as key/value options, checks
 * that the options form an allowed combination, and sets the lock file directory. The Build
 * methods and ExecFilter then hand the stored paths, password and group list to the single manager
 * instance created in the constructor. ExecFilter reports success only when both file result codes
 * are zero.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// データファイルにフィルター処理を実施して 結果ファイルと同じ件数フォルダを出力するクラスです。
	/// </summary>
	internal class CFilter
	{
		#region フィールド(public定数)

		/// <summary>
		/// 起動時の引数のキー文字列(動作モード)
		/// </summary>
		public const string OPTIONKEY_MODE = "-MODE";
		/// <summary>
		/// 起動時の引数のキー文字列(パスワード)
		/// </summary>
		public const string OPTIONKEY_PASSWORD = "-PASSWORD";
		/// <summary>
		/// 起動時の引数のキー文字列(出力件数ファイルパス)
		/// </summary>
		public const string OPTIONKEY_OUTPUT = "-OUTPUT";
		/// <summary>
		/// 起動時の引数のキー文字列(ロックファイル生成ディレクトリパス)
		/// </summary>
		public const string OPTIONKEY_TMPDIR = "-TMPDIR";
		/// <summary>
		/// 起動時の引数のキー文字列(フィルター条件ファイル(CSVなし))
		/// </summary>
		public const string OPTIONKEY_FLTTMPFILE = "-FLTTMPFILE";
		/// <summary>
		/// 起動時の引数のキー文字列(フィルター条件ファイル(CSVあり))
		/// </summary>
		public const string OPTIONKEY_FLTDATAFILE = "-FLTDATAFILE";
		/// <summary>
		/// 起動時の引数のキー文字列(自動フィルターファイル)
		/// </summary>
		public const string OPTIONKEY_AUTOFLTFILE = "-AUTOFLTFILE";
		/// <summary>
		/// 起動時の引数のキー文字列(グループIDリスト)
		/// </summary>
		public const string OPTIONKEY_GRPIDLIST = "-GRPIDLIST";

		/// <summary>
		/// 動作モード：データフィルター
		/// </summary>
		public const string MODE_NORMAL = "データフィルター";
		/// <summary>
		/// 動作モード：該当件数の確認
		/// </summary>
		public const string MODE_CHECK_RECCNT = "該当件数の確認";
		/// <summary>
		/// 動作モード：不明
		/// </summary>
		public const string MODE_UNKNOWN = "不明";

		/// <summary>
		/// エラーメッセージ文字列：起動パラメータ
		/// </summary>
		public const string MSG_ERR_ARGUMENT = "起動パラメータが不正です。";
		/// <summary>
		/// エラーメッセージ文字列：パスワード
		/// </summary>
		public const string MSG_ERR_PASSWORD = "XDSFのパスワードが不正です。";
		/// <summary>
		/// エラーメッセージ文字列：対象データ(フィルター条件なし)
		/// </summary>
		public const string MSG_ERR_FILTER_DATA = "禁止されたフィルター条件なしが指定されました。";
		/// <summary>
		/// エラーメッセージ文字列：例外
		/// </summary>
		public const string MSG_ERR_EXCEPTION = "例外が発生しました。";
		/// <summary>
		/// 起動パラメータ文字列
		/// </summary>
		public const string STR_ARGUMENT = "起動パラメータ：\n";

		/// <summary>
		/// フィルター実施モード
		/// </summary>
		public enum EMode : int
		{
			/// <summary>
			/// 0001 : データフィルター
			/// </summary>
			MODE_NORMAL			= 1,
			/// <summary>
			/// 0010 : 該当件数の確認
			/// </summary>
			MODE_CHECK_RECCNT	= 2
		}

		#endregion	// フィールド(public定数)

		#region プロパティ(public)

		/// <summary>
		/// Operation mode chosen by -MODE; MODE_NORMAL unless AnalysisParameter reads a valid mode
		/// value.
		/// </summary>
		public EMode Mode
		{
			get{ return this.m_enMode; }
		}

		/// <summary>
		/// 検索対象となるデータファイルのパスを返します。
		/// </summary>
		public string TargetDataFilePath
		{
			get{ return this.m_strTargetDataFilePath; }
		}

		/// <summary>
		/// 絞り込み条件をブラウザ上で入力するモード用のデータファイルのパスを返します。
		/// </summary>
		public string NarrowCndTmpFilePath
		{
			get{ return this.m_strNarrowCndTmpFilePath; }
		}

		/// <summary>
		/// 絞り込み条件をファイルで入力するモード用のデータファイルのパスを返します。
		/// </summary>
		public string NarrowCndDataFilePath
		{
			get{ return this.m_strNarrowCndDataFilePath; }
		}

		/// <summary>
		/// 自動フィルターファイルの出力先パスを返します。
		/// </summary>
		public string AutoFilterFilePath
		{
			get{ return this.m_strAutoFilterFilePath; }
		}

		/// <summary>
		/// 出力対象とするサブグループIDのリストを返します。
		/// </summary>
		public List<ulong> GroupIDList
		{
			// Returns a new copy, so callers cannot change the stored IDs; null when no valid
			// -GRPIDLIST was parsed.
			get{ return (this.m_lstulGroupIDList != null) ? new List<ulong>( this.m_lstulGroupIDList ) : null; }
		}

		/// <summary>
		/// 対象としたストリーム上に存在する各セグメントの件数を記録したインデックスデータファイル(拡張子 '.xdnf')のパスを返します。
		/// 出力先が未指定の場合は null を返します。
		/// </summary>
		public string OutputFilePath
		{
			get{ return this.m_strOutputFilePath; }
		}

		#endregion	// プロパティ(public)

		#region フィールド(private)

		/// <summary>
		/// 検索対象となるデータファイルのパス
		/// </summary>
		private string m_strTargetDataFilePath;
		/// <summary>
		/// 検索対象となるデータファイルのパスワード(ワイルドカード想定)
		/// </summary>
		private string m_strTargetDataFilePassword;
		/// <summary>
		/// 絞り込み条件をブラウザ上で入力するモード用のデータファイルのパス
		/// </summary>
		private string m_strNarrowCndTmpFilePath;
		/// <summary>
		/// 絞り込み条件をファイルで入力するモード用のデータファイルのパス
		/// </summary>
		private string m_strNarrowCndDataFilePath;
		/// <summary>
		/// 自動フィルターファイルの出力先パス
		/// </summary>
		private string m_strAutoFilterFilePath;
		/// <summary>
		/// 出力対象とするサブグループIDのリスト
		/// </summary>
		private List<ulong> m_lstulGroupIDList;
		/// <summary>
		/// 対象としたストリーム上に存在する各セグメントの件数を記録したインデックスデータファイル(拡張子 '.xdnf')のパス
		/// 出力先が未指定の場合は null となる
		/// </summary>
		private string m_strOutputFilePath;
		/// <summary>
		/// ロックファイル生成ディレクトリパス
		/// 省略時は Windows の一時フォルダ
		/// </summary>
		private string m_strTmpDirPath;
		/// <summary>
		/// フィルター管理クラスのインスタンス
		/// </summary>
		private CManagedFilterMngr m_filterMngr;
		/// <summary>
		/// 動作モード
		/// </summary>
		private EMode m_enMode = EMode.MODE_NORMAL;

		#endregion	// フィールド(private)

		#region 構築・破棄

		/// <summary>
		/// クラスの初期化を行います。
		/// </summary>
		public CFilter()
		{
			// フィルター管理クラスのインスタンスを生成
			this.m_filterMngr = new CManagedFilterMngr();
		}

		#endregion	// 構築・破棄

		#region メソッド(public)

		/// <summary>
		/// コマンドライン引数で入力された入力値を解析します。
		/// </summary>
		/// <param name="strParamArr">コマンドライン引数で入力された入力値のリスト</param>
		/// <returns>処理結果(true = 成功, false = 失敗)</returns>
		/// <remarks>
		/// - コマンドライン引数の入力値を下記の順序で指定します。
		/// -- 1.対象データファイルのパス(絶対パス)
		/// -- 2.フィルター実施モード
		/// -- 3.対象データファイルのパスワード(省略可)
		/// -- 4.絞り込み条件をブラウザ上で入力したデータファイルのパス(絶対パス) (省略可)
		/// -- 5.絞り込み条件をファイルで入力したデータファイルのパス(絶対パス) (省略可)
		/// -- 6.出力件数ファイルの出力先パス(絶対パス) (省略可)
		/// -- 7.ロックファイル生成ディレクトリパス(絶対パス) (省略可)
		/// -- 8.自動フィルターファイルの出力先パス(絶対パス) (省略可)
		/// -- 9.グループIDリスト (省略可)
		/// </remarks>
		public bool AnalysisParameter( string[] strParamArr )
		{
			// ** 戻り値 **
			bool	bRet = false;
			// *************

			// **********************************
			// * パラメータが未指定ならば解析をしない
			// **********************************
			if ( strParamArr.Length >= 3 ) {
				// 4 : 出力件数ファイルの出力先パスの有無
				bool	IsOutputFile = false;
				// 5 : フィルター条件ファイル(CSVなし)
				bool	IsFltTmpFile = false;
				// 6 : フィルター条件ファイル(CSVあり)
				bool	IsFltDataFile = false;
				// 7 : 自動フィルターファイル
				bool	IsAutoFltFile = false;
				// 8 : グループIDリスト
				bool	IsGrpIDList = false;
				// 現在のインスタンスの初期化
				// - ** 動作モード **
				m_enMode = EMode.MODE_NORMAL;
				// - ** 対象データファイルのパス **
				m_strTargetDataFilePath = null;
				// - ** 対象データファイルのパスワード(ワイルドカード想定) **
				m_strTargetDataFilePassword = null;
				// - ** 絞り込み条件をブラウザ上で入力するモード用のデータファイルのパス **
				m_strNarrowCndTmpFilePath = null;
				// - ** 絞り込み条件をファイルで入力するモード用のデータファイルのパス **
				m_strNarrowCndDataFilePath = null;
				// - ** 自動フィルターファイルの出力先パス **
				m_strAutoFilterFilePath = null;
				// - ** 出力対象とするサブグループIDのリスト **
				m_lstulGroupIDList = null;
				// - ** 出力件数ファイルの出力先パス **
				m_strOutputFilePath = null;
				// - ** ロックファイル生成ディレクトリパス **
				m_strTmpDirPath = Path.GetTempPath();

				// 1 : 対象データファイルのパス(絶対パス)
				m_strTargetDataFilePath = strParamArr[0];

				// ** 2番目以降の引数をオプションとして解析する **
				uint	uiIdx;

				// Each token after the first is compared with the keys; a key takes the next token
				// as its value by pre-incrementing the index, so that value is not read as a key.
				// Unknown tokens are skipped, and a repeated key overwrites the earlier value.
				for ( uiIdx = 1; uiIdx < strParamArr.Length; uiIdx++ ) {
					string	strParam = strParamArr[ uiIdx ];
					switch ( strParam ) {
					// 絞り込み条件をブラウザ上で入力モード用のデータファイルのパス
					case OPTIONKEY_FLTTMPFILE:
						// A key in last place has no value, so it is ignored and its flag stays
						// false; the same guard is used for every key below.
						if ( ( uiIdx + 1 ) < strParamArr.Length ) {
							m_strNarrowCndTmpFilePath = strParamArr[ ++uiIdx ];
							IsFltTmpFile = true;
						}
						break;
					// 絞り込み条件をファイルで入力モード用のデータファイルのパス
					case OPTIONKEY_FLTDATAFILE:
						if ( ( uiIdx + 1 ) < strParamArr.Length ) {
							m_strNarrowCndDataFilePath = strParamArr[ ++uiIdx ];
							IsFltDataFile = true;
						}
						break;
					// 自動フィルターファイルの出力先パス
					case OPTIONKEY_AUTOFLTFILE:
						if ( ( uiIdx + 1 ) < strParamArr.Length ) {
							m_strAutoFilterFilePath = strParamArr[ ++uiIdx ];
							IsAutoFltFile = true;
						}
						break;
					// 出力対象とするサブグループIDのリスト
					case OPTIONKEY_GRPIDLIST:
						if ( ( uiIdx + 1 ) < strParamArr.Length ) {
							uint		uiSplIdx = 0;
							ulong		ulTmpGrpID = 0;
							string[]	strSplArr;

							m_lstulGroupIDList = new List<ulong>();
							// The value is split on commas and every part must parse as ulong:
							// "10,20" gives [10, 20], while "10,x" or an empty value fails on a
							// part.
							strSplArr = strParamArr[ ++uiIdx ].Split( new char[] { ',' } );
							for ( uiSplIdx = 0; uiSplIdx < strSplArr.Length; uiSplIdx++ ) {
								if ( ulong.TryParse( strSplArr[ uiSplIdx ], out ulTmpGrpID ) ) {
									m_lstulGroupIDList.Add( ulTmpGrpID );
								} else {
									break;
								}
							}

							// The loop leaves early only on a parse failure, so an index equal to
							// the part count means all parts were valid; otherwise the partial
							// list is dropped and the option counts as absent.
							if ( uiSplIdx >= strSplArr.Length ) {
								IsGrpIDList = true;
							} else {
								m_lstulGroupIDList = null;
								IsGrpIDList = false;
							}
						}
						break;
					// 2 : フィルター実施モード
					case OPTIONKEY_MODE:
						if ( ( uiIdx + 1 ) < strParamArr.Length ) {
							uint	uiTmpMode = 0;
							if ( uint.TryParse(strParamArr[ ++uiIdx ], out uiTmpMode) ) {
								// switch文の変数制約を解除するために一時変数へ一度格納します。
								EMode	enTmpMode = (EMode)(uiTmpMode + (uint)1);
								switch ( enTmpMode ) {
								case EMode.MODE_NORMAL:
									m_enMode = EMode.MODE_NORMAL;
									break;
								case EMode.MODE_CHECK_RECCNT:
									m_enMode = EMode.MODE_CHECK_RECCNT;
									break;
								}
							}
						}
						break;
					// 3 : 対象データファイルのパスワード(ワイルドカード想定)
					case OPTIONKEY_PASSWORD:
						if ( (uiIdx + 1) < strParamArr.Length ) {
							string	strTmpPassword = strParamArr[ ++uiIdx ];
							// An empty password is ignored, so the stored password stays null.
							if ( strTmpPassword.Length > 0 ) {
								m_strTargetDataFilePassword = strTmpPassword;
							}
						}
						break;
					// 出力件数ファイルの出力先パス
					case OPTIONKEY_OUTPUT:
						if ( (uiIdx + 1) < strParamArr.Length ) {
							m_strOutputFilePath = strParamArr[ ++uiIdx ];
							IsOutputFile = true;
						}
						break;
					// ロックファイル生成ディレクトリパス
					case OPTIONKEY_TMPDIR:
						if ( ( uiIdx + 1 ) < strParamArr.Length ) {
							// Replaces the Path.GetTempPath default set above; it has no flag
							// because this option is never required.
							m_strTmpDirPath = strParamArr[ ++uiIdx ];
						}
						break;
						
					}
				}

				// 走る条件
				// - モードがフィルター実施モードか
				// - モードが該当件数の確認か
				if ( ( ( m_enMode == EMode.MODE_NORMAL )    &&
					   	IsOutputFile ) ||
					 ( m_enMode == EMode.MODE_CHECK_RECCNT ) ) {
					// - モードが絞り込み条件指定なし(両方のオプションを指定していない)か
					if ( ( IsFltTmpFile && IsFltDataFile ) ||
						 ( ( IsFltTmpFile == false ) && ( IsFltDataFile == false ) ) ) {
						// - モードが自動フィルター出力なし(両方のオプションを指定していない)か
						if ( ( IsAutoFltFile && IsGrpIDList ) ||
							 ( ( IsAutoFltFile == false ) && ( IsGrpIDList == false ) ) ) {
							// → パラメータの解析成功
							if ( ( IsFltTmpFile && IsFltDataFile ) ||
								 ( IsAutoFltFile && IsGrpIDList ) ) {
								// Reached only when normal mode has -OUTPUT or the mode is the
								// count check, the two condition files are given both or neither,
								// the automatic filter path and a valid group list are given both
								// or neither, and at least one of those pairs is present. Example:
								// a target path, "-MODE 1" and only -FLTTMPFILE fails. The lock
								// file directory is passed on only on success.
								CImportHelper.SetServerTmpDirPath( this.m_strTmpDirPath );
								bRet = true;
							}
						}
					}
				}
			}

			// False also when fewer than three arguments are given, in which case no field is
			// reset.
			return bRet;
		}

		/// <summary>
		/// コマンドライン引数で入力された絞り込み条件をブラウザ上で入力モード用のデータファイルを読み込んで、
		/// フィルター条件を作成します。
		/// </summary>
		/// <returns>処理結果</returns>
		public CImportHelper.EMthRetOfReadXML BuildFilterTmp()
		{
			// The path passed is null when -FLTTMPFILE was not given.
			return this.m_filterMngr.BuildFilterTmp( this.m_strNarrowCndTmpFilePath );
		}

		/// <summary>
		/// コマンドライン引数で入力された絞り込み条件をファイル読み込みモード用のデータファイルを読み込んで、
		/// フィルター条件を作成します。
		/// </summary>
		/// <returns>処理結果</returns>
		public CImportHelper.EMthRetOfReadXML BuildFilterData()
		{
			return this.m_filterMngr.BuildFilterData( this.m_strNarrowCndDataFilePath );
		}

		/// <summary>
		/// コマンドライン引数で入力された自動フィルターの作成条件を元に自動フィルターデータを生成します。
		/// </summary>
		/// <returns>処理結果</returns>
		public CImportHelper.EMthRetOfReadXML BuildAutoFilter()
		{
			// Passes the stored list itself, not the copy that the GroupIDList property returns.
			return this.m_filterMngr.BuildAutoFilter( this.m_strAutoFilterFilePath, this.m_lstulGroupIDList );
		}

		/// <summary>
		/// フィルター処理を実施して該当件数ファイル(拡張子 '.xdnf')を出力します。
		/// </summary>
		/// <param name="unHitRecCnt">[OUT] 該当件数</param>
		/// <param name="unTargetDataFileRet">[OUT] 対象データファイルを開くときの実施結果(0 = 成功, 0以外 = 失敗)</param>
		/// <param name="unOutputFileRet">[OUT] 出力ファイルを開くときの実施結果(0 = 成功, 0以外 = 失敗)</param>
		/// <returns>処理結果(true = 成功, false = 失敗)</returns>
		/// <remarks>
		/// - unTargetDataFileRet及び、unOutputFileRetはWindowsシステムコードです。
		/// UINT32サイズ(0x00000000 to 0xffffffff)の範囲です。
		/// </remarks>
		public bool ExecFilter( ref uint unHitRecCnt,
								ref uint unTargetDataFileRet,
								ref uint unOutputFileRet )
		{
			// Both codes are cleared first so a value left in the caller's variables is not taken
			// as a failure.
			unTargetDataFileRet	= 0;
			unOutputFileRet		= 0;

			switch ( this.m_enMode ) {
			case EMode.MODE_NORMAL:
				// Normal mode works on the target and output files, and the manager fills both
				// result codes through the ref parameters.
				this.m_filterMngr.ExecFilter( this.m_strTargetDataFilePath,
											  this.m_strTargetDataFilePassword,
											  this.m_strOutputFilePath,
											  ref unHitRecCnt,
											  ref unTargetDataFileRet,
											  ref unOutputFileRet );
				break;
			case EMode.MODE_CHECK_RECCNT:
				// The count check has no output file: this overload returns the target file code,
				// and the output code stays 0.
				unTargetDataFileRet = this.m_filterMngr.ExecFilter( this.m_strTargetDataFilePath,
																	this.m_strTargetDataFilePassword,
																	ref unHitRecCnt );
				break;
			}

			// Success is judged only from the two codes; a non-zero target code gives false, and
			// Program then reports that code against the target path.
			return ( ( unTargetDataFileRet == 0 &&
					   unOutputFileRet == 0 )
					 ? true
					 : false );
		}

		#endregion	// メソッド(public)
	}
}
