/*
 * Reads external-application job settings from ExApp.de3 and converts them into CExAppInfo jobs
 * registered under the EXAPP folder. The settings include the program path, its parameters, a
 * description, and two tables of return codes, one for success and one for error. CDne3ExAppInfo
 * holds one loaded record, and its nested SReturnCode pairs a code with a description. The using
 * static directive lets the manager name SReturnCode directly. Load fills m_listJobFrom, Convert
 * turns it into m_listJobTo, and Register creates the folder and passes control to base.Register.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using static DRAVAVEX.DorriNia.CDne3ExAppInfo;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// Holds one external-application record as read from the settings file. The Success and Error
    /// lists are created in the constructor, so Load can clear and fill them without null checks.
    /// </summary>
    public class CDne3ExAppInfo : VCDne3JobInfo {
        #region [ストラクト]
        /// <summary>
        /// ストラック
        /// </summary>
        public struct SReturnCode {
            /// <summary>返却値</summary>
            public int ReturnCode { get; set; }

            /// <summary>説明</summary>
            public string Explanation { get; set; }
        }
        #endregion

        /// <summary> アプリケーションのパス </summary>
        public string PathApp { get; set; }

        /// <summary> パラメーター </summary>
        public string Param { get; set; }

        /// <summary> 説明 </summary>
        public string Explanation { get; set; }

        /// <summary> 正常時 返戻値 リスト</summary>
        public List<SReturnCode> Success { get; set; }

        /// <summary> エラー時 返戻値 リスト</summary>
        public List<SReturnCode> Error { get; set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CDne3ExAppInfo() {
            // Both lists start empty. Load clears them again before filling, so each list holds
            // only the codes read for this record.
            this.Success = new List<SReturnCode>();
            this.Error = new List<SReturnCode>();
        }

    }

    /// <summary>
    /// 外部アプリケーション設定情報管理クラス
    /// </summary>
    public class CDne3ExAppMngr : VCDne3JobMngr {

        #region [Iniファイル]
        /// <summary>アプリケーションパスキー</summary>
        private const string INI_KEY_ExApp_PathApp = "PathApp";
        /// <summary>パラメータキー</summary>
        private const string INI_KEY_ExApp_Param = "Param";
        /// <summary>説明キー</summary>
        private const string INI_KEY_ExApp_Explanation = "Explanation";
        /// <summary>返戻値(正常時)数キー</summary>
        private const string INI_KEY_ExApp_TableCountSuccess = "TableCountSuccess";
        /// <summary>返戻値(エラー時)数キー</summary>
        private const string INI_KEY_ExApp_TableCountError = "TableCountError";

        /// <summary>返戻値(正常時)情報Iniファイル記述用セクション名・・・[Success**]</summary>
        protected const string INI_KEY_SEC_SUCCESS = "Success{0}";
        /// <summary>返戻値(エラー時)情報Iniファイル記述用セクション名・・・[Error**]</summary>
        protected const string INI_KEY_SEC_ERROR = "Error{0}";

        /// <summary>返戻コード情報(INI_KEYスタート文字)</summary>
        private const string INI_KEY_ExApp_RetuenCodeX = "RetuenCode{0}";
        /// <summary>説明情報(INI_KEYスタート文字)</summary>
        private const string INI_KEY_ExApp_ExplanationX = "Explanation{0}";
        #endregion

        #region [コンストラクタ]
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private CDne3ExAppMngr() {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strSystemFolder">システムフォルダー</param>
        /// <param name="cDneSvrDataMngr">登録先DNE実行環境ファイル管理クラス</param>
        /// <param name="tvTargetTreeView">登録先ツリービュー</param>
        /// <param name="DPutLog">ログ出力用デリゲート</param>
        public CDne3ExAppMngr(string strSystemFolder, CDneSvrDataMngr cDneSvrDataMngr, TreeView tvTargetTreeView, CDne3ConvertMngr.DPutLog DPutLog)
        : base(strSystemFolder, cDneSvrDataMngr, tvTargetTreeView, DPutLog) {
            // The settings file name is fixed; when it is missing, Load reads nothing and only
            // logs its start and end messages.
            m_strPathsSystem = Path.Combine(strSystemFolder, "ExApp.de3");
        }
        #endregion

        #region [外部メソッド]
        #region [登録元情報読み込み(Load)]
        /// <summary>
        /// 元情報を読み込む
        /// </summary>
        /// <returns>処理結果(true：正常終了、false：異常終了)</returns>
        public override bool Load() {
            // Load returns true on every path shown here. A missing file or a failing record is
            // reported only through PutLog.
            bool bRtn = true;

            try {
                // 開始ログ出力
                PutLog("情報", String.Format("外部アプリケーション設定の元データの読み込みを開始しました。 {0}", m_strPathsSystem));

                // ファイル存在チェック
                if (File.Exists(m_strPathsSystem)) {
                    // Iniファイル管理クラスインスタンス生成
                    CIniFile		cIni	= new CIniFile(m_strPathsSystem);

                    // ヘッダー情報取得
                    Dictionary<string, string>	dicHeader	= cIni.GetSectionValues(INI_SEC_Headr);

                    // 件数取得
                    if (dicHeader.Count > 0 && dicHeader.ContainsKey(INI_KEY_RecCount)) {
                        // With a count of 3, the loop reads the data sections formatted from
                        // INI_SEC_Data with 1, 2 and 3. A count that converts to 0 reads nothing.
                        int		iMax	= CCommon.ConvertString2int(dicHeader[INI_KEY_RecCount], 0);

                        // 件数分ループ
                        for (int i = 0; i < iMax; i++) {
                            // Each record has its own try, so an exception is logged with its
                            // 1-based number and the loop continues with the next record.
                            try {
                                // ローカル変数
                                string	strGetData	= "";

                                // 該当データのセクション取得
                                string	strSearchSec	= String.Format(INI_SEC_Data, i + 1);
                                // Records rejected by CheckState or GetCommonInfo just below are
                                // skipped without a log entry.
                                Dictionary<string, string>	dicData	= cIni.GetSectionValues(strSearchSec);

                                // 状態取得チェック (対象外情報は設定しない)
                                if (!CheckState(dicData))	continue;

                                // ジョブ情報インスタンス生成
                                CDne3ExAppInfo		cJobInfo	= new CDne3ExAppInfo();

                                // 共通情報取得
                                if (!GetCommonInfo(dicData, cJobInfo))	continue;

                                // 説明情報取得
								if (GetKeyValue(dicData, INI_KEY_ExApp_Explanation, out strGetData, "")) {
									// Explanation, PathApp and Param are stored exactly as read.
									// Convert later passes Param through CutDoubleQuotation.
									cJobInfo.Explanation	= strGetData;
								}

                                // PathApp情報取得
                                if (GetKeyValue(dicData, INI_KEY_ExApp_PathApp, out strGetData, "")) {
                                    cJobInfo.PathApp = strGetData;
                                }

                                // Param情報取得
                                if (GetKeyValue(dicData, INI_KEY_ExApp_Param, out strGetData, "")) {
                                    cJobInfo.Param = strGetData;
                                }

                                // 返戻値(正常時)数取得
                                cJobInfo.Success.Clear();
                                // The table size comes from TableCountSuccess in the record's
                                // section, but the entries sit in a separate section formatted
                                // from INI_KEY_SEC_SUCCESS with the same record number. For
                                // example, record i = 0 with a count of 2 reads RetuenCode1,
                                // Explanation1, RetuenCode2 and Explanation2 from Success1.
                                if (GetKeyValue(dicData, INI_KEY_ExApp_TableCountSuccess, out strGetData, "0")) {
                                    int iMaxSub = CCommon.ConvertString2int(strGetData, 0);
                                    string strSearchSubSec = String.Format(INI_KEY_SEC_SUCCESS, i + 1);
                                    Dictionary<string, string> dicSubData = cIni.GetSectionValues(strSearchSubSec);
                                    for (int j = 1; j <= iMaxSub; j++) {
                                        // ローカル変数
                                        SReturnCode sReturnCode = new SReturnCode();
                                        string strTmp;
                                        strTmp = string.Format(INI_KEY_ExApp_RetuenCodeX, j);
                                        // A missing code or description leaves that field as new
                                        // SReturnCode() sets it, 0 or null. The entry is still
                                        // added, so the table gets one entry per counted index.
                                        if (GetKeyValue(dicSubData, strTmp, out strGetData, "")) {
                                            sReturnCode.ReturnCode = CCommon.ConvertString2int(strGetData, 0);
                                        }
                                        strTmp = string.Format(INI_KEY_ExApp_ExplanationX, j);
                                        if (GetKeyValue(dicSubData, strTmp, out strGetData, "")) {
                                            sReturnCode.Explanation = strGetData;
                                        }
                                        // SReturnCode is a struct, so Add stores a copy, and the
                                        // next pass of the loop starts from a fresh value.
                                        cJobInfo.Success.Add(sReturnCode);
                                    }
                                }

                                // 返戻値(エラー時)数取得
                                cJobInfo.Error.Clear();
                                // The error table is read the same way, taking its count from
                                // TableCountError and its entries from the Error section with the
                                // record's number.
                                if (GetKeyValue(dicData, INI_KEY_ExApp_TableCountError, out strGetData, "0")) {
                                    int iMaxSub = CCommon.ConvertString2int(strGetData, 0);
                                    string strSearchSubSec = String.Format(INI_KEY_SEC_ERROR, i + 1);
                                    Dictionary<string, string> dicSubData = cIni.GetSectionValues(strSearchSubSec);
                                    for (int j = 1; j <= iMaxSub; j++) {
                                        // ローカル変数
                                        SReturnCode sReturnCode = new SReturnCode();
                                        string strTmp;
                                        strTmp = string.Format(INI_KEY_ExApp_RetuenCodeX, j);
                                        if (GetKeyValue(dicSubData, strTmp, out strGetData, "")) {
                                            sReturnCode.ReturnCode = CCommon.ConvertString2int(strGetData, 0);
                                        }
                                        strTmp = string.Format(INI_KEY_ExApp_ExplanationX, j);
                                        if (GetKeyValue(dicSubData, strTmp, out strGetData, "")) {
                                            sReturnCode.Explanation = strGetData;
                                        }
                                        cJobInfo.Error.Add(sReturnCode);
                                    }
                                }

                                // 情報保持
                                m_listJobFrom.Add(cJobInfo);
                            }
                            catch (Exception e) {
                                // ログ出力
                                base.PutLog("エラー", String.Format("{0}件目のデータの解析中に例外が発生しました。{1}", i + 1, CCommon.ConvertNewLine2Space(e.ToString())));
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
            base.PutLog("情報", string.Format("外部アプリケーション設定のコンバート対象データ数：{0}", m_listJobFrom.Count));

            // 完了ログ出力
            PutLog("情報", "外部アプリケーション設定の元データの読み込みが終了しました。");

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
            PutLog("情報", "外部アプリケーション設定のコンバートを開始しました。");

            bool bRtn = true;

            // ジョブ情報順に処理する
            int iCnt = 1;
            // Only CDne3ExAppInfo entries are converted, in the order Load added them.
            foreach (VCDne3JobInfo cJob in m_listJobFrom) {
                // ジョブ情報が解析情報インスタンスかチェック
                if (cJob is CDne3ExAppInfo) {
                    try {
                        CDne3ExAppInfo cJobFrom = (CDne3ExAppInfo)cJob;// コンバート元情報
                        CExAppInfo cJobTo = new CExAppInfo(SvrDataMngr.System);    // コンバート先情報

                        // 共通情報
                        if (ConvertCommonInfo(cJobFrom, cJobTo)) continue;

                        // エレメント
                        cJobTo.ElementType = CJobInfo.EElementType.ITEM;
                        // ElementType, Element and FuncKind are fixed for every
                        // external-application job; only the program, comment and return codes
                        // differ per record.
                        cJobTo.Element = "Item_ExApp";

                        // ファンクション種別
                        cJobTo.FuncKind = CJobInfo.EFuncKind.EXAPP;

                        // 外部プログラム実行コマンド情報
                        cJobTo.ExecuteProgram.PathApp = cJobFrom.PathApp;
                        // PathApp is copied as is, while Param goes through CutDoubleQuotation
                        // before it becomes the program parameter.
                        cJobTo.ExecuteProgram.Parameter = CCommonFile.CutDoubleQuotation(cJobFrom.Param);

                        // 説明
                        cJobTo.Comment = cJobFrom.Explanation;

                        // 返戻値(正常時)数取得
                        cJobTo.RetuenCodeSuccess.Clear();
                        // Success codes are copied in file order into new CReturnCodeItem entries.
                        // An empty or missing description is replaced by the code's text; for
                        // example, code 3 with no description is stored with the description "3".
                        foreach (SReturnCode item in cJobFrom.Success) {
                            CReturnCodeItem setItem = new CReturnCodeItem();
                            setItem.ErrorCode = item.ReturnCode;
                            setItem.Explanation = (string.IsNullOrEmpty(item.Explanation) ? item.ReturnCode.ToString() : item.Explanation);
                            cJobTo.RetuenCodeSuccess.Add(setItem);
                        }

                        // 返戻値(エラー時)数取得
                        cJobTo.RetuenCodeError.Clear();
                        // Error codes use the same copy and the same fallback, where the code's
                        // own text stands in for a missing description.
                        foreach (SReturnCode item in cJobFrom.Error) {
                            CReturnCodeItem setItem = new CReturnCodeItem();
                            setItem.ErrorCode = item.ReturnCode;
                            setItem.Explanation = (string.IsNullOrEmpty(item.Explanation) ? item.ReturnCode.ToString() : item.Explanation);
                            cJobTo.RetuenCodeError.Add(setItem);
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
            PutLog("情報", "外部アプリケーションのコンバートが終了しました。");

            return bRtn;
        }
        #endregion

        #region [情報の登録(Register)]
        /// <summary>
        /// 変換した情報の登録を行う
        /// </summary>
        /// <returns>処理結果(true：正常終了、false：異常終了)</returns>
        public override bool Register() {
            // 開始ログ出力
            PutLog("情報", "外部アプリケーションの登録を開始しました。");

            // This starts as false, so having no converted jobs gives a false result and no folder
            // is created.
            bool bRtn = false;

            // ジョブ設定済みかチェック
            if (JobTo.Count > 0) {
                // ファンクション種別情報を作成
                if (!CreateNewFolder(CJobInfo.EFuncKind.EXAPP)) {
                    PutLog("エラー", "コンバート先フォルダーの作成に失敗しました。");
                    // A failed folder creation returns at once, skipping base.Register and the end
                    // log.
                    return false;
                }

                // The result of base.Register becomes the result of this method.
                bRtn = base.Register();
            }

            // 終了ログ出力
            PutLog("情報", "外部アプリケーションの登録が終了しました。");

            return bRtn;
        }
        #endregion
        #endregion
    }
}
