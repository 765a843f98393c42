/*
 * A modal dialog for reordering the rows of a grid, one display-position group at a time.
 * ShowSortDialog reads each row's text (column 0), its int position (column 1) and all its cell
 * values, then opens the dialog on the current row's position. Picking a position in the combo box
 * calls SetListViewItems, which lists only the texts in that group. The arrow buttons call
 * MoveSelectedItem, which swaps two texts in m_ItemList. On OK, the grid rows are rewritten in the
 * new text order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 添付ファイルリストの並び替えダイアログ
	/// </summary>
	public class CAttachmentSortDlg : Form
	{
		public CAttachmentSortDlg()
		{
			InitializeComponent();
			this.InitControl();
			this.InitListView();
			return;
		}

		/// <summary>
		/// 付加情報の並び (対象アイテム) と各アイテムの表示位置
		/// </summary>
		private List<string> m_ItemList = new List<string>();
		/// <summary>
		/// Index i holds the position of the text at m_ItemList[i]. Moves swap only texts that
		/// share a position, so this list never needs changing.
		/// </summary>
		private List<int> m_PositionList = new List<int>();

		/// <summary>
		/// 並び替えた対象アイテムの並び (OK 後に開いた側が読む)
		/// </summary>
		public List<string> ItemList
		{
			get { return m_ItemList; }
		}

		/// <summary>
		/// 付加情報の並びを受け取って開く。表示位置が nPosition のアイテムから表示する
		/// </summary>
		public CAttachmentSortDlg(List<string> itemList, List<int> positionList, int nPosition) : this()
		{
			m_ItemList = new List<string>(itemList);
			m_PositionList = new List<int>(positionList);
			this.cbDisplayPosition.SelectedIndexChanged += delegate { SetListViewItems(); };
			this.btnMoveForward.Click += delegate { MoveSelectedItem(-1); };
			this.btnMoveNext.Click += delegate { MoveSelectedItem(1); };
			// Setting the index raises SelectedIndexChanged, which refills the list. The explicit
			// call below covers nPosition 0, because InitControl already selected 0 and no change
			// event fires then.
			this.cbDisplayPosition.SelectedIndex = nPosition;
			SetListViewItems();
		}

		/// <summary>
		/// 選択中の表示位置のアイテムを並び順に表示する
		/// </summary>
		private void SetListViewItems()
		{
			this.lvAttachmentItemList.Items.Clear();
			for (int nIdx = 0; nIdx < m_ItemList.Count; nIdx++)
			{
				// Positions are compared with the combo index, so they run 0 to 6, matching the
				// seven entries added in InitControl.
				if (m_PositionList[nIdx] == this.cbDisplayPosition.SelectedIndex)
				{
					this.lvAttachmentItemList.Items.Add(m_ItemList[nIdx]);
				}
			}
		}

		/// <summary>
		/// 選択中のアイテムを、同じ表示位置の前 (nStep = -1) または後 (nStep = 1) のアイテムと入れ替える
		/// </summary>
		private void MoveSelectedItem(int nStep)
		{
			if (this.lvAttachmentItemList.SelectedItems.Count == 0) return;
			int nSelected = this.lvAttachmentItemList.SelectedIndices[0];
			int nTarget = nSelected + nStep;
			// Moving past either end of the visible group does nothing. For example, the top item
			// with nStep -1 gives nTarget -1.
			if (nTarget < 0 || nTarget >= this.lvAttachmentItemList.Items.Count) return;

			// The full-list slots are found by text, taking the first match. For example, with
			// [A,B,C] at positions [1,0,1], the view of position 1 shows A and C. Moving C up
			// gives nFrom 2 and nTo 0, so the list becomes [C,B,A].
			int nFrom = m_ItemList.IndexOf(this.lvAttachmentItemList.Items[nSelected].Text);
			int nTo = m_ItemList.IndexOf(this.lvAttachmentItemList.Items[nTarget].Text);
			m_ItemList[nFrom] = this.lvAttachmentItemList.Items[nTarget].Text;
			m_ItemList[nTo] = this.lvAttachmentItemList.Items[nSelected].Text;

			SetListViewItems();
			// The rebuild clears the selection, so the moved item is reselected. Repeated clicks
			// then keep moving the same item.
			this.lvAttachmentItemList.Items[nTarget].Selected = true;
			this.lvAttachmentItemList.Focus();
		}

		/// <summary>
		/// 付加情報の一覧 (列 0 対象アイテム、列 1 表示位置) の並び替えダイアログを開き、OK なら一覧の行を並び替える
		/// </summary>
		public static DialogResult ShowSortDialog(DataGridView dgvExtraInfomation)
		{
			List<string> itemList = new List<string>();
			List<int> positionList = new List<int>();
			List<object[]> valueList = new List<object[]>();
			foreach (DataGridViewRow row in dgvExtraInfomation.Rows)
			{
				itemList.Add((string)row.Cells[0].Value);
				positionList.Add((int)row.Cells[1].Value);
				object[] values = new object[row.Cells.Count];
				for (int nCol = 0; nCol < values.Length; nCol++) values[nCol] = row.Cells[nCol].Value;
				valueList.Add(values);
			}
			// With no current cell, the dialog opens on the first row's position.
			int nPosition = (dgvExtraInfomation.CurrentCell != null) ? positionList[dgvExtraInfomation.CurrentCell.RowIndex] : positionList[0];

			using (CAttachmentSortDlg dlg = new CAttachmentSortDlg(itemList, positionList, nPosition))
			{
				DialogResult dialogResult = dlg.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					for (int nRow = 0; nRow < dlg.ItemList.Count; nRow++)
					{
						// Each new row's values are taken from the row whose text matched before
						// the dialog, so every cell, including the position, moves with its text.
						object[] values = valueList[itemList.IndexOf(dlg.ItemList[nRow])];
						for (int nCol = 0; nCol < values.Length; nCol++) dgvExtraInfomation.Rows[nRow].Cells[nCol].Value = values[nCol];
					}
				}
				return dialogResult;
			}
		}

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitControl()
		{
			this.Text = "並び替え";
			cbDisplayPosition.Items.Clear();
			cbDisplayPosition.Items.Add("なし");
			cbDisplayPosition.Items.Add("上部左側");
			cbDisplayPosition.Items.Add("上部中央");
			cbDisplayPosition.Items.Add("上部右側");
			cbDisplayPosition.Items.Add("下部左側");
			cbDisplayPosition.Items.Add("下部中央");
			cbDisplayPosition.Items.Add("下部右側");
			cbDisplayPosition.SelectedIndex = 0;
			return;
		}

		/// <summary>
		/// 添付ファイルリストの初期化
		/// </summary>
		private void InitListView()
		{
			//リストビューのスタイルを設定
			this.lvAttachmentItemList.View = View.Details;
			this.lvAttachmentItemList.HideSelection = false;
			this.lvAttachmentItemList.VirtualMode = false;
			this.lvAttachmentItemList.HeaderStyle = ColumnHeaderStyle.None;

			//ColumnHeaderを生成
			ColumnHeader h1 = new ColumnHeader();
			//ヘッダのテキストを設定
			h1.Text = "Dummy";
			//ヘッダの幅を設定
			h1.Width = this.lvAttachmentItemList.Width - SystemInformation.HorizontalScrollBarHeight;
			//リストビューにヘッダを追加
			this.lvAttachmentItemList.Columns.Add(h1);
			return;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cbDisplayPosition;
		private System.Windows.Forms.Label label1;
		private DRAVAVEX.DorriNia.CCustomListView lvAttachmentItemList;
		private System.Windows.Forms.Button btnMoveNext;
		private System.Windows.Forms.Button btnMoveForward;

		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cbDisplayPosition = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lvAttachmentItemList = new DRAVAVEX.DorriNia.CCustomListView();
			this.btnMoveNext = new System.Windows.Forms.Button();
			this.btnMoveForward = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(91, 310);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(86, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(183, 311);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(86, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// cbDisplayPosition
			// 
			this.cbDisplayPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDisplayPosition.FormattingEnabled = true;
			this.cbDisplayPosition.Location = new System.Drawing.Point(79, 13);
			this.cbDisplayPosition.Name = "cbDisplayPosition";
			this.cbDisplayPosition.Size = new System.Drawing.Size(160, 23);
			this.cbDisplayPosition.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 15);
			this.label1.TabIndex = 5;
			this.label1.Text = "表示位置：";
			// 
			// lvAttachmentItemList
			// 
			this.lvAttachmentItemList.HideSelection = false;
			this.lvAttachmentItemList.Location = new System.Drawing.Point(12, 51);
			this.lvAttachmentItemList.Name = "lvAttachmentItemList";
			this.lvAttachmentItemList.Size = new System.Drawing.Size(225, 250);
			this.lvAttachmentItemList.TabIndex = 11;
			this.lvAttachmentItemList.UseCompatibleStateImageBehavior = false;
			this.lvAttachmentItemList.View = System.Windows.Forms.View.Details;
			// 
			// btnMoveNext
			// 
			this.btnMoveNext.Location = new System.Drawing.Point(243, 176);
			this.btnMoveNext.Name = "btnMoveNext";
			this.btnMoveNext.Size = new System.Drawing.Size(28, 23);
			this.btnMoveNext.TabIndex = 13;
			this.btnMoveNext.Text = "▼";
			this.btnMoveNext.UseVisualStyleBackColor = true;
			// 
			// btnMoveForward
			// 
			this.btnMoveForward.Location = new System.Drawing.Point(243, 147);
			this.btnMoveForward.Name = "btnMoveForward";
			this.btnMoveForward.Size = new System.Drawing.Size(28, 23);
			this.btnMoveForward.TabIndex = 12;
			this.btnMoveForward.Text = "▲";
			this.btnMoveForward.UseVisualStyleBackColor = true;
			// 
			// CAttachmentSortDlg
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(278, 345);
			this.Controls.Add(this.lvAttachmentItemList);
			this.Controls.Add(this.btnMoveNext);
			this.Controls.Add(this.btnMoveForward);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbDisplayPosition);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CAttachmentSortDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ダイアログテンプレート";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
