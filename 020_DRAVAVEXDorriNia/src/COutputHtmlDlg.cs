/*
 * Lets the user pick which registration-information sections to export as HTML. The pages go
 * either into a dated folder under a directory the user chooses or into a zip archive, with an
 * optional password. The selection lives in a three-level checkbox tree: a root, four category
 * nodes and their leaf items. TreeNodeCheck keeps parent and child checks consistent and enables
 * the output button only while something is checked; m_fCheckEvent stops it from reacting to the
 * AfterCheck events its own changes raise. On output, CreateHtmlOptionOfTreeView turns the tree
 * state into a CHtmlOption, CHtmlMngr.CreateHtml writes the pages, and the result is shown to the
 * user and written to the operation log. A parallel set of group-box checkboxes keeps its own
 * all/group/child syncing through the Set* and IsCheck* helpers.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// 登録情報の出力
    /// </summary>
    public class COutputHtmlDlg : Form {
        #region 定数
        /// <summary>
        /// 出力先フォルダ
        /// </summary>
        private const string SAVE_FOLDER = @"OutputHtml\";
        #endregion

        #region テキスト

        //タイトル
        private const string STR_TITLE = "登録情報の出力";
        //フォルダ選択
        private const string MSG_FOLDER_SAVE_CONTENTS = "登録情報を出力するフォルダを選択して下さい。";
        //進捗ダイアログ
        private const string STR_PROGRESS_DIALOG = "登録情報出力中です。";

        #endregion

        #region 文言

        //インデックスファイル
        private const string STE_INDEX_HTML = "index.html";
        //管理ツール情報
        private const string SVR_MNGR = "SvrMngr";
        //セキュリティ設定
        private const string SECURITY = "Security";
        //ジョブ定義設定
        private const string JOB = "Job";
        //スケジュール運用設定
        private const string SCHEDULESETTING = "ScheduleSetting";
        //ユーザー
        private const string USER = "User";
        //グループ
        private const string GROUP = "Group";
        //機能ボタン
        private const string FUNCTION_BUTTON = "FunctionButton";
        //データフィルタ―
        private const string DATA_FILTER = "DataFilter";
        //テーブルフィルター
        private const string AUTO_FILTER = "AutoFilter";
        //データ抽出設定
        private const string EXTRACT = "Extract";
        //データ加工設定
        private const string CLEANSING = "Cleansing";
        //ファイル加工設定
        private const string SUMMARY = "Summary";
        //ETL設定
        private const string ETL = "ETL";
        //データ連結
        private const string APPEND = "Append";
        //データ結合設定
        private const string DATA_MATCHING = "DataMatching";
        //ファイル統合設定
        private const string FILE_APPEND = "FileAppend";
        //データフォーカス設定
        private const string DATANATURE = "DataNature";
        //Excelファイル出力設定
        private const string EXCEL = "Excel";
        //CSVファイル出力設定
        private const string CSV = "CSV";
        //PDFファイル出力設定
        private const string PDF = "PDF";
        //HTMLファイル出力
        private const string HTML = "HTML";
        //Webレポート設定
        private const string WEB = "WEB";
        //外部アプリケーション設定
        private const string EXAPP = "ExApp";
        //スケジュール設定
        private const string SCHEDULE = "Schedule";
        //タスクリスト
        private const string TASK_LIST = "TaskList";
        //変数情報
        private const string VAEIABLE = "Variable";
        //オプション
        private const string OPTION = "Option";
        //環境設定
        private const string ENVIROMENT = "Enviroment";
        //サポート情報
        private const string SUPPORT = "Support";
        #endregion

        #region コントロールの宣言
        //サーバーデータ管理クラス
        private CDneSvrDataMngr m_cDneSvrDataMngr;

        //コンポーネント
        private System.ComponentModel.IContainer components;

        //セキュリティ選択グループボックス
        private GroupBox gbSecurity;

        //セキュリティ選択用のチェックボタン
        private CheckBox cbSecurity;
        /// <summary>
        /// Child boxes of the security group; each Click is wired to cbSecurityGroup_Click, which
        /// re-derives cbSecurity from them.
        /// </summary>
        private CheckBox cbDataFilter;
        private CheckBox cbFunctionButton;
        private CheckBox cbGroup;
        private CheckBox cbUser;

        //ジョブ設定選択グループボックス
        private GroupBox gbJob;

        //ジョブ設定選択用のチェックボックス
        private CheckBox cbExApp;
        /// <summary>
        /// Child boxes of the job group, all wired to cbJobGroup_Click; cbJob itself is wired to
        /// cbJob_Click, which pushes its state down to these.
        /// </summary>
        private CheckBox cbWeb;
        private CheckBox cbHtml;
        private CheckBox cbPdf;
        private CheckBox cbCsv;
        private CheckBox cbExcel;
        private CheckBox cbDsf;
        private CheckBox cbAppend;
        private CheckBox cbEtl;
        private CheckBox cbSummary;
        private CheckBox cbCleansing;
        private CheckBox cbExtract;
        private CheckBox cbJob;
        private CheckBox cbSchedule;

        //管理ツール選択グループボックス
        private GroupBox gbSvrMngr;

        //管理ツール選択用のチェックボタン
        private CheckBox cbSvrMngr;
        /// <summary>
        /// Server-manager child boxes, wired to cbSvrMngrGroup_Click; cbSvrMngr above is wired to
        /// cbSvrMngr_Click, which cascades to them.
        /// </summary>
        private CheckBox cbVariable;
        private CheckBox cbSupport;
        private CheckBox cbEnviroment;
        private CheckBox cbOption;

        //すべて出力する
        private GroupBox gbAll;
        /// <summary>
        /// SetAllCheckBox checks this only while cbSecurity, cbJob and cbSvrMngr are all checked;
        /// clicking it cascades to every box through SetAllCheck.
        /// </summary>
        private CheckBox cbAll;

        //キャンセル、出力ボタン
        private Button btnCancel;
        /// <summary>
        /// Enabled from the current selection by TreeNodeCheck and OutputButtonEnable, and switched
        /// off by ControlEnable while an export is running.
        /// </summary>
        private Button btnOutput;

        //zip形式で出力するかどうか
        private CheckBox cbZip;

        //出力先を指定するためのダイアログ
        private SaveFileDialog SaveDialog;
        /// <summary>
        /// FolderDialog picks the parent directory for a plain folder export; SaveDialog, filtered
        /// to *.zip, names the archive for a zip export.
        /// </summary>
        private FolderBrowserDialog FolderDialog;
        /// <summary>
        /// Checkbox tree with one root named "AllNode", four category nodes and their leaves.
        /// CreateHtmlOptionOfTreeView reads selections by matching node Names against the string
        /// constants above, so a node whose Name matches none of them has no effect on the output.
        /// </summary>
        private CCustomTreeView tvOutputHtml;

        /// <summary>
        /// Enabled only while cbZip is checked, through cbZip_CheckedChanged and ControlEnable;
        /// Initialize starts it disabled.
        /// </summary>
        private CheckBox cbPassword;
        /// <summary>
        /// Set together with the other security boxes by SetSecurityCheck.
        /// </summary>
        private CheckBox cbAutoFilter;
        #endregion

        #region フィールドの宣言

        /// <summary>
        /// チェックボックスが変更されたかどうか
        /// </summary>
        private bool m_fCheckEvent = false;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public COutputHtmlDlg(CDneSvrDataMngr cDneSvrDataMngr) {
            // The controls must exist before Initialize touches them. The manager must be stored
            // first because Initialize reads its folder setting.
            InitializeComponent();
            m_cDneSvrDataMngr = cDneSvrDataMngr;
            Initialize();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize() {
            Text = STR_TITLE;
            ShowInTaskbar = false;
            //全てのツリーノードを開く
            tvOutputHtml.ExpandAll();
            // Checking the root raises AfterCheck, which runs TreeNodeCheck on it. That checks
            // every category and leaf and enables the output button, so the dialog opens with
            // everything selected.
            tvOutputHtml.Nodes[0].Checked = true;
            //パスワードは初期時に無効
            cbPassword.Enabled = false;
            // The zip save dialog opens in the data folder taken from the server manager's system
            // settings.
            SaveDialog.InitialDirectory = m_cDneSvrDataMngr.System.FolderData;
        }

        /// <summary>
        /// 各コントロールの切替
        /// </summary>
        /// <param name="fEnable">有効/無効</param>
        private void ControlEnable(bool fEnable) {

            // Disabling covers every input that could change the selection or start another run.
            // On re-enable, cbPassword comes back only when zip output is chosen, so the password
            // option never becomes available for a plain folder export.
            cbZip.Enabled = fEnable;
            if (fEnable && cbZip.Checked) {
                //zipにチェックがあったときのみパスワードを表示する
                cbPassword.Enabled = fEnable;
            }
            if (!fEnable) {
                cbPassword.Enabled = fEnable;
            }
            // Re-enabled without rechecking the tree; the selection cannot change while the
            // controls are disabled, and a run only starts from an enabled button.
            btnOutput.Enabled = fEnable;
            btnCancel.Enabled = fEnable;
            tvOutputHtml.Enabled = fEnable;
            gbAll.Enabled = fEnable;
        }

        /// <summary>
        /// zipチェックボックスが変わったときに発生する、パスワードチェックボックスの許可を変更するイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生情報</param>
        private void cbZip_CheckedChanged(object sender, EventArgs e) {
            //zipチェックボックスが変わったときに発生。チェックが外されるとパスワードチェックボックスの許可も外す
            cbPassword.Enabled = cbZip.Checked;
        }

        /// <summary>
        /// 出力ボタンのクリック動作
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生情報</param>
        private void btnOutput_Click(object sender, EventArgs e) {

            // strResult and strNote feed the operation-log entry written at the end of either
            // export path.
            string strResult = "";
            string strNote = "";

            try {
                // Plain folder export: the pages go into a dated subfolder of the folder the user
                // picks.
                if (!cbZip.Checked) {
                    FolderDialog.Description = MSG_FOLDER_SAVE_CONTENTS;
                    FolderDialog.RootFolder = Environment.SpecialFolder.Desktop;

                    if (DialogResult.OK == FolderDialog.ShowDialog()) {
                        // The name is Dn_Info_ followed by the year as four digits and the month
                        // and day zero-padded to two, so month 3, day 5 gives a name ending in
                        // 0305.
                        string strFolderName = string.Format("Dn_Info_{0:D4}{1:D2}{2:D2}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                        string strSaveFolder = Path.Combine(FolderDialog.SelectedPath, strFolderName);
                        bool fOutputSuccess = false;

                        // The progress dialog is shown modelessly with a marquee bar and no cancel
                        // button. The using block disposes it once the export call has returned.
                        using (CProgressDialog cProgress = new CProgressDialog()) {
                            cProgress.CancelButtonVisible = false;
                            cProgress.Style = ProgressBarStyle.Marquee;
                            cProgress.ProcessContents = STR_PROGRESS_DIALOG;
                            cProgress.Show();

                            // Inputs stay locked for the whole CreateHtml call. The finally
                            // unlocks them even if it throws, and the exception then reaches the
                            // outer catch.
                            try {
                                ControlEnable(false);
                                // The tree is read into a fresh CHtmlOption at this moment, so the
                                // selection at the time of the click decides which pages are
                                // written.
                                fOutputSuccess = new CHtmlMngr().CreateHtml(strSaveFolder, m_cDneSvrDataMngr, CreateHtmlOptionOfTreeView());
                            } finally {
                                ControlEnable(true);
                            }
                        }

                        if (fOutputSuccess) {
                            strResult = "成功";

                            // On success the user may open index.html from the dated folder.
                            // Process.Start hands the file path to the shell, which opens it with
                            // the application registered for .html.
                            if (DialogResult.Yes == SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("出力した登録情報を表示しますか？", STR_TITLE)) {
                                Process.Start(Path.Combine(strSaveFolder, STE_INDEX_HTML));
                            }
                        } else {
                            strResult = "エラー";
                            SCMessageBoxWrapper.ShowMsgBoxError("問題が検出されたため、登録情報出力を中止します。", STR_TITLE);
                        }

                        // The note, and the log's last argument, use the folder the user picked
                        // rather than the dated subfolder the pages were written into.
                        strNote = string.Format("■出力先\r\n{0}", FolderDialog.SelectedPath);

                        // Logged for success and failure alike. Nothing is logged when the folder
                        // dialog is cancelled, because that branch returns first.
                        m_cDneSvrDataMngr.System.WriteOperationLog(
                            CLogInfo.EOpeLogCategory.TOOL,
                            CCommon.GetEnumMessage(CLogInfo.EOpeLogActionCode.OUTPUT_SYSTEMINFO, typeof(CLogInfo.EOpeLogActionCode)),
                            strResult,
                            "",
                            strNote,
                            Path.Combine(FolderDialog.SelectedPath, STE_INDEX_HTML));
                    } else {
                        return;
                    }
                } else {

                    // Zip export: the pages are built in a per-user temporary folder, packed into
                    // the archive the user names, and the temporary folder is then removed.
                    string strPassword = string.Empty;
                    //パスワード付加にチェックがある時
                    if (cbPassword.Checked) {

                        //パスワードダイアログを開く
                        CPasswordConfirmDlg passwordConfirm = new CPasswordConfirmDlg(CPasswordConfirmDlg.EPasswordConfirmDlgMode.OUTPUT_HTML);
                        // Cancelling the password dialog abandons the export before any file
                        // dialog opens; otherwise the entered text becomes the archive password.
                        // When cbPassword is unchecked the password stays empty.
                        if (DialogResult.OK == passwordConfirm.ShowDialog()) {
                            //テキストを一時保存
                            strPassword = passwordConfirm.GetPasswordText;
                        } else {
                            return;
                        }
                    }


                    //ユーザーの一時フォルダの下に出力用フォルダを作成
                    if (DialogResult.OK == SaveDialog.ShowDialog()) {
                        // The temporary folder is FolderTempUser\OutputHtml\ plus the archive's
                        // file name, extension included, with a trailing backslash. Choosing
                        // D:\out\info.zip builds the pages in
                        // <FolderTempUser>\OutputHtml\info.zip\.
                        string strSaveFolder = Path.Combine(m_cDneSvrDataMngr.System.FolderTempUser, SAVE_FOLDER + Path.GetFileName(SaveDialog.FileName)) + @"\";
                        bool bFlg = false;

                        using (CProgressDialog cProgress = new CProgressDialog()) {
                            cProgress.CancelButtonVisible = false;
                            cProgress.Style = ProgressBarStyle.Marquee;
                            cProgress.ProcessContents = STR_PROGRESS_DIALOG;
                            cProgress.Show();

                            try {
                                ControlEnable(false);

                                // CreateDirectory also creates OutputHtml and any other missing
                                // parent folders, and does nothing if the folder already exists.
                                Directory.CreateDirectory(strSaveFolder);
                                bFlg = new CHtmlMngr().CreateHtml(strSaveFolder, m_cDneSvrDataMngr, CreateHtmlOptionOfTreeView());
                                // Zipping is attempted only after the HTML step succeeded, so bFlg
                                // ends true only when both steps succeed.
                                if (bFlg) {
                                    bFlg = CImportHelper.CreateZipFile(new StringBuilder(strSaveFolder), new StringBuilder(SaveDialog.FileName), new StringBuilder(strPassword));
                                }
                            } finally {
                                ControlEnable(true);
                            }

                            // Cleanup runs after the controls are unlocked but while the progress
                            // dialog is still open. SCHtmlDefine.ChangeAttributes is applied to
                            // the folder before the recursive delete. Failures in either are
                            // swallowed, so cleanup never changes the reported result.
                            try {
                                SCHtmlDefine.ChangeAttributes(strSaveFolder);
                                Directory.Delete(strSaveFolder, true);
                            } catch {

                            }
                        }

                        // The log records only whether a password was set, never its text.
                        strNote = string.Format("■出力先\r\n{0}\r\n■パスワード\r\n{1}",
                                                    SaveDialog.FileName,
                                                    string.IsNullOrEmpty(strPassword) ? "未設定" : "設定済"
                                                );

                        // The message boxes in this branch are owned by the dialog, which passes
                        // itself as the first argument.
                        if (bFlg) {
                            strResult = "成功";
                            SCMessageBoxWrapper.ShowMsgBoxInformation(this, "登録情報の出力処理が正常に終了しました。", STR_TITLE);
                        } else {
                            strResult = "エラー";
                            SCMessageBoxWrapper.ShowMsgBoxError(this, "問題が検出されたため、登録情報出力を中止します。", STR_TITLE);
                        }

                        // Logged for success and failure alike; the last argument is the directory
                        // holding the archive. Nothing is logged if the save dialog is cancelled.
                        m_cDneSvrDataMngr.System.WriteOperationLog(
                                    CLogInfo.EOpeLogCategory.TOOL,
                                    CCommon.GetEnumMessage(CLogInfo.EOpeLogActionCode.OUTPUT_SYSTEMINFO, typeof(CLogInfo.EOpeLogActionCode)),
                                    strResult,
                                    "",
                                    strNote,
                                    Path.GetDirectoryName(SaveDialog.FileName)
                                    );
                    }
                }
            } catch (Exception e2) {
                // An exception from either path ends here as a warning showing its message.
                // Clearing SaveDialog.FileName means the next zip export starts with an empty file
                // name.
                SCMessageBoxWrapper.ShowMsgBoxWarning(this, e2.Message, STR_TITLE);
                SaveDialog.FileName = string.Empty;
            }
        }

        /// <summary>
        /// ツリービューの設定から出力オプション取得
        /// </summary>
        /// <returns>出力オプション</returns>
        private CHtmlOption CreateHtmlOptionOfTreeView() {
            // The option is first filled with job data from the server manager; the loop below
            // then sets only the IsCreate flags.
            CHtmlOption cOption = new CHtmlOption();
            cOption.SetJobInfo(m_cDneSvrDataMngr);
            // Only the root's direct children and their direct children are read, not the root's
            // own check. TreeNodeCheck keeps every leaf in step with a checked root, so this is
            // enough. A node whose Name matches no case leaves its flag at CHtmlOption's default.
            foreach (TreeNode tn1 in tvOutputHtml.Nodes[0].Nodes) {
                string str = tn1.Name;
                switch (str) {
                    case SVR_MNGR:
                        foreach (TreeNode tn2 in tn1.Nodes) {
                            switch (tn2.Name) {
                                case VAEIABLE:
                                    cOption.IsCreateVariable = tn2.Checked;
                                    break;
                                case OPTION:
                                    cOption.IsCreateOption = tn2.Checked;
                                    break;
                                case ENVIROMENT:
                                    cOption.IsCreateEnviroment = tn2.Checked;
                                    break;
                                case SUPPORT:
                                    cOption.IsCreateSupport = tn2.Checked;
                                    break;
                            }
                        }
                        break;
                    case SECURITY:
                        foreach (TreeNode tn2 in tn1.Nodes) {
                            switch (tn2.Name) {
                                case USER:
                                    cOption.IsCreateUser = tn2.Checked;
                                    break;
                                case GROUP:
                                    cOption.IsCreateGroup = tn2.Checked;
                                    break;
                                case FUNCTION_BUTTON:
                                    cOption.IsCreateFunctionButton = tn2.Checked;
                                    break;
                                case DATA_FILTER:
                                    cOption.IsCreateDataFilter = tn2.Checked;
                                    break;
                                case AUTO_FILTER:
                                    cOption.IsCreateAutoFilter = tn2.Checked;
                                    break;
                            }
                        }
                        break;
                    case JOB:
                        foreach (TreeNode tn2 in tn1.Nodes) {
                            switch (tn2.Name) {
                                case EXTRACT:
                                    cOption.IsCreateExtract = tn2.Checked;
                                    break;
                                case CLEANSING:
                                    cOption.IsCreateCleansing = tn2.Checked;
                                    break;
                                case SUMMARY:
                                    cOption.IsCreateSummary = tn2.Checked;
                                    break;
                                case ETL:
                                    cOption.IsCreateETL = tn2.Checked;
                                    break;
                                case APPEND:
                                    cOption.IsCreateAppend = tn2.Checked;
                                    break;
                                case DATA_MATCHING:
                                    cOption.IsCreateDataMatching = tn2.Checked;
                                    break;
                                case FILE_APPEND:
                                    cOption.IsCreateFileAppend = tn2.Checked;
                                    break;
                                case DATANATURE:
                                    // The DataNature node drives the IsCreateDSF flag.
                                    cOption.IsCreateDSF = tn2.Checked;
                                    break;
                                case EXCEL:
                                    cOption.IsCreateExcel = tn2.Checked;
                                    break;
                                case CSV:
                                    cOption.IsCreateCSV = tn2.Checked;
                                    break;
                                case PDF:
                                    cOption.IsCreatePDF = tn2.Checked;
                                    break;
                                case HTML:
                                    cOption.IsCreateHTML = tn2.Checked;
                                    break;
                                case WEB:
                                    cOption.IsCreateWeb = tn2.Checked;
                                    break;
                                case EXAPP:
                                    cOption.IsCreateExApp = tn2.Checked;
                                    break;
                            }
                        }
                        break;
                    case SCHEDULESETTING:
                        foreach (TreeNode tn2 in tn1.Nodes) {
                            switch (tn2.Name) {
                                case SCHEDULE:
                                    cOption.IsCreateSchedule = tn2.Checked;
                                    break;
                                case TASK_LIST:
                                    cOption.IsCreateTaskList = tn2.Checked;
                                    break;
                            }
                        }
                        break;
                }
            }
            return cOption;
        }

        /// <summary>
        /// ツリービューのチェック状態処理
        /// </summary>
        /// <param name="tn">チェック動作が発生したノード</param>
        private void TreeNodeCheck(TreeNode tn) {
            // Set while this method changes other nodes, so the AfterCheck events those changes
            // raise return at once instead of re-entering here.
            m_fCheckEvent = true;

            //最末端ノードを選択
            if (tn.Nodes.Count == 0) {
                //チェックがつけられているなら兄弟ノードをチェック
                if (tn.Checked) {
                    //兄弟ノードのチェック用フラグ
                    bool fCheck = true;
                    //兄弟ノードのチェック状態チェック
                    foreach (TreeNode tnLast in tn.Parent.Nodes) {
                        // A leaf is taken to sit two levels below the root, so tn.Parent is its
                        // category and tn.Parent.Parent is the root. A checked leaf promotes
                        // upward only when all its siblings are checked. Example: with Schedule
                        // already checked, checking TaskList checks ScheduleSetting, and also the
                        // root if the other three categories are checked.
                        if (!tnLast.Checked) {
                            fCheck = false;
                            break;
                        }
                    }
                    //兄弟ノードがすべてチェックされているなら中央ノードにチェックをつける
                    if (fCheck) {
                        tn.Parent.Checked = fCheck;
                        //中央ノードの兄弟ノードのチェック状態チェック
                        foreach (TreeNode tnLast in tn.Parent.Parent.Nodes) {
                            if (!tnLast.Checked) {
                                fCheck = false;
                                break;
                            }
                        }
                        //中央ノードの兄弟ノードがすべてチェックされているなら、上部ノードにチェックをつける
                        if (fCheck) {
                            tn.Parent.Parent.Checked = fCheck;
                        }
                    }
                }
                //チェック外されたら
                else {
                    //中央ノードと上部ノードのチェックを外す
                    tn.Parent.Checked = tn.Checked;
                    // Unchecking any leaf clears its category and the root, since neither is fully
                    // selected any more. The other leaves keep their state because m_fCheckEvent
                    // stops the category's AfterCheck from cascading back down.
                    tn.Parent.Parent.Checked = tn.Checked;
                }
            }
            //一つ上部ノードを選択
            else if (tn.Nodes[0].Nodes.Count == 0) {
                // Category node, recognised because its first child is a leaf. When checked, it
                // checks the root if every category is now checked; when unchecked, it clears the
                // root. Either way, the new state is then copied to its leaves.
                if (tn.Checked) {
                    //兄弟ノードのチェック用フラグ
                    bool fCheck = true;
                    //兄弟ノードのチェック状態チェック
                    foreach (TreeNode tnLast in tn.Parent.Nodes) {
                        if (!tnLast.Checked) {
                            fCheck = false;
                            break;
                        }
                    }
                    //兄弟ノードがすべてチェックされているなら、上部ノードにチェックをつける
                    if (fCheck) {
                        tn.Parent.Checked = fCheck;
                    }
                } else {
                    //上部ノードはチェックを外す
                    tn.Parent.Checked = tn.Checked;
                }
                //共通作業として末端ノードのチェックを操作する
                for (int j = 0; j < tn.Nodes.Count; j++) {
                    // Leaves follow their category both ways, so unchecking a category clears all
                    // of its items.
                    tn.Nodes[j].Checked = tn.Checked;
                }
            } else {
                //末端ノードにチェックをつける
                for (int i = 0; i < tn.Nodes.Count; i++) {
                    // Root node: its state is copied to every category and every leaf.
                    TreeNode tnMiddle = tn.Nodes[i];
                    tnMiddle.Checked = tn.Checked;
                    for (int j = 0; j < tnMiddle.Nodes.Count; j++) {
                        tnMiddle.Nodes[j].Checked = tn.Checked;
                    }
                }
            }
            // Cleared before the button check so that later user clicks are handled again.
            m_fCheckEvent = false;

            //OKボタンの操作のチェック
            bool fOKButtonEnabled = false;
            // Output is enabled when the root is checked, or otherwise when at least one category
            // or leaf is checked. Example: with only TaskList checked the button is enabled; with
            // nothing checked it is disabled.
            TreeNode tnOutput = tvOutputHtml.Nodes[0];
            if (!tnOutput.Checked) {
                foreach (TreeNode tnLast in tnOutput.Nodes) {
                    // A checked category ends the scan at once. Otherwise its leaves are scanned,
                    // and the first checked leaf breaks out of both loops.
                    fOKButtonEnabled = tnLast.Checked;
                    if (fOKButtonEnabled) {
                        break;
                    }
                    foreach (TreeNode tnMiddle2 in tnLast.Nodes) {
                        fOKButtonEnabled = tnMiddle2.Checked;
                        if (fOKButtonEnabled) {
                            break;
                        }
                    }
                    if (fOKButtonEnabled) {
                        break;
                    }
                }
            } else {
                fOKButtonEnabled = true;
            }
            btnOutput.Enabled = fOKButtonEnabled;
        }
        #endregion

        #region イベント

        /// <summary>
        /// ツリービューが選択された時の挙動
        /// </summary>
        /// <param name="sender">イベント起動オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void tvOutputHtml_AfterSelect(object sender, TreeViewEventArgs e) {
            //チェック状態変更で発生したAfterSelect
            if (e.Action != TreeViewAction.ByMouse) {
                // Selections not made by a mouse click are simply cleared. Selection is used only
                // to detect clicks on a label and is never kept.
                tvOutputHtml.SelectedNode = null;
                return;
            }
            //チェック状態を反転する
            e.Node.Checked = !e.Node.Checked;
            // A click on a node's label toggles its checkbox. Clearing the selection lets a second
            // click on the same node raise AfterSelect again. The toggle above already raised
            // AfterCheck, which ran TreeNodeCheck, and this call runs it once more on the settled
            // state.
            tvOutputHtml.SelectedNode = null;
            TreeNodeCheck(e.Node);
        }

        /// <summary>
        /// ツリービューにチェックがつけられた時の挙動
        /// </summary>
        /// <param name="sender">イベント起動オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void tvOutputHtml_AfterCheck(object sender, TreeViewEventArgs e) {
            //チェック状態処理中でなければ、処理を行う
            if (!m_fCheckEvent) {
                // Runs only for changes TreeNodeCheck did not make itself, such as clicks on a
                // checkbox or the root check in Initialize, so propagation does not recurse
                // through every node it touches.
                TreeNodeCheck(e.Node);
            }
        }

        /// <summary>
        /// ノードを閉じようとするときの挙動
        /// </summary>
        /// <param name="sender">イベント起動オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void tvOutputHtml_BeforeCollapse(object sender, TreeViewCancelEventArgs e) {
            // Only the root refuses to collapse; category nodes can still be folded.
            if (e.Node.Parent == null) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// チェックボックスからHtml出力オプションの取得
        /// </summary>
        /// <returns>出力オプション</returns>
        private CHtmlOption CreateHtmlOptionOfCheckBox() {
            // Builds the same kind of option as CreateHtmlOptionOfTreeView, but from the group-box
            // checkboxes. Flags that have no checkbox here keep CHtmlOption's defaults.
            CHtmlOption cOption = new CHtmlOption();
            cOption.SetJobInfo(m_cDneSvrDataMngr);
            cOption.IsCreateUser = cbUser.Checked;
            cOption.IsCreateGroup = cbGroup.Checked;
            cOption.IsCreateFunctionButton = cbFunctionButton.Checked;
            cOption.IsCreateDataFilter = cbDataFilter.Checked;
            cOption.IsCreateExtract = cbExtract.Checked;
            cOption.IsCreateCleansing = cbCleansing.Checked;
            cOption.IsCreateSummary = cbSummary.Checked;
            cOption.IsCreateETL = cbEtl.Checked;
            cOption.IsCreateAppend = cbAppend.Checked;
            cOption.IsCreateDSF = cbDsf.Checked;
            cOption.IsCreateExcel = cbExcel.Checked;
            cOption.IsCreateCSV = cbCsv.Checked;
            cOption.IsCreatePDF = cbPdf.Checked;
            cOption.IsCreateHTML = cbHtml.Checked;
            cOption.IsCreateWeb = cbWeb.Checked;
            cOption.IsCreateExApp = cbExApp.Checked;
            cOption.IsCreateSchedule = cbSchedule.Checked;
            cOption.IsCreateVariable = cbVariable.Checked;
            cOption.IsCreateOption = cbOption.Checked;
            cOption.IsCreateEnviroment = cbEnviroment.Checked;
            cOption.IsCreateSupport = cbSupport.Checked;
            return cOption;
        }

        /// <summary>
        /// すべてにチェックがついているかの動作
        /// </summary>
        private void SetAllCheckBox() {
            // i stays 1 unless all three group boxes are checked, in which case cbAll is checked
            // and i becomes 0; otherwise cbAll is cleared. The output button is then re-evaluated
            // from the child boxes.
            int i = 1;
            if (cbSecurity.Checked && cbJob.Checked && cbSvrMngr.Checked) {
                i = 0;
                cbAll.Checked = true;
            }
            if (i != 0) {
                cbAll.Checked = false;
            }

            OutputButtonEnable();
        }

        /// <summary>
        /// チェック状態をセットする
        /// </summary>
        /// <param name="fCheck">チェックされているか</param>
        private void SetAllCheck(bool fCheck) {
            //チェック状態の設定
            cbAll.Checked = fCheck;
            // Setting Checked in code does not raise Click, so none of the group handlers fire
            // while these helpers set each group box and its children.
            SetSecurityCheck(fCheck);
            SetJobCheck(fCheck);
            SetSvrMngrCheck(fCheck);

            // Re-evaluated after the cascade, so unchecking all disables output and checking all
            // enables it.
            OutputButtonEnable();
        }

        /// <summary>
        /// セキュリティグループのチェック状態設定
        /// </summary>
        /// <param name="fCheck">チェックされているか</param>
        private void SetSecurityCheck(bool fCheck) {
            //セキュリティ設定を選択したかどうか
            cbSecurity.Checked = fCheck;
            //ユーザー
            cbUser.Checked = fCheck;
            //グループ
            cbGroup.Checked = fCheck;
            //機能ボタン
            cbFunctionButton.Checked = fCheck;
            //データフィルター
            cbDataFilter.Checked = fCheck;
            //自動フィルタ―
            cbAutoFilter.Checked = fCheck;

        }

        /// <summary>
        /// ジョブグループのチェック状態設定
        /// </summary>
        /// <param name="fCheck">チェックされているか</param>
        private void SetJobCheck(bool fCheck) {
            //ジョブ設定を選択したかどうか
            cbJob.Checked = fCheck;
            //データ抽出設定
            cbExtract.Checked = fCheck;
            //データ加工設定
            cbCleansing.Checked = fCheck;
            //ファイル加工設定
            cbSummary.Checked = fCheck;
            //ETL設定
            cbEtl.Checked = fCheck;
            //データ連結設定
            cbAppend.Checked = fCheck;
            //オリジナルファイル出力設定
            cbDsf.Checked = fCheck;
            //Excelファイル出力設定
            cbExcel.Checked = fCheck;
            //CSVファイル出力設定
            cbCsv.Checked = fCheck;
            //PDFファイル出力設定
            cbPdf.Checked = fCheck;
            //HTMLファイル出力
            cbHtml.Checked = fCheck;
            //Webレポート設定
            cbWeb.Checked = fCheck;
            //外部アプリケーション設定
            cbExApp.Checked = fCheck;
            //スケジュール設定
            cbSchedule.Checked = fCheck;
        }

        /// <summary>
        /// サーバマネージャーグループのチェック状態設定
        /// </summary>
        /// <param name="fCheck">チェックされているか</param>
        private void SetSvrMngrCheck(bool fCheck) {
            //管理ツール情報を選択したかどうか
            cbSvrMngr.Checked = fCheck;
            //変数情報
            cbVariable.Checked = fCheck;
            //オプション
            cbOption.Checked = fCheck;
            //環境設定
            cbEnviroment.Checked = fCheck;
            //サポート情報
            cbSupport.Checked = fCheck;
        }

        /// <summary>
        /// 出力ボタンの有効無効
        /// </summary>
        private void OutputButtonEnable() {
            // Output stays enabled while any child box in any group is checked; the group boxes
            // and cbAll themselves are not consulted.
            if (!IsCheckSecurity() && !IsCheckJob() && !IsCheckSvrMngr()) {
                btnOutput.Enabled = false;
                return;
            }
            btnOutput.Enabled = true;
        }

        /// <summary>
        /// セキュリティの有効無効判定
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsCheckSecurity() {
            // True if any of the four listed security boxes is checked.
            bool res_boolean = false;
            if (
                cbUser.Checked ||
                cbGroup.Checked ||
                cbFunctionButton.Checked ||
                cbDataFilter.Checked

                ) {
                res_boolean = true;
            }
            return res_boolean;
        }

        /// <summary>
        /// ジョブの有効無効判定
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsCheckJob() {
            // True if any of the thirteen job child boxes is checked.
            bool res_boolean = false;
            if (
                cbExtract.Checked ||
                cbCleansing.Checked ||
                cbSummary.Checked ||
                cbEtl.Checked ||
                cbAppend.Checked ||
                cbDsf.Checked ||
                cbExcel.Checked ||
                cbCsv.Checked ||
                cbPdf.Checked ||
                cbHtml.Checked ||
                cbWeb.Checked ||
                cbExApp.Checked ||
                cbSchedule.Checked

                ) {
                res_boolean = true;
            }
            return res_boolean;
        }

        /// <summary>
        /// サーバマネージャーの有効無効判定
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsCheckSvrMngr() {
            // True if any of the four server-manager child boxes is checked.
            bool res_boolean = false;
            if (
               cbVariable.Checked ||
               cbOption.Checked ||
                cbEnviroment.Checked ||
                cbSupport.Checked

                ) {
                res_boolean = true;
            }
            return res_boolean;
        }

        //--- 出力するGroupのCheckBox::Click ---//

        /// <summary>
        /// すべて出力するがチェックされたときの動作
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void cbAll_Click(object sender, EventArgs e) {
            // A CheckBox raises Click after it has toggled, so Checked already holds the new state
            // that is cascaded to every box.
            CheckBox cb_ = sender as CheckBox;
            if (cb_ != null) {
                SetAllCheck(cb_.Checked);
            }
        }

        /// <summary>
        /// セキュリティ設定がチェックされたときの動作
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void cbSecurity_Click(object sender, EventArgs e) {
            CheckBox cb_ = sender as CheckBox;
            if (cb_ != null) {
                // Pushes the group's state to its children, then re-derives cbAll and the output
                // button.
                SetSecurityCheck(cb_.Checked);
                SetAllCheckBox();
            }
        }

        /// <summary>
        /// セキュリティの子ノードがチェックされたときの動作
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void cbSecurityGroup_Click(object sender, EventArgs e) {
            // The group box is checked only when the user, group, function-button and data-filter
            // boxes are all checked; clearing any one of them clears it.
            CheckBox cb_ = sender as CheckBox;
            if (cb_ != null) {
                //最上位ノードのチェック状態操作
                if (cbUser.Checked && cbGroup.Checked && cbFunctionButton.Checked && cbDataFilter.Checked) {
                    cbSecurity.Checked = true;
                } else {
                    cbSecurity.Checked = false;
                }
                SetAllCheckBox();
            }
        }

        /// <summary>
        /// ジョブがチェックされたときの動作
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void cbJob_Click(object sender, EventArgs e) {
            CheckBox cb_ = sender as CheckBox;
            if (cb_ != null) {
                SetJobCheck(cb_.Checked);
                SetAllCheckBox();
            }
        }

        /// <summary>
        /// ジョブの子ノードがチェックされたときの動作
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void cbJobGroup_Click(object sender, EventArgs e) {
            // cbJob follows the thirteen job children and is checked only when all of them are
            // checked.
            CheckBox cb_ = sender as CheckBox;
            if (cb_ != null) {
                //最上位ノードのチェック状態操作
                if (cbExtract.Checked && cbCleansing.Checked && cbSummary.Checked && cbEtl.Checked && cbAppend.Checked && cbDsf.Checked && cbExcel.Checked && cbCsv.Checked && cbPdf.Checked && cbHtml.Checked && cbWeb.Checked && cbExApp.Checked && cbSchedule.Checked) {
                    cbJob.Checked = true;
                } else {
                    cbJob.Checked = false;
                }
                SetAllCheckBox();
            }
        }

        /// <summary>
        /// サーバマネージャーがチェックされたときの動作
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void cbSvrMngr_Click(object sender, EventArgs e) {
            CheckBox cb_ = sender as CheckBox;
            if (cb_ != null) {
                SetSvrMngrCheck(cb_.Checked);
                SetAllCheckBox();
            }
        }

        /// <summary>
        /// サーバマネージャーの子ノードがチェックされたときの動作
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void cbSvrMngrGroup_Click(object sender, EventArgs e) {
            // cbSvrMngr is checked only when the variable, option, environment and support boxes
            // are all checked.
            CheckBox cb_ = sender as CheckBox;
            if (cb_ != null) {
                //最上位ノードのチェック状態操作
                if (cbVariable.Checked && cbOption.Checked && cbEnviroment.Checked && cbSupport.Checked) {
                    cbSvrMngr.Checked = true;
                } else {
                    cbSvrMngr.Checked = false;
                }
                SetAllCheckBox();
            }
        }
        #endregion

        #region デザイン

        /// <summary>
        /// ヘルプボタンクリック時、ヘルプを表示
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生情報</param>
        private void COutputHtmlDlg_HelpButtonClicked(object sender, CancelEventArgs e) {
            // Shows this dialog's help topic in context mode when the help button in the caption
            // bar is clicked.
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_RegistrationInfoOut);
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing">マネージリソースを解放するかどうか</param>
        protected override void Dispose(bool disposing) {
            // components is the designer's container. It is disposed only on the disposing path,
            // because managed objects must not be touched from a finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの現状の定義
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("サポート情報");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("環境設定");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("オプション");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("変数情報");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("管理ツール情報", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("ユーザー");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("グループ");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("機能ボタン");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("データフィルター");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("テーブルフィルタ―");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("セキュリティ設定", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10});
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("データ抽出設定");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("データ加工設定");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("データ結合設定");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("ファイル加工設定");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("ファイル統合設定");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("ETL設定");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("データ連結設定");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("オリジナルファイル出力設定");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Excelファイル出力設定");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("CSVファイル出力設定");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("PDFファイル出力設定");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("HTMLファイル出力");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("Webレポート設定");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("外部アプリケーション設定");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("ジョブ設定", new System.Windows.Forms.TreeNode[] {
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25});
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("スケジュール");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("タスクリスト");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("スケジュール運用設定", new System.Windows.Forms.TreeNode[] {
            treeNode27,
            treeNode28});
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("すべて出力する", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode11,
            treeNode26,
            treeNode29});
            this.gbSecurity = new System.Windows.Forms.GroupBox();
            this.cbAutoFilter = new System.Windows.Forms.CheckBox();
            this.cbDataFilter = new System.Windows.Forms.CheckBox();
            this.cbFunctionButton = new System.Windows.Forms.CheckBox();
            this.cbSecurity = new System.Windows.Forms.CheckBox();
            this.cbGroup = new System.Windows.Forms.CheckBox();
            this.cbUser = new System.Windows.Forms.CheckBox();
            this.gbJob = new System.Windows.Forms.GroupBox();
            this.cbExApp = new System.Windows.Forms.CheckBox();
            this.cbWeb = new System.Windows.Forms.CheckBox();
            this.cbHtml = new System.Windows.Forms.CheckBox();
            this.cbPdf = new System.Windows.Forms.CheckBox();
            this.cbSchedule = new System.Windows.Forms.CheckBox();
            this.cbCsv = new System.Windows.Forms.CheckBox();
            this.cbExcel = new System.Windows.Forms.CheckBox();
            this.cbDsf = new System.Windows.Forms.CheckBox();
            this.cbAppend = new System.Windows.Forms.CheckBox();
            this.cbEtl = new System.Windows.Forms.CheckBox();
            this.cbSummary = new System.Windows.Forms.CheckBox();
            this.cbCleansing = new System.Windows.Forms.CheckBox();
            this.cbExtract = new System.Windows.Forms.CheckBox();
            this.cbJob = new System.Windows.Forms.CheckBox();
            this.gbSvrMngr = new System.Windows.Forms.GroupBox();
            this.cbVariable = new System.Windows.Forms.CheckBox();
            this.cbSupport = new System.Windows.Forms.CheckBox();
            this.cbEnviroment = new System.Windows.Forms.CheckBox();
            this.cbOption = new System.Windows.Forms.CheckBox();
            this.cbSvrMngr = new System.Windows.Forms.CheckBox();
            this.gbAll = new System.Windows.Forms.GroupBox();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOutput = new System.Windows.Forms.Button();
            this.cbZip = new System.Windows.Forms.CheckBox();
            this.SaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tvOutputHtml = new DRAVAVEX.DorriNia.CCustomTreeView(this.components);
            this.cbPassword = new System.Windows.Forms.CheckBox();
            this.gbSecurity.SuspendLayout();
            this.gbJob.SuspendLayout();
            this.gbSvrMngr.SuspendLayout();
            this.gbAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSecurity
            // 
            this.gbSecurity.Controls.Add(this.cbAutoFilter);
            this.gbSecurity.Controls.Add(this.cbDataFilter);
            this.gbSecurity.Controls.Add(this.cbFunctionButton);
            this.gbSecurity.Controls.Add(this.cbSecurity);
            this.gbSecurity.Controls.Add(this.cbGroup);
            this.gbSecurity.Controls.Add(this.cbUser);
            this.gbSecurity.Location = new System.Drawing.Point(16, 21);
            this.gbSecurity.Name = "gbSecurity";
            this.gbSecurity.Size = new System.Drawing.Size(423, 44);
            this.gbSecurity.TabIndex = 1;
            this.gbSecurity.TabStop = false;
            // 
            // cbAutoFilter
            // 
            this.cbAutoFilter.AutoSize = true;
            this.cbAutoFilter.Location = new System.Drawing.Point(163, 13);
            this.cbAutoFilter.Name = "cbAutoFilter";
            this.cbAutoFilter.Size = new System.Drawing.Size(107, 19);
            this.cbAutoFilter.TabIndex = 6;
            this.cbAutoFilter.Text = "テーブルフィルター";
            this.cbAutoFilter.UseVisualStyleBackColor = true;
            // 
            // cbDataFilter
            // 
            this.cbDataFilter.AutoSize = true;
            this.cbDataFilter.Location = new System.Drawing.Point(286, 18);
            this.cbDataFilter.Name = "cbDataFilter";
            this.cbDataFilter.Size = new System.Drawing.Size(97, 19);
            this.cbDataFilter.TabIndex = 5;
            this.cbDataFilter.Text = "データフィルター";
            this.cbDataFilter.UseVisualStyleBackColor = true;
            this.cbDataFilter.Click += new System.EventHandler(this.cbSecurityGroup_Click);
            // 
            // cbFunctionButton
            // 
            this.cbFunctionButton.AutoSize = true;
            this.cbFunctionButton.Location = new System.Drawing.Point(196, 18);
            this.cbFunctionButton.Name = "cbFunctionButton";
            this.cbFunctionButton.Size = new System.Drawing.Size(77, 19);
            this.cbFunctionButton.TabIndex = 4;
            this.cbFunctionButton.Text = "機能ボタン";
            this.cbFunctionButton.UseVisualStyleBackColor = true;
            this.cbFunctionButton.Click += new System.EventHandler(this.cbSecurityGroup_Click);
            // 
            // cbSecurity
            // 
            this.cbSecurity.AutoSize = true;
            this.cbSecurity.Location = new System.Drawing.Point(6, 0);
            this.cbSecurity.Name = "cbSecurity";
            this.cbSecurity.Size = new System.Drawing.Size(101, 19);
            this.cbSecurity.TabIndex = 0;
            this.cbSecurity.Text = "セキュリティ設定";
            this.cbSecurity.UseVisualStyleBackColor = true;
            this.cbSecurity.Click += new System.EventHandler(this.cbSecurity_Click);
            // 
            // cbGroup
            // 
            this.cbGroup.AutoSize = true;
            this.cbGroup.Location = new System.Drawing.Point(115, 18);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(64, 19);
            this.cbGroup.TabIndex = 3;
            this.cbGroup.Text = "グループ";
            this.cbGroup.UseVisualStyleBackColor = true;
            this.cbGroup.Click += new System.EventHandler(this.cbSecurityGroup_Click);
            // 
            // cbUser
            // 
            this.cbUser.AutoSize = true;
            this.cbUser.Location = new System.Drawing.Point(25, 18);
            this.cbUser.Name = "cbUser";
            this.cbUser.Size = new System.Drawing.Size(66, 19);
            this.cbUser.TabIndex = 2;
            this.cbUser.Text = "ユーザー";
            this.cbUser.UseVisualStyleBackColor = true;
            this.cbUser.Click += new System.EventHandler(this.cbSecurityGroup_Click);
            // 
            // gbJob
            // 
            this.gbJob.Controls.Add(this.cbExApp);
            this.gbJob.Controls.Add(this.cbWeb);
            this.gbJob.Controls.Add(this.cbHtml);
            this.gbJob.Controls.Add(this.cbPdf);
            this.gbJob.Controls.Add(this.cbSchedule);
            this.gbJob.Controls.Add(this.cbCsv);
            this.gbJob.Controls.Add(this.cbExcel);
            this.gbJob.Controls.Add(this.cbDsf);
            this.gbJob.Controls.Add(this.cbAppend);
            this.gbJob.Controls.Add(this.cbEtl);
            this.gbJob.Controls.Add(this.cbSummary);
            this.gbJob.Controls.Add(this.cbCleansing);
            this.gbJob.Controls.Add(this.cbExtract);
            this.gbJob.Controls.Add(this.cbJob);
            this.gbJob.Location = new System.Drawing.Point(-98, 83);
            this.gbJob.Name = "gbJob";
            this.gbJob.Size = new System.Drawing.Size(423, 131);
            this.gbJob.TabIndex = 2;
            this.gbJob.TabStop = false;
            // 
            // cbExApp
            // 
            this.cbExApp.AutoSize = true;
            this.cbExApp.Location = new System.Drawing.Point(254, 84);
            this.cbExApp.Name = "cbExApp";
            this.cbExApp.Size = new System.Drawing.Size(119, 19);
            this.cbExApp.TabIndex = 12;
            this.cbExApp.Text = "外部アプリケーション";
            this.cbExApp.UseVisualStyleBackColor = true;
            this.cbExApp.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbWeb
            // 
            this.cbWeb.AutoSize = true;
            this.cbWeb.Location = new System.Drawing.Point(141, 84);
            this.cbWeb.Name = "cbWeb";
            this.cbWeb.Size = new System.Drawing.Size(88, 19);
            this.cbWeb.TabIndex = 11;
            this.cbWeb.Text = "Webレポート";
            this.cbWeb.UseVisualStyleBackColor = true;
            this.cbWeb.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbHtml
            // 
            this.cbHtml.AutoSize = true;
            this.cbHtml.Location = new System.Drawing.Point(25, 84);
            this.cbHtml.Name = "cbHtml";
            this.cbHtml.Size = new System.Drawing.Size(118, 19);
            this.cbHtml.TabIndex = 10;
            this.cbHtml.Text = "HTMLファイル出力";
            this.cbHtml.UseVisualStyleBackColor = true;
            this.cbHtml.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbPdf
            // 
            this.cbPdf.AutoSize = true;
            this.cbPdf.Location = new System.Drawing.Point(254, 62);
            this.cbPdf.Name = "cbPdf";
            this.cbPdf.Size = new System.Drawing.Size(107, 19);
            this.cbPdf.TabIndex = 9;
            this.cbPdf.Text = "PDFファイル出力";
            this.cbPdf.UseVisualStyleBackColor = true;
            this.cbPdf.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbSchedule
            // 
            this.cbSchedule.AutoSize = true;
            this.cbSchedule.Location = new System.Drawing.Point(25, 106);
            this.cbSchedule.Name = "cbSchedule";
            this.cbSchedule.Size = new System.Drawing.Size(106, 19);
            this.cbSchedule.TabIndex = 13;
            this.cbSchedule.Text = "スケジュール設定";
            this.cbSchedule.UseVisualStyleBackColor = true;
            this.cbSchedule.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbCsv
            // 
            this.cbCsv.AutoSize = true;
            this.cbCsv.Location = new System.Drawing.Point(141, 62);
            this.cbCsv.Name = "cbCsv";
            this.cbCsv.Size = new System.Drawing.Size(108, 19);
            this.cbCsv.TabIndex = 8;
            this.cbCsv.Text = "CSVファイル出力";
            this.cbCsv.UseVisualStyleBackColor = true;
            this.cbCsv.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbExcel
            // 
            this.cbExcel.AutoSize = true;
            this.cbExcel.Location = new System.Drawing.Point(25, 62);
            this.cbExcel.Name = "cbExcel";
            this.cbExcel.Size = new System.Drawing.Size(114, 19);
            this.cbExcel.TabIndex = 7;
            this.cbExcel.Text = "Excelファイル出力";
            this.cbExcel.UseVisualStyleBackColor = true;
            this.cbExcel.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbDsf
            // 
            this.cbDsf.AutoSize = true;
            this.cbDsf.Location = new System.Drawing.Point(254, 40);
            this.cbDsf.Name = "cbDsf";
            this.cbDsf.Size = new System.Drawing.Size(130, 19);
            this.cbDsf.TabIndex = 6;
            this.cbDsf.Text = "オリジナルファイル出力";
            this.cbDsf.UseVisualStyleBackColor = true;
            this.cbDsf.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbAppend
            // 
            this.cbAppend.AutoSize = true;
            this.cbAppend.Location = new System.Drawing.Point(141, 40);
            this.cbAppend.Name = "cbAppend";
            this.cbAppend.Size = new System.Drawing.Size(78, 19);
            this.cbAppend.TabIndex = 5;
            this.cbAppend.Text = "データ連結";
            this.cbAppend.UseVisualStyleBackColor = true;
            this.cbAppend.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbEtl
            // 
            this.cbEtl.AutoSize = true;
            this.cbEtl.Location = new System.Drawing.Point(25, 40);
            this.cbEtl.Name = "cbEtl";
            this.cbEtl.Size = new System.Drawing.Size(48, 19);
            this.cbEtl.TabIndex = 4;
            this.cbEtl.Text = "ETL";
            this.cbEtl.UseVisualStyleBackColor = true;
            this.cbEtl.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbSummary
            // 
            this.cbSummary.AutoSize = true;
            this.cbSummary.Location = new System.Drawing.Point(254, 18);
            this.cbSummary.Name = "cbSummary";
            this.cbSummary.Size = new System.Drawing.Size(84, 19);
            this.cbSummary.TabIndex = 3;
            this.cbSummary.Text = "ファイル加工";
            this.cbSummary.UseVisualStyleBackColor = true;
            this.cbSummary.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbCleansing
            // 
            this.cbCleansing.AutoSize = true;
            this.cbCleansing.Location = new System.Drawing.Point(141, 18);
            this.cbCleansing.Name = "cbCleansing";
            this.cbCleansing.Size = new System.Drawing.Size(78, 19);
            this.cbCleansing.TabIndex = 2;
            this.cbCleansing.Text = "データ加工";
            this.cbCleansing.UseVisualStyleBackColor = true;
            this.cbCleansing.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbExtract
            // 
            this.cbExtract.AutoSize = true;
            this.cbExtract.Location = new System.Drawing.Point(25, 18);
            this.cbExtract.Name = "cbExtract";
            this.cbExtract.Size = new System.Drawing.Size(78, 19);
            this.cbExtract.TabIndex = 1;
            this.cbExtract.Text = "データ抽出";
            this.cbExtract.UseVisualStyleBackColor = true;
            this.cbExtract.Click += new System.EventHandler(this.cbJobGroup_Click);
            // 
            // cbJob
            // 
            this.cbJob.AutoSize = true;
            this.cbJob.Location = new System.Drawing.Point(6, 0);
            this.cbJob.Name = "cbJob";
            this.cbJob.Size = new System.Drawing.Size(75, 19);
            this.cbJob.TabIndex = 0;
            this.cbJob.Text = "ジョブ設定";
            this.cbJob.UseVisualStyleBackColor = true;
            this.cbJob.Click += new System.EventHandler(this.cbJob_Click);
            // 
            // gbSvrMngr
            // 
            this.gbSvrMngr.Controls.Add(this.cbVariable);
            this.gbSvrMngr.Controls.Add(this.cbSupport);
            this.gbSvrMngr.Controls.Add(this.cbEnviroment);
            this.gbSvrMngr.Controls.Add(this.cbOption);
            this.gbSvrMngr.Controls.Add(this.cbSvrMngr);
            this.gbSvrMngr.Location = new System.Drawing.Point(16, 229);
            this.gbSvrMngr.Name = "gbSvrMngr";
            this.gbSvrMngr.Size = new System.Drawing.Size(423, 44);
            this.gbSvrMngr.TabIndex = 3;
            this.gbSvrMngr.TabStop = false;
            // 
            // cbVariable
            // 
            this.cbVariable.AutoSize = true;
            this.cbVariable.Location = new System.Drawing.Point(25, 18);
            this.cbVariable.Name = "cbVariable";
            this.cbVariable.Size = new System.Drawing.Size(74, 19);
            this.cbVariable.TabIndex = 1;
            this.cbVariable.Text = "変数情報";
            this.cbVariable.UseVisualStyleBackColor = true;
            this.cbVariable.Click += new System.EventHandler(this.cbSvrMngrGroup_Click);
            // 
            // cbSupport
            // 
            this.cbSupport.AutoSize = true;
            this.cbSupport.Location = new System.Drawing.Point(286, 18);
            this.cbSupport.Name = "cbSupport";
            this.cbSupport.Size = new System.Drawing.Size(88, 19);
            this.cbSupport.TabIndex = 4;
            this.cbSupport.Text = "サポート情報";
            this.cbSupport.UseVisualStyleBackColor = true;
            this.cbSupport.Click += new System.EventHandler(this.cbSvrMngrGroup_Click);
            // 
            // cbEnviroment
            // 
            this.cbEnviroment.AutoSize = true;
            this.cbEnviroment.Location = new System.Drawing.Point(196, 18);
            this.cbEnviroment.Name = "cbEnviroment";
            this.cbEnviroment.Size = new System.Drawing.Size(74, 19);
            this.cbEnviroment.TabIndex = 3;
            this.cbEnviroment.Text = "環境設定";
            this.cbEnviroment.UseVisualStyleBackColor = true;
            this.cbEnviroment.Click += new System.EventHandler(this.cbSvrMngrGroup_Click);
            // 
            // cbOption
            // 
            this.cbOption.AutoSize = true;
            this.cbOption.Location = new System.Drawing.Point(115, 18);
            this.cbOption.Name = "cbOption";
            this.cbOption.Size = new System.Drawing.Size(69, 19);
            this.cbOption.TabIndex = 2;
            this.cbOption.Text = "オプション";
            this.cbOption.UseVisualStyleBackColor = true;
            this.cbOption.Click += new System.EventHandler(this.cbSvrMngrGroup_Click);
            // 
            // cbSvrMngr
            // 
            this.cbSvrMngr.AutoSize = true;
            this.cbSvrMngr.Location = new System.Drawing.Point(6, 0);
            this.cbSvrMngr.Name = "cbSvrMngr";
            this.cbSvrMngr.Size = new System.Drawing.Size(103, 19);
            this.cbSvrMngr.TabIndex = 0;
            this.cbSvrMngr.Text = "管理ツール情報";
            this.cbSvrMngr.UseVisualStyleBackColor = true;
            this.cbSvrMngr.Click += new System.EventHandler(this.cbSvrMngr_Click);
            // 
            // gbAll
            // 
            this.gbAll.Controls.Add(this.gbJob);
            this.gbAll.Controls.Add(this.cbAll);
            this.gbAll.Controls.Add(this.gbSvrMngr);
            this.gbAll.Controls.Add(this.gbSecurity);
            this.gbAll.Location = new System.Drawing.Point(499, 12);
            this.gbAll.Name = "gbAll";
            this.gbAll.Size = new System.Drawing.Size(472, 288);
            this.gbAll.TabIndex = 0;
            this.gbAll.TabStop = false;
            this.gbAll.Visible = false;
            // 
            // cbAll
            // 
            this.cbAll.AutoSize = true;
            this.cbAll.Location = new System.Drawing.Point(5, 0);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(98, 19);
            this.cbAll.TabIndex = 0;
            this.cbAll.Text = "すべて出力する";
            this.cbAll.UseVisualStyleBackColor = true;
            this.cbAll.Click += new System.EventHandler(this.cbAll_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(327, 477);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOutput
            // 
            this.btnOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutput.Location = new System.Drawing.Point(246, 477);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(75, 23);
            this.btnOutput.TabIndex = 17;
            this.btnOutput.Text = "出力...";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // cbZip
            // 
            this.cbZip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbZip.AutoSize = true;
            this.cbZip.Location = new System.Drawing.Point(7, 445);
            this.cbZip.Name = "cbZip";
            this.cbZip.Size = new System.Drawing.Size(119, 19);
            this.cbZip.TabIndex = 15;
            this.cbZip.Text = "zip形式で出力する";
            this.cbZip.UseVisualStyleBackColor = true;
            this.cbZip.CheckedChanged += new System.EventHandler(this.cbZip_CheckedChanged);
            // 
            // SaveDialog
            // 
            this.SaveDialog.Filter = "圧縮ファイル(zip形式)|*.zip";
            // 
            // tvOutputHtml
            // 
            this.tvOutputHtml.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvOutputHtml.CheckBoxes = true;
            this.tvOutputHtml.ItemHeight = 16;
            this.tvOutputHtml.Location = new System.Drawing.Point(0, 0);
            this.tvOutputHtml.Name = "tvOutputHtml";
            treeNode1.Name = "Support";
            treeNode1.Text = "サポート情報";
            treeNode2.Name = "Enviroment";
            treeNode2.Text = "環境設定";
            treeNode3.Name = "Option";
            treeNode3.Text = "オプション";
            treeNode4.Name = "Variable";
            treeNode4.Text = "変数情報";
            treeNode5.Name = "SvrMngr";
            treeNode5.Text = "管理ツール情報";
            treeNode6.Name = "User";
            treeNode6.Text = "ユーザー";
            treeNode7.Name = "Group";
            treeNode7.Text = "グループ";
            treeNode8.Name = "FunctionButton";
            treeNode8.Text = "機能ボタン";
            treeNode9.Name = "DataFilter";
            treeNode9.Text = "データフィルター";
            treeNode10.Name = "AutoFilter";
            treeNode10.Text = "テーブルフィルタ―";
            treeNode11.Name = "Security";
            treeNode11.Text = "セキュリティ設定";
            treeNode12.Name = "Extract";
            treeNode12.Text = "データ抽出設定";
            treeNode13.Name = "Cleansing";
            treeNode13.Text = "データ加工設定";
            treeNode14.Name = "DataMatching";
            treeNode14.Text = "データ結合設定";
            treeNode15.Name = "Summary";
            treeNode15.Text = "ファイル加工設定";
            treeNode16.Name = "FileAppend";
            treeNode16.Text = "ファイル統合設定";
            treeNode17.Name = "ETL";
            treeNode17.Text = "ETL設定";
            treeNode18.Name = "Append";
            treeNode18.Text = "データ連結設定";
            treeNode19.Name = "DataNature";
            treeNode19.Text = "オリジナルファイル出力設定";
            treeNode20.Name = "Excel";
            treeNode20.Text = "Excelファイル出力設定";
            treeNode21.Name = "CSV";
            treeNode21.Text = "CSVファイル出力設定";
            treeNode22.Name = "PDF";
            treeNode22.Text = "PDFファイル出力設定";
            treeNode23.Name = "HTML";
            treeNode23.Text = "HTMLファイル出力";
            treeNode24.Name = "WEB";
            treeNode24.Text = "Webレポート設定";
            treeNode25.Name = "ExApp";
            treeNode25.Text = "外部アプリケーション設定";
            treeNode26.Name = "Job";
            treeNode26.Text = "ジョブ設定";
            treeNode27.Name = "Schedule";
            treeNode27.Text = "スケジュール";
            treeNode28.Name = "TaskList";
            treeNode28.Text = "タスクリスト";
            treeNode29.Name = "ScheduleSetting";
            treeNode29.Text = "スケジュール運用設定";
            treeNode30.Name = "AllNode";
            treeNode30.Text = "すべて出力する";
            this.tvOutputHtml.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode30});
            this.tvOutputHtml.ShowRootLines = false;
            this.tvOutputHtml.Size = new System.Drawing.Size(411, 442);
            this.tvOutputHtml.TabIndex = 12;
            this.tvOutputHtml.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvOutputHtml_AfterCheck);
            this.tvOutputHtml.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvOutputHtml_BeforeCollapse);
            this.tvOutputHtml.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvOutputHtml_AfterSelect);
            // 
            // cbPassword
            // 
            this.cbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPassword.AutoSize = true;
            this.cbPassword.Location = new System.Drawing.Point(128, 445);
            this.cbPassword.Name = "cbPassword";
            this.cbPassword.Size = new System.Drawing.Size(124, 19);
            this.cbPassword.TabIndex = 16;
            this.cbPassword.Text = "パスワードを付加する";
            this.cbPassword.UseVisualStyleBackColor = true;
            // 
            // COutputHtmlDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(411, 510);
            this.Controls.Add(this.gbAll);
            this.Controls.Add(this.cbPassword);
            this.Controls.Add(this.tvOutputHtml);
            this.Controls.Add(this.cbZip);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "COutputHtmlDlg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "COutputHtml";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.COutputHtmlDlg_HelpButtonClicked);
            this.gbSecurity.ResumeLayout(false);
            this.gbSecurity.PerformLayout();
            this.gbJob.ResumeLayout(false);
            this.gbJob.PerformLayout();
            this.gbSvrMngr.ResumeLayout(false);
            this.gbSvrMngr.PerformLayout();
            this.gbAll.ResumeLayout(false);
            this.gbAll.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
