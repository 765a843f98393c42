namespace DRAVAVEX.DorriNia
{
    partial class CWSideBar
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabpNum = new System.Windows.Forms.TabPage();
            this.tabpItem = new System.Windows.Forms.TabPage();
            this.tabpItemForPie = new System.Windows.Forms.TabPage();
            this.imageListTabPage = new System.Windows.Forms.ImageList(this.components);
            this.panelHint = new System.Windows.Forms.Panel();
            this.labelHint = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tabMain.SuspendLayout();
            this.panelHint.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabpNum);
            this.tabMain.Controls.Add(this.tabpItem);
            this.tabMain.Controls.Add(this.tabpItemForPie);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ImageList = this.imageListTabPage;
            this.tabMain.ItemSize = new System.Drawing.Size(42, 25);
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Multiline = true;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(392, 313);
            this.tabMain.TabIndex = 0;
            // 
            // tabpNum
            // 
            this.tabpNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(217)))), ((int)(((byte)(197)))));
            this.tabpNum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabpNum.Location = new System.Drawing.Point(4, 29);
            this.tabpNum.Name = "tabpNum";
            this.tabpNum.Padding = new System.Windows.Forms.Padding(3);
            this.tabpNum.Size = new System.Drawing.Size(384, 280);
            this.tabpNum.TabIndex = 0;
            this.tabpNum.Text = "数値切替";
            // 
            // tabpItem
            // 
            this.tabpItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(223)))), ((int)(((byte)(245)))));
            this.tabpItem.Location = new System.Drawing.Point(4, 29);
            this.tabpItem.Name = "tabpItem";
            this.tabpItem.Padding = new System.Windows.Forms.Padding(3);
            this.tabpItem.Size = new System.Drawing.Size(384, 280);
            this.tabpItem.TabIndex = 1;
            this.tabpItem.Text = "項目切替";
            // 
            // tabpItemForPie
            // 
            this.tabpItemForPie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(223)))), ((int)(((byte)(245)))));
            this.tabpItemForPie.Location = new System.Drawing.Point(4, 29);
            this.tabpItemForPie.Name = "tabpItemForPie";
            this.tabpItemForPie.Padding = new System.Windows.Forms.Padding(3);
            this.tabpItemForPie.Size = new System.Drawing.Size(384, 280);
            this.tabpItemForPie.TabIndex = 4;
            this.tabpItemForPie.Text = "グラフ切替";
            // 
            // imageListTabPage
            // 
            this.imageListTabPage.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListTabPage.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListTabPage.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelHint
            // 
            this.panelHint.Controls.Add(this.labelHint);
            this.panelHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHint.Location = new System.Drawing.Point(0, 0);
            this.panelHint.Name = "panelHint";
            this.panelHint.Size = new System.Drawing.Size(392, 75);
            this.panelHint.TabIndex = 1;
            // 
            // labelHint
            // 
            this.labelHint.AutoSize = true;
            this.labelHint.Location = new System.Drawing.Point(13, 17);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(69, 15);
            this.labelHint.TabIndex = 0;
            this.labelHint.Text = "いろいろ情報";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabMain);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 75);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(392, 313);
            this.panelMain.TabIndex = 2;
            // 
            // CWSideBar
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelHint);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CWSideBar";
            this.Size = new System.Drawing.Size(392, 388);
            this.Resize += new System.EventHandler(this.CSideBar_Resize);
            this.tabMain.ResumeLayout(false);
            this.panelHint.ResumeLayout(false);
            this.panelHint.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabpNum;
        private System.Windows.Forms.TabPage tabpItem;
        private System.Windows.Forms.TabPage tabpItemForPie;
        private System.Windows.Forms.ImageList imageListTabPage;
        private System.Windows.Forms.Panel panelHint;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label labelHint;
    }
}
