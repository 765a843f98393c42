/*
 * Shows a dialog that takes an HTML output path and option checkboxes, runs the cross tabulation
 * HTML export through CCrossOutputMngr, and hands one client log entry to the calling screen per
 * OK click. The constructor reads from the registry whether saved user settings apply (SAVE) or
 * defaults apply (NONE), and Load then fills the checkboxes from the matching registry values.
 * btnOK_Click copies the checkboxes and the registry's cooperation defaults into the manager, runs
 * the export, offers to open the file, and in SAVE mode writes the checkboxes back. m_cRegInf is
 * shared by every step, while m_iActionFrm is used only for the log.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static DRAVAVEX.DorriNia.SCLog;
using System.Diagnostics;
using System.IO;
using static DRAVAVEX.DorriNia.SCOutputCommon;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// HTML形式ファイル出力ダイアログ
    /// </summary>
    public partial class CExportCrossHtmlDlg : Form
    {
        #region 定数定義
        
        // フォームのタイトル
        private const string TITLE_FORM = "HTMLファイル出力";

        // チェックなし
        private const int NOT_CHECKED = 0;

        // チェックあり
        private const int CHECKED = 1;

        // 操作種別 クロス集計表HTML出力
        private const int OPTYPE_CROSS_HTML_OUTPUT = 0x20000005;

        #endregion
        #region メンバ変数

        // レジストリ操作クラス
        private CRegistryParameterInf m_cRegInf;

        // 保存フラグ
        private EExportSaveUserSetting m_eUserSaveFlag;

        /// <summary> アクション画面 </summary>
        private IActionFrm m_iActionFrm;

        #endregion

        #region メッセージ

        // 出力完了メッセージ
        private const string STR_CAPTION = "HTMLファイル出力";

        // 出力完了メッセージ
        private const string STR_OUTPUT_MESSAGE = "HTMLファイル出力が正常に終了しました。" + "\r\n" + @"出力したファイルを開きますか？";
        
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cRegParamInf">レジストリ操作クラス</param>
        /// <param name="iActionFrm">アクション画面</param>
        public CExportCrossHtmlDlg(CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm)
        {
            // InitializeComponent must come first because InitControl and the Load handler work on
            // the designer-created controls. m_cRegInf must also be assigned before InitControl,
            // which reads the private folder from it. m_iActionFrm is needed only later, when OK
            // is clicked.
            InitializeComponent();

            // 共通レジストリ管理クラスを取得
            m_cRegInf = cRegParamInf;

            // HTML出力 クロス集計表 ユーザ設定ファイルを保存するか
            int iUseDefault;
            // Only a stored value of 0 selects SAVE; any other value selects NONE. In SAVE
            // mode the dialog restores and writes the user settings. In NONE mode it shows the
            // defaults and never writes them back.
            m_cRegInf.GetDefaultHtmlCrossUseDefault(out iUseDefault);
            if (iUseDefault == NOT_CHECKED)
            {
                // 前回の設定を使い、ユーザ設定ファイルを保存する
                m_eUserSaveFlag = EExportSaveUserSetting.SAVE;
            }
            else
            {
                // 既定の設定を使い、ユーザ設定ファイルを保存しない
                m_eUserSaveFlag = EExportSaveUserSetting.NONE;
            }

            // コントロール初期化
            InitControl();

            // 呼び出し元画面保持
            m_iActionFrm = iActionFrm;
        }
        #endregion

        /// <summary>
        /// ダイアログロード時処理
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void CExportHierarkyCrossTextDlg_Load(object sender, EventArgs e)
        {
            //----------------------------------------------
            // 以前の状態を復元
            //----------------------------------------------

            if (m_eUserSaveFlag == EExportSaveUserSetting.SAVE)
            {
                // HTML出力 クロス集計表 ユーザユーザ設定読み込み
                this.ReadUserData_Html_Cross();
            }
            else
            {
                // HTML出力 クロス集計表 初期設定読み込み
                this.ReadDefData_Html_Cross();
            }
        }

        /// <summary>
        /// OKボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // クライアントログ情報
            CClientLogInfo cLogInfo = new CClientLogInfo();
            // ファイルアクセスログ区分
            cLogInfo.FileAccessLogCategory = CLogInfo.EFileAccessLogCategory.CROSS;
            // この画面から、ファイル名を付けて処理を実行したのか
            // クロス集計表HTML出力
            cLogInfo.OperationType = (EOperationType)OPTYPE_CROSS_HTML_OUTPUT;
            // 操作結果情報の初期値を設定する
            cLogInfo.OperationResult = EOperationResult.OPERESULT_FAILED;
            // 補足情報に「出力ファイル：<PATH>」を設定する
            cLogInfo.SupplementInfo = string.Format("出力ファイル：{0}", sfcPathText.FilePathText);

            // Everything that can fail sits in this try, so the finally always re-enables the form
            // and writes the log. cLogInfo stays OPERESULT_FAILED unless the success branch is
            // reached. The six cooperation flags below come from registry defaults, not from the
            // checkboxes. Each is set to true only when its getter succeeds and returns CHECKED;
            // otherwise the manager keeps its own value.
            try
            {
                // 出力ファイル名チェック／入力
                if (string.IsNullOrEmpty(sfcPathText.FilePathText)
                    || string.Empty == Path.GetDirectoryName(sfcPathText.FilePathText))
                {
                    // Reached for an empty path and for a bare name such as "a.html", whose
                    // directory part from Path.GetDirectoryName is empty. A path such as
                    // "C:\out\a.html" gives "C:\out" and passes.
                    SCMessageBoxWrapper.ShowMsgBoxWarning("出力するファイルのパスを指定してください。", this.Text);
                    // The dialog stays open so the path can be corrected: only the output closes it
                    // (btnOK has no DialogResult of its own: Mono closes a dialog once a button set OK).
                    this.DialogResult = DialogResult.None;
                    // Returning from inside the try still runs the finally, so this attempt is
                    // logged with OPERESULT_FAILED and the entered path as supplement info.
                    return;
                }

                //----------------------------------------------
                // 以後の処理で利用する各値を取得し、
                // クロス集計表／統計情報のオプション情報を設定
                //----------------------------------------------

                // クロス集計表／統計情報のオブジェクトを生成
                CCrossOutputMngr cCrossOutputMngr = new CCrossOutputMngr();

                // HTML出力 続けて出力設定
                cCrossOutputMngr.Continuation = this.ehchOptions.chkbContinuousDisplayData.Checked;

                // HTML出力 付加情報設定 表題の有無
                cCrossOutputMngr.AddTitleVisible = this.ehchOptions.CrossOptionControl.chkbAddInfo_Title.Checked;

                // HTML出力 付加情報設定 データ情報の有無
                cCrossOutputMngr.AddDataInfoVisible = this.ehchOptions.CrossOptionControl.chkbAddInfo_DataInfo.Checked;

                // HTML出力 付加情報設定 単位の有無
                cCrossOutputMngr.AddUnitVisible = this.ehchOptions.CrossOptionControl.chkbAddInfo_Unit.Checked;

                // HTML出力 クロス集計表 連動設定取得
                int intCooperationSetting;

                // HTML出力 クロス集計表 連動設定 行の層数
                if (m_cRegInf.GetDefaultHtmlCrossOptionCooperationRowCount(out intCooperationSetting)
                    && (intCooperationSetting == CHECKED))
                {
                    // 連動しない
                    cCrossOutputMngr.RowLayerVisible = true;
                }

                // HTML出力 クロス集計表 連動設定 列の層数
                if (m_cRegInf.GetDefaultHtmlCrossOptionCooperationColCount(out intCooperationSetting)
                    && (intCooperationSetting == CHECKED))
                {
                    // 連動しない
                    cCrossOutputMngr.ColumnLayerVisible = true;
                }

                // HTML出力 クロス集計表 連動設定 行名の有無
                if (m_cRegInf.GetDefaultHtmlCrossOptionCooperationRowName(out intCooperationSetting)
                    && (intCooperationSetting == CHECKED))
                {
                    // 連動しない
                    cCrossOutputMngr.RowItemNameVisible = true;
                }

                // HTML出力 クロス集計表 連動設定 列名の有無
                if (m_cRegInf.GetDefaultHtmlCrossOptionOptionCooperationColName(out intCooperationSetting)
                    && (intCooperationSetting == CHECKED))
                {
                    // 連動しない
                    cCrossOutputMngr.ColumnItemNameVisible = true;
                }

                // HTML出力 クロス集計表 連動設定 表題の有無
                if (m_cRegInf.GetDefaultHtmlCrossOptionCooperationTitle(out intCooperationSetting)
                    && (intCooperationSetting == CHECKED))
                {
                    // 連動しない
                    cCrossOutputMngr.ViewTitleVisible = true;
                }

                // HTML出力 クロス集計表 連動設定 データ情報の有無
                if (m_cRegInf.GetDefaultHtmlCrossOptionCooperationDataInfo(out intCooperationSetting)
                    && (intCooperationSetting == CHECKED))
                {
                    // 連動しない
                    cCrossOutputMngr.TargetDataVisible = true;
                }

                // 進捗状況ダイアログを表示する
                cCrossOutputMngr.ShowProgressDialog = true;

                // ダイアログを表示中にサブクラスが操作されないようにする
                this.Enabled = false;

                // クロス集計表／統計情報のオブジェクトにダイアログのFormインスタンスを設定
                cCrossOutputMngr.OwnerForm = this;

                // クロス集計表／統計情報を出力
                ERet ret = cCrossOutputMngr.OutPutToHTML(sfcPathText.FilePathText);
                // Undoes the disable set before the export once OutPutToHTML returns normally.
                // When it throws, this line is skipped and the finally re-enables the form
                // instead.
                this.Enabled = true;

                // Setting TopMost and clearing it again raises the dialog to the front without
                // leaving it topmost, so the result or error message that follows is shown over
                // the dialog.
                this.TopMost = true;
                this.TopMost = false;

                // Success path: the user is asked whether to open the file. Only here is the
                // result marked as success and, in SAVE mode, are the checkboxes written back.
                if ((ret == ERet.ERR_NONE) || (ERet.ERR_NONE == ret))
                {
                    // [はい]選択時、出力したファイルを開く
                    if (DialogResult.Yes == MessageBox.Show(STR_OUTPUT_MESSAGE, TITLE_FORM, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                    {
                        // プロセスの開始
                        System.Diagnostics.Process.Start(sfcPathText.FilePathText);
                    }

                    // 操作結果情報に「0:成功」を設定する
                    cLogInfo.OperationResult = EOperationResult.OPERESULT_SUCCESS;
                    // The success mark is set after Process.Start, so an exception from opening
                    // the file skips it. The catch below then logs a failure and keeps the dialog
                    // open, and the settings are not saved, even though the export reported
                    // ERR_NONE. OK closes the dialog only once this handler returns, so the save
                    // below still runs first.
                    this.DialogResult = DialogResult.OK;

                    // HTML出力 クロス集計表 入力内容保存
                    if (m_eUserSaveFlag == EExportSaveUserSetting.SAVE)
                    {
                        // データを保存する
                        this.SaveData_Html_Cross();
                    }
                }
                else if (ERet.ERR_CANCEL == ret)
                {
                    // 「出力方法設定」ダイアログでキャンセルを選択された場合
                    this.DialogResult = DialogResult.None;
                }
                else
                {
                    // システム上の問題が検出されたため、出力に失敗しました
                    SCMessageBoxWrapper.ShowMsgBoxError(string.Format("システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", ret.ToString()), this.Text);
                    // Any other return code closes the dialog with OK after the error box, so a
                    // caller seeing OK cannot assume success. The log keeps OPERESULT_FAILED and
                    // the settings are not saved.
                    this.DialogResult = DialogResult.OK;
                }

            }
            catch (OutOfMemoryException ex)
            {
                // Same raise-to-front step as after a normal return, done before the error box is
                // shown.
                this.TopMost = true;
                this.TopMost = false;
                // メモリ不足
                SCMessageBoxWrapper.ShowMsgBoxError("プログラムの実行を続行するための十分なメモリがありませんでした。", this.Text);
                // Out of memory closes the dialog like a failed return code. The supplement info
                // is replaced by the exception message, so the output path no longer reaches the
                // log.
                this.DialogResult = DialogResult.OK;
                
                // 操作結果情報に例外から取得できるメッセージを設定する
                cLogInfo.SupplementInfo = ex.Message;
            }
            catch (Exception er)
            {
                // Same raise-to-front step, before the error box for any other exception.
                this.TopMost = true;
                this.TopMost = false;
                // システム上の問題が検出されたため、出力に失敗しました
                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", er.Message), this.Text);
                // Other exceptions keep the dialog open for another attempt. The message is
                // appended after the path, so both reach the log.
                this.DialogResult = DialogResult.None;
                
                // 操作結果情報に例外から取得できるメッセージを設定する
                cLogInfo.SupplementInfo += "\r\n" + er.Message;
            }
            finally
            {
                // Runs on every exit from the try, including the early return for a missing path,
                // so each click passes cLogInfo to OutPutClientLog once. Re-enabling here covers
                // exceptions thrown while the form was disabled.
                this.Enabled = true;
                // ログ出力
                m_iActionFrm.OutPutClientLog(cLogInfo);
            }
        }

        #region 初期化処理

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void InitControl()
        {
            this.Text = TITLE_FORM;

            sfcPathText.FunKind = CSelectFileControl.EFunKind.OUTPUT_HTML;
            sfcPathText.OpenDialogMode = CSelectFileControl.EOpenDialogMode.SAVE;

            string strWorkFolderPath = "";
            // GetPrivateFolder reports success through its return value. On failure the initial
            // directory is set to an empty string rather than left at whatever the dialog held.
            if (m_cRegInf.GetPrivateFolder(out strWorkFolderPath))
            {
                sfcPathText.SaveFileDialog.InitialDirectory = strWorkFolderPath;
            }
            else
            {
                sfcPathText.SaveFileDialog.InitialDirectory = "";
            }

            // Only .html files are offered in the save dialog.
            sfcPathText.SaveFileDialog.Filter = "HTMLファイル(*.html)|*.html";
            sfcPathText.SaveFileDialog.FilterIndex = 0;
        }
        #endregion

        #region HTML出力(クロス集計表)

        #region 保存処理

        /// <summary>
        /// HTML出力 クロス集計表 各項目の値をレジストリに書き込む。
        /// </summary>
        private void SaveData_Html_Cross()
        {
            // Each of the four checkboxes is turned into CHECKED (1) or NOT_CHECKED (0) and
            // written as a user value. The cooperation settings are not written here. This method
            // is called only after a successful export in SAVE mode.
            int iAdInfoData = NOT_CHECKED;              // 付加情報設定 データ情報
            int iAdInfoTitle = NOT_CHECKED;             // 付加情報設定 表題
            int iAdInfoUnit = NOT_CHECKED;              // 付加情報設定 単位
            int iContinuousDisplayData = NOT_CHECKED;   // 続けて出力設定

            // HTML出力(クロス集計表) 続けて出力設定
            if (!this.ehchOptions.chkbContinuousDisplayData.Checked)
            {
                iContinuousDisplayData = NOT_CHECKED;
            }
            else
            {
                iContinuousDisplayData = CHECKED;
            }
            // Each setter is called right after its value is built, and the four keys written are
            // the ones ReadUserData_Html_Cross reads back.
            m_cRegInf.SetUserHtmlCrossContinuousDisplayData(iContinuousDisplayData);

            // HTML出力(クロス集計表) 付加情報設定 表題
            if (!this.ehchOptions.CrossOptionControl.chkbAddInfo_Title.Checked)
            {
                iAdInfoTitle = NOT_CHECKED;
            }
            else
            {
                iAdInfoTitle = CHECKED;
            }
            m_cRegInf.SetUserHtmlCrossOptionTitle(iAdInfoTitle);

            // HTML出力(クロス集計表) 付加情報設定 データ情報
            if (!this.ehchOptions.CrossOptionControl.chkbAddInfo_DataInfo.Checked)
            {
                iAdInfoData = NOT_CHECKED;
            }
            else
            {
                iAdInfoData = CHECKED;
            }
            m_cRegInf.SetUserHtmlCrossOptionDataInfo(iAdInfoData);

            // HTML出力(クロス集計表) 付加情報設定 単位
            if (!this.ehchOptions.CrossOptionControl.chkbAddInfo_Unit.Checked)
            {
                iAdInfoUnit = NOT_CHECKED;
            }
            else
            {
                iAdInfoUnit = CHECKED;
            }
            m_cRegInf.SetUserHtmlCrossOptionUnit(iAdInfoUnit);
        }
        #endregion

        #region 初期値設定

        /// <summary>
        /// HTML出力 クロス集計表 初期設定情報の取得
        /// </summary>
        private void ReadDefData_Html_Cross()
        {
            int iContinuousDisplayData = NOT_CHECKED;   // 続けて出力設定
            int iAdInfoData = NOT_CHECKED;              // 付加情報設定 データ情報
            int iAdInfoTitle = NOT_CHECKED;             // 付加情報設定 表題
            int iAdInfoUnit = NOT_CHECKED;              // 付加情報設定 単位
            int iCooperationRowCount = NOT_CHECKED;     // 連動設定 行の層数
            int iCooperationColCount = NOT_CHECKED;     // 連動設定 列の層数
            int iCooperationRowName = NOT_CHECKED;      // 連動設定 行名の有無
            int iCooperationColName = NOT_CHECKED;      // 連動設定 列名の有無
            int iCooperationTitle = NOT_CHECKED;        // 連動設定 表題の有無
            int iCooperationDataInfo = NOT_CHECKED;     // 連動設定 データ情報の有無
            int iDefaultUse = NOT_CHECKED;              // レジストリに保存するか

            // These are default values, as opposed to the user values read by
            // ReadUserData_Html_Cross. They are used when the registry flag chose NONE, so
            // anything saved earlier is ignored.
            m_cRegInf.GetDefaultHtmlCrossContinuousDisplayData(out iContinuousDisplayData);
            m_cRegInf.GetDefaultHtmlCrossOptionTitle(out iAdInfoTitle);
            m_cRegInf.GetDefaultHtmlCrossOptionDataInfo(out iAdInfoData);
            m_cRegInf.GetDefaultHtmlCrossOptionUnit(out iAdInfoUnit);
            m_cRegInf.GetDefaultHtmlCrossOptionCooperationRowCount(out iCooperationRowCount);
            m_cRegInf.GetDefaultHtmlCrossOptionCooperationColCount(out iCooperationColCount);
            m_cRegInf.GetDefaultHtmlCrossOptionCooperationRowName(out iCooperationRowName);
            m_cRegInf.GetDefaultHtmlCrossOptionOptionCooperationColName(out iCooperationColName);
            m_cRegInf.GetDefaultHtmlCrossOptionCooperationTitle(out iCooperationTitle);
            m_cRegInf.GetDefaultHtmlCrossOptionCooperationDataInfo(out iCooperationDataInfo);

            m_cRegInf.GetDefaultHtmlCrossUseDefault(out iDefaultUse);

            // 続けて出力する
            if (CHECKED == iContinuousDisplayData)
            {
                // Boxes are only ever checked, never cleared: a value other than CHECKED leaves
                // the box as the option control created it.
                this.ehchOptions.chkbContinuousDisplayData.Checked = true;
            }
            // データ情報を出力する
            if (CHECKED == iAdInfoData)
            {
                this.ehchOptions.CrossOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
            // 表題を出力する
            if (CHECKED == iAdInfoTitle)
            {
                this.ehchOptions.CrossOptionControl.chkbAddInfo_Title.Checked = true;

            }
            // 単位を出力する
            if (CHECKED == iAdInfoUnit)
            {
                this.ehchOptions.CrossOptionControl.chkbAddInfo_Unit.Checked = true;
            }
        }
        #endregion

        #region 保存情報読み込み

        /// <summary>
        /// HTML出力 クロス集計表 ユーザ設定情報の取得
        /// </summary>
        private void ReadUserData_Html_Cross()
        {
            int iContinuousDisplayData = NOT_CHECKED;   // 続けて出力設定
            int iAdInfoData = NOT_CHECKED;              // 付加情報設定 データ情報
            int iAdInfoTitle = NOT_CHECKED;             // 付加情報設定 表題
            int iAdInfoUnit = NOT_CHECKED;              // 付加情報設定 単位

            // Reads back the four user values that SaveData_Html_Cross writes after a successful
            // export. As with the defaults, a value other than CHECKED leaves its box untouched.
            m_cRegInf.GetUserHtmlCrossContinuousDisplayData(out iContinuousDisplayData);
            m_cRegInf.GetUserHtmlCrossOptionDataInfo(out iAdInfoData);
            m_cRegInf.GetUserHtmlCrossOptionTitle(out iAdInfoTitle);
            m_cRegInf.GetUserHtmlCrossOptionUnit(out iAdInfoUnit);

            // 続けて出力する
            if (CHECKED == iContinuousDisplayData)
            {
                this.ehchOptions.chkbContinuousDisplayData.Checked = true;
            }
            // データ情報を出力する
            if (CHECKED == iAdInfoData)
            {
                this.ehchOptions.CrossOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
            // 表題を出力する
            if (CHECKED == iAdInfoTitle)
            {
                this.ehchOptions.CrossOptionControl.chkbAddInfo_Title.Checked = true;
            }
            // 単位を出力する
            if (CHECKED == iAdInfoUnit)
            {
                this.ehchOptions.CrossOptionControl.chkbAddInfo_Unit.Checked = true;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// ヘルプボタンクリック時の処理
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void CExportCrossHtmlDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Shows help through SCClientHelp with the HH_HELP_CONTEXT command and a fixed context
            // number; e.Cancel is not set.
            SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, 389);
        }
    }
}
