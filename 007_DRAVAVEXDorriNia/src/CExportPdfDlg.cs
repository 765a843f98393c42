/*
 * Provides two modal Windows Forms dialogs. CExportPdfDlg takes an output path and PDF options,
 * and its constructor picks from a stored flag whether Load fills the options from the user-saved
 * or the default settings read through CRegistryParameterInf. On OK it checks the input, copies
 * the options into a deep copy of the caller's CPrintSettingInfo and passes that copy to a cross
 * or list draw manager, which writes the PDF. Only a successful output copies the options into the
 * caller's object and, in SAVE mode, stores them as user settings. A finally block sends the
 * click's client log through IActionFrm. CNowPageDlg lets the user pick a one-based page and
 * returns it zero-based.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// PDF出力設定
    /// </summary>
    public class CExportPdfDlg : Form
    {
        /*----- 定数定義部 -----*/
        private const int NOT_CHECKED = 0x00;   // 未選択を表すマクロ
        /// <summary>
        /// Flag values written by SaveUserData. On reading, only a stored value equal to CHECKED
        /// turns an option on, so 0, 2 or any other number reads as off.
        /// </summary>
        private const int CHECKED = 0x01;   // 選択を表すマクロ

        /// <summary>
        /// Used as the dialog title, which InitControl sets in place of the designer text, and as
        /// the caption of the success question box.
        /// </summary>
        private const string STR_CAPTION = "PDFファイル出力";
        private const string STR_OUTPUT_MESSAGE = "PDFファイル出力が正常に終了しました。\r\n出力したファイルを開きますか？";

        /*----- メンバ変数定義部 -----*/
        private CRegistryParameterInf m_cRegInf;    // レジストリアクセスクラス
        /// <summary>
        /// Set once in InitControl. It decides which stored area Load reads from and whether
        /// btnOK_Click saves the options after a successful output.
        /// </summary>
        private SCOutputCommon.EExportSaveUserSetting m_eUserSaveFlag;  // 保存領域フラグ
        /// <summary>
        /// Receives the client log entry sent from the finally block of btnOK_Click.
        /// </summary>
        private IActionFrm m_iActionFrm = null;
        /// <summary>
        /// The caller's settings object. Its ExpressKind picks the draw manager, it is deep-copied
        /// for each output attempt, and it takes the dialog's options only after an output
        /// succeeds.
        /// </summary>
        private CPrintSettingInfo m_PrintSettingInfo = null;

        /*----- Designerで作成した変数 -----*/
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Its FilePathText is the output file path: it is checked, written into the settings as
        /// PdfFilePath and opened after a successful output.
        /// </summary>
        private CSelectFileControl sfcPathPDF;
        private System.Windows.Forms.Button btnTemplate;
        /// <summary>
        /// Holds every PDF option that the dialog loads, saves and copies into CPrintSettingInfo.
        /// </summary>
        private CExportPdfOptionControl epocPDF;

        /*----- イベント定義部 -----*/
        /// <summary>
        /// テンプレート登録イベントハンドラ
        /// </summary>
        public event RegTeikeiEventHandler OnRegTeikei;
        /// <summary>
        /// テンプレート登録イベントの定義
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        public delegate void RegTeikeiEventHandler(object sender, EventArgs e);

        /*----- メソッド定義部 -----*/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cRegParamInf">アプリケーションモードクラス</param>
        public CExportPdfDlg(CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm, CPrintSettingInfo cPrintSettingInfo)
        {
            // InitializeComponent must run first, because InitControl sets properties on
            // sfcPathPDF and btnTemplate, which that method creates.
            this.InitializeComponent();
            // m_cRegInf must be assigned before InitControl runs, since InitControl reads the
            // private folder and the default-use flag through it.
            this.m_cRegInf = cRegParamInf;
            this.m_iActionFrm = iActionFrm;
            // btnOK_Click dereferences m_PrintSettingInfo and m_iActionFrm directly, so both are
            // expected to be non-null.
            this.m_PrintSettingInfo = cPrintSettingInfo;

            // 各フィールドの初期化
            this.InitControl();
        }

        /// <summary>
        /// ロード時
        /// </summary>
        private void CExportPdfDlg_Load(object sender, EventArgs e)
        {
            // レジストリデータを読み取る
            if (this.m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE)
            {
                // Reads the options last stored by SaveUserData. Each option whose read fails
                // falls back to its own default, so a partly stored set still loads.
                this.ReadUserData();
            }
            else
            {
                // Reads the default area instead. This class reads that area only here and never
                // writes to it.
                this.ReadDefData();
            }
        }
        /// <summary>
        /// テンプレート登録クリック時
        /// </summary>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            // The sender passed on is btnTemplate, so the REPORT_PDF value that InitControl put in
            // its Tag reaches the handler.
            OnRegTeikei(sender, e);
        }
        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The log entry is built before the try so that the finally block can send it on every
            // path. It starts as a failed write with the output path as supplement info, and only
            // the success branch marks it successful.
            CClientLogInfo cLogInfo = new CClientLogInfo();
            // 帳票・快速伝種別によってログ種別変更
            if (m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
            {
                cLogInfo.FileAccessLogCategory = CLogInfo.EFileAccessLogCategory.PDF;
            }
            else if (CImportHelper.EExpressKind.EXPRESS_KIND_LIST == m_PrintSettingInfo.ExpressKind)
            {
                cLogInfo.FileAccessLogCategory = CLogInfo.EFileAccessLogCategory.PDF;
            }
            cLogInfo.OperationType = SCLog.EOperationType.OPETYPE_WRITE;
            cLogInfo.OperationResult = SCLog.EOperationResult.OPERESULT_FAILED;
            // 出力ファイルの情報
            cLogInfo.SupplementInfo = string.Format("出力ファイル：{0}", sfcPathPDF.FilePathText);

            // The checks return from inside this try, so the finally block still re-enables the
            // form and logs a failed write when input is rejected.
            try
            {
                // 入力チェック
                if (string.IsNullOrEmpty(this.sfcPathPDF.FilePathText) ||
                    String.Empty == Path.GetDirectoryName(this.sfcPathPDF.FilePathText))
                {
                    // Reached for an empty path or one without a folder. For example, report.pdf
                    // gives an empty directory name and is rejected, while C:\out\report.pdf gives
                    // C:\out and passes.
                    SCMessageBoxWrapper.ShowMsgBoxWarning("出力するファイルのパスを指定してください。", this.Text);
                    // Each rejected input keeps the dialog open: only the output closes it (btnOK
                    // has no DialogResult of its own: Mono closes a dialog once a button set OK).
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // Passwords are checked only when security is on. An owner password is required,
                // the user password may be empty, and the two must differ.
                if(epocPDF.IsSecurity == true)
                {
                    if(string.IsNullOrEmpty(epocPDF.PasswordOwner))
                    {
                        SCMessageBoxWrapper.ShowMsgBoxWarning("オーナーパスワードを設定してください。", this.Text);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    // CompareTo returns 0 only for equal strings. An owner password "abc" with a
                    // user password "abc" is rejected, while owner "abc" with an empty user
                    // password passes.
                    if (epocPDF.PasswordOwner.CompareTo(epocPDF.PasswordUser) == 0)
                    {
                        SCMessageBoxWrapper.ShowMsgBoxWarning("オーナーパスワードとユーザーパスワードは異なるパスワードを設定してください。", this.Text);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }

                // PDF作成
                SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;

                // The form stays disabled while a draw manager writes the PDF. It is re-enabled
                // right after output, and again in finally, which covers an output that throws.
                this.Enabled = false;

                // The options go into a deep copy, so a cancelled or failed output leaves the
                // caller's m_PrintSettingInfo unchanged. The second SetPdfSetting call, on the
                // success path, applies the same options to the original.
                CPrintSettingInfo cPrintInfo = (CPrintSettingInfo)this.m_PrintSettingInfo.DeepCopy();
                this.SetPdfSetting(cPrintInfo);
                // Uses the same ExpressKind test as the log category: CROSS uses CDrawCrossMngr
                // and LIST uses CDrawListMngr. Each gets the copy, shows a progress dialog owned
                // by this form and returns an ERet from OutputPdf.
                if (m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                {
                    CDrawCrossMngr cDrawCross = new CDrawCrossMngr(cPrintInfo);
                    cDrawCross.ShowProgressDialog = true;
                    cDrawCross.OwnerForm = this;

                    eRet = cDrawCross.OutputPdf();
                }
                else if (CImportHelper.EExpressKind.EXPRESS_KIND_LIST == m_PrintSettingInfo.ExpressKind)
                {
                    CDrawListMngr cDrawList = new CDrawListMngr(cPrintInfo);
                    cDrawList.ShowProgressDialog = true;
                    cDrawList.OwnerForm = this;

                    eRet = cDrawList.OutputPdf();
                }
                this.Enabled = true;
                // Keeps the dialog in front while the result message boxes appear. The finally
                // block sets TopMost back to false.
                this.TopMost = true;

                // ERR_NOT_EXIST_DATA is handled exactly like ERR_NONE: the success question is
                // shown, the log is marked successful and DialogResult becomes OK.
                if (SCOutputCommon.ERet.ERR_NONE == eRet || SCOutputCommon.ERet.ERR_NOT_EXIST_DATA == eRet)
                {
                    // Answering Yes passes the output path to Process.Start, which opens it with
                    // the program the system associates with the file.
                    if (DialogResult.Yes == MessageBox.Show(STR_OUTPUT_MESSAGE, STR_CAPTION,
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Information))
                    {
                        // 出力したファイルを開く
                        System.Diagnostics.Process.Start(this.sfcPathPDF.FilePathText);
                    }
                    // The order here matters. The log becomes successful, then DialogResult OK
                    // closes the dialog once the handler returns, and only then are the options
                    // applied to the caller's settings and, in SAVE mode, stored as user settings.
                    cLogInfo.OperationResult = SCLog.EOperationResult.OPERESULT_SUCCESS;
                    this.DialogResult = DialogResult.OK;
                    // データを確定保存用領域に保存
                    this.SetPdfSetting(this.m_PrintSettingInfo);
                    // 各項目の値をレジストリに保存
                    if (m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE)
                    {
                        this.SaveUserData();
                    }
                }
                else if (SCOutputCommon.ERet.ERR_CANCEL == eRet)
                {
                    // 処理を継続
                    this.DialogResult = DialogResult.None;
                }
                else
                {
                    // The dialog closes after the error message.
                    SCMessageBoxWrapper.ShowMsgBoxError(
                        string.Format(
                            "システム上の問題が検出されたため、PDF出力に失敗しました。\r\n\r\n{0}", 
                            eRet.ToString()), 
                        this.Text);
                    // Any other ERet is shown by its enum name. The log entry stays failed, and
                    // neither the caller's settings nor the stored user settings change.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (OutOfMemoryException ex)
            {
                // Turning TopMost on and then off brings the dialog to the front without leaving
                // it above other windows, before the out-of-memory message is shown.
                this.TopMost = true;
                this.TopMost = false;
                SCMessageBoxWrapper.ShowMsgBoxError("プログラムの実行を続行するための十分なメモリがありませんでした。", this.Text);
                // Unlike other exceptions, running out of memory closes the dialog. The exception
                // message replaces the output path in the log entry instead of being added to it.
                this.DialogResult = DialogResult.OK;
                cLogInfo.SupplementInfo = ex.Message;
            }
            catch (Exception ex)
            {
                SCMessageBoxWrapper.ShowMsgBoxError(
                        string.Format(
                            "システム上の問題が検出されたため、PDF出力に失敗しました。\r\n\r\n{0}", 
                            ex.Message), 
                        this.Text);
                // Other exceptions keep the dialog open for another attempt and add the exception
                // message after the logged output path.
                this.DialogResult = DialogResult.None;
                cLogInfo.SupplementInfo = cLogInfo.SupplementInfo + "\r\n" + ex.Message;
            }
            finally
            {
                // Runs on every path through the try, including the early returns from input
                // checks, so each such click ends with exactly one log call.
                this.TopMost = false;
                this.Enabled = true;
                this.m_iActionFrm.OutPutClientLog(cLogInfo);
            }
        }
        /// <summary>
        /// ヘルプボタンクリック
        /// </summary>
        private void CExportPdfDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // ヘルプ表示
            SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, 395);
        }
        /// <summary>
        /// 各フィールドの初期化
        /// </summary>
        private void InitControl()
        {
            // Called from the constructor, so the title, the save-dialog setup and m_eUserSaveFlag
            // are all in place before Load reads the stored options.
            this.Text = CExportPdfDlg.STR_CAPTION;
            this.btnTemplate.Text = "テンプレート登録";
            this.btnOK.Text = "OK";
            this.btnCancel.Text = "キャンセル";

            this.sfcPathPDF.FunKind = CSelectFileControl.EFunKind.OUTPUT_PDF;
            this.sfcPathPDF.OpenDialogMode = CSelectFileControl.EOpenDialogMode.SAVE;
            String strFolder = "";
            // When no private folder is returned, the save dialog starts with an empty
            // InitialDirectory.
            if (this.m_cRegInf.GetPrivateFolder(out strFolder))
            {
                this.sfcPathPDF.SaveFileDialog.InitialDirectory = strFolder;
            }
            else
            {
                this.sfcPathPDF.SaveFileDialog.InitialDirectory = "";
            }
            this.sfcPathPDF.SaveFileDialog.Filter = "PDFファイル(*.pdf)|*.pdf";
            this.sfcPathPDF.SaveFileDialog.FilterIndex = 0;

            // 保存先領域を調べる
            Int32 nDefaultFlg = 0;
            this.m_cRegInf.GetDefaultPdfUseDefault(out nDefaultFlg);
            // Only a stored 0 selects SAVE (the last settings). Any other value selects NONE.
            if (nDefaultFlg == NOT_CHECKED)
            {
                this.m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
            else
            {
                this.m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.NONE;
            }

            // テンプレート
            this.btnTemplate.Tag = CImportHelper.EReportType.REPORT_PDF;
        }
        /// <summary>
        /// ユーザ確定保存データを読み込む
        /// </summary>
        internal void ReadUserData()
        {
            // Each of the fourteen options is read on its own. A successful read uses the stored
            // value; otherwise that option alone gets its default (A4, DEFAULT, false or an empty
            // string).
            Int32 nTempSetting;
            String strTempSetting;

            // 用紙サイズ
            if (this.m_cRegInf.GetUserPdfPaperSize(out nTempSetting))
            {
                // The stored integer is cast straight to EPaperSize, the reverse of the (Int32)
                // cast in SaveUserData, so a saved size is restored unchanged. A number outside
                // the enum still casts and later maps to A4 in SetPdfSetting.
                this.epocPDF.PaperSize = (CExportPdfOptionControl.EPaperSize)nTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.PaperSize = CExportPdfOptionControl.EPaperSize.A4;
            }

            // セキュリティ使用
            if (this.m_cRegInf.GetUserPdfIsSecurity(out nTempSetting))
            {
                // Only a stored 1 means on. SaveUserData writes 1 or 0 for each of these flags.
                this.epocPDF.IsSecurity = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsSecurity = false;
            }

            // オーナーパスワード
            if (this.m_cRegInf.GetUserPdfPasswordOwner(out strTempSetting))
            {
                this.epocPDF.PasswordOwner = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.PasswordOwner = "";
            }

            // ユーザーパスワード
            if (this.m_cRegInf.GetUserPdfPasswordUser(out strTempSetting))
            {
                this.epocPDF.PasswordUser = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.PasswordUser = "";
            }

            // 暗号化
            if (this.m_cRegInf.GetUserPdfEncryptionKind(out nTempSetting))
            {
                // As with paper size, the integer is cast to EEncryptionKind. A value matching
                // neither DEFAULT nor HIGH leaves the cryptography flags untouched in
                // SetPdfSetting.
                this.epocPDF.EncryptionKind = (CExportPdfOptionControl.EEncryptionKind)nTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.EncryptionKind = CExportPdfOptionControl.EEncryptionKind.DEFAULT;
            }

            // 印刷権限
            if (this.m_cRegInf.GetUserPdfIsPrint(out nTempSetting))
            {
                this.epocPDF.IsPrint = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsPrint = false;
            }
            // 印刷権限(低解像度)
            if (this.m_cRegInf.GetUserPdfIsPrintLow(out nTempSetting))
            {
                this.epocPDF.IsPrintLow = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsPrintLow = false;
            }
            // 印刷権限(高解像度)
            if (this.m_cRegInf.GetUserPdfIsPrintHigh(out nTempSetting))
            {
                this.epocPDF.IsPrintHigh = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsPrintHigh = false;
            }
            // 編集権限
            if (this.m_cRegInf.GetUserPdfIsEdit(out nTempSetting))
            {
                this.epocPDF.IsEdit = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsEdit = false;
            }
            // 取得可能
            if (this.m_cRegInf.GetUserPdfIsClipboard(out nTempSetting))
            {
                this.epocPDF.IsClipboard = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsClipboard = false;
            }

            // タイトル
            if (this.m_cRegInf.GetUserPdfTitle(out strTempSetting))
            {
                this.epocPDF.Title = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.Title = "";
            }
            // アプリケーション名
            if (this.m_cRegInf.GetUserPdfCreator(out strTempSetting))
            {
                this.epocPDF.Creator = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.Creator = "";
            }
            // 件名
            if (this.m_cRegInf.GetUserPdfSubject(out strTempSetting))
            {
                this.epocPDF.Subject = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.Subject = "";
            }
            // キーワード
            if (this.m_cRegInf.GetUserPdfKeyword(out strTempSetting))
            {
                this.epocPDF.Keyword = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.Keyword = "";
            }
        }
        /// <summary>
        /// AT規定のデータをAT専用領域から読み込む
        /// </summary>
        private void ReadDefData()
        {
            // Reads the same fourteen options, with the same fallbacks as ReadUserData, through
            // the GetDefaultPdf methods instead of the GetUserPdf ones.
            Int32 nTempSetting;
            String strTempSetting;

            // 用紙サイズ
            if (this.m_cRegInf.GetDefaultPdfPaperSize(out nTempSetting))
            {
                this.epocPDF.PaperSize = (CExportPdfOptionControl.EPaperSize)nTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.PaperSize = CExportPdfOptionControl.EPaperSize.A4;
            }

            // セキュリティ使用
            if (this.m_cRegInf.GetDefaultPdfIsSecurity(out nTempSetting))
            {
                this.epocPDF.IsSecurity = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsSecurity = false;
            }

            // オーナーパスワード
            if (this.m_cRegInf.GetDefaultPdfPasswordOwner(out strTempSetting))
            {
                this.epocPDF.PasswordOwner = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.PasswordOwner = "";
            }

            // ユーザーパスワード
            if (this.m_cRegInf.GetDefaultPdfPasswordUser(out strTempSetting))
            {
                this.epocPDF.PasswordUser = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.PasswordUser = "";
            }

            // 暗号化
            if (this.m_cRegInf.GetDefaultPdfEncryptionKind(out nTempSetting))
            {
                this.epocPDF.EncryptionKind = (CExportPdfOptionControl.EEncryptionKind)nTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.EncryptionKind = CExportPdfOptionControl.EEncryptionKind.DEFAULT;
            }

            // 印刷権限
            if (this.m_cRegInf.GetDefaultPdfIsPrint(out nTempSetting))
            {
                this.epocPDF.IsPrint = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsPrint = false;
            }
            // 印刷権限(低解像度)
            if (this.m_cRegInf.GetDefaultPdfIsPrintLow(out nTempSetting))
            {
                this.epocPDF.IsPrintLow = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsPrintLow = false;
            }
            // 印刷権限(高解像度)
            if (this.m_cRegInf.GetDefaultPdfIsPrintHigh(out nTempSetting))
            {
                this.epocPDF.IsPrintHigh = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsPrintHigh = false;
            }
            // 編集権限
            if (this.m_cRegInf.GetDefaultPdfIsEdit(out nTempSetting))
            {
                this.epocPDF.IsEdit = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsEdit = false;
            }
            // 取得可能
            if (this.m_cRegInf.GetDefaultPdfIsClipboard(out nTempSetting))
            {
                this.epocPDF.IsClipboard = (CHECKED == nTempSetting) ? true : false;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.IsClipboard = false;
            }

            // タイトル
            if (this.m_cRegInf.GetDefaultPdfTitle(out strTempSetting))
            {
                this.epocPDF.Title = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.Title = "";
            }
            // アプリケーション名
            if (this.m_cRegInf.GetDefaultPdfCreator(out strTempSetting))
            {
                this.epocPDF.Creator = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.Creator = "";
            }
            // 件名
            if (this.m_cRegInf.GetDefaultPdfSubject(out strTempSetting))
            {
                this.epocPDF.Subject = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.Subject = "";
            }
            // キーワード
            if (this.m_cRegInf.GetDefaultPdfKeyword(out strTempSetting))
            {
                this.epocPDF.Keyword = strTempSetting;
            }
            else
            {
                // 読み込み失敗時はデフォルト
                this.epocPDF.Keyword = "";
            }
        }
        /// <summary>
        /// データをユーザ用確定保存領域に保存する
        /// </summary>
        private void SaveUserData()
        {
            // 用紙サイズ
            this.m_cRegInf.SetUserPdfPaperSize((Int32)this.epocPDF.PaperSize);

            // セキュリティ使用
            this.m_cRegInf.SetUserPdfIsSecurity((this.epocPDF.IsSecurity) ? CHECKED : NOT_CHECKED);

            // オーナーパスワード
            this.m_cRegInf.SetUserPdfPasswordOwner(this.epocPDF.PasswordOwner);

            // ユーザーパスワード
            this.m_cRegInf.SetUserPdfPasswordUser(this.epocPDF.PasswordUser);

            // 暗号化
            this.m_cRegInf.SetUserPdfEncryptionKind((Int32)this.epocPDF.EncryptionKind);

            // 印刷権限
            this.m_cRegInf.SetUserPdfIsPrint((this.epocPDF.IsPrint) ? CHECKED : NOT_CHECKED);
            // 印刷権限(低解像度)
            this.m_cRegInf.SetUserPdfIsPrintLow((this.epocPDF.IsPrintLow) ? CHECKED : NOT_CHECKED);
            // 印刷権限(高解像度)
            this.m_cRegInf.SetUserPdfIsPrintHigh((this.epocPDF.IsPrintHigh) ? CHECKED : NOT_CHECKED);
            // 編集権限
            this.m_cRegInf.SetUserPdfIsEdit((this.epocPDF.IsEdit) ? CHECKED : NOT_CHECKED);
            // 取得可能
            this.m_cRegInf.SetUserPdfIsClipboard((this.epocPDF.IsClipboard) ? CHECKED : NOT_CHECKED);

            // タイトル
            this.m_cRegInf.SetUserPdfTitle(this.epocPDF.Title);
            // アプリケーション名
            this.m_cRegInf.SetUserPdfCreator(this.epocPDF.Creator);
            // 件名
            this.m_cRegInf.SetUserPdfSubject(this.epocPDF.Subject);
            // キーワード
            this.m_cRegInf.SetUserPdfKeyword(this.epocPDF.Keyword);
        }
        /// <summary>
        /// PDF用「瞬間伝出力画面」の情報を印刷画面の情報に保存
        /// </summary>
        private void SetPdfSetting(CPrintSettingInfo cPrintSettingInfo)
        {
            //出力するパス
            cPrintSettingInfo.PdfFilePath = this.sfcPathPDF.FilePathText;

            //用紙指定を判定・取得
            cPrintSettingInfo.PaperForm = SCPrintCommon.EPaperForm.A4;
            // PaperForm was already set to A4 just above, so a size with no case here keeps A4.
            switch (this.epocPDF.PaperSize)
            {
                case CExportPdfOptionControl.EPaperSize.A3:
                    cPrintSettingInfo.PaperForm = SCPrintCommon.EPaperForm.A3;    //選択がA3の場合
                    break;
                case CExportPdfOptionControl.EPaperSize.A4:
                    cPrintSettingInfo.PaperForm = SCPrintCommon.EPaperForm.A4;    //選択がA4の場合
                    break;
                case CExportPdfOptionControl.EPaperSize.B4:
                    cPrintSettingInfo.PaperForm = SCPrintCommon.EPaperForm.B4;    //選択がB4の場合
                    break;
                case CExportPdfOptionControl.EPaperSize.B5:
                    cPrintSettingInfo.PaperForm = SCPrintCommon.EPaperForm.B5;    //選択がB5の場合
                    break;
                // A5 is the preformatted paper (ePrefA5).
                case CExportPdfOptionControl.EPaperSize.A5:
                    cPrintSettingInfo.PaperForm = SCPrintCommon.EPaperForm.A5;//選択がプリフォーマット用紙の場合
                    break;
            }

            // セキュリティ使用
            cPrintSettingInfo.IsEnableSecurity = this.epocPDF.IsSecurity;
            // オーナーパスワード
            cPrintSettingInfo.OwnerPassword = this.epocPDF.PasswordOwner;
            // ユーザーパスワード
            cPrintSettingInfo.UserPassword = this.epocPDF.PasswordUser;

            // 暗号の種類を判定・取得
            switch (this.epocPDF.EncryptionKind)
            {
                // DEFAULT and HIGH each set exactly one of the two flags. Any other kind leaves
                // both as they were in the target object, which on the first call is the deep copy
                // of the caller's settings.
                case CExportPdfOptionControl.EEncryptionKind.DEFAULT:
                    cPrintSettingInfo.IsDefaultCryptography = true;
                    cPrintSettingInfo.IsAdvanceCryptography = false;
                    break;
                case CExportPdfOptionControl.EEncryptionKind.HIGH:
                    cPrintSettingInfo.IsDefaultCryptography = false;
                    cPrintSettingInfo.IsAdvanceCryptography = true;
                    break;
            }

            // 印刷許可
            cPrintSettingInfo.CanPrint = this.epocPDF.IsPrint;
            // 低解像度での印刷
            cPrintSettingInfo.CanLowResolutionPrint = this.epocPDF.IsPrintLow;
            // 高解像度での印刷
            cPrintSettingInfo.CanHighResolutionPrint = this.epocPDF.IsPrintHigh;
            // 編集許可
            cPrintSettingInfo.CanEdit = this.epocPDF.IsEdit;
            // 内容取得許可
            cPrintSettingInfo.CanCopy = this.epocPDF.IsClipboard;

            // タイトル
            cPrintSettingInfo.Title = this.epocPDF.Title;
            // アプリケーション名
            cPrintSettingInfo.Creator = this.epocPDF.Creator;
            // 件名
            cPrintSettingInfo.Subject = this.epocPDF.Subject;
            // キーワード
            cPrintSettingInfo.Keyword = this.epocPDF.Keyword;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does work here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.sfcPathPDF = new CSelectFileControl();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.epocPDF = new DRAVAVEX.DorriNia.CExportPdfOptionControl();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(227, 425);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(319, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // sfcPathPDF
            // 
            this.sfcPathPDF.FilePathText = "";
            this.sfcPathPDF.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sfcPathPDF.FunKind = DRAVAVEX.DorriNia.CSelectFileControl.EFunKind.DEFAULT;
            this.sfcPathPDF.Location = new System.Drawing.Point(12, 0);
            this.sfcPathPDF.Name = "sfcPathPDF";
            this.sfcPathPDF.OpenDialogMode = DRAVAVEX.DorriNia.CSelectFileControl.EOpenDialogMode.SAVE;
            this.sfcPathPDF.Size = new System.Drawing.Size(385, 47);
            this.sfcPathPDF.TabIndex = 0;
            // 
            // btnTemplate
            // 
            this.btnTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTemplate.Location = new System.Drawing.Point(12, 425);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(100, 23);
            this.btnTemplate.TabIndex = 2;
            this.btnTemplate.Text = "テンプレート登録...";
            this.btnTemplate.UseVisualStyleBackColor = true;
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // epocPDF
            // 
            this.epocPDF.Creator = "";
            this.epocPDF.EncryptionKind = DRAVAVEX.DorriNia.CExportPdfOptionControl.EEncryptionKind.DEFAULT;
            this.epocPDF.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.epocPDF.IsClipboard = false;
            this.epocPDF.IsEdit = false;
            this.epocPDF.IsPrint = false;
            this.epocPDF.IsPrintHigh = false;
            this.epocPDF.IsPrintLow = false;
            this.epocPDF.IsSecurity = false;
            this.epocPDF.Keyword = "";
            this.epocPDF.Location = new System.Drawing.Point(8, 48);
            this.epocPDF.Name = "epocPDF";
            this.epocPDF.PaperSize = DRAVAVEX.DorriNia.CExportPdfOptionControl.EPaperSize.A4;
            this.epocPDF.PasswordOwner = "";
            this.epocPDF.PasswordUser = "";
            this.epocPDF.Producer = "";
            this.epocPDF.Size = new System.Drawing.Size(399, 374);
            this.epocPDF.Subject = "";
            this.epocPDF.TabIndex = 1;
            this.epocPDF.Title = "";
            // 
            // CExportPdfDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 460);
            this.Controls.Add(this.epocPDF);
            this.Controls.Add(this.btnTemplate);
            this.Controls.Add(this.sfcPathPDF);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CExportPdfDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ダイアログテンプレート";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CExportPdfDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CExportPdfDlg_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// 情報入力ダイアログ
    /// </summary>
    public class CNowPageDlg : System.Windows.Forms.Form
    {
        #region デザイナで設定する変数

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        // ラベル
        private Label lblColumnHeaderRow;

        // ボタン
        private Button btnOK;
        private Button btnCancel;

        // ドロップダウンリスト
        private NumericUpDown nudColumnHeaderRow;
        #endregion

        /// <summary>
        /// 設定されたページ
        /// </summary>
        public Int32 NowPage
        {
            get
            {
                // Converts the spinner's one-based value to a zero-based page, so a shown value of
                // 3 returns 2. The decimal is cast to Int32, which drops any fraction.
                return (Int32)this.nudColumnHeaderRow.Value - 1;
            }
        }

        #region　メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CNowPageDlg(Int32 nMaxPage, Int32 nNowPage)
            : base()
        {
            // InitializeComponent runs first, so the assignments below replace the designer's
            // values, such as the placeholder button texts.
            this.InitializeComponent();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            //
            // Form
            //
            this.Text = "ページ指定";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // WinForms shows the help button in the title bar only when the maximize and minimize
            // boxes are both hidden, as set just above.
            this.HelpButton = true;

            //
            // ラベル
            //
            this.lblColumnHeaderRow.Text = "ページ";

            //
            // ボタン
            //
            this.btnOK.Text = "OK";

            this.btnCancel.Text = "キャンセル";

            //
            // NumericUpDown
            //
            this.nudColumnHeaderRow.TextAlign = HorizontalAlignment.Right;
            this.nudColumnHeaderRow.Minimum = (decimal)1;
            // Maximum must be raised before Value is set, because NumericUpDown throws
            // ArgumentOutOfRangeException for a Value outside Minimum to Maximum (the default
            // maximum is 100). For example, nMaxPage 149 and nNowPage 120 give a range of 1 to 150
            // showing 121. nNowPage must lie between 0 and nMaxPage.
            this.nudColumnHeaderRow.Maximum = nMaxPage + 1;
            this.nudColumnHeaderRow.Value = nNowPage + 1;
            // Tag keeps the starting one-based page, which nudColumnHeaderRow_Validating puts back
            // when the text is cleared.
            this.nudColumnHeaderRow.Tag = nNowPage + 1;
        }
        #endregion

        #region　イベント
        /// <summary>
        /// OKボタンをClickしたとき発生する
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // InputDataCheck returns true, so each OK click sets DialogResult.OK and closes the
            // dialog.
            if (!this.InputDataCheck())
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Cancelボタンををクリックしたとき発生する
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel has no DialogResult in the designer and is not the form's CancelButton, so
            // this handler is what closes the dialog with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// ドロップダウンに数値がない場合は1行列目を代入するように
        /// </summary>
        private void nudColumnHeaderRow_Validating(object sender, CancelEventArgs e)
        {
            // When the user clears the text, the starting page kept in Tag is put back (for
            // example "5" for nNowPage 4), so the box shows that page again instead of an empty
            // text.
            if (string.IsNullOrEmpty(this.nudColumnHeaderRow.Text))
            {
                this.nudColumnHeaderRow.Text = this.nudColumnHeaderRow.Tag.ToString();
            }
        }
        #endregion

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool InputDataCheck()
        {
            // Returns true in every case; btnOK_Click still calls it before setting DialogResult.
            return true;
        }

        /// <summary>
        /// リソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合はtrue、破棄しない場合はfalse</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成したコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumnHeaderRow = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.nudColumnHeaderRow = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudColumnHeaderRow)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumnHeaderRow
            // 
            this.lblColumnHeaderRow.AutoSize = true;
            this.lblColumnHeaderRow.Location = new System.Drawing.Point(26, 14);
            this.lblColumnHeaderRow.Margin = new System.Windows.Forms.Padding(3);
            this.lblColumnHeaderRow.Name = "lblColumnHeaderRow";
            this.lblColumnHeaderRow.Size = new System.Drawing.Size(49, 15);
            this.lblColumnHeaderRow.TabIndex = 0;
            this.lblColumnHeaderRow.Text = "ページ：";
            this.lblColumnHeaderRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(16, 49);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(108, 49);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // nudColumnHeaderRow
            // 
            this.nudColumnHeaderRow.Location = new System.Drawing.Point(73, 12);
            this.nudColumnHeaderRow.Name = "nudColumnHeaderRow";
            this.nudColumnHeaderRow.Size = new System.Drawing.Size(120, 23);
            this.nudColumnHeaderRow.TabIndex = 1;
            this.nudColumnHeaderRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudColumnHeaderRow.Validating += new System.ComponentModel.CancelEventHandler(this.nudColumnHeaderRow_Validating);
            // 
            // CNowPageDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(206, 84);
            this.Controls.Add(this.nudColumnHeaderRow);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblColumnHeaderRow);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CNowPageDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ページ指定";
            ((System.ComponentModel.ISupportInitialize)(this.nudColumnHeaderRow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
