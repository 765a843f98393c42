/*
 * Shows the list-format clipboard export options, fills them from user or default registry values,
 * and exports the list to the clipboard on OK. The constructor reads the registry flag that picks
 * user or default mode, and Load then fills the check boxes. btnOK_Click builds a CListOutputMngr
 * from the boxes plus cooperation options taken from the default registry values. A successful
 * export in user mode writes the boxes back to the user values, and the finally block sends a
 * client log entry to the parent form on every click.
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
    /// 一覧形式クリップボード出力画面
    /// </summary>
    public partial class CExportListClipboardDlg : Form
    {
        // チェック状態
        private const int NOT_CHECKED = 0;
        /// <summary>
        /// The read methods treat any stored value other than 1 as unchecked, and the constructor
        /// treats only 0 as choosing user settings.
        /// </summary>
        private const int CHECKED = 1;

        // キャプション
        private const string STR_CAPTION = "クリップボード出力";

        // 出力終了メッセージ
        private const string STR_OUTPUT_MESSAGE = "クリップボード出力が正常に終了しました。";

        private EListMode m_eMode = EListMode.DETAILS;                  // 親画面の一覧形式
        private CRegistryParameterInf m_cRegInf = null;                  // レジストリ値クラス
        private EExportSaveUserSetting m_eUserSaveFlag = EExportSaveUserSetting.NONE;    // ユーザ設定情報使用フラグ
        private IActionFrm m_iActionFrm = null;                          // 親画面

        private EClipboardType m_eClipboardType = EClipboardType.Clipboard;    // クリップボードタイプ

        /// <summary>
        /// 画面オープン
        /// </summary>
        /// <param name="eMode">一覧モード</param>
        /// <param name="cRegParamInf">レジストリ値クラス</param>
        /// <param name="iActionFrm">親画面</param>
        /// <param name="eClipboardType">クリップボードタイプ</param>
        public CExportListClipboardDlg(EListMode eMode, CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm, EClipboardType eClipboardType)
        {
            InitializeComponent();
            m_eMode = eMode;
            m_cRegInf = cRegParamInf;
            m_iActionFrm = iActionFrm;
            m_eClipboardType = eClipboardType;

            //説明画面起動時にユーザ設定値とデフォルト値どちらを使用するかをレジストリ値から取得
            int iSet = 0;
            // A stored value of 0 selects user mode: Load reads the user values, and a successful
            // OK saves them back. Any other value loads the defaults, and nothing is saved.
            m_cRegInf.GetDefaultClipListUseDefault(out iSet);

            //取得値でユーザ設定値を使用するかを判定
            if (NOT_CHECKED == iSet)
            {
                m_eUserSaveFlag = EExportSaveUserSetting.SAVE;
            }
            else
            {
                m_eUserSaveFlag = EExportSaveUserSetting.NONE;
            }

            // In this dialog InitControl only sets the caption, so running it before Load has no
            // effect on the check boxes.
            InitControl();
        }

        /// <summary>
        /// クリップボード出力の設定値(一覧用)をレジストリ値に保存する
        /// </summary>
        private void SaveData_Clip_List()
        {
            //出力設定 重複データ 出力対象外(0)、出力対象(1)
            int iSet = 0;
            // Each box becomes 0 or 1 in its user registry value, which ReadUserData_Clip_List
            // reads back later. btnOK_Click calls this only after a successful export in user
            // mode.
            if (false == this.etocOptions.chkbExcludeSameData.Checked)
            {
                iSet = NOT_CHECKED;
            }
            else
            {
                iSet = CHECKED;
            }
            m_cRegInf.SetUserClipListExcludeSameData(iSet);

            // 追加情報 タイトル 表示しない(0)、表示する(1)
            int iSet1 = 0;
            if (false == this.etocOptions.ListOptionControl.chkbAddInfo_Title.Checked)
            {
                iSet1 = NOT_CHECKED;
            }
            else
            {
                iSet1 = CHECKED;
            }
            m_cRegInf.SetUserClipListOptionTitle(iSet1);

            // 追加情報 対象条件 表示しない(0)、表示する(1)
            int iSet4 = 0;
            if (false == this.etocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked)
            {
                iSet4 = NOT_CHECKED;
            }
            else
            {
                iSet4 = CHECKED;
            }
            m_cRegInf.SetUserClipListOptionDataInfo(iSet4);

            // 追加情報 単位 表示しない(0)、表示する(1)
            int iSet3 = 0;
            if (false == this.etocOptions.ListOptionControl.chkbAddInfo_Unit.Checked)
            {
                iSet3 = NOT_CHECKED;
            }
            else
            {
                iSet3 = CHECKED;
            }
            m_cRegInf.SetUserClipListOptionUnit(iSet3);
        }


        /// <summary>
        /// コントロールの初期化処理
        /// </summary>
        private void InitControl()
        {
            this.Text = STR_CAPTION;
        }

        /// <summary>
        /// クリップボード出力の設定値(一覧用)のデフォルト値を取得する
        /// </summary>
        private void ReadDefData_Clip_List()
        {
            // Reads the four default values and sets a box to true only for a value of 1. Boxes
            // are never cleared, so any other value leaves a box in its designer state.
            int iSet = 0;   // 出力設定         重複データ 出力対象外(0) 出力対象(1)
            int iSet1 = 0;  // 追加情報         タイトル 表示しない(0) 表示する(1)
            int iSet3 = 0;  // 追加情報         単位 表示しない(0) 表示する(1)
            int iSet4 = 0;  // 追加情報         対象条件 表示しない(0) 表示する(1)

            //デフォルト値を取得
            m_cRegInf.GetDefaultClipListExcludeSameData(out iSet);
            m_cRegInf.GetDefaultClipListOptionTitle(out iSet1);
            m_cRegInf.GetDefaultClipListOptionDataInfo(out iSet4);
            m_cRegInf.GetDefaultClipListOptionUnit(out iSet3);

            //取得値でチェックボックスを設定
            if(CHECKED == iSet)
            {
                this.etocOptions.chkbExcludeSameData.Checked = true;
            }
            if(CHECKED == iSet1)
            {
                this.etocOptions.ListOptionControl.chkbAddInfo_Title.Checked = true;
            }
            if(CHECKED == iSet3)
            {
                this.etocOptions.ListOptionControl.chkbAddInfo_Unit.Checked = true;
            }
            if (CHECKED == iSet4)
            {
                this.etocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
        }

        /// <summary>
        /// クリップボード出力の設定値(一覧用)をユーザ値取得
        /// </summary>
        internal void ReadUserData_Clip_List()
        {
            // Uses the same mapping as ReadDefData_Clip_List, but reads the user registry values.
            // Load calls it when the constructor chose user mode.
            int iSet = 0;   // 出力設定         重複データ 出力対象外(0) 出力対象(1)
            int iSet1 = 0;  // 追加情報         タイトル 表示しない(0) 表示する(1)
            int iSet2 = 0;  // 追加情報         対象条件 表示しない(0) 表示する(1)
            int iSet3 = 0;  // 追加情報         単位 表示しない(0) 表示する(1)

            //クリップボード出力の設定値(一覧用)を取得
            m_cRegInf.GetUserClipListExcludeSameData(out iSet);
            m_cRegInf.GetUserClipListOptionDataInfo(out iSet2);
            m_cRegInf.GetUserClipListOptionTitle(out iSet1);
            m_cRegInf.GetUserClipListOptionUnit(out iSet3);

            //取得値でチェックボックスを設定
            if (CHECKED == iSet)
            {
                this.etocOptions.chkbExcludeSameData.Checked = true;
            }
            if (CHECKED == iSet2)
            {
                this.etocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
            if (CHECKED == iSet1)
            {
                this.etocOptions.ListOptionControl.chkbAddInfo_Title.Checked = true;
            }
            if (CHECKED == iSet3)
            {
                this.etocOptions.ListOptionControl.chkbAddInfo_Unit.Checked = true;
            }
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
            // The entry starts as a failed clipboard operation, and only the ERR_NONE branch marks
            // it as a success. Cancels, errors and exceptions are logged as failures.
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
                // 一覧形式出力管理クラスインスタンスを生成
                CListOutputMngr cListOutputMngr = new CListOutputMngr();

		        // 出力オプション画面から選択項目の結果情報を取得
		        cListOutputMngr.OmitRepetition = this.etocOptions.chkbExcludeSameData.Checked;
		        // List output to the clipboard is always tab-delimited, and values are not
		        // enclosed.
		        cListOutputMngr.Delimiter = "\t";
		        cListOutputMngr.Enclose = false;
		        cListOutputMngr.AddTitleVisible = this.etocOptions.ListOptionControl.chkbAddInfo_Title.Checked;
		        cListOutputMngr.AddDataInfoVisible = this.etocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked;
		        cListOutputMngr.AddUnitVisible = this.etocOptions.ListOptionControl.chkbAddInfo_Unit.Checked;

                // 管理ダイアログ連携オプションを取得
                int iSet;
                // These cooperation options are read from the default registry values even in user
                // mode and are not shown in the dialog. A property becomes true only when the read
                // returns true with a value of 1; otherwise it keeps the new manager's value.
                if (m_cRegInf.GetDefaultClipListOptionCooperationMode(out iSet))
                {
                    if (CHECKED == iSet) { cListOutputMngr.ViewModeVisible = true; };
                }

                if (m_cRegInf.GetDefaultClipListOptionCooperationKeyCount(out iSet))
                {
                    if (CHECKED == iSet) { cListOutputMngr.SumKeyCountVisible = true; };
                }

                if (m_cRegInf.GetDefaultClipListOptionCooperationKeyPos(out iSet))
                {
                    if (CHECKED == iSet) { cListOutputMngr.SumKeyPositionVisible = true; };
                }

                if (m_cRegInf.GetDefaultClipListOptionCooperationTitle(out iSet))
                {
                    if (CHECKED == iSet) { cListOutputMngr.ViewTitleVisible = true; };
                }

                if (m_cRegInf.GetDefaultClipListOptionCooperationDataInfo(out iSet))
                {
                    if (CHECKED == iSet) { cListOutputMngr.TargetDataVisible = true; };
                }

                cListOutputMngr.ShowProgressDialog = true;

                // 出力管理クラスインスタンスから出力処理を実施
                ERet eRes = ERet.ERR_OUTPUT;

                // ダイアログを使用不可に
                this.Enabled = false;

                // 親フォーム設定
                cListOutputMngr.OwnerForm = this;

                // 出力処理
                eRes = cListOutputMngr.OutPutToClipBoard();

                // ダイアログを使用可に
                this.Enabled = true;

                // メッセージボックスの重なり順序を最前面に表示する
                this.TopMost = true;
                // Switching TopMost on and straight off again raises the dialog to the front
                // without leaving it above other windows.
                this.TopMost = false;

                // 成功かワーニング
                if (ERet.ERR_NONE == eRes || ERet.ERR_NONE == eRes)
                {
	                //「クリップボード出力が終了しました。」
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
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;

                    //ユーザ値に追加指定されていた場合
                    if(EExportSaveUserSetting.SAVE == m_eUserSaveFlag)
                    {
                        // User values are written only here, after a successful export, so
                        // cancelled or failed exports leave them unchanged.
                        SaveData_Clip_List();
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
                        String.Format("{0}\r\n\r\n{1}","システム上の問題が検出されたため、出力に失敗しました。", eRes.ToString()),
                        this.Text);
                    // An output error closes the dialog with OK after the message, while a cancel
                    // keeps it open.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }

                // The finally block still runs after this return.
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

                // Running out of memory closes the dialog with OK and keeps the exception message
                // for the log entry.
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

                // Any other exception keeps the dialog open with None and stores its message in
                // the log entry.
                this.DialogResult = System.Windows.Forms.DialogResult.None;

			    cCLogInfo.SupplementInfo = ex.Message;
                return;
            }
		    finally
		    {
                //ダイアログを使用可に
                this.Enabled = true;
                // This re-enables the form even if an exception skipped the earlier re-enable, and
                // sends the log entry for every outcome, including a cancel.
                m_iActionFrm.OutPutClientLog(cCLogInfo);
            }
        }

        /// <summary>
        /// 初期表示時イベント
        /// </summary>
        /// <param name="sender">名称</param>
        /// <param name="e">イベント</param>
        private void CExportListClipboardDlg_Load(object sender, EventArgs e)
        {
            //ユーザ設定
            if (m_eUserSaveFlag == EExportSaveUserSetting.SAVE)
            {
                // The mode fixed in the constructor decides which registry set fills the check
                // boxes.
                ReadUserData_Clip_List();
            }
            //デフォルト設定
            else
            {
                ReadDefData_Clip_List();
            }
        }

        /// <summary>
        /// ヘルプボタンクリック時の処理
        /// </summary>
        /// <param name="sender">名称</param>
        /// <param name="e">イベント</param>
        private void CExportListClipboardDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens the help topic for the list-format clipboard dialog and leaves e.Cancel
            // unchanged.
            SCClientHelp.ShowHelp(
                SCHelp.IDH.IDH_HELP_Flex_Vision_4_0_chapter_15,
                SCHelp.IDH.IDH_Flex_Vision_4_0_15_index_6);
        }
    }
}
