namespace DRAVAVEX.DorriNia
{
    partial class CHeaderSettingPanalControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHeaderSettingPanalControl));
            this.lblDateType = new System.Windows.Forms.Label();
            this.opnlDateType = new DRAVAVEX.DorriNia.COptionPanel();
            this.opDateType3 = new DRAVAVEX.DorriNia.CSelOption();
            this.opDateType2 = new DRAVAVEX.DorriNia.CSelOption();
            this.opDateType1 = new DRAVAVEX.DorriNia.CSelOption();
            this.lblTimeType = new System.Windows.Forms.Label();
            this.opnlTimeType = new DRAVAVEX.DorriNia.COptionPanel();
            this.opTimeType3 = new DRAVAVEX.DorriNia.CSelOption();
            this.opTimeType2 = new DRAVAVEX.DorriNia.CSelOption();
            this.opTimeType1 = new DRAVAVEX.DorriNia.CSelOption();
            this.lblTargetPage = new System.Windows.Forms.Label();
            this.opnlTargetPage = new DRAVAVEX.DorriNia.COptionPanel();
            this.opTargetPage3 = new DRAVAVEX.DorriNia.CSelOption();
            this.opTargetPage2 = new DRAVAVEX.DorriNia.CSelOption();
            this.opTargetPage1 = new DRAVAVEX.DorriNia.CSelOption();
            this.tcHeader = new DRAVAVEX.DorriNia.CCustomTabControl();
            this.tpHeaderStart = new System.Windows.Forms.TabPage();
            this.tpHeaderMiddle = new System.Windows.Forms.TabPage();
            this.tpHeaderEnd = new System.Windows.Forms.TabPage();
            this.hicHeaderStartPageRight = new DRAVAVEX.DorriNia.CHeaderItemControl();
            this.hicHeaderStartPageLeft = new DRAVAVEX.DorriNia.CHeaderItemControl();
            this.hicHeaderStartPageCenter = new DRAVAVEX.DorriNia.CHeaderItemControl();
            this.hicHeaderMiddlePageRight = new DRAVAVEX.DorriNia.CHeaderItemControl();
            this.hicHeaderMiddlePageLeft = new DRAVAVEX.DorriNia.CHeaderItemControl();
            this.hicHeaderMiddlePageCenter = new DRAVAVEX.DorriNia.CHeaderItemControl();
            this.hicHeaderEndPageRight = new DRAVAVEX.DorriNia.CHeaderItemControl();
            this.hicHeaderEndPageLeft = new DRAVAVEX.DorriNia.CHeaderItemControl();
            this.hicHeaderEndPageCenter = new DRAVAVEX.DorriNia.CHeaderItemControl();
            this.cHeaderItemControl1 = new DRAVAVEX.DorriNia.CHeaderItemControl();
            this.cHeaderItemControl2 = new DRAVAVEX.DorriNia.CHeaderItemControl();
            this.cHeaderItemControl3 = new DRAVAVEX.DorriNia.CHeaderItemControl();
            ((System.ComponentModel.ISupportInitialize)(this.opnlDateType)).BeginInit();
            this.opnlDateType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlTimeType)).BeginInit();
            this.opnlTimeType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlTargetPage)).BeginInit();
            this.opnlTargetPage.SuspendLayout();
            this.tcHeader.SuspendLayout();
            this.tpHeaderStart.SuspendLayout();
            this.tpHeaderMiddle.SuspendLayout();
            this.tpHeaderEnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDateType
            // 
            this.lblDateType.Location = new System.Drawing.Point(16, 337);
            this.lblDateType.Name = "lblDateType";
            this.lblDateType.Size = new System.Drawing.Size(80, 14);
            this.lblDateType.TabIndex = 3;
            this.lblDateType.Text = "日付タイプ：";
            this.lblDateType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opnlDateType
            // 
            this.opnlDateType.Controls.Add(this.opDateType3);
            this.opnlDateType.Controls.Add(this.opDateType2);
            this.opnlDateType.Controls.Add(this.opDateType1);
            this.opnlDateType.Location = new System.Drawing.Point(110, 332);
            this.opnlDateType.Name = "opnlDateType";
            this.opnlDateType.Size = new System.Drawing.Size(401, 24);
            this.opnlDateType.TabIndex = 4;
            this.opnlDateType.TabStop = true;
            this.opnlDateType.Value = 0;
            // 
            // opDateType3
            // 
            this.opDateType3.AutoSize = true;
            this.opDateType3.Location = new System.Drawing.Point(240, 5);
            this.opDateType3.Name = "opDateType3";
            this.opDateType3.Size = new System.Drawing.Size(139, 19);
            this.opDateType3.TabIndex = 2;
            this.opDateType3.Text = "平成YY年MM月DD日";
            this.opDateType3.Value = 3;
            // 
            // opDateType2
            // 
            this.opDateType2.AutoSize = true;
            this.opDateType2.Location = new System.Drawing.Point(113, 5);
            this.opDateType2.Name = "opDateType2";
            this.opDateType2.Size = new System.Drawing.Size(131, 19);
            this.opDateType2.TabIndex = 1;
            this.opDateType2.Text = "YYYY年MM月DD日";
            this.opDateType2.Value = 2;
            // 
            // opDateType1
            // 
            this.opDateType1.AutoSize = true;
            this.opDateType1.Location = new System.Drawing.Point(10, 5);
            this.opDateType1.Name = "opDateType1";
            this.opDateType1.Size = new System.Drawing.Size(105, 19);
            this.opDateType1.TabIndex = 0;
            this.opDateType1.TabStop = true;
            this.opDateType1.Text = "YYYY/MM/DD";
            this.opDateType1.Value = 1;
            // 
            // lblTimeType
            // 
            this.lblTimeType.Location = new System.Drawing.Point(25, 362);
            this.lblTimeType.Name = "lblTimeType";
            this.lblTimeType.Size = new System.Drawing.Size(71, 14);
            this.lblTimeType.TabIndex = 5;
            this.lblTimeType.Text = "時刻タイプ：";
            this.lblTimeType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opnlTimeType
            // 
            this.opnlTimeType.Controls.Add(this.opTimeType3);
            this.opnlTimeType.Controls.Add(this.opTimeType2);
            this.opnlTimeType.Controls.Add(this.opTimeType1);
            this.opnlTimeType.Location = new System.Drawing.Point(110, 357);
            this.opnlTimeType.Name = "opnlTimeType";
            this.opnlTimeType.Size = new System.Drawing.Size(344, 27);
            this.opnlTimeType.TabIndex = 6;
            this.opnlTimeType.TabStop = true;
            this.opnlTimeType.Value = 0;
            // 
            // opTimeType3
            // 
            this.opTimeType3.AutoSize = true;
            this.opTimeType3.Location = new System.Drawing.Point(199, 5);
            this.opTimeType3.Name = "opTimeType3";
            this.opTimeType3.Size = new System.Drawing.Size(138, 19);
            this.opTimeType3.TabIndex = 2;
            this.opTimeType3.Text = "12時間制(午前/午後)";
            this.opTimeType3.Value = 3;
            // 
            // opTimeType2
            // 
            this.opTimeType2.AutoSize = true;
            this.opTimeType2.Location = new System.Drawing.Point(75, 5);
            this.opTimeType2.Name = "opTimeType2";
            this.opTimeType2.Size = new System.Drawing.Size(125, 19);
            this.opTimeType2.TabIndex = 1;
            this.opTimeType2.Text = "12時間制(AM/PM)";
            this.opTimeType2.Value = 2;
            // 
            // opTimeType1
            // 
            this.opTimeType1.AutoSize = true;
            this.opTimeType1.Location = new System.Drawing.Point(10, 5);
            this.opTimeType1.Name = "opTimeType1";
            this.opTimeType1.Size = new System.Drawing.Size(63, 19);
            this.opTimeType1.TabIndex = 0;
            this.opTimeType1.TabStop = true;
            this.opTimeType1.Text = "24時間";
            this.opTimeType1.Value = 1;
            // 
            // lblTargetPage
            // 
            this.lblTargetPage.Location = new System.Drawing.Point(8, 6);
            this.lblTargetPage.Name = "lblTargetPage";
            this.lblTargetPage.Size = new System.Drawing.Size(100, 13);
            this.lblTargetPage.TabIndex = 0;
            this.lblTargetPage.Text = "出力ページの指定：";
            this.lblTargetPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // opnlTargetPage
            // 
            this.opnlTargetPage.Controls.Add(this.opTargetPage3);
            this.opnlTargetPage.Controls.Add(this.opTargetPage2);
            this.opnlTargetPage.Controls.Add(this.opTargetPage1);
            this.opnlTargetPage.Location = new System.Drawing.Point(122, -1);
            this.opnlTargetPage.Name = "opnlTargetPage";
            this.opnlTargetPage.Size = new System.Drawing.Size(490, 23);
            this.opnlTargetPage.TabIndex = 1;
            this.opnlTargetPage.TabStop = true;
            this.opnlTargetPage.Value = 0;
            this.opnlTargetPage.ValueChanged += new System.EventHandler(this.opnlTargetPage_ValueChanged);
            // 
            // opTargetPage3
            // 
            this.opTargetPage3.AutoSize = true;
            this.opTargetPage3.Location = new System.Drawing.Point(338, 5);
            this.opTargetPage3.Name = "opTargetPage3";
            this.opTargetPage3.Size = new System.Drawing.Size(119, 19);
            this.opTargetPage3.TabIndex = 2;
            this.opTargetPage3.Text = "ページ別に設定する";
            this.opTargetPage3.Value = 2;
            // 
            // opTargetPage2
            // 
            this.opTargetPage2.AutoSize = true;
            this.opTargetPage2.Location = new System.Drawing.Point(154, 5);
            this.opTargetPage2.Name = "opTargetPage2";
            this.opTargetPage2.Size = new System.Drawing.Size(181, 19);
            this.opTargetPage2.TabIndex = 1;
            this.opTargetPage2.Text = "2ページ目以降は同じ指定にする";
            this.opTargetPage2.Value = 1;
            // 
            // opTargetPage1
            // 
            this.opTargetPage1.AutoSize = true;
            this.opTargetPage1.Checked = true;
            this.opTargetPage1.Location = new System.Drawing.Point(10, 5);
            this.opTargetPage1.Name = "opTargetPage1";
            this.opTargetPage1.Size = new System.Drawing.Size(140, 19);
            this.opTargetPage1.TabIndex = 0;
            this.opTargetPage1.TabStop = true;
            this.opTargetPage1.Text = "全ページ同じ指定にする";
            this.opTargetPage1.Value = 0;
            // 
            // tcHeader
            // 
            this.tcHeader.Controls.Add(this.tpHeaderStart);
            this.tcHeader.Controls.Add(this.tpHeaderMiddle);
            this.tcHeader.Controls.Add(this.tpHeaderEnd);
            this.tcHeader.Location = new System.Drawing.Point(8, 23);
            this.tcHeader.Name = "tcHeader";
            this.tcHeader.SelectedIndex = 0;
            this.tcHeader.Size = new System.Drawing.Size(671, 305);
            this.tcHeader.TabIndex = 2;
            // 
            // tpHeaderStart
            // 
            this.tpHeaderStart.Controls.Add(this.hicHeaderStartPageRight);
            this.tpHeaderStart.Controls.Add(this.hicHeaderStartPageLeft);
            this.tpHeaderStart.Controls.Add(this.hicHeaderStartPageCenter);
            this.tpHeaderStart.Location = new System.Drawing.Point(4, 24);
            this.tpHeaderStart.Name = "tpHeaderStart";
            this.tpHeaderStart.Padding = new System.Windows.Forms.Padding(3);
            this.tpHeaderStart.Size = new System.Drawing.Size(663, 277);
            this.tpHeaderStart.TabIndex = 0;
            this.tpHeaderStart.Text = "先頭ページ";
            this.tpHeaderStart.UseVisualStyleBackColor = true;
            // 
            // tpHeaderMiddle
            // 
            this.tpHeaderMiddle.Controls.Add(this.hicHeaderMiddlePageRight);
            this.tpHeaderMiddle.Controls.Add(this.hicHeaderMiddlePageLeft);
            this.tpHeaderMiddle.Controls.Add(this.hicHeaderMiddlePageCenter);
            this.tpHeaderMiddle.Location = new System.Drawing.Point(4, 24);
            this.tpHeaderMiddle.Name = "tpHeaderMiddle";
            this.tpHeaderMiddle.Padding = new System.Windows.Forms.Padding(3);
            this.tpHeaderMiddle.Size = new System.Drawing.Size(663, 277);
            this.tpHeaderMiddle.TabIndex = 1;
            this.tpHeaderMiddle.Text = "途中ページ";
            this.tpHeaderMiddle.UseVisualStyleBackColor = true;
            // 
            // tpHeaderEnd
            // 
            this.tpHeaderEnd.Controls.Add(this.hicHeaderEndPageRight);
            this.tpHeaderEnd.Controls.Add(this.hicHeaderEndPageLeft);
            this.tpHeaderEnd.Controls.Add(this.hicHeaderEndPageCenter);
            this.tpHeaderEnd.Location = new System.Drawing.Point(4, 24);
            this.tpHeaderEnd.Name = "tpHeaderEnd";
            this.tpHeaderEnd.Padding = new System.Windows.Forms.Padding(3);
            this.tpHeaderEnd.Size = new System.Drawing.Size(663, 277);
            this.tpHeaderEnd.TabIndex = 2;
            this.tpHeaderEnd.Text = "最終ページ";
            this.tpHeaderEnd.UseVisualStyleBackColor = true;
            // 
            // hicHeaderStartPageRight
            // 
            this.hicHeaderStartPageRight.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hicHeaderStartPageRight.FontName = "Meiryo UI";
            this.hicHeaderStartPageRight.FontSize = 9F;
            this.hicHeaderStartPageRight.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("hicHeaderStartPageRight.HeaderList")));
            this.hicHeaderStartPageRight.Location = new System.Drawing.Point(448, 3);
            this.hicHeaderStartPageRight.Name = "hicHeaderStartPageRight";
            this.hicHeaderStartPageRight.Size = new System.Drawing.Size(210, 272);
            this.hicHeaderStartPageRight.TabIndex = 2;
            // 
            // hicHeaderStartPageLeft
            // 
            this.hicHeaderStartPageLeft.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hicHeaderStartPageLeft.FontName = "Meiryo UI";
            this.hicHeaderStartPageLeft.FontSize = 9F;
            this.hicHeaderStartPageLeft.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("hicHeaderStartPageLeft.HeaderList")));
            this.hicHeaderStartPageLeft.Location = new System.Drawing.Point(4, 3);
            this.hicHeaderStartPageLeft.Name = "hicHeaderStartPageLeft";
            this.hicHeaderStartPageLeft.Size = new System.Drawing.Size(210, 272);
            this.hicHeaderStartPageLeft.TabIndex = 0;
            // 
            // hicHeaderStartPageCenter
            // 
            this.hicHeaderStartPageCenter.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hicHeaderStartPageCenter.FontName = "Meiryo UI";
            this.hicHeaderStartPageCenter.FontSize = 9F;
            this.hicHeaderStartPageCenter.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("hicHeaderStartPageCenter.HeaderList")));
            this.hicHeaderStartPageCenter.Location = new System.Drawing.Point(224, 3);
            this.hicHeaderStartPageCenter.Name = "hicHeaderStartPageCenter";
            this.hicHeaderStartPageCenter.Size = new System.Drawing.Size(210, 272);
            this.hicHeaderStartPageCenter.TabIndex = 1;
            // 
            // hicHeaderMiddlePageRight
            // 
            this.hicHeaderMiddlePageRight.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hicHeaderMiddlePageRight.FontName = "Meiryo UI";
            this.hicHeaderMiddlePageRight.FontSize = 9F;
            this.hicHeaderMiddlePageRight.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("hicHeaderMiddlePageRight.HeaderList")));
            this.hicHeaderMiddlePageRight.Location = new System.Drawing.Point(448, 3);
            this.hicHeaderMiddlePageRight.Name = "hicHeaderMiddlePageRight";
            this.hicHeaderMiddlePageRight.Size = new System.Drawing.Size(210, 272);
            this.hicHeaderMiddlePageRight.TabIndex = 5;
            // 
            // hicHeaderMiddlePageLeft
            // 
            this.hicHeaderMiddlePageLeft.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hicHeaderMiddlePageLeft.FontName = "Meiryo UI";
            this.hicHeaderMiddlePageLeft.FontSize = 9F;
            this.hicHeaderMiddlePageLeft.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("hicHeaderMiddlePageLeft.HeaderList")));
            this.hicHeaderMiddlePageLeft.Location = new System.Drawing.Point(4, 3);
            this.hicHeaderMiddlePageLeft.Name = "hicHeaderMiddlePageLeft";
            this.hicHeaderMiddlePageLeft.Size = new System.Drawing.Size(210, 272);
            this.hicHeaderMiddlePageLeft.TabIndex = 3;
            // 
            // hicHeaderMiddlePageCenter
            // 
            this.hicHeaderMiddlePageCenter.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hicHeaderMiddlePageCenter.FontName = "Meiryo UI";
            this.hicHeaderMiddlePageCenter.FontSize = 9F;
            this.hicHeaderMiddlePageCenter.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("hicHeaderMiddlePageCenter.HeaderList")));
            this.hicHeaderMiddlePageCenter.Location = new System.Drawing.Point(224, 3);
            this.hicHeaderMiddlePageCenter.Name = "hicHeaderMiddlePageCenter";
            this.hicHeaderMiddlePageCenter.Size = new System.Drawing.Size(210, 272);
            this.hicHeaderMiddlePageCenter.TabIndex = 4;
            // 
            // hicHeaderEndPageRight
            // 
            this.hicHeaderEndPageRight.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hicHeaderEndPageRight.FontName = "Meiryo UI";
            this.hicHeaderEndPageRight.FontSize = 9F;
            this.hicHeaderEndPageRight.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("hicHeaderEndPageRight.HeaderList")));
            this.hicHeaderEndPageRight.Location = new System.Drawing.Point(448, 3);
            this.hicHeaderEndPageRight.Name = "hicHeaderEndPageRight";
            this.hicHeaderEndPageRight.Size = new System.Drawing.Size(210, 272);
            this.hicHeaderEndPageRight.TabIndex = 5;
            // 
            // hicHeaderEndPageLeft
            // 
            this.hicHeaderEndPageLeft.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hicHeaderEndPageLeft.FontName = "Meiryo UI";
            this.hicHeaderEndPageLeft.FontSize = 9F;
            this.hicHeaderEndPageLeft.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("hicHeaderEndPageLeft.HeaderList")));
            this.hicHeaderEndPageLeft.Location = new System.Drawing.Point(4, 3);
            this.hicHeaderEndPageLeft.Name = "hicHeaderEndPageLeft";
            this.hicHeaderEndPageLeft.Size = new System.Drawing.Size(210, 272);
            this.hicHeaderEndPageLeft.TabIndex = 3;
            // 
            // hicHeaderEndPageCenter
            // 
            this.hicHeaderEndPageCenter.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hicHeaderEndPageCenter.FontName = "Meiryo UI";
            this.hicHeaderEndPageCenter.FontSize = 9F;
            this.hicHeaderEndPageCenter.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("hicHeaderEndPageCenter.HeaderList")));
            this.hicHeaderEndPageCenter.Location = new System.Drawing.Point(224, 3);
            this.hicHeaderEndPageCenter.Name = "hicHeaderEndPageCenter";
            this.hicHeaderEndPageCenter.Size = new System.Drawing.Size(210, 272);
            this.hicHeaderEndPageCenter.TabIndex = 4;
            // 
            // cHeaderItemControl1
            // 
            this.cHeaderItemControl1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cHeaderItemControl1.FontName = "Meiryo UI";
            this.cHeaderItemControl1.FontSize = 9F;
            this.cHeaderItemControl1.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("cHeaderItemControl1.HeaderList")));
            this.cHeaderItemControl1.Location = new System.Drawing.Point(447, 5);
            this.cHeaderItemControl1.Name = "cHeaderItemControl1";
            this.cHeaderItemControl1.Size = new System.Drawing.Size(210, 272);
            this.cHeaderItemControl1.TabIndex = 5;
            // 
            // cHeaderItemControl2
            // 
            this.cHeaderItemControl2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cHeaderItemControl2.FontName = "Meiryo UI";
            this.cHeaderItemControl2.FontSize = 9F;
            this.cHeaderItemControl2.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("cHeaderItemControl2.HeaderList")));
            this.cHeaderItemControl2.Location = new System.Drawing.Point(3, 5);
            this.cHeaderItemControl2.Name = "cHeaderItemControl2";
            this.cHeaderItemControl2.Size = new System.Drawing.Size(210, 272);
            this.cHeaderItemControl2.TabIndex = 4;
            // 
            // cHeaderItemControl3
            // 
            this.cHeaderItemControl3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cHeaderItemControl3.FontName = "Meiryo UI";
            this.cHeaderItemControl3.FontSize = 9F;
            this.cHeaderItemControl3.HeaderList = ((System.Collections.Generic.List<string>)(resources.GetObject("cHeaderItemControl3.HeaderList")));
            this.cHeaderItemControl3.Location = new System.Drawing.Point(223, 5);
            this.cHeaderItemControl3.Name = "cHeaderItemControl3";
            this.cHeaderItemControl3.Size = new System.Drawing.Size(210, 272);
            this.cHeaderItemControl3.TabIndex = 3;
            // 
            // CHeaderSettingPanalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblDateType);
            this.Controls.Add(this.opnlDateType);
            this.Controls.Add(this.lblTimeType);
            this.Controls.Add(this.opnlTimeType);
            this.Controls.Add(this.lblTargetPage);
            this.Controls.Add(this.opnlTargetPage);
            this.Controls.Add(this.tcHeader);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CHeaderSettingPanalControl";
            this.Size = new System.Drawing.Size(682, 385);
            this.Load += new System.EventHandler(this.CHeaderSettingPanalControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.opnlDateType)).EndInit();
            this.opnlDateType.ResumeLayout(false);
            this.opnlDateType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlTimeType)).EndInit();
            this.opnlTimeType.ResumeLayout(false);
            this.opnlTimeType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlTargetPage)).EndInit();
            this.opnlTargetPage.ResumeLayout(false);
            this.opnlTargetPage.PerformLayout();
            this.tcHeader.ResumeLayout(false);
            this.tpHeaderStart.ResumeLayout(false);
            this.tpHeaderMiddle.ResumeLayout(false);
            this.tpHeaderEnd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblDateType;
        private DRAVAVEX.DorriNia.COptionPanel opnlDateType;
        private DRAVAVEX.DorriNia.CSelOption opDateType3;
        private DRAVAVEX.DorriNia.CSelOption opDateType2;
        private DRAVAVEX.DorriNia.CSelOption opDateType1;
        private System.Windows.Forms.Label lblTimeType;
        private DRAVAVEX.DorriNia.COptionPanel opnlTimeType;
        private DRAVAVEX.DorriNia.CSelOption opTimeType3;
        private DRAVAVEX.DorriNia.CSelOption opTimeType2;
        private DRAVAVEX.DorriNia.CSelOption opTimeType1;
        private System.Windows.Forms.Label lblTargetPage;
        private DRAVAVEX.DorriNia.COptionPanel opnlTargetPage;
        private DRAVAVEX.DorriNia.CSelOption opTargetPage3;
        private DRAVAVEX.DorriNia.CSelOption opTargetPage2;
        private DRAVAVEX.DorriNia.CSelOption opTargetPage1;
        private DRAVAVEX.DorriNia.CCustomTabControl tcHeader;
        private System.Windows.Forms.TabPage tpHeaderStart;
        private System.Windows.Forms.TabPage tpHeaderMiddle;
        private System.Windows.Forms.TabPage tpHeaderEnd;
        private DRAVAVEX.DorriNia.CHeaderItemControl cHeaderItemControl1;
        private DRAVAVEX.DorriNia.CHeaderItemControl cHeaderItemControl2;
        private DRAVAVEX.DorriNia.CHeaderItemControl cHeaderItemControl3;
        internal DRAVAVEX.DorriNia.CHeaderItemControl hicHeaderStartPageLeft;
        internal DRAVAVEX.DorriNia.CHeaderItemControl hicHeaderStartPageCenter;
        internal DRAVAVEX.DorriNia.CHeaderItemControl hicHeaderStartPageRight;
        internal DRAVAVEX.DorriNia.CHeaderItemControl hicHeaderMiddlePageRight;
        internal DRAVAVEX.DorriNia.CHeaderItemControl hicHeaderMiddlePageLeft;
        internal DRAVAVEX.DorriNia.CHeaderItemControl hicHeaderMiddlePageCenter;
        internal DRAVAVEX.DorriNia.CHeaderItemControl hicHeaderEndPageRight;
        internal DRAVAVEX.DorriNia.CHeaderItemControl hicHeaderEndPageLeft;
        internal DRAVAVEX.DorriNia.CHeaderItemControl hicHeaderEndPageCenter;
    }
}
