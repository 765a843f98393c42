/*
 * Provides a single-row panel for choosing the type, color and width (in mm) of a printed line.
 * InitializeComponent creates and positions the child controls and subscribes the Load handler.
 * The type and width lists are filled only when Load fires, so they stay empty until the control
 * is first shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 印刷時の線情報の設定を行うコントロールクラスです
    /// </summary>
    public class CPrintLineSettingControl : UserControl
    {
        #region Components

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblLineType;
        private CLineTypeComboBox cboxType;
        private System.Windows.Forms.Label lblColor;
        private CColorComboBox cboxColor;
        private System.Windows.Forms.Label lblWidth;
        private CLineWidthComboBox cboxWidth;
        private System.Windows.Forms.Label lblMM;

        #endregion

        /// <summary>
        /// 印刷時の線情報の設定コントロールの新しいインスタンスを初期化します
        /// </summary>
        public CPrintLineSettingControl()
        {
            // This call also wires CPrintLineSettingControl_Load, and the item lists depend on
            // that handler.
            InitializeComponent();
        }

        /// <summary>
        /// ロード時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CPrintLineSettingControl_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor. The color box gets no item load here
            // and keeps the Black selection set in InitializeComponent.
            this.cboxType.InitComboBoxItem();
            this.cboxWidth.InitComboBoxItem();
        }

        /// <summary>
        /// CPrintLineSettingControlで使用されているすべてのリソースを破棄します
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 印刷時の線情報の設定コントロールの初期化を行います
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLineType = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.cboxColor = new CColorComboBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.cboxWidth = new CLineWidthComboBox();
            this.cboxType = new CLineTypeComboBox();
            this.lblMM = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLineType
            // 
            this.lblLineType.AutoSize = true;
            this.lblLineType.Location = new System.Drawing.Point(5, 7);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(43, 15);
            this.lblLineType.TabIndex = 0;
            this.lblLineType.Text = "線種：";
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(183, 7);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(43, 15);
            this.lblColor.TabIndex = 2;
            this.lblColor.Text = "線色：";
            // 
            // cboxColor
            // 
            this.cboxColor.DefaultColor = System.Drawing.Color.Black;
            this.cboxColor.Location = new System.Drawing.Point(224, 4);
            this.cboxColor.Name = "cboxColor";
            this.cboxColor.NonColor = false;
            this.cboxColor.NonColorText = "";
            this.cboxColor.SelectedColor = System.Drawing.Color.Black;
            this.cboxColor.SelectedFlag = false;
            this.cboxColor.Size = new System.Drawing.Size(103, 23);
            this.cboxColor.TabIndex = 3;
            this.cboxColor.WindowTitle = "ボタン色";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(358, 7);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(43, 15);
            this.lblWidth.TabIndex = 4;
            this.lblWidth.Text = "線幅：";
            // 
            // cboxWidth
            // 
            this.cboxWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxWidth.FormattingEnabled = true;
            this.cboxWidth.Location = new System.Drawing.Point(399, 4);
            this.cboxWidth.Name = "cboxWidth";
            this.cboxWidth.Size = new System.Drawing.Size(60, 23);
            this.cboxWidth.TabIndex = 5;
            // 
            // cboxType
            // 
            this.cboxType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxType.FormattingEnabled = true;
            this.cboxType.Location = new System.Drawing.Point(46, 4);
            this.cboxType.Name = "cboxType";
            this.cboxType.Size = new System.Drawing.Size(121, 24);
            this.cboxType.TabIndex = 1;
            // 
            // lblMM
            // 
            this.lblMM.AutoSize = true;
            this.lblMM.Location = new System.Drawing.Point(465, 7);
            this.lblMM.Name = "lblMM";
            this.lblMM.Size = new System.Drawing.Size(31, 15);
            this.lblMM.TabIndex = 6;
            this.lblMM.Text = "mm";
            // 
            // CPrintLineSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblMM);
            this.Controls.Add(this.cboxWidth);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.cboxColor);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.cboxType);
            this.Controls.Add(this.lblLineType);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CPrintLineSettingControl";
            this.Size = new System.Drawing.Size(529, 30);
            this.Load += new System.EventHandler(this.CPrintLineSettingControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
