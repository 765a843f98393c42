/*
 * A user control for editing one title's text and its print settings: font family, size,
 * horizontal alignment, which pages get the title, and how overlong text is shown. The public
 * properties pass values straight through to the child controls. The two option panels keep an int
 * Value that the properties cast to and from the CImportHelper enums, so each option's Value must
 * equal its enum member. The title drop-down inserts its chosen item at the caret position saved
 * when the list opened. The reset button restores defaults, and the default text depends on
 * TileControlType.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
	/// <summary>
	/// タイトルコントロールクラス
	/// </summary>
	public class CTitleControl : UserControl {

		#region 定数

		/// <summary>
		/// Init uses this to pick the default text: TITLE gets the report-heading placeholder, and
		/// every other value gets the target-data placeholder.
		/// </summary>
		public enum ETileControlType {
			TITLE,
			SUB_TITLE,
		}

		#endregion

		#region メンバ変数

		/// <summary>
		/// タイトルまたはサブタイトル
		/// </summary>
		private ETileControlType m_eTileControlType;

		/// <summary>
		/// 選択位置
		/// </summary>
		private int m_nSelectionStart;

		/// <summary>
		/// Disposed in Dispose only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region コントロール宣言

		/// <summary>
		/// ＧｒｏｕｐＢｏｘμ
		/// </summary>
		private System.Windows.Forms.GroupBox gboxTitle;


		/// <summary>
		/// ラベルμ
		/// </summary>
		private System.Windows.Forms.Label lblTitle;

		/// <summary>
		/// 初期値に戻すボタンμ
		/// </summary>
		private System.Windows.Forms.Button btnInit;

		/// <summary>
		/// タイトル項目ドロップダウンボタン
		/// </summary>
		private CTitleItemDropDownButton ddbTitleItem;

		/// <summary>
		/// ＧｒｏｕｐＢｏｘμ
		/// </summary>
		private System.Windows.Forms.GroupBox gbFont;

		private CHorizontalAlignComboBox cmbAlign;

		/// <summary>
		/// 配置ラベルμ
		/// </summary>
		private System.Windows.Forms.Label lblAlignment;

		private CFontSizeComboBox cmbFontSize;

		/// <summary>
		/// サイズラベルμ
		/// </summary>
		private System.Windows.Forms.Label lblFontSize;


		/// <summary>
		/// ＣｏｍｂｏＢｏｘμ
		/// </summary>
		private CFontFamilyComboBox cmbFont;

		/// <summary>
		/// フォントラベルμ
		/// </summary>
		private System.Windows.Forms.Label lblFont;

		/// <summary>
		/// タイトルテキストボックス
		/// </summary>
		private CCustomTextBox textTitle;

		/// <summary>
		/// 出力ページラベル
		/// </summary>
		private System.Windows.Forms.Label lblTargetPage;

		/// <summary>
		/// 出力ページオプションパネル
		/// </summary>
		private COptionPanel opnlTargetPage;

		/// <summary>
		/// 不要オプション
		/// </summary>
		private CSelOption opTargetPage3;

		/// <summary>
		/// 先頭ページのみオプション
		/// </summary>
		private CSelOption opTargetPage2;

		/// <summary>
		/// 全ページ出力オプション
		/// </summary>
		private CSelOption opTargetPage1;

		/// <summary>
		/// 表示方法ラベル
		/// </summary>
		private System.Windows.Forms.Label lblDisplayKind;

		/// <summary>
		/// 表示方法オプションパネル
		/// </summary>
		private COptionPanel opnlDisplayKind;

		/// <summary>
		/// 自動縮小オプション
		/// </summary>
		private CSelOption opDisplayKind2;

		/// <summary>
		/// 後方文言省略オプション
		/// </summary>
		private CSelOption opDisplayKind1;

		#endregion

		#region プロパティ

		/// <summary>
		/// タイトル or サブタイトル
		/// </summary>
		public ETileControlType TileControlType {
			// The constructor never assigns this field, so it starts as TITLE, the enum's zero
			// value, until a caller sets it.
			get { return m_eTileControlType; }
			set { m_eTileControlType = value; }
		}

		/// <summary>
		/// ＧＢＯＸμ
		/// </summary>
		public string TitleBroupBox {
			// Write-only; only sets the caption of the outer group box.
			set { this.gboxTitle.Text = value; }
		}

		/// <summary>
		/// ラベルμ
		/// </summary>
		public string TitleLabel {
			set { this.lblTitle.Text = value; }
		}

		/// <summary>
		/// タイトル欄
		/// </summary>
		public string Title {
			get {
				return this.textTitle.Text;
			}
			set {
				this.textTitle.Text = value;
			}
		}

		/// <summary>
		/// フォント名
		/// </summary>
		public string FontName {
			get {
				return cmbFont.SelectedFontFamily;
			}
			set {
				cmbFont.SelectedFontFamily = value;
			}
		}

		/// <summary>
		/// フォントサイズ
		/// </summary>
		public double FontSize {
			get {
				return cmbFontSize.SelectedFontSize;
			}
			set {
				cmbFontSize.SelectedFontSize = value;
			}
		}

		/// <summary>
		/// 配置
		/// </summary>
		public CImportHelper.ETextAlign TextAlign {
			get {
				return cmbAlign.TextAlign;
			}
			set {
				cmbAlign.TextAlign = value;
			}
		}

		/// <summary>
		/// タイトル出力ページ
		/// </summary>
		public CImportHelper.EPrintTitleKind TitleKind {
			get {
				// The cast is unchecked, so any int the panel holds comes back as an enum value,
				// named or not.
				return (CImportHelper.EPrintTitleKind)opnlTargetPage.Value;
			}
			set {
				opnlTargetPage.Value = (int)value;
			}
		}

		/// <summary>
		/// タイトル表示形式
		/// </summary>
		public CImportHelper.EPrintTitleFormat TitleFormat {
			get {
				return (CImportHelper.EPrintTitleFormat)opnlDisplayKind.Value;
			}
			set {
				opnlDisplayKind.Value = (int)value;
			}
		}

		#endregion

		#region コンストラクタ
		public CTitleControl() {

			// Must run first, because every child-control field is created here and the lines
			// below dereference them.
			InitializeComponent();

			m_nSelectionStart	= 0;

			lblTitle.Text = "タイトル：";
			textTitle.Text = "";
			textTitle.MaxByteLength = 518;
			ddbTitleItem.InitItem();

			// フォント関連初期化
			cmbFont.InitComboBoxItem();
			cmbFontSize.InitComboBoxItem();
			cmbAlign.InitComboBoxItem();

			btnInit.Text = "初期値に戻す";

			lblTargetPage.Text = "タイトル出力：";
			// Each option's Text and Value come from the same enum member. This replaces the
			// designer's literal 0/1/2 values, so TitleKind's cast always round-trips.
			opTargetPage1.Text = CCommon.GetEnumMessage(CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL, typeof(CImportHelper.EPrintTitleKind));
			opTargetPage1.Value = (int)CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL;
			opTargetPage2.Text = CCommon.GetEnumMessage(CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY, typeof(CImportHelper.EPrintTitleKind));
			opTargetPage2.Value = (int)CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_START_ONLY;
			opTargetPage3.Text = CCommon.GetEnumMessage(CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_NONE, typeof(CImportHelper.EPrintTitleKind));
			opTargetPage3.Value = (int)CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_NONE;
			// Starts on all-pages output, the same value Init restores.
			opnlTargetPage.Value = (int)CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL;

			lblDisplayKind.Text = "表示方法：";
			opDisplayKind1.Text = CCommon.GetEnumMessage(CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR, typeof(CImportHelper.EPrintTitleFormat));
			opDisplayKind1.Value = (int)CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR;
			opDisplayKind2.Text = CCommon.GetEnumMessage(CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_REDUCES, typeof(CImportHelper.EPrintTitleFormat));
			opDisplayKind2.Value = (int)CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_REDUCES;
			// Starts on rear-omission, the same value Init restores.
			opnlDisplayKind.Value = (int)CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR;
		}
		#endregion

		private void CHeaderItemControl_Load(object sender, EventArgs e) {

		}

		/// <summary>
		/// タイトル初期値に戻す
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnInit_Click(object sender, EventArgs e) {
			Init();
		}

		/// <summary>
		/// ドロップダウンボタン開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="ddArg"></param>
		private void ddbTitleItem_DropDownOpening(object sender, CDropDownButton.DropDownArgs ddArg) {
			// Saves the caret position here, so the closed handler inserts at the spot the caret
			// held when the list opened.
			m_nSelectionStart = textTitle.SelectionStart;
		}

		/// <summary>
		/// ドロップダウンボタン閉じた
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="ddArg"></param>
		private void ddbTitleItem_DropDownClosed(object sender, CDropDownButton.DropDownArgs ddArg) {
			// Gives focus back to the text box before its contents are rewritten.
			ActiveControl = textTitle;
			// 選択文字列挿入
			var sb = new StringBuilder( this.textTitle.Text );
			// The saved position must not exceed the current text length. Example: text "ABC",
			// saved position 1, item "<X>" gives "A<X>BC".
			sb.Insert( m_nSelectionStart, this.ddbTitleItem.SelectedItem );
			this.textTitle.Text = sb.ToString();
			// Places the caret just after the inserted item: 1 + 3 = 4 in the example above.
			this.textTitle.SelectionStart = m_nSelectionStart + this.ddbTitleItem.SelectedItem.Length;
			// 反転するのを防止
			this.textTitle.SelectedText = "";
		}

		/// <summary>
		/// 項目 初期化
		/// </summary>
		private void Init() {
			//表題「<集計表の表題>」、サブタイトル「<対象データ>」
			if ( this.m_eTileControlType == ETileControlType.TITLE ) {
				// Any type other than TITLE falls to the else branch.
				this.textTitle.Text = "<集計表の表題>";
			}
			else {
				this.textTitle.Text = "<対象データ>";
			}

			// These font defaults match the control's own designer Font, Meiryo UI at 9 point.
			this.cmbFont.SelectedFontFamily = "Meiryo UI";
			this.cmbFontSize.SelectedFontSize = 9.0;
			this.cmbAlign.TextAlign = CImportHelper.ETextAlign.TEXT_ALIGN_CENTER;
			// These match the constructor's initial panel selections, so a reset returns to the
			// state the control had when created.
			this.opnlTargetPage.Value = (int)CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL;
			this.opnlDisplayKind.Value = (int)CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR;
		}

		#region コンポーネント デザイナで生成されたコード 

		/// <summary>
		/// Frees the component container before the base class releases the control and its child
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if ( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region デザイナ

		/// <summary>
		/// Builds and lays out every child control and wires the button click and drop-down
		/// open/close handlers. The option marked Checked in each panel is the one with Value 0,
		/// which matches the panel's initial Value.
		/// </summary>
		private void InitializeComponent() {
            this.gboxTitle = new System.Windows.Forms.GroupBox();
            this.lblDisplayKind = new System.Windows.Forms.Label();
            this.opnlDisplayKind = new DRAVAVEX.DorriNia.COptionPanel();
            this.opDisplayKind2 = new DRAVAVEX.DorriNia.CSelOption();
            this.opDisplayKind1 = new DRAVAVEX.DorriNia.CSelOption();
            this.lblTargetPage = new System.Windows.Forms.Label();
            this.opnlTargetPage = new DRAVAVEX.DorriNia.COptionPanel();
            this.opTargetPage3 = new DRAVAVEX.DorriNia.CSelOption();
            this.opTargetPage2 = new DRAVAVEX.DorriNia.CSelOption();
            this.opTargetPage1 = new DRAVAVEX.DorriNia.CSelOption();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnInit = new System.Windows.Forms.Button();
            this.ddbTitleItem = new DRAVAVEX.DorriNia.CTitleItemDropDownButton();
            this.gbFont = new System.Windows.Forms.GroupBox();
            this.cmbAlign = new DRAVAVEX.DorriNia.CHorizontalAlignComboBox();
            this.lblAlignment = new System.Windows.Forms.Label();
            this.cmbFontSize = new DRAVAVEX.DorriNia.CFontSizeComboBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.cmbFont = new DRAVAVEX.DorriNia.CFontFamilyComboBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.textTitle = new DRAVAVEX.DorriNia.CCustomTextBox();
            this.gboxTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlDisplayKind)).BeginInit();
            this.opnlDisplayKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlTargetPage)).BeginInit();
            this.opnlTargetPage.SuspendLayout();
            this.gbFont.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxTitle
            // 
            this.gboxTitle.Controls.Add(this.lblDisplayKind);
            this.gboxTitle.Controls.Add(this.opnlDisplayKind);
            this.gboxTitle.Controls.Add(this.lblTargetPage);
            this.gboxTitle.Controls.Add(this.opnlTargetPage);
            this.gboxTitle.Controls.Add(this.lblTitle);
            this.gboxTitle.Controls.Add(this.btnInit);
            this.gboxTitle.Controls.Add(this.ddbTitleItem);
            this.gboxTitle.Controls.Add(this.gbFont);
            this.gboxTitle.Controls.Add(this.textTitle);
            this.gboxTitle.Location = new System.Drawing.Point( 2, 3);
            this.gboxTitle.Name = "gboxTitle";
            this.gboxTitle.Size = new System.Drawing.Size(510, 165);
            this.gboxTitle.TabIndex = 0;
            this.gboxTitle.TabStop = false;
            this.gboxTitle.Text = "タイトル設定";
            // 
            // lblDisplayKind
            // 
            this.lblDisplayKind.Location = new System.Drawing.Point(12, 144);
            this.lblDisplayKind.Name = "lblDisplayKind";
            this.lblDisplayKind.Size = new System.Drawing.Size(78, 14);
            this.lblDisplayKind.TabIndex = 7;
            this.lblDisplayKind.Text = "表示方法：";
            this.lblDisplayKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opnlDisplayKind
            // 
            this.opnlDisplayKind.Controls.Add(this.opDisplayKind2);
            this.opnlDisplayKind.Controls.Add(this.opDisplayKind1);
            this.opnlDisplayKind.Location = new System.Drawing.Point(94, 137);
            this.opnlDisplayKind.Name = "opnlDisplayKind";
            this.opnlDisplayKind.Size = new System.Drawing.Size(358, 23);
            this.opnlDisplayKind.TabIndex = 8;
            this.opnlDisplayKind.TabStop = true;
            this.opnlDisplayKind.Value = 0;
            // 
            // opDisplayKind2
            // 
            this.opDisplayKind2.AutoSize = true;
            this.opDisplayKind2.Location = new System.Drawing.Point( 133, 5);
            this.opDisplayKind2.Name = "opDisplayKind2";
            this.opDisplayKind2.Size = new System.Drawing.Size(73, 19);
            this.opDisplayKind2.TabIndex = 1;
            this.opDisplayKind2.Text = "自動縮小";
            this.opDisplayKind2.Value = 1;
            // 
            // opDisplayKind1
            // 
            this.opDisplayKind1.AutoSize = true;
            this.opDisplayKind1.Checked = true;
            this.opDisplayKind1.Location = new System.Drawing.Point(10, 5);
            this.opDisplayKind1.Name = "opDisplayKind1";
            this.opDisplayKind1.Size = new System.Drawing.Size(107, 19);
            this.opDisplayKind1.TabIndex = 0;
            this.opDisplayKind1.TabStop = true;
            this.opDisplayKind1.Text = "後方文言の省略";
            this.opDisplayKind1.Value = 0;
            // 
            // lblTargetPage
            // 
            this.lblTargetPage.Location = new System.Drawing.Point(12, 123);
            this.lblTargetPage.Name = "lblTargetPage";
            this.lblTargetPage.Size = new System.Drawing.Size(78, 14);
            this.lblTargetPage.TabIndex = 5;
            this.lblTargetPage.Text = "タイトル出力：";
            this.lblTargetPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opnlTargetPage
            // 
            this.opnlTargetPage.Controls.Add(this.opTargetPage3);
            this.opnlTargetPage.Controls.Add(this.opTargetPage2);
            this.opnlTargetPage.Controls.Add(this.opTargetPage1);
            this.opnlTargetPage.Location = new System.Drawing.Point(94, 116);
            this.opnlTargetPage.Name = "opnlTargetPage";
            this.opnlTargetPage.Size = new System.Drawing.Size(351, 23);
            this.opnlTargetPage.TabIndex = 6;
            this.opnlTargetPage.TabStop = true;
            this.opnlTargetPage.Value = 0;
            // 
            // opTargetPage3
            // 
            this.opTargetPage3.AutoSize = true;
            this.opTargetPage3.Location = new System.Drawing.Point(280, 5);
            this.opTargetPage3.Name = "opTargetPage3";
            this.opTargetPage3.Size = new System.Drawing.Size(49, 19);
            this.opTargetPage3.TabIndex = 2;
            this.opTargetPage3.Text = "不要";
            this.opTargetPage3.Value = 2;
            // 
            // opTargetPage2
            // 
            this.opTargetPage2.AutoSize = true;
            this.opTargetPage2.Location = new System.Drawing.Point(133, 5);
            this.opTargetPage2.Name = "opTargetPage2";
            this.opTargetPage2.Size = new System.Drawing.Size(143, 19);
            this.opTargetPage2.TabIndex = 1;
            this.opTargetPage2.Text = "先頭ページのみ出力する";
            this.opTargetPage2.Value = 1;
            // 
            // opTargetPage1
            // 
            this.opTargetPage1.AutoSize = true;
            this.opTargetPage1.Checked = true;
            this.opTargetPage1.Location = new System.Drawing.Point(10, 5);
            this.opTargetPage1.Name = "opTargetPage1";
            this.opTargetPage1.Size = new System.Drawing.Size(119, 19);
            this.opTargetPage1.TabIndex = 0;
            this.opTargetPage1.TabStop = true;
            this.opTargetPage1.Text = "全ページに出力する";
            this.opTargetPage1.Value = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(14, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(54, 15);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "タイトル：";
            // 
            // btnInit
            // 
            this.btnInit.Location = new System.Drawing.Point(395, 43);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(100, 23);
            this.btnInit.TabIndex = 3;
            this.btnInit.Text = "初期値に戻す";
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // ddbTitleItem
            // 
            this.ddbTitleItem.Appearance = System.Windows.Forms.Appearance.Button;
            this.ddbTitleItem.AutoSize = true;
            this.ddbTitleItem.DropDownBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ddbTitleItem.DropDownOpenStyle = DRAVAVEX.DorriNia.CDropDownButton.EDropDownOpenStyle.BUTTON_CLICK;
            this.ddbTitleItem.Location = new System.Drawing.Point(69, 43);
            this.ddbTitleItem.Name = "ddbTitleItem";
            this.ddbTitleItem.Size = new System.Drawing.Size(121, 23);
            this.ddbTitleItem.TabIndex = 2;
            this.ddbTitleItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ddbTitleItem.TriangleStyle = DRAVAVEX.DorriNia.CDropDownButton.ETriangleStyle.DEFAULT;
            this.ddbTitleItem.UseVisualStyleBackColor = true;
            this.ddbTitleItem.DropDownOpening += new DRAVAVEX.DorriNia.CDropDownButton.DropDownOpeningHandler(this.ddbTitleItem_DropDownOpening);
            this.ddbTitleItem.DropDownClosed += new DRAVAVEX.DorriNia.CDropDownButton.DropDownClosedHandler(this.ddbTitleItem_DropDownClosed);
            // 
            // gbFont
            // 
            this.gbFont.Controls.Add(this.cmbAlign);
            this.gbFont.Controls.Add(this.lblAlignment);
            this.gbFont.Controls.Add(this.cmbFontSize);
            this.gbFont.Controls.Add(this.lblFontSize);
            this.gbFont.Controls.Add(this.cmbFont);
            this.gbFont.Controls.Add(this.lblFont);
            this.gbFont.Location = new System.Drawing.Point(14, 69);
            this.gbFont.Name = "gbFont";
            this.gbFont.Size = new System.Drawing.Size(491, 47);
            this.gbFont.TabIndex = 4;
            this.gbFont.TabStop = false;
            this.gbFont.Text = "フォント";
            // 
            // cmbAlign
            // 
            this.cmbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlign.FormattingEnabled = true;
            this.cmbAlign.Location = new System.Drawing.Point(360, 15);
            this.cmbAlign.Name = "cmbAlign";
            this.cmbAlign.Size = new System.Drawing.Size(121, 23);
            this.cmbAlign.TabIndex = 5;
            // 
            // lblAlignment
            // 
            this.lblAlignment.AutoSize = true;
            this.lblAlignment.Location = new System.Drawing.Point(319, 18);
            this.lblAlignment.Name = "lblAlignment";
            this.lblAlignment.Size = new System.Drawing.Size(43, 15);
            this.lblAlignment.TabIndex = 4;
            this.lblAlignment.Text = "配置：";
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.FormattingEnabled = true;
            this.cmbFontSize.Location = new System.Drawing.Point(246, 15);
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.SelectedFontSize = 9D;
            this.cmbFontSize.Size = new System.Drawing.Size(50, 23);
            this.cmbFontSize.TabIndex = 3;
            this.cmbFontSize.Text = "9";
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(200, 18);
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
            // textTitle
            // 
            this.textTitle.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textTitle.IntegralByteLength = 1024;
            this.textTitle.Location = new System.Drawing.Point(69, 15);
            this.textTitle.Name = "textTitle";
            this.textTitle.Size = new System.Drawing.Size(426, 23);
            this.textTitle.TabIndex = 1;
            this.textTitle.WordWrap = false;
            // 
            // CTitleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gboxTitle);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CTitleControl";
            this.Size = new System.Drawing.Size(517, 170);
            this.Load += new System.EventHandler(this.CHeaderItemControl_Load);
            this.gboxTitle.ResumeLayout(false);
            this.gboxTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlDisplayKind)).EndInit();
            this.opnlDisplayKind.ResumeLayout(false);
            this.opnlDisplayKind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlTargetPage)).EndInit();
            this.opnlTargetPage.ResumeLayout(false);
            this.opnlTargetPage.PerformLayout();
            this.gbFont.ResumeLayout(false);
            this.gbFont.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

	}

}
