/*
 * Edits the list sum-table part of a CPrintSettingInfo that the caller passes in. The constructor
 * builds the controls, then SetSettingData copies the stored values into them. When OK is clicked,
 * btnOK_Click writes the values back into that same object. IsDetailsMode decides whether the
 * chart and hierarchy choices are read from the details tab or the total tab. The group-header and
 * group feed-page choices are always read from the total tab. The extra-information grid and its
 * Option and Sort buttons open further dialogs or messages.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class CListTotalTableSettingDlg : Form
    {
	    /// <summary>
	    /// InitControl applies this to the grid's row template, replacing the designer's height of
	    /// 21.
	    /// </summary>
	    private const int DATAGRID_ROWS_HEIGHT = 20;

	    /// <summary>
	    /// 印刷設定情報 (プレビューのもの。OK で書き戻す)
	    /// </summary>
	    private CPrintSettingInfo m_PrintSettingInfo;

	    public CListTotalTableSettingDlg(CPrintSettingInfo cPrintSettingInfo)
	    {
		    InitializeComponent();

		    InitControl();
		    // The field must be set before SetSettingData, which reads it. InitControl runs first
		    // so that the grid columns already exist.
		    m_PrintSettingInfo = cPrintSettingInfo;
		    SetSettingData();
	    }

	    /// <summary>
	    ///		明細モード (リスト表) なら「集計（明細モード）」タブ、それ以外は「集計（集計モード）」タブの設定を使う
	    /// </summary>
	    private bool IsDetailsMode()
	    {
		    // The result is not cached: each ternary in btnOK_Click calls this again.
		    return CImportHelper.EViewMode.HSM_MODE_DATAVIEW == CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_LIST);
	    }

	    /// <summary>
	    /// The button's DialogResult is OK, so this runs before the dialog closes. Cancel skips it
	    /// and leaves m_PrintSettingInfo untouched.
	    /// </summary>
	    private void btnOK_Click(object sender, EventArgs e)
	    {
		    //--グラフ出力 (0 しない, 1 する, 2 グラフのみ は EPrintChartType の値)
		    m_PrintSettingInfo.PrintChartType_List = (CImportHelper.EPrintChartType)(IsDetailsMode() ? this.opnlExportChartDetails.Value : this.opnlExportChartTotal.Value);
		    //--階層表示 (列項目の重複データを省略する)
		    m_PrintSettingInfo.OmitRepeatedDataListKind = (IsDetailsMode() ? this.chkboxHierarchyDetails.Checked : this.chkboxHierarchyTotal.Checked)
			    ? CImportHelper.EOmitRepeatedDataListKind.OMIT_REPEATED_DATA_LIST_KIND_DO : CImportHelper.EOmitRepeatedDataListKind.OMIT_REPEATED_DATA_LIST_KIND_NONE;
		    //--グループ項目をグループヘッダーとする
		    m_PrintSettingInfo.FeedPageGroupKind = this.chkboxGroupColumnHeader.Checked
			    ? CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO : CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_NONE;
		    // As in the page settings, the ID is written only when the feature is on.
		    if (this.chkboxGroupColumnHeader.Checked)
		    {
			    // If the box is unchecked, the previously stored ID is kept as it is.
			    m_PrintSettingInfo.FeedPageGroupKindID = SCPrintCommon.GetFeedPageColumnItemsID(this.cbGroupColumnHeader);
		    }
		    //--グループ単位で改ページ
		    m_PrintSettingInfo.FeedPageColumnKind = this.chkboxGroupFeedPageTotal.Checked
			    ? CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO : CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_NONE;
		    if (this.chkboxGroupFeedPageTotal.Checked)
		    {
			    // As above, an unchecked box leaves the old FeedPageColumnKindID in place.
			    m_PrintSettingInfo.FeedPageColumnKindID = SCPrintCommon.GetFeedPageColumnItemsID(this.cbGroupFeedPageTotal);
		    }
	    }

	    /// <summary>
	    ///		印刷設定情報をコントロールに設定する
	    /// </summary>
	    private void SetSettingData()
	    {
		    // Both panels get the same stored value, and the enum value maps directly to a
		    // CSelOption Value (0, 1 or 2).
		    this.opnlExportChartDetails.Value = (int)m_PrintSettingInfo.PrintChartType_List;
		    this.opnlExportChartTotal.Value = (int)m_PrintSettingInfo.PrintChartType_List;
		    //グラフ出力不可の場合はグラフ非表示のみ選択できるようにする
		    if (CImportHelper.hsmIsShowChart(CImportHelper.ESumTable.SUMTABLE_LIST) == false)
		    {
			    // When charts cannot be shown, both panels are forced to 0 and options 1 and 2 are
			    // disabled, so OK writes back 0.
			    this.opnlExportChartDetails.Value = 0;
			    this.opnlExportChartTotal.Value = 0;
			    this.opExportChartDetails2.Enabled = this.opExportChartDetails3.Enabled = false;
			    this.opExportChartTotal2.Enabled = this.opExportChartTotal3.Enabled = false;
		    }
		    // One stored flag drives both hierarchy checkboxes.
		    this.chkboxHierarchyDetails.Checked = this.chkboxHierarchyTotal.Checked =
			    (m_PrintSettingInfo.OmitRepeatedDataListKind == CImportHelper.EOmitRepeatedDataListKind.OMIT_REPEATED_DATA_LIST_KIND_DO);

		    // The combo boxes list the feed-page items as the page settings do.
		    this.cbGroupColumnHeader.DropDownStyle = this.cbGroupFeedPageTotal.DropDownStyle = ComboBoxStyle.DropDownList;
		    // The items must be filled before the SelectedIndex assignments below can find the
		    // stored IDs.
		    SCPrintCommon.SetFeedPageColumnItems(m_PrintSettingInfo, this.cbGroupColumnHeader);
		    SCPrintCommon.SetFeedPageColumnItems(m_PrintSettingInfo, this.cbGroupFeedPageTotal);
		    this.chkboxGroupColumnHeader.Checked = (m_PrintSettingInfo.FeedPageGroupKind == CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO);
		    this.cbGroupColumnHeader.SelectedIndex = SCPrintCommon.GetSelectedIndexFromFeedPageColumnItemsComboBox(m_PrintSettingInfo.FeedPageGroupKindID, this.cbGroupColumnHeader);
		    this.chkboxGroupFeedPageTotal.Checked = (m_PrintSettingInfo.FeedPageColumnKind == CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO);
		    this.cbGroupFeedPageTotal.SelectedIndex = SCPrintCommon.GetSelectedIndexFromFeedPageColumnItemsComboBox(m_PrintSettingInfo.FeedPageColumnKindID, this.cbGroupFeedPageTotal);
	    }

	    /// <summary>
	    ///		ComboBoxの選択変更を、値の変更にすぐ反映する。
	    ///		CellValueChangedイベントを発生させる。
	    /// </summary>
	    private void dgvExtraInfomation_CurrentCellDirtyStateChanged(object sender, EventArgs e)
	    {
		    // Committing right away makes a combo-box pick raise CellValueChanged at once, not
		    // only when the cell loses focus.
		    if (dgvExtraInfomation.IsCurrentCellDirty)
		    {
			    dgvExtraInfomation.CommitEdit(DataGridViewDataErrorContexts.Commit);
		    }
	    }

	    /// <summary>
	    ///		印刷設定一覧CellValueChanged時のハンドラ。
	    /// </summary>
	    public void dgvExtraInfomation_CellValueChanged(object sender, DataGridViewCellEventArgs e)
	    {
		    // A negative column index means the row header, which has no named column.
		    if (0 > e.ColumnIndex) return;

		    switch(dgvExtraInfomation.Columns[e.ColumnIndex].Name)
		    {
			    case "dgvcolDisplayPosition":
				    break;
		    }
	    }

	    /// <summary>
	    ///		フォントボタンのセルクリック時にメッセージを表示する
	    /// </summary>
	    private void dgvExtraInfomation_CellContentClick(object sender, DataGridViewCellEventArgs e)
	    {
		    // This handler is wired to CellClick, so a click anywhere in the button cell triggers
		    // it.
		    if (0 > e.ColumnIndex) return;

		    switch (dgvExtraInfomation.Columns[e.ColumnIndex].Name)
		    {
			    case "dgvcolFontButton":
				    // Clicks on the column header (row index -1) are ignored.
				    if (0 <= e.RowIndex)
				    {
					    SCMessageBoxWrapper.ShowMsgBoxInformation(string.Format("Row{0} Col{1} がクリックされました。", e.RowIndex, e.ColumnIndex));
				    }
				    break;
		    }
	    }


	    /// <summary>
	    ///		「任意指定」クリック時にダイアログを表示する
	    /// </summary>
	    private void btnOption_Click(object sender, EventArgs e)
	    {
		    // The dialog is shown modally and disposed when the using block exits.
		    using (var dlg = new CListOptionDlg())
		    {
				dlg.ShowDialog();
		    }
	    }

	    /// <summary>
	    ///		「並び替え...」クリック時にダイアログを表示する
	    /// </summary>
	    private void btnSort_Click(object sender, EventArgs e)
	    {
		    // The grid itself is passed to the sort dialog.
		    CAttachmentSortDlg.ShowSortDialog(dgvExtraInfomation);
	    }

    }
}
