namespace DRAVAVEX.DorriNia
{
    partial class CWMainBase
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            if (m_toolTip != null)
            {
                m_toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelLeftEdge = new System.Windows.Forms.Panel();
            this.panelLeftBottomEdge = new System.Windows.Forms.Panel();
            this.panelTopEdge = new System.Windows.Forms.Panel();
            this.panelLeftTopEdge = new System.Windows.Forms.Panel();
            this.panelClose = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.PictureBox();
            this.toolTipClose = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipHideBar = new System.Windows.Forms.ToolTip(this.components);
            this.panelTopBar = new System.Windows.Forms.Panel();
            this.panelMenuBase = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonChartSpec = new System.Windows.Forms.ToolStripButton();
            this.toolBottunAnnotation = new System.Windows.Forms.ToolStripButton();
            this.toolButtonChartSelector = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChartSelector = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem2DBarVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarStackVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarStackHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarStackVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarStackHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarDeviaVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarDeviaStackVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarCompositionVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarCompositionHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarCompositionVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarCompositionHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DPie = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DPie = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DDoughnut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DDoughnut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DConcentric = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DConcentric = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DArea = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DAreaComposition = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DRadar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DPareto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DScatter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBubble = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonLayout = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSidebar = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRCSwitch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDrillDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemDrillDownRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDrillDownCol = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonDrillUp = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemDrillUpRow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDrillUpCol = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCloseDummy = new System.Windows.Forms.Panel();
            this.panelSizeSwitcher = new System.Windows.Forms.Panel();
            this.buttonSizeSwitcher = new System.Windows.Forms.PictureBox();
            this.toolTipMaximize = new System.Windows.Forms.ToolTip(this.components);
            this.panelToolStripSwitcher = new System.Windows.Forms.Panel();
            this.buttonSwitchToolStrip = new System.Windows.Forms.PictureBox();
            this.panelChartBase = new System.Windows.Forms.Panel();
            this.labelUnavailable = new System.Windows.Forms.Label();
            this.panelLeftEdge.SuspendLayout();
            this.panelTopEdge.SuspendLayout();
            this.panelClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).BeginInit();
            this.panelTopBar.SuspendLayout();
            this.panelMenuBase.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelSizeSwitcher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSizeSwitcher)).BeginInit();
            this.panelToolStripSwitcher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSwitchToolStrip)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLeftEdge
            // 
            this.panelLeftEdge.Controls.Add(this.panelLeftBottomEdge);
            this.panelLeftEdge.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.panelLeftEdge.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftEdge.Location = new System.Drawing.Point(0, 3);
            this.panelLeftEdge.Name = "panelLeftEdge";
            this.panelLeftEdge.Size = new System.Drawing.Size(3, 302);
            this.panelLeftEdge.TabIndex = 1;
            // 
            // panelLeftBottomEdge
            // 
            this.panelLeftBottomEdge.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.panelLeftBottomEdge.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLeftBottomEdge.Location = new System.Drawing.Point(0, 299);
            this.panelLeftBottomEdge.Name = "panelLeftBottomEdge";
            this.panelLeftBottomEdge.Size = new System.Drawing.Size(3, 3);
            this.panelLeftBottomEdge.TabIndex = 0;
            // 
            // panelTopEdge
            // 
            this.panelTopEdge.Controls.Add(this.panelLeftTopEdge);
            this.panelTopEdge.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.panelTopEdge.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopEdge.Location = new System.Drawing.Point(0, 0);
            this.panelTopEdge.Name = "panelTopEdge";
            this.panelTopEdge.Size = new System.Drawing.Size(615, 3);
            this.panelTopEdge.TabIndex = 2;
            // 
            // panelLeftTopEdge
            // 
            this.panelLeftTopEdge.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panelLeftTopEdge.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftTopEdge.Location = new System.Drawing.Point(0, 0);
            this.panelLeftTopEdge.Name = "panelLeftTopEdge";
            this.panelLeftTopEdge.Size = new System.Drawing.Size(3, 3);
            this.panelLeftTopEdge.TabIndex = 0;
            // 
            // panelClose
            // 
            this.panelClose.Controls.Add(this.buttonClose);
            this.panelClose.Location = new System.Drawing.Point(599, 0);
            this.panelClose.Name = "panelClose";
            this.panelClose.Size = new System.Drawing.Size(16, 100);
            this.panelClose.TabIndex = 1;
            // 
            // buttonClose
            // 
            this.buttonClose.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.C106_16px;
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonClose.Location = new System.Drawing.Point(0, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(16, 16);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.TabStop = false;
            this.buttonClose.Text = "×";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.MouseEnter += new System.EventHandler(this.buttonClose_MouseEnter);
            this.buttonClose.MouseLeave += new System.EventHandler(this.buttonClose_MouseLeave);
            // 
            // toolTipClose
            // 
            this.toolTipClose.AutoPopDelay = 20000;
            this.toolTipClose.InitialDelay = 500;
            this.toolTipClose.ReshowDelay = 100;
            // 
            // toolTipHideBar
            // 
            this.toolTipHideBar.AutoPopDelay = 20000;
            this.toolTipHideBar.InitialDelay = 500;
            this.toolTipHideBar.ReshowDelay = 100;
            // 
            // panelTopBar
            // 
            this.panelTopBar.BackColor = System.Drawing.Color.Transparent;
            this.panelTopBar.Controls.Add(this.panelMenuBase);
            this.panelTopBar.Controls.Add(this.panelCloseDummy);
            this.panelTopBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopBar.Location = new System.Drawing.Point(3, 3);
            this.panelTopBar.Name = "panelTopBar";
            this.panelTopBar.Size = new System.Drawing.Size(612, 100);
            this.panelTopBar.TabIndex = 4;
            // 
            // panelMenuBase
            // 
            this.panelMenuBase.Controls.Add(this.toolStrip);
            this.panelMenuBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMenuBase.Location = new System.Drawing.Point(0, 0);
            this.panelMenuBase.Name = "panelMenuBase";
            this.panelMenuBase.Size = new System.Drawing.Size(564, 100);
            this.panelMenuBase.TabIndex = 2;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonChartSpec,
            this.toolBottunAnnotation,
            this.toolButtonChartSelector,
            this.toolStripButtonChartSelector,
            this.toolStripButtonLayout,
            this.toolStripSeparator1,
            this.toolStripButtonSidebar,
            this.toolStripButtonRCSwitch,
            this.toolStripSeparator5,
            this.toolStripButtonDrillDown,
            this.toolStripButtonDrillUp});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(564, 41);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            this.toolStrip.Resize += new System.EventHandler(this.toolStrip_Resize);
            // 
            // toolStripButtonChartSpec
            // 
            this.toolStripButtonChartSpec.AutoToolTip = false;
            this.toolStripButtonChartSpec.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C74_16px;
            this.toolStripButtonChartSpec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChartSpec.Name = "toolStripButtonChartSpec";
            this.toolStripButtonChartSpec.Size = new System.Drawing.Size(60, 38);
            this.toolStripButtonChartSpec.Text = "デザイン";
            this.toolStripButtonChartSpec.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonChartSpec.Click += new System.EventHandler(this.toolStripButtonChartSpec_Click);
            this.toolStripButtonChartSpec.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonChartSpec.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolBottunAnnotation
            // 
            this.toolBottunAnnotation.AutoToolTip = false;
            this.toolBottunAnnotation.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C70_16px;
            this.toolBottunAnnotation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBottunAnnotation.Name = "toolBottunAnnotation";
            this.toolBottunAnnotation.Size = new System.Drawing.Size(72, 38);
            this.toolBottunAnnotation.Text = "オプション";
            this.toolBottunAnnotation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBottunAnnotation.Click += new System.EventHandler(this.toolBottunAnnotation_Click);
            this.toolBottunAnnotation.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolBottunAnnotation.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolButtonChartSelector
            // 
            this.toolButtonChartSelector.AutoToolTip = false;
            this.toolButtonChartSelector.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C72_16px;
            this.toolButtonChartSelector.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonChartSelector.Name = "toolButtonChartSelector";
            this.toolButtonChartSelector.Size = new System.Drawing.Size(36, 38);
            this.toolButtonChartSelector.Text = "種類";
            this.toolButtonChartSelector.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonChartSelector.Click += new System.EventHandler(this.toolStripSplitButtonChartSelector_ButtonClick);
            this.toolButtonChartSelector.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolButtonChartSelector.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripButtonChartSelector
            // 
            this.toolStripButtonChartSelector.AutoToolTip = false;
            this.toolStripButtonChartSelector.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2DBarVer,
            this.toolStripMenuItem2DBarHor,
            this.toolStripMenuItem3DBarVer,
            this.toolStripMenuItem3DBarHor,
            this.toolStripMenuItem2DBarStackVer,
            this.toolStripMenuItem2DBarStackHor,
            this.toolStripMenuItem3DBarStackVer,
            this.toolStripMenuItem3DBarStackHor,
            this.toolStripMenuItem2DBarDeviaVer,
            this.toolStripMenuItem2DBarDeviaStackVer,
            this.toolStripMenuItem2DBarCompositionVer,
            this.toolStripMenuItem2DBarCompositionHor,
            this.toolStripMenuItem3DBarCompositionVer,
            this.toolStripMenuItem3DBarCompositionHor,
            this.toolStripMenuItem2DLine,
            this.toolStripMenuItem3DLine,
            this.toolStripMenuItem2DBarLine,
            this.toolStripMenuItem2DPie,
            this.toolStripMenuItem3DPie,
            this.toolStripMenuItem2DDoughnut,
            this.toolStripMenuItem3DDoughnut,
            this.toolStripMenuItem2DConcentric,
            this.toolStripMenuItem3DConcentric,
            this.toolStripMenuItem2DArea,
            this.toolStripMenuItem2DAreaComposition,
            this.toolStripMenuItem2DRadar,
            this.toolStripMenuItem2DPareto,
            this.toolStripMenuItem2DScatter,
            this.toolStripMenuItem2DBubble});
            this.toolStripButtonChartSelector.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C72_16px;
            this.toolStripButtonChartSelector.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChartSelector.Name = "toolStripButtonChartSelector";
            this.toolStripButtonChartSelector.Size = new System.Drawing.Size(48, 38);
            this.toolStripButtonChartSelector.Text = "種類";
            this.toolStripButtonChartSelector.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonChartSelector.Visible = false;
            this.toolStripButtonChartSelector.ButtonClick += new System.EventHandler(this.toolStripSplitButtonChartSelector_ButtonClick);
            this.toolStripButtonChartSelector.DropDownOpening += new System.EventHandler(this.toolStripButtonChartSelector_DropDownOpening);
            this.toolStripButtonChartSelector.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonChartSelector.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarVer
            // 
            this.toolStripMenuItem2DBarVer.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem2DBarVer.Name = "toolStripMenuItem2DBarVer";
            this.toolStripMenuItem2DBarVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarVer.Text = "棒グラフ（縦2D）";
            this.toolStripMenuItem2DBarVer.Click += new System.EventHandler(this.toolStripMenuItem2DBarVer_Click);
            this.toolStripMenuItem2DBarVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarHor
            // 
            this.toolStripMenuItem2DBarHor.Name = "toolStripMenuItem2DBarHor";
            this.toolStripMenuItem2DBarHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarHor.Text = "棒グラフ（横2D）";
            this.toolStripMenuItem2DBarHor.Click += new System.EventHandler(this.toolStripMenuItem2DBarHor_Click);
            this.toolStripMenuItem2DBarHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarVer
            // 
            this.toolStripMenuItem3DBarVer.Name = "toolStripMenuItem3DBarVer";
            this.toolStripMenuItem3DBarVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarVer.Text = "棒グラフ（縦3D）";
            this.toolStripMenuItem3DBarVer.Click += new System.EventHandler(this.toolStripMenuItem3DBarVer_Click);
            this.toolStripMenuItem3DBarVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarHor
            // 
            this.toolStripMenuItem3DBarHor.Name = "toolStripMenuItem3DBarHor";
            this.toolStripMenuItem3DBarHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarHor.Text = "棒グラフ（横3D）";
            this.toolStripMenuItem3DBarHor.Click += new System.EventHandler(this.toolStripMenuItem3DBarHor_Click);
            this.toolStripMenuItem3DBarHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarStackVer
            // 
            this.toolStripMenuItem2DBarStackVer.Name = "toolStripMenuItem2DBarStackVer";
            this.toolStripMenuItem2DBarStackVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarStackVer.Text = "積み上げ棒グラフ（縦2D）";
            this.toolStripMenuItem2DBarStackVer.Click += new System.EventHandler(this.toolStripMenuItem2DBarStackVer_Click);
            this.toolStripMenuItem2DBarStackVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarStackVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarStackHor
            // 
            this.toolStripMenuItem2DBarStackHor.Name = "toolStripMenuItem2DBarStackHor";
            this.toolStripMenuItem2DBarStackHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarStackHor.Text = "積み上げ棒グラフ（横2D）";
            this.toolStripMenuItem2DBarStackHor.Click += new System.EventHandler(this.toolStripMenuItem2DBarStackHor_Click);
            this.toolStripMenuItem2DBarStackHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarStackHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarStackVer
            // 
            this.toolStripMenuItem3DBarStackVer.Name = "toolStripMenuItem3DBarStackVer";
            this.toolStripMenuItem3DBarStackVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarStackVer.Text = "積み上げ棒グラフ（縦3D）";
            this.toolStripMenuItem3DBarStackVer.Click += new System.EventHandler(this.toolStripMenuItem3DBarStackVer_Click);
            this.toolStripMenuItem3DBarStackVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarStackVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarStackHor
            // 
            this.toolStripMenuItem3DBarStackHor.Name = "toolStripMenuItem3DBarStackHor";
            this.toolStripMenuItem3DBarStackHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarStackHor.Text = "積み上げ棒グラフ（横3D）";
            this.toolStripMenuItem3DBarStackHor.Click += new System.EventHandler(this.toolStripMenuItem3DBarStackHor_Click);
            this.toolStripMenuItem3DBarStackHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarStackHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarDeviaVer
            // 
            this.toolStripMenuItem2DBarDeviaVer.Name = "toolStripMenuItem2DBarDeviaVer";
            this.toolStripMenuItem2DBarDeviaVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarDeviaVer.Text = "偏差棒グラフ";
            this.toolStripMenuItem2DBarDeviaVer.Click += new System.EventHandler(this.toolStripMenuItem2DBarDeviaVer_Click);
            this.toolStripMenuItem2DBarDeviaVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarDeviaVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarDeviaStackVer
            // 
            this.toolStripMenuItem2DBarDeviaStackVer.Name = "toolStripMenuItem2DBarDeviaStackVer";
            this.toolStripMenuItem2DBarDeviaStackVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarDeviaStackVer.Text = "偏差積み上げ棒グラフ";
            this.toolStripMenuItem2DBarDeviaStackVer.Click += new System.EventHandler(this.toolStripMenuItem2DBarDeviaStackVer_Click);
            this.toolStripMenuItem2DBarDeviaStackVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarDeviaStackVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarCompositionVer
            // 
            this.toolStripMenuItem2DBarCompositionVer.Name = "toolStripMenuItem2DBarCompositionVer";
            this.toolStripMenuItem2DBarCompositionVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarCompositionVer.Text = "構成比棒グラフ（縦2D）";
            this.toolStripMenuItem2DBarCompositionVer.Click += new System.EventHandler(this.toolStripMenuItem2DBarCompositionVer_Click);
            this.toolStripMenuItem2DBarCompositionVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarCompositionVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarCompositionHor
            // 
            this.toolStripMenuItem2DBarCompositionHor.Name = "toolStripMenuItem2DBarCompositionHor";
            this.toolStripMenuItem2DBarCompositionHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarCompositionHor.Text = "構成比棒グラフ（横2D）";
            this.toolStripMenuItem2DBarCompositionHor.Click += new System.EventHandler(this.toolStripMenuItem2DBarCompositionHor_Click);
            this.toolStripMenuItem2DBarCompositionHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarCompositionHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarCompositionVer
            // 
            this.toolStripMenuItem3DBarCompositionVer.Name = "toolStripMenuItem3DBarCompositionVer";
            this.toolStripMenuItem3DBarCompositionVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarCompositionVer.Text = "構成比棒グラフ（縦3D）";
            this.toolStripMenuItem3DBarCompositionVer.Click += new System.EventHandler(this.toolStripMenuItem3DBarCompositionVer_Click);
            this.toolStripMenuItem3DBarCompositionVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarCompositionVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarCompositionHor
            // 
            this.toolStripMenuItem3DBarCompositionHor.Name = "toolStripMenuItem3DBarCompositionHor";
            this.toolStripMenuItem3DBarCompositionHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarCompositionHor.Text = "構成比棒グラフ（横3D）";
            this.toolStripMenuItem3DBarCompositionHor.Click += new System.EventHandler(this.toolStripMenuItem3DBarCompositionHor_Click);
            this.toolStripMenuItem3DBarCompositionHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarCompositionHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DLine
            // 
            this.toolStripMenuItem2DLine.Name = "toolStripMenuItem2DLine";
            this.toolStripMenuItem2DLine.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DLine.Text = "折れ線グラフ（2D）";
            this.toolStripMenuItem2DLine.Click += new System.EventHandler(this.toolStripMenuItem2DLine_Click);
            this.toolStripMenuItem2DLine.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DLine.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DLine
            // 
            this.toolStripMenuItem3DLine.Name = "toolStripMenuItem3DLine";
            this.toolStripMenuItem3DLine.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DLine.Text = "折れ線グラフ（3D）";
            this.toolStripMenuItem3DLine.Click += new System.EventHandler(this.toolStripMenuItem3DLine_Click);
            this.toolStripMenuItem3DLine.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DLine.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarLine
            // 
            this.toolStripMenuItem2DBarLine.Name = "toolStripMenuItem2DBarLine";
            this.toolStripMenuItem2DBarLine.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarLine.Text = "棒＋折れ線グラフ";
            this.toolStripMenuItem2DBarLine.Click += new System.EventHandler(this.toolStripMenuItem2DBarLine_Click);
            this.toolStripMenuItem2DBarLine.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarLine.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DPie
            // 
            this.toolStripMenuItem2DPie.Name = "toolStripMenuItem2DPie";
            this.toolStripMenuItem2DPie.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DPie.Text = "円グラフ（2D）";
            this.toolStripMenuItem2DPie.Click += new System.EventHandler(this.toolStripMenuItem2DPie_Click);
            this.toolStripMenuItem2DPie.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DPie.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DPie
            // 
            this.toolStripMenuItem3DPie.Name = "toolStripMenuItem3DPie";
            this.toolStripMenuItem3DPie.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DPie.Text = "円グラフ（3D）";
            this.toolStripMenuItem3DPie.Click += new System.EventHandler(this.toolStripMenuItem3DPie_Click);
            this.toolStripMenuItem3DPie.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DPie.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DDoughnut
            // 
            this.toolStripMenuItem2DDoughnut.Name = "toolStripMenuItem2DDoughnut";
            this.toolStripMenuItem2DDoughnut.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DDoughnut.Text = "ドーナツ円グラフ（2D）";
            this.toolStripMenuItem2DDoughnut.Click += new System.EventHandler(this.toolStripMenuItem2DDoughnut_Click);
            this.toolStripMenuItem2DDoughnut.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DDoughnut.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DDoughnut
            // 
            this.toolStripMenuItem3DDoughnut.Name = "toolStripMenuItem3DDoughnut";
            this.toolStripMenuItem3DDoughnut.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DDoughnut.Text = "ドーナツ円グラフ（3D）";
            this.toolStripMenuItem3DDoughnut.Click += new System.EventHandler(this.toolStripMenuItem3DDoughnut_Click);
            this.toolStripMenuItem3DDoughnut.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DDoughnut.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DConcentric
            // 
            this.toolStripMenuItem2DConcentric.Name = "toolStripMenuItem2DConcentric";
            this.toolStripMenuItem2DConcentric.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DConcentric.Text = "多重ドーナツ円グラフ（2D）";
            this.toolStripMenuItem2DConcentric.Visible = false;
            this.toolStripMenuItem2DConcentric.Click += new System.EventHandler(this.toolStripMenuItem2DConcentric_Click);
            this.toolStripMenuItem2DConcentric.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DConcentric.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DConcentric
            // 
            this.toolStripMenuItem3DConcentric.Name = "toolStripMenuItem3DConcentric";
            this.toolStripMenuItem3DConcentric.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DConcentric.Text = "多重ドーナツ円グラフ（3D）";
            this.toolStripMenuItem3DConcentric.Visible = false;
            this.toolStripMenuItem3DConcentric.Click += new System.EventHandler(this.toolStripMenuItem3DConcentric_Click);
            this.toolStripMenuItem3DConcentric.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DConcentric.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DArea
            // 
            this.toolStripMenuItem2DArea.Name = "toolStripMenuItem2DArea";
            this.toolStripMenuItem2DArea.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DArea.Text = "層グラフ";
            this.toolStripMenuItem2DArea.Click += new System.EventHandler(this.toolStripMenuItem2DArea_Click);
            this.toolStripMenuItem2DArea.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DArea.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DAreaComposition
            // 
            this.toolStripMenuItem2DAreaComposition.Name = "toolStripMenuItem2DAreaComposition";
            this.toolStripMenuItem2DAreaComposition.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DAreaComposition.Text = "構成比層グラフ";
            this.toolStripMenuItem2DAreaComposition.Click += new System.EventHandler(this.toolStripMenuItem2DAreaComposition_Click);
            this.toolStripMenuItem2DAreaComposition.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DAreaComposition.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DRadar
            // 
            this.toolStripMenuItem2DRadar.Name = "toolStripMenuItem2DRadar";
            this.toolStripMenuItem2DRadar.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DRadar.Text = "レーダーチャート";
            this.toolStripMenuItem2DRadar.Click += new System.EventHandler(this.toolStripMenuItem2DRadar_Click);
            this.toolStripMenuItem2DRadar.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DRadar.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DPareto
            // 
            this.toolStripMenuItem2DPareto.Name = "toolStripMenuItem2DPareto";
            this.toolStripMenuItem2DPareto.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DPareto.Text = "パレート図";
            this.toolStripMenuItem2DPareto.Click += new System.EventHandler(this.toolStripMenuItem2DPareto_Click);
            this.toolStripMenuItem2DPareto.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DPareto.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DScatter
            // 
            this.toolStripMenuItem2DScatter.Name = "toolStripMenuItem2DScatter";
            this.toolStripMenuItem2DScatter.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DScatter.Text = "散布図";
            this.toolStripMenuItem2DScatter.Click += new System.EventHandler(this.toolStripMenuItem2DScatter_Click);
            this.toolStripMenuItem2DScatter.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DScatter.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBubble
            // 
            this.toolStripMenuItem2DBubble.Name = "toolStripMenuItem2DBubble";
            this.toolStripMenuItem2DBubble.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBubble.Text = "バブルチャート";
            this.toolStripMenuItem2DBubble.Visible = false;
            this.toolStripMenuItem2DBubble.Click += new System.EventHandler(this.toolStripMenuItem2DBubble_Click);
            this.toolStripMenuItem2DBubble.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBubble.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripButtonLayout
            // 
            this.toolStripButtonLayout.AutoToolTip = false;
            this.toolStripButtonLayout.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C73_16px;
            this.toolStripButtonLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLayout.Name = "toolStripButtonLayout";
            this.toolStripButtonLayout.Size = new System.Drawing.Size(60, 38);
            this.toolStripButtonLayout.Text = "配置設定";
            this.toolStripButtonLayout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonLayout.Click += new System.EventHandler(this.toolStripButtonLayout_Click);
            this.toolStripButtonLayout.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonLayout.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripButtonSidebar
            // 
            this.toolStripButtonSidebar.AutoToolTip = false;
            this.toolStripButtonSidebar.CheckOnClick = true;
            this.toolStripButtonSidebar.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C75_16px;
            this.toolStripButtonSidebar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSidebar.Name = "toolStripButtonSidebar";
            this.toolStripButtonSidebar.Size = new System.Drawing.Size(96, 38);
            this.toolStripButtonSidebar.Text = "切替サイドバー";
            this.toolStripButtonSidebar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonSidebar.CheckedChanged += new System.EventHandler(this.toolStripButtonSidebar_CheckedChanged);
            this.toolStripButtonSidebar.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonSidebar.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripButtonRCSwitch
            // 
            this.toolStripButtonRCSwitch.AutoToolTip = false;
            this.toolStripButtonRCSwitch.CheckOnClick = true;
            this.toolStripButtonRCSwitch.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C34_16px;
            this.toolStripButtonRCSwitch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRCSwitch.Name = "toolStripButtonRCSwitch";
            this.toolStripButtonRCSwitch.Size = new System.Drawing.Size(60, 38);
            this.toolStripButtonRCSwitch.Text = "行列切替";
            this.toolStripButtonRCSwitch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRCSwitch.CheckedChanged += new System.EventHandler(this.toolStripButtonRCSwitch_CheckedChanged);
            this.toolStripButtonRCSwitch.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonRCSwitch.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripButtonDrillDown
            // 
            this.toolStripButtonDrillDown.AutoToolTip = false;
            this.toolStripButtonDrillDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDrillDownRow,
            this.toolStripMenuItemDrillDownCol});
            this.toolStripButtonDrillDown.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C76a_16px;
            this.toolStripButtonDrillDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDrillDown.Name = "toolStripButtonDrillDown";
            this.toolStripButtonDrillDown.Size = new System.Drawing.Size(93, 38);
            this.toolStripButtonDrillDown.Text = "ドリルダウン";
            this.toolStripButtonDrillDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonDrillDown.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonDrillDown.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItemDrillDownRow
            // 
            this.toolStripMenuItemDrillDownRow.Name = "toolStripMenuItemDrillDownRow";
            this.toolStripMenuItemDrillDownRow.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItemDrillDownRow.Text = "行";
            // 
            // toolStripMenuItemDrillDownCol
            // 
            this.toolStripMenuItemDrillDownCol.Name = "toolStripMenuItemDrillDownCol";
            this.toolStripMenuItemDrillDownCol.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItemDrillDownCol.Text = "列";
            // 
            // toolStripButtonDrillUp
            // 
            this.toolStripButtonDrillUp.AutoToolTip = false;
            this.toolStripButtonDrillUp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDrillUpRow,
            this.toolStripMenuItemDrillUpCol});
            this.toolStripButtonDrillUp.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C77a_16px;
            this.toolStripButtonDrillUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDrillUp.Name = "toolStripButtonDrillUp";
            this.toolStripButtonDrillUp.Size = new System.Drawing.Size(93, 38);
            this.toolStripButtonDrillUp.Text = "ドリルアップ";
            this.toolStripButtonDrillUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonDrillUp.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonDrillUp.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItemDrillUpRow
            // 
            this.toolStripMenuItemDrillUpRow.Name = "toolStripMenuItemDrillUpRow";
            this.toolStripMenuItemDrillUpRow.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItemDrillUpRow.Text = "行";
            this.toolStripMenuItemDrillUpRow.Click += new System.EventHandler(this.toolStripMenuItemDrillUpRow_Click);
            // 
            // toolStripMenuItemDrillUpCol
            // 
            this.toolStripMenuItemDrillUpCol.Name = "toolStripMenuItemDrillUpCol";
            this.toolStripMenuItemDrillUpCol.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItemDrillUpCol.Text = "列";
            this.toolStripMenuItemDrillUpCol.Click += new System.EventHandler(this.toolStripMenuItemDrillUpCol_Click);
            // 
            // panelCloseDummy
            // 
            this.panelCloseDummy.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelCloseDummy.Location = new System.Drawing.Point(564, 0);
            this.panelCloseDummy.Name = "panelCloseDummy";
            this.panelCloseDummy.Size = new System.Drawing.Size(48, 100);
            this.panelCloseDummy.TabIndex = 3;
            // 
            // panelSizeSwitcher
            // 
            this.panelSizeSwitcher.Controls.Add(this.buttonSizeSwitcher);
            this.panelSizeSwitcher.Location = new System.Drawing.Point(583, 0);
            this.panelSizeSwitcher.Name = "panelSizeSwitcher";
            this.panelSizeSwitcher.Size = new System.Drawing.Size(16, 100);
            this.panelSizeSwitcher.TabIndex = 5;
            // 
            // buttonSizeSwitcher
            // 
            this.buttonSizeSwitcher.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.C107_16px;
            this.buttonSizeSwitcher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSizeSwitcher.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonSizeSwitcher.Location = new System.Drawing.Point(0, 0);
            this.buttonSizeSwitcher.Name = "buttonSizeSwitcher";
            this.buttonSizeSwitcher.Size = new System.Drawing.Size(16, 16);
            this.buttonSizeSwitcher.TabIndex = 0;
            this.buttonSizeSwitcher.TabStop = false;
            this.buttonSizeSwitcher.Text = "×";
            this.buttonSizeSwitcher.Click += new System.EventHandler(this.buttonSizeSwitcher_Click);
            this.buttonSizeSwitcher.MouseEnter += new System.EventHandler(this.buttonSizeSwitcher_MouseEnter);
            this.buttonSizeSwitcher.MouseLeave += new System.EventHandler(this.buttonSizeSwitcher_MouseLeave);
            // 
            // toolTipMaximize
            // 
            this.toolTipMaximize.AutoPopDelay = 20000;
            this.toolTipMaximize.InitialDelay = 500;
            this.toolTipMaximize.ReshowDelay = 100;
            // 
            // panelToolStripSwitcher
            // 
            this.panelToolStripSwitcher.Controls.Add(this.buttonSwitchToolStrip);
            this.panelToolStripSwitcher.Location = new System.Drawing.Point(567, 0);
            this.panelToolStripSwitcher.Name = "panelToolStripSwitcher";
            this.panelToolStripSwitcher.Size = new System.Drawing.Size(16, 100);
            this.panelToolStripSwitcher.TabIndex = 2;
            // 
            // buttonSwitchToolStrip
            // 
            this.buttonSwitchToolStrip.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.right;
            this.buttonSwitchToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSwitchToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonSwitchToolStrip.Location = new System.Drawing.Point(0, 0);
            this.buttonSwitchToolStrip.Name = "buttonSwitchToolStrip";
            this.buttonSwitchToolStrip.Size = new System.Drawing.Size(16, 16);
            this.buttonSwitchToolStrip.TabIndex = 2;
            this.buttonSwitchToolStrip.TabStop = false;
            this.buttonSwitchToolStrip.Text = "←";
            this.buttonSwitchToolStrip.Click += new System.EventHandler(this.buttonSwitchToolStrip_Click);
            this.buttonSwitchToolStrip.MouseEnter += new System.EventHandler(this.buttonSwitchToolStrip_MouseEnter);
            this.buttonSwitchToolStrip.MouseLeave += new System.EventHandler(this.buttonSwitchToolStrip_MouseLeave);
            // 
            // panelChartBase
            // 
            this.panelChartBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChartBase.Location = new System.Drawing.Point(3, 103);
            this.panelChartBase.Name = "panelChartBase";
            this.panelChartBase.Size = new System.Drawing.Size(612, 202);
            this.panelChartBase.TabIndex = 6;
            // 
            // labelUnavailable
            // 
            this.labelUnavailable.Location = new System.Drawing.Point(228, 223);
            this.labelUnavailable.Name = "labelUnavailable";
            this.labelUnavailable.Size = new System.Drawing.Size(162, 51);
            this.labelUnavailable.TabIndex = 4;
            this.labelUnavailable.Text = "dummy";
            this.labelUnavailable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CWMainBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelUnavailable);
            this.Controls.Add(this.panelChartBase);
            this.Controls.Add(this.panelToolStripSwitcher);
            this.Controls.Add(this.panelSizeSwitcher);
            this.Controls.Add(this.panelClose);
            this.Controls.Add(this.panelTopBar);
            this.Controls.Add(this.panelLeftEdge);
            this.Controls.Add(this.panelTopEdge);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CWMainBase";
            this.Size = new System.Drawing.Size(615, 305);
            this.Load += new System.EventHandler(this.CWMainBase_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CWMainBase_MouseDown);
            this.Resize += new System.EventHandler(this.CMainBase_Resize);
            this.panelLeftEdge.ResumeLayout(false);
            this.panelTopEdge.ResumeLayout(false);
            this.panelClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).EndInit();
            this.panelTopBar.ResumeLayout(false);
            this.panelMenuBase.ResumeLayout(false);
            this.panelMenuBase.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelSizeSwitcher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonSizeSwitcher)).EndInit();
            this.panelToolStripSwitcher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonSwitchToolStrip)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelLeftEdge;
        private System.Windows.Forms.Panel panelTopEdge;
        private System.Windows.Forms.Panel panelClose;
        private System.Windows.Forms.PictureBox buttonClose;
        private System.Windows.Forms.ToolTip toolTipClose;
        private System.Windows.Forms.ToolTip toolTipHideBar;
        private System.Windows.Forms.Panel panelTopBar;
        private System.Windows.Forms.Panel panelMenuBase;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripSplitButton toolStripButtonChartSelector;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarStackVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarStackHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarStackVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarStackHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarDeviaVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarDeviaStackVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarCompositionVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarCompositionHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarCompositionVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarCompositionHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DPie;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DPie;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DDoughnut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DDoughnut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DConcentric;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DConcentric;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DArea;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DAreaComposition;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DRadar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DPareto;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DScatter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBubble;
        private System.Windows.Forms.ToolStripButton toolStripButtonLayout;
        private System.Windows.Forms.ToolStripButton toolStripButtonChartSpec;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSidebar;
        private System.Windows.Forms.ToolStripButton toolStripButtonRCSwitch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButtonDrillDown;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrillDownRow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrillDownCol;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButtonDrillUp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrillUpRow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDrillUpCol;
        private System.Windows.Forms.Panel panelCloseDummy;
        private System.Windows.Forms.Panel panelLeftTopEdge;
        private System.Windows.Forms.Panel panelLeftBottomEdge;
        private System.Windows.Forms.Panel panelSizeSwitcher;
        private System.Windows.Forms.PictureBox buttonSizeSwitcher;
        private System.Windows.Forms.ToolTip toolTipMaximize;
        private System.Windows.Forms.Panel panelToolStripSwitcher;
        private System.Windows.Forms.PictureBox buttonSwitchToolStrip;
        private System.Windows.Forms.Panel panelChartBase;
        private System.Windows.Forms.Label labelUnavailable;
        private System.Windows.Forms.ToolStripButton toolButtonChartSelector;
        private System.Windows.Forms.ToolStripButton toolBottunAnnotation;
    }
}
