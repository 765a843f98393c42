/*
 * Edits a cloned chart spec across six settings pages and an annotation page held in one
 * TabControl. The ChartSpec setter clones the given spec and hands its parts to the pages;
 * ApplyPages, run by both Apply and OK, validates the pages in tab order, writes their values and
 * the annotation edits back into the clone and calls m_GraphAdapterEvent, which reads ChartSpec.
 * Annotations are edited in place on the clone's AnnotationList, one at a time, through shared
 * fields that ShowAnnotation fills and StoreAnnotation writes back. SumTableType must be set
 * before ChartSpec, since the setter passes it to the item-axis page.
 */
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
		private readonly Panel m_annotationPage = new Panel();
		private readonly ListBox m_annotations = new ListBox();
		private readonly TextBox m_annotationText = new TextBox();
		private readonly CFontFamilyComboBox m_annotationFontFamily = new CFontFamilyComboBox();
		private readonly CFontSizeComboBox m_annotationFontSize = new CFontSizeComboBox();
		private readonly CColorComboBox m_annotationFillColor = new CColorComboBox();
		private readonly CWTransPercentPicker m_annotationTransparent = new CWTransPercentPicker();
		private readonly CheckBox m_annotationBorder = new CheckBox();
		private int m_annotationIndex = -1;	// 編集欄に出している注釈
		private readonly Button m_buttonOK = new Button();
		private readonly Button m_buttonCancel = new Button();
		private readonly Button m_buttonApply = new Button();
		/// <summary>
		/// The working copy; null until ChartSpec is set, and ApplyPages does nothing then.
		/// </summary>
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
			// Tab order fixes indexes used elsewhere: ApplyPages maps validator i to tab i, and
			// SelectAnnotation takes the last tab as the annotation page.
			InitAnnotationPage();
			AddPage("注釈", m_annotationPage);

			m_buttonOK.Text = "OK";
			m_buttonOK.SetBounds(266, 424, 78, 26);
			// No DialogResult is set on this button, so the form stays open when validation fails.
			m_buttonOK.Click += (s, e) => { if (ApplyPages()) DialogResult = DialogResult.OK; };
			m_buttonCancel.Text = "キャンセル";
			m_buttonCancel.DialogResult = DialogResult.Cancel;
			m_buttonCancel.SetBounds(350, 424, 78, 26);
			m_buttonApply.Text = "適用";
			m_buttonApply.SetBounds(434, 424, 78, 26);
			// Apply writes and redraws but leaves the dialog open; Cancel itself writes nothing
			// back, so changes already applied stay in ChartSpec.
			m_buttonApply.Click += (s, e) => ApplyPages();
			CancelButton = m_buttonCancel;

			Controls.Add(m_tab);
			Controls.Add(m_buttonOK);
			Controls.Add(m_buttonCancel);
			Controls.Add(m_buttonApply);
		}

		/// <summary>注釈のページ: 注釈の一覧と、選んだ注釈の文字列・フォント・背景色・透過率・外枠線</summary>
		private void InitAnnotationPage()
		{
			m_annotations.SetBounds(8, 8, 160, 360);
			// Each selection change stores the previously shown annotation before showing the new
			// one.
			m_annotations.SelectedIndexChanged += (s, e) => ShowAnnotation(m_annotations.SelectedIndex);
			m_annotationText.Multiline = true;
			m_annotationText.SetBounds(180, 28, 300, 96);
			m_annotationFontFamily.InitComboBoxItem();
			m_annotationFontFamily.SetBounds(180, 154, 180, 23);
			m_annotationFontSize.InitComboBoxItem();
			m_annotationFontSize.SetBounds(366, 154, 60, 23);
			m_annotationFillColor.SetBounds(180, 208, 180, 23);
			m_annotationTransparent.SetBounds(180, 242, 130, 25);
			m_annotationBorder.Text = "外枠線を表示する";
			m_annotationBorder.SetBounds(180, 276, 200, 24);
			m_annotationPage.Controls.AddRange(new Control[] {
				m_annotations, new Label { Text = "文字列", Bounds = new System.Drawing.Rectangle(180, 8, 200, 18) }, m_annotationText,
				new Label { Text = "フォント", Bounds = new System.Drawing.Rectangle(180, 134, 200, 18) }, m_annotationFontFamily, m_annotationFontSize,
				new Label { Text = "背景色", Bounds = new System.Drawing.Rectangle(180, 188, 200, 18) }, m_annotationFillColor, m_annotationTransparent, m_annotationBorder });
		}

		/// <summary>編集欄の値を今の注釈に戻し、index の注釈を編集欄に出す</summary>
		private void ShowAnnotation(int index)
		{
			StoreAnnotation();
			m_annotationIndex = index;
			// For -1, such as a cleared selection, the fields keep their old contents, but with
			// m_annotationIndex at -1 they are not stored back.
			if (index < 0 || index >= m_spec.AnnotationList.Annotations.Count) return;
			CAnnotation annotation = m_spec.AnnotationList.Annotations[index];
			m_annotationText.Text = annotation.Text;
			m_annotationFontFamily.SelectedFontFamily = annotation.Font.FontFamily.Name;
			m_annotationFontSize.SelectedFontSize = annotation.Font.Size;
			m_annotationFillColor.SelectedColor = annotation.FillColor;
			m_annotationTransparent.TransparentPercent = annotation.TransparentPercent;
			m_annotationBorder.Checked = annotation.VisibleBorder;
		}

		/// <summary>編集欄の値を編集中の注釈 (仕様の AnnotationList の項目) に書き戻す</summary>
		private void StoreAnnotation()
		{
			if (m_spec == null || m_annotationIndex < 0 || m_annotationIndex >= m_spec.AnnotationList.Annotations.Count) return;
			CAnnotation annotation = m_spec.AnnotationList.Annotations[m_annotationIndex];
			annotation.Text = m_annotationText.Text;
			// The font is recreated from just the chosen family name and size.
			annotation.Font = CCommon.CreateFont(m_annotationFontFamily.SelectedFontFamily, m_annotationFontSize.SelectedFontSize);
			annotation.FillColor = m_annotationFillColor.SelectedColor;
			annotation.TransparentPercent = m_annotationTransparent.TransparentPercent;
			annotation.VisibleBorder = m_annotationBorder.Checked;
			// The list shows annotation texts, so it is kept in step with the edited text; the
			// item is reassigned only when the text differs.
			if (!Equals(m_annotations.Items[m_annotationIndex], annotation.Text)) m_annotations.Items[m_annotationIndex] = annotation.Text;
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
				// Reset before the list is refilled, so any StoreAnnotation reached while the
				// items are cleared writes nothing into the new copy.
				m_annotationIndex = -1;
				m_spec = (CChartSpec)value.Clone();
				m_mainTitle.TitleSpec = m_spec.Maintitle;
				m_subTitle.TitleSpec = m_spec.Subtitle;
				m_legend.LegendSpec = m_spec.Legend;
				// Reads SumTableType, so that must already be set.
				m_itemAxis.SetChartType(m_spec.ChartType, SumTableType);
				m_itemAxis.ItemAxis = m_spec.ItemAxis;
				m_numAxis.SetChartType(m_spec);
				m_numAxis.NumAxis = m_spec.NumAxis;
				m_backColor.SetChartType(m_spec.ChartType);
				m_backColor.MainBackColor = m_spec.MainBackColor;
				m_backColor.ChartBackColor = m_spec.ChartBackColor;
				// List positions match AnnotationList positions, which ShowAnnotation and
				// StoreAnnotation rely on.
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
			// The annotation page is the last tab; an out-of-range id leaves the list selection as
			// it was.
			m_tab.SelectedIndex = m_tab.TabPages.Count - 1;
			if (annotationId >= 0 && annotationId < m_annotations.Items.Count) m_annotations.SelectedIndex = annotationId;
		}

		/// <summary>表示の前に選んだページを出す (Mono のタブは、ハンドルのできる前に選んだページを出さず、最初のページが残る)</summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			int index = m_tab.SelectedIndex;
			// Moving to page 0 and back makes the tab control show the chosen page; page 0 needs
			// no switch.
			if (index > 0) { m_tab.SelectedIndex = 0; m_tab.SelectedIndex = index; }
		}

		/// <summary>ページの値を確かめる (ValidateSettings の形)</summary>
		private delegate bool PageValidator(out string message);

		/// <summary>ページの設定を仕様に戻し、グラフに反映する。値の不正なページがあれば、そのページを出して知らせ、false を返す</summary>
		private bool ApplyPages()
		{
			if (m_spec == null) return false;
			// 各ページの値をまず確かめる (タブの並びと同じ順)
			PageValidator[] validators = { m_mainTitle.ValidateSettings, m_subTitle.ValidateSettings, m_legend.ValidateSettings, m_itemAxis.ValidateSettings, m_numAxis.ValidateSettings, m_backColor.ValidateSettings };
			for (int i = 0; i < validators.Length; i++)
			{
				string message;
				if (validators[i](out message)) continue;
				// Validators follow tab order, so i is the tab of the failing page.
				m_tab.SelectedIndex = i;
				MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// Annotation edits still in the fields reach the clone before the adapter runs.
			StoreAnnotation();
			// Titles are copied into new main and sub title objects; the other parts are taken as
			// the pages return them.
			m_spec.Maintitle = new CSpecMainTitle(m_mainTitle.TitleSpec);
			m_spec.Subtitle = new CSpecSubTitle(m_subTitle.TitleSpec);
			m_spec.Legend = m_legend.LegendSpec;
			m_spec.ItemAxis = m_itemAxis.ItemAxis;
			m_spec.NumAxis = m_numAxis.NumAxis;
			m_spec.MainBackColor = m_backColor.MainBackColor;
			m_spec.ChartBackColor = m_backColor.ChartBackColor;
			m_GraphAdapterEvent?.Invoke();
			// Returns true once validation passes; the adapter's own result is not used, so OK
			// closes either way.
			return true;
		}
	}
}
