namespace DRAVAVEX.DorriNia {
	partial class CExAppPropertyDlg {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CExAppPropertyDlg ) );
			this.panelTop.SuspendLayout();
			this.panelForm.SuspendLayout();
			this.panelProperty.SuspendLayout();
			this.panelBtns.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelForm
			// 
			this.panelForm.Size = new System.Drawing.Size( 495, 321 );
			// 
			// panelProperty
			// 
			this.panelProperty.Size = new System.Drawing.Size( 495, 321 );
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point( 314, 3 );
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// labelComment
			// 
			this.labelComment.Location = new System.Drawing.Point( 14, 52 );
			this.labelComment.Size = new System.Drawing.Size( 64, 21 );
			// 
			// labelJobName
			// 
			this.labelJobName.Location = new System.Drawing.Point( 19, 19 );
			this.labelJobName.Size = new System.Drawing.Size( 59, 20 );
			// 
			// textboxJobName
			// 
			this.textboxJobName.MaxByteLength = 500;
			this.textboxJobName.MaxLength = 500;
			// 
			// PropertyGrid
			// 
			this.PropertyGrid.Size = new System.Drawing.Size( 470, 141 );
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point( 405, 3 );
			// 
			// panelBtns
			// 
			this.panelBtns.Location = new System.Drawing.Point( 0, 261 );
			this.panelBtns.Size = new System.Drawing.Size( 495, 60 );
			// 
			// btnExecute
			// 
			this.btnExecute.Image = ( (System.Drawing.Image)( resources.GetObject( "btnExecute.Image" ) ) );
			this.btnExecute.Click += new System.EventHandler( this.btnExecute_Click );
			// 
			// textboxComment
			// 
			this.textboxComment.MaxByteLength = 500;
			this.textboxComment.MaxLength = 500;
			// 
			// CExAppPropertyDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size( 495, 321 );
			this.Name = "CExAppPropertyDlg";
			this.Text = "CExAppPropertyDlg";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler( this.CExAppPropertyDlg_HelpButtonClicked );
			this.Load += new System.EventHandler( this.CExAppPropertyDlg_Load );
			this.Resize += new System.EventHandler( this.CExAppPropertyDlg_Resize );
			this.panelTop.ResumeLayout( false );
			this.panelTop.PerformLayout();
			this.panelForm.ResumeLayout( false );
			this.panelProperty.ResumeLayout( false );
			this.panelBtns.ResumeLayout( false );
			this.panelBtns.PerformLayout();
			this.ResumeLayout( false );

		}

		#endregion
	}
}
