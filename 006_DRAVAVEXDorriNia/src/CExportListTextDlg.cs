/*
 * Shows a dialog that writes a list to a CSV or tab-separated text file. The constructor reads a
 * registry flag that decides whether the option boxes are filled from the user's last choices or
 * from the defaults, and Load applies that choice. OK checks the path and extension and copies the
 * option boxes and the registry cooperation flags into a CListOutputMngr. It then runs the output
 * with a progress dialog. On success it offers to open the file and, in user mode, writes the
 * boxes back to the registry. A finally block ends each click by sending a client log record
 * through IActionFrm.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// リスト出力(テキスト出力)ダイアログクラス
    /// </summary>
    public partial class CExportListTextDlg : Form
    {
        #region メンバ

        /// <summary>
        /// フォームキャプション
        /// </summary>
        private const string TITLE_FORM = "テキストファイル出力";
        /// <summary>
        /// チェック無し
        /// </summary>
        private const int NOT_CHECKED = 0;
        /// <summary>
        /// チェックあり
        /// </summary>
        private const int CHECKED = 1;
        /// <summary>
        /// キャプション
        /// </summary>
        private const string STR_CAPTION = "テキストファイル出力";
        /// <summary>
        /// 確認メッセージ
        /// </summary>
        private const string STR_OUTPUT_MESSAGE = "テキストファイル出力が正常に終了しました。\r\n出力したファイルを開きますか？";

        /// <summary>
        /// 出力モード
        /// </summary>
        private SCOutputCommon.EListMode m_eMode;


        /// <summary>
        /// レジストリアクセスオブジェクト
        /// </summary>
        private CRegistryParameterInf m_cRegInf;

        /// <summary>
        /// ユーザ独自設定ファイル使用フラグ
        /// </summary>
        private SCOutputCommon.EExportSaveUserSetting m_eUserSaveFlag;

        /// <summary>
        /// メイン画面アップデート用
        /// </summary>
        private IActionFrm m_iActionFrm;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eMode">リスト出力区分(EListMode)</param>
        /// <param name="cRegParamInf">レジストリアクセスオブジェクト</param>
        /// <param name="iActionFrm">アクション上位層インターフェイス</param>
        public CExportListTextDlg(SCOutputCommon.EListMode eMode, CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm)
        {
            InitializeComponent();
            m_eMode = eMode;
            // m_cRegInf must be assigned here, before InitControl, which reads the private folder
            // through it.
            m_cRegInf = cRegParamInf;

            int iRetInt = 0;
            // Only a stored 0 (NOT_CHECKED) selects SAVE mode, which loads and later saves the
            // user's own settings. A 1 or any other value selects NONE, so the default keys fill
            // the boxes and nothing is written back.
            m_cRegInf.GetDefaultTextListUseDefault(out iRetInt);
            if (iRetInt == NOT_CHECKED)
            {
                m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
            else
            {
                m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.NONE;
            }
            // コントロール設定
            InitControl();
            // m_iActionFrm is used only when OK sends the client log, so assigning it after
            // InitControl is early enough.
            m_iActionFrm = iActionFrm;
        }

        #endregion


        /// <summary>
        /// コントロール初期化処理。
        /// 主にユーザコントロールの初期化処理を行っています。
        /// </summary>
        private void InitControl()
        {
            this.Text = TITLE_FORM;

            // ファイル選択コントロールに保存モードを指定(テキスト)
            this.sfcPathText.FunKind = CSelectFileControl.EFunKind.OUTPUT_TEXT;
            // SAVE replaces the OPEN mode set in the designer, so the file selector asks for a
            // file to write.
            this.sfcPathText.OpenDialogMode = CSelectFileControl.EOpenDialogMode.SAVE;


            string strIniPath = "";
            // The save dialog starts in the registry's private folder only when that lookup
            // reports success.
            if (m_cRegInf.GetPrivateFolder(out strIniPath))
            {
                this.sfcPathText.SaveFileDialog.InitialDirectory = strIniPath; // 初期フォルダ
            }
            else
            {
                this.sfcPathText.SaveFileDialog.InitialDirectory = ""; // 初期フォルダ
            }
            // ファイルタイプ
            this.sfcPathText.SaveFileDialog.Filter = "カンマ区切りテキストファイル(*.csv)|*.csv|"
                                       + "タブ区切りテキストファイル(*.txt)|*.txt";

            // ファイルフィルタのインデックス
            this.sfcPathText.SaveFileDialog.FilterIndex = 0;
        }

        #region イベントハンドラ

        /// <summary>
        /// フォームロードイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void CExportListTextDlg_Load(object sender, EventArgs e)
        {
            // m_eUserSaveFlag is already fixed by the constructor. Both readers only tick boxes
            // and never clear them, so a stored 0 leaves a box in its starting state.
            if (m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE)
            {
                ReadUserData_Text_List();
            }
            else
            {
                ReadDefData_Text_List();
            }
        }

        /// <summary>
        /// OKボタン押下時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The log record starts as a failure that names the output path. Only the success
            // branch changes it to OPERESULT_SUCCESS, and the finally block sends it whatever the
            // outcome.
            CClientLogInfo cClientLogInfo = new CClientLogInfo();
            cClientLogInfo.FileAccessLogCategory = CLogInfo.EFileAccessLogCategory.LIST;
            cClientLogInfo.OperationType = SCLog.EOperationType.OPETYPE_WRITE;
            cClientLogInfo.OperationResult = SCLog.EOperationResult.OPERESULT_FAILED;
            cClientLogInfo.SupplementInfo =
                string.Format("出力ファイル：{0}", this.sfcPathText.FilePathText);
            try
            {
                // A bare file name such as out.csv has an empty directory part and is rejected
                // like an empty path, so a full path is required.
                if ((string.IsNullOrEmpty(this.sfcPathText.FilePathText)) ||
                    (string.Empty == Path.GetDirectoryName(this.sfcPathText.FilePathText)))
                {
                    // パスが指定されていません。
                    SCMessageBoxWrapper.ShowMsgBoxWarning
                    ("出力するファイルのパスを指定してください。", this.Text);

                    // The dialog stays open after the warning: only the output closes it (btnOK
                    // has no DialogResult of its own: Mono closes a dialog once a button set OK).
                    this.DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    CListOutputMngr cListOutputMngr = new CListOutputMngr();

                    // 機能設定
                    cListOutputMngr.OmitRepetition = etocOptions.chkbExcludeSameData.Checked;
                    cListOutputMngr.Enclose = etocOptions.chkbDoubleQuotation.Checked;

                    // These three additional-information flags come from the embedded list option
                    // control as it stands at the moment of the click.
                    cListOutputMngr.AddTitleVisible = etocOptions.ListOptionControl.chkbAddInfo_Title.Checked;
                    cListOutputMngr.AddDataInfoVisible = etocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked;
                    cListOutputMngr.AddUnitVisible = etocOptions.ListOptionControl.chkbAddInfo_Unit.Checked;

                    // 外部連携項目のチェック
                    int iValue = 0;
                    // The cooperation flags have no boxes in this dialog and always come from the
                    // default registry keys, even in SAVE mode. Each is switched on only when the
                    // read succeeds and returns CHECKED (1); otherwise the manager property is
                    // left as it was.
                    if (m_cRegInf.GetDefaultTextListOptionCooperationMode(out iValue))
                    {
                        if (CHECKED == iValue)
                        {
                            cListOutputMngr.ViewModeVisible = true;
                        }
                    }
                    if (m_cRegInf.GetDefaultTextListOptionCooperationKeyCount(out iValue))
                    {
                        if (CHECKED == iValue)
                        {
                            cListOutputMngr.SumKeyCountVisible = true;
                        }
                    }
                    if (m_cRegInf.GetDefaultTextListOptionCooperationKeyPos(out iValue))
                    {
                        if (CHECKED == iValue)
                        {
                            cListOutputMngr.SumKeyPositionVisible = true;
                        }
                    }
                    if (m_cRegInf.GetDefaultTextListOptionCooperationTitle(out iValue))
                    {
                        if (CHECKED == iValue)
                        {
                            cListOutputMngr.ViewTitleVisible = true;
                        }
                    }
                    if (m_cRegInf.GetDefaultTextListOptionCooperationDataInfo(out iValue))
                    {
                        if (CHECKED == iValue)
                        {
                            cListOutputMngr.TargetDataVisible = true;
                        }
                    }

                    // The format follows the lowercased extension, so D:\work\Report.TXT gives
                    // .txt and TEXT. Any other extension, or none, shows a warning and keeps the
                    // dialog open.
                    SCOutputCommon.EFormat eFormat = SCOutputCommon.EFormat.CSV;
                    // 出力形式確認
                    string strExt = Path.GetExtension(this.sfcPathText.FilePathText).ToLower();
                    if (".csv" == strExt)
                    {
                        eFormat = SCOutputCommon.EFormat.CSV;
                    }
                    else if (".txt" == strExt)
                    {
                        eFormat = SCOutputCommon.EFormat.TEXT;
                    }
                    else
                    {
                        // 出力するファイルの拡張子をチェックする
                        SCMessageBoxWrapper.ShowMsgBoxWarning
                        ("出力するファイルと同じ拡張子を入力してください。", this.Text);

                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    cListOutputMngr.Format = eFormat;

                    // 出力実施
                    cListOutputMngr.ShowProgressDialog = true;
                    cListOutputMngr.OwnerForm = this;
                    // The form is disabled while OutPutToFile runs. If the call throws, the
                    // finally block re-enables the form, because the reset on the next line is
                    // skipped.
                    this.Enabled = false;
                    SCOutputCommon.ERet eRet =
                        cListOutputMngr.OutPutToFile(this.sfcPathText.FilePathText);
                    this.Enabled = true;

                    TopMost = true; TopMost = false; // メッセージボックス表示位置の調整
                    if (SCOutputCommon.ERet.ERR_NONE == eRet ||
                        SCOutputCommon.ERet.ERR_NONE == eRet)
                    {
                        // A Yes answer hands the output path to Process.Start. The success result
                        // and OK are set only after that call returns, so if it throws, the record
                        // is logged as a failure and the dialog stays open.
                        if (System.Windows.Forms.DialogResult.Yes ==
                            MessageBox.Show(STR_OUTPUT_MESSAGE, TITLE_FORM,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                        {
                            System.Diagnostics.Process.Start(this.sfcPathText.FilePathText);
                        }
                        cClientLogInfo.OperationResult = SCLog.EOperationResult.OPERESULT_SUCCESS;
                        this.DialogResult = DialogResult.OK;

                        // ユーザデータの場合は退避
                        if (m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE)
                        {
                            // User settings are written back only after a successful output, and
                            // only in SAVE mode.
                            SaveData_Text_List();
                        }

                    }
                    else if (SCOutputCommon.ERet.ERR_CANCEL == eRet)
                    {
                        // A cancelled output leaves the dialog open with its current settings for
                        // another attempt.
                        this.DialogResult = DialogResult.None;
                    }
                    else
                    {
                        // Other results close the dialog after this message.
                        SCMessageBoxWrapper.ShowMsgBoxError
                        (string.Format("システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", eRet.ToString())
                                        , this.Text);
                        // Any other result code is shown by its enum name, and the dialog then
                        // closes with OK rather than Cancel.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (OutOfMemoryException ex)
            {
                TopMost = true; TopMost = false; // メッセージボックス表示位置の調整
                SCMessageBoxWrapper.ShowMsgBoxError(
                                        "プログラムの実行を続行するための十分なメモリがありませんでした。", this.Text);

                // 終了する
                this.DialogResult = DialogResult.OK;

                // Here the supplement info is replaced by the exception message, which drops the
                // file path. The general catch below appends the message after the path instead.
                cClientLogInfo.SupplementInfo = ex.Message;

            }
            catch (Exception ex)
            {
                // Other exceptions show their message, and that message is also added to the log
                // after the output path.
                TopMost = true; TopMost = false; // メッセージボックス表示位置の調整
                SCMessageBoxWrapper.ShowMsgBoxError(
                    string.Format("システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", ex.Message)
                                                     , this.Text);

                // エラー時なのでFormは閉じない
                this.DialogResult = DialogResult.None;

                // ログ： 補足情報
                cClientLogInfo.SupplementInfo += "\r\n" + ex.Message;
            }
            finally
            {
                // This runs on every path out of the try block, so each click that reaches it
                // re-enables the form and sends exactly one log request.
                this.Enabled = true;

                // ログ出力： クライアントログ出力リクエスト
                m_iActionFrm.OutPutClientLog(cClientLogInfo);
            }
        }


        /// <summary>
        /// 前回ユーザ設定コントロール初期化
        /// </summary>
        private void ReadUserData_Text_List()
        {
            // ユーザ設定読み込み
            int iExclude = 0;
            int iDataInfo = 0;
            int iTitle = 0;
            int iUnit = 0;
            int iDQ = 0;

            // 前回条件
            m_cRegInf.GetUserTextListExcludeSameData(out iExclude);
            // Reads the five last-used values from the user keys. A value equal to CHECKED ticks
            // its box, and any other value leaves the box unchanged.
            m_cRegInf.GetUserTextListOptionDataInfo(out iDataInfo);
            m_cRegInf.GetUserTextListOptionTitle(out iTitle);
            m_cRegInf.GetUserTextListOptionUnit(out iUnit);
            m_cRegInf.GetUserTextListDoubleQuotation(out iDQ);


            // リスト表示で重複するデータを除外して出力する
            if (CHECKED == iExclude)
            {
                this.etocOptions.chkbExcludeSameData.Checked = true;
            }

            // 各データの要素ごとを二重引用符（"）で囲む
            if (CHECKED == iDQ)
            {
                etocOptions.chkbDoubleQuotation.Checked = true;
            }

            // リスト表示の条件を出力する
            if (CHECKED == iDataInfo)
            {
                etocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
            // 表題を出力する
            if (CHECKED == iTitle)
            {
                etocOptions.ListOptionControl.chkbAddInfo_Title.Checked = true;
            }
            // 単位を表示する
            if (CHECKED == iUnit)
            {
                etocOptions.ListOptionControl.chkbAddInfo_Unit.Checked = true;
            }

        }

        /// <summary>
        /// デフォルト設定コントロール初期化
        /// </summary>
        private void ReadDefData_Text_List()
        {
            // ユーザ設定読み込み
            int iExclude = 0;
            int iDataInfo = 0;
            int iTitle = 0;
            int iUnit = 0;
            int iDQ = 0;

            // 前回条件
            m_cRegInf.GetDefaultTextListExcludeSameData(out iExclude);
            // Works like the user reader but reads the default keys. The different order of reads
            // and box updates has no effect, because each value goes only to its own box.
            m_cRegInf.GetDefaultTextListOptionTitle(out iTitle);
            m_cRegInf.GetDefaultTextListOptionDataInfo(out iDataInfo);
            m_cRegInf.GetDefaultTextListOptionUnit(out iUnit);
            m_cRegInf.GetDefaultTextListDoubleQuotation(out iDQ);


            // リスト表示で重複するデータを除外して出力する
            if (CHECKED == iExclude)
            {
                this.etocOptions.chkbExcludeSameData.Checked = true;
            }

            // 各データの要素ごとを二重引用符（"）で囲む
            if (CHECKED == iDQ)
            {
                etocOptions.chkbDoubleQuotation.Checked = true;
            }


            // 表題を出力する
            if (CHECKED == iTitle)
            {
                etocOptions.ListOptionControl.chkbAddInfo_Title.Checked = true;
            }
            // 単位を表示する
            if (CHECKED == iUnit)
            {
                etocOptions.ListOptionControl.chkbAddInfo_Unit.Checked = true;
            }
            // リスト表示の条件を出力する
            if (CHECKED == iDataInfo)
            {
                etocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
        }

        /// <summary>
        /// ユーザデータ退避
        /// </summary>
        private void SaveData_Text_List()
        {
            // ユーザ設定退避用
            int iExclude = 0;
             int iDataInfo = 0;
            int iTitle = 0;
            int iUnit = 0;
            int iDQ = 0;

            // リスト表示で重複するデータを除外して出力する
            if (etocOptions.chkbExcludeSameData.Checked == false)
            {
                iExclude = NOT_CHECKED;
            }
            else
            {
                iExclude = CHECKED;
            }
            // Each box is stored as 1 (CHECKED) or 0 (NOT_CHECKED), the same values the readers
            // compare against. All five keys are written on every save, so a cleared box
            // overwrites an earlier 1.
            m_cRegInf.SetUserTextListExcludeSameData(iExclude);

            // 各データの要素ごとを二重引用符（"）で囲む
            if (etocOptions.chkbDoubleQuotation.Checked == false)
            {
                iDQ = NOT_CHECKED;
            }
            else
            {
                iDQ = CHECKED;
            }
            m_cRegInf.SetUserTextListDoubleQuotation(iDQ);

            // 表題を出力する
            if (etocOptions.ListOptionControl.chkbAddInfo_Title.Checked == false)
            {
                iTitle = NOT_CHECKED;
            }
            else
            {
                iTitle = CHECKED;
            }
            m_cRegInf.SetUserTextListOptionTitle(iTitle);

            // 対象データを出力する
            if (etocOptions.ListOptionControl.chkbAddInfo_DataInfo.Checked == false)
            {
                iDataInfo = NOT_CHECKED;
            }
            else
            {
                iDataInfo = CHECKED;
            }
            m_cRegInf.SetUserTextListOptionDataInfo(iDataInfo);

            // 単位を表示する
            if (etocOptions.ListOptionControl.chkbAddInfo_Unit.Checked == false)
            {
                iUnit = NOT_CHECKED;
            }
            else
            {
                iUnit = CHECKED;
            }
            m_cRegInf.SetUserTextListOptionUnit(iUnit);
        }

        /// <summary>
        /// ヘルプボタンクリック時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void CExportListTextDlg_HelpButtonClicked(object sender,
                                                  System.ComponentModel.CancelEventArgs e)
        {
            // Opens this dialog's help topic by its fixed context id and leaves the cancel
            // argument untouched.
            SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, 344);
        }

        #endregion

    }
}
