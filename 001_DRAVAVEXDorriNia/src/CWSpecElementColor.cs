/*
 * Edits a set of element colors plus one transparency percentage, showing one element at a time in
 * a CWColorPair view chosen by a 1-based spin box that runs from 1 to 36. The working copy lives
 * in m_colorElements. The view's ColorSpec is written back into it whenever the spin index changes
 * and whenever ElementColors is read, so the getter returns the pair currently on screen.
 * Assigning ElementColors copies the value and resets the view to element 1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 色要素セットのための操作パネル
	/// </summary>
	public class CWSpecElementColor : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;	// 必要なデザイナ変数
		private System.Windows.Forms.NumericUpDown spinEleIndex;
		private System.Windows.Forms.Label label1;
		private CWTransPercentPicker alphaPicker;

		/// <summary>
		/// The spin value is kept as a decimal, and array slots are m_current - 1, so element 1
		/// maps to index 0.
		/// </summary>
		private decimal m_current = (decimal)1.0;		// 現在指定されているインデックス
		private CWColorPair m_colorPairView = new CWColorPair();
		private CSpecColorElements m_colorElements = new CSpecColorElements();
		/// <summary>
		/// True while the ElementColors setter runs, so the spin box's ValueChanged handler does
		/// not store the old view's pair into the new copy.
		/// </summary>
		private bool m_initializing;

		#region コンストラクタなど
		public CWSpecElementColor()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			m_colorPairView.Parent = this;
			// The view is added in code rather than by the designer, so its position is
			// DPI-adjusted through CCommon.CalcDpiPixel.
			m_colorPairView.Top = CCommon.CalcDpiPixel(74);
			m_colorPairView.Left = CCommon.CalcDpiPixel(21);
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// 全体色
		/// </summary>
		public CSpecColorElements ElementColors
		{
			get
			{
				m_colorElements.TransparentPercent = (byte)this.alphaPicker.TransparentPercent;
				// 現在値を直接モデル側に代入
				m_colorElements.ElementColors[(int)m_current - 1] = this.m_colorPairView.ColorSpec;
				return m_colorElements;
			}
			set
			{
				m_initializing = true;
				m_colorElements = new CSpecColorElements(value);
				this.alphaPicker.TransparentPercent = m_colorElements.TransparentPercent;
				m_current = (decimal)1.0;
				this.spinEleIndex.Value = (decimal)1.0;		// 要素番号１番にまず、設定
				m_colorPairView.ColorSpec = m_colorElements.ElementColors[(int)m_current - 1];
				m_initializing = false;
			}
		}


		#endregion

		#region public methods

		/// <summary>
		/// グラフ表示種別によって表示の制御を行う
		/// </summary>
		/// <param name="eChartType"></param>
		public void SetChartType(EChartType eChartType)
		{
			m_colorPairView.SetChartType(eChartType);
		}

		/// <summary>
		/// デフォルト値に戻す
		/// </summary>
		public void RestoreDefault()
		{
			ElementColors = new CSpecColorElements();
		}

		/// <summary>
		/// 現在設定されている値の妥当性チェック
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		public bool ValidateSettings(out string message)
		{
			message = "";
			return	true;
		}
		#endregion

		#region イベント処理
		private void spinEleIndex_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_initializing)
				return;

			// 変更前の値をセットする。
			m_colorElements.ElementColors[(int)m_current - 1] = m_colorPairView.ColorSpec;
			// スピンボタンの値を取得
			m_current = this.spinEleIndex.Value;
			// 色を変更
			m_colorPairView.ColorSpec = m_colorElements.ElementColors[(int)m_current - 1];
			m_colorPairView.ColorRefresh();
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
			this.spinEleIndex = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.alphaPicker = new DRAVAVEX.DorriNia.CWTransPercentPicker();
			((System.ComponentModel.ISupportInitialize)(this.spinEleIndex)).BeginInit();
			this.SuspendLayout();
			// 
			// spinEleIndex
			// 
			this.spinEleIndex.Location = new System.Drawing.Point(21, 49);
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
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(73, 51);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 15);
			this.label1.TabIndex = 2;
			this.label1.Text = "番目の要素";
			// 
			// alphaPicker
			// 
			this.alphaPicker.Location = new System.Drawing.Point(21, 8);
			this.alphaPicker.Name = "alphaPicker";
			this.alphaPicker.Size = new System.Drawing.Size(119, 25);
			this.alphaPicker.TabIndex = 0;
			this.alphaPicker.TransparentPercent = 0;
			// 
			// CWSpecElementColor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.alphaPicker);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.spinEleIndex);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "CWSpecElementColor";
			this.Size = new System.Drawing.Size(393, 309);
			((System.ComponentModel.ISupportInitialize)(this.spinEleIndex)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
