/*
 * A modal dialog that writes a data list to an HTML file. The constructor reads a registry flag
 * that decides whether the user's last checkbox choices are loaded at Load and saved after a
 * successful export, or registry defaults are loaded instead. The OK handler checks the path,
 * copies the checkbox states and registry-only options into a CListOutputMngr, runs the export,
 * and decides from its result whether the dialog closes. Every OK attempt writes one client log
 * entry through the IActionFrm given to the constructor.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class CExportListHtmlDlg : Form
    {
        #region フィールド

        /// <summary>
        /// Set as the window caption by InitControl, replacing the designer text.
        /// </summary>
        private const string TITLE_FORM = "HTMLファイル出力";
        /// <summary>ファイルフィルタ文字列</summary>
        private const string FILTER_HTML = "HTMLファイル(*.html)|*.html";

        /// <summary>
        /// Registry encoding of a checkbox: 0 for cleared, 1 for checked.
        /// </summary>
        private const int NOT_CHECKED = 0; //選択解除状態
        private const int CHECKED = 1; //選択状態
        /// <summary>
        /// Caption and body of the box that asks whether to open the file after a successful
        /// export.
        /// </summary>
        private const string STR_CAPTION = "HTMLファイル出力";
        private const string STR_OUTPUT_MESSAGE
            = "HTMLファイル出力が正常に終了しました。" + "\r\n" + "出力したファイルを開きますか？";
        /// <summary>
        /// 出力フォーマットの設定種類
        /// </summary>
        SCOutputCommon.EListMode m_eMode;

        /// <summary>アプリケーション情報登録ファイルの情報を操作するクラス</summary>
        private CRegistryParameterInf m_cRegInf;
        /// <summary>アプリケーション情報：ユーザー情報保存</summary>
        SCOutputCommon.EExportSaveUserSetting m_eUserSaveFlag;
        /// <summary>メッセージ出力用</summary>
        IActionFrm m_iActionFrm;
        #endregion
        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eMode"></param>
        /// <param name="cRegParamInf"></param>
        /// <param name="iActionFrm">メッセージ出力用</param>
        public CExportListHtmlDlg(SCOutputCommon.EListMode eMode,
                                    CRegistryParameterInf cRegParamInf,
                                    IActionFrm iActionFrm)
        {
            this.InitializeComponent();

            m_eMode = eMode;
            m_cRegInf = cRegParamInf;
            int iUserData = 0;
            // A stored 0 means the defaults are not in force, so the user's own last settings are
            // used and later saved; any other value, such as 1, selects the defaults and nothing
            // is saved.
            m_cRegInf.GetDefaultHtmlListUseDefault(out iUserData);
            if (NOT_CHECKED == iUserData)
            {
                m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.SAVE;// ユーザー情報保存にする
            }
            else
            {
                m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.NONE;// ユーザー情報保存しない
            }

            // InitControl reads m_cRegInf, so it must run after m_cRegInf is assigned above.
            this.InitControl();

            m_iActionFrm = iActionFrm;

        }
        #endregion

        #region "プライベート処理処理"

        /// <summary>
        /// コントロールを初期化する
        /// </summary>
        private void InitControl()
        {
            this.Text = TITLE_FORM;
            //ファイル指定部
            sfcPathText.FunKind = CSelectFileControl.EFunKind.OUTPUT_HTML;
            // Switches the file picker to save mode, overriding the designer's OPEN setting.
            sfcPathText.OpenDialogMode = CSelectFileControl.EOpenDialogMode.SAVE;
            string strPrivateFolder = "";
            // If the registry has no private folder, the save dialog starts with an empty initial
            // directory.
            if (m_cRegInf.GetPrivateFolder(out strPrivateFolder))
            {
                sfcPathText.SaveFileDialog.InitialDirectory = strPrivateFolder;
            }
            else
            {
                sfcPathText.SaveFileDialog.InitialDirectory = "";
            }
            sfcPathText.SaveFileDialog.Filter = FILTER_HTML;
            sfcPathText.SaveFileDialog.FilterIndex = 0;


            //出力モード
            switch (m_eMode)
            {
                case SCOutputCommon.EListMode.DETAILS:
                    break;
            }
        }
        /// <summary>
        /// ユーザーデータ保存
        /// データ一覧用
        /// </summary>
        private void SaveData_Html_List()
        {
            // Writes each of five checkbox states to its user registry key as CHECKED or
            // NOT_CHECKED. The dialog calls it only after a successful export, so cancelled or
            // failed exports leave the stored choices as they were.
            int iExcluded = 0;
            int iScroll = 0;
            int iCommonInfo = 0;
            int iDataInfo = 0;
            int iUnit = 0;

            if (!this.ehocOptions.chkbExcludeSameData.Checked)
            {
                iExcluded = NOT_CHECKED;
            }
            else
            {
                iExcluded = CHECKED;
            }
            this.m_cRegInf.SetUserHtmlListExcludeSameData(iExcluded);
            if (!this.ehocOptions.chkbTableScroll.Checked)
            {
                iScroll = NOT_CHECKED;
            }
            else
            {
                iScroll = CHECKED;
            }
            this.m_cRegInf.SetUserHtmlListTableScroll(iScroll);
            if (!this.ehocOptions.ListOptionControl.chkbAddInfo_Title.Checked)
            {
                iCommonInfo = NOT_CHECKED;
            }
            else
            {
                iCommonInfo = CHECKED;
            }
            m_cRegInf.SetUserHtmlListOptionTitle(iCommonInfo);
            //追加情報
            if (!this.ehocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked)
            {
                iDataInfo = NOT_CHECKED;
            }
            else
            {
                iDataInfo = CHECKED;
            }
            m_cRegInf.SetUserHtmlListOptionDataInfo(iDataInfo);

            if (!this.ehocOptions.ListOptionControl.chkbAddInfo_Unit.Checked)
            {
                iUnit = NOT_CHECKED;
            }
            else
            {
                iUnit = CHECKED;
            }
            m_cRegInf.SetUserHtmlListOptionUnit(iUnit);
        }

        /// <summary>
        /// ユーザーデータ読込
        /// データ一覧用
        /// </summary>
        private void ReadUserData_Html_List()
        {
            // Loads the user's five stored choices. A box is ticked only when its value equals
            // CHECKED (1) exactly; any other value leaves the box in its current state rather than
            // clearing it.
            int iExcluded = 0;
            int iDataInfo = 0;
            int iCommonInfo = 0;
            int iUnit = 0;
            int iScroll = 0;
            m_cRegInf.GetUserHtmlListExcludeSameData(out iExcluded);
            m_cRegInf.GetUserHtmlListOptionDataInfo(out iDataInfo);
            m_cRegInf.GetUserHtmlListOptionTitle(out iCommonInfo);
            m_cRegInf.GetUserHtmlListOptionUnit(out iUnit);
            m_cRegInf.GetUserHtmlListTableScroll(out iScroll);

            if (CHECKED == iExcluded)
            {
                this.ehocOptions.chkbExcludeSameData.Checked = true;
            }
            if (CHECKED == iScroll)
            {
                this.ehocOptions.chkbTableScroll.Checked = true;
            }
            if (CHECKED == iDataInfo)
            {
                this.ehocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
            if (CHECKED == iCommonInfo)
            {
                this.ehocOptions.ListOptionControl.chkbAddInfo_Title.Checked = true;
            }
            if (CHECKED == iUnit)
            {
                this.ehocOptions.ListOptionControl.chkbAddInfo_Unit.Checked = true;
            }
        }
        /// <summary>
        /// ファイル設定チェックボックス読込(データ一覧用)
        /// </summary>
        private void ReadDefData_Html_List()
        {
            // Loads the default registry settings. Unlike the user reader, any positive value
            // ticks the box: a stored 2 ticks it here but would not in ReadUserData_Html_List.
            int iExcluded = 0;
            int iCommonInfo = 0;
            int iDataInfo = 0;
            int iUnit = 0;
            int iScroll = 0;
            m_cRegInf.GetDefaultHtmlListExcludeSameData(out iExcluded);
            m_cRegInf.GetDefaultHtmlListTableScroll(out iScroll);
            m_cRegInf.GetDefaultHtmlListOptionTitle(out iCommonInfo);
            m_cRegInf.GetDefaultHtmlListOptionDataInfo(out iDataInfo);
            m_cRegInf.GetDefaultHtmlListOptionUnit(out iUnit);

            if (0 < iExcluded)
            {
                this.ehocOptions.chkbExcludeSameData.Checked = true;
            }
            if (0 < iScroll)
            {
                this.ehocOptions.chkbTableScroll.Checked = true;
            }
            if (0 < iCommonInfo)
            {
                this.ehocOptions.ListOptionControl.chkbAddInfo_Title.Checked = true;
            }
            if (0 < iUnit)
            {
                this.ehocOptions.ListOptionControl.chkbAddInfo_Unit.Checked = true;
            }
            if (0 < iDataInfo)
            {
                this.ehocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
        }
        #endregion


        private void CExportListHtmlDlg_Load(object sender, EventArgs e)
        {
            // The flag is fixed in the constructor, so one dialog instance always reads from and
            // saves to the same set of keys.
            if (m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE)
            {
                this.ReadUserData_Html_List();
            }
            else
            {
                this.ReadDefData_Html_List();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The result starts as FAILED and is changed to SUCCESS only on the success path. The
            // finally block writes the entry on every exit, including the early return for a bad
            // path.
            CClientLogInfo logInfo = new CClientLogInfo();
            logInfo.FileAccessLogCategory = CLogInfo.EFileAccessLogCategory.LIST;
            logInfo.OperationType = SCLog.EOperationType.OPETYPE_WRITE;
            logInfo.OperationResult = SCLog.EOperationResult.OPERESULT_FAILED;
            logInfo.SupplementInfo = string.Format("出力ファイル：{0}", this.sfcPathText.FilePathText);

            try
            {
                // Rejects a bare file name: for "report.html" GetDirectoryName returns an empty
                // string, so the warning is shown.
                if (string.IsNullOrEmpty(this.sfcPathText.FilePathText)
                    || string.Empty == System.IO.Path.GetDirectoryName(sfcPathText.FilePathText))
                {
                    SCMessageBoxWrapper.ShowMsgBoxWarning(
                        "出力するファイルのパスを指定してください。",
                        this.Text);
                    // The dialog stays open so the user can correct the path: only the output
                    // closes it (btnOK has no DialogResult of its own: Mono closes a dialog once a button set OK).
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // 集計表出力クラスのインスタンスを生成
                CListOutputMngr cOutputMngr = new CListOutputMngr();
                //HTML出力オプション変数への代入	
                cOutputMngr.OmitRepetition = this.ehocOptions.chkbExcludeSameData.Checked;
                // These five options come from the dialog's checkboxes. The ones that follow are
                // read only from the default registry keys and are never shown in the dialog.
                cOutputMngr.TableScroll = this.ehocOptions.chkbTableScroll.Checked;
                cOutputMngr.AddTitleVisible = this.ehocOptions.ListOptionControl.chkbAddInfo_Title.Checked;
                cOutputMngr.AddDataInfoVisible = this.ehocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked;
                cOutputMngr.AddUnitVisible = this.ehocOptions.ListOptionControl.chkbAddInfo_Unit.Checked;
                int outFlg;
                // Each of these options is turned on only when the registry read succeeds and the
                // value is exactly CHECKED. Otherwise the property is left untouched, so it keeps
                // whatever value CListOutputMngr starts with.
                if (this.m_cRegInf.GetDefaultHtmlListOptionCooperationMode(out outFlg))
                {
                    if (CHECKED == outFlg)
                    {
                        cOutputMngr.ViewModeVisible = true;
                    }
                }
                if (this.m_cRegInf.GetDefaultHtmlListOptionCooperationKeyCount(out outFlg))
                {
                    if (CHECKED == outFlg)
                    {
                        cOutputMngr.SumKeyCountVisible = true;
                    }
                }
                if (this.m_cRegInf.GetDefaultHtmlListOptionCooperationKeyPos(out outFlg))
                {
                    if (CHECKED == outFlg)
                    {
                        cOutputMngr.SumKeyPositionVisible = true;
                    }
                }
                if (this.m_cRegInf.GetDefaultHtmlListOptionCooperationTitle(out outFlg))
                {
                    if (CHECKED == outFlg)
                    {
                        cOutputMngr.ViewTitleVisible = true;
                    }
                }
                if (this.m_cRegInf.GetDefaultHtmlListOptionCooperationDataInfo(out outFlg))
                {
                    if (CHECKED == outFlg)
                    {
                        cOutputMngr.TargetDataVisible = true;
                    }
                }

                // The export shows its progress dialog owned by this form.
                cOutputMngr.ShowProgressDialog = true;
                cOutputMngr.OwnerForm = this;

                // Blocks input to the dialog while the export runs. The finally block re-enables
                // it again in case OutPutToHTML throws.
                this.Enabled = false;
                SCOutputCommon.ERet eRet = cOutputMngr.OutPutToHTML(this.sfcPathText.FilePathText);
                this.Enabled = true;

                //ファイル出力のマジックピーピングの回避
                //for非仮想Modal
                this.TopMost = true;
                this.TopMost = false;

                if (eRet == SCOutputCommon.ERet.ERR_NONE || eRet == SCOutputCommon.ERet.ERR_NONE)
                {
                    // If Process.Start below throws, the general catch keeps the dialog open, the
                    // log entry stays FAILED and the user settings are not saved.
                    DialogResult result = MessageBox.Show(this,
                        STR_OUTPUT_MESSAGE,
                        STR_CAPTION,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk);

                    if (DialogResult.Yes == result)
                    {
                        // アプリケーションに関連付けられているアプリケーションで開く
                        System.Diagnostics.Process.Start(this.sfcPathText.FilePathText);
                    }

                    logInfo.OperationResult = SCLog.EOperationResult.OPERESULT_SUCCESS;
                    // Closes the dialog. The user settings are saved only on this path and only
                    // when the save flag was chosen in the constructor.
                    this.DialogResult = DialogResult.OK;
                    if (m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE)
                    {
                        //ユーザーデータ保存
                        SaveData_Html_List();
                    }
                }
                else if (eRet == SCOutputCommon.ERet.ERR_CANCEL)
                {
                    // A cancelled export keeps the dialog open with no message so the user can try
                    // again.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    // Any other result code is shown by its enum name, and the dialog still closes
                    // with OK, so the caller cannot tell this case from a success by the
                    // DialogResult alone.
                    SCMessageBoxWrapper.ShowMsgBoxError(
                        string.Format("システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", eRet.ToString()),
                        this.Text);
                    this.DialogResult = DialogResult.OK;
                }
                return;
            }
            catch (OutOfMemoryException ex)
            {
                // Brings the dialog back to the front before the error box, as is done after a
                // normal export.
                this.TopMost = true;
                this.TopMost = false;
                SCMessageBoxWrapper.ShowMsgBoxError(
                    "プログラムの実行を続行するための十分なメモリがありませんでした。",
                    this.Text);
                // Unlike the general catch, an out-of-memory failure closes the dialog. The log's
                // supplement text is replaced, so the output path is dropped from it.
                this.DialogResult = DialogResult.OK;
                logInfo.SupplementInfo = ex.Message;
                return;
            }
            catch (Exception ex)
            {
                this.TopMost = true;
                this.TopMost = false;
                SCMessageBoxWrapper.ShowMsgBoxError(
                string.Format("システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", ex.Message),
                this.Text);
                // The dialog stays open after other exceptions, and the exception message is
                // appended to the output path already in the log text.
                this.DialogResult = DialogResult.None;
                logInfo.SupplementInfo += "\r\n" + ex.Message;
                return;
            }
            finally
            {
                // Repeats the re-enable so the form is never left disabled when OutPutToHTML or a
                // later step throws.
                this.Enabled = true;
                // ログファイルに保存する
                m_iActionFrm.OutPutClientLog(logInfo);
            }
        }

        private void CExportListHtmlDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens the help topic with context ID 346 for this dialog.
            SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, 346);
        }
    }
}
