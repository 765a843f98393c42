#region Imports

using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

#endregion


namespace DRAVAVEX.DorriNia
{
	partial class LumpSettingForm
	{
		#region 画面生成

		/// <summary>
		/// インスタンスを初期化する
		/// </summary>
		/// <param name="BaseItemNameList">基ファイル項目リスト</param>
		public LumpSettingForm(List<string> BaseItemNameList)
		{
			InitializeComponent();

			//--------------------------
			// 表示内容を生成する
			//--------------------------

			// 各コンボボックスの初期選択
			cbTrim.SelectedIndex = 0;
			cbCharConvert.SelectedIndex = 0;
			cbAjConvert.SelectedIndex = 0;
			cbLetterConvert.SelectedIndex = 0;

			//「データ加工設定[一括設定]」を表示する
			Text ="データ加工設定[一括設定]";

			//移動リストコントロールを生成する
			MoveListView.CConstractData ControllerData = new MoveListView.CConstractData();
			// [基ファイルの項目] 項目名 (一番左に表示される一覧の項目名)
			ControllerData.BaseCaption = "基ファイルの項目";
			// [基ファイルの項目] (一番左に表示される一覧) ※固定
			ControllerData.BaseItemName = new List<string>(BaseItemNameList);
			for( int i=0;i<BaseItemNameList.Count;i++ )
			{
				ControllerData.BaseNoList.Add(i + 1);
			}
			// [追加する項目] 項目名 (一番右に表示される一覧の項目名)
			ControllerData.SelectedCaption = "追加する項目";
			MoveListViewUserControl.SetData(ControllerData);

			// EventDelegateをセット
			MoveListViewUserControl.SetEventDelegate(new MoveListView.CallEvent(SetOKButtonEnable));

			//**************************
			// 画面表示直後の判定
			//**************************
			SetOKButtonEnable();
		}

		/// <summary>
		/// OKボタンの活性、非活性を制御する
		/// </summary>
		private void SetOKButtonEnable()
		{
			//**************************
			// 項目が選択されているかの判定
			//**************************
			btnOK.Enabled = (0 < MoveListViewUserControl.SelectedListViewItemCount);
		}

		#endregion


		#region ヘルプ表示

		/// <summary>
		/// ヘルプボタンの押下処理
		/// </summary>
		/// <param name="sender">イベント元</param>
		/// <param name="e">イベント情報</param>
		private void LumpSettingForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SCServerHelp.ShowHelp(
				SCHelp.HH_HELP_CONTEXT,
				SCServerHelp.XDNS_DataProcess_DLG_SetAll
			);
		}

		#endregion


		#region 画面設計

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			gbAdjustExpress = new GroupBox();
			lblLetterConvert = new Label();
			lblAjConvert = new Label();
			lblCharConvert = new Label();
			lblTrim = new Label();
			cbLetterConvert = new ComboBox();
			cbAjConvert = new ComboBox();
			cbCharConvert = new ComboBox();
			cbTrim = new ComboBox();
			btnOK = new Button();
			btnCancel = new Button();
			MoveListViewUserControl = new MoveListView();
			gbAdjustExpress.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbAdjustExpress
			// 
			gbAdjustExpress.Controls.Add(this.lblLetterConvert);
			gbAdjustExpress.Controls.Add(this.lblAjConvert);
			gbAdjustExpress.Controls.Add(this.lblCharConvert);
			gbAdjustExpress.Controls.Add(this.lblTrim);
			gbAdjustExpress.Controls.Add(cbLetterConvert);
			gbAdjustExpress.Controls.Add(cbAjConvert);
			gbAdjustExpress.Controls.Add(cbCharConvert);
			gbAdjustExpress.Controls.Add(cbTrim);
			gbAdjustExpress.Location = new Point(10, 10);
			gbAdjustExpress.Name = "gbAdjustExpress";
			gbAdjustExpress.Size = new Size(684, 111);
			gbAdjustExpress.TabIndex = 0;
			gbAdjustExpress.TabStop = false;
			gbAdjustExpress.Text = "表記統一";
			// 
			// lblLetterConvert
			// 
			lblLetterConvert.AutoSize = true;
			lblLetterConvert.Location = new Point(359, 65);
			lblLetterConvert.Name = "lblLetterConvert";
			lblLetterConvert.Size = new Size(108, 15);
			lblLetterConvert.TabIndex = 7;
			lblLetterConvert.Text = "大文字/小文字変換";
			// 
			// lblAjConvert
			// 
			lblAjConvert.AutoSize = true;
			lblAjConvert.Location = new Point(359, 20);
			lblAjConvert.Name = "lblAjConvert";
			lblAjConvert.Size = new Size(110, 15);
			lblAjConvert.TabIndex = 6;
			lblAjConvert.Text = "ひらがな/カタカナ変換";
			// 
			// lblCharConvert
			// 
			lblCharConvert.AutoSize = true;
			lblCharConvert.Location = new Point(10, 65);
			lblCharConvert.Name = "lblCharConvert";
			lblCharConvert.Size = new Size(132, 15);
			lblCharConvert.TabIndex = 5;
			lblCharConvert.Text = "全角文字/半角文字変換";
			// 
			// lblTrim
			// 
			lblTrim.AutoSize = true;
			lblTrim.Location = new Point(10, 20);
			lblTrim.Name = "lblTrim";
			lblTrim.Size = new Size(47, 15);
			lblTrim.TabIndex = 4;
			lblTrim.Text = "トリミング";
			// 
			// cbLetterConvert
			// 
			cbLetterConvert.DropDownStyle = ComboBoxStyle.DropDownList;
			cbLetterConvert.FormattingEnabled = true;
			cbLetterConvert.Items.AddRange(new object[]{"変換しない", "大文字に変換", "小文字に変換"});
			cbLetterConvert.Location = new Point(361, 80);
			cbLetterConvert.Name = "cbLetterConvert";
			cbLetterConvert.Size = new Size(240, 23);
			cbLetterConvert.TabIndex = 30;
			// 
			// cbAjConvert
			// 
			cbAjConvert.DropDownStyle = ComboBoxStyle.DropDownList;
			cbAjConvert.FormattingEnabled = true;
			cbAjConvert.Items.AddRange(new object[]{"変換しない", "ひらがなに変換", "カタカナに変換"});
			cbAjConvert.Location = new Point(361, 35);
			cbAjConvert.Name = "cbAjConvert";
			cbAjConvert.Size = new Size(240, 23);
			cbAjConvert.TabIndex = 20;
			// 
			// cbCharConvert
			// 
			cbCharConvert.DropDownStyle = ComboBoxStyle.DropDownList;
			cbCharConvert.FormattingEnabled = true;
			cbCharConvert.Items.AddRange(new object[]{"変換しない", "全角文字に変換", "半角文字に変換"});
			cbCharConvert.Location = new Point(10, 80);
			cbCharConvert.Name = "cbCharConvert";
			cbCharConvert.Size = new Size(240, 23);
			cbCharConvert.TabIndex = 10;
			// 
			// cbTrim
			// 
			cbTrim.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTrim.FormattingEnabled = true;
			cbTrim.Items.AddRange(new object[]{"トリミングを行わない", "前の空白文字をカットする", "後の空白文字をカットする", "前後の空白文字をカットする", "すべての空白文字をカットする"});
			cbTrim.Location = new Point(10, 35);
			cbTrim.Name = "cbTrim";
			cbTrim.Size = new Size(240, 23);
			cbTrim.TabIndex = 0;
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(536, 443);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(75, 23);
			btnOK.TabIndex = 90;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(619, 443);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 100;
			btnCancel.Text = "キャンセル";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// MoveListViewUserControl
			// 
			MoveListViewUserControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
				| AnchorStyles.Right;
			MoveListViewUserControl.Location = new Point(8, 127);
			MoveListViewUserControl.MinimumSize = new Size(500, 200);
			MoveListViewUserControl.Name = "MoveListViewUserControl";
			MoveListViewUserControl.Size = new System.Drawing.Size(687, 312);
			MoveListViewUserControl.TabIndex = 10;
			// 
			// LumpSettingForm
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.CancelButton = btnCancel;
			this.ClientSize = new Size(711, 476);
			this.Controls.Add(MoveListViewUserControl);
			this.Controls.Add(btnCancel);
			this.Controls.Add(btnOK);
			this.Controls.Add(gbAdjustExpress);
			this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(727, 514);
			this.Name = "LumpSettingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "データ加工設定[一括設定]";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.LumpSettingForm_HelpButtonClicked);
			gbAdjustExpress.ResumeLayout(false);
			gbAdjustExpress.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		#endregion


		#region パーツ・一覧定義
		/// <summary>
		/// Visual Studio のデザイン機能の設定情報
		/// </summary>
		private System.ComponentModel.IContainer components = null;  // GUI 用のデータが格納される場所

		// 表記統一
		private GroupBox gbAdjustExpress;
		private Label lblLetterConvert;
		private Label lblAjConvert;
		private Label lblCharConvert;
		private Label lblTrim;
		private ComboBox cbLetterConvert;
		private ComboBox cbAjConvert;
		private ComboBox cbCharConvert;
		private ComboBox cbTrim;

		// ボタン
		private Button btnOK;
		private Button btnCancel;

		// 左右カラム生成
		private MoveListView MoveListViewUserControl;

		/// <summary>
		/// 一括設定情報クラス
		/// </summary>
		public class CLumpSetting
		{
			/// <summary>トリミング</summary>
			public SCDefine.ETrim Trim = SCDefine.ETrim.NONE;
			/// <summary>全角半角変換</summary>
			public SCDefine.ECharConvert CharConvert = SCDefine.ECharConvert.NONE;
			/// <summary>仮名変換</summary>
			public SCDefine.EAngularJapaneseConvert AjConvert = SCDefine.EAngularJapaneseConvert.NONE;
			/// <summary>大文字小文字変換</summary>
			public SCDefine.ELetterConvert LetterConvert = SCDefine.ELetterConvert.NONE;
			/// <summary>処理するデータ一覧IDリスト</summary>
			public List<int> SourceDataIndexList = new List<int>();

			/// <summary>
			/// インスタンスを初期化する
			/// </summary>
			public CLumpSetting()
			{
			}
		}
		
		#endregion
	}
}
