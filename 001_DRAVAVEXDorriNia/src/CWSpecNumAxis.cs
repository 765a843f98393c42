/*
 * A WinForms user control that edits the settings of a chart's numeric axis: value range, grid
 * line, target line, value labels, tooltips and font. The NumAxis getter reads the controls into a
 * new CSpecNumAxis, and the setter loads one into the controls. The setter also remembers the
 * range and target text so RestoreDefault can put that text back later. SetChartType enables or
 * disables groups by chart type and sum-table type. ValidateSettings should run before the getter,
 * because the getter silently turns unparseable text into 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinChart;
using System.Drawing.Drawing2D;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// CWSpecNumAxis の概要の説明です。
	/// </summary>
	public class CWSpecNumAxis : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Disposed in Dispose when it is not null; the designer code here never assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBoxRange;
		private System.Windows.Forms.CheckBox checkBoxAutoRange;
		private System.Windows.Forms.TextBox textBoxMax;
		private System.Windows.Forms.TextBox textBoxMin;
		private System.Windows.Forms.Label labelMax;
		private System.Windows.Forms.Label labelMin;
		private System.Windows.Forms.GroupBox groupBoxGrid;
		private System.Windows.Forms.ComboBox comboBoxGridLineStyle;
		private System.Windows.Forms.NumericUpDown spinGridThickness;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panelRange;
		private System.Windows.Forms.GroupBox groupBoxTarget;
		private System.Windows.Forms.CheckBox checkBoxTargetEnabled;
		private System.Windows.Forms.Panel panelTarget;
		private System.Windows.Forms.Label labelTargetValue;
		private System.Windows.Forms.TextBox textBoxTargetValue;
		private System.Windows.Forms.ComboBox comboBoxTargetLineStyle;
		private System.Windows.Forms.NumericUpDown spinTargetThickness;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBoxShowValue;
		private System.Windows.Forms.RadioButton radioButtonValue;
		private System.Windows.Forms.RadioButton radioButtonHide;
		private System.Windows.Forms.RadioButton radioButtonRank;
		private System.Windows.Forms.GroupBox groupBoxTooltip;
		private System.Windows.Forms.CheckBox checkBoxTooltipRank;
		private System.Windows.Forms.CheckBox checkBoxTooltipName;
		private System.Windows.Forms.CheckBox checkBoxTooltipValue;
		private System.Windows.Forms.Label label5;
		private CFontSizeComboBox cmbFontSizeItemAxis;
		private CFontFamilyComboBox cmbFontFamilyItemAxis;
		private CColorComboBox clcmbTargetColor;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox checkBoxVisible;


		/// <summary>
		/// Text of the range and target values from the last NumAxis set. RestoreDefault copies it
		/// back into the text boxes; until a set happens these are empty strings, so the boxes are
		/// cleared.
		/// </summary>
		private string m_RangeMin = string.Empty;
		private string m_RangeMax = string.Empty;
		private string m_TargetValue = string.Empty;

		/// <summary>
		/// ユーザーコントロール CWSpecNumAxis の初期化
		/// </summary>
		public CWSpecNumAxis()
		{
			//この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// Checking the box raises CheckedChanged, which already disables panelRange; the next
			// line sets the same state directly.
			this.checkBoxAutoRange.Checked = true;
			this.panelRange.Enabled = false;

			// The box starts unchecked, so setting it to false raises no CheckedChanged, and the
			// panel must be disabled explicitly.
			this.checkBoxTargetEnabled.Checked = false;
			this.panelTarget.Enabled = false;

			// Checking Hide raises radioButtonShowValueType_CheckedChanged, which disables the
			// position combo; index 0 selects the first position item.
			radioButtonHide.Checked = true;
			cbValuePosition.Enabled = false;
			cbValuePosition.SelectedIndex = 0;

			checkBoxTooltipValue.Checked = true;
			checkBoxTooltipName.Checked = false;
			checkBoxTooltipRank.Checked = false;


			// DrawItem is only raised for owner-drawn combo boxes, so without this the two
			// line-style DrawItem handlers would never paint.
			comboBoxGridLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			comboBoxTargetLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;


			// Fills the font family and size lists before any NumAxis set tries to select a value
			// in them.
			cmbFontFamilyItemAxis.InitComboBoxItem();
			cmbFontSizeItemAxis.InitComboBoxItem();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Each get builds a new CSpecNumAxis from the current control state, so changes to the
		/// returned object do not reach the controls; set copies a spec into the controls.
		/// </summary>
		public CSpecNumAxis NumAxis
		{
			get 
			{
				CSpecNumAxis spec = new CSpecNumAxis();

				spec.AutoMinMaxRange = this.checkBoxAutoRange.Checked;

				// Text that does not parse (empty, "abc") becomes 0 with no error, so callers use
				// ValidateSettings first. Parsing follows the current culture.
				double min;
				if (Double.TryParse(this.textBoxMin.Text, out min) == false)
					min = 0;
				
				double max;
				if (Double.TryParse(this.textBoxMax.Text, out max) == false)
					max = 0;

				// Min and max are stored even when auto range is on, so typed values survive a
				// round trip.
				spec.RangeMin = min;
				spec.RangeMax = max;

				spec.AxisVisible = checkBoxVisible.Checked;

				// The spin box holds a decimal limited to 0–20; the cast drops any fraction.
				spec.Grid.LineAppearance.Thickness = (int)spinGridThickness.Value;
				// Indexes follow the item order Solid, Dash, DashDot, DashDotDot, Dot. No
				// selection (-1) falls to the default case and gives Solid.
				switch (comboBoxGridLineStyle.SelectedIndex)
				{
					case 0:
						spec.Grid.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
						break;
					case 1:
						spec.Grid.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
						break;
					case 2:
						spec.Grid.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
						break;
					case 3:
						spec.Grid.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDotDot;
						break;
					case 4:
						spec.Grid.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
						break;
					default:
						spec.Grid.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
						break;
				}

				// The target value is parsed and stored even when the target line is switched off.
				spec.ShowTargetLine = checkBoxTargetEnabled.Checked;

				double target;
				if ( double.TryParse(this.textBoxTargetValue.Text, out target) == false)
					target = 0;

				spec.TargetValue = target;
				spec.TargetLine.LineAppearance.Thickness = (int)spinTargetThickness.Value;
				switch (comboBoxTargetLineStyle.SelectedIndex)
				{
					case 0:
						spec.TargetLine.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
						break;
					case 1:
						spec.TargetLine.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
						break;
					case 2:
						spec.TargetLine.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
						break;
					case 3:
						spec.TargetLine.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDotDot;
						break;
					case 4:
						spec.TargetLine.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot;
						break;
					default:
						spec.TargetLine.LineAppearance.LineStyle.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
						break;
				}
				spec.TargetLine.LineColor = this.clcmbTargetColor.SelectedColor;

				//ユーザーが値表示を選択した場合に、値表示とする
				if( this.radioButtonHide.Checked == true)
				{
					spec.ShowValueType = CSpecNumAxis.EShowValueType.SV_HIDE;
				}
				else if (this.radioButtonValue.Checked == true)
				{
					spec.ShowValueType = CSpecNumAxis.EShowValueType.SV_VALUE;
				}
				else
				{
					spec.ShowValueType = CSpecNumAxis.EShowValueType.SV_RANK;
				}
				// The index is cast straight to the enum, so the item order (inner, centre, outer)
				// must match the enum's numeric order.
				spec.ValuePosition = (CSpecNumAxis.EValuePosition)cbValuePosition.SelectedIndex;

				spec.VisibleTooltipValue = checkBoxTooltipValue.Checked;
				spec.VisibleTooltipName = checkBoxTooltipName.Checked;
				spec.VisibleTooltipRank = checkBoxTooltipRank.Checked;



				// The font is rebuilt from the selected family name and size on every get.
				spec.Font = CCommon.CreateFont(this.cmbFontFamilyItemAxis.SelectedFontFamily, (float)this.cmbFontSizeItemAxis.SelectedFontSize);

				return spec;
			}
			set 
			{
				// Raises checkBoxAutoRange_CheckedChanged, which enables or disables panelRange to
				// match.
				this.checkBoxAutoRange.Checked = value.AutoMinMaxRange;

				// The text is stored in the box and remembered for RestoreDefault in one chained
				// assignment. ToString uses the current culture, so the getter's TryParse can read
				// the text back.
				this.textBoxMin.Text = this.m_RangeMin = value.RangeMin.ToString();
				this.textBoxMax.Text = this.m_RangeMax = value.RangeMax.ToString();

				this.checkBoxVisible.Checked = value.AxisVisible;

				// Setting the spin Value outside its 0–20 range throws
				// ArgumentOutOfRangeException, so the spec's thickness must lie in that range.
				this.spinGridThickness.Value = (decimal)value.Grid.LineAppearance.Thickness;
				// A draw style outside the five listed leaves the previous combo selection
				// unchanged.
				switch (value.Grid.LineAppearance.LineStyle.DrawStyle)
				{
					case Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid:
						this.comboBoxGridLineStyle.SelectedIndex = 0;
						break;
					case Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash:
						this.comboBoxGridLineStyle.SelectedIndex = 1;
						break;
					case Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot:
						this.comboBoxGridLineStyle.SelectedIndex = 2;
						break;
					case Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDotDot:
						this.comboBoxGridLineStyle.SelectedIndex = 3;
						break;
					case Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot:
						this.comboBoxGridLineStyle.SelectedIndex = 4;
						break;
				}

				// Checking a radio button raises the shared handler, which enables the position
				// combo for Value or Rank and disables it for Hide.
				switch (value.ShowValueType)
				{
					case CSpecNumAxis.EShowValueType.SV_HIDE:
						this.radioButtonHide.Checked = true;
						break;
					case CSpecNumAxis.EShowValueType.SV_VALUE:
						this.radioButtonValue.Checked = true;
						break;
					case CSpecNumAxis.EShowValueType.SV_RANK:
						this.radioButtonRank.Checked = true;
						break;
				}
				this.cbValuePosition.SelectedIndex = (int)value.ValuePosition;

				this.checkBoxTooltipValue.Checked = value.VisibleTooltipValue;
				this.checkBoxTooltipName.Checked = value.VisibleTooltipName;
				this.checkBoxTooltipRank.Checked = value.VisibleTooltipRank;


				// Raises checkBoxTargetEnabled_CheckedChanged, which enables panelTarget only when
				// the line is shown.
				this.checkBoxTargetEnabled.Checked = value.ShowTargetLine;
				this.textBoxTargetValue.Text = this.m_TargetValue = value.TargetValue.ToString();
				this.spinTargetThickness.Value = (decimal)value.TargetLine.LineAppearance.Thickness;
				switch (value.TargetLine.LineAppearance.LineStyle.DrawStyle)
				{
					case Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid:
						this.comboBoxTargetLineStyle.SelectedIndex = 0;
						break;
					case Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash:
						this.comboBoxTargetLineStyle.SelectedIndex = 1;
						break;
					case Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot:
						this.comboBoxTargetLineStyle.SelectedIndex = 2;
						break;
					case Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDotDot:
						this.comboBoxTargetLineStyle.SelectedIndex = 3;
						break;
					case Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dot:
						this.comboBoxTargetLineStyle.SelectedIndex = 4;
						break;
				}
				this.clcmbTargetColor.SelectedColor = value.TargetLine.LineColor;

                // The family is selected by its name; the size is set as a float.
                cmbFontFamilyItemAxis.SelectedFontFamily = value.Font.FontFamily.Name;
                cmbFontSizeItemAxis.SelectedFontSize = (float)value.Font.Size;
            }
		}

		/// <summary>
		/// First enables every group, then the rules below only disable, so rules that overlap add
		/// up. For example, CT_2D_PARETO passing IsSpecialGraph disables range, target, grid and
		/// the axis group, but keeps the font combos. It then also loses the value and rank
		/// options.
		/// </summary>
		public void SetChartType(CChartSpec cChartSpec)
		{
			this.groupBoxRange.Enabled = true;
			this.groupBoxTarget.Enabled = true;
			this.groupBoxGrid.Enabled = true;

			this.groupBoxAxis.Enabled = true;

			this.groupBoxShowValue.Enabled = true;
			this.groupBoxTooltip.Enabled = true;

			this.cmbFontFamilyItemAxis.Enabled = true;
			this.cmbFontSizeItemAxis.Enabled = true;

			// A 3D chart keeps only the range, value display and tooltip groups enabled.
			if (SCSpecElement.Is3D(cChartSpec.ChartType))
			{
				this.groupBoxTarget.Enabled = false;
				this.groupBoxGrid.Enabled = false;

				this.groupBoxAxis.Enabled = false;

				this.cmbFontFamilyItemAxis.Enabled = false;
				this.cmbFontSizeItemAxis.Enabled = false;
			}
			if (SCSpecElement.IsCompo(cChartSpec.ChartType))
			{
				this.groupBoxRange.Enabled = false;
				this.groupBoxTarget.Enabled = false;
			}
			// Scatter keeps the axis group, and scatter and Pareto keep the font combos; other
			// special graphs lose both.
			if (SCSpecElement.IsSpecialGraph(cChartSpec.ChartType))
			{
				this.groupBoxRange.Enabled = false;
				this.groupBoxTarget.Enabled = false;
				this.groupBoxGrid.Enabled = false;
				if (cChartSpec.ChartType != EChartType.CT_2D_SCATTER)
					this.groupBoxAxis.Enabled = false;
				if ((cChartSpec.ChartType != EChartType.CT_2D_PARETO) && (cChartSpec.ChartType != EChartType.CT_2D_SCATTER))
				{
					this.cmbFontFamilyItemAxis.Enabled = false;
					this.cmbFontSizeItemAxis.Enabled = false;
				}
			}

			// checkBoxVisible sits inside groupBoxAxis, so it is still unusable when that group
			// was disabled above.
			this.checkBoxVisible.Enabled = true;

			// List-type summary tables lose the axis-name toggle, except for scatter charts.
			if ((cChartSpec.DataUnitInfo.SumTableType == ESumTableType.SS_LIST) &&
				cChartSpec.ChartType != EChartType.CT_2D_SCATTER)
				this.checkBoxVisible.Enabled = false;

			// radioButtonHide is never disabled, so hiding values is always available.
			radioButtonValue.Enabled = true;
			radioButtonRank.Enabled = true;
			cbValuePosition.Enabled = true;

			if (SCSpecElement.Is3D(cChartSpec.ChartType) ||
				cChartSpec.ChartType == EChartType.CT_2D_RADAR ||
				cChartSpec.ChartType == EChartType.CT_2D_PARETO ||
				cChartSpec.ChartType == EChartType.CT_2D_SCATTER)
			{
				radioButtonValue.Enabled = false;
				radioButtonRank.Enabled = false;
				cbValuePosition.Enabled = false;
			}

			this.checkBoxTooltipValue.Enabled = true;
			this.checkBoxTooltipName.Enabled = true;
			this.checkBoxTooltipRank.Enabled = true;
			// Chart types not listed keep all three tooltip boxes enabled; a radar chart loses
			// them only when its DivorcedChart flag is set.
			switch (cChartSpec.ChartType)
			{
				case EChartType.CT_2D_BAR_LINE:
					this.checkBoxTooltipName.Enabled = false;
					break;
				case EChartType.CT_2D_RADAR:
					if (cChartSpec.ForOwnChartTypes.ForRadarChart.DivorcedChart)
					{
						this.checkBoxTooltipValue.Enabled = false;
						this.checkBoxTooltipName.Enabled = false;
						this.checkBoxTooltipRank.Enabled = false;
					}
					break;
				case EChartType.CT_2D_SCATTER:
					this.checkBoxTooltipValue.Enabled = false;
					this.checkBoxTooltipName.Enabled = false;
					this.checkBoxTooltipRank.Enabled = false;
					break;
			}
		}
		/// <summary>
		/// Resets the controls to fixed defaults, but the range and target text come from the last
		/// NumAxis set, not from constants.
		/// </summary>
		public void RestoreDefault()
		{
			// Raises the handler that disables panelRange again.
			this.checkBoxAutoRange.Checked = true;

			this.textBoxMin.Text = this.m_RangeMin;
			this.textBoxMax.Text = this.m_RangeMax;

			this.checkBoxVisible.Checked = true;

			this.spinGridThickness.Value = 1;
			this.comboBoxGridLineStyle.SelectedIndex = 0;

			// Selecting "Verdana" depends on that family being in the list filled by
			// InitComboBoxItem.
			this.cmbFontFamilyItemAxis.SelectedFontFamily = "Verdana";
			this.cmbFontSizeItemAxis.SelectedFontSize = 8;

			radioButtonHide.Checked = true;

			cbValuePosition.SelectedIndex = 0;
			checkBoxTooltipValue.Checked = true;
			checkBoxTooltipName.Checked = true;
			checkBoxTooltipRank.Checked = false;

			// Unchecking raises the handler that disables panelTarget, if the box was checked.
			this.checkBoxTargetEnabled.Checked = false;
			this.textBoxTargetValue.Text = this.m_TargetValue;
			this.spinTargetThickness.Value = 1;
			this.comboBoxTargetLineStyle.SelectedIndex = 0;
			this.clcmbTargetColor.SelectedColor = Color.Red;
		}
		// 書式設定値の検証
		public bool ValidateSettings(out string message)
		{
			// Checks run in order and stop at the first failure, whose text is returned in
			// message; an empty message goes with a true result.
			message = "";

			double returnvalue;
			// The target value is checked only while the target line is enabled, so bad text there
			// is ignored when the line is off.
			if ((checkBoxTargetEnabled.Checked == true) &&
				(double.TryParse(textBoxTargetValue.Text, out returnvalue) == false))
			{
				message = "水準線の目標値の値が不正です。";
				return false;
			}
			if (checkBoxAutoRange.Checked == false)
			{
				double returnRangevalue_Min;
				if (double.TryParse(this.textBoxMin.Text, out returnRangevalue_Min) == false)
				{
					message = "軸範囲の最小値は、数値を入力してください。";
					return false;
				}

				double returnRangevalue_Max;
				if (double.TryParse(this.textBoxMax.Text, out returnRangevalue_Max) == false)
				{
					message = "軸範囲の最大値は、数値を入力してください。";
					return false;
				}

				// Equal values fail too: min "10" and max "10" give 10 >= 10 and return false.
				if (returnRangevalue_Min >= returnRangevalue_Max)
				{
					message = "軸範囲の最小値は、最大値より小さい値を入力してください。";
					return false;
				}
			}

			return true;
		}


		#region EventHandler

		/// <summary>
		/// The manual min and max boxes are editable only while auto range is off.
		/// </summary>
		private void checkBoxAutoRange_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelRange.Enabled = !this.checkBoxAutoRange.Checked;
		}

		private void checkBoxTargetEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			this.panelTarget.Enabled = this.checkBoxTargetEnabled.Checked;
		}

		/// <summary>
		/// Paints each grid line-style item as a sample line instead of its text. Index -1 arrives
		/// when there is no item to draw, and indexes past the list are skipped.
		/// </summary>
		private void comboBoxGridLineStyle_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index == -1) return;

			int count = this.comboBoxGridLineStyle.Items.Count;
			if (e.Index > count - 1) return;

			e.DrawBackground();

			// A black pen 3 pixels wide, dashed by the same index order as the NumAxis switches.
			Pen pen = new Pen(Color.Black, 3);
			switch (e.Index)
			{
				case 0:
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					break;
				case 1:
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					break;
				case 2:
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
					break;
				case 3:
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
					break;
				case 4:
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					break;
			}

			// The line spans the item's full width at its vertical centre: bounds with top 0 and
			// height 15 give y = 7.
			Point point1 = new Point(e.Bounds.Left, e.Bounds.Top + e.Bounds.Height/2);
			Point point2 = new Point(e.Bounds.Right, e.Bounds.Top + e.Bounds.Height/2);
			e.Graphics.DrawLine(pen, point1, point2);

			e.DrawFocusRectangle();
		
			// The pen is a GDI+ resource and is released after each paint.
			pen.Dispose();
		}

		/// <summary>
		/// Same painting as the grid combo, for the target line-style list.
		/// </summary>
		private void comboBoxTargetLineStyle_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index == -1) return;

			int count = this.comboBoxTargetLineStyle.Items.Count;
			if (e.Index > count - 1) return;

			
			e.DrawBackground();

			Pen pen = new Pen(Color.Black, 3);
			switch (e.Index)
			{
				case 0:
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					break;
				case 1:
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					break;
				case 2:
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
					break;
				case 3:
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
					break;
				case 4:
					pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
					break;
			}

			Point point1 = new Point(e.Bounds.Left, e.Bounds.Top + e.Bounds.Height/2);
			Point point2 = new Point(e.Bounds.Right, e.Bounds.Top + e.Bounds.Height/2);
			e.Graphics.DrawLine(pen, point1, point2);

			e.DrawFocusRectangle();
		
			pen.Dispose();
		}

		#endregion

		private GroupBox groupBoxAxis;
		private Label label7;
		private ComboBox cbValuePosition;
		/// <summary>
		/// Shared by all three radio buttons. It runs for both the button being unchecked and the
		/// one being checked, and only the Hide state decides the result.
		/// </summary>
		private void radioButtonShowValueType_CheckedChanged(object sender, EventArgs e)
		{
			if(radioButtonHide.Checked == true)
			{
				cbValuePosition.Enabled = false;
			}
			else
			{
				cbValuePosition.Enabled = true;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer layout: creates and places the controls, fills the line-style and position
		/// lists, and wires the CheckedChanged and DrawItem handlers used above.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxRange = new System.Windows.Forms.GroupBox();
			this.panelRange = new System.Windows.Forms.Panel();
			this.labelMin = new System.Windows.Forms.Label();
			this.textBoxMax = new System.Windows.Forms.TextBox();
			this.labelMax = new System.Windows.Forms.Label();
			this.textBoxMin = new System.Windows.Forms.TextBox();
			this.checkBoxAutoRange = new System.Windows.Forms.CheckBox();
			this.checkBoxVisible = new System.Windows.Forms.CheckBox();
			this.groupBoxGrid = new System.Windows.Forms.GroupBox();
			this.comboBoxGridLineStyle = new System.Windows.Forms.ComboBox();
			this.spinGridThickness = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBoxTarget = new System.Windows.Forms.GroupBox();
			this.panelTarget = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.clcmbTargetColor = new CColorComboBox();
			this.comboBoxTargetLineStyle = new System.Windows.Forms.ComboBox();
			this.spinTargetThickness = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelTargetValue = new System.Windows.Forms.Label();
			this.textBoxTargetValue = new System.Windows.Forms.TextBox();
			this.checkBoxTargetEnabled = new System.Windows.Forms.CheckBox();
			this.groupBoxShowValue = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cbValuePosition = new System.Windows.Forms.ComboBox();
			this.radioButtonRank = new System.Windows.Forms.RadioButton();
			this.radioButtonValue = new System.Windows.Forms.RadioButton();
			this.radioButtonHide = new System.Windows.Forms.RadioButton();
			this.groupBoxTooltip = new System.Windows.Forms.GroupBox();
			this.checkBoxTooltipRank = new System.Windows.Forms.CheckBox();
			this.checkBoxTooltipName = new System.Windows.Forms.CheckBox();
			this.checkBoxTooltipValue = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBoxAxis = new System.Windows.Forms.GroupBox();
			this.cmbFontSizeItemAxis = new CFontSizeComboBox();
			this.cmbFontFamilyItemAxis = new CFontFamilyComboBox();
			this.groupBoxRange.SuspendLayout();
			this.panelRange.SuspendLayout();
			this.groupBoxGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinGridThickness)).BeginInit();
			this.groupBoxTarget.SuspendLayout();
			this.panelTarget.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinTargetThickness)).BeginInit();
			this.groupBoxShowValue.SuspendLayout();
			this.groupBoxTooltip.SuspendLayout();
			this.groupBoxAxis.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxRange
			// 
			this.groupBoxRange.Controls.Add(this.panelRange);
			this.groupBoxRange.Controls.Add(this.checkBoxAutoRange);
			this.groupBoxRange.Location = new System.Drawing.Point(21, 6);
			this.groupBoxRange.Name = "groupBoxRange";
			this.groupBoxRange.Size = new System.Drawing.Size(191, 102);
			this.groupBoxRange.TabIndex = 0;
			this.groupBoxRange.TabStop = false;
			this.groupBoxRange.Text = "範囲";
			// 
			// panelRange
			// 
			this.panelRange.Controls.Add(this.textBoxMax);
			this.panelRange.Controls.Add(this.textBoxMin);
			this.panelRange.Controls.Add(this.labelMin);
			this.panelRange.Controls.Add(this.labelMax);
			this.panelRange.Location = new System.Drawing.Point(6, 36);
			this.panelRange.Name = "panelRange";
			this.panelRange.Size = new System.Drawing.Size(179, 56);
			this.panelRange.TabIndex = 14;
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
			this.textBoxMax.TabIndex = 4;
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
			// checkBoxAutoRange
			// 
			this.checkBoxAutoRange.AutoSize = true;
			this.checkBoxAutoRange.Location = new System.Drawing.Point(15, 18);
			this.checkBoxAutoRange.Name = "checkBoxAutoRange";
			this.checkBoxAutoRange.Size = new System.Drawing.Size(68, 19);
			this.checkBoxAutoRange.TabIndex = 1;
			this.checkBoxAutoRange.Text = "自動(&A)";
			this.checkBoxAutoRange.UseVisualStyleBackColor = true;
			this.checkBoxAutoRange.CheckedChanged += new System.EventHandler(this.checkBoxAutoRange_CheckedChanged);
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
			// groupBoxGrid
			// 
			this.groupBoxGrid.Controls.Add(this.comboBoxGridLineStyle);
			this.groupBoxGrid.Controls.Add(this.spinGridThickness);
			this.groupBoxGrid.Controls.Add(this.label3);
			this.groupBoxGrid.Controls.Add(this.label2);
			this.groupBoxGrid.Location = new System.Drawing.Point(21, 114);
			this.groupBoxGrid.Name = "groupBoxGrid";
			this.groupBoxGrid.Size = new System.Drawing.Size(191, 74);
			this.groupBoxGrid.TabIndex = 1;
			this.groupBoxGrid.TabStop = false;
			this.groupBoxGrid.Text = "グリッド線";
			// 
			// comboBoxGridLineStyle
			// 
			this.comboBoxGridLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGridLineStyle.FormattingEnabled = true;
			this.comboBoxGridLineStyle.Items.AddRange(new object[] {
			"Solid",
			"Dash",
			"DashDot",
			"DashDotDot",
			"Dot"});
			this.comboBoxGridLineStyle.Location = new System.Drawing.Point(72, 46);
			this.comboBoxGridLineStyle.Name = "comboBoxGridLineStyle";
			this.comboBoxGridLineStyle.Size = new System.Drawing.Size(90, 23);
			this.comboBoxGridLineStyle.TabIndex = 7;
			this.comboBoxGridLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxGridLineStyle_DrawItem);
			// 
			// spinGridThickness
			// 
			this.spinGridThickness.Location = new System.Drawing.Point(72, 18);
			this.spinGridThickness.Maximum = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.spinGridThickness.Name = "spinGridThickness";
			this.spinGridThickness.Size = new System.Drawing.Size(44, 23);
			this.spinGridThickness.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(14, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 15);
			this.label3.TabIndex = 6;
			this.label3.Text = "線の種類";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 15);
			this.label2.TabIndex = 5;
			this.label2.Text = "線の太さ";
			// 
			// groupBoxTarget
			// 
			this.groupBoxTarget.Controls.Add(this.panelTarget);
			this.groupBoxTarget.Controls.Add(this.checkBoxTargetEnabled);
			this.groupBoxTarget.Location = new System.Drawing.Point(220, 6);
			this.groupBoxTarget.Name = "groupBoxTarget";
			this.groupBoxTarget.Size = new System.Drawing.Size(184, 182);
			this.groupBoxTarget.TabIndex = 2;
			this.groupBoxTarget.TabStop = false;
			this.groupBoxTarget.Text = "水準線";
			// 
			// panelTarget
			// 
			this.panelTarget.Controls.Add(this.label6);
			this.panelTarget.Controls.Add(this.clcmbTargetColor);
			this.panelTarget.Controls.Add(this.comboBoxTargetLineStyle);
			this.panelTarget.Controls.Add(this.spinTargetThickness);
			this.panelTarget.Controls.Add(this.label1);
			this.panelTarget.Controls.Add(this.label4);
			this.panelTarget.Controls.Add(this.labelTargetValue);
			this.panelTarget.Controls.Add(this.textBoxTargetValue);
			this.panelTarget.Location = new System.Drawing.Point(6, 36);
			this.panelTarget.Name = "panelTarget";
			this.panelTarget.Size = new System.Drawing.Size(170, 138);
			this.panelTarget.TabIndex = 3;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 108);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 15);
			this.label6.TabIndex = 13;
			this.label6.Text = "線の色";
			// 
			// clcmbTargetColor
			// 
			this.clcmbTargetColor.DefaultColor = System.Drawing.Color.Red;
			this.clcmbTargetColor.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.clcmbTargetColor.Location = new System.Drawing.Point(64, 104);
			this.clcmbTargetColor.Name = "clcmbTargetColor";
			this.clcmbTargetColor.NonColor = false;
			this.clcmbTargetColor.NonColorText = "";
			this.clcmbTargetColor.SelectedColor = System.Drawing.Color.Red;
			this.clcmbTargetColor.SelectedFlag = false;
			this.clcmbTargetColor.Size = new System.Drawing.Size(50, 23);
			this.clcmbTargetColor.TabIndex = 12;
			this.clcmbTargetColor.WindowTitle = "ボタン色";
			// 
			// comboBoxTargetLineStyle
			// 
			this.comboBoxTargetLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTargetLineStyle.FormattingEnabled = true;
			this.comboBoxTargetLineStyle.Items.AddRange(new object[] {
			"Solid",
			"Dash",
			"DashDot",
			"DashDotDot",
			"Dot"});
			this.comboBoxTargetLineStyle.Location = new System.Drawing.Point(64, 70);
			this.comboBoxTargetLineStyle.Name = "comboBoxTargetLineStyle";
			this.comboBoxTargetLineStyle.Size = new System.Drawing.Size(90, 23);
			this.comboBoxTargetLineStyle.TabIndex = 11;
			this.comboBoxTargetLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxTargetLineStyle_DrawItem);
			// 
			// spinTargetThickness
			// 
			this.spinTargetThickness.Location = new System.Drawing.Point(64, 39);
			this.spinTargetThickness.Maximum = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.spinTargetThickness.Name = "spinTargetThickness";
			this.spinTargetThickness.Size = new System.Drawing.Size(44, 23);
			this.spinTargetThickness.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 73);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 15);
			this.label1.TabIndex = 10;
			this.label1.Text = "線の種類";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 41);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(49, 15);
			this.label4.TabIndex = 9;
			this.label4.Text = "線の太さ";
			// 
			// labelTargetValue
			// 
			this.labelTargetValue.AutoSize = true;
			this.labelTargetValue.Location = new System.Drawing.Point(7, 9);
			this.labelTargetValue.Name = "labelTargetValue";
			this.labelTargetValue.Size = new System.Drawing.Size(43, 15);
			this.labelTargetValue.TabIndex = 1;
			this.labelTargetValue.Text = "目標値";
			// 
			// textBoxTargetValue
			// 
			this.textBoxTargetValue.Location = new System.Drawing.Point(54, 6);
			this.textBoxTargetValue.Name = "textBoxTargetValue";
			this.textBoxTargetValue.Size = new System.Drawing.Size(106, 23);
			this.textBoxTargetValue.TabIndex = 2;
			// 
			// checkBoxTargetEnabled
			// 
			this.checkBoxTargetEnabled.AutoSize = true;
			this.checkBoxTargetEnabled.Location = new System.Drawing.Point(15, 18);
			this.checkBoxTargetEnabled.Name = "checkBoxTargetEnabled";
			this.checkBoxTargetEnabled.Size = new System.Drawing.Size(69, 19);
			this.checkBoxTargetEnabled.TabIndex = 0;
			this.checkBoxTargetEnabled.Text = "表示する";
			this.checkBoxTargetEnabled.UseVisualStyleBackColor = true;
			this.checkBoxTargetEnabled.CheckedChanged += new System.EventHandler(this.checkBoxTargetEnabled_CheckedChanged);
			// 
			// groupBoxShowValue
			// 
			this.groupBoxShowValue.Controls.Add(this.label7);
			this.groupBoxShowValue.Controls.Add(this.cbValuePosition);
			this.groupBoxShowValue.Controls.Add(this.radioButtonRank);
			this.groupBoxShowValue.Controls.Add(this.radioButtonValue);
			this.groupBoxShowValue.Controls.Add(this.radioButtonHide);
			this.groupBoxShowValue.Location = new System.Drawing.Point(21, 241);
			this.groupBoxShowValue.Name = "groupBoxShowValue";
			this.groupBoxShowValue.Size = new System.Drawing.Size(261, 68);
			this.groupBoxShowValue.TabIndex = 3;
			this.groupBoxShowValue.TabStop = false;
			this.groupBoxShowValue.Text = "値表示";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(54, 43);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(67, 15);
			this.label7.TabIndex = 4;
			this.label7.Text = "表示位置：";
			// 
			// cbValuePosition
			// 
			this.cbValuePosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbValuePosition.FormattingEnabled = true;
			this.cbValuePosition.Items.AddRange(new object[] {
			"内側",
			"中央",
			"外側"});
			this.cbValuePosition.Location = new System.Drawing.Point(123, 40);
			this.cbValuePosition.Name = "cbValuePosition";
			this.cbValuePosition.Size = new System.Drawing.Size(121, 23);
			this.cbValuePosition.TabIndex = 3;
			// 
			// radioButtonRank
			// 
			this.radioButtonRank.AutoSize = true;
			this.radioButtonRank.Location = new System.Drawing.Point(173, 18);
			this.radioButtonRank.Name = "radioButtonRank";
			this.radioButtonRank.Size = new System.Drawing.Size(73, 19);
			this.radioButtonRank.TabIndex = 2;
			this.radioButtonRank.TabStop = true;
			this.radioButtonRank.Text = "順位表示";
			this.radioButtonRank.UseVisualStyleBackColor = true;
			this.radioButtonRank.CheckedChanged += new System.EventHandler(this.radioButtonShowValueType_CheckedChanged);
			// 
			// radioButtonValue
			// 
			this.radioButtonValue.AutoSize = true;
			this.radioButtonValue.Location = new System.Drawing.Point(84, 18);
			this.radioButtonValue.Name = "radioButtonValue";
			this.radioButtonValue.Size = new System.Drawing.Size(61, 19);
			this.radioButtonValue.TabIndex = 1;
			this.radioButtonValue.TabStop = true;
			this.radioButtonValue.Text = "値表示";
			this.radioButtonValue.UseVisualStyleBackColor = true;
			this.radioButtonValue.CheckedChanged += new System.EventHandler(this.radioButtonShowValueType_CheckedChanged);
			// 
			// radioButtonHide
			// 
			this.radioButtonHide.AutoSize = true;
			this.radioButtonHide.Location = new System.Drawing.Point(6, 18);
			this.radioButtonHide.Name = "radioButtonHide";
			this.radioButtonHide.Size = new System.Drawing.Size(61, 19);
			this.radioButtonHide.TabIndex = 0;
			this.radioButtonHide.TabStop = true;
			this.radioButtonHide.Text = "非表示";
			this.radioButtonHide.UseVisualStyleBackColor = true;
			this.radioButtonHide.CheckedChanged += new System.EventHandler(this.radioButtonShowValueType_CheckedChanged);
			// 
			// groupBoxTooltip
			// 
			this.groupBoxTooltip.Controls.Add(this.checkBoxTooltipRank);
			this.groupBoxTooltip.Controls.Add(this.checkBoxTooltipName);
			this.groupBoxTooltip.Controls.Add(this.checkBoxTooltipValue);
			this.groupBoxTooltip.Location = new System.Drawing.Point(21, 315);
			this.groupBoxTooltip.Name = "groupBoxTooltip";
			this.groupBoxTooltip.Size = new System.Drawing.Size(261, 43);
			this.groupBoxTooltip.TabIndex = 4;
			this.groupBoxTooltip.TabStop = false;
			this.groupBoxTooltip.Text = "ツールチップ表示";
			// 
			// checkBoxTooltipRank
			// 
			this.checkBoxTooltipRank.AutoSize = true;
			this.checkBoxTooltipRank.Location = new System.Drawing.Point(186, 18);
			this.checkBoxTooltipRank.Name = "checkBoxTooltipRank";
			this.checkBoxTooltipRank.Size = new System.Drawing.Size(74, 19);
			this.checkBoxTooltipRank.TabIndex = 2;
			this.checkBoxTooltipRank.Text = "順位表示";
			this.checkBoxTooltipRank.UseVisualStyleBackColor = true;
			// 
			// checkBoxTooltipName
			// 
			this.checkBoxTooltipName.AutoSize = true;
			this.checkBoxTooltipName.Location = new System.Drawing.Point(84, 18);
			this.checkBoxTooltipName.Name = "checkBoxTooltipName";
			this.checkBoxTooltipName.Size = new System.Drawing.Size(98, 19);
			this.checkBoxTooltipName.TabIndex = 1;
			this.checkBoxTooltipName.Text = "凡例名称表示";
			this.checkBoxTooltipName.UseVisualStyleBackColor = true;
			// 
			// checkBoxTooltipValue
			// 
			this.checkBoxTooltipValue.AutoSize = true;
			this.checkBoxTooltipValue.Location = new System.Drawing.Point(9, 18);
			this.checkBoxTooltipValue.Name = "checkBoxTooltipValue";
			this.checkBoxTooltipValue.Size = new System.Drawing.Size(62, 19);
			this.checkBoxTooltipValue.TabIndex = 0;
			this.checkBoxTooltipValue.Text = "値表示";
			this.checkBoxTooltipValue.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(21, 372);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 15);
			this.label5.TabIndex = 19;
			this.label5.Text = "フォント";
			// 
			// groupBoxAxis
			// 
			this.groupBoxAxis.Controls.Add(this.checkBoxVisible);
			this.groupBoxAxis.Location = new System.Drawing.Point(21, 194);
			this.groupBoxAxis.Name = "groupBoxAxis";
			this.groupBoxAxis.Size = new System.Drawing.Size(261, 42);
			this.groupBoxAxis.TabIndex = 20;
			this.groupBoxAxis.TabStop = false;
			this.groupBoxAxis.Text = "軸名称";
			// 
			// cmbFontSizeItemAxis
			// 
			this.cmbFontSizeItemAxis.FormattingEnabled = true;
			this.cmbFontSizeItemAxis.Location = new System.Drawing.Point(189, 369);
			this.cmbFontSizeItemAxis.Name = "cmbFontSizeItemAxis";
			this.cmbFontSizeItemAxis.SelectedFontSize = 9D;
			this.cmbFontSizeItemAxis.Size = new System.Drawing.Size(50, 23);
			this.cmbFontSizeItemAxis.TabIndex = 6;
			this.cmbFontSizeItemAxis.Text = "9";
			// 
			// cmbFontFamilyItemAxis
			// 
			this.cmbFontFamilyItemAxis.DropDownHeight = 200;
			this.cmbFontFamilyItemAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFontFamilyItemAxis.DropDownWidth = 200;
			this.cmbFontFamilyItemAxis.FormattingEnabled = true;
			this.cmbFontFamilyItemAxis.IntegralHeight = false;
			this.cmbFontFamilyItemAxis.Location = new System.Drawing.Point(63, 369);
			this.cmbFontFamilyItemAxis.Name = "cmbFontFamilyItemAxis";
			this.cmbFontFamilyItemAxis.SelectedFontFamily = "";
			this.cmbFontFamilyItemAxis.Size = new System.Drawing.Size(120, 23);
			this.cmbFontFamilyItemAxis.TabIndex = 5;
			// 
			// CWSpecNumAxis
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.groupBoxAxis);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cmbFontSizeItemAxis);
			this.Controls.Add(this.cmbFontFamilyItemAxis);
			this.Controls.Add(this.groupBoxTooltip);
			this.Controls.Add(this.groupBoxShowValue);
			this.Controls.Add(this.groupBoxTarget);
			this.Controls.Add(this.groupBoxGrid);
			this.Controls.Add(this.groupBoxRange);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "CWSpecNumAxis";
			this.Size = new System.Drawing.Size(434, 395);
			this.groupBoxRange.ResumeLayout(false);
			this.groupBoxRange.PerformLayout();
			this.panelRange.ResumeLayout(false);
			this.panelRange.PerformLayout();
			this.groupBoxGrid.ResumeLayout(false);
			this.groupBoxGrid.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinGridThickness)).EndInit();
			this.groupBoxTarget.ResumeLayout(false);
			this.groupBoxTarget.PerformLayout();
			this.panelTarget.ResumeLayout(false);
			this.panelTarget.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinTargetThickness)).EndInit();
			this.groupBoxShowValue.ResumeLayout(false);
			this.groupBoxShowValue.PerformLayout();
			this.groupBoxTooltip.ResumeLayout(false);
			this.groupBoxTooltip.PerformLayout();
			this.groupBoxAxis.ResumeLayout(false);
			this.groupBoxAxis.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
