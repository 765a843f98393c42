/*
 * Edits one user record (CUserInfo) in a property dialog built on the shared job-property base.
 * The Load handler copies the record into the controls. The OK handler copies the controls back
 * onto the same record, validates, then creates or updates it according to Mode. UserInfo must be
 * set before the form loads, because Load reads it unconditionally. FuncButtonInfo supplies the
 * ID-to-name lookup used both when loading and when the "..." selector dialog returns a new ID.
 */
using static DRAVAVEX.DorriNia.SCDneDataMngrCommon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// ユーザープロパティクラス
	/// </summary>
	public class CUserPropertyDlg : CPropertyDlg
	{
		#region コンポーネント デザイナーで生成されたコード

		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CUserPropertyDlg));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.textboxFullName = new CCustomTextBox();
			this.labelFullName = new System.Windows.Forms.Label();
			this.textboxUserName = new CUserNameTextBox();
			this.labelAuthority = new System.Windows.Forms.Label();
			this.chkboxIsInvalidUser = new System.Windows.Forms.CheckBox();
			this.btnFuncButton = new System.Windows.Forms.Button();
			this.textFuncButtonName = new System.Windows.Forms.TextBox();
			this.labelFuncButtonControl = new System.Windows.Forms.Label();
			this.labelFuncButtonName = new System.Windows.Forms.Label();
			this.chkboxIsFuncButtonControl = new System.Windows.Forms.CheckBox();
			this.chkboxIsUploadToPublicFolder = new System.Windows.Forms.CheckBox();
			this.chkboxIsCreateParameterFile = new System.Windows.Forms.CheckBox();
			this.panelTop.SuspendLayout();
			this.panelForm.SuspendLayout();
			this.panelProperty.SuspendLayout();
			this.panelBtns.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.textFuncButtonName);
			this.panelTop.Controls.Add(this.chkboxIsCreateParameterFile);
			this.panelTop.Controls.Add(this.chkboxIsUploadToPublicFolder);
			this.panelTop.Controls.Add(this.chkboxIsFuncButtonControl);
			this.panelTop.Controls.Add(this.labelFuncButtonName);
			this.panelTop.Controls.Add(this.btnFuncButton);
			this.panelTop.Controls.Add(this.labelFuncButtonControl);
			this.panelTop.Controls.Add(this.chkboxIsInvalidUser);
			this.panelTop.Controls.Add(this.labelAuthority);
			this.panelTop.Controls.Add(this.textboxUserName);
			this.panelTop.Controls.Add(this.textboxFullName);
			this.panelTop.Controls.Add(this.labelFullName);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTop.Size = new System.Drawing.Size(512, 292);
			this.panelTop.Controls.SetChildIndex(this.labelJobName, 0);
			this.panelTop.Controls.SetChildIndex(this.labelComment, 0);
			this.panelTop.Controls.SetChildIndex(this.textboxJobName, 0);
			this.panelTop.Controls.SetChildIndex(this.textboxComment, 0);
			this.panelTop.Controls.SetChildIndex(this.labelFullName, 0);
			this.panelTop.Controls.SetChildIndex(this.textboxFullName, 0);
			this.panelTop.Controls.SetChildIndex(this.textboxUserName, 0);
			this.panelTop.Controls.SetChildIndex(this.labelAuthority, 0);
			this.panelTop.Controls.SetChildIndex(this.chkboxIsInvalidUser, 0);
			this.panelTop.Controls.SetChildIndex(this.labelFuncButtonControl, 0);
			this.panelTop.Controls.SetChildIndex(this.btnFuncButton, 0);
			this.panelTop.Controls.SetChildIndex(this.labelFuncButtonName, 0);
			this.panelTop.Controls.SetChildIndex(this.chkboxIsFuncButtonControl, 0);
			this.panelTop.Controls.SetChildIndex(this.chkboxIsUploadToPublicFolder, 0);
			this.panelTop.Controls.SetChildIndex(this.chkboxIsCreateParameterFile, 0);
			this.panelTop.Controls.SetChildIndex(this.textFuncButtonName, 0);
			// 
			// panelForm
			// 
			this.panelForm.Size = new System.Drawing.Size(512, 292);
			// 
			// panelProperty
			// 
			this.panelProperty.Size = new System.Drawing.Size(512, 292);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(507, 3);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// labelComment
			// 
			this.labelComment.Location = new System.Drawing.Point(41, 78);
			this.labelComment.Size = new System.Drawing.Size(70, 18);
			this.labelComment.TabIndex = 6;
			// 
			// labelJobName
			// 
			this.labelJobName.Location = new System.Drawing.Point(30, 18);
			this.labelJobName.Size = new System.Drawing.Size(81, 20);
			this.labelJobName.Text = "ユーザー名：";
			// 
			// textboxJobName
			// 
			this.textboxJobName.Location = new System.Drawing.Point(8, 33);
			this.textboxJobName.MaxByteLength = ((int)(500));
			this.textboxJobName.MaxLength = 500;
			this.textboxJobName.Size = new System.Drawing.Size(35, 23);
			this.textboxJobName.TabIndex = 3;
			// 
			// PropertyGrid
			// 
			this.PropertyGrid.Location = new System.Drawing.Point(12, 163);
			this.PropertyGrid.Size = new System.Drawing.Size(472, 69);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(599, 3);
			// 
			// panelBtns
			// 
			this.panelBtns.Location = new System.Drawing.Point(0, 232);
			this.panelBtns.Size = new System.Drawing.Size(512, 60);
			// 
			// btnExecute
			// 
			this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
			// 
			// textboxComment
			// 
			this.textboxComment.Location = new System.Drawing.Point(117, 75);
			this.textboxComment.MaxByteLength = ((int)(500));
			this.textboxComment.MaxLength = 500;
			this.textboxComment.Size = new System.Drawing.Size(376, 45);
			this.textboxComment.TabIndex = 7;
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip1.Size = new System.Drawing.Size(495, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// textboxFullName
			// 
			this.textboxFullName.ImeMode = System.Windows.Forms.ImeMode.On;
			this.textboxFullName.IntegralByteLength = 256;
			this.textboxFullName.Location = new System.Drawing.Point(117, 45);
			this.textboxFullName.Name = "textboxFullName";
			this.textboxFullName.Size = new System.Drawing.Size(300, 23);
			this.textboxFullName.TabIndex = 5;
			// 
			// labelFullName
			// 
			this.labelFullName.Location = new System.Drawing.Point(41, 48);
			this.labelFullName.Name = "labelFullName";
			this.labelFullName.Size = new System.Drawing.Size(70, 20);
			this.labelFullName.TabIndex = 4;
			this.labelFullName.Text = "フルネーム：";
			this.labelFullName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textboxUserName
			// 
			this.textboxUserName.EditType = CUserNameTextBox.EEditType.DataNature;
			this.textboxUserName.EnableCopy = false;
			this.textboxUserName.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.textboxUserName.IntegralByteLength = 20;
			this.textboxUserName.Location = new System.Drawing.Point(117, 15);
			this.textboxUserName.MaxByteLength = 20;
			this.textboxUserName.MaxLength = 20;
			this.textboxUserName.Name = "textboxUserName";
			this.textboxUserName.Size = new System.Drawing.Size(300, 23);
			this.textboxUserName.TabIndex = 1;
			this.textboxUserName.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_ALPHANUMERIC;
			// 
			// labelAuthority
			// 
			this.labelAuthority.Location = new System.Drawing.Point(12, 108);
			this.labelAuthority.Name = "labelAuthority";
			this.labelAuthority.Size = new System.Drawing.Size(70, 26);
			this.labelAuthority.TabIndex = 8;
			this.labelAuthority.Text = "フルネーム：";
			this.labelAuthority.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkboxIsInvalidUser
			// 
			this.chkboxIsInvalidUser.Location = new System.Drawing.Point(423, 16);
			this.chkboxIsInvalidUser.Name = "chkboxIsInvalidUser";
			this.chkboxIsInvalidUser.Size = new System.Drawing.Size(78, 19);
			this.chkboxIsInvalidUser.TabIndex = 2;
			this.chkboxIsInvalidUser.Text = "無効にする";
			this.chkboxIsInvalidUser.UseVisualStyleBackColor = true;
			// 
			// btnFuncButton
			// 
			this.btnFuncButton.Location = new System.Drawing.Point(465, 160);
			this.btnFuncButton.Name = "btnFuncButton";
			this.btnFuncButton.Size = new System.Drawing.Size(28, 23);
			this.btnFuncButton.TabIndex = 13;
			this.btnFuncButton.Text = "...";
			this.btnFuncButton.UseVisualStyleBackColor = true;
			this.btnFuncButton.Click += new System.EventHandler(this.btnPrimaryGroup_Click);
			// 
			// textFuncButtonName
			// 
			this.textFuncButtonName.Location = new System.Drawing.Point(195, 160);
			this.textFuncButtonName.Name = "textFuncButtonName";
			this.textFuncButtonName.Size = new System.Drawing.Size(264, 23);
			this.textFuncButtonName.TabIndex = 12;
			this.textFuncButtonName.TabStop = false;
			// 
			// labelFuncButtonControl
			// 
			this.labelFuncButtonControl.Location = new System.Drawing.Point(6, 134);
			this.labelFuncButtonControl.Name = "labelFuncButtonControl";
			this.labelFuncButtonControl.Size = new System.Drawing.Size(105, 19);
			this.labelFuncButtonControl.TabIndex = 9;
			this.labelFuncButtonControl.Text = "機能ボタン制御：";
			this.labelFuncButtonControl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelFuncButtonName
			// 
			this.labelFuncButtonName.AutoSize = true;
			this.labelFuncButtonName.Location = new System.Drawing.Point(115, 163);
			this.labelFuncButtonName.Name = "labelFuncButtonName";
			this.labelFuncButtonName.Size = new System.Drawing.Size(82, 15);
			this.labelFuncButtonName.TabIndex = 11;
			this.labelFuncButtonName.Text = "機能ボタン名：";
			this.labelFuncButtonName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkboxIsFuncButtonControl
			// 
			this.chkboxIsFuncButtonControl.AutoSize = true;
			this.chkboxIsFuncButtonControl.Location = new System.Drawing.Point(118, 134);
			this.chkboxIsFuncButtonControl.Name = "chkboxIsFuncButtonControl";
			this.chkboxIsFuncButtonControl.Size = new System.Drawing.Size(153, 19);
			this.chkboxIsFuncButtonControl.TabIndex = 10;
			this.chkboxIsFuncButtonControl.Text = "機能ボタン制御を適用する";
			this.chkboxIsFuncButtonControl.UseVisualStyleBackColor = true;
			this.chkboxIsFuncButtonControl.CheckedChanged += new System.EventHandler(this.chkboxIsFuncButtonControl_CheckedChanged);
			// 
			// chkboxIsUploadToPublicFolder
			// 
			this.chkboxIsUploadToPublicFolder.AutoSize = true;
			this.chkboxIsUploadToPublicFolder.Location = new System.Drawing.Point(118, 185);
			this.chkboxIsUploadToPublicFolder.Name = "chkboxIsUploadToPublicFolder";
			this.chkboxIsUploadToPublicFolder.Size = new System.Drawing.Size(317, 19);
			this.chkboxIsUploadToPublicFolder.TabIndex = 14;
			this.chkboxIsUploadToPublicFolder.Text = "DataNature Smart フォルダーへのアップロードを有効にする";
			this.chkboxIsUploadToPublicFolder.UseVisualStyleBackColor = true;
			// 
			// chkboxIsCreateParameterFile
			// 
			this.chkboxIsCreateParameterFile.AutoSize = true;
			this.chkboxIsCreateParameterFile.Location = new System.Drawing.Point(118, 210);
			this.chkboxIsCreateParameterFile.Name = "chkboxIsCreateParameterFile";
			this.chkboxIsCreateParameterFile.Size = new System.Drawing.Size(223, 19);
			this.chkboxIsCreateParameterFile.TabIndex = 15;
			this.chkboxIsCreateParameterFile.Text = "パラメーターファイル作成機能を有効にする";
			this.chkboxIsCreateParameterFile.UseVisualStyleBackColor = true;
			// 
			// CUserPropertyDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(512, 292);
			this.MinimumSize = new System.Drawing.Size(528, 330);
			this.Name = "CUserPropertyDlg";
			this.Text = "プロパティ";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CUserPropertyDlg_HelpButtonClicked);
			this.Load += new System.EventHandler(this.CExtractPropertyDlg_Load);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.panelForm.ResumeLayout(false);
			this.panelProperty.ResumeLayout(false);
			this.panelBtns.ResumeLayout(false);
			this.panelBtns.PerformLayout();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		protected CCustomTextBox textboxFullName;
		protected System.Windows.Forms.Label labelFullName;
		/// <summary>
		/// The visible user-name editor; the base class's textboxJobName is hidden and used only as
		/// a carrier during validation.
		/// </summary>
		private CUserNameTextBox textboxUserName;
		protected System.Windows.Forms.Label labelAuthority;
		private System.Windows.Forms.CheckBox chkboxIsInvalidUser;
		private System.Windows.Forms.Button btnFuncButton;
		private System.Windows.Forms.TextBox textFuncButtonName;
		protected System.Windows.Forms.Label labelFuncButtonControl;
		protected System.Windows.Forms.Label labelFuncButtonName;
		private System.Windows.Forms.CheckBox chkboxIsFuncButtonControl;
		private System.Windows.Forms.CheckBox chkboxIsCreateParameterFile;
		private System.Windows.Forms.CheckBox chkboxIsUploadToPublicFolder;
		#endregion // コンポーネント デザイナーで生成されたコード

		#region メンバー変数
		/// <summary>
		/// The record is edited in place: btnOK_Click writes into it before validating, so a
		/// rejected OK still leaves the record changed.
		/// </summary>
		private CUserInfo m_UserInfo;
		/// <summary>
		/// 機能ボタン表示名辞書
		/// </summary>
		private Dictionary<ulong, CJobInfo> m_dicFuncButtonInfo;
		#endregion // メンバー変数

		#region プロパティ
		/// <summary>
		/// ユーザー情報を設定、取得するプロパティ
		/// </summary>
		public CUserInfo UserInfo
		{
			// A non-null value is also handed to the base JobInfo; assigning null clears this
			// field but leaves JobInfo as it was.
			set
			{
				if (value != null)
				{
					JobInfo = value;
				}
				this.m_UserInfo = value;
			}
			get
			{
				return this.m_UserInfo;
			}
		}
		/// <summary>
		/// 機能ボタン表示名辞書
		/// </summary>
		public Dictionary<ulong, CJobInfo> FuncButtonInfo
		{
			// Write-only; keys are function-button IDs and each value's Name is the text shown in
			// textFuncButtonName.
			set
			{
				this.m_dicFuncButtonInfo = value;
			}
		}

		#endregion // プロパティ

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CUserPropertyDlg(CPropertyDlg.EJobPropertyMode eMode, string strCaption, CLogClient LogClient) : base(eMode, strCaption, LogClient)
		{
			// The base constructor already received these values; they are set again here after
			// the controls exist.
			InitializeComponent();
			Mode = eMode;
			this.LogClient = LogClient;
		}
		#endregion // コンストラクタ

		#region private関数
		/// <summary>
		/// Loadイベントのハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CExtractPropertyDlg_Load(object sender, System.EventArgs e)
		{
			// Read-only mode always disables these controls; otherwise they are enabled only when
			// the record's SystemInfo reports an administrator.
			if (Mode == EJobPropertyMode.JOB_PROPERTY_MODE_READONLY)
			{
				labelFullName.Enabled = false;
				textboxFullName.Enabled = false;
				labelAuthority.Enabled = false;
				chkboxIsInvalidUser.Enabled = false;
			}
			else
			{
				bool bAdministrator = m_UserInfo.SystemInfo.IsAdministrator();
				labelFullName.Enabled = bAdministrator;
				textboxFullName.Enabled = bAdministrator;
				labelAuthority.Enabled = bAdministrator;
				chkboxIsInvalidUser.Enabled = bAdministrator;
			}

			//タイトル、テキストボックス文字列
			this.Text = this.Caption;
			this.labelJobName.Text = "ユーザー名：";
			// The base job-name box stays hidden; CheckValues copies the user name into it so the
			// base validation checks that text.
			this.textboxJobName.Visible = false;
			this.textboxUserName.EditType = CUserNameTextBox.EEditType.DataNature;
			this.textboxUserName.Text = this.m_UserInfo.Name;
			// The record's own Readonly flag locks the user name in every mode.
			if (this.m_UserInfo.Readonly)
			{
				this.labelJobName.Enabled = false;
				this.textboxUserName.Enabled = false;
				this.textboxUserName.ReadOnly = true;
			}
			this.labelFullName.Text = "フルネーム：";
			this.textboxFullName.Text = this.m_UserInfo.FullName;
			this.textboxFullName.MaxByteLength = 100;
			textboxComment.Text = this.m_UserInfo.Comment;

			//無効にするのテキスト、チェック
			this.chkboxIsInvalidUser.Text = "無効にする";
			// Checked only for Invalid; on OK unchecked maps to User, so any other authority value
			// is saved as User.
			this.chkboxIsInvalidUser.Checked = (this.UserInfo.Authority == CUserInfo.EAuthority.Invalid);

            //権限
            this.labelAuthority.Visible = false;

			//機能ボタン
			this.textFuncButtonName.ReadOnly = true;
			this.labelFuncButtonControl.Text = "機能ボタン制御:";
			this.chkboxIsFuncButtonControl.Text = "機能ボタン制御を適用する";
			this.chkboxIsFuncButtonControl.Checked = (this.UserInfo.FuncButtonControl == CUserInfo.EFuncButtonControl.DO);
			this.labelFuncButtonName.Text = "機能ボタン名:";
			// Runs before the enablement update, and in create mode may first assign the default
			// function-button ID.
			SetFuncButtonString();
			this.EnabledFuncButtonControl();

            //チェックボックス
            this.chkboxIsUploadToPublicFolder.Text = "DataNature Smart フォルダーへのアップロードを有効にする";
            this.chkboxIsUploadToPublicFolder.Checked = (this.UserInfo.UploadToPublicFolder == CUserInfo.EUploadToPublicFolder.DO);
			//パラメーターファイル作成
			this.chkboxIsCreateParameterFile.Text = "パラメーターファイル作成機能を有効にする";
			this.chkboxIsCreateParameterFile.Checked = (this.UserInfo.CreateParameterFile == CUserInfo.ECreateParameterFile.DO);

			//タブは利用しないためグリッドは非表示、追加ボタンを押下できないように
			this.PropertyGrid.Visible = false;
			this.btnExecute.Visible = false;

            //ボタン位置調整
            this.btnCancel.Left = this.textboxComment.Right - this.btnCancel.Width;
			// Right-aligns Cancel with the comment box (right edge 117+376=493) and puts OK to its
			// left; with both buttons 75 wide and Margin.Right 3, Cancel.Left is 418 and OK.Left
			// is 340.
			this.btnOK.Left = this.btnCancel.Left - this.btnOK.Width - this.Margin.Right;

            //広げた場合はタブを小さくする
            this.PropertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			//画面調整のためツールバー分を引く
			this.Height = this.Size.Height - this.toolStrip1.Height;
		}

		/// <summary>
		/// OKボタン押下時の処理
		/// </summary>
		/// <param name="sender">呼出し側オブジェクト</param>
		/// <param name="e">イベントオブジェクト</param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			this.m_UserInfo.FuncName = this.FuncName;
			// The user name is always stored lowercased.
			this.m_UserInfo.Name = this.textboxUserName.Text.ToLower();
			this.m_UserInfo.FullName = this.textboxFullName.Text;
			this.m_UserInfo.Comment = this.textboxComment.Text;
			// These values are copied onto the record before CheckValues runs.
			this.UserInfo.Authority = this.chkboxIsInvalidUser.Checked ? CUserInfo.EAuthority.Invalid : CUserInfo.EAuthority.User;
            this.UserInfo.FuncButtonControl = this.chkboxIsFuncButtonControl.Checked ? CUserInfo.EFuncButtonControl.DO : CUserInfo.EFuncButtonControl.NONE;
            this.UserInfo.UploadToPublicFolder = this.chkboxIsUploadToPublicFolder.Checked ? CUserInfo.EUploadToPublicFolder.DO : CUserInfo.EUploadToPublicFolder.NONE;
            this.UserInfo.CreateParameterFile = this.chkboxIsCreateParameterFile.Checked ? CUserInfo.ECreateParameterFile.DO : CUserInfo.ECreateParameterFile.NONE;


			//値チェック
			if (this.CheckValues() == false)
			{
				// None keeps the modal dialog open so the user can correct the input.
				this.DialogResult = DialogResult.None;
				return;
			}

			//設定ファイルへ書込み
			switch (Mode)
			{
				// Any other mode, such as read-only, writes nothing but still closes with OK.
				case CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_CREATE:
					this.m_UserInfo.CreateJob();    //新規作成の場合
					break;
				case CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE:
					this.m_UserInfo.UpdateJob();    //上書きの場合
					break;
			}

			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// 値チェック :基底クラスのメソッドをオーバーライド
		/// </summary>
		/// <returns>値チェック結果(true:成功）</returns>
		protected override bool CheckValues()
		{
			// Copies the user name into the hidden box for base.CheckValues, and on failure copies
			// that box's text back into the visible editor.
			this.textboxJobName.Text = this.textboxUserName.Text;
			if (!base.CheckValues())
			{
				this.textboxUserName.Text = this.textboxJobName.Text;
				this.textboxUserName.Focus();
				return false;
			}
			// A false result from this call is reported as a name containing characters that
			// cannot be used.
			if (!CCommonFile.IsInvalidUserName(this.textboxUserName.Text, false))
			{
				SCMessageBoxWrapper.ShowMsgBoxWarning("ユーザー名に使用できない文字が含まれています。");
				this.textboxUserName.Focus();
				return false;
			}
			if (EJobPropertyMode.JOB_PROPERTY_MODE_CREATE == this.Mode)
			{
				//新規追加時、パスワード入力させる
				string strPassword = "";
				// Only create mode asks for a password; cancelling the prompt returns false, so
				// the OK handler keeps the dialog open.
				if (DialogResult.OK != SCDneDataMngrCommon.ShowPasswordConfirmDlg(ref strPassword,
				true, CPasswordConfirmDlg.EPasswordConfirmDlgMode.DATANATURE_ACCOUNT))
				{
					return false;
				}
				// The password is set here so it is already on the record when CreateJob runs.
				this.m_UserInfo.Password = strPassword;
			}
			return true;
		}

		/// <summary>
		/// 機能ボタン名参照ボタン押下時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPrimaryGroup_Click(object sender, EventArgs e)
		{
			// The selector starts on the current ID; on OK the chosen ID replaces it on the record
			// and its display name is looked up in the same dictionary.
			using (CSelectFuncButtonDlg dlg = new CSelectFuncButtonDlg(m_dicFuncButtonInfo))
			{
				dlg.FuncButtonID = this.m_UserInfo.FuncButtonID;
				if ((dlg.ShowDialog() == DialogResult.OK))
				{
					this.m_UserInfo.FuncButtonID = dlg.FuncButtonID;
					textFuncButtonName.Text = m_dicFuncButtonInfo[this.m_UserInfo.FuncButtonID].Name;
				}
			}
		}


		#endregion // private関数

		#region ヘルプ表示処理
		/// <summary>
		/// 画面のヘルプボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CUserPropertyDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// ヘルプを表示
			SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Security_UserProp);
		}

		#endregion

		#region 機能ボタン制御

		// 機能ボタン制御が選択された場合呼び出されるイベント
		private void chkboxIsFuncButtonControl_CheckedChanged(object sender, EventArgs e)
		{
			// Re-enables or disables the name box, its label and the "..." button whenever the
			// checkbox changes.
			this.EnabledFuncButtonControl();
		}

		/// <summary>
		/// 機能ボタン表示名を設定
		/// </summary>
		private void SetFuncButtonString()
		{
			try
			{
				//新規作成で、機能ボタン表示名が未指定の場合初期値を設定する
				if (this.Mode == EJobPropertyMode.JOB_PROPERTY_MODE_CREATE
					&& this.m_UserInfo.FuncButtonID == 0)
				{
					// In create mode, ID 0 counts as unset and is replaced by the special
					// DEFAULT_USER ID before the lookup.
					this.m_UserInfo.FuncButtonID = SCDneDataMngrCommon.GetSpecialID(SCDneDataMngrCommon.ESpecialID.DEFAULT_USER);
				}
				textFuncButtonName.Text = m_dicFuncButtonInfo[this.m_UserInfo.FuncButtonID].Name;
			}
			catch (Exception)
			{
				this.m_UserInfo.FuncButtonID = this.m_UserInfo.FuncButtonID;
				// Any failure, such as an ID missing from the dictionary or no dictionary at all,
				// shows a not-found message with the ID instead of a name; the ID itself is kept.
				this.textFuncButtonName.Text = string.Format("設定された機能ボタン(ID:{0})が存在しません。", this.m_UserInfo.FuncButtonID);
			}
		}

		/// <summary>
		/// 機能ボタン制御が選択されている場合は、入力可能、選択されていない場合は入力不可
		/// </summary>
		private void EnabledFuncButtonControl()
		{
			// Only the name box, its label and the selector button follow the checkbox; the
			// checkbox and its own label stay enabled.
			textFuncButtonName.Enabled = this.chkboxIsFuncButtonControl.Checked ;
			this.labelFuncButtonName.Enabled = this.chkboxIsFuncButtonControl.Checked;
			this.btnFuncButton.Enabled = this.chkboxIsFuncButtonControl.Checked;
		}
		#endregion  // 機能ボタン制御
	}
}
