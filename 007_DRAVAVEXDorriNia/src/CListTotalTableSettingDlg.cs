using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class CListTotalTableSettingDlg : Form
    {
	    /// <summary>
	    /// Overrides the designer's template height of 21 for rows added afterwards.
	    /// </summary>
	    private const int DATAGRID_ROWS_HEIGHT = 20;

	    public CListTotalTableSettingDlg()
	    {
		    InitializeComponent();

		    // Must follow InitializeComponent, which creates the controls configured here.
		    InitControl();
	    }

	    private void btnOK_Click(object sender, EventArgs e)
	    {
	    }

	    /// <summary>
	    ///		ComboBoxの選択変更を、値の変更にすぐ反映する。
	    ///		CellValueChangedイベントを発生させる。
	    /// </summary>
	    private void dgvExtraInfomation_CurrentCellDirtyStateChanged(object sender, EventArgs e)
	    {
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
		    // Row header cells report -1, and Columns[-1] would throw.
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
		    // ColumnIndex is -1 for the row header cell, and Columns[-1] would throw.
		    if (0 > e.ColumnIndex) return;

		    switch (dgvExtraInfomation.Columns[e.ColumnIndex].Name)
		    {
			    case "dgvcolFontButton":
				    // CellClick is wired to this handler, so clicks on a column header arrive here
				    // with RowIndex -1.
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
		    // ShowDialog does not dispose the form on close; using does.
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
		    using (var dlg = new CAttachmentSortDlg())
		    {
				dlg.ShowDialog();
		    }
	    }

    }
}
