/*
 * Reads data-link job settings from the Conec.de3 file in the system folder, turns each record
 * that passes CheckState into a CAppendInfo job, and hands the converted list to the base class
 * for registration. The three overrides are meant to run in order: Load fills m_listJobFrom with
 * CDne3AppendInfo records, Convert walks that list and fills m_listJobTo, and Register creates the
 * APPEND function folder before calling base.Register. A record's Type value decides both which
 * INI keys Load reads and which helper methods Convert calls. The two switches must stay in step
 * when a type is added or changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// データ連結設定情報管理クラス
    /// </summary>
    public class CDne3AppendMngr : VCDne3JobMngr {

        #region [Iniファイル]
		/// <summary>取込タイプキー</summary>
		private			const		string		INI_KEY_Append_Type					= "Type";
		/// <summary>基本ファイルCSV項目名行存在フラグキー</summary>
		private			const		string		INI_KEY_Append_ExistsClmBase		= "ExistsClmBase";
		/// <summary>マスタファイルCSV項目名行存在フラグキー</summary>
		private			const		string		INI_KEY_Append_ExistsClmMaster		= "ExistsClmMaster";
		/// <summary>連結ファイルデータ開始行キー</summary>
		private			const		string		INI_KEY_Append_RecAppend			= "RecAppend";
		/// <summary>基本ファイルパスキー</summary>
		private			const		string		INI_KEY_Append_PathBase				= "PathBase";
		/// <summary>マスタファイルパスキー</summary>
		private			const		string		INI_KEY_Append_PathMaster			= "PathMaster";
		/// <summary>連結ファイルパスキー</summary>
		private			const		string		INI_KEY_Append_PathAppend			= "PathAppend";
		/// <summary>連結対象ファイルパスキー</summary>
		private			const		string		INI_KEY_Append_PathOutput			= "PathOutput";
		/// <summary>基本ファイル連結キー項目番号キー</summary>
		private			const		string		INI_KEY_Append_IdxBase				= "IdxBase";
		/// <summary>マスタファイル連結キー項目番号キー</summary>
		private			const		string		INI_KEY_Append_IdxMaster			= "IdxMaster";
		/// <summary>連結一致タイプキー</summary>
		private			const		string		INI_KEY_Append_TypeMatching			= "TypeMatching";
		/// <summary>連結タイプ順序キー</summary>
		private			const		string		INI_KEY_Append_TypeOrder			= "TypeOrder";
		/// <summary>連結対象項目数キー</summary>
		private			const		string		INI_KEY_Append_CntOutputClms		= "CntOutputClms";

		/// <summary>連結対象項目情報Iniファイル記述用セクション名・・・[SUB**]</summary>
		protected		const		string		INI_KEY_SEC_SUB						= "Sub{0}";

		/// <summary>ファイルタイプ連結設定(INI_KEY)</summary>
		private			const		string		INI_KEY_Append_FileType				= "FileType{0}";
		/// <summary>基本ファイル項目番号連結設定(INI_KEY)</summary>
		private			const		string		INI_KEY_Append_IdxOrg				= "IdxOrg{0}";
        #endregion

        #region [コンストラクタ]
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private CDne3AppendMngr() {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strSystemFolder">システムフォルダー</param>
        /// <param name="cDneSvrDataMngr">登録先DNE実行環境ファイル管理クラス</param>
        /// <param name="tvTargetTreeView">登録先ツリービュー</param>
        /// <param name="DPutLog">ログ出力用デリゲート</param>
        public CDne3AppendMngr(string strSystemFolder, CDneSvrDataMngr cDneSvrDataMngr, TreeView tvTargetTreeView, CDne3ConvertMngr.DPutLog DPutLog)
        : base(strSystemFolder, cDneSvrDataMngr, tvTargetTreeView, DPutLog) {
            // The settings file name is fixed under the system folder; if it does not exist, Load
            // reads nothing and only writes its start and end log lines.
            m_strPathsSystem = Path.Combine(strSystemFolder, "Conec.de3");
        }
        #endregion

        #region [外部メソッド]
        #region [登録元情報読み込み(Load)]
        /// <summary>
        /// 元情報を読み込む
        /// </summary>
        /// <returns>処理結果(true：正常終了、false：異常終了)</returns>
        public override bool Load() {
            // Load returns true on every path shown here. A missing file, a header problem or a
            // failing record is reported only through PutLog, not through the return value.
            bool		bRtn = true;

            // The outer try covers opening the file and reading the header. An exception there
            // ends the read, but the record count and end messages below still run.
            try {
                PutLog("情報", String.Format("データ連結設定の元データの読み込みを開始しました。 {0}", m_strPathsSystem));

                // ファイル存在チェック
                if (File.Exists(m_strPathsSystem)) {
                    // Iniファイル管理クラスインスタンス生成
                    CIniFile		cIni	= new CIniFile(m_strPathsSystem);

                    // ヘッダー情報取得
                    Dictionary<string, string>		dicHeader	= cIni.GetSectionValues(INI_SEC_Headr);

                    // 件数取得
                    if (dicHeader.Count > 0 && dicHeader.ContainsKey(INI_KEY_RecCount)) {
                        // Records are numbered from 1 in the file. With a count of 3, the loop
                        // reads the data sections formatted from INI_SEC_Data with 1, 2 and 3. A
                        // count that converts to 0 runs the loop zero times.
                        int		iMax	= CCommon.ConvertString2int(dicHeader[INI_KEY_RecCount], 0);

                        // 件数分ループ
                        for (int i = 0; i < iMax; i++) {
                            // Each record has its own try, so an exception in one record is logged
                            // with its 1-based number and the loop goes on to the next record.
                            try {
                                // ローカル変数
                                string			strGetData		= "";

                                // 該当データのセクション取得
                                string	strSearchSec	= String.Format(INI_SEC_Data, i + 1);
                                // Records rejected by CheckState or GetCommonInfo just below are
                                // skipped without a log entry and never reach m_listJobFrom.
                                Dictionary<string, string>	dicData	= cIni.GetSectionValues(strSearchSec);

                                // 状態取得チェック (対象外情報は設定しない)
                                if (!CheckState(dicData))	continue;

                                // ジョブ情報インスタンス生成
                                CDne3AppendInfo		cJobInfo	= new CDne3AppendInfo();

                                // 共通情報取得
                                if (!GetCommonInfo(dicData, cJobInfo))	continue;

                                // 取込区分取得
                                if (GetKeyValue(dicData, INI_KEY_Append_Type, out strGetData, "0")) {
                                    // Type decides which keys are read next. Type 0 reads only the
                                    // base, append and output settings. Types 1 to 4 add
                                    // master-file and key-matching settings. A Type outside 0 to 4
                                    // matches no case, so the record is still added with only its
                                    // common info and is then dropped by Convert's default branch.
                                    cJobInfo.Type				= CCommon.ConvertString2int(strGetData, 0);
                                }

								switch (cJobInfo.Type) {
								case 0:
									// 基本ファイル情報取得
									if (GetKeyValue(dicData, INI_KEY_Append_PathBase, out strGetData, "")) {
										cJobInfo.PathBase		= strGetData;
									}

									// 基本ファイルCSV項目名行存在フラグ
									if (GetKeyValue(dicData, INI_KEY_Append_ExistsClmBase, out strGetData, "1")) {
										// Type 0 reads this flag through ConvertString2Bool with
										// true as its second argument. Types 1 to 4 read the same
										// key as an integer, where only 0 means false.
										cJobInfo.ExistsClmBase	= CCommon.ConvertString2Bool(strGetData, true);
									}

									// 連結ファイル情報取得
									if (GetKeyValue(dicData, INI_KEY_Append_PathAppend, out strGetData, "")) {
										cJobInfo.PathAppend		= strGetData;
									}
									if (GetKeyValue(dicData, INI_KEY_Append_RecAppend, out strGetData, "2")) {
										// RecAppend is the first data record of the append file
										// and is later copied into StartDataRecord_Append. Both
										// the lookup and the conversion are given 2 here.
										cJobInfo.RecAppend		= CCommon.ConvertString2int(strGetData, 2);
									}

									// 連結対象ファイルパス取得
									if (GetKeyValue(dicData, INI_KEY_Append_PathOutput, out strGetData, "")) {
										cJobInfo.PathOutput		= strGetData;
									}

									break;
								case 1:
								case 2:
								case 3:
								case 4:
									// 連結基本ファイル情報取得
									if (GetKeyValue(dicData, INI_KEY_Append_PathBase, out strGetData, "")) {
										cJobInfo.PathBase		        = strGetData;
									}
									if (GetKeyValue(dicData, INI_KEY_Append_ExistsClmBase, out strGetData, "1")) {
										// Any nonzero integer counts as true here: "1" or "2" give
										// true, and "0" gives false.
										cJobInfo.ExistsClmBase	        = (CCommon.ConvertString2int(strGetData, 0) == 0 ? false : true);
									}

									// 連結マスタファイル情報取得
									if (GetKeyValue(dicData, INI_KEY_Append_PathMaster, out strGetData, "")) {
										cJobInfo.PathMaster			    = strGetData;
									}
									if (GetKeyValue(dicData, INI_KEY_Append_ExistsClmMaster, out strGetData, "1")) {
										cJobInfo.ExistsClmMaster		= (CCommon.ConvertString2int(strGetData, 0) == 0 ? false : true);
									}

									// Type 1 maps to JOIN in Convert, and JOIN copies no
									// append-file settings. So PathAppend and RecAppend are only
									// read for types 2 to 4.
									if (cJobInfo.Type != 1) {
										// 連結ファイル情報取得
										if (GetKeyValue(dicData, INI_KEY_Append_PathAppend, out strGetData, "")) {
											cJobInfo.PathAppend		    = strGetData;
										}
										if (GetKeyValue(dicData, INI_KEY_Append_RecAppend, out strGetData, "2")) {
											cJobInfo.RecAppend		    = CCommon.ConvertString2int(strGetData, 2);
										}
									}

									// 連結対象ファイルパス取得
									if (GetKeyValue(dicData, INI_KEY_Append_PathOutput, out strGetData, "")) {
										cJobInfo.PathOutput		        = strGetData;
									}

									// 連結基本ファイルキー項目番号取得
									if (GetKeyValue(dicData, INI_KEY_Append_IdxBase, out strGetData, "0")) {
										cJobInfo.IdxBase				= CCommon.ConvertString2int(strGetData, 0);
									}

									// 連結マスタファイルキー項目番号取得
									if (GetKeyValue(dicData, INI_KEY_Append_IdxMaster, out strGetData, "0")) {
										cJobInfo.IdxMaster			    = CCommon.ConvertString2int(strGetData, 0);
									}

									// 連結タイプ取得
									if (GetKeyValue(dicData, INI_KEY_Append_TypeMatching, out strGetData, "0")) {
										cJobInfo.TypeMatching			= CCommon.ConvertString2int(strGetData, 0);
									}

									// 対象順序タイプ取得
									if (GetKeyValue(dicData, INI_KEY_Append_TypeOrder, out strGetData, "0")) {
										cJobInfo.TypeOrder			    = CCommon.ConvertString2int(strGetData, 0);
									}

									// The list is cleared before the column loop, so it holds only
									// the entries read below for this record.
									cJobInfo.ColumnInfo.Clear();

									// 項目数分ループし、連結情報を取得
									if (GetKeyValue(dicData, INI_KEY_Append_CntOutputClms, out strGetData, "0")) {
										int	iMaxSub	= CCommon.ConvertString2int(strGetData, 0);
										// The column details live in a separate section whose
										// number matches the record. Record i = 0 reads Sub1, and
										// inside it the keys are numbered from 1, so a count of 2
										// reads FileType1, IdxOrg1, FileType2 and IdxOrg2.
										string	strSearchSubSec		= String.Format(INI_KEY_SEC_SUB, i + 1);
										Dictionary<string, string>	dicSubData	= cIni.GetSectionValues(strSearchSubSec);
										// Each counted index adds one SColumnInfo even when its
										// keys are absent. Missing values leave the fields as a
										// newly created SColumnInfo has them.
										for (int j = 1; j <= iMaxSub; j++) {
											// ローカル変数
											CDne3AppendInfo.SColumnInfo		sColumnInfo		= new CDne3AppendInfo.SColumnInfo();

											// ファイルタイプ
											string	strTmpFileType	= String.Format(INI_KEY_Append_FileType, j);
											if (GetKeyValue(dicSubData, strTmpFileType, out strGetData, "0")) {
												sColumnInfo.FileType	    = CCommon.ConvertString2int(strGetData, 0);
											}
											// 基本ファイル項目番号
											string	strTmpPosBase	= String.Format(INI_KEY_Append_IdxOrg, j);
											if (GetKeyValue(dicSubData, strTmpPosBase, out strGetData, "0")) {
												sColumnInfo.IdxOrg		= CCommon.ConvertString2int(strGetData, 0);
											}

											// 情報保持
											cJobInfo.ColumnInfo.Add(sColumnInfo);
										}
									}

									break;
								}

								// 情報リストへ追加
								m_listJobFrom.Add(cJobInfo);
                            }
                            catch (Exception e) {
                                // ログ出力
                                base.PutLog("エラー", String.Format("{0}件目のデータの解析中に例外が発生しました。{1}", i+1, CCommon.ConvertNewLine2Space(e.ToString())));
                            }
                        }
                    }
                }
            }
            catch (Exception e) {
                // ログ出力
                base.PutLog("エラー", String.Format("データの読み込み準備中に例外が発生しました。{0}", CCommon.ConvertNewLine2Space(e.ToString())));
            }

            // コンバート対象データ数ログ出力
            base.PutLog("情報", string.Format("データ連結設定のコンバート対象データ数：{0}", m_listJobFrom.Count));

            // 完了ログ出力
            PutLog("情報", "データ連結設定の元データの読み込みが終了しました。");

            return bRtn;
        }
        #endregion

        #region [情報の変換(Convert)]
        /// <summary>
        /// 情報の変換を行う
        /// </summary>
        /// <returns>処理結果(true：正常終了、false：異常終了)</returns>
        public override bool Convert() {
            // 開始ログ出力
            PutLog("情報", "データ連結設定のコンバートを開始しました。");

            bool		bRtn	= true;

            // ジョブ情報順に処理する
            int			iCnt = 1;
            // Only CDne3AppendInfo entries are converted. A record reaches m_listJobTo only if it
            // gets to the end of the try without a continue or an exception.
            foreach (VCDne3JobInfo cJob in m_listJobFrom) {
                // ジョブ情報が解析情報インスタンスかチェック
                if (cJob is CDne3AppendInfo) {
                    try {
                        CDne3AppendInfo		cJobFrom	= (CDne3AppendInfo)cJob;		// コンバート元情報
                        // Each source record gets a fresh CAppendInfo built with
                        // SvrDataMngr.System. Fields set on it before a later continue are
                        // discarded along with it.
                        CAppendInfo			cJobTo		= new CAppendInfo(SvrDataMngr.System);								// コンバート先情報

                        // 共通情報
                        if (ConvertCommonInfo(cJobFrom, cJobTo))	continue;

                        // エレメント
                        cJobTo.ElementType			= CJobInfo.EElementType.ITEM;
                        // ElementType, Element and FuncKind are the same for every data-link job;
                        // only the settings copied below differ per record.
                        cJobTo.Element				= "Item_Append";

                        // ファンクション種別
                        cJobTo.FuncKind				= CJobInfo.EFuncKind.APPEND;

                        // 連結種別
                        switch (cJobFrom.Type) {
                        // Type values 0 to 4 map one-to-one onto EAppendKind; for example, Type 3
                        // becomes APPEND_PLUS. Any other Type skips the record, which is how
                        // unknown types kept by Load are dropped.
                        case 0:		cJobTo.AppendKind		= CAppendInfo.EAppendKind.APPEND;			break;
						case 1:		cJobTo.AppendKind		= CAppendInfo.EAppendKind.JOIN;				break;
						case 2:		cJobTo.AppendKind		= CAppendInfo.EAppendKind.PLUS_APPEND;		break;
						case 3:		cJobTo.AppendKind		= CAppendInfo.EAppendKind.APPEND_PLUS;		break;
						case 4:		cJobTo.AppendKind		= CAppendInfo.EAppendKind.JOIN_PLUS;		break;
                        default:	continue;
                        }

                        // 基本ファイル
                        cJobTo.PathSource				    = cJobFrom.PathBase;
                        // The header-line flag becomes the EColumnRecordExists enum.
                        // ConvertMasterFileInfo applies the same conversion to the master file.
                        cJobTo.ColumnExists_PathSource	    = (cJobFrom.ExistsClmBase ? CJobInfo.EColumnRecordExists.EXISTS : CJobInfo.EColumnRecordExists.NOT_EXISTS);

                        // 書き出しファイルフォルダーパス
                        cJobTo.PathExport					= cJobFrom.PathOutput;
                        
                        // The switch is on the mapped AppendKind. APPEND copies only the
                        // append-file settings, and JOIN copies the master-file and matching
                        // settings. The three combined kinds copy all of these. If
                        // ConvertRelationaInfo rejects the matching or order value, the job is not
                        // kept.
                        switch (cJobTo.AppendKind) {
						case CAppendInfo.EAppendKind.APPEND:
							// 連結ファイル
							ConvertAppendFileInfo(cJobTo, cJobFrom);
							break;
						case CAppendInfo.EAppendKind.JOIN:
							// マスタファイル
							ConvertMasterFileInfo(cJobTo, cJobFrom);
							if (!ConvertRelationaInfo(cJobTo, cJobFrom))		continue;
							break;
						case CAppendInfo.EAppendKind.PLUS_APPEND:
						case CAppendInfo.EAppendKind.APPEND_PLUS:
						case CAppendInfo.EAppendKind.JOIN_PLUS:
							// 連結ファイル
							ConvertAppendFileInfo(cJobTo, cJobFrom);
							// マスタファイル
							ConvertMasterFileInfo(cJobTo, cJobFrom);

							if (!ConvertRelationaInfo(cJobTo, cJobFrom))		continue;
							break;
						}


                        // コンバート結果を保持
                        m_listJobTo.Add(cJobTo);
                    }
                    catch (Exception e) {
                        // ログ出力
                        base.PutLog("エラー", String.Format("{0}件目のデータの解析中に例外が発生しました。{1}", iCnt, CCommon.ConvertNewLine2Space(e.ToString())));
                    }
                }

                // カウント処理
                iCnt++;
            }

            // コンバート完了データ数ログ出力
            base.PutLog("情報", string.Format("コンバート完了データ数：{0}", m_listJobTo.Count));

            // 終了ログ出力
            PutLog("情報", "データ連結のコンバートが終了しました。");

            return bRtn;
        }

        /// <summary>
        /// 連結ファイルの情報変換を行う
        /// </summary>
        /// <param name="cJobTo">コンバート先</param>
        /// <param name="cJobFrom">コンバート元</param>
        private void ConvertAppendFileInfo(CAppendInfo cJobTo, CDne3AppendInfo cJobFrom) {

            // The path and start record are copied unchanged from the loaded record. Load reads
            // them only for types 0, 2, 3 and 4.
            cJobTo.PathAppend                   = cJobFrom.PathAppend;
            cJobTo.StartDataRecord_Append       = cJobFrom.RecAppend;
        }

        /// <summary>
        /// マスタファイルの情報変換を行う
        /// </summary>
        /// <param name="cJobTo">コンバート先</param>
        /// <param name="cJobFrom">コンバート元</param>
        private void ConvertMasterFileInfo(CAppendInfo cJobTo, CDne3AppendInfo cJobFrom) {

            cJobTo.PathMaster                   = cJobFrom.PathMaster;
            cJobTo.ColumnExists_PathMaster      = (cJobFrom.ExistsClmMaster ? CJobInfo.EColumnRecordExists.EXISTS : CJobInfo.EColumnRecordExists.NOT_EXISTS);
        }

        /// <summary>
        /// 関連情報の情報変換を行う
        /// </summary>
        /// <param name="cJobTo">コンバート先</param>
        /// <param name="cJobFrom">コンバート元</param>
        private bool ConvertRelationaInfo(CAppendInfo cJobTo, CDne3AppendInfo cJobFrom) {

            // The key column numbers are copied as read. No range check is made here against the
            // column counts of either file.
            cJobTo.RelationalIndex_PathSource   = cJobFrom.IdxBase;
            cJobTo.RelationalIndex_PathMaster   = cJobFrom.IdxMaster;
            // TypeMatching values 0, 1 and 2 map to LEFT, EQUAL and NOTEQ, and TypeOrder values 0,
            // 1 and 2 map to MATCHING, SOURCE and MASTER. Any other value returns false before the
            // remaining fields are set, and Convert then drops the job.
            switch (cJobFrom.TypeMatching) {
            case 0:		cJobTo.MatchingKind     = CAppendInfo.EMatchingKind.LEFT; break;
            case 1:		cJobTo.MatchingKind     = CAppendInfo.EMatchingKind.EQUAL; break;
            case 2:		cJobTo.MatchingKind     = CAppendInfo.EMatchingKind.NOTEQ; break;
            default:	return false;
            }
            switch (cJobFrom.TypeOrder) {
            case 0:		cJobTo.ExportOrder      = CAppendInfo.EExportOrder.MATCHING; break;
            case 1:		cJobTo.ExportOrder      = CAppendInfo.EExportOrder.SOURCE; break;
            case 2:		cJobTo.ExportOrder      = CAppendInfo.EExportOrder.MASTER; break;
            default:	return false;
            }
            // The column list collected by Load is turned into a single property string by
            // GetColumnInfoString. Its format is decided by CDne3AppendInfo.
            cJobTo.ExportColumnPropertyString   = cJobFrom.GetColumnInfoString();

            return true;
        }
        #endregion

        #region [情報の登録(Register)]
        /// <summary>
        /// 変換した情報の登録を行う
        /// </summary>
        /// <returns>処理結果(true：正常終了、false：異常終了)</returns>
        public override bool Register() {
            // 開始ログ出力
            PutLog("情報", "データ連結の登録を開始しました。");

            // This starts as false, so an empty JobTo gives a false result without any folder
            // being created.
            bool		bRtn	= false;
            // ジョブ設定済みかチェック
            if (JobTo.Count > 0) {
                // ファンクション種別情報を作成
                if (!CreateNewFolder(CJobInfo.EFuncKind.APPEND)) {
                    // A failed folder creation stops registration before base.Register runs, and
                    // this path returns without writing the end message.
                    PutLog("エラー", "コンバート先フォルダーの作成に失敗しました。");
                    return false;
                }

                // The result of base.Register becomes the result of this method.
                bRtn = base.Register();
            }

            // 終了ログ出力
            PutLog("情報", "データ連結の登録が終了しました。");
            return bRtn;
        }
        #endregion
        #endregion
    }
}
