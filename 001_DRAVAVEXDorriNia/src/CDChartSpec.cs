using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// グラフのデザインダイアログ。各ページ (CWSpec*) で変えた設定はその場でグラフに反映する (m_GraphAdapterEvent)。
	/// </summary>
	public class CDChartSpec : Form
	{
		/// <summary>設定の反映 (ChartSpec を読んでグラフを描き直す)</summary>
		public delegate bool GraphAdapter();

		/// <summary>「適用」で呼ぶ</summary>
		public GraphAdapter m_GraphAdapterEvent = null;

		private readonly TabControl m_tab = new TabControl();
		private readonly CWSpecTitle m_mainTitle = new CWSpecTitle();
		private readonly CWSpecTitle m_subTitle = new CWSpecTitle();
		private readonly CWSpecLegend m_legend = new CWSpecLegend();
		private readonly CWSpecItemAxis m_itemAxis = new CWSpecItemAxis();
		private readonly CWSpecNumAxis m_numAxis = new CWSpecNumAxis();
		private readonly CWSpecBackColor m_backColor = new CWSpecBackColor();
		private readonly ListBox m_annotations = new ListBox();
		private readonly Button m_buttonOK = new Button();
		private readonly Button m_buttonCancel = new Button();
		private readonly Button m_buttonApply = new Button();
		private CChartSpec m_spec = null;

		public CDChartSpec()
		{
			Text = "グラフのデザイン";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(520, 460);

			m_tab.SetBounds(8, 8, 504, 406);
			m_mainTitle.Caption = "メインタイトル";
			m_subTitle.Caption = "サブタイトル";
			AddPage("メインタイトル", m_mainTitle);
			AddPage("サブタイトル", m_subTitle);
			AddPage("凡例", m_legend);
			AddPage("項目軸", m_itemAxis);
			AddPage("数値軸", m_numAxis);
			AddPage("背景色", m_backColor);
			AddPage("注釈", m_annotations);

			m_buttonOK.Text = "OK";
			m_buttonOK.SetBounds(266, 424, 78, 26);
			m_buttonOK.Click += (s, e) => { ApplyPages(); DialogResult = DialogResult.OK; };
			m_buttonCancel.Text = "キャンセル";
			m_buttonCancel.DialogResult = DialogResult.Cancel;
			m_buttonCancel.SetBounds(350, 424, 78, 26);
			m_buttonApply.Text = "適用";
			m_buttonApply.SetBounds(434, 424, 78, 26);
			m_buttonApply.Click += (s, e) => ApplyPages();
			CancelButton = m_buttonCancel;

			Controls.Add(m_tab);
			Controls.Add(m_buttonOK);
			Controls.Add(m_buttonCancel);
			Controls.Add(m_buttonApply);
		}

		private void AddPage(string caption, Control page)
		{
			TabPage tabPage = new TabPage(caption);
			page.Dock = DockStyle.Fill;
			tabPage.Controls.Add(page);
			m_tab.TabPages.Add(tabPage);
		}

		/// <summary>集計表の種類 (クロス集計表か一覧表か)</summary>
		public ESumTableType SumTableType { get; set; }

		/// <summary>編集するグラフ仕様 (写しを持ち、ページに並べる)</summary>
		public CChartSpec ChartSpec
		{
			get { return m_spec; }
			set
			{
				m_spec = (CChartSpec)value.Clone();
				m_mainTitle.TitleSpec = m_spec.Maintitle;
				m_subTitle.TitleSpec = m_spec.Subtitle;
				m_legend.LegendSpec = m_spec.Legend;
				m_itemAxis.SetChartType(m_spec.ChartType, SumTableType);
				m_itemAxis.ItemAxis = m_spec.ItemAxis;
				m_numAxis.SetChartType(m_spec);
				m_numAxis.NumAxis = m_spec.NumAxis;
				m_backColor.SetChartType(m_spec.ChartType);
				m_backColor.MainBackColor = m_spec.MainBackColor;
				m_backColor.ChartBackColor = m_spec.ChartBackColor;
				m_annotations.Items.Clear();
				foreach (CAnnotation annotation in m_spec.AnnotationList.Annotations)
				{
					m_annotations.Items.Add(annotation.Text);
				}
			}
		}

		/// <summary>ページを選ぶ (0 が最初)</summary>
		public void SelectPage(int index)
		{
			if (index >= 0 && index < m_tab.TabPages.Count) m_tab.SelectedIndex = index;
		}

		/// <summary>注釈を選ぶ (注釈のページを開いて、その行を選ぶ)</summary>
		public void SelectAnnotation(int annotationId)
		{
			m_tab.SelectedIndex = m_tab.TabPages.Count - 1;
			if (annotationId >= 0 && annotationId < m_annotations.Items.Count) m_annotations.SelectedIndex = annotationId;
		}

		/// <summary>表示の前に選んだページを出す (Mono のタブは、ハンドルのできる前に選んだページを出さず、最初のページが残る)</summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			int index = m_tab.SelectedIndex;
			if (index > 0) { m_tab.SelectedIndex = 0; m_tab.SelectedIndex = index; }
		}

		/// <summary>ページの設定を仕様に戻し、グラフに反映する</summary>
		private void ApplyPages()
		{
			if (m_spec == null) return;
			m_spec.Maintitle = new CSpecMainTitle(m_mainTitle.TitleSpec);
			m_spec.Subtitle = new CSpecSubTitle(m_subTitle.TitleSpec);
			m_spec.Legend = m_legend.LegendSpec;
			m_spec.ItemAxis = m_itemAxis.ItemAxis;
			m_spec.NumAxis = m_numAxis.NumAxis;
			m_spec.MainBackColor = m_backColor.MainBackColor;
			m_spec.ChartBackColor = m_backColor.ChartBackColor;
			m_GraphAdapterEvent?.Invoke();
		}
	}
}
