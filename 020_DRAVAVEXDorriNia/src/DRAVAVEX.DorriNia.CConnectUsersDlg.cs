/*
 * Shows the clients currently connected to the server in a details list view and lets the user
 * re-fetch the list, sort it by clicking a column header, or force-disconnect the selected
 * connection. The constructor builds the designer controls, keeps the server data manager, creates
 * the sorter and then rebuilds the columns in InitControl. Load, Refresh and a completed
 * disconnect all refill the rows through GetConnectUserInfo. The disconnect handler reads cells by
 * LV_HEADER_INDEX position, so the column order in InitControl, the cell order in
 * GetConnectUserInfo and this enum must stay in step.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>ユーザー接続状況ダイアログ</summary>
    public class CConnectUsersDlg : Form
    {
        #region const

        /// <summary>
        /// Each value is a subitem index into a list row, so the order must match the columns added
        /// in InitControl and the string array in GetConnectUserInfo; for example IP_ADDRESS is 5,
        /// which reads the sixth cell.
        /// </summary>
        private enum LV_HEADER_INDEX
        {
            /// <summary>No.</summary>
            NO = 0,
            /// <summary>接続開始時刻</summary>
            TIME_START,
            /// <summary>コンピューター名</summary>
            COMPUTER,
            /// <summary>Windowsアカウント</summary>
            ACCOUNT_WINDOWS,
            /// <summary>DataNatureアカウント</summary>
            ACCOUNT_DATANATURE,
            /// <summary>IPアドレス</summary>
            IP_ADDRESS,
            /// <summary>接続ID</summary>
            ID,
        }

        #endregion const

        /// <summary>
        /// Supplies the connection list, the disconnect call and, through its System member, the
        /// operation log.
        /// </summary>
        private CDneSvrDataMngr m_DneSvrDataMngr;
        /// <summary>
        /// One comparer instance is reused for every header click; only its ColumnIndex changes
        /// between sorts.
        /// </summary>
        private CListViewComp m_lvSorter;
        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private Panel pnlMain;
        private ListView lvConnectUsers;
        private Button btnRefresh;
        private Button btnDisconnectUser;

        /// <summary>コンストラクタ</summary>
        /// <param name="cDneSvrDataMngr">サーバーデータ管理クラス</param>
        public CConnectUsersDlg(CDneSvrDataMngr cDneSvrDataMngr)
        {
            // This must run before InitControl, because InitControl sets properties on the
            // controls that are created here.
            InitializeComponent();

            m_DneSvrDataMngr = cDneSvrDataMngr;

            // The sorter is only attached to the list view on the first header click, so rows stay
            // in fetch order until then.
            m_lvSorter = new CListViewComp();

            // 表示中のコントロールを初期化する
            InitControl();
        }

        private void CConnectUsersDlg_Load(object sender, EventArgs e)
        {
            // ユーザー接続情報を取得
            GetConnectUserInfo();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // ユーザー接続情報を取得
            GetConnectUserInfo();
        }

        /// <summary>
        /// Only the first selected row is used; MultiSelect is turned off in InitControl, so there
        /// is never more than one. Nothing happens when no row is selected or the user answers No.
        /// </summary>
        private void btnDisconnectUser_Click(object sender, EventArgs e)
        {
            // 選択チェック
            if (this.lvConnectUsers.SelectedItems.Count > 0)
            {
                // 確認
                if (DialogResult.Yes == SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo(
                    string.Format("次のユーザーの接続を切断します。\r\nよろしいですか？\r\n\r\n■DataNature Smart アカウント\r\n{0}\r\n\r\n■IPアドレス\r\n{1}\r\n\r\n【注意】\r\n強制切断を行った場合、クライアントで保存されていない情報が失われます。",
                    this.lvConnectUsers.SelectedItems[0].SubItems[(int)LV_HEADER_INDEX.ACCOUNT_DATANATURE].Text,
                    this.lvConnectUsers.SelectedItems[0].SubItems[(int)LV_HEADER_INDEX.IP_ADDRESS].Text),
                    this.Text))
                {
                    // 切断する
                    int iConnectID = CCommon.ConvertString2int(this.lvConnectUsers.SelectedItems[0].SubItems[(int)LV_HEADER_INDEX.ID].Text, 0);
                    // A connection ID that does not convert to a value above zero skips the
                    // disconnect, the log entry and the refresh altogether.
                    if (iConnectID > 0)
                    {
                        string opeResult = "";
                        // The log detail is taken from the selected row's account and IP cells,
                        // the same ones shown in the confirmation message.
                        string nvText = string.Format("■DataNatureアカウント\r\n{0}\r\n■IPアドレス\r\n{1}",
                            this.lvConnectUsers.SelectedItems[0].SubItems[(int)LV_HEADER_INDEX.ACCOUNT_DATANATURE].Text,
                            this.lvConnectUsers.SelectedItems[0].SubItems[(int)LV_HEADER_INDEX.IP_ADDRESS].Text);

                        // A failed disconnect shows an error but still falls through to the log
                        // entry, recorded with the error result, and to the refresh.
                        if (!m_DneSvrDataMngr.ClientDisConnect(iConnectID))
                        {
                            // 失敗
                            opeResult = "エラー";
                            SCMessageBoxWrapper.ShowMsgBoxError(
                                "問題が検出されたため、接続を切断できませんでした。", this.Text);
                        }
                        else
                        {
                            // Both outcomes are logged under the forced-release action code, and
                            // the list is then re-fetched so it shows the server's current state.
                            opeResult = "成功";
                        }

                        // ログ
                        m_DneSvrDataMngr.System.WriteOperationLog(
                            CLogInfo.EOpeLogCategory.TOOL,
                            CCommon.GetEnumMessage(CLogInfo.EOpeLogActionCode.FORCED_RELEASE, typeof(CLogInfo.EOpeLogActionCode)),
                            opeResult,
                            "",
                            nvText,
                            "");
                        
                        // ユーザー接続情報を取得
                        GetConnectUserInfo();
                    }
                }
            }
        }

        //----------------------------------------------------------------------
        /// <summary>リストビューを指定項目でソートする</summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void lvConnectUsers_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // ソートする列を設定する
            m_lvSorter.ColumnIndex = e.Column;
            // ListViewItemSorterに指定したソートクラスをセット
            this.lvConnectUsers.ListViewItemSorter = m_lvSorter;
            //ソートする
            this.lvConnectUsers.Sort();

        }

        //----------------------------------------------------------------------
        /// <summary>初期化</summary>
        private void InitControl()
        {
            // タイトル
            this.Text = "接続状況の確認";

            // These texts overwrite the values set in InitializeComponent.
            this.btnRefresh.Text = "更新";
            this.btnDisconnectUser.Text = "強制切断";

            // ダイアログボタン
            btnOK.Visible = false;
            // The OK button stays hidden, so the Cancel button, which is also the form's
            // CancelButton for Esc, is the only way to close the dialog.
            btnOK.Text = "";
            btnCancel.Text = "閉じる";

            //------------------------------//
            // リストビューの初期化
            //------------------------------//
            lvConnectUsers.HideSelection = false;
            // Single selection guarantees that SelectedItems[0] in the disconnect handler is the
            // row the user picked.
            lvConnectUsers.MultiSelect = false;
            lvConnectUsers.FullRowSelect = true;
            lvConnectUsers.View = System.Windows.Forms.View.Details;
            //ヘッダークリックを有効にする
            this.lvConnectUsers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            // Clear removes both items and columns; the columns are re-added between BeginUpdate
            // and EndUpdate so the control repaints only once.
            lvConnectUsers.BeginUpdate();
            lvConnectUsers.Clear();

            // Each column is added and then configured through the last index, so the order of
            // these blocks defines the subitem positions named in LV_HEADER_INDEX.
            this.lvConnectUsers.Columns.Add(new ColumnHeader());
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Text = "No.";
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Width = 40;

            this.lvConnectUsers.Columns.Add(new ColumnHeader());
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Text = "接続開始時刻";
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Width = 120;

            this.lvConnectUsers.Columns.Add(new ColumnHeader());
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Text = "コンピューター名";
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Width = 120;

            this.lvConnectUsers.Columns.Add(new ColumnHeader());
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Text = "Windowsアカウント";
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Width = 120;

            this.lvConnectUsers.Columns.Add(new ColumnHeader());
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Text = "DataNatureアカウント";
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Width = 135;

            this.lvConnectUsers.Columns.Add(new ColumnHeader());
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Text = "IPアドレス";
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Width = 120;

            this.lvConnectUsers.Columns.Add(new ColumnHeader());
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Text = "接続ID";
            this.lvConnectUsers.Columns[this.lvConnectUsers.Columns.Count - 1].Width = 50;

            this.lvConnectUsers.EndUpdate();
        }

        //----------------------------------------------------------------------
        /// <summary>ユーザー接続情報取得</summary>
        /// <returns>取得ｵｶ</returns>
        private bool GetConnectUserInfo()
        {
            // bRet is never changed, so the method returns true whether or not the fetch
            // succeeded; callers ignore the result.
            bool bRet = true;
            System.Collections.Generic.List<CRemoteObjectForSvc.SConnectUserInfo> lstUsers = null;

            // When the fetch fails, the list view is not cleared and the previous rows stay on
            // screen.
            if (m_DneSvrDataMngr.GetConnectUserInfo(out lstUsers))
            {
                // リストビューを更新
                lvConnectUsers.Items.Clear();
                foreach (CRemoteObjectForSvc.SConnectUserInfo cu in lstUsers)
                {
                    // The No. cell is the current item count plus one, so rows are numbered 1, 2,
                    // 3 in fetch order, and the numbers travel with their rows when the list is
                    // sorted later. The start time is formatted as yyyy/MM/dd HH:mm:ss.
                    lvConnectUsers.Items.Add(new ListViewItem(new string[] {(lvConnectUsers.Items.Count+1).ToString(),
                                                                             cu.ConnectStartTime.ToString("yyyy/MM/dd HH:mm:ss"),
                                                                             cu.MachineName,
                                                                             cu.WindowsAccountName,
                                                                             cu.LogonUserName,
                                                                             cu.IpAddress.ToString(),
                                                                             cu.ConnectID.ToString()}));
                }
            }
            return bRet;
        }

        private void CConnectUsersDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens the context help topic for this dialog; the event is not cancelled.
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_CheckConnection);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if the designer added container-owned components; the
            // controls themselves are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lvConnectUsers = new System.Windows.Forms.ListView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnDisconnectUser = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(411, 254);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(503, 254);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lvConnectUsers);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(598, 248);
            this.pnlMain.TabIndex = 0;
            // 
            // lvConnectUsers
            // 
            this.lvConnectUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvConnectUsers.Location = new System.Drawing.Point(0, 0);
            this.lvConnectUsers.Name = "lvConnectUsers";
            this.lvConnectUsers.Size = new System.Drawing.Size(598, 248);
            this.lvConnectUsers.TabIndex = 0;
            this.lvConnectUsers.UseCompatibleStateImageBehavior = false;
            this.lvConnectUsers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvConnectUsers_ColumnClick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(12, 255);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(86, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "更新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnDisconnectUser
            // 
            this.btnDisconnectUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDisconnectUser.Location = new System.Drawing.Point(104, 255);
            this.btnDisconnectUser.Name = "btnDisconnectUser";
            this.btnDisconnectUser.Size = new System.Drawing.Size(86, 23);
            this.btnDisconnectUser.TabIndex = 2;
            this.btnDisconnectUser.Text = "強制切断";
            this.btnDisconnectUser.UseVisualStyleBackColor = true;
            this.btnDisconnectUser.Click += new System.EventHandler(this.btnDisconnectUser_Click);
            // 
            // CConnectUsersDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(598, 289);
            this.Controls.Add(this.btnDisconnectUser);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CConnectUsersDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "接続状況の確認";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CConnectUsersDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CConnectUsersDlg_Load);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
