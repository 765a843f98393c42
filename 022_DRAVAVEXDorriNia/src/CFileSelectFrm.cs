/*
 * A dialog for choosing a CSV or text file, plus a column number and a data start row within it.
 * Callers read the choices through ColumnNo, StartRow and FilePath. The OK handler keeps the
 * dialog open until CheckSetting confirms that the file can be read and that both numbers fit the
 * file's column and row counts. A modeless preview of the file can be opened, with at most one
 * tracked at a time; it is closed when this form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;


namespace DRAVAVEX.DorriNia
{
	public class CFileSelectFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox tbRefer;
		private System.Windows.Forms.NumericUpDown nudColumnNo;
		private System.Windows.Forms.NumericUpDown nudStartRow;
		private System.Windows.Forms.Button btnRefer;
		private System.Windows.Forms.Label lblRefer;
		private System.Windows.Forms.Label lblColumnNo;
		private System.Windows.Forms.Label lblStartRow;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.OpenFileDialog OpenDialog;
		private System.Windows.Forms.Button btnPreview;
		
		/// 行数指定時の上限数（安全のため設定する）
		private const int ROW_MAX = 10000;
		/// <summary>
		/// The open preview, or null. It is replaced on each preview click and closed in
		/// CFileSelectFrm_FormClosing.
		/// </summary>
		private CPreviewFrm m_cPreviewFrm;
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CFileSelectFrm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			string dataDir;
			
			// If the special folder cannot be resolved, the dialog keeps its default initial
			// directory.
			if( CCommonFile.GetDneSpecialFolder( CCommonFile.EDneSpecialFolder.ClientAppData ,out dataDir) == false )
			{
				return;
			}
			OpenDialog.InitialDirectory = Path.Combine(dataDir, "Data");
		}


		/// <summary>
		/// プロパティ「列番号」（デフォルトは1）
		/// </summary>
		public int ColumnNo
		{
			// Setting a value outside the control's Minimum and Maximum throws. The column number
			// accepts 1 to 255.
			get { return (int)this.nudColumnNo.Value; }
			set { this.nudColumnNo.Value = value; }
		}


		/// <summary>
		/// プロパティ「データ開始行」（デフォルトは2）
		/// </summary>
		public int StartRow
		{
			get { return (int)this.nudStartRow.Value; }
			set { this.nudStartRow.Value = value; }
		}


		/// <summary>
		/// プロパティ「ファイル名」（デフォルトは空）
		/// </summary>
		public string FilePath
		{
			get { return this.tbRefer.Text; }
			set { this.tbRefer.Text = value; }
		}


		/// <summary>
		/// 参照ボタン押下処理
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void btnRefer_Click(object sender, System.EventArgs e)
		{
			// Opens the browser in the folder of the last chosen file, as long as that file still
			// exists.
			if( System.IO.File.Exists( this.OpenDialog.FileName ) )
			{
				this.OpenDialog.InitialDirectory = Path.GetDirectoryName( this.OpenDialog.FileName );
			}
			if( this.OpenDialog.ShowDialog() == DialogResult.OK )
			{
				this.tbRefer.Text = this.OpenDialog.FileName;
			}
		}


		/// <summary>
		/// プレビューボタン押下処理
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">EventArgs</param>
		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			if( System.IO.File.Exists(this.tbRefer.Text) )
			{
				try
				{
					// Closes the earlier preview before creating the new one, so only one preview
					// window is tracked.
					if (m_cPreviewFrm != null)
					{
						m_cPreviewFrm.Close();
						m_cPreviewFrm = null;
					}
					
					m_cPreviewFrm = new CPreviewFrm( this.tbRefer.Text );
					// With this form as Owner, the preview stays above it.
					m_cPreviewFrm.Owner = this;
					m_cPreviewFrm.Show();
				}
				catch( Exception ex )
				{
					SCMessageBoxWrapper.ShowMsgBoxWarning(
						CEventLog.MakeExceptionMessage( "プレビュー生成時に例外が発生しました。", ex ),
						this.Text );
				}
			}
			else
			{
				SCMessageBoxWrapper.ShowMsgBoxWarning(
					"指定されたファイルが見つかりません。\r\n" +
					"ファイル名とその保管場所を確認してください。", 
					this.Text );
			}
		}


		/// <summary>
		/// 起動中のアプリケーションのすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// 設定画面からファイル名をセットされる
		/// </summary>
		/// 
		/// <param name="sender">
		///		Sender.
		/// </param>
		/// <param name="e">
		///		EventArgs.
		/// </param>
		/// 
		/// <remarks>
		///		(1)refer_text を取得する
		///	
		///		(2)①ファイルが存在し
		///		   ②ファイルからのデータ取得が出来て
		///		   ③各パラメータの設定範囲に収まっていれば
		///		   　ダイアログの閉じる
		/// </remarks> 
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// No early return follows, because CheckSetting repeats the existence check and
			// returns false without a second message.
			if( File.Exists( this.tbRefer.Text ) == false )
			{
				//指定されたファイルが見つかりませんでした。\nファイル名とその保管場所を確認してください。
				SCMessageBoxWrapper.ShowMsgBoxWarning(
					"指定されたファイルが見つかりません。\r\n" + 
					"ファイル名とその保管場所を確認してください。", 
					this.Text );

				// btnOK's DialogResult is OK, so setting None cancels the close and leaves the
				// dialog open.
				this.DialogResult = DialogResult.None;
			}
			if( !this.CheckSetting() )
			{
				this.DialogResult = DialogResult.None;
			}
		}


		/// <summary>
		/// OKボタン押下チェック
		/// </summary>
		private bool CheckSetting()
		{
			if( File.Exists( this.tbRefer.Text ) == false )
			{
				return false;
			}

			int columnMax = 0;
			int rowMax = 0;
			try
			{
				// The column count comes from the first row only. Rows are counted until Peek is
				// false or ROW_MAX is reached. For a 3-row file whose first row has 5 cells,
				// columnMax is 5 and rowMax is 3.
				using( CCsvRead csvRead = new CCsvRead( this.tbRefer.Text ) )
				{
					List<string> cellList = new List<string>();

					csvRead.GetCellData( ref cellList );
					//１行目のデータは有ることは保証されているため、カウント
					if( cellList.Count > 0 )
					{
						columnMax = cellList.Count;
						rowMax++;
						//行数カウント
						for( ; csvRead.Peek && rowMax < CFileSelectFrm.ROW_MAX ; rowMax++ )
						{
							csvRead.GetCellData( ref cellList );
						}
					}
				}
			}
			catch( Exception ex )
			{
				//ファイル読込時に例外が発生しました
				SCMessageBoxWrapper.ShowMsgBoxWarning(
					CEventLog.MakeExceptionMessage( "指定ファイルの読み込み時に例外が発生しました。", ex ), 
					this.Text );

				return false;
			}

			//列指定が指定ファイルの列数を越えていた場合
			if( this.nudColumnNo.Value > columnMax )
			{
				SCMessageBoxWrapper.ShowMsgBoxWarning(
					string.Format( "列番号を確認してください。\r\n\r\n指定ファイルの列数：{0}\r\n列番号：{1}",
					columnMax, this.nudColumnNo.Value ), this.Text );

				return false;
			}
			//開始行指定が指定ファイルの行数を越えていた場合
			if( this.nudStartRow.Value > rowMax )
			{
				SCMessageBoxWrapper.ShowMsgBoxWarning(
					string.Format("データ開始行を確認してください。\r\n\r\n指定ファイルの行数：{0}\r\nデータ開始行：{1}",
					rowMax, this.nudStartRow.Value), this.Text );

				return false;
			}

			return true;
		}


		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{ 
			this.tbRefer = new System.Windows.Forms.TextBox();
			this.nudColumnNo = new System.Windows.Forms.NumericUpDown();
			this.nudStartRow = new System.Windows.Forms.NumericUpDown();
			this.btnRefer = new System.Windows.Forms.Button();
			this.lblRefer = new System.Windows.Forms.Label();
			this.lblColumnNo = new System.Windows.Forms.Label();
			this.lblStartRow = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.OpenDialog = new System.Windows.Forms.OpenFileDialog();
			this.btnPreview = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudColumnNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudStartRow)).BeginInit();
			this.SuspendLayout();
			// 
			// tbRefer
			// 
			this.tbRefer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tbRefer.Location = new System.Drawing.Point(85, 10);
			this.tbRefer.Name = "tbRefer";
			this.tbRefer.Size = new System.Drawing.Size(358, 23);
			this.tbRefer.TabIndex = 1;
			// 
			// nudColumnNo
			// 
			this.nudColumnNo.Location = new System.Drawing.Point(131, 45);
			this.nudColumnNo.Maximum = new System.Decimal(new int[] {
			255,
			0,
			0,
			0});
			this.nudColumnNo.Minimum = new System.Decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudColumnNo.Name = "nudColumnNo";
			this.nudColumnNo.Size = new System.Drawing.Size(62, 23);
			this.nudColumnNo.TabIndex = 4;
			this.nudColumnNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudColumnNo.Value = new System.Decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// nudStartRow
			// 
			this.nudStartRow.Location = new System.Drawing.Point(286, 45);
			this.nudStartRow.Minimum = new System.Decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudStartRow.Name = "nudStartRow";
			this.nudStartRow.Size = new System.Drawing.Size(62, 23);
			this.nudStartRow.TabIndex = 6;
			this.nudStartRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudStartRow.Value = new System.Decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// btnRefer
			// 
			this.btnRefer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefer.Location = new System.Drawing.Point(449, 7);
			this.btnRefer.Name = "btnRefer";
			this.btnRefer.Size = new System.Drawing.Size(27, 27);
			this.btnRefer.TabIndex = 2;
			this.btnRefer.Text = "...";
			this.btnRefer.UseVisualStyleBackColor = true;
			this.btnRefer.Click += new System.EventHandler(this.btnRefer_Click);
			// 
			// lblRefer
			// 
			this.lblRefer.AutoSize = true;
			this.lblRefer.Location = new System.Drawing.Point(9, 13);
			this.lblRefer.Name = "lblRefer";
			this.lblRefer.Size = new System.Drawing.Size(70, 15);
			this.lblRefer.TabIndex = 0;
			this.lblRefer.Text = "指定ファイル:";
			// 
			// lblColumnNo
			// 
			this.lblColumnNo.AutoSize = true;
			this.lblColumnNo.Location = new System.Drawing.Point(82, 47);
			this.lblColumnNo.Name = "lblColumnNo";
			this.lblColumnNo.Size = new System.Drawing.Size(48, 15);
			this.lblColumnNo.TabIndex = 3;
			this.lblColumnNo.Text = "列番号:";
			// 
			// lblStartRow
			// 
			this.lblStartRow.AutoSize = true;
			this.lblStartRow.Location = new System.Drawing.Point(204, 47);
			this.lblStartRow.Name = "lblStartRow";
			this.lblStartRow.Size = new System.Drawing.Size(76, 15);
			this.lblStartRow.TabIndex = 5;
			this.lblStartRow.Text = "データ開始行:";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(401, 83);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(320, 83);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// OpenDialog
			// 
			this.OpenDialog.Filter = "CSVファイル(*.csv)|*.csv|テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(376, 45);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(100, 23);
			this.btnPreview.TabIndex = 7;
			this.btnPreview.Text = "プレビュー";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// CFileSelectFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(484, 118);
			this.ControlBox = false;
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblStartRow);
			this.Controls.Add(this.lblColumnNo);
			this.Controls.Add(this.lblRefer);
			this.Controls.Add(this.btnRefer);
			this.Controls.Add(this.nudStartRow);
			this.Controls.Add(this.nudColumnNo);
			this.Controls.Add(this.tbRefer);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "CFileSelectFrm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "指定ファイルの設定";
			this.FormClosing += CFileSelectFrm_FormClosing;
			((System.ComponentModel.ISupportInitialize)(this.nudColumnNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudStartRow)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// フォームクローズイベント
		/// </summary>
		/// 
		/// <param name="sender">
		///		Sender.
		/// </param>
		/// <param name="e">
		///		EventArgs.
		/// </param>
		private void CFileSelectFrm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closes the preview along with this form, so it does not outlive the dialog.
			if (m_cPreviewFrm != null)
			{
				m_cPreviewFrm.Close();
				m_cPreviewFrm = null;
			}
		}
		#endregion
	}
}
