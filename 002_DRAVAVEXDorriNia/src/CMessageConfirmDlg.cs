/*
 * Shows a modal confirmation dialog with a message, two options whose values and labels the caller
 * supplies, and an "apply to all items" checkbox. ShowMessageConfirmDlg is the only way to create
 * it, because the constructor is private. It fills the dialog through write-only setters, shows it
 * modally and, on OK, reads back the chosen option value and the checkbox state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public class CMessageConfirmDlg : Form
	{
		#region アクセサ
		public string Message
		{
			set
			{
				this.textMessage.Text = value;
			}
		}

		/// <summary>
		/// Gives the first option both the number that SelectedFunction reports when it is chosen
		/// and its label. Without this call, the designer defaults of 1 and "Option1" stay.
		/// </summary>
		public SOptionValue OptionValue1
		{
			set
			{
				this.soFunc1.Value = value.Value;
				this.soFunc1.Text = value.Text;
			}
		}

		public SOptionValue OptionValue2
		{
			set
			{
				this.soFunc2.Value = value.Value;
				this.soFunc2.Text = value.Text;
			}
		}

		/// <summary>
		/// Reads the option group's Value, which the designer sets to 0 at start.
		/// </summary>
		public int SelectedFunction
		{
			get { return this.ogSelectFunction.Value; }
		}
		#endregion アクセサ
		/// <summary>
		/// コンストラクタ		ファサード
		/// </summary>
		private CMessageConfirmDlg()
		{
			// InitControl must run after InitializeComponent so that its captions replace the
			// designer's, such as the template title.
			InitializeComponent();
			this.InitControl();
		}

		private void CMessageConfirmDlg_Load(object sender, EventArgs e)
		{

		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal dialog, and ShowDialog then returns OK.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void CMessageConfirmDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Opens this dialog's own topic in the server help.
			SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Import_Check);
		}

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitControl()
		{
			this.Text = "インポート方法の確認";
			this.chkboxApplyAllItems.Text = "すべての項目に適用";
			this.btnOK.Text = "OK";
			this.btnCancel.Text = "キャンセル";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		}

		public struct SOptionValue
		{
			public SOptionValue(int nValue, string strText)
			{
				this.Value = nValue;
				this.Text = strText;
			}

			public int Value;
			public string Text;
		}

		/// <summary>
		/// 説明：	以下のワードでダイアログを呼び出します。
		/// DialogResult.OK			・・・処理、値は有効
		/// DialogResult.Cancel	・・・処理中断、値は無効
		/// </summary>
		/// <param name="owner"></param>
		public static DialogResult ShowMessageConfirmDlg(Form Owner, string strMessage, SOptionValue sOptionValue1, SOptionValue sOptionValue2, out int nSelectedValue, out bool fApplayAllItems)
		{
			// The outputs are preset so that Cancel, or closing the window, yields 0 and false.
			nSelectedValue = 0;
			fApplayAllItems = false;
			DialogResult ret = DialogResult.None;

			using (var form = new CMessageConfirmDlg())
			{
				form.TopMost = true;
				form.Message = strMessage;
				form.OptionValue1 = sOptionValue1;
				form.OptionValue2 = sOptionValue2;
				// Blocks until the dialog closes. Enter acts as OK and Esc as Cancel through
				// AcceptButton and CancelButton.
				ret = form.ShowDialog(Owner);

				if (DialogResult.OK == ret)
				{
					// Values are read inside the using block, while the controls still exist.
					nSelectedValue = form.SelectedFunction;
					fApplayAllItems = form.ApplayAllItems;
				}
			}
			return ret;
		}
		
		public bool ApplayAllItems
		{
			get { return this.chkboxApplyAllItems.Checked; }
		}


		/// <summary>
		///  使用されているリソースをすべてクリーンアップします。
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

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナのサポートに必要なメソッドです。コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.textMessage = new System.Windows.Forms.TextBox();
            this.chkboxApplyAllItems = new System.Windows.Forms.CheckBox();
            this.ogSelectFunction = new DRAVAVEX.DorriNia.COptionGroup();
            this.soFunc2 = new DRAVAVEX.DorriNia.CSelOption();
            this.soFunc1 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption1 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption2 = new DRAVAVEX.DorriNia.CSelOption();
            ((System.ComponentModel.ISupportInitialize)(this.ogSelectFunction)).BeginInit();
            this.ogSelectFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(323, 149);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(415, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // textMessage
            // 
            this.textMessage.BackColor = System.Drawing.SystemColors.Control;
            this.textMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textMessage.Location = new System.Drawing.Point(15, 14);
            this.textMessage.Multiline = true;
            this.textMessage.Name = "textMessage";
            this.textMessage.Size = new System.Drawing.Size(481, 50);
            this.textMessage.TabIndex = 4;
            // 
            // chkboxApplyAllItems
            // 
            this.chkboxApplyAllItems.AutoSize = true;
            this.chkboxApplyAllItems.Location = new System.Drawing.Point(15, 142);
            this.chkboxApplyAllItems.Name = "chkboxApplyAllItems";
            this.chkboxApplyAllItems.Size = new System.Drawing.Size(122, 19);
            this.chkboxApplyAllItems.TabIndex = 5;
            this.chkboxApplyAllItems.Text = "すべての項目に適用";
            this.chkboxApplyAllItems.UseVisualStyleBackColor = true;
            // 
            // ogSelectFunction
            // 
            this.ogSelectFunction.Controls.Add(this.soFunc2);
            this.ogSelectFunction.Controls.Add(this.soFunc1);
            this.ogSelectFunction.Location = new System.Drawing.Point(15, 70);
            this.ogSelectFunction.Name = "ogSelectFunction";
            this.ogSelectFunction.Size = new System.Drawing.Size(486, 66);
            this.ogSelectFunction.TabIndex = 6;
            this.ogSelectFunction.TabStop = false;
            this.ogSelectFunction.Text = "処理の選択";
            this.ogSelectFunction.Value = 0;
            // 
            // soFunc2
            // 
            this.soFunc2.AutoSize = true;
            this.soFunc2.Location = new System.Drawing.Point(18, 40);
            this.soFunc2.Name = "soFunc2";
            this.soFunc2.Size = new System.Drawing.Size(70, 19);
            this.soFunc2.TabIndex = 1;
            this.soFunc2.Text = "Option2";
            this.soFunc2.Value = 2;
            // 
            // soFunc1
            // 
            this.soFunc1.AutoSize = true;
            this.soFunc1.Location = new System.Drawing.Point(18, 18);
            this.soFunc1.Name = "soFunc1";
            this.soFunc1.Size = new System.Drawing.Size(70, 19);
            this.soFunc1.TabIndex = 0;
            this.soFunc1.TabStop = true;
            this.soFunc1.Text = "Option1";
            this.soFunc1.Value = 1;
            // 
            // cSelOption1
            // 
            this.cSelOption1.AutoSize = true;
            this.cSelOption1.Location = new System.Drawing.Point(3, 12);
            this.cSelOption1.Name = "cSelOption1";
            this.cSelOption1.Size = new System.Drawing.Size(62, 16);
            this.cSelOption1.TabIndex = 0;
            this.cSelOption1.TabStop = true;
            this.cSelOption1.Text = "Option1";
            this.cSelOption1.Value = 1;
            // 
            // cSelOption2
            // 
            this.cSelOption2.AutoSize = true;
            this.cSelOption2.Location = new System.Drawing.Point(3, 31);
            this.cSelOption2.Name = "cSelOption2";
            this.cSelOption2.Size = new System.Drawing.Size(62, 16);
            this.cSelOption2.TabIndex = 1;
            this.cSelOption2.Text = "Option2";
            this.cSelOption2.Value = 2;
            // 
            // CMessageConfirmDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(510, 184);
            this.Controls.Add(this.ogSelectFunction);
            this.Controls.Add(this.chkboxApplyAllItems);
            this.Controls.Add(this.textMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CMessageConfirmDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ダイアログテンプレート";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CMessageConfirmDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CMessageConfirmDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ogSelectFunction)).EndInit();
            this.ogSelectFunction.ResumeLayout(false);
            this.ogSelectFunction.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox textMessage;
		private System.Windows.Forms.CheckBox chkboxApplyAllItems;
		private COptionGroup ogSelectFunction;
		private CSelOption soFunc2;
		private CSelOption soFunc1;
		private CSelOption cSelOption1;
		private CSelOption cSelOption2;

		#endregion

	}
}
