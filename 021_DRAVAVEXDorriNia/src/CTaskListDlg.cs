/*
 * Modal picker over the scheduler's task names. The constructor lays out a fixed-size list with OK
 * and Cancel and fills it once from TaskScheduler.GetTaskNames. OK, Enter, or a double-click on a
 * selected item closes it. On every close, SelectedTaskName takes the selected item, or null when
 * nothing is selected.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// タスクスケジューラに登録されているタスクの一覧を表示し、1 つを選ばせるダイアログ
	/// </summary>
	public class CTaskListDlg : Form
	{
		private readonly ListBox listTasks = new ListBox();
		private readonly Button btnOK = new Button();
		private readonly Button btnCancel = new Button();

		/// <summary>選択されたタスク名</summary>
		public string SelectedTaskName { get; private set; }

		public CTaskListDlg()
		{
			this.Text = "タスク一覧";
			this.ClientSize = new System.Drawing.Size(360, 300);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.listTasks.SetBounds(12, 12, 336, 240);
			this.btnOK.SetBounds(192, 262, 75, 25);
			this.btnOK.Text = "OK";
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnCancel.SetBounds(273, 262, 75, 25);
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.Controls.AddRange(new Control[] { this.listTasks, this.btnOK, this.btnCancel });
			// The scheduler is disposed as soon as the names are copied, so the list is not
			// refreshed while the dialog is open.
			using (TaskScheduler taskScheduler = new TaskScheduler())
			{
				this.listTasks.Items.AddRange(taskScheduler.GetTaskNames());
			}
			this.listTasks.DoubleClick += (s, e) => { if (this.listTasks.SelectedItem != null) { this.DialogResult = DialogResult.OK; } };
			// Also set on Cancel, so callers must check DialogResult before using it.
			this.FormClosing += (s, e) => this.SelectedTaskName = this.listTasks.SelectedItem as string;
		}
	}
}
