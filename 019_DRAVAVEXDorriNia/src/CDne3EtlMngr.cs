/*
 * Reads ETL job settings from EtlDt.de3, keeps one CDne3EtlInfo per accepted record, converts each
 * into a CEtlInfo and registers them under the ETL function folder. As in the other job managers,
 * Load fills m_listJobFrom, Convert reads it into m_listJobTo, and Register goes ahead only when
 * JobTo has entries. The only setting beyond the common info is a numeric job ID, which ends up in
 * the converted job's WahaID.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia {
    #region [DNE3データ使用クラス]

    /// <summary>
    /// ETL設定情報クラス
    /// </summary>
    public class CDne3EtlInfo : VCDne3JobInfo {
        /// <summary> ジョブID </summary>
        public ulong JobId { get; set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CDne3EtlInfo() {
            // JobId keeps 0 when Load finds no JobId value for the record.
            this.JobId = 0;
        }
    }

    #endregion


    /// <summary>
    /// ETL設定情報管理クラス
    /// </summary>
    public class CDne3EtlMngr : VCDne3JobMngr {

        #region [Iniファイル]
        /// <summary>ジョブID Iniファイル記述用キー文字列</summary>
        private const string INI_KEY_Etl_JobId = "JobId";
        #endregion

        #region [コンストラクタ]
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private CDne3EtlMngr() {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strSystemFolder">システムフォルダー</param>
        /// <param name="cDneSvrDataMngr">登録先DNE実行環境ファイル管理クラス</param>
        /// <param name="tvTargetTreeView">登録先ツリービュー</param>
        /// <param name="DPutLog">ログ出力用デリゲート</param>
        public CDne3EtlMngr(string strSystemFolder, CDneSvrDataMngr cDneSvrDataMngr, System.Windows.Forms.TreeView tvTargetTreeView, CDne3ConvertMngr.DPutLog DPutLog)
            : base(strSystemFolder, cDneSvrDataMngr, tvTargetTreeView, DPutLog) {
            // The settings file name is fixed; when it is missing, Load only logs its start and
            // end messages.
            m_strPathsSystem = System.IO.Path.Combine(strSystemFolder, "EtlDt.de3");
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
            // bad record is reported only through PutLog.
            bool bRtn = true;

            try {
                // 開始ログ出力
                PutLog("情報", string.Format("ETL設定の元データの読み込みを開始しました。 {0}", m_strPathsSystem));

                // ファイル存在チェック
                if (System.IO.File.Exists(m_strPathsSystem)) {
                    // Iniファイル管理クラスインスタンス生成
                    CIniFile cIni = new CIniFile(m_strPathsSystem);

                    // ヘッダー情報取得
                    Dictionary<string, string> dicHeader = cIni.GetSectionValues(INI_SEC_Headr);

                    // 件数取得
                    if (dicHeader.Count > 0 && dicHeader.ContainsKey(INI_KEY_RecCount)) {
                        // With a count of 2, the loop reads the data sections formatted from
                        // INI_SEC_Data with 1 and 2. A count that converts to 0 reads nothing.
                        int iMax = CCommon.ConvertString2int(dicHeader[INI_KEY_RecCount], 0);

                        // 件数分ループ
                        for (int i = 0; i < iMax; i++) {
                            // Each record has its own try, so an exception is logged with the
                            // 1-based record number and the next record is still read.
                            try {
                                // ローカル変数
                                string strGetData = "";

                                // 該当データのセクション取得
                                string strSearchSec = string.Format(INI_SEC_Data, i + 1);
                                // Records rejected by CheckState or GetCommonInfo just below are
                                // skipped without a log entry.
                                var dicData = cIni.GetSectionValues(strSearchSec);

                                // 状態取得チェック (対象外情報は設定しない)
                                if (!CheckState(dicData)) continue;

                                // ジョブ情報インスタンス生成
                                CDne3EtlInfo cJobInfo = new CDne3EtlInfo();

                                // 共通情報取得
                                if (!GetCommonInfo(dicData, cJobInfo)) continue;

                                // ジョブID
                                if (GetKeyValue(dicData, INI_KEY_Etl_JobId, out strGetData, "")) {
                                    // The ID is read as a ulong, so values beyond int range are
                                    // kept; ConvertString2ulong is given 0 as its second argument.
                                    cJobInfo.JobId = CCommon.ConvertString2ulong(strGetData, 0);
                                }

                                // 情報リストへ追加
                                m_listJobFrom.Add(cJobInfo);
                            } catch (Exception e) {
                                // ログ出力
                                base.PutLog("エラー", String.Format("{0}件目のデータの解析中に例外が発生しました。{1}", i + 1, CCommon.ConvertNewLine2Space(e.ToString())));
                            }
                        }
                    }
                }
            } catch (Exception e) {
                // ログ出力
                base.PutLog("エラー", String.Format("データの読み込み準備中に例外が発生しました。{0}", CCommon.ConvertNewLine2Space(e.ToString())));
            }

            // コンバート対象データ数ログ出力
            base.PutLog("情報", string.Format("ETL設定のコンバート対象データ数：{0}", m_listJobFrom.Count));

            // 完了ログ出力
            PutLog("情報", "ETL設定の元データの読み込みが終了しました。");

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
            PutLog("情報", "ETL設定のコンバートを開始しました。");

            bool bRtn = true;

            // ジョブ情報順に処理する
            int iCnt = 1;
            // Only CDne3EtlInfo entries are converted, in the order Load added them. Each
            // converted job is built from a fresh CEtlInfo.
            foreach (VCDne3JobInfo cJob in m_listJobFrom) {
                // ジョブ情報が解析情報インスタンスかチェック
                if (cJob is CDne3EtlInfo) {
                    try {
                        CDne3EtlInfo cJobFrom = (CDne3EtlInfo)cJob;       // コンバート元情報
                        CEtlInfo cJobTo = new CEtlInfo(SvrDataMngr.System);     // コンバート先情報

                        // 共通情報
                        if (ConvertCommonInfo(cJobFrom, cJobTo)) continue;

                        // エレメント
                        cJobTo.ElementType = CJobInfo.EElementType.ITEM;
                        // Element, ElementType and FuncKind are fixed for all ETL jobs. The
                        // per-record part is the job ID, which is copied unchanged into WahaID.
                        cJobTo.Element = "Item_Etl";

                        // ファンクション種別
                        cJobTo.FuncKind = CJobInfo.EFuncKind.ETL;

                        // ETLのジョブID
                        cJobTo.WahaID = cJobFrom.JobId;

                        // コンバート結果を保持
                        m_listJobTo.Add(cJobTo);
                    } catch (Exception e) {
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
            PutLog("情報", "ETLのコンバートが終了しました。");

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
            PutLog("情報", "ETLの登録を開始しました。");

            // This starts as false, so having no converted jobs gives a false result with no
            // folder created.
            bool bRtn = false;

            // ジョブ設定済みかチェック
            if (JobTo.Count > 0) {
                // ファンクション種別情報を作成
                if (!CreateNewFolder(CJobInfo.EFuncKind.ETL)) {
                    PutLog("エラー", "コンバート先フォルダーの作成に失敗しました。");
                    // A failed folder creation returns at once, skipping base.Register and the end
                    // log.
                    return false;
                }

                // コンバート後情報の登録
                bRtn = base.Register();
            }

            // 終了ログ出力
            PutLog("情報", "ETLの登録が終了しました。");

            return bRtn;
        }
        #endregion
        #endregion
    }
}
