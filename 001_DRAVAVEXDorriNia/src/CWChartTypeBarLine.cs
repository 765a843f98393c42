/*
 * A WinForms user control that edits a bar/line chart spec. It covers per-element settings (bar or
 * line, line thickness, dash style, marker icon) for the element picked by a 1-based spinner, and
 * the range mode and min/max for the line chart's numeric axis. m_spec is the working spec and
 * m_current is the element the controls currently show. Each move to another element first writes
 * the controls back into the old element's slot and then loads the new one. The ForBarLineChart
 * getter does the same flush and parses the range text, so call ValidateSettings first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
{
    public class CWChartTypeBarLine : UserControl
    {
        /// <summary>
        /// 1-based number of the element whose settings the controls hold; every array access
        /// subtracts 1, so the spinner's 1 to 36 becomes index 0 to 35.
        /// </summary>
        private decimal             m_current = 1;
        private CSpecForBarLineChart m_spec = new CSpecForBarLineChart();

        public CWChartTypeBarLine()
            : base()
        {
            InitializeComponent();
            // Owner-draw mode makes comboBoxLineStyle_DrawItem paint each entry as a sample line
            // instead of its text.
            comboBoxLineStyle.DrawMode = DrawMode.OwnerDrawFixed;
        }
        public CSpecForBarLineChart ForBarLineChart
        {
            get
            {
                // Flushes the element still on screen, because its edits only reach m_spec when
                // the spinner changes or here.
                m_spec.BarLineSpecs[(int)(m_current - 1)] = GetBarLineSpecFromUi();
                if (radioButtonAuto.Checked)
                {
                    m_spec.LineNumAxisType = CSpecForBarLineChart.ELineNumAxisType.LNAT_AUTO;
                }
                else if (radioButtonSameAsBar.Checked)
                {
                    m_spec.LineNumAxisType = CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR;
                }
                else
                {
                    m_spec.LineNumAxisType = CSpecForBarLineChart.ELineNumAxisType.LNAT_MANUAL;
                }
                // double.Parse throws on non-numeric text, and both bounds are parsed even in auto
                // or same-as-bar mode, which is why ValidateSettings checks both with TryParse in
                // every mode.
                m_spec.RangeMin = double.Parse(textBoxMin.Text);
                m_spec.RangeMax = double.Parse(textBoxMax.Text);
                return m_spec;
            }
            set
            {
                // Setting Checked from code does not raise the radio buttons' Click handler, so
                // panelRange is enabled or disabled here directly; a mode outside the three cases
                // leaves both as they were.
                switch (value.LineNumAxisType)
                {
                    case CSpecForBarLineChart.ELineNumAxisType.LNAT_AUTO:
                        radioButtonAuto.Checked = true;
                        panelRange.Enabled = false;
                        break;
                    case CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR:
                        radioButtonSameAsBar.Checked = true;
                        panelRange.Enabled = false;
                        break;
                    case CSpecForBarLineChart.ELineNumAxisType.LNAT_MANUAL:
                        radioButtonManual.Checked = true;
                        panelRange.Enabled = true;
                        break;
                }
                textBoxMin.Text = value.RangeMin.ToString();
                textBoxMax.Text = value.RangeMax.ToString();
                // m_spec must be replaced before SetBarLineSpecToUi reads it. m_current is
                // resynced to the spinner, which is not reset: if the spinner shows 3, element
                // index 2 of the new spec is loaded.
                m_spec = new CSpecForBarLineChart(value);
                m_current = spinEleIndex.Value;
                SetBarLineSpecToUi();
            }
        }

        /// <summary>
        /// Builds a new element spec from the controls and sets only IsBar, thickness, draw style
        /// and icon. Combo indexes map to the order of the Items lists in InitializeComponent, and
        /// no selection (-1) falls through to Solid and None.
        /// </summary>
        private CSpecForBarLineChart.CSpecBarLine GetBarLineSpecFromUi()
        {
            CSpecForBarLineChart.CSpecBarLine spec = new CSpecForBarLineChart.CSpecBarLine();
            spec.IsBar = radioButtonBar.Checked;
            spec.LineAppearance.Thickness = (int)spinThickness.Value;
            switch (comboBoxLineStyle.SelectedIndex)
            {
                case 0: spec.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Solid;      break;
                case 1: spec.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Dash;       break;
                case 2: spec.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.DashDot;    break;
                case 3: spec.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.DashDotDot; break;
                case 4: spec.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Dot;        break;
                default: spec.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Solid;     break;
            }
            switch (comboBoxIcon.SelectedIndex)
            {
                case 0: spec.LineAppearance.IconAppearance.Icon = SymbolIcon.None;       break;
                case 1: spec.LineAppearance.IconAppearance.Icon = SymbolIcon.Cross;      break;
                case 2: spec.LineAppearance.IconAppearance.Icon = SymbolIcon.X;          break;
                case 3: spec.LineAppearance.IconAppearance.Icon = SymbolIcon.Triangle;   break;
                case 4: spec.LineAppearance.IconAppearance.Icon = SymbolIcon.Square;     break;
                case 5: spec.LineAppearance.IconAppearance.Icon = SymbolIcon.Circle;     break;
                case 6: spec.LineAppearance.IconAppearance.Icon = SymbolIcon.Diamond;    break;
                case 7: spec.LineAppearance.IconAppearance.Icon = SymbolIcon.UpsideDownTriangle; break;
                default: spec.LineAppearance.IconAppearance.Icon = SymbolIcon.None;      break;
            }
            return spec;
        }
        /// <summary>
        /// Reverse of GetBarLineSpecFromUi. The element's thickness must lie within spinThickness's
        /// 0 to 20, or NumericUpDown throws when Value is set. A draw style or icon outside the
        /// lists leaves that combo's selection unchanged.
        /// </summary>
        private void SetBarLineSpecToUi()
        {
            CSpecForBarLineChart.CSpecBarLine spec = m_spec.BarLineSpecs[(int)(m_current - 1)];
            radioButtonBar.Checked = spec.IsBar;
            radioButtonLine.Checked = !spec.IsBar;
            // The line settings only apply to line elements, so the group follows the line radio
            // button.
            groupBoxLine.Enabled = radioButtonLine.Checked;
            spinThickness.Value = (decimal)spec.LineAppearance.Thickness;
            switch (spec.LineAppearance.LineStyle.DrawStyle)
            {
                case LineDrawStyle.Solid:      comboBoxLineStyle.SelectedIndex = 0; break;
                case LineDrawStyle.Dash:       comboBoxLineStyle.SelectedIndex = 1; break;
                case LineDrawStyle.DashDot:    comboBoxLineStyle.SelectedIndex = 2; break;
                case LineDrawStyle.DashDotDot: comboBoxLineStyle.SelectedIndex = 3; break;
                case LineDrawStyle.Dot:        comboBoxLineStyle.SelectedIndex = 4; break;
            }
            switch (spec.LineAppearance.IconAppearance.Icon)
            {
                case SymbolIcon.None:               comboBoxIcon.SelectedIndex = 0; break;
                case SymbolIcon.Cross:              comboBoxIcon.SelectedIndex = 1; break;
                case SymbolIcon.X:                  comboBoxIcon.SelectedIndex = 2; break;
                case SymbolIcon.Triangle:           comboBoxIcon.SelectedIndex = 3; break;
                case SymbolIcon.Square:             comboBoxIcon.SelectedIndex = 4; break;
                case SymbolIcon.Circle:             comboBoxIcon.SelectedIndex = 5; break;
                case SymbolIcon.Diamond:            comboBoxIcon.SelectedIndex = 6; break;
                case SymbolIcon.UpsideDownTriangle: comboBoxIcon.SelectedIndex = 7; break;
            }
        }
        /// <summary>
        /// Shared Click handler of both the bar and line radio buttons.
        /// </summary>
        private void radioButtonType_Click(object sender, EventArgs e)
        {
            groupBoxLine.Enabled = radioButtonLine.Checked;
        }
        /// <summary>
        /// Runs while m_current still names the previous element, so the save must come first.
        /// Going from 2 to 3, the controls are stored into index 1, then index 2 is shown.
        /// </summary>
        private void spinEleIndex_ValueChanged(object sender, EventArgs e)
        {
            m_spec.BarLineSpecs[(int)(m_current - 1)] = GetBarLineSpecFromUi();
            m_current = spinEleIndex.Value;
            SetBarLineSpecToUi();
        }
        /// <summary>
        /// Only manual mode lets the user type the min and max; the other two modes grey out the
        /// range panel.
        /// </summary>
        private void radioButtonLineAxis_Click(object sender, EventArgs e)
        {
            if (radioButtonAuto.Checked)
            {
                panelRange.Enabled = false;
            }
            else if (radioButtonSameAsBar.Checked)
            {
                panelRange.Enabled = false;
            }
            else
            {
                panelRange.Enabled = true;
            }
        }

        private void comboBoxLineStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The combo can ask to draw with index -1 when there is no item to paint.
            if (e.Index == -1)
            {
                return;
            }
            int itemMax = comboBoxLineStyle.Items.Count;
            if (e.Index > (itemMax - 1))
            {
                return;
            }
            // Paints the selected or normal background first so the line is drawn on top of it.
            e.DrawBackground();

            Pen pen = new Pen(Color.Black, 3);
            // Dash styles follow the same index order as the Items list and the LineDrawStyle
            // mapping in GetBarLineSpecFromUi.
            switch (e.Index)
            {
                case 0: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;      break;
                case 1: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;       break;
                case 2: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;    break;
                case 3: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
                case 4: pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;        break;
            }
            // The line runs across the full item width at its vertical centre: with Top 20 and
            // Height 15, y is 20 + 7 = 27.
            Point startPos = new Point(e.Bounds.Left, e.Bounds.Top + (e.Bounds.Height / 2));
            Point endPos = new Point(e.Bounds.Right, e.Bounds.Top + (e.Bounds.Height / 2));
            e.Graphics.DrawLine(pen, startPos, endPos);
            e.DrawFocusRectangle();
            pen.Dispose();
        }

        /// <summary>
        /// Returns false with a user message on the first failure. Both bounds must be numeric in
        /// every mode, but min below max is only enforced in manual mode: min "10" and max "10"
        /// fails in manual and passes in auto.
        /// </summary>
        public bool ValidateSettings(out string message)
        {
            message = "";

            double dwData;
            if (!double.TryParse(textBoxMin.Text, out dwData))
            {
                message = "軸範囲の最小値は、数値を入力してください。";
                return false;
            }
            double dwDataMax;
            if (!double.TryParse(textBoxMax.Text, out dwDataMax))
            {
                message = "軸範囲の最大値は、数値を入力してください。";
                return false;
            }

            if (radioButtonAuto.Checked)
            {
                return true;
            }
            else if (radioButtonSameAsBar.Checked)
            {
                return true;
            }
            else if (dwData >= dwDataMax)
            {
                message = "軸範囲の最小値は、最大値より小さい値を入力してください。";
                return false;
            }
            return true;
        }

        #region 開発環境 生成コード

        /// <summary>
        /// Disposes the designer's component container, then the base control and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and event wiring. spinEleIndex spans 1 to 36, spinThickness spans 0 to 20, and
        /// the order of the two combo Items lists is what the index switches in this class depend
        /// on.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.spinEleIndex = new System.Windows.Forms.NumericUpDown();
            this.radioButtonLine = new System.Windows.Forms.RadioButton();
            this.radioButtonBar = new System.Windows.Forms.RadioButton();
            this.groupBoxLine = new System.Windows.Forms.GroupBox();
            this.comboBoxIcon = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxLineStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.spinThickness = new System.Windows.Forms.NumericUpDown();
            this.groupBoxRange = new System.Windows.Forms.GroupBox();
            this.radioButtonManual = new System.Windows.Forms.RadioButton();
            this.radioButtonSameAsBar = new System.Windows.Forms.RadioButton();
            this.radioButtonAuto = new System.Windows.Forms.RadioButton();
            this.panelRange = new System.Windows.Forms.Panel();
            this.labelMin = new System.Windows.Forms.Label();
            this.textBoxMax = new System.Windows.Forms.TextBox();
            this.labelMax = new System.Windows.Forms.Label();
            this.textBoxMin = new System.Windows.Forms.TextBox();
            this.groupBoxElement = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.spinEleIndex)).BeginInit();
            this.groupBoxLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinThickness)).BeginInit();
            this.groupBoxRange.SuspendLayout();
            this.panelRange.SuspendLayout();
            this.groupBoxElement.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "番目の要素";
            // 
            // spinEleIndex
            // 
            this.spinEleIndex.Location = new System.Drawing.Point(16, 21);
            this.spinEleIndex.Maximum = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.spinEleIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEleIndex.Name = "spinEleIndex";
            this.spinEleIndex.Size = new System.Drawing.Size(49, 23);
            this.spinEleIndex.TabIndex = 1;
            this.spinEleIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEleIndex.ValueChanged += new System.EventHandler(this.spinEleIndex_ValueChanged);
            // 
            // radioButtonLine
            // 
            this.radioButtonLine.AutoSize = true;
            this.radioButtonLine.Location = new System.Drawing.Point(90, 46);
            this.radioButtonLine.Name = "radioButtonLine";
            this.radioButtonLine.Size = new System.Drawing.Size(60, 19);
            this.radioButtonLine.TabIndex = 3;
            this.radioButtonLine.TabStop = true;
            this.radioButtonLine.Text = "折れ線";
            this.radioButtonLine.UseVisualStyleBackColor = true;
            this.radioButtonLine.Click += new System.EventHandler(this.radioButtonType_Click);
            // 
            // radioButtonBar
            // 
            this.radioButtonBar.AutoSize = true;
            this.radioButtonBar.Location = new System.Drawing.Point(16, 46);
            this.radioButtonBar.Name = "radioButtonBar";
            this.radioButtonBar.Size = new System.Drawing.Size(37, 19);
            this.radioButtonBar.TabIndex = 2;
            this.radioButtonBar.TabStop = true;
            this.radioButtonBar.Text = "棒";
            this.radioButtonBar.UseVisualStyleBackColor = true;
            this.radioButtonBar.Click += new System.EventHandler(this.radioButtonType_Click);
            // 
            // groupBoxLine
            // 
            this.groupBoxLine.Controls.Add(this.comboBoxIcon);
            this.groupBoxLine.Controls.Add(this.label4);
            this.groupBoxLine.Controls.Add(this.comboBoxLineStyle);
            this.groupBoxLine.Controls.Add(this.label3);
            this.groupBoxLine.Controls.Add(this.label2);
            this.groupBoxLine.Controls.Add(this.spinThickness);
            this.groupBoxLine.Location = new System.Drawing.Point(16, 68);
            this.groupBoxLine.Name = "groupBoxLine";
            this.groupBoxLine.Size = new System.Drawing.Size(227, 102);
            this.groupBoxLine.TabIndex = 8;
            this.groupBoxLine.TabStop = false;
            this.groupBoxLine.Text = "線";
            // 
            // comboBoxIcon
            // 
            this.comboBoxIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIcon.FormattingEnabled = true;
            this.comboBoxIcon.Items.AddRange(new object[] {
            "なし",
            "＋",
            "Ｘ",
            "△",
            "□",
            "○",
            "◇",
            "▽"});
            this.comboBoxIcon.Location = new System.Drawing.Point(74, 73);
            this.comboBoxIcon.Name = "comboBoxIcon";
            this.comboBoxIcon.Size = new System.Drawing.Size(121, 23);
            this.comboBoxIcon.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "マーク";
            // 
            // comboBoxLineStyle
            // 
            this.comboBoxLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLineStyle.FormattingEnabled = true;
            this.comboBoxLineStyle.Items.AddRange(new object[] {
            "Solid",
            "Dash",
            "DashDot",
            "DashDotDot",
            "Dot"});
            this.comboBoxLineStyle.Location = new System.Drawing.Point(74, 45);
            this.comboBoxLineStyle.Name = "comboBoxLineStyle";
            this.comboBoxLineStyle.Size = new System.Drawing.Size(90, 23);
            this.comboBoxLineStyle.TabIndex = 5;
            this.comboBoxLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "線の種類";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "線の太さ";
            // 
            // spinThickness
            // 
            this.spinThickness.Location = new System.Drawing.Point(74, 18);
            this.spinThickness.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinThickness.Name = "spinThickness";
            this.spinThickness.Size = new System.Drawing.Size(44, 23);
            this.spinThickness.TabIndex = 4;
            // 
            // groupBoxRange
            // 
            this.groupBoxRange.Controls.Add(this.radioButtonManual);
            this.groupBoxRange.Controls.Add(this.radioButtonSameAsBar);
            this.groupBoxRange.Controls.Add(this.radioButtonAuto);
            this.groupBoxRange.Controls.Add(this.panelRange);
            this.groupBoxRange.Location = new System.Drawing.Point(14, 188);
            this.groupBoxRange.Name = "groupBoxRange";
            this.groupBoxRange.Size = new System.Drawing.Size(257, 102);
            this.groupBoxRange.TabIndex = 7;
            this.groupBoxRange.TabStop = false;
            this.groupBoxRange.Text = "折れ線数値軸の範囲";
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.AutoSize = true;
            this.radioButtonManual.Location = new System.Drawing.Point(177, 18);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(49, 19);
            this.radioButtonManual.TabIndex = 10;
            this.radioButtonManual.TabStop = true;
            this.radioButtonManual.Text = "手動";
            this.radioButtonManual.UseVisualStyleBackColor = true;
            this.radioButtonManual.Click += new System.EventHandler(this.radioButtonLineAxis_Click);
            // 
            // radioButtonSameAsBar
            // 
            this.radioButtonSameAsBar.AutoSize = true;
            this.radioButtonSameAsBar.Location = new System.Drawing.Point(72, 18);
            this.radioButtonSameAsBar.Name = "radioButtonSameAsBar";
            this.radioButtonSameAsBar.Size = new System.Drawing.Size(91, 19);
            this.radioButtonSameAsBar.TabIndex = 9;
            this.radioButtonSameAsBar.TabStop = true;
            this.radioButtonSameAsBar.Text = "棒グラフと同じ";
            this.radioButtonSameAsBar.UseVisualStyleBackColor = true;
            this.radioButtonSameAsBar.Click += new System.EventHandler(this.radioButtonLineAxis_Click);
            // 
            // radioButtonAuto
            // 
            this.radioButtonAuto.AutoSize = true;
            this.radioButtonAuto.Location = new System.Drawing.Point(6, 18);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(49, 19);
            this.radioButtonAuto.TabIndex = 8;
            this.radioButtonAuto.TabStop = true;
            this.radioButtonAuto.Text = "自動";
            this.radioButtonAuto.UseVisualStyleBackColor = true;
            this.radioButtonAuto.Click += new System.EventHandler(this.radioButtonLineAxis_Click);
            // 
            // panelRange
            // 
            this.panelRange.Controls.Add(this.textBoxMax);
            this.panelRange.Controls.Add(this.textBoxMin);
            this.panelRange.Controls.Add(this.labelMin);
            this.panelRange.Controls.Add(this.labelMax);
            this.panelRange.Location = new System.Drawing.Point(6, 37);
            this.panelRange.Name = "panelRange";
            this.panelRange.Size = new System.Drawing.Size(179, 56);
            this.panelRange.TabIndex = 11;
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new System.Drawing.Point(8, 8);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(58, 15);
            this.labelMin.TabIndex = 2;
            this.labelMin.Text = "最小値(&I)";
            // 
            // textBoxMax
            // 
            this.textBoxMax.Location = new System.Drawing.Point(68, 31);
            this.textBoxMax.Name = "textBoxMax";
            this.textBoxMax.Size = new System.Drawing.Size(100, 23);
            this.textBoxMax.TabIndex = 2;
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point(8, 34);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(61, 15);
            this.labelMax.TabIndex = 3;
            this.labelMax.Text = "最大値(&X)";
            // 
            // textBoxMin
            // 
            this.textBoxMin.Location = new System.Drawing.Point(68, 5);
            this.textBoxMin.Name = "textBoxMin";
            this.textBoxMin.Size = new System.Drawing.Size(100, 23);
            this.textBoxMin.TabIndex = 1;
            // 
            // groupBoxElement
            // 
            this.groupBoxElement.Controls.Add(this.radioButtonLine);
            this.groupBoxElement.Controls.Add(this.radioButtonBar);
            this.groupBoxElement.Controls.Add(this.label1);
            this.groupBoxElement.Controls.Add(this.groupBoxLine);
            this.groupBoxElement.Controls.Add(this.spinEleIndex);
            this.groupBoxElement.Location = new System.Drawing.Point(14, 3);
            this.groupBoxElement.Name = "groupBoxElement";
            this.groupBoxElement.Size = new System.Drawing.Size(257, 179);
            this.groupBoxElement.TabIndex = 0;
            this.groupBoxElement.TabStop = false;
            this.groupBoxElement.Text = "グラフ要素";
            // 
            // CWChartTypeBarLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBoxElement);
            this.Controls.Add(this.groupBoxRange);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CWChartTypeBarLine";
            this.Size = new System.Drawing.Size(296, 299);
            ((System.ComponentModel.ISupportInitialize)(this.spinEleIndex)).EndInit();
            this.groupBoxLine.ResumeLayout(false);
            this.groupBoxLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinThickness)).EndInit();
            this.groupBoxRange.ResumeLayout(false);
            this.groupBoxRange.PerformLayout();
            this.panelRange.ResumeLayout(false);
            this.panelRange.PerformLayout();
            this.groupBoxElement.ResumeLayout(false);
            this.groupBoxElement.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown spinEleIndex;
        private System.Windows.Forms.RadioButton radioButtonLine;
        private System.Windows.Forms.RadioButton radioButtonBar;
        private System.Windows.Forms.GroupBox groupBoxLine;
        private System.Windows.Forms.ComboBox comboBoxIcon;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxLineStyle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown spinThickness;
        private System.Windows.Forms.GroupBox groupBoxRange;
        private System.Windows.Forms.Panel panelRange;
        private System.Windows.Forms.Label labelMin;
        private System.Windows.Forms.TextBox textBoxMax;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.TextBox textBoxMin;
        private System.Windows.Forms.GroupBox groupBoxElement;
        private System.Windows.Forms.RadioButton radioButtonManual;
        private System.Windows.Forms.RadioButton radioButtonSameAsBar;
        private System.Windows.Forms.RadioButton radioButtonAuto;
        #endregion
    }
}
