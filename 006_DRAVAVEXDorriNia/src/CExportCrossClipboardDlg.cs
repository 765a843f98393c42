/*
 * Shows the cross-table clipboard export options, fills them from the registry and runs the export
 * when OK is pressed. The constructor reads a registry flag that picks user or default mode, and
 * InitControl then sets the hierarchy limits. The Load handler fills the check boxes from either
 * the user or the default registry values. btnOK_Click copies the boxes into a new
 * CCrossOutputMngr, adds cooperation options read from the default registry values, and exports
 * either the whole table or a row/column hierarchy. Only a successful export in user mode writes
 * the choices back, and every click ends with a client log entry sent to the parent form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static DRAVAVEX.DorriNia.SCHelp;
using static DRAVAVEX.DorriNia.SCLog;
using static DRAVAVEX.DorriNia.SCOutputCommon;
using static DRAVAVEX.DorriNia.SCOutputDialog;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クロス形式クリップボード出力画面
    /// </summary>
    public partial class CExportCrossClipboardDlg : Form
    {
        // チェック状態
        private const int NOT_CHECKED = 0;
        /// <summary>
        /// Registry values are compared with these two constants. The read methods treat any stored
        /// value other than 1 as unchecked, and the constructor treats only 0 as choosing user
        /// settings.
        /// </summary>
        private const int CHECKED = 1;

        // キャプション
        private const string STR_CAPTION = "クリップボード出力";

        // 出力終了メッセージ
        private const string STR_OUTPUT_MESSAGE = "クリップボード出力が正常に終了しました。";

        // レジストリ値クラス
        private CRegistryParameterInf m_cRegInf = null;

        // ユーザ設定情報使用フラグ
        EExportSaveUserSetting m_eUserSaveFlag = EExportSaveUserSetting.NONE;

        // 親画面
        IActionFrm m_iActionFrm = null;

        // クリップボードタイプ
        EClipboardType m_eClipboardType = EClipboardType.Clipboard;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cRegParamInf">レジストリ値クラス</param>
        /// <param name="iActionFrm">親画面</param>
        /// <param name="eClipboardType">クリップボードタイプ</param>
        public CExportCrossClipboardDlg(CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm, EClipboardType eClipboardType)
        {
            // InitializeComponent has to run first so the option control exists before InitControl
            // sets its hierarchy limits.
            InitializeComponent();
            m_cRegInf = cRegParamInf;
            m_iActionFrm = iActionFrm;
            m_eClipboardType = eClipboardType;

            //説明画面起動時にユーザ設定値とデフォルト値どちらを使用するかをレジストリ値から取得
            int iSet = 0;
            // A stored value of 0 makes Load read the user values and makes a successful OK save
            // them back. Any other value makes Load read the defaults, and nothing is saved.
            m_cRegInf.GetDefaultClipCrossUseDefault(out iSet);

            //取得値でユーザ設定値を使用するかを判定
            if (NOT_CHECKED == iSet)
            {
                m_eUserSaveFlag = EExportSaveUserSetting.SAVE;
            }
            else
            {
                m_eUserSaveFlag = EExportSaveUserSetting.NONE;
            }

            // InitControl runs here, before the Load event, so the hierarchy control is already
            // set up when the read methods may switch its kind to NEW_SETTING.
            InitControl();
        }

        /// <summary>
        /// コントロールの初期化処理
        /// </summary>
        private void InitControl()
        {
            this.Text = STR_CAPTION;

            //列階層数・行階層数を取得
            uint row_count = CImportHelper.CrossGetColumnHierarchyCount();
            // row_count holds the column hierarchy count and col_count the row hierarchy count,
            // and they become the column and row maximum and starting values. With 3 column levels
            // and 2 row levels, the column range is 1..3 starting at 3, and the row range is 1..2
            // starting at 2.
            uint col_count = CImportHelper.CrossGetRowHierarchyCount();

            //列階層数を最小値、最大値、初期値に設定する
            cExportCrossTextOptionControl1.HierarkySettingControl.MinimumCol = 1;
            cExportCrossTextOptionControl1.HierarkySettingControl.MinimumRow = 1;
            cExportCrossTextOptionControl1.HierarkySettingControl.MaximumCol = row_count;
            cExportCrossTextOptionControl1.HierarkySettingControl.MaximumRow = col_count;
            cExportCrossTextOptionControl1.HierarkySettingControl.Col = row_count;
            cExportCrossTextOptionControl1.HierarkySettingControl.Row = col_count;

            // 階層表示
            if (CImportHelper.hsmCrossIsEnableExpandShow())
            {
                this.cExportCrossTextOptionControl1.HierarkySettingControl.Enabled = true;
            }
            else
            {
                // Without expanded display the kind is forced to whole-table output and the
                // control is disabled. The read methods check the same condition, so they leave it
                // this way, and btnOK_Click takes the OutPutToClipBoard path.
                this.cExportCrossTextOptionControl1.HierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
                this.cExportCrossTextOptionControl1.HierarkySettingControl.Enabled = false;
            }
        }

        /// <summary>
        /// クリップボード出力の設定値(クロス用)をユーザ値取得
        /// </summary>
        internal void ReadUserData_Clip_Cross()
        {
            int iSet = 0;   // 出力設定         連続表示データ含む 含めない(0) 含める(1)
            int iSet1 = 0;  // 追加情報         タイトル 表示しない(0) 表示する(1)
            int iSet2 = 0;  // 追加情報         対象条件 表示しない(0) 表示する(1)
            int iSet3 = 0;  // 追加情報         単位 表示しない(0) 表示する(1)
            int iSet5 = 0;  // 出力範囲         全て(0) 選択(1)

            //クリップボード出力の設定値(クロス用)をユーザ値を取得
            m_cRegInf.GetUserClipCrossContinuousDisplayData(out iSet);
            m_cRegInf.GetUserClipCrossOptionDataInfo(out iSet2);
            m_cRegInf.GetUserClipCrossOptionTitle(out iSet1);
            m_cRegInf.GetUserClipCrossOptionUnit(out iSet3);
            m_cRegInf.GetUserClipCrossRange(out iSet5);

            //取得値でチェックボックスを設定
            if (CHECKED == iSet)
            {
                // Check boxes are only ever set to true here and never cleared, so the result
                // depends on them starting unchecked from the designer. A stored value other than
                // 1 leaves a box as it was.
                this.cExportCrossTextOptionControl1.chkbContinuousDisplayData.Checked = true;
            }
            // A saved range of 1 is applied only when expanded display is available; otherwise the
            // kind stays as InitControl forced it.
            if ((CImportHelper.hsmCrossIsEnableExpandShow()) && (CHECKED == iSet5))
            {
                cExportCrossTextOptionControl1.HierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING;
            }
            if (CHECKED == iSet2)
            {
                this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
            if (CHECKED == iSet1)
            {
                this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_Title.Checked = true;
            }
            if (CHECKED == iSet3)
            {
                this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_Unit.Checked = true;
            }
        }

        /// <summary>
        /// クリップボード出力の設定値(クロス用)のデフォルト値を取得する
        /// </summary>
        private void ReadDefData_Clip_Cross()
        {
            // Uses the same mapping as ReadUserData_Clip_Cross, but reads the default registry
            // values. Load calls it when the constructor chose NONE.
            int iSet = 0;   // 出力設定         連続表示データ含む 含めない(0) 含める(1)
            int iSet1 = 0;  // 追加情報         タイトル 表示しない(0) 表示する(1)
            int iSet2 = 0;  // 追加情報         対象条件 表示しない(0) 表示する(1)
            int iSet3 = 0;  // 追加情報         単位 表示しない(0) 表示する(1)
            int iSet5 = 0;  // 出力範囲         全て(0) 選択(1)

            //デフォルト値を取得
            m_cRegInf.GetDefaultClipCrossRange(out iSet5);
            m_cRegInf.GetDefaultClipCrossContinuousDisplayData(out iSet);
            m_cRegInf.GetDefaultClipCrossOptionTitle(out iSet1);
            m_cRegInf.GetDefaultClipCrossOptionDataInfo(out iSet2);
            m_cRegInf.GetDefaultClipCrossOptionUnit(out iSet3);

            //取得値でチェックボックスを設定
            if (CHECKED == iSet)
            {
                this.cExportCrossTextOptionControl1.chkbContinuousDisplayData.Checked = true;
            }
            if ((CImportHelper.hsmCrossIsEnableExpandShow()) && (CHECKED == iSet5))
            {
                cExportCrossTextOptionControl1.HierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING;
            }
            if (CHECKED == iSet2)
            {
                this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
            if (CHECKED == iSet1)
            {
                this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_Title.Checked = true;
            }
            if (CHECKED == iSet3)
            {
                this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_Unit.Checked = true;
            }
        }

        /// <summary>
        /// クリップボード出力の設定値(クロス用)をレジストリ値に保存する
        /// </summary>
        private void SaveData_Clip_Cross()
        {
            int iSet = 0;   // 出力設定         連続表示データ含む 含めない(0) 含める(1)
            int iSet1 = 0;  // 追加情報         タイトル 表示しない(0) 表示する(1)
            int iSet2 = 0;  // 追加情報         対象条件 表示しない(0) 表示する(1)
            int iSet3 = 0;  // 追加情報         単位 表示しない(0) 表示する(1)
            int iSet5 = 0;  // 出力範囲         全て(0) 選択(1)
            
            // 左パラから階層表示の範囲設定を取得
           CHierarkySettingControl.EExportHierarkyKind eHierarkyKind = this.cExportCrossTextOptionControl1.HierarkySettingControl.ExportHierarkyKind;
           // Only NEW_SETTING is saved as range 1. Any other kind is saved as 0, including the
           // whole-table kind forced while the control is disabled.
           if (eHierarkyKind == CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING)
		    {
                //選択している場合
                //出力範囲設定の値（一覧に表示されているのみを出力対象とするか、全てを出力対象とするか）を設定します
			    iSet5 = CHECKED;
		    }
		    else
		    {
			    iSet5 = NOT_CHECKED;
		    }
            //クリップボード出力の設定値(クロス用)レジストリ値保存
            m_cRegInf.SetUserClipCrossRange(iSet5);

            //出力設定 連続表示データ含む　含めない(0)、含める(1)
            if (false == this.cExportCrossTextOptionControl1.chkbContinuousDisplayData.Checked)
            {
                iSet = NOT_CHECKED;
            }
            else
            {
                iSet = CHECKED;
            }

            // Each check box is written as 0 or 1 into its user registry value, which
            // ReadUserData_Clip_Cross reads back the next time the dialog opens in user mode.
            m_cRegInf.SetUserClipCrossContinuousDisplayData(iSet);

            // 追加情報 タイトル 表示しない(0)、表示する(1)
            if (false == this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_Title.Checked)
            {
                iSet1 = NOT_CHECKED;
            }
            else
            {
                iSet1 = CHECKED;
            }

            m_cRegInf.SetUserClipCrossOptionTitle(iSet1);

            // 追加情報 対象条件 表示しない(0)、表示する(1)
            if (false == this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_DataInfo.Checked)
            {
                iSet2 = NOT_CHECKED;
            }
            else
            {
                iSet2 = CHECKED;
            }

            m_cRegInf.SetUserClipCrossOptionDataInfo(iSet2);

            // 追加情報 単位 表示しない(0)、表示する(1)
            if (false == this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_Unit.Checked)
            {
                iSet3 = NOT_CHECKED;
            }
            else
            {
                iSet3 = CHECKED;
            }

            m_cRegInf.SetUserClipCrossOptionUnit(iSet3);
        }

        /// <summary>
        /// OKボタンクリック時の処理
        /// </summary>
        /// <param name="sender">名称</param>
        /// <param name="e">イベント</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // クライアントログ情報
            CClientLogInfo cCLogInfo = new CClientLogInfo();
            // The log entry starts as a failed clipboard operation, and only the ERR_NONE branch
            // marks it as a success. Cancels, output errors and exceptions are therefore all
            // logged as failures by the finally block.
            cCLogInfo.FileAccessLogCategory = CLogInfo.EFileAccessLogCategory.CLIP;

            // Every case, including default, records the operation as a write.
            switch (m_eClipboardType)
            {
                case EClipboardType.Clipboard:
                    cCLogInfo.OperationType = EOperationType.OPETYPE_WRITE;
                    break;

                case EClipboardType.RegProgram:
                    cCLogInfo.OperationType = EOperationType.OPETYPE_WRITE;
                    break;

                default:
                    cCLogInfo.OperationType = EOperationType.OPETYPE_WRITE;
                    break;
            }

            cCLogInfo.OperationResult = EOperationResult.OPERESULT_FAILED;

            try
            {
                //出力範囲設定を取得します
                CHierarkySettingControl.EExportHierarkyKind eHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
                // Only NEW_SETTING selects hierarchy output; every other kind falls back to
                // whole-table output.
                if (this.cExportCrossTextOptionControl1.HierarkySettingControl.ExportHierarkyKind == CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING)
                {
                    //一覧に表示されているのみを出力対象とします
                    eHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING;
                }

                // クロス形式出力管理クラスインスタンスを生成
                CCrossOutputMngr m_cCrossOutputMngr = new CCrossOutputMngr();

		        // 出力オプション画面から選択項目の結果情報を取得
                m_cCrossOutputMngr.Continuation = this.cExportCrossTextOptionControl1.chkbContinuousDisplayData.Checked;
		        // Clipboard output is always tab-delimited, and values are not enclosed.
		        m_cCrossOutputMngr.Delimiter = "\t";
		        m_cCrossOutputMngr.Enclose = false;
                m_cCrossOutputMngr.AddTitleVisible = this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_Title.Checked;
                m_cCrossOutputMngr.AddDataInfoVisible = this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_DataInfo.Checked;
                m_cCrossOutputMngr.AddUnitVisible = this.cExportCrossTextOptionControl1.CrossOptionControl.chkbAddInfo_Unit.Checked;

                // 管理ダイアログ連携オプションを取得
                int iSet;
                // These cooperation options come from the default registry values even in user
                // mode, and the dialog does not show them. A property is set to true only when the
                // read returns true with a value of 1; otherwise it keeps the value the new
                // manager had.
                if (m_cRegInf.GetDefaultClipCrossOptionCooperationRowCount(out iSet))
                {
                    if (CHECKED == iSet) { m_cCrossOutputMngr.RowLayerVisible = true; };
                }

                if (m_cRegInf.GetDefaultClipCrossOptionCooperationColCount(out iSet))
                {
                    if (CHECKED == iSet) { m_cCrossOutputMngr.ColumnLayerVisible = true; };
                }

                if (m_cRegInf.GetDefaultClipCrossOptionCooperationRowName(out iSet))
                {
                    if (CHECKED == iSet) { m_cCrossOutputMngr.RowItemNameVisible = true; };
                }

                if (m_cRegInf.GetDefaultClipCrossOptionOptionCooperationColName(out iSet))
                {
                    if (CHECKED == iSet) { m_cCrossOutputMngr.ColumnItemNameVisible = true; };
                }

                if (m_cRegInf.GetDefaultClipCrossOptionCooperationTitle(out iSet))
                {
                    if (CHECKED == iSet) { m_cCrossOutputMngr.ViewTitleVisible = true; };
                }

                if (m_cRegInf.GetDefaultClipCrossOptionCooperationDataInfo(out iSet))
                {
                    if (CHECKED == iSet) { m_cCrossOutputMngr.TargetDataVisible = true; };
                }

                m_cCrossOutputMngr.ShowProgressDialog = true;

                // 出力管理クラスインスタンスから出力処理を実施
                ERet eRes = ERet.ERR_OUTPUT;

                // ダイアログを使用不可に
                this.Enabled = false;

                // 親フォーム設定
                m_cCrossOutputMngr.OwnerForm = this;

                // 通常出力の場合
                if (eHierarkyKind == CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE)
                {
                    // 出力処理
                    eRes = m_cCrossOutputMngr.OutPutToClipBoard();
                }
                // 階層出力の場合
                else
                {
                    // Reads the row and column levels chosen in the hierarchy control and casts
                    // them to uint for LayerOutPutToClipBoard.
                    uint uiRow = (uint)this.cExportCrossTextOptionControl1.HierarkySettingControl.Row;
                    uint uiCol = (uint)this.cExportCrossTextOptionControl1.HierarkySettingControl.Col;

                    //階層一覧出力処理
                    eRes = m_cCrossOutputMngr.LayerOutPutToClipBoard(uiRow, uiCol);
                }

                // ダイアログを使用可に
                this.Enabled = true;

                // メッセージボックスの重なり順序を最前面に表示する
                this.TopMost = true;
                // Switching TopMost on and straight off again raises this dialog to the front
                // without keeping it above other windows afterwards.
                this.TopMost = false;

                // 成功かワーニング
                if (ERet.ERR_NONE == eRes || ERet.ERR_NONE == eRes)
                {
                    //「クリップボード出力が正常に終了しました。」
                    if (m_eClipboardType == EClipboardType.RegProgram)
                    {
                    }
                    else
                    {
                        // RegProgram mode shows no completion message; every other clipboard type
                        // shows it.
                        MessageBox.Show(STR_OUTPUT_MESSAGE, STR_CAPTION,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // クライアントログ情報
                    cCLogInfo.OperationResult = EOperationResult.OPERESULT_SUCCESS;
                    // Setting DialogResult to OK closes the modal dialog once this handler
                    // returns.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;

                    // ユーザ値に追加指定されているときユーザ設定のクリップボード出力設定情報(クロス)の保存処理
                    if (EExportSaveUserSetting.SAVE == m_eUserSaveFlag)
                    {
                        // Settings are saved only after a successful export in user mode, so a
                        // failed or cancelled export leaves the stored user values unchanged.
                        SaveData_Clip_Cross();
                    }
                }
                //キャンセル
                else if (ERet.ERR_CANCEL == eRes)
                {
                    // Only the output closes the dialog (btnOK has no DialogResult of its own:
                    // Mono closes a dialog once a button set OK): it stays open after a cancel.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                }
                //システムエラー、ユーザエラー
                else
                {
                    //「システム上の問題が検出されたため、出力に失敗しました。」
                    SCMessageBoxWrapper.ShowMsgBoxError(
                        String.Format("{0}\r\n\r\n{1}", "システム上の問題が検出されたため、出力に失敗しました。", eRes.ToString()),
                        this.Text);
                    // An output error still closes the dialog with OK after the error message,
                    // while a cancel keeps it open.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }

                // Returning from inside the try still runs the finally block, which re-enables the
                // form and sends the log entry.
                return;
            }
            catch (OutOfMemoryException ex)
            {
                // メッセージボックスの重なり順序を最前面に表示する
                this.TopMost = true;
                this.TopMost = false;

                //「プログラムの実行を続行するための十分なメモリがありませんでした。」
                SCMessageBoxWrapper.ShowMsgBoxError(
                    "プログラムの実行を続行するための十分なメモリがありませんでした。",
                    this.Text);

                // Running out of memory also closes the dialog with OK and stores the exception
                // message in the log entry.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;

                cCLogInfo.SupplementInfo = ex.Message;
                return;
            }
            catch (Exception ex)
            {
                // メッセージボックスの重なり順序を最前面に表示する
                this.TopMost = true;
                this.TopMost = false;

                //「システム上の問題が検出されたため、出力に失敗しました。」
                SCMessageBoxWrapper.ShowMsgBoxError(
                    String.Format("システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}",
                    ex.Message),
                    this.Text);

                // Any other exception keeps the dialog open with None, and its message goes into
                // the log entry.
                this.DialogResult = System.Windows.Forms.DialogResult.None;

                cCLogInfo.SupplementInfo = ex.Message;
                return;
            }
            finally
            {
                //ダイアログを使用可に
                this.Enabled = true;
                // This re-enables the form even when an exception skipped the earlier re-enable.
                // It also sends the log entry for every outcome, including a cancel.
                m_iActionFrm.OutPutClientLog(cCLogInfo);
            }
        }

        /// <summary>
        /// 画面の初期表示イベント
        /// </summary>
        /// <param name="sender">名称</param>
        /// <param name="e">イベント</param>
        private void CExportCrossClipboardDlg_Load(object sender, EventArgs e)
        {
            //ユーザ設定
            if (m_eUserSaveFlag == EExportSaveUserSetting.SAVE)
            {
                // The constructor has already chosen the mode, so Load only decides which registry
                // set fills the check boxes.
                ReadUserData_Clip_Cross();
            }
            //デフォルト設定
            else
            {
                ReadDefData_Clip_Cross();
            }
        }

        /// <summary>
        /// ヘルプボタンクリック時の処理
        /// </summary>
        /// <param name="sender">名称</param>
        /// <param name="e">イベント</param>
        private void CExportCrossClipboardDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens the help topic for this dialog and leaves e.Cancel unchanged.
            SCClientHelp.ShowHelp(
                SCHelp.IDH.IDH_HELP_Flex_Vision_4_0_chapter_15,
                SCHelp.IDH.IDH_Flex_Vision_4_0_15_index_30);
        }
    }
}
