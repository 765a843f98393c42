using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRAVAVEX.DorriNia;

namespace DRAVAVEX.DorriNia
{
    partial class BravoNorBarSettingDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates a components container, so it stays null and this
            // check prevents a null dereference.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOutline = new System.Windows.Forms.Label();
            this.cmbSelScreen = new System.Windows.Forms.ComboBox();
            this.cmbSelToolBar = new System.Windows.Forms.ComboBox();
            this.lblSelToolBar = new System.Windows.Forms.Label();
            this.lblSelScreen = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.clvSelFunctionBtn = new CCustomListView();
            this.clvDefFunctionBtn = new CCustomListView();
            this.SuspendLayout();
            // 
            // lblOutline
            // 
            this.lblOutline.AutoSize = true;
            this.lblOutline.Location = new System.Drawing.Point(12, 9);
            this.lblOutline.Name = "lblOutline";
            this.lblOutline.Size = new System.Drawing.Size(76, 15);
            this.lblOutline.TabIndex = 0;
            this.lblOutline.Text = "ダイアログ説明";
            // 
            // cmbSelScreen
            // 
            this.cmbSelScreen.FormattingEnabled = true;
            this.cmbSelScreen.Location = new System.Drawing.Point(14, 55);
            this.cmbSelScreen.Name = "cmbSelScreen";
            this.cmbSelScreen.Size = new System.Drawing.Size(187, 23);
            this.cmbSelScreen.TabIndex = 2;
            // 
            // cmbSelToolBar
            // 
            this.cmbSelToolBar.FormattingEnabled = true;
            this.cmbSelToolBar.Location = new System.Drawing.Point(299, 55);
            this.cmbSelToolBar.Name = "cmbSelToolBar";
            this.cmbSelToolBar.Size = new System.Drawing.Size(187, 23);
            this.cmbSelToolBar.TabIndex = 4;
            // 
            // lblSelToolBar
            // 
            this.lblSelToolBar.AutoSize = true;
            this.lblSelToolBar.Location = new System.Drawing.Point(297, 40);
            this.lblSelToolBar.Name = "lblSelToolBar";
            this.lblSelToolBar.Size = new System.Drawing.Size(90, 15);
            this.lblSelToolBar.TabIndex = 3;
            this.lblSelToolBar.Text = "ツールバーの選択";
            // 
            // lblSelScreen
            // 
            this.lblSelScreen.AutoSize = true;
            this.lblSelScreen.Location = new System.Drawing.Point(12, 40);
            this.lblSelScreen.Name = "lblSelScreen";
            this.lblSelScreen.Size = new System.Drawing.Size(65, 15);
            this.lblSelScreen.TabIndex = 1;
            this.lblSelScreen.Text = "画面の選択";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(207, 326);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(86, 23);
            this.btnClear.TabIndex = 9;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(207, 218);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(86, 23);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "<< 削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(207, 189);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(86, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "追加 >>";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(492, 218);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(30, 23);
            this.btnDown.TabIndex = 12;
            this.btnDown.Text = "▼";
            this.btnDown.UseVisualStyleBackColor = true;
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(492, 189);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(30, 23);
            this.btnUp.TabIndex = 11;
            this.btnUp.Text = "▲";
            this.btnUp.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(436, 355);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(344, 355);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 20;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(207, 297);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(86, 23);
            this.btnDefault.TabIndex = 8;
            this.btnDefault.Text = "初期値に戻す";
            this.btnDefault.UseVisualStyleBackColor = true;
            // 
            // clvSelFunctionBtn
            // 
            this.clvSelFunctionBtn.HideSelection = false;
            this.clvSelFunctionBtn.Location = new System.Drawing.Point(299, 90);
            this.clvSelFunctionBtn.Name = "clvSelFunctionBtn";
            this.clvSelFunctionBtn.Size = new System.Drawing.Size(187, 259);
            this.clvSelFunctionBtn.TabIndex = 10;
            this.clvSelFunctionBtn.UseCompatibleStateImageBehavior = false;
            this.clvSelFunctionBtn.View = System.Windows.Forms.View.Details;
            // 
            // clvDefFunctionBtn
            // 
            this.clvDefFunctionBtn.HideSelection = false;
            this.clvDefFunctionBtn.Location = new System.Drawing.Point(14, 90);
            this.clvDefFunctionBtn.Name = "clvDefFunctionBtn";
            this.clvDefFunctionBtn.Size = new System.Drawing.Size(187, 259);
            this.clvDefFunctionBtn.TabIndex = 5;
            this.clvDefFunctionBtn.UseCompatibleStateImageBehavior = false;
            this.clvDefFunctionBtn.View = System.Windows.Forms.View.Details;
            // 
            // BravoNorBarSettingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 390);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.clvSelFunctionBtn);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblSelScreen);
            this.Controls.Add(this.lblSelToolBar);
            this.Controls.Add(this.cmbSelToolBar);
            this.Controls.Add(this.cmbSelScreen);
            this.Controls.Add(this.clvDefFunctionBtn);
            this.Controls.Add(this.lblOutline);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "BravoNorBarSettingDlg";
            this.Text = "CActionFrm_ToolBarSetting";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.BravoNorBarSettingDlg_HelpButtonClicked);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblOutline;
        /// <summary>
        /// These lists are filled through the virtual mode set up in InitControl, not through the
        /// designer.
        /// </summary>
        private CCustomListView clvDefFunctionBtn;
        private System.Windows.Forms.ComboBox cmbSelScreen;
        private System.Windows.Forms.ComboBox cmbSelToolBar;
        private System.Windows.Forms.Label lblSelToolBar;
        private System.Windows.Forms.Label lblSelScreen;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private CCustomListView clvSelFunctionBtn;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDefault;
    }
}
