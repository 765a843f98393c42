/*
 * Edits two background colors, one for the whole area and one for the chart area, each picked in a
 * CColorComboBox and previewed on a sample panel. The chart sample panel sits inside the main
 * sample panel, so the preview shows the chart color framed by the overall color. Callers load and
 * read the colors through MainBackColor and ChartBackColor. The ColorChanged handlers keep the
 * panels in step while the user picks.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 背景色をセットするための特殊な画面
	/// </summary>
	public class CWSpecBackColor : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components=null;	// 必要なデザイナ変数です。
		private System.Windows.Forms.Panel panelColorSampleMain;
		private System.Windows.Forms.Panel panelColorSampleChart;
		private CColorComboBox clcmbBackColor;
		private CColorComboBox clcmbChartColor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		public CWSpecBackColor()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}

		#region プロパティ

		/// <summary>
		/// 全体背景色指定
		/// </summary>
		public Color MainBackColor
		{
			get { return clcmbBackColor.SelectedColor; }
			set
			{
				// Setting both SelectedColor and DefaultColor makes the loaded value the combo
				// box's default as well as its selection; the panel is painted here too, so the
				// preview matches the loaded value at once.
				clcmbBackColor.SelectedColor = value;
				clcmbBackColor.DefaultColor = value;
				this.panelColorSampleMain.BackColor = value;
			}
		}
		/// <summary>
		/// グラフ領域の背景色指定
		/// </summary>
		public Color ChartBackColor
		{
			get	{ return clcmbChartColor.SelectedColor; }
			set
			{
				clcmbChartColor.SelectedColor = value;
				clcmbChartColor.DefaultColor = value;
				this.panelColorSampleChart.BackColor = value;
			}
		}
		#endregion

		#region public methods

		/// <summary>
		/// 表示種別のセット
		/// </summary>
		/// <param name="eChartType"></param>
		public void SetChartType(EChartType eChartType)
		{
		}

		/// <summary>
		/// デフォルト値に戻す
		/// </summary>
		public void RestoreDefault()
		{
			// Only SelectedColor is changed here, so each DefaultColor keeps whatever the property
			// setters last stored; each panel is painted directly after its combo box is
			// refreshed.
			this.clcmbBackColor.SelectedColor = Color.White;
			this.clcmbBackColor.Refresh();
			this.panelColorSampleMain.BackColor = Color.White;
			this.clcmbChartColor.SelectedColor = Color.FromArgb(245, 245, 245);
			this.clcmbChartColor.Refresh();
			this.panelColorSampleChart.BackColor = Color.FromArgb(245, 245, 245);
		}

		/// <summary>
		/// 現在設定されている値の妥当性チェック
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		public bool ValidateSettings(out string message)
		{
			// Every combination of colors is accepted: the message is empty and the result is
			// true.
			message = "";
			return true;
		}
		#endregion

		#region イベント処理

		private void clcmbBackColor_ColorChanged(object sender, ColorChangeArgs e)
		{
			// 全体背景色の変更イベント
			this.panelColorSampleMain.BackColor = this.clcmbBackColor.SelectedColor;
		}

		private void clcmbChartColor_ColorChanged(object sender, ColorChangeArgs e)
		{
			//グラフ領域の背景色の変更イベント
			this.panelColorSampleChart.BackColor = this.clcmbChartColor.SelectedColor;
		}
		#endregion

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.panelColorSampleMain = new System.Windows.Forms.Panel();
			this.panelColorSampleChart = new System.Windows.Forms.Panel();
			this.clcmbBackColor = new CColorComboBox();
			this.clcmbChartColor = new CColorComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panelColorSampleMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelColorSampleMain
			// 
			this.panelColorSampleMain.BackColor = System.Drawing.Color.AliceBlue;
			this.panelColorSampleMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelColorSampleMain.Controls.Add(this.panelColorSampleChart);
			this.panelColorSampleMain.Location = new System.Drawing.Point(90, 129);
			this.panelColorSampleMain.Name = "panelColorSampleMain";
			this.panelColorSampleMain.Size = new System.Drawing.Size(137, 80);
			this.panelColorSampleMain.TabIndex = 4;
			// 
			// panelColorSampleChart
			// 
			this.panelColorSampleChart.BackColor = System.Drawing.Color.Purple;
			this.panelColorSampleChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelColorSampleChart.Location = new System.Drawing.Point(19, 16);
			this.panelColorSampleChart.Name = "panelColorSampleChart";
			this.panelColorSampleChart.Size = new System.Drawing.Size(98, 45);
			this.panelColorSampleChart.TabIndex = 4;
			// 
			// clcmbBackColor
			// 
			this.clcmbBackColor.DefaultColor = System.Drawing.Color.White;
			this.clcmbBackColor.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.clcmbBackColor.Location = new System.Drawing.Point(90, 23);
			this.clcmbBackColor.Name = "clcmbBackColor";
			this.clcmbBackColor.NonColor = false;
			this.clcmbBackColor.NonColorText = "";
			this.clcmbBackColor.SelectedColor = System.Drawing.Color.White;
			this.clcmbBackColor.SelectedFlag = false;
			this.clcmbBackColor.Size = new System.Drawing.Size(50, 23);
			this.clcmbBackColor.TabIndex = 0;
			this.clcmbBackColor.WindowTitle = "ボタン色";
			this.clcmbBackColor.ColorChanged += new DRAVAVEX.DorriNia.ColorChangedHandler(this.clcmbBackColor_ColorChanged);
			// 
			// clcmbChartColor
			// 
			this.clcmbChartColor.DefaultColor = System.Drawing.Color.WhiteSmoke;
			this.clcmbChartColor.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.clcmbChartColor.Location = new System.Drawing.Point(90, 88);
			this.clcmbChartColor.Name = "clcmbChartColor";
			this.clcmbChartColor.NonColor = false;
			this.clcmbChartColor.NonColorText = "";
			this.clcmbChartColor.SelectedColor = System.Drawing.Color.WhiteSmoke;
			this.clcmbChartColor.SelectedFlag = false;
			this.clcmbChartColor.Size = new System.Drawing.Size(50, 23);
			this.clcmbChartColor.TabIndex = 1;
			this.clcmbChartColor.WindowTitle = "ボタン色";
			this.clcmbChartColor.ColorChanged += new DRAVAVEX.DorriNia.ColorChangedHandler(this.clcmbChartColor_ColorChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 15);
			this.label1.TabIndex = 23;
			this.label1.Text = "背景色";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(21, 92);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 15);
			this.label2.TabIndex = 24;
			this.label2.Text = "グラフ領域色";
			// 
			// CWSpecBackColor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelColorSampleMain);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.clcmbChartColor);
			this.Controls.Add(this.clcmbBackColor);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "CWSpecBackColor";
			this.Size = new System.Drawing.Size(283, 236);
			this.panelColorSampleMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
