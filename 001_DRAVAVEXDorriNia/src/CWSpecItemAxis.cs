/*
 * A WinForms user control that edits the item-axis settings: label orientation (five option
 * buttons plus an angle spinner), grid line thickness and style, font family and size, and whether
 * the axis name is shown. Reading ItemAxis builds a new CSpecItemAxis from the controls, and
 * setting it loads one back into them. SetChartType enables or disables groups of controls for the
 * chart and table type, and RestoreDefault resets the values. The line-style combo is owner-drawn.
 * Indexes 0 to 4 map to Solid, Dash, DashDot, DashDotDot and Dot in the getter, the setter and
 * DrawItem, so all three must follow the Items order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Layers;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 管理項目ウィンドウ - 項目軸のカスタマイズウィンドウコントロール
    /// </summary>
    public class CWSpecItemAxis : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 縦書き(左向き)
        /// </summary>
        private const int TO_VERTICAL_LEFT_FACING = 0;
        /// <summary>
        /// 縦書き(右向き)
        /// </summary>
        private const int TO_VERTICAL_RIGHT_FACING = 1;
        /// <summary>
        /// 横書き
        /// </summary>
        private const int TO_HORIZONTAL = 2;
        /// <summary>
        /// カスタム
        /// </summary>
        private const int TO_CUSTOM = 3;
        /// <summary>
        /// 縦書き
        /// </summary>
        private const int TO_COLUMNAR = 4;

        /// <summary>
        /// 必須のデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Limited to -90 through 90 by InitializeComponent. Assigning a value outside that range
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.NumericUpDown spinAngle;
        private System.Windows.Forms.GroupBox groupBoxAngle;
        private System.Windows.Forms.ComboBox comboBoxLineStyle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown spinThickness;
        private System.Windows.Forms.GroupBox groupBoxGrid;
        private CFontFamilyComboBox cmbFontFamilyItemAxis;
        private CFontSizeComboBox cmbFontSizeItemAxis;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The constructor and RestoreDefault set its Value to TO_CUSTOM, the value given to
        /// radioButtonAngle. opnlAngle_ValueChanged enables spinAngle only at that value.
        /// </summary>
        private COptionPanel opnlAngle;
        private CSelOption radioButtonVertical;
        private CSelOption radioButtonAngle;
        private CSelOption radioButtonHor;
        private CSelOption radioButtonVerRFacing;
        private CSelOption radioButtonVerLFacing;
        private System.Windows.Forms.GroupBox groupBoxAxis;
        private System.Windows.Forms.CheckBox checkBoxVisible;

        /// <summary>
        /// 項目軸のカスタマイズウィンドウコントロールを初期化します
        /// </summary>
        public CWSpecItemAxis()
        {
            // Must run first, because every control field is null until InitializeComponent
            // creates it.
            InitializeComponent();

            // Makes comboBoxLineStyle_DrawItem paint each entry as a sample line instead of its
            // text.
            comboBoxLineStyle.DrawMode = DrawMode.OwnerDrawFixed;
            
            cmbFontFamilyItemAxis.InitComboBoxItem();
            cmbFontSizeItemAxis.InitComboBoxItem();

            // These replace the designer's option Values 1 to 5 with 0 to 4, so the panel's value
            // matches the TO_* constants that opnlAngle_ValueChanged and RestoreDefault compare
            // against.
            radioButtonVerLFacing.Value = CWSpecItemAxis.TO_VERTICAL_LEFT_FACING;
            radioButtonVerRFacing.Value = CWSpecItemAxis.TO_VERTICAL_RIGHT_FACING;
            radioButtonHor.Value = CWSpecItemAxis.TO_HORIZONTAL;
            radioButtonAngle.Value = CWSpecItemAxis.TO_CUSTOM;
            radioButtonVertical.Value = CWSpecItemAxis.TO_COLUMNAR;

            opnlAngle.Value = CWSpecItemAxis.TO_CUSTOM;
            // Overrides the designer values: angle -45, thickness 1, Solid, Verdana 8, axis name
            // visible.
            RestoreDefault();
        }

        /// <summary>
        /// 項目軸仕様オブジェクトを取得または設定します
        /// </summary>
        public CSpecItemAxis ItemAxis
        { 
            // Builds a new object on each read. When none of the first four options is checked,
            // the orientation falls through to TO_COLUMNAR.
            get
            {
                CSpecItemAxis item = new CSpecItemAxis();
                //表示方向
                if (radioButtonVerLFacing.Checked)
                {
                    item.OrientationType = CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING;
                }
                else if (radioButtonVerRFacing.Checked)
                {
                    item.OrientationType = CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING;
                }
                else if (radioButtonHor.Checked)
                {
                    item.OrientationType = CSpecItemAxis.ETextOrientation.TO_HORIZONTAL;
                }
                else if (radioButtonAngle.Checked)
                {
                    item.OrientationType = CSpecItemAxis.ETextOrientation.TO_CUSTOM;
                }
                else
                {
                    item.OrientationType = CSpecItemAxis.ETextOrientation.TO_COLUMNAR;
                }
                // The spinner value is stored even when the orientation is not TO_CUSTOM.
                item.OrientationAngle = (int)this.spinAngle.Value;

                //グリッド (Grid)
                item.Grid.LineAppearance.Thickness = (int)this.spinThickness.Value;
                // An index of -1 (nothing selected) falls to the default case and yields Solid.
                switch (this.comboBoxLineStyle.SelectedIndex)
                {
                    case 0: item.Grid.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Solid; break;
                    case 1: item.Grid.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Dash; break;
                    case 2: item.Grid.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.DashDot; break;
                    case 3: item.Grid.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.DashDotDot; break;
                    case 4: item.Grid.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Dot; break;
                    default: item.Grid.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Solid; break;
                }

                //フォント
                item.Font = CCommon.CreateFont(cmbFontFamilyItemAxis.SelectedFontFamily, (float)cmbFontSizeItemAxis.SelectedFontSize);

                item.AxisVisible = checkBoxVisible.Checked;

                return item;
            }
            // spinAngle is disabled first and re-enabled only for TO_CUSTOM. An orientation
            // outside the five cases leaves the option buttons as they were.
            set
            {
                //表示方向
                spinAngle.Enabled = false;
                switch (value.OrientationType)
                {
                    case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                        radioButtonVerLFacing.Checked = true;
                        break;
                    case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                        radioButtonVerRFacing.Checked = true;
                        break;
                    case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                        radioButtonHor.Checked = true;
                        break;
                    case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                        radioButtonAngle.Checked = true;
                        spinAngle.Enabled = true;
                        break;
                    case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                        radioButtonVertical.Checked = true;
                        break;
                }
                // An angle outside -90 through 90 throws here. The thickness on the next line
                // throws when it is outside 0 through 20.
                this.spinAngle.Value = value.OrientationAngle;

                //グリッド (Grid)
                this.spinThickness.Value = value.Grid.LineAppearance.Thickness;
                // A draw style other than these five leaves the current selection unchanged.
                switch(value.Grid.LineAppearance.LineStyle.DrawStyle)
                {
                    case LineDrawStyle.Solid: this.comboBoxLineStyle.SelectedIndex = 0; break;
                    case LineDrawStyle.Dash: this.comboBoxLineStyle.SelectedIndex = 1; break;
                    case LineDrawStyle.DashDot: this.comboBoxLineStyle.SelectedIndex = 2; break;
                    case LineDrawStyle.DashDotDot: this.comboBoxLineStyle.SelectedIndex = 3; break;
                    case LineDrawStyle.Dot: this.comboBoxLineStyle.SelectedIndex = 4; break;
                }

                //フォント
                cmbFontFamilyItemAxis.SelectedFontFamily = value.Font.FontFamily.Name;
                this.cmbFontSizeItemAxis.SelectedFontSize = value.Font.Size;

                checkBoxVisible.Checked = value.AxisVisible;
            }
        }

        /// <summary>
        /// グラフの種類を設定します
        /// </summary>
        /// <param name="eChartType"></param>
        public void SetChartType(EChartType eChartType, ESumTableType eSumTableType)
        {
            // Everything is re-enabled first, so controls disabled for an earlier chart type come
            // back before the checks below run.
            groupBoxAngle.Enabled =
                groupBoxGrid.Enabled =
                groupBoxAxis.Enabled =
                cmbFontFamilyItemAxis.Enabled =
                cmbFontSizeItemAxis.Enabled = true;
            if (SCSpecElement.Is3D(eChartType) || SCSpecElement.IsSpecialGraph(eChartType))
            { //表示方向とグリッド線,軸名称を無効
                groupBoxAngle.Enabled =
                    groupBoxGrid.Enabled =
                    groupBoxAxis.Enabled =
                    cmbFontFamilyItemAxis.Enabled =
                    cmbFontSizeItemAxis.Enabled = false;
            }

            // checkBoxVisible sits inside groupBoxAxis, so while that group is disabled the box is
            // unusable whatever this line sets.
            checkBoxVisible.Enabled = eSumTableType != ESumTableType.SS_LIST;

            // Scatter charts get the font combos back even if the 3D or special-graph check above
            // turned them off.
            if (eChartType == EChartType.CT_2D_SCATTER)
            {
                cmbFontFamilyItemAxis.Enabled = true;
                cmbFontSizeItemAxis.Enabled = true;
            }
        }

        /// <summary>
        /// デフォルトに復帰する
        /// </summary>
        public void RestoreDefault()
        {
            //--表示方向--
            opnlAngle.Value = CWSpecItemAxis.TO_CUSTOM;
            // Enabled directly rather than left to opnlAngle_ValueChanged.
            spinAngle.Enabled = true;
            spinAngle.Value = -45;

            //--グリッド線--
            spinThickness.Value = 1;
            comboBoxLineStyle.SelectedIndex = 0;

            //--フォント
            cmbFontFamilyItemAxis.SelectedFontFamily = "Verdana";
            // Note that 8 differs from the designer's initial size of 9.
            cmbFontSizeItemAxis.SelectedFontSize = 8;

            checkBoxVisible.Checked = true;
        }

        /// <summary>
        /// すべての入力データが有効かどうかを検証します
        /// </summary>
        /// <outparam name="message">検証のメッセージ</outparam>
        /// <returns>有効かどうか</returns>
        public bool ValidateSettings(out string message)
        {
            // No checks are made: the method always reports success with an empty message.
            message = "";
            return true;
        }
        /// <summary>
        /// コンボボックスを描画
        /// </summary>
        private void comboBoxLineStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            // WinForms passes -1 when there is no item to draw.
            if (e.Index == -1) return;

            int i = comboBoxLineStyle.Items.Count;
            // Guards against an index past the last item. With five items, only 0 to 4 reach the
            // switch.
            if (e.Index > (i - 1)) return;

            e.DrawBackground();
            Pen pen = new Pen(Color.Black, 3.0f);
            switch(e.Index)
            {
                case 0: pen.DashStyle = DashStyle.Solid; break;
                case 1: pen.DashStyle = DashStyle.Dash; break;
                case 2: pen.DashStyle = DashStyle.DashDot; break;
                case 3: pen.DashStyle = DashStyle.DashDotDot; break;
                case 4: pen.DashStyle = DashStyle.Dot; break;
            }
            // Draws the line through the vertical middle using integer division. For example, Top
            // 20 and Height 15 give y = 20 + 7 = 27.
            Point ptL = new Point(e.Bounds.Left, e.Bounds.Top + e.Bounds.Height / 2);
            Point ptR = new Point(e.Bounds.Right, e.Bounds.Top + e.Bounds.Height / 2);
            e.Graphics.DrawLine(pen, ptL, ptR);
            e.DrawFocusRectangle();

            // The pen is created for each item drawn and released here.
            pen.Dispose();
        }

        /// <summary>
        /// 角度指定の変更
        /// </summary>
        private void opnlAngle_ValueChanged(object sender, System.EventArgs e)
        {
            // Any choice other than the custom-angle option disables the spinner.
            spinAngle.Enabled = false;
            if (TO_CUSTOM == this.opnlAngle.Value)
            {
                spinAngle.Enabled = true;
            }
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components holds designer-created components. It is disposed only on an explicit
            // Dispose call, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナで生成されたコード 
        /// <summary>
        /// デザイナサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.spinAngle = new System.Windows.Forms.NumericUpDown();
            this.groupBoxAngle = new System.Windows.Forms.GroupBox();
            this.opnlAngle = new COptionPanel();
            this.radioButtonVertical = new CSelOption();
            this.radioButtonAngle = new CSelOption();
            this.radioButtonHor = new CSelOption();
            this.radioButtonVerRFacing = new CSelOption();
            this.radioButtonVerLFacing = new CSelOption();
            this.comboBoxLineStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.spinThickness = new System.Windows.Forms.NumericUpDown();
            this.groupBoxGrid = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFontSizeItemAxis = new CFontSizeComboBox();
            this.cmbFontFamilyItemAxis = new CFontFamilyComboBox();
            this.groupBoxAxis = new System.Windows.Forms.GroupBox();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.spinAngle)).BeginInit();
            this.groupBoxAngle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlAngle)).BeginInit();
            this.opnlAngle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinThickness)).BeginInit();
            this.groupBoxGrid.SuspendLayout();
            this.groupBoxAxis.SuspendLayout();
            this.SuspendLayout();
            // 
            // spinAngle
            // 
            this.spinAngle.Location = new System.Drawing.Point(105, 85);
            this.spinAngle.Maximum = new decimal(new int[] {
                        90,
                        0,
                        0,
                        0});
            this.spinAngle.Minimum = new decimal(new int[] {
                        90,
                        0,
                        0,
                        -2147483648});
            this.spinAngle.Name = "spinAngle";
            this.spinAngle.Size = new System.Drawing.Size(57, 23);
            this.spinAngle.TabIndex = 1;
            this.spinAngle.Value = new decimal(new int[] {
                        45,
                        0,
                        0,
                        0});
            // 
            // groupBoxAngle
            // 
            this.groupBoxAngle.Controls.Add(this.opnlAngle);
            this.groupBoxAngle.Controls.Add(this.spinAngle);
            this.groupBoxAngle.Location = new System.Drawing.Point(21, 13);
            this.groupBoxAngle.Name = "groupBoxAngle";
            this.groupBoxAngle.Size = new System.Drawing.Size(200, 145);
            this.groupBoxAngle.TabIndex = 0;
            this.groupBoxAngle.TabStop = false;
            this.groupBoxAngle.Text = "表示方向";
            // 
            // opnlAngle
            // 
            this.opnlAngle.Controls.Add(this.radioButtonVertical);
            this.opnlAngle.Controls.Add(this.radioButtonAngle);
            this.opnlAngle.Controls.Add(this.radioButtonHor);
            this.opnlAngle.Controls.Add(this.radioButtonVerRFacing);
            this.opnlAngle.Controls.Add(this.radioButtonVerLFacing);
            this.opnlAngle.Location = new System.Drawing.Point(20, 18);
            this.opnlAngle.Name = "opnlAngle";
            this.opnlAngle.Size = new System.Drawing.Size(79, 110);
            this.opnlAngle.TabIndex = 0;
            this.opnlAngle.Value = 0;
            this.opnlAngle.ValueChanged += new System.EventHandler(this.opnlAngle_ValueChanged);
            // 
            // radioButtonVertical
            // 
            this.radioButtonVertical.AutoSize = true;
            this.radioButtonVertical.Location = new System.Drawing.Point(3, 89);
            this.radioButtonVertical.Name = "radioButtonVertical";
            this.radioButtonVertical.Size = new System.Drawing.Size(58, 19);
            this.radioButtonVertical.TabIndex = 4;
            this.radioButtonVertical.Text = "縦書き";
            this.radioButtonVertical.Value = 5;
            // 
            // radioButtonAngle
            // 
            this.radioButtonAngle.AutoSize = true;
            this.radioButtonAngle.Location = new System.Drawing.Point(3, 68);
            this.radioButtonAngle.Name = "radioButtonAngle";
            this.radioButtonAngle.Size = new System.Drawing.Size(73, 19);
            this.radioButtonAngle.TabIndex = 3;
            this.radioButtonAngle.Text = "角度指定";
            this.radioButtonAngle.Value = 4;
            // 
            // radioButtonHor
            // 
            this.radioButtonHor.AutoSize = true;
            this.radioButtonHor.Location = new System.Drawing.Point(3, 47);
            this.radioButtonHor.Name = "radioButtonHor";
            this.radioButtonHor.Size = new System.Drawing.Size(66, 19);
            this.radioButtonHor.TabIndex = 2;
            this.radioButtonHor.Text = "横(0度)";
            this.radioButtonHor.Value = 3;
            // 
            // radioButtonVerRFacing
            // 
            this.radioButtonVerRFacing.AutoSize = true;
            this.radioButtonVerRFacing.Location = new System.Drawing.Point(3, 26);
            this.radioButtonVerRFacing.Name = "radioButtonVerRFacing";
            this.radioButtonVerRFacing.Size = new System.Drawing.Size(70, 19);
            this.radioButtonVerRFacing.TabIndex = 1;
            this.radioButtonVerRFacing.Text = "右向き縦";
            this.radioButtonVerRFacing.Value = 2;
            // 
            // radioButtonVerLFacing
            // 
            this.radioButtonVerLFacing.AutoSize = true;
            this.radioButtonVerLFacing.Location = new System.Drawing.Point(3, 5);
            this.radioButtonVerLFacing.Name = "radioButtonVerLFacing";
            this.radioButtonVerLFacing.Size = new System.Drawing.Size(70, 19);
            this.radioButtonVerLFacing.TabIndex = 0;
            this.radioButtonVerLFacing.TabStop = true;
            this.radioButtonVerLFacing.Text = "左向き縦";
            this.radioButtonVerLFacing.Value = 1;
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
            this.comboBoxLineStyle.Location = new System.Drawing.Point(72, 60);
            this.comboBoxLineStyle.Name = "comboBoxLineStyle";
            this.comboBoxLineStyle.Size = new System.Drawing.Size(90, 23);
            this.comboBoxLineStyle.TabIndex = 3;
            this.comboBoxLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxLineStyle_DrawItem);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "線の種類";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "線の太さ";
            // 
            // spinThickness
            // 
            this.spinThickness.Location = new System.Drawing.Point(72, 28);
            this.spinThickness.Maximum = new decimal(new int[] {
                        20,
                        0,
                        0,
                        0});
            this.spinThickness.Name = "spinThickness";
            this.spinThickness.Size = new System.Drawing.Size(44, 23);
            this.spinThickness.TabIndex = 1;
            // 
            // groupBoxGrid
            // 
            this.groupBoxGrid.Controls.Add(this.comboBoxLineStyle);
            this.groupBoxGrid.Controls.Add(this.spinThickness);
            this.groupBoxGrid.Controls.Add(this.label3);
            this.groupBoxGrid.Controls.Add(this.label2);
            this.groupBoxGrid.Location = new System.Drawing.Point(21, 164);
            this.groupBoxGrid.Name = "groupBoxGrid";
            this.groupBoxGrid.Size = new System.Drawing.Size(200, 100);
            this.groupBoxGrid.TabIndex = 1;
            this.groupBoxGrid.TabStop = false;
            this.groupBoxGrid.Text = "グリッド線";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 327);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "フォント";
            // 
            // cmbFontSizeItemAxis
            // 
            this.cmbFontSizeItemAxis.FormattingEnabled = true;
            this.cmbFontSizeItemAxis.Location = new System.Drawing.Point(190, 324);
            this.cmbFontSizeItemAxis.Name = "cmbFontSizeItemAxis";
            this.cmbFontSizeItemAxis.SelectedFontSize = 9;
            this.cmbFontSizeItemAxis.Size = new System.Drawing.Size(50, 23);
            this.cmbFontSizeItemAxis.TabIndex = 4;
            this.cmbFontSizeItemAxis.Text = "9";
            // 
            // cmbFontFamilyItemAxis
            // 
            this.cmbFontFamilyItemAxis.DropDownHeight = 200;
            this.cmbFontFamilyItemAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontFamilyItemAxis.DropDownWidth = 200;
            this.cmbFontFamilyItemAxis.FormattingEnabled = true;
            this.cmbFontFamilyItemAxis.IntegralHeight = false;
            this.cmbFontFamilyItemAxis.Location = new System.Drawing.Point(64, 324);
            this.cmbFontFamilyItemAxis.Name = "cmbFontFamilyItemAxis";
            this.cmbFontFamilyItemAxis.SelectedFontFamily = "";
            this.cmbFontFamilyItemAxis.Size = new System.Drawing.Size(120, 23);
            this.cmbFontFamilyItemAxis.TabIndex = 3;
            // 
            // groupBoxAxis
            // 
            this.groupBoxAxis.Controls.Add(this.checkBoxVisible);
            this.groupBoxAxis.Location = new System.Drawing.Point(21, 270);
            this.groupBoxAxis.Name = "groupBoxAxis";
            this.groupBoxAxis.Size = new System.Drawing.Size(200, 42);
            this.groupBoxAxis.TabIndex = 21;
            this.groupBoxAxis.TabStop = false;
            this.groupBoxAxis.Text = "軸名称";
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Location = new System.Drawing.Point(9, 18);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(69, 19);
            this.checkBoxVisible.TabIndex = 15;
            this.checkBoxVisible.Text = "表示する";
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            // 
            // CWSpecItemAxis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBoxAxis);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbFontSizeItemAxis);
            this.Controls.Add(this.cmbFontFamilyItemAxis);
            this.Controls.Add(this.groupBoxGrid);
            this.Controls.Add(this.groupBoxAngle);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CWSpecItemAxis";
            this.Size = new System.Drawing.Size(307, 361);
            ((System.ComponentModel.ISupportInitialize)(this.spinAngle)).EndInit();
            this.groupBoxAngle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opnlAngle)).EndInit();
            this.opnlAngle.ResumeLayout(false);
            this.opnlAngle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinThickness)).EndInit();
            this.groupBoxGrid.ResumeLayout(false);
            this.groupBoxGrid.PerformLayout();
            this.groupBoxAxis.ResumeLayout(false);
            this.groupBoxAxis.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
