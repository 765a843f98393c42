/*
 * Groups options for exporting a single list view to HTML: two check boxes above a nested
 * CListOptionControl, all exposed as internal fields so the owning dialog reads their state
 * directly. On Load it resets the captions, hides the table-scroll box, and stretches the nested
 * control to this control's width.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// リストビュー単一データ用HTMLオプションコントロール
    /// </summary>
    public class CExportListHtmlOptionControl : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// CExportListHtmlOptionControlクラスのコンストラクタ
        /// </summary>
        public CExportListHtmlOptionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkbTableScroll = new System.Windows.Forms.CheckBox();
            this.chkbExcludeSameData = new System.Windows.Forms.CheckBox();
            this.ListOptionControl = new DRAVAVEX.DorriNia.CListOptionControl();
            this.SuspendLayout();
            // 
            // chkbTableScroll
            // 
            this.chkbTableScroll.AutoSize = true;
            this.chkbTableScroll.Location = new System.Drawing.Point(5, 25);
            this.chkbTableScroll.Name = "chkbTableScroll";
            this.chkbTableScroll.Size = new System.Drawing.Size(165, 19);
            this.chkbTableScroll.TabIndex = 1;
            this.chkbTableScroll.Text = "テーブル内スクロール対応する";
            this.chkbTableScroll.UseVisualStyleBackColor = true;
            // 
            // chkbExcludeSameData
            // 
            this.chkbExcludeSameData.AutoSize = true;
            this.chkbExcludeSameData.Location = new System.Drawing.Point(5, 3);
            this.chkbExcludeSameData.Name = "chkbExcludeSameData";
            this.chkbExcludeSameData.Size = new System.Drawing.Size(176, 19);
            this.chkbExcludeSameData.TabIndex = 0;
            this.chkbExcludeSameData.Text = "列項目の重複データを省略する";
            this.chkbExcludeSameData.UseVisualStyleBackColor = true;
            // 
            // ListOptionControl
            // 
            this.ListOptionControl.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ListOptionControl.Location = new System.Drawing.Point(0, 48);
            this.ListOptionControl.Name = "ListOptionControl";
            this.ListOptionControl.Size = new System.Drawing.Size(214, 90);
            this.ListOptionControl.TabIndex = 2;
            // 
            // CExportListHtmlOptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ListOptionControl);
            this.Controls.Add(this.chkbExcludeSameData);
            this.Controls.Add(this.chkbTableScroll);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CExportListHtmlOptionControl";
            this.Size = new System.Drawing.Size(214, 138);
            this.Load += new System.EventHandler(this.CExportListHtmlOptionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        internal CListOptionControl ListOptionControl;
        internal System.Windows.Forms.CheckBox chkbExcludeSameData;
        internal System.Windows.Forms.CheckBox chkbTableScroll;

        private void CExportListHtmlOptionControl_Load(object sender, System.EventArgs e)
        {
            //文字設定
            chkbExcludeSameData.Text = "列項目の重複データを省略する";
            chkbTableScroll.Text = "テーブル内スクロール対応する";
            // Hidden but still created, so code that reads chkbTableScroll.Checked keeps getting a
            // value.
            chkbTableScroll.Visible = false;

            //リスト出力オプションコントロール
            //サイズ
            ListOptionControl.Width = this.ClientRectangle.Width;
            // The width is copied once at Load; the left, top and right anchor then keeps the
            // nested control stretched when this control is resized.
            ListOptionControl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        }
    }

}
