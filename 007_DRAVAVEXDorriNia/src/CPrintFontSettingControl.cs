/*
 * Builds a panel of labeled combo boxes for choosing the font, size, background color, horizontal
 * and vertical alignment, and text control used when printing. The constructor first creates and
 * positions the child controls in InitializeComponent. It then calls InitControl to set the label
 * texts and fill the list-style combo boxes, so the boxes hold their items as soon as construction
 * returns.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 印刷時のフォント設定コントロールクラスです
    /// </summary>
    public class CPrintFontSettingControl : UserControl
    {
        #region Components         

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFont;
        private CFontFamilyComboBox cboxFont;
        private System.Windows.Forms.Label lblSize;
        private CFontSizeComboBox cboxSize;
        private System.Windows.Forms.Label lblBackColor;
        private CColorComboBox cboxBackColor;
        private System.Windows.Forms.Label lblHorizontalAlign;
        private CHorizontalAlignComboBox cboxHorizontalAlign;
        private System.Windows.Forms.Label lblVerticalAlign;
        private CVerticalAlignComboBox cboxVerticalAlign;
        private CFontFamilyComboBox cFontFamilyComboBox1;
        private System.Windows.Forms.Label lblStringControl;
        private CSelOption cSelOption1;
        private CSelOption cSelOption2;
        private CSelOption cSelOption3;
        private CStringControlComboBox cboxStringControl;

        #endregion

        /// <summary>
        /// 印刷時のフォント設定コントロールの新しいインスタンスを初期化します
        /// </summary>
        public CPrintFontSettingControl()
        {
            // Must run before InitControl, which reads the fields created here; calling them in
            // the opposite order would throw NullReferenceException.
            InitializeComponent();

            InitControl();
        }

        /// <summary>
        /// 本コントロールの初期化処理を行います
        /// </summary>
        private void InitControl()
        {
            // フォント
            this.lblFont.Text = "フォント：";
            // Each label text assigned in this method replaces the one set in InitializeComponent,
            // so these strings are what is displayed. Each InitComboBoxItem call then loads the
            // item list of its box.
            this.cboxFont.InitComboBoxItem();

            // サイズ
            this.lblSize.Text = "サイズ：";
            this.cboxSize.InitComboBoxItem();

            // 背景色
            this.lblBackColor.Text = "背景色：";

            // 横配置
            this.lblHorizontalAlign.Text = "横配置：";
            this.cboxHorizontalAlign.InitComboBoxItem();

            // 縦配置
            this.lblVerticalAlign.Text = "縦配置：";
            this.cboxVerticalAlign.InitComboBoxItem();

            // 文字の制御
            this.lblStringControl.Text = "文字の制御";
            this.cboxStringControl.InitComboBoxItem();
        }

        /// <summary>
        /// CPrintFontSettingControlで使用されているすべてのリソースを破棄します
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components field may be null, so it is checked before release, and it is
            // released only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs in both paths, which releases the child controls added to
            // Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 印刷時のフォント設定コントロールの初期化を行います
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFont = new System.Windows.Forms.Label();
            this.cboxFont = new CFontFamilyComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.cboxSize = new CFontSizeComboBox();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.cboxBackColor = new CColorComboBox();
            this.lblHorizontalAlign = new System.Windows.Forms.Label();
            this.lblVerticalAlign = new System.Windows.Forms.Label();
            this.cFontFamilyComboBox1 = new CFontFamilyComboBox();
            this.lblStringControl = new System.Windows.Forms.Label();
            this.cboxStringControl = new CStringControlComboBox();
            this.cboxVerticalAlign = new CVerticalAlignComboBox();
            this.cboxHorizontalAlign = new CHorizontalAlignComboBox();
            this.cSelOption1 = new CSelOption();
            this.cSelOption2 = new CSelOption();
            this.cSelOption3 = new CSelOption();
            this.SuspendLayout();
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(31, 7);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(52, 15);
            this.lblFont.TabIndex = 0;
            this.lblFont.Text = "フォント：";
            // 
            // cboxFont
            // 
            this.cboxFont.DropDownHeight = 200;
            this.cboxFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFont.DropDownWidth = 200;
            this.cboxFont.FormattingEnabled = true;
            this.cboxFont.IntegralHeight = false;
            this.cboxFont.Location = new System.Drawing.Point(81, 4);
            this.cboxFont.Name = "cboxFont";
            this.cboxFont.SelectedFontFamily = "";
            this.cboxFont.Size = new System.Drawing.Size(140, 23);
            this.cboxFont.TabIndex = 1;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(233, 7);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(48, 15);
            this.lblSize.TabIndex = 2;
            this.lblSize.Text = "サイズ：";
            // 
            // cboxSize
            // 
            this.cboxSize.FormattingEnabled = true;
            this.cboxSize.Location = new System.Drawing.Point(279, 4);
            this.cboxSize.Name = "cboxSize";
            this.cboxSize.SelectedFontSize = double.Parse("9");
            this.cboxSize.Size = new System.Drawing.Size(50, 23);
            this.cboxSize.TabIndex = 3;
            this.cboxSize.Text = "9";
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Location = new System.Drawing.Point(340, 7);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(55, 15);
            this.lblBackColor.TabIndex = 4;
            this.lblBackColor.Text = "背景色：";
            // 
            // cboxBackColor
            // 
            this.cboxBackColor.DefaultColor = System.Drawing.Color.Black;
            this.cboxBackColor.Location = new System.Drawing.Point(393, 3);
            this.cboxBackColor.Name = "cboxBackColor";
            this.cboxBackColor.NonColor = false;
            this.cboxBackColor.NonColorText = "";
            this.cboxBackColor.SelectedColor = System.Drawing.Color.Black;
            this.cboxBackColor.SelectedFlag = false;
            this.cboxBackColor.Size = new System.Drawing.Size(103, 23);
            this.cboxBackColor.TabIndex = 5;
            this.cboxBackColor.WindowTitle = "ボタン色";
            // 
            // lblHorizontalAlign
            // 
            this.lblHorizontalAlign.AutoSize = true;
            this.lblHorizontalAlign.Location = new System.Drawing.Point(28, 37);
            this.lblHorizontalAlign.Name = "lblHorizontalAlign";
            this.lblHorizontalAlign.Size = new System.Drawing.Size(55, 15);
            this.lblHorizontalAlign.TabIndex = 6;
            this.lblHorizontalAlign.Text = "横配置：";
            // 
            // lblVerticalAlign
            // 
            this.lblVerticalAlign.AutoSize = true;
            this.lblVerticalAlign.Location = new System.Drawing.Point(226, 37);
            this.lblVerticalAlign.Name = "lblVerticalAlign";
            this.lblVerticalAlign.Size = new System.Drawing.Size(55, 15);
            this.lblVerticalAlign.TabIndex = 8;
            this.lblVerticalAlign.Text = "横配置：";
            // 
            // cFontFamilyComboBox1
            // 
            this.cFontFamilyComboBox1.DropDownHeight = 200;
            this.cFontFamilyComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cFontFamilyComboBox1.DropDownWidth = 200;
            this.cFontFamilyComboBox1.FormattingEnabled = true;
            this.cFontFamilyComboBox1.IntegralHeight = false;
            this.cFontFamilyComboBox1.Location = new System.Drawing.Point(58, 4);
            this.cFontFamilyComboBox1.Name = "cFontFamilyComboBox1";
            this.cFontFamilyComboBox1.SelectedFontFamily = "";
            this.cFontFamilyComboBox1.Size = new System.Drawing.Size(120, 20);
            this.cFontFamilyComboBox1.TabIndex = 1;
            // 
            // lblStringControl
            // 
            this.lblStringControl.AutoSize = true;
            this.lblStringControl.Location = new System.Drawing.Point(6, 67);
            this.lblStringControl.Name = "lblStringControl";
            this.lblStringControl.Size = new System.Drawing.Size(77, 15);
            this.lblStringControl.TabIndex = 11;
            this.lblStringControl.Text = "文字の制御：";
            // 
            // cboxStringControl
            // 
            this.cboxStringControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxStringControl.FormattingEnabled = true;
            this.cboxStringControl.Location = new System.Drawing.Point(81, 64);
            this.cboxStringControl.Name = "cboxStringControl";
            this.cboxStringControl.Size = new System.Drawing.Size(140, 23);
            this.cboxStringControl.TabIndex = 12;
            // 
            // cboxVerticalAlign
            // 
            this.cboxVerticalAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxVerticalAlign.FormattingEnabled = true;
            this.cboxVerticalAlign.Location = new System.Drawing.Point(279, 34);
            this.cboxVerticalAlign.Name = "cboxVerticalAlign";
            this.cboxVerticalAlign.Size = new System.Drawing.Size(140, 23);
            this.cboxVerticalAlign.TabIndex = 9;
            // 
            // cboxHorizontalAlign
            // 
            this.cboxHorizontalAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxHorizontalAlign.FormattingEnabled = true;
            this.cboxHorizontalAlign.Location = new System.Drawing.Point(81, 34);
            this.cboxHorizontalAlign.Name = "cboxHorizontalAlign";
            this.cboxHorizontalAlign.Size = new System.Drawing.Size(140, 23);
            this.cboxHorizontalAlign.TabIndex = 7;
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
            // cSelOption3
            // 
            this.cSelOption3.AutoSize = true;
            this.cSelOption3.Location = new System.Drawing.Point(3, 50);
            this.cSelOption3.Name = "cSelOption3";
            this.cSelOption3.Size = new System.Drawing.Size(62, 16);
            this.cSelOption3.TabIndex = 2;
            this.cSelOption3.Text = "Option3";
            this.cSelOption3.Value = 3;
            // 
            // CPrintFontSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.cboxStringControl);
            this.Controls.Add(this.lblStringControl);
            this.Controls.Add(this.cboxVerticalAlign);
            this.Controls.Add(this.lblVerticalAlign);
            this.Controls.Add(this.cboxHorizontalAlign);
            this.Controls.Add(this.lblHorizontalAlign);
            this.Controls.Add(this.cboxBackColor);
            this.Controls.Add(this.lblBackColor);
            this.Controls.Add(this.cboxSize);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.cboxFont);
            this.Controls.Add(this.lblFont);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CPrintFontSettingControl";
            this.Size = new System.Drawing.Size(501, 88);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
