/*
 * A user control that edits a fill colour spec made of two colours, a paint type (plain, gradient
 * or hatch), a gradient direction and a hatch pattern, and previews the result on a sample panel.
 * The ColorSpec property is the entry and exit point: its setter spreads a CSpecColor across the
 * radio buttons, combo boxes and colour pickers, and its getter reads them back. Every edit only
 * invalidates the sample panel, whose Paint handler then rebuilds the brush from the current
 * control state. SetChartType limits the paint types offered for some chart kinds.
 */
namespace DRAVAVEX.DorriNia
{
    using Infragistics.UltraChart.Shared.Styles;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class CWColorPair : UserControl
    {
        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBoxPaintType;
        private RadioButton radioButtonHatch;
        private RadioButton radioButtonGradation;
        private RadioButton radioButtonPlain;
        private ComboBox comboBoxHatch;
        private ComboBox comboBoxGradientMode;
        private Panel panelSample;
        private Label label2;
        private Label label1;
        private CColorComboBox clcmbColor2;
        private CColorComboBox clcmbColor1;
        /// <summary>
        /// Maps a hatch combo index to its HatchStyle, in the order the constructor added the
        /// items.
        /// </summary>
        private List<HatchStyle> m_index2HatchStyle = new List<HatchStyle>();
        /// <summary>
        /// Inverse of m_index2HatchStyle; the Hatch setter relies on it holding every style that
        /// can arrive through ColorSpec.
        /// </summary>
        private Dictionary<HatchStyle, int> m_hatchStyle2Index = new Dictionary<HatchStyle, int>();

        public CWColorPair()
        {
            this.InitializeComponent();
            this.comboBoxHatch.DrawMode = DrawMode.OwnerDrawFixed;
            // Counts entries added so far. It becomes the combo index recorded in both maps, so
            // the two maps stay in step with the combo items.
            int num = 0;
            foreach (HatchStyle style in Enum.GetValues(typeof(FillHatchStyle)))
            {
                // Caps the list at 0x35 (53) entries. The return ends the constructor outright, so
                // nothing may be placed after this loop.
                if (num >= 0x35)
                {
                    return;
                }
                // Items hold the FillHatchStyle name only so each entry exists. The visible
                // content comes from comboBoxHatch_DrawItem, because DrawMode is owner-drawn.
                this.comboBoxHatch.Items.Add(Enum.GetName(typeof(FillHatchStyle), style));
                this.m_index2HatchStyle.Add(style);
                this.m_hatchStyle2Index[style] = num;
                num++;
            }
        }

        private void clcmbColor1_ColorChanged(object sender, ColorChangeArgs e)
        {
            this.panelSample.Invalidate();
        }

        private void clcmbColor2_ColorChanged(object sender, ColorChangeArgs e)
        {
            this.panelSample.Invalidate();
        }

        public void ColorRefresh()
        {
            this.clcmbColor1.Refresh();
            this.clcmbColor2.Refresh();
            this.panelSample.Invalidate();
        }

        public void SetChartType(EChartType eChartType)
        {
            // Both options are re-enabled first, so a later call with an unrestricted chart type
            // undoes an earlier restriction. The checked state is left as it is.
            this.radioButtonGradation.Enabled = true;
            this.radioButtonHatch.Enabled = true;
            if (SCSpecElement.Is3D(eChartType)
                || (eChartType == EChartType.CT_2D_LINE)
                || (eChartType == EChartType.CT_2D_PARETO)
                || (eChartType == EChartType.CT_2D_RADAR)
                || (eChartType == EChartType.CT_2D_SCATTER))
            {
                this.radioButtonGradation.Enabled = false;
                this.radioButtonHatch.Enabled = false;
            }
        }

        private void comboBoxGradientMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.panelSample.Invalidate();
        }

        private void comboBoxHatch_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw. Indexes past the map are skipped as well,
            // so no brush is built for them.
            if (e.Index != -1)
            {
                int count = this.m_index2HatchStyle.Count;
                if (e.Index <= (count - 1))
                {
                    e.DrawBackground();
                    // Each entry is shown as a black-on-white swatch of its pattern rather than as
                    // text.
                    HatchBrush brush = new HatchBrush(this.m_index2HatchStyle[e.Index], Color.Black, Color.White);
                    e.Graphics.FillRectangle(brush, e.Bounds);
                    e.DrawFocusRectangle();
                    brush.Dispose();
                }
            }
        }

        private void comboBoxHatch_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.panelSample.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.clcmbColor2 = new CColorComboBox();
            this.clcmbColor1 = new CColorComboBox();
            this.groupBoxPaintType = new GroupBox();
            this.radioButtonHatch = new RadioButton();
            this.radioButtonGradation = new RadioButton();
            this.radioButtonPlain = new RadioButton();
            this.comboBoxHatch = new ComboBox();
            this.comboBoxGradientMode = new ComboBox();
            this.panelSample = new Panel();
            this.groupBox1.SuspendLayout();
            this.groupBoxPaintType.SuspendLayout();
            base.SuspendLayout();
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.clcmbColor2);
            this.groupBox1.Controls.Add(this.clcmbColor1);
            this.groupBox1.Controls.Add(this.groupBoxPaintType);
            this.groupBox1.Controls.Add(this.comboBoxHatch);
            this.groupBox1.Controls.Add(this.comboBoxGradientMode);
            this.groupBox1.Controls.Add(this.panelSample);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x147, 0xdd);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "色";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x97, 0x5d);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x1a, 15);
            this.label2.TabIndex = 0x17;
            this.label2.Text = "色2";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 0x5d);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x1a, 15);
            this.label1.TabIndex = 0x16;
            this.label1.Text = "色1";
            this.clcmbColor2.DefaultColor = Color.Red;
            this.clcmbColor2.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.clcmbColor2.Location = new Point(180, 0x59);
            this.clcmbColor2.Name = "clcmbColor2";
            this.clcmbColor2.NonColor = false;
            this.clcmbColor2.NonColorText = "";
            this.clcmbColor2.SelectedColor = Color.Red;
            this.clcmbColor2.SelectedFlag = false;
            this.clcmbColor2.Size = new Size(50, 0x17);
            this.clcmbColor2.TabIndex = 14;
            this.clcmbColor2.WindowTitle = "ボタン色";
            this.clcmbColor2.ColorChanged += new ColorChangedHandler(this.clcmbColor2_ColorChanged);
            this.clcmbColor1.DefaultColor = Color.Red;
            this.clcmbColor1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.clcmbColor1.Location = new Point(0x2c, 0x59);
            this.clcmbColor1.Name = "clcmbColor1";
            this.clcmbColor1.NonColor = false;
            this.clcmbColor1.NonColorText = "";
            this.clcmbColor1.SelectedColor = Color.Red;
            this.clcmbColor1.SelectedFlag = false;
            this.clcmbColor1.Size = new Size(50, 0x17);
            this.clcmbColor1.TabIndex = 13;
            this.clcmbColor1.WindowTitle = "ボタン色";
            this.clcmbColor1.ColorChanged += new ColorChangedHandler(this.clcmbColor1_ColorChanged);
            this.groupBoxPaintType.Controls.Add(this.radioButtonHatch);
            this.groupBoxPaintType.Controls.Add(this.radioButtonGradation);
            this.groupBoxPaintType.Controls.Add(this.radioButtonPlain);
            this.groupBoxPaintType.Location = new Point(0x11, 0x11);
            this.groupBoxPaintType.Name = "groupBoxPaintType";
            this.groupBoxPaintType.Size = new Size(0x117, 0x2d);
            this.groupBoxPaintType.TabIndex = 10;
            this.groupBoxPaintType.TabStop = false;
            this.groupBoxPaintType.Text = "塗りつぶしタイプ";
            this.radioButtonHatch.AutoSize = true;
            this.radioButtonHatch.Location = new Point(0xb9, 0x12);
            this.radioButtonHatch.Name = "radioButtonHatch";
            this.radioButtonHatch.Size = new Size(0x33, 0x13);
            this.radioButtonHatch.TabIndex = 2;
            this.radioButtonHatch.TabStop = true;
            this.radioButtonHatch.Text = "ハッチ";
            this.radioButtonHatch.UseVisualStyleBackColor = true;
            this.radioButtonHatch.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.radioButtonGradation.AutoSize = true;
            this.radioButtonGradation.Location = new Point(0x4d, 0x12);
            this.radioButtonGradation.Name = "radioButtonGradation";
            this.radioButtonGradation.Size = new Size(0x57, 0x13);
            this.radioButtonGradation.TabIndex = 1;
            this.radioButtonGradation.TabStop = true;
            this.radioButtonGradation.Text = "グラデーション";
            this.radioButtonGradation.UseVisualStyleBackColor = true;
            this.radioButtonGradation.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.radioButtonPlain.AutoSize = true;
            this.radioButtonPlain.Location = new Point(6, 0x12);
            this.radioButtonPlain.Name = "radioButtonPlain";
            this.radioButtonPlain.Size = new Size(0x31, 0x13);
            this.radioButtonPlain.TabIndex = 0;
            this.radioButtonPlain.TabStop = true;
            this.radioButtonPlain.Text = "無地";
            this.radioButtonPlain.UseVisualStyleBackColor = true;
            this.radioButtonPlain.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            this.comboBoxHatch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxHatch.FormattingEnabled = true;
            this.comboBoxHatch.Location = new Point(0x11, 0xb2);
            this.comboBoxHatch.Name = "comboBoxHatch";
            this.comboBoxHatch.Size = new Size(0x79, 0x17);
            this.comboBoxHatch.TabIndex = 0x15;
            this.comboBoxHatch.DrawItem += new DrawItemEventHandler(this.comboBoxHatch_DrawItem);
            this.comboBoxHatch.SelectionChangeCommitted += new EventHandler(this.comboBoxHatch_SelectionChangeCommitted);
            this.comboBoxGradientMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxGradientMode.FormattingEnabled = true;
            this.comboBoxGradientMode.Items.AddRange(new object[] { "右上から左下", "左上から右下", "上から下", "左から右" });
            this.comboBoxGradientMode.Location = new Point(0x11, 0x89);
            this.comboBoxGradientMode.Name = "comboBoxGradientMode";
            this.comboBoxGradientMode.Size = new Size(0x79, 0x17);
            this.comboBoxGradientMode.TabIndex = 20;
            this.comboBoxGradientMode.SelectionChangeCommitted += new EventHandler(this.comboBoxGradientMode_SelectionChangeCommitted);
            this.panelSample.Location = new Point(0x99, 0x89);
            this.panelSample.Name = "panelSample";
            this.panelSample.Size = new Size(0x6b, 0x3d);
            this.panelSample.TabIndex = 5;
            this.panelSample.Paint += new PaintEventHandler(this.panelSample_Paint);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.groupBox1);
            base.Font = new Font("Meiryo UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            base.Name = "CWColorPair";
            base.Size = new Size(0x147, 0xdd);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxPaintType.ResumeLayout(false);
            this.groupBoxPaintType.PerformLayout();
            base.ResumeLayout(false);
        }

        private void panelSample_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Color selectedColor = this.clcmbColor1.SelectedColor;
            Color color2 = this.clcmbColor2.SelectedColor;
            // Reads the live control state on each repaint. This is why the change handlers only
            // need to call Invalidate.
            switch (this.PaintType)
            {
                case CSpecColor.EPaintType.PT_PLAIN:
                {
                    SolidBrush brush = new SolidBrush(selectedColor);
                    // Plain uses colour 1 only, which is why radioButton_CheckedChanged disables
                    // the colour 2 picker.
                    graphics.FillRectangle(brush, graphics.VisibleClipBounds);
                    brush.Dispose();
                    break;
                }
                case CSpecColor.EPaintType.PT_GRADIATION:
                {
                    // The gradient runs from colour 1 to colour 2 across the visible area, in the
                    // direction chosen in comboBoxGradientMode.
                    LinearGradientBrush brush2 = new LinearGradientBrush(graphics.VisibleClipBounds, selectedColor, color2, CSpecColor.ToDrawing2DGradientMode(this.FillGradientStyle));
                    graphics.FillRectangle(brush2, graphics.VisibleClipBounds);
                    brush2.Dispose();
                    break;
                }
                case CSpecColor.EPaintType.PT_HATCH:
                {
                    // Colour 2 draws the hatch lines and colour 1 fills the background.
                    HatchBrush brush3 = new HatchBrush(this.Hatch, color2, selectedColor);
                    graphics.FillRectangle(brush3, graphics.VisibleClipBounds);
                    brush3.Dispose();
                    break;
                }
            }
            graphics.Dispose();
        }

        /// <summary>
        /// All three radio buttons share this handler. Each switch raises it for both the button
        /// being unchecked and the one being checked, so it decides from the current Checked states
        /// and not from sender.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.panelSample.Invalidate();
            if (this.radioButtonPlain.Checked)
            {
                this.comboBoxGradientMode.Enabled = false;
                this.comboBoxHatch.Enabled = false;
                this.clcmbColor2.Enabled = false;
            }
            else if (this.radioButtonGradation.Checked)
            {
                this.comboBoxGradientMode.Enabled = true;
                this.comboBoxHatch.Enabled = false;
                this.clcmbColor2.Enabled = true;
            }
            else
            {
                this.comboBoxGradientMode.Enabled = false;
                this.comboBoxHatch.Enabled = true;
                this.clcmbColor2.Enabled = true;
            }
        }

        public CSpecColor ColorSpec
        {
            get
            {
                CSpecColor color = new CSpecColor {
                    MainColor = this.clcmbColor1.SelectedColor,
                    SubColor = this.clcmbColor2.SelectedColor,
                    PaintType = this.PaintType,
                    FillGradientStyle = this.FillGradientStyle
                };
                // HatchStyle and FillHatchStyle are converted by member name. Enum.Parse throws
                // ArgumentException if the name has no match. The getter throws if no hatch item
                // is selected, since index -1 is out of range for the list.
                string name = Enum.GetName(typeof(HatchStyle), this.Hatch);
                color.Hatch = (FillHatchStyle) Enum.Parse(typeof(FillHatchStyle), name);
                return color;
            }
            set
            {
                this.clcmbColor1.SelectedColor = value.MainColor;
                // DefaultColor is set to the incoming colour as well as SelectedColor.
                this.clcmbColor1.DefaultColor = value.MainColor;
                this.clcmbColor2.SelectedColor = value.SubColor;
                this.clcmbColor2.DefaultColor = value.SubColor;
                // Each setter below only queues a repaint or changes selection. The panel
                // therefore paints once after all values are in place.
                this.PaintType = value.PaintType;
                this.FillGradientStyle = value.FillGradientStyle;
                string name = Enum.GetName(typeof(FillHatchStyle), value.Hatch);
                // Throws KeyNotFoundException through the Hatch setter if the style was not among
                // the 53 loaded in the constructor.
                this.Hatch = (HatchStyle) Enum.Parse(typeof(HatchStyle), name);
            }
        }

        private GradientStyle FillGradientStyle
        {
            get
            {
                // The indexes follow the order of the four items added in InitializeComponent.
                // With no selection (-1), the getter returns BackwardDiagonal.
                switch (this.comboBoxGradientMode.SelectedIndex)
                {
                    case 0:
                        return GradientStyle.BackwardDiagonal;

                    case 1:
                        return GradientStyle.ForwardDiagonal;

                    case 2:
                        return GradientStyle.Vertical;

                    case 3:
                        return GradientStyle.Horizontal;
                }
                return GradientStyle.BackwardDiagonal;
            }
            set
            {
                // Any other GradientStyle leaves the current selection unchanged, yet still
                // invalidates the panel.
                switch (value)
                {
                    case GradientStyle.BackwardDiagonal:
                        this.comboBoxGradientMode.SelectedIndex = 0;
                        break;

                    case GradientStyle.ForwardDiagonal:
                        this.comboBoxGradientMode.SelectedIndex = 1;
                        break;

                    case GradientStyle.Vertical:
                        this.comboBoxGradientMode.SelectedIndex = 2;
                        break;

                    case GradientStyle.Horizontal:
                        this.comboBoxGradientMode.SelectedIndex = 3;
                        break;
                }
                this.panelSample.Invalidate();
            }
        }

        private HatchStyle Hatch
        {
            get
            {
                return this.m_index2HatchStyle[this.comboBoxHatch.SelectedIndex];
            }
            set
            {
                // Assigning SelectedIndex in code does not raise SelectionChangeCommitted, so this
                // setter causes no repaint of its own.
                this.comboBoxHatch.SelectedIndex = this.m_hatchStyle2Index[value];
            }
        }

        private CSpecColor.EPaintType PaintType
        {
            get
            {
                // Hatch is the fallback, so it is also returned when no radio button is checked.
                if (this.radioButtonPlain.Checked)
                {
                    return CSpecColor.EPaintType.PT_PLAIN;
                }
                if (this.radioButtonGradation.Checked)
                {
                    return CSpecColor.EPaintType.PT_GRADIATION;
                }
                return CSpecColor.EPaintType.PT_HATCH;
            }
            set
            {
                // Setting Checked on one button unchecks its siblings in the group. That raises
                // radioButton_CheckedChanged, which updates the enabled controls and the preview.
                switch (value)
                {
                    case CSpecColor.EPaintType.PT_PLAIN:
                        this.radioButtonPlain.Checked = true;
                        break;

                    case CSpecColor.EPaintType.PT_GRADIATION:
                        this.radioButtonGradation.Checked = true;
                        break;

                    case CSpecColor.EPaintType.PT_HATCH:
                        this.radioButtonHatch.Checked = true;
                        break;
                }
            }
        }
    }
}
