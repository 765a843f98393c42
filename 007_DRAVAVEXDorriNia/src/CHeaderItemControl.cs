/*
 * A user control for editing one header block: text limited to five lines, plus a font family, a
 * size and an alignment. Init takes its title and starting text from the write-only HeaderTitle
 * and DefaultHeaderString, so these must be set before Init or the reset button takes effect; the
 * constructor runs Init with empty strings. A drop-down button inserts the chosen item's text at
 * the caret, which is saved when the drop-down opens. The five-line limit is kept both by the
 * HeaderList getter and by the Validating handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;


namespace DRAVAVEX.DorriNia {
	/// <summary>
	/// CHeaderItemControl
	/// </summary>
	public class CHeaderItemControl : UserControl
	{
		/// <summary>
		/// Saved in DropDownOpening and used in DropDownClosed as the insertion point.
		/// </summary>
		private int m_nSelectionStart = 0;							// ドロップダウンメニュー結果を追加する場所（カーソル位置）

		private string m_strHeaderTitle = "";						// ヘッダータイトル
		[Browsable(false)]
		public string HeaderTitle {
			set { m_strHeaderTitle = value; }
		}

		private string m_strDefaultHeaderString = "";				// ヘッダーの初期値
		[Browsable(false)]
		public string DefaultHeaderString {
			set { m_strDefaultHeaderString = value; }
		}

		/// <summary>
		/// ヘッダー項目文字列（リスト）
		/// </summary>
		private List<string>	m_listHeaderList = new List<string>();
		[Browsable(false)]
		public List<string> HeaderList {
			get {
				// 左・中央・右それぞれ最大5行
				int nValidLineNum = this.textHeader.Lines.Length;

				if(nValidLineNum>5) {
					nValidLineNum = 5;
				}

				// The same list instance is cleared and refilled on each get, so a list kept from
				// an earlier get changes as well.
				this.m_listHeaderList.Clear();

				for (int i = 0; i < nValidLineNum; i++) {
					this.m_listHeaderList.Add( this.textHeader.Lines[i] );
				}

				return this.m_listHeaderList;
			}
			set {
				this.textHeader.Text = "";

				for (int i = 0; i < value.Count; i++) {
					this.textHeader.Text += value[i] + "\r\n";
				}

				// TrimEnd(null) strips trailing whitespace, including the last CRLF and any empty
				// lines at the end. For example, ["A","B",""] gives "A\r\nB".
				this.textHeader.Text = this.textHeader.Text.TrimEnd(null);
			}
		}

		/// <summary>
		/// フォント名（フォントファミリー名）
		/// </summary>
		[Browsable(false)]
		public string FontName
		{
			get { return this.cmbFont.SelectedFontFamily; }
			set { this.cmbFont.SelectedFontFamily = value; }
		}

		/// <summary>
		/// フォントサイズ
		/// </summary>
		[Browsable(false)]
		public float FontSize
		{
			get { return (float)this.cmbFontSize.SelectedFontSize; }
			set { this.cmbFontSize.SelectedFontSize = value; }
		}

		/// <summary>
		/// 行右端に対しての段落の左端位置
		/// </summary>
		[DefaultValue(CImportHelper.ETextAlign.TEXT_ALIGN_LEFT)]
		[Browsable(false)]
		public CImportHelper.ETextAlign TextAlign
		{
			get { return this.cmbAlign.TextAlign; }
			set { this.cmbAlign.TextAlign = value; }
		}
		public void Init()
		{
			this.m_nSelectionStart = 0;

			lblTitle.Text = this.m_strHeaderTitle;
			textHeader.Text = this.m_strDefaultHeaderString;
			// The text box is sized to fill the gap down to the drop-down button. With the button
			// at 109, the box at 19 and default margins of 3, the height is 109 - 19 - 3 - 3 = 84.
			textHeader.Height = ddbHeaderItem.Top - textHeader.Top - textHeader.Margin.Bottom - ddbHeaderItem.Margin.Top;

			this.ddbHeaderItem.InitItem();

			this.cmbFont.InitComboBoxItem();
			// Each combo box is filled before its selection is set, so the default value can be
			// found among the items.
			this.cmbFont.SelectedFontFamily = "Meiryo UI";

			this.cmbFontSize.InitComboBoxItem();
			this.cmbFontSize.SelectedFontSize = 9.0;

			this.cmbAlign.InitComboBoxItem();
		}
	
		public CHeaderItemControl()
		{
			InitializeComponent();

			// ボタン
			btnInit.Text = "初期値に戻す";

			// TextBox
			textHeader.ScrollBars = ScrollBars.Both;
			textHeader.AcceptsReturn = true;
			textHeader.Multiline = true;
			textHeader.WordWrap = false;

			Init();
		}

		private void CHeaderItemControl_Layout(object sender, LayoutEventArgs e)
		{
		}

		private void CHeaderItemControl_Load(object sender, EventArgs e)
		{
		}

		private void ddbHeaderItem_DropDownOpening(object sender, CDropDownButton.DropDownArgs ddArg)
		{
			this.m_nSelectionStart = textHeader.SelectionStart;
		}

		private void ddbHeaderItem_DropDownClosed(object sender, CDropDownButton.DropDownArgs ddArg)
		{
			// ドロップダウンメニューから項目を選んだ後、テキストボックスにフォーカスは移す
			this.ActiveControl = textHeader;

			// The chosen text goes in at the saved caret, and the caret is then placed just after
			// it. For example, with "AB", caret 1 and item "X", the result is "AXB" with the caret
			// at 2.
			StringBuilder sb = new StringBuilder(textHeader.Text);
			sb.Insert(this.m_nSelectionStart, this.ddbHeaderItem.SelectedItem);

			this.textHeader.Text = sb.ToString();
			this.textHeader.SelectionStart = this.m_nSelectionStart + this.ddbHeaderItem.SelectedItem.Length;
			this.textHeader.SelectedText = "";
		}

		private void btnInit_Click(object sender, EventArgs e)
		{
			Init();
		}

		private void textHeader_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Answering No cancels validation, which keeps focus in the text box with its text
			// unchanged. Answering Yes keeps only the first five lines.
			if (this.textHeader.Lines.Count() > 5) {
				DialogResult dr = SCMessageBoxWrapper.ShowMsgBoxWarningYesNo("表示できる上限(5行)を越えています。6行目以降は表示されません。よろしいですか？");

				if(DialogResult.No == dr) {
					e.Cancel = true;
					return ;
				}

				string strText = "";

				// 上限行に合わせて文字列を取得
				for (int i = 0; i < 5; i++) {
					strText += this.textHeader.Lines[i];
					strText += "\r\n";
				}

				this.textHeader.Text = strText.TrimEnd(null);
			}
		}

		private void textHeader_Enter(object sender, EventArgs e)
		{
		}

		private void textHeader_Leave(object sender, EventArgs e)
		{
		}



		#region Windows Form Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private DRAVAVEX.DorriNia.CHeaderItemDropDownButton ddbHeaderItem;
		private System.Windows.Forms.GroupBox gbFont;
		private DRAVAVEX.DorriNia.CHorizontalAlignComboBox cmbAlign;
		private System.Windows.Forms.Label lblAlignment;
		private DRAVAVEX.DorriNia.CFontSizeComboBox cmbFontSize;
		private System.Windows.Forms.Label lblFontSize;
		private DRAVAVEX.DorriNia.CFontFamilyComboBox cmbFont;
		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox textHeader;
		private System.Windows.Forms.Button btnInit;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbFont = new System.Windows.Forms.GroupBox();
			this.cmbAlign = new DRAVAVEX.DorriNia.CHorizontalAlignComboBox();
			this.lblAlignment = new System.Windows.Forms.Label();
			this.cmbFontSize = new DRAVAVEX.DorriNia.CFontSizeComboBox();
			this.lblFontSize = new System.Windows.Forms.Label();
			this.cmbFont = new DRAVAVEX.DorriNia.CFontFamilyComboBox();
			this.lblFont = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.textHeader = new System.Windows.Forms.TextBox();
			this.btnInit = new System.Windows.Forms.Button();
			this.ddbHeaderItem = new DRAVAVEX.DorriNia.CHeaderItemDropDownButton();
			this.gbFont.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbFont
			// 
			this.gbFont.Controls.Add(this.cmbAlign);
			this.gbFont.Controls.Add(this.lblAlignment);
			this.gbFont.Controls.Add(this.cmbFontSize);
			this.gbFont.Controls.Add(this.lblFontSize);
			this.gbFont.Controls.Add(this.cmbFont);
			this.gbFont.Controls.Add(this.lblFont);
			this.gbFont.Location = new System.Drawing.Point(4, 135);
			this.gbFont.Name = "gbFont";
			this.gbFont.Size = new System.Drawing.Size(183, 105);
			this.gbFont.TabIndex = 3;
			this.gbFont.TabStop = false;
			this.gbFont.Text = "フォント";
			// 
			// cmbAlign
			// 
			this.cmbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAlign.FormattingEnabled = true;
			this.cmbAlign.Location = new System.Drawing.Point(56, 74);
			this.cmbAlign.Name = "cmbAlign";
			this.cmbAlign.Size = new System.Drawing.Size(121, 23);
			this.cmbAlign.TabIndex = 5;
			// 
			// lblAlignment
			// 
			this.lblAlignment.AutoSize = true;
			this.lblAlignment.Location = new System.Drawing.Point(15, 77);
			this.lblAlignment.Name = "lblAlignment";
			this.lblAlignment.Size = new System.Drawing.Size(43, 15);
			this.lblAlignment.TabIndex = 4;
			this.lblAlignment.Text = "配置：";
			// 
			// cmbFontSize
			// 
			this.cmbFontSize.FormattingEnabled = true;
			this.cmbFontSize.Location = new System.Drawing.Point(56, 45);
			this.cmbFontSize.Name = "cmbFontSize";
			this.cmbFontSize.SelectedFontSize = 9D;
			this.cmbFontSize.Size = new System.Drawing.Size(50, 23);
			this.cmbFontSize.TabIndex = 3;
			this.cmbFontSize.Text = "9";
			// 
			// lblFontSize
			// 
			this.lblFontSize.AutoSize = true;
			this.lblFontSize.Location = new System.Drawing.Point(10, 48);
			this.lblFontSize.Name = "lblFontSize";
			this.lblFontSize.Size = new System.Drawing.Size(48, 15);
			this.lblFontSize.TabIndex = 2;
			this.lblFontSize.Text = "サイズ：";
			// 
			// cmbFont
			// 
			this.cmbFont.DropDownHeight = 200;
			this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFont.DropDownWidth = 200;
			this.cmbFont.FormattingEnabled = true;
			this.cmbFont.IntegralHeight = false;
			this.cmbFont.Location = new System.Drawing.Point(56, 15);
			this.cmbFont.Name = "cmbFont";
			this.cmbFont.SelectedFontFamily = "";
			this.cmbFont.Size = new System.Drawing.Size(120, 23);
			this.cmbFont.TabIndex = 1;
			// 
			// lblFont
			// 
			this.lblFont.AutoSize = true;
			this.lblFont.Location = new System.Drawing.Point(6, 18);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(52, 15);
			this.lblFont.TabIndex = 0;
			this.lblFont.Text = "フォント：";
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(4, 1);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(31, 15);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "左側";
			// 
			// textHeader
			// 
			this.textHeader.AcceptsReturn = true;
			this.textHeader.Location = new System.Drawing.Point(4, 19);
			this.textHeader.Multiline = true;
			this.textHeader.Name = "textHeader";
			this.textHeader.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textHeader.Size = new System.Drawing.Size(200, 83);
			this.textHeader.TabIndex = 1;
			this.textHeader.WordWrap = false;
			this.textHeader.Enter += new System.EventHandler(this.textHeader_Enter);
			this.textHeader.Leave += new System.EventHandler(this.textHeader_Leave);
			this.textHeader.Validating += new System.ComponentModel.CancelEventHandler(this.textHeader_Validating);
			// 
			// btnInit
			// 
			this.btnInit.Location = new System.Drawing.Point(87, 246);
			this.btnInit.Name = "btnInit";
			this.btnInit.Size = new System.Drawing.Size(100, 23);
			this.btnInit.TabIndex = 4;
			this.btnInit.Text = "初期値に戻す";
			this.btnInit.UseVisualStyleBackColor = true;
			this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
			// 
			// ddbHeaderItem
			// 
			this.ddbHeaderItem.Appearance = System.Windows.Forms.Appearance.Button;
			this.ddbHeaderItem.AutoSize = true;
			this.ddbHeaderItem.DropDownBackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ddbHeaderItem.DropDownOpenStyle = DRAVAVEX.DorriNia.CDropDownButton.EDropDownOpenStyle.BUTTON_CLICK;
			this.ddbHeaderItem.Location = new System.Drawing.Point(6, 109);
			this.ddbHeaderItem.Name = "ddbHeaderItem";
			this.ddbHeaderItem.Size = new System.Drawing.Size(181, 23);
			this.ddbHeaderItem.TabIndex = 2;
			this.ddbHeaderItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ddbHeaderItem.TriangleStyle = DRAVAVEX.DorriNia.CDropDownButton.ETriangleStyle.NOLINE;
			this.ddbHeaderItem.UseVisualStyleBackColor = true;
			this.ddbHeaderItem.DropDownOpening += new DRAVAVEX.DorriNia.CDropDownButton.DropDownOpeningHandler(this.ddbHeaderItem_DropDownOpening);
			this.ddbHeaderItem.DropDownClosed += new DRAVAVEX.DorriNia.CDropDownButton.DropDownClosedHandler(this.ddbHeaderItem_DropDownClosed);
			// 
			// CHeaderItemControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnInit);
			this.Controls.Add(this.ddbHeaderItem);
			this.Controls.Add(this.gbFont);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.textHeader);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "CHeaderItemControl";
			this.Size = new System.Drawing.Size(210, 270);
			this.Load += new System.EventHandler(this.CHeaderItemControl_Load);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.CHeaderItemControl_Layout);
			this.gbFont.ResumeLayout(false);
			this.gbFont.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
