/*
 * A settings dialog that shows a CSystemInfo object in a property grid, registers a serial number
 * and license key, and shows the state of the "DataNature Service v4" service. The caller assigns
 * SystemInfo before showing the form, because Load reads the serial from it. Applying a license
 * writes the serial to the registry, registers the key through CSystemInfo, asks the owner to
 * reload through the delegate, and writes an operation log. OK checks each configured folder in a
 * fixed order and keeps the dialog open on the first failure. Service state comes from the
 * ServiceStatus delegate when one is set, otherwise from ServiceController.
 */
using System;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;
using System.ServiceProcess;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// システム情報ダイアログクラス
    /// </summary>
    public class CSystemInfoDlg : Form
    {
        #region 定数

        /// <summary>
        /// スプリッタの位置
        /// </summary>
        private const int DEF_SPLITTER_WITDH = 230;

        /// <summary>
        /// ライセンス入力欄の説明文
        /// </summary>
        private const string STR_EXPLANATION = "シリアル番号とライセンスキーを入力し、適用ボタンをクリックしてください。";

        #endregion

        #region メンバ変数

        /// <summary>
        /// システム情報
        /// </summary>
        private CSystemInfo m_SystemInfo;
        /// <summary>
        /// Filled by the public constructor and invoked in buttonLicense_Click once the new license
        /// key decodes, so the owner can reload its data-file folder information.
        /// </summary>
        public CDneSvrMngrFrm.DDemandSvcLoadSystemFileInfo EventDemandSvcLoadSystemFileInfo;

        #endregion

        #region 値取得・設定

        /// <summary>
        /// システム情報
        /// </summary>
        /// <value>システム情報</value>
        /// <returns>システム情報</returns>
        public CSystemInfo SystemInfo
        {
            get
            {
                return m_SystemInfo;
            }
            set
            {
                // The setter also binds the grid, so the grid edits this same object directly as
                // the user changes values, and CheckValues later reads the edited values from it.
                m_SystemInfo = value;
                PropertyGridSystemInfo.SelectedObject = m_SystemInfo;
            }
        }

        #endregion

        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private CSystemInfoDlg()
        {

            // この呼び出しはデザイナに必要です。
            InitializeComponent();

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dFunc">データファイルフォルダ等情報を読み込むデリゲート</param>
        public CSystemInfoDlg(CDneSvrMngrFrm.DDemandSvcLoadSystemFileInfo dFunc)
        {

            //  この呼び出しはデザイナに必要です。
            InitializeComponent();
            // The field starts null, so after += it holds just dFunc.
            EventDemandSvcLoadSystemFileInfo += dFunc;
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// フォーム ロードイベント
        /// </summary>
        /// <param name="sender">イベント生成オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void CSystemInfoDlg_Load(System.Object sender, System.EventArgs e)
        {
            // SetProperty reads m_SystemInfo.Serial, so SystemInfo must be assigned before the
            // form loads or this throws.
            SetProperty();
            // Puts the grid's label column at 230 pixels; Resize repeats this so the width holds
            // when the form changes size.
            CCommon.MoveSplitter(PropertyGridSystemInfo, DEF_SPLITTER_WITDH);
            // Sets the status label and the enabled state of the start and stop buttons before the
            // form appears.
            EnabledService();
        }

        /// <summary>
        /// フォーム表示後イベント
        /// </summary>
        /// <param name="sender">イベント生成オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void CSystemInfoDlg_Shown(System.Object sender, System.EventArgs e)
        {
            // When a serial was already stored, focus moves straight to the license key box so the
            // user can type the key.
            if (!String.IsNullOrEmpty(textBoxSerial.Text))
            {
                textBoxLicense.Focus();
            }
        }

        /// <summary>
        /// フォーム リサイズイベント
        /// </summary>
        /// <param name="sender">イベント生成オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void CSystemInfoDlg_Resize(System.Object sender, System.EventArgs e)
        {
            //  プロパティ表示幅
            CCommon.MoveSplitter(PropertyGridSystemInfo, DEF_SPLITTER_WITDH);
        }
        #region サービスの使用
        /// <summary>
        /// "." addresses the local machine.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            string strMachineName = ".";
            using (ServiceController service = new ServiceController("DataNature Service v4", strMachineName))
            {
                if (service.Status == ServiceControllerStatus.Stopped)
                {
                    service.Start();
                    // WaitForStatus has no timeout here, so the UI thread blocks until the service
                    // reports Running.
                    service.WaitForStatus(ServiceControllerStatus.Running);
                }

                // Refreshes the label and buttons from the new state.
                EnabledService();
            }
        }
        /// <summary>
        /// Acts only when the service is Running and, like start, blocks until the service reports
        /// Stopped.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            string strMachineName = ".";
            using (ServiceController service = new ServiceController("DataNature Service v4", strMachineName))
            {
                if (service.Status == ServiceControllerStatus.Running)
                {
                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped);
                }

                EnabledService();
            }
        }
        /// <summary>
        /// Pauses only a running service. EnabledService handles only Stopped and Running, so after
        /// a pause the label and buttons keep their previous state.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            string strMachineName = ".";
            ServiceController service = new ServiceController("DataNature Service v4", strMachineName);
            if (service.Status == ServiceControllerStatus.Running)
            {
                service.Pause();
            }
            EnabledService();
        }
        #endregion

        /// <summary>
        /// 項目を表示する
        /// </summary>
        private void SetProperty()
        {
            // Replaces the designer title; this text is also used as the caption of the message
            // boxes and folder checks.
            this.Text = "環境設定";
            gbLicense.Text = STR_EXPLANATION;

            textBoxSerial.Text = m_SystemInfo.Serial;
            // The key box always starts empty; only the serial is shown from stored data.
            textBoxLicense.Text = "";

            // The grid shows neither the toolbar nor the description pane.
            PropertyGridSystemInfo.ToolbarVisible = false;
            PropertyGridSystemInfo.HelpVisible = false;
        }

        /// <summary>Mono: ServiceController cannot see a service run by mono-service; the manager hands in its own
        /// status reading (CDneSvrDataMngr.ServiceStatus asks the running service over IPC).</summary>
        public Func<System.ServiceProcess.ServiceControllerStatus> ServiceStatus { get; set; }

        /// <summary>
        /// When ServiceStatus is set, the conditional operator never reads service.Status, but the
        /// controller is still created. Only Stopped and Running change the UI; any other state,
        /// such as a pending state or Paused, leaves the label text, colour and buttons as they
        /// were, which at first load is the designer's "実行中" on lime.
        /// </summary>
        private void EnabledService()
        {
            string strMachineName = ".";
            using (System.ServiceProcess.ServiceController service = new System.ServiceProcess.ServiceController("DataNature Service v4", strMachineName))
            {
                switch (ServiceStatus != null ? ServiceStatus() : service.Status)
                {
                    // Stopped: red label, only start enabled.
                    case System.ServiceProcess.ServiceControllerStatus.Stopped:
                        this.labelServiceStatus.Text = "停止";

                        this.labelServiceStatus.BackColor = System.Drawing.Color.Red;

                        this.btnStart.Enabled = true;
                        this.btnStop.Enabled = false;
                        break;
                    // Running: lime label, only stop enabled.
                    case System.ServiceProcess.ServiceControllerStatus.Running:
                        this.labelServiceStatus.Text = "開始";

                        this.labelServiceStatus.BackColor = System.Drawing.Color.Lime;

                        this.btnStart.Enabled = false;
                        this.btnStop.Enabled = true;
                        break;
                }
            }
        }
        #endregion
        /// <summary>
        /// ヘルプボタン押下
        /// </summary>
        /// <param name="sender">イベント生成オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void CSystemInfoDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens the context help page for the environment settings dialog.
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_EnvironmentSet);
        }

        /// <summary>
        /// After a Yes, the serial is written even if the key box is empty; in that case the method
        /// returns before registering a key or writing a log.
        /// </summary>
        private void buttonLicense_Click(object sender, EventArgs e)
        {
            DialogResult rtRtn = SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("ライセンスを登録してもよろしいですか？", this.Text);

            if (rtRtn == DialogResult.Yes)
            {
                //レジストリ登録
                RegisterSerial(textBoxSerial.Text);

                //ライセンスキー空欄だった場合終了
                if (String.IsNullOrEmpty(textBoxLicense.Text))
                {
                    return;
                }

                //ライセンスキー登録
                string strMsgRtn = String.Empty;
                // Hyphens are removed and outer spaces trimmed, so " AB12-CD34 " is sent as
                // "AB12CD34"; the box's MaxLength of 41 leaves room for the hyphens.
                string strLicense = textBoxLicense.Text.Replace("-", "").Trim();
                string sLogResult = "";

                // strMsgRtn holds the message for both outcomes; it is shown to the user and also
                // written to the log.
                if (!m_SystemInfo.RegLicenseKeyForServer(strLicense, out strMsgRtn))
                {
                    sLogResult = "エラー";
                    SCMessageBoxWrapper.ShowMsgBoxError(strMsgRtn, this.Text);
                }
                else
                {
                    sLogResult = "成功";
                    // Clears the title so the success message box has an empty caption. The title
                    // then stays empty, and later message boxes, such as those from the folder
                    // checks, use that empty caption.
                    this.Text = string.Empty;
                    SCMessageBoxWrapper.ShowMsgBoxInformation(strMsgRtn, this.Text);

                    // The owner is asked to reload and the grid is repainted only if the newly
                    // registered key decodes.
                    if (m_SystemInfo.DecodeLicenseKeyForServer())
                    {
                        this.EventDemandSvcLoadSystemFileInfo();
                        this.PropertyGridSystemInfo.Refresh();
                    }
                }
                // Logs every attempt that reached key registration, with "エラー" or "成功" as the
                // result and the returned message as detail.
                this.SystemInfo.WriteOperationLog(
                                             CLogInfo.EOpeLogCategory.ENVIROMENT,
                                             CCommon.GetEnumMessage(CLogInfo.EOpeLogActionCode.LICENSE,
                                                                    typeof(CLogInfo.EOpeLogActionCode)),
                                             sLogResult,
                                             string.Empty,
                                             strMsgRtn,
                                             string.Empty);
            }
        }

        /// <summary>
        /// btnOK has no DialogResult set in the designer, so this handler decides whether the form
        /// closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckValues())
            {
                // None keeps the dialog open so the focused item can be corrected.
                this.DialogResult = DialogResult.None;
            }
            else
            {
                // OK closes the modal dialog and reports OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// パス設定の値が正しいかをチェック
        /// </summary>
        private bool CheckValues()
        {
            // Checks eleven folders in order: data, template, original, Excel, PDF, extract
            // condition, process condition, Web, Web report, log, then temporary. The first
            // failure moves grid focus to the item whose label text is passed and stops the
            // remaining checks.
            if (!SCDneSvrMngrCommon.CheckFolderPath(m_SystemInfo.FolderData, "データファイルフォルダー", this.Text))
            {
                SCDneSvrMngrCommon.SetGridItemFocus(this.PropertyGridSystemInfo, "データファイル");
                return false;
            }
            if (!SCDneSvrMngrCommon.CheckFolderPath(m_SystemInfo.FolderTheme, "テンプレートファイルフォルダー", this.Text))
            {
                SCDneSvrMngrCommon.SetGridItemFocus(this.PropertyGridSystemInfo, "テンプレートファイル");
                return false;
            }
            if (!SCDneSvrMngrCommon.CheckFolderPath(m_SystemInfo.FolderDataNature, "オリジナルファイルフォルダー", this.Text))
            {
                SCDneSvrMngrCommon.SetGridItemFocus(this.PropertyGridSystemInfo, "オリジナルファイル");
                return false;
            }
            if (!SCDneSvrMngrCommon.CheckFolderPath(m_SystemInfo.FolderEXCEL, "Excelファイルフォルダー", this.Text))
            {
                SCDneSvrMngrCommon.SetGridItemFocus(this.PropertyGridSystemInfo, "Excelファイル");
                return false;
            }
            if (!SCDneSvrMngrCommon.CheckFolderPath(m_SystemInfo.FolderPDF, "PDFファイルフォルダー", this.Text))
            {
                SCDneSvrMngrCommon.SetGridItemFocus(this.PropertyGridSystemInfo, "PDFファイル");
                return false;
            }
            if (!SCDneSvrMngrCommon.CheckFolderPath(m_SystemInfo.FolderSPX, "抽出条件ファイルフォルダー", this.Text))
            {
                SCDneSvrMngrCommon.SetGridItemFocus(this.PropertyGridSystemInfo, "抽出条件ファイル");
                return false;
            }
            if (!SCDneSvrMngrCommon.CheckFolderPath(m_SystemInfo.FolderCLE, "加工条件ファイルフォルダー", this.Text))
            {
                SCDneSvrMngrCommon.SetGridItemFocus(this.PropertyGridSystemInfo, "加工条件ファイル");
                return false;
            }
            if (!SCDneSvrMngrCommon.CheckFolderPath(m_SystemInfo.FolderWEB, "Webファイルフォルダー", this.Text))
            {
                SCDneSvrMngrCommon.SetGridItemFocus(this.PropertyGridSystemInfo, "Webファイル");
                return false;
            }
            if (!SCDneSvrMngrCommon.CheckFolderPath(m_SystemInfo.FolderWebReport, "Webレポートファイルフォルダー", this.Text))
            {
                SCDneSvrMngrCommon.SetGridItemFocus(this.PropertyGridSystemInfo, "Webレポートファイル");
                return false;
            }
            if (!SCDneSvrMngrCommon.CheckFolderPath(m_SystemInfo.FolderLog, "ログファイルフォルダー", this.Text))
            {
                SCDneSvrMngrCommon.SetGridItemFocus(this.PropertyGridSystemInfo, "ログファイル");
                return false;
            }
            if (!SCDneSvrMngrCommon.CheckFolderPath(m_SystemInfo.FolderTemp, "テンポラリファイルフォルダー", this.Text))
            {
                SCDneSvrMngrCommon.SetGridItemFocus(this.PropertyGridSystemInfo, "テンポラリファイル");
                return false;
            }

            // Reached only when all eleven folder checks pass.
            return true;
        }
        /// <summary>
        /// シリアル番号を登録
        /// </summary>
        private bool RegisterSerial(string strSerial)
        {
            //入力値なしならレジストリ更新しない
            if (String.IsNullOrEmpty(strSerial))
            {
                // An empty serial counts as success and leaves the registry unchanged.
                return true;
            }
            // Writes the "Serial" value under this key in HKEY_LOCAL_MACHINE and returns the
            // result of that write.
            return CRegistry.SetLocalMachineValue("SOFTWARE\\FENTEREX\\DataNature Smart Server\\4.0.0.0\\",
                                                    "Serial", strSerial);
        }

        #region デザイナ

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelLicense;
        private System.Windows.Forms.PropertyGrid PropertyGridSystemInfo;
        private System.Windows.Forms.Button buttonLicense;
        /// <summary>
        /// The designer sets Visible to false on this group, and nothing in this class sets it back
        /// to true.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxService;
        private System.Windows.Forms.Label labelServiceStatus;
        private System.Windows.Forms.GroupBox gbLicense;
        /// <summary>
        /// Also hidden by the designer, although its click handler is wired.
        /// </summary>
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.TextBox textBoxLicense;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.TextBox textBoxSerial;
        private System.Windows.Forms.Label lblLicense;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on an explicit dispose, then lets the
            // base class free the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.PropertyGridSystemInfo = new System.Windows.Forms.PropertyGrid();
            this.panelLicense = new System.Windows.Forms.Panel();
            this.gbLicense = new System.Windows.Forms.GroupBox();
            this.textBoxSerial = new System.Windows.Forms.TextBox();
            this.textBoxLicense = new System.Windows.Forms.TextBox();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblLicense = new System.Windows.Forms.Label();
            this.buttonLicense = new System.Windows.Forms.Button();
            this.groupBoxService = new System.Windows.Forms.GroupBox();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.labelServiceStatus = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.panelLicense.SuspendLayout();
            this.gbLicense.SuspendLayout();
            this.groupBoxService.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(602, 526);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(510, 526);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.Controls.Add(this.PropertyGridSystemInfo);
            this.panelMain.Controls.Add(this.panelLicense);
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(700, 508);
            this.panelMain.TabIndex = 0;
            // 
            // PropertyGridSystemInfo
            // 
            this.PropertyGridSystemInfo.CommandsBackColor = System.Drawing.SystemColors.ControlDark;
            this.PropertyGridSystemInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PropertyGridSystemInfo.Location = new System.Drawing.Point(0, 109);
            this.PropertyGridSystemInfo.Name = "PropertyGridSystemInfo";
            this.PropertyGridSystemInfo.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.PropertyGridSystemInfo.Size = new System.Drawing.Size(700, 399);
            this.PropertyGridSystemInfo.TabIndex = 1;
            this.PropertyGridSystemInfo.ToolbarVisible = false;
            // 
            // panelLicense
            // 
            this.panelLicense.Controls.Add(this.gbLicense);
            this.panelLicense.Controls.Add(this.groupBoxService);
            this.panelLicense.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLicense.Location = new System.Drawing.Point(0, 0);
            this.panelLicense.Name = "panelLicense";
            this.panelLicense.Size = new System.Drawing.Size(700, 109);
            this.panelLicense.TabIndex = 0;
            // 
            // gbLicense
            // 
            this.gbLicense.Controls.Add(this.textBoxSerial);
            this.gbLicense.Controls.Add(this.textBoxLicense);
            this.gbLicense.Controls.Add(this.lblSerial);
            this.gbLicense.Controls.Add(this.lblLicense);
            this.gbLicense.Controls.Add(this.buttonLicense);
            this.gbLicense.Location = new System.Drawing.Point(12, 12);
            this.gbLicense.Name = "gbLicense";
            this.gbLicense.Size = new System.Drawing.Size(676, 85);
            this.gbLicense.TabIndex = 0;
            this.gbLicense.TabStop = false;
            this.gbLicense.Text = "ライセンス設定";
            // 
            // textBoxSerial
            // 
            this.textBoxSerial.Location = new System.Drawing.Point(100, 22);
            this.textBoxSerial.MaxLength = 29;
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.Size = new System.Drawing.Size(464, 23);
            this.textBoxSerial.TabIndex = 1;
            // 
            // textBoxLicense
            // 
            this.textBoxLicense.Location = new System.Drawing.Point(100, 52);
            this.textBoxLicense.MaxLength = 41;
            this.textBoxLicense.Name = "textBoxLicense";
            this.textBoxLicense.Size = new System.Drawing.Size(464, 23);
            this.textBoxLicense.TabIndex = 3;
            // 
            // lblSerial
            // 
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new System.Drawing.Point(23, 25);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(79, 15);
            this.lblSerial.TabIndex = 0;
            this.lblSerial.Text = "シリアル番号：";
            // 
            // lblLicense
            // 
            this.lblLicense.AutoSize = true;
            this.lblLicense.Location = new System.Drawing.Point(18, 55);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(84, 15);
            this.lblLicense.TabIndex = 2;
            this.lblLicense.Text = "ライセンスキー：";
            // 
            // buttonLicense
            // 
            this.buttonLicense.Location = new System.Drawing.Point(570, 22);
            this.buttonLicense.Name = "buttonLicense";
            this.buttonLicense.Size = new System.Drawing.Size(87, 51);
            this.buttonLicense.TabIndex = 4;
            this.buttonLicense.Text = "適用";
            this.buttonLicense.UseVisualStyleBackColor = true;
            this.buttonLicense.Click += new System.EventHandler(this.buttonLicense_Click);
            // 
            // groupBoxService
            // 
            this.groupBoxService.Controls.Add(this.btnPause);
            this.groupBoxService.Controls.Add(this.btnStop);
            this.groupBoxService.Controls.Add(this.btnStart);
            this.groupBoxService.Controls.Add(this.labelServiceStatus);
            this.groupBoxService.Location = new System.Drawing.Point(481, 12);
            this.groupBoxService.Name = "groupBoxService";
            this.groupBoxService.Size = new System.Drawing.Size(463, 50);
            this.groupBoxService.TabIndex = 1;
            this.groupBoxService.TabStop = false;
            this.groupBoxService.Text = "サービスの状態";
            this.groupBoxService.Visible = false;
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(343, 18);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(86, 23);
            this.btnPause.TabIndex = 4;
            this.btnPause.Text = "一時停止";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Visible = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(248, 18);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(86, 23);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(153, 18);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(86, 23);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "開始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // labelServiceStatus
            // 
            this.labelServiceStatus.BackColor = System.Drawing.Color.Lime;
            this.labelServiceStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelServiceStatus.Location = new System.Drawing.Point(17, 18);
            this.labelServiceStatus.Name = "labelServiceStatus";
            this.labelServiceStatus.Size = new System.Drawing.Size(120, 23);
            this.labelServiceStatus.TabIndex = 0;
            this.labelServiceStatus.Text = "実行中";
            this.labelServiceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CSystemInfoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(700, 566);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSystemInfoDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "システム設定";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CSystemInfoDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CSystemInfoDlg_Load);
            this.Shown += new System.EventHandler(this.CSystemInfoDlg_Shown);
            this.Resize += new System.EventHandler(this.CSystemInfoDlg_Resize);
            this.panelMain.ResumeLayout(false);
            this.panelLicense.ResumeLayout(false);
            this.gbLicense.ResumeLayout(false);
            this.gbLicense.PerformLayout();
            this.groupBoxService.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
