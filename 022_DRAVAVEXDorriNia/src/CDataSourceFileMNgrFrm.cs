/*
 * Lists the data-source specification files whose name matches no ODBC data source name, and lets
 * the user delete one or pick schemas to load from it. Initialize scans the directory, reads each
 * unmatched file's DBMS details into a grid row, and stores its path in m_ZombieSourceDataFileList
 * at the same index as that row. The delete and read handlers both depend on that row-to-path
 * pairing. After the dialog closes with OK, the caller reads the chosen file from
 * ReadSourceDataFilePath and the chosen schemas through GetSelectSchemaNameList.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public class CDataSourceFileMngrFrm : Form
	{
		private const string TITLE = "仕様設定不一致一覧";
		private const string DATA_SOURCE_NAME = "データソース名";
		private const string SERVICE_NAME = "サービス名";
		private const string DATABASE_NAME = "データベース名";
		private const string DBMS_TYPE = "DBMS種類";
		/// <summary>
		/// Schema names supplied by the caller. A schema from a file is offered for loading only if
		/// it also appears here.
		/// </summary>
		private List< string > m_DBSchemaNameList;
		/// <summary>
		/// The {0} placeholder is filled with the file name without its extension.
		/// </summary>
		private const string STR_DELETE_CONFIRM = "データソース名({0})の仕様設定ファイルを削除します。\nよろしいですか？";
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox gbZombieList;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnRead;
		private System.Windows.Forms.Button btnDelete;
		private CCustomDataGridView dgvZombieList;
		/// <summary>
		/// Set only after the user confirms a schema selection in btnRead_Click. Otherwise it keeps
		/// its previous value.
		/// </summary>
		public string ReadSourceDataFilePath { get; set; }
		/// 削除候補ファイル
		private List< string > m_ZombieSourceDataFileList = new List<string>();

		private CDBASourceDataInfo m_cDBASourceDataInfo = new CDBASourceDataInfo();
		private List<string> m_SelectSchemaNameList = new List<string>();

		/**************************************************************************
			コンストラクタ
		***************************************************************************/
		public CDataSourceFileMngrFrm( CDBASourceDataInfo cDBASourceDataInfo ,List<string> DBSchemaNameList)
		{
			InitializeComponent();

			// The caller's instances are kept as references, so later changes the caller makes to
			// them are visible here.
			m_cDBASourceDataInfo = cDBASourceDataInfo;
			m_DBSchemaNameList = DBSchemaNameList;

			Initialize();
		}

		/**************************************************************************
			メソッド名 ： Initialize
			処理概要   ： 初期化
		***************************************************************************/
		private void Initialize() 
		{
			// Both buttons stay disabled until dgvZombieList_SelectionChanged sees a selected row.
			btnDelete.Enabled = false;
			btnRead.Enabled = false;

			this.Text = TITLE;
			ShowInTaskbar = false;

			dgvZombieList.Columns.Clear();
			DataGridViewTextBoxColumn txtcol = new DataGridViewTextBoxColumn();
			txtcol.HeaderText = DATA_SOURCE_NAME;
			txtcol.ReadOnly = true;
			dgvZombieList.Columns.Add( txtcol );

			txtcol = new DataGridViewTextBoxColumn();
			txtcol.HeaderText = DBMS_TYPE;
			txtcol.ReadOnly = false;
			dgvZombieList.Columns.Add(txtcol);

			txtcol = new DataGridViewTextBoxColumn();
			txtcol.HeaderText = DATABASE_NAME;
			txtcol.ReadOnly = true;
			dgvZombieList.Columns.Add(txtcol);

			txtcol = new DataGridViewTextBoxColumn();
			txtcol.HeaderText = SERVICE_NAME;
			txtcol.ReadOnly = true;
			dgvZombieList.Columns.Add(txtcol);

			// A file counts as unmatched when its name without extension is not equal to any name
			// in this list, compared case-sensitively.
			List<string> DNSNameList = new List<string>();
			CAdonetODBC.GetDNSName(DNSNameList);
			string currentDir = SCDBAccessCommon.GetDataSourceInformationDirectoryPath();
			// If the directory is missing, the grid keeps its four columns but gets no rows, and
			// AddColumn_BlankAdjust is skipped.
			if (!Directory.Exists(currentDir))
			{
				//指定ファイルフォルダが見つからなかった場合
				return;
			}
			/*Directoryの全ファイル名加減*/
			string[] Paths = Directory.GetFiles(currentDir);
			foreach ( string Path in Paths )
			{
				bool FindFlg = false;
				String strFileName = System.IO.Path.GetFileNameWithoutExtension(Path);
				/* データソース名とDNSに同じ名前があったら、ファイルの削除候補からそのファイル外す */
				foreach (string DNSName in DNSNameList)
				{
					if (strFileName == DNSName)
					{
						FindFlg = true;
						break;
					}
				}
				/*データソース名とDNSに同じ名前がなかったら*/
				try
				{
					// The row and the path are added only after ReadDBMSInformation returns. A
					// file that fails to read is silently skipped, which keeps the grid and the
					// path list aligned.
					if (FindFlg == false)
					{
						SCDBAccessCommon.SDataBaseInfo stDataBaseInfo = new SCDBAccessCommon.SDataBaseInfo();
						CDataSourceInformationFile stDataSourceInformationFile
							= new CDataSourceInformationFile();
						stDataSourceInformationFile.ReadDBMSInformation(Path, ref stDataBaseInfo);

						DataGridViewRow DNSData = new DataGridViewRow();
						DNSData.CreateCells(dgvZombieList, new object[]{	
							stDataBaseInfo.DataSourceName,
							stDataBaseInfo.ProductType,
							stDataBaseInfo.DataBaseName,
							stDataBaseInfo.ServiceName});
						dgvZombieList.Rows.Add(DNSData);

						m_ZombieSourceDataFileList.Add( Path );
					}
				}
				catch
				{
				}
			}
			dgvZombieList.AddColumn_BlankAdjust();
		}
		/// <summary>
		/// Drops the references to the caller's objects. Any handler that uses them must not run
		/// after this.
		/// </summary>
		public void Release()
		{
			m_cDBASourceDataInfo = null;
			m_DBSchemaNameList = null;
		}
		/**************************************************************************
			メソッド名 ： btnDelete_Click
			処理概要   ： 削除クリック
		***************************************************************************/
		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (0 < dgvZombieList.SelectedRows.Count)
			{
				// MultiSelect is off, so the first selected row is the only one, and its index
				// doubles as the index into m_ZombieSourceDataFileList.
				int deleteIndex = dgvZombieList.SelectedRows[0].Index;
				if (deleteIndex < m_ZombieSourceDataFileList.Count)
				{
					string checkShcemaPath = m_ZombieSourceDataFileList[deleteIndex];

					CDBAException ex = new CDBAException(
					string.Format(STR_DELETE_CONFIRM, Path.GetFileNameWithoutExtension(checkShcemaPath)), 
						"別名設定");
					ex.ButtonType = MessageBoxButtons.OKCancel;
					ex.IconType = MessageBoxIcon.Warning;
					if (ex.OutPutMessage() == System.Windows.Forms.DialogResult.OK)
					{
						bool isSuccess = true;
						string message = "";
						try
						{
							// The file is deleted before either list changes. If File.Delete
							// throws, the path and its row remain, and the failure is logged with
							// the exception message.
							File.Delete(checkShcemaPath);
							m_ZombieSourceDataFileList.RemoveAt(deleteIndex);
							dgvZombieList.Rows.RemoveAt(deleteIndex);
						}
						catch (Exception eLogEX)
						{
							message = eLogEX.Message;
							isSuccess = false;
						}
						finally
						{
							//操作履歴出力
							COperateHistoryLog.SOperateHistoryLog operlog = new COperateHistoryLog.SOperateHistoryLog();
							// The history entry is written whether the delete succeeded or failed,
							// but it is not written when the user cancels the confirmation.
							operlog.FunctionName = COperateHistoryLog.ConvertString(CDBAException.ActionMode);
							operlog.ActionProcess =  "仕様設定ファイル削除";
							COperateHistoryLog.EResult reslt = COperateHistoryLog.EResult.SUCCESS;
							if (isSuccess == false)
							{
								reslt = COperateHistoryLog.EResult.FAILED;
							}
							operlog.Result = COperateHistoryLog.ConvertString(reslt);
							operlog.TagInformation = checkShcemaPath;
							operlog.AddInformation = message;
							COperateHistoryLog.Write(m_cDBASourceDataInfo.LogClient, operlog);
						}
					}
				}
			}
		}


		/**************************************************************************
			メソッド名 ： btnRead_Click
			処理概要   ： 読み込むクリック
		***************************************************************************/
		private void btnRead_Click(object sender, EventArgs e)
		{
			if (0 < dgvZombieList.SelectedRows.Count)
			{
				// btnRead's DialogResult is OK, so the form closes with OK after this handler
				// unless a branch sets DialogResult to None.
				int readIndex = dgvZombieList.SelectedRows[0].Index;
				if (readIndex < m_ZombieSourceDataFileList.Count)
				{
					var htmlSchemaMngr = new CHtmlSchemaMngr();

					CDataSourceInformationFile DataSourceInformationFile = new CDataSourceInformationFile();
					DataSourceInformationFile.ReadDBMSInformation(m_ZombieSourceDataFileList[readIndex], htmlSchemaMngr);

					List<string> trgSchemaList;
					htmlSchemaMngr.GetSchemaNameList(out trgSchemaList);

					List<string> ExceptSchemaNameList = new List<string>();
					///同じスキーマがあったらExceptSchemaNameListに入れる
					foreach ( string schema in m_DBSchemaNameList )
					{
						// Builds the intersection in the order of m_DBSchemaNameList. For example,
						// caller {A,B,C} and file {B,C,D} gives {B,C}.
						foreach ( string trgSchema in trgSchemaList )
						{
							if (schema == trgSchema)
							{
								ExceptSchemaNameList.Add(trgSchema);
								break;
							}
						}
					}

					if ( ExceptSchemaNameList.Count == 0 )
					{
						MessageBox.Show("読み込み可能なスキーマが見つかりませんでした。");
						// Resetting DialogResult to None keeps this form open, so the user can
						// choose another row.
						DialogResult = System.Windows.Forms.DialogResult.None;
						return;
					}

					using (CExportSchemaFrm form = new CExportSchemaFrm(ExceptSchemaNameList))
					{
						form.Text = TITLE;
						form.Explanation = "読み込むスキーマを選択して下さい。";
						if (System.Windows.Forms.DialogResult.OK != form.ShowDialog())
						{
							DialogResult = System.Windows.Forms.DialogResult.None;
							return;
						}
						form.GetSelectSchemaNameList(m_SelectSchemaNameList);

						// The path is set only once schemas were chosen, so an OK close from this
						// branch always has a path and a selection.
						ReadSourceDataFilePath = m_ZombieSourceDataFileList[readIndex];
					}
				}
			}

		}

		/**************************************************************************
			メソッド名 ： dgvZombieList_SelectionChanged
			処理概要   ： 選択の変更
		***************************************************************************/
		private void dgvZombieList_SelectionChanged(object sender, EventArgs e)
		{
			// Keeps both action buttons usable only while a row is selected, since both handlers
			// index by the selected row.
			if (0 < dgvZombieList.SelectedRows.Count)
			{
				btnDelete.Enabled = true;
				btnRead.Enabled = true;
			}
			else
			{
				btnDelete.Enabled = false;
				btnRead.Enabled = false;
			}
		}

		/**************************************************************************
			メソッド名 ： CDataSourceFileMngrFrm_HelpButtonClicked
			処理概要   ： ヘルプボタン押下
		***************************************************************************/
		private void CDataSourceFileMngrFrm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_TableColNameChg_DLG_Discrepancy);
		}

		/**************************************************************************
			メソッド名 ： GetSelectSchemaNameList
			処理概要   ： スキーマ名リスト返す
		***************************************************************************/
		public void GetSelectSchemaNameList(out List<string> SelectSchemaNameList)
		{
			// Hands out the field's own list rather than a copy. It is empty until a read
			// completes.
			SelectSchemaNameList = m_SelectSchemaNameList;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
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
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.gbZombieList = new System.Windows.Forms.GroupBox();
			this.dgvZombieList = new CCustomDataGridView();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnRead = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.gbZombieList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvZombieList)).BeginInit();
			this.SuspendLayout();
			// 
			// gbZombieList
			// 
			this.gbZombieList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbZombieList.Controls.Add(this.dgvZombieList);
			this.gbZombieList.Location = new System.Drawing.Point(6, 6);
			this.gbZombieList.Name = "gbZombieList";
			this.gbZombieList.Size = new System.Drawing.Size(479, 223);
			this.gbZombieList.TabIndex = 1;
			this.gbZombieList.TabStop = false;
			this.gbZombieList.Text = "仕様設定が無効となったデータソース一覧";
			// 
			// dgvZombieList
			// 
			this.dgvZombieList.AllowUserToAddRows = false;
			this.dgvZombieList.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvZombieList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvZombieList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvZombieList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvZombieList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvZombieList.FocusOnReadOnlyColumn = true;
			this.dgvZombieList.Location = new System.Drawing.Point(3, 19);
			this.dgvZombieList.MultiSelect = false;
			this.dgvZombieList.Name = "dgvZombieList";
			this.dgvZombieList.ReadOnly = true;
			this.dgvZombieList.RowTemplate.Height = 21;
			this.dgvZombieList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvZombieList.ShowEditingIcon = false;
			this.dgvZombieList.Size = new System.Drawing.Size(473, 201);
			this.dgvZombieList.TabIndex = 1;
			this.dgvZombieList.SelectionChanged += new System.EventHandler(this.dgvZombieList_SelectionChanged);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(405, 235);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// btnRead
			// 
			this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRead.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnRead.Location = new System.Drawing.Point(324, 235);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new System.Drawing.Size(75, 23);
			this.btnRead.TabIndex = 3;
			this.btnRead.Text = "読み込む";
			this.btnRead.UseVisualStyleBackColor = true;
			this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Location = new System.Drawing.Point(243, 235);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "削除";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// CDataSourceFileMngrFrm
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(492, 264);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnRead);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.gbZombieList);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CDataSourceFileMngrFrm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CDataSourceFileMngrFrm";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CDataSourceFileMngrFrm_HelpButtonClicked);
			this.gbZombieList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvZombieList)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
