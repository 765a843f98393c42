/*
 * List dialogs in which the user picks items by ID. The base form builds a details ListView with
 * OK and Cancel buttons and keeps each row's ID in its Tag. The derived dialogs fill that list
 * from job info, from mail address master data, or from a job tree. After ShowDialog returns,
 * callers read the chosen IDs through each derived class's property.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 一覧から項目を選ぶダイアログの共通部（リスト、OK/キャンセル）
	/// </summary>
	public class CSelectListDlgBase : Form
	{
		protected readonly ListView listView = new ListView();
		private readonly Button btnOK = new Button();
		private readonly Button btnCancel = new Button();

		public CSelectListDlgBase(string strTitle, bool fMultiSelect)
		{
			Text = strTitle;
			ClientSize = new Size(360, 320);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			listView.View = View.Details;
			listView.FullRowSelect = true;
			listView.MultiSelect = fMultiSelect;
			listView.HideSelection = false;
			listView.Columns.Add("名前", 320);
			listView.SetBounds(8, 8, 344, 264);
			// Double-clicking closes the modal form with OK only when a row is selected, because
			// setting DialogResult ends the dialog.
			listView.DoubleClick += (s, e) => { if (listView.SelectedItems.Count > 0) { DialogResult = DialogResult.OK; } };
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(196, 284, 75, 25);
			btnCancel.Text = "キャンセル";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(277, 284, 75, 25);
			Controls.AddRange(new Control[] { listView, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>ジョブ情報を名前順に並べる</summary>
		protected void AddItems(IEnumerable<CJobInfo> items)
		{
			foreach (CJobInfo JobInfo in items.OrderBy(j => j.Name))
			{
				// Tag holds the JobID as a boxed ulong, and SelectedIDs and Select unbox it, so
				// every row must carry a ulong Tag.
				listView.Items.Add(new ListViewItem(JobInfo.Name) { Tag = JobInfo.JobID });
			}
		}

		/// <summary>選ばれた項目のID</summary>
		protected List<ulong> SelectedIDs
		{
			// A new list is built on each read, in the list view's selection order.
			get { return listView.SelectedItems.Cast<ListViewItem>().Select(i => (ulong)i.Tag).ToList(); }
		}

		protected void Select(ulong ulID)
		{
			// Each row's selection is set by comparing IDs, so rows that do not match are
			// deselected; an unknown ID leaves nothing selected.
			foreach (ListViewItem item in listView.Items) item.Selected = (ulong)item.Tag == ulID;
		}
	}

	/// <summary>
	/// 機能ボタンを選ぶ（ユーザーのプロパティ）
	/// </summary>
	public class CSelectFuncButtonDlg : CSelectListDlgBase
	{
		public CSelectFuncButtonDlg(Dictionary<ulong, CJobInfo> dicFuncButtonInfo) : base("機能ボタンの選択", false)
		{
			AddItems(dicFuncButtonInfo.Values);
		}

		public ulong FuncButtonID
		{
			// Returns 0 when nothing is selected, so 0 means no choice.
			get { return SelectedIDs.Count > 0 ? SelectedIDs[0] : 0; }
			set { Select(value); }
		}
	}

	/// <summary>
	/// グループに加えるユーザーを選ぶ（グループのプロパティ）
	/// </summary>
	public class CSelectMemberDlg : CSelectListDlgBase
	{
		public CSelectMemberDlg(Dictionary<ulong, CJobInfo> dicUserInfo) : base("ユーザーの選択", true)
		{
			AddItems(dicUserInfo.Values);
		}

		public List<ulong> MemberID { get { return SelectedIDs; } }
	}

	/// <summary>
	/// 宛先マスターからメールアドレスを選ぶ（メール通知設定）。設定済みの宛先は出さない
	/// </summary>
	public class CAddAddressDlg : CSelectListDlgBase
	{
		public CAddAddressDlg(COptionInfo OptionInfo, CSystemInfo SystemInfo, ICollection<ulong> idSet) : base("宛先の追加", true)
		{
			foreach (CMailAddressInfo info in OptionInfo.ToMasterInfo)
			{
				// Addresses whose ID is already in idSet are skipped, so only new recipients are
				// offered; rows keep the master's order.
				if (idSet.Contains(info.ID)) continue;
				listView.Items.Add(new ListViewItem(info.MailAddress.DisplayName + " <" + info.MailAddress.Address + ">") { Tag = info.ID });
			}
		}

		public List<ulong> SelAddressList { get { return SelectedIDs; } }
	}

	/// <summary>
	/// スケジュールで実行するジョブを選ぶ（スケジュールのプロパティ）。ジョブの木の項目を一覧にする
	/// </summary>
	public class CSelectJobDlg : CSelectListDlgBase
	{
		private readonly Dictionary<ulong, CJobInfo> m_dictJobInfo;
		private List<CSelectedJobInfo> m_SelectedJobInfo = new List<CSelectedJobInfo>();

		public CSelectJobDlg(TreeNode JobNode, ImageList imageList, Dictionary<ulong, CJobInfo> dictJobInfo, COptionInfo OptionInfo,
			CLogClient LogClient, SCDneDataMngrCommon.stFindDlgOption FindOption) : base("ジョブの選択", true)
		{
			m_dictJobInfo = dictJobInfo;
			List<CJobInfo> jobs = new List<CJobInfo>();
			CollectJobs(JobNode, jobs);
			foreach (CJobInfo JobInfo in jobs)
			{
				// Shows the full path when there is one, otherwise the name; rows keep the order
				// in which the tree was walked.
				listView.Items.Add(new ListViewItem(JobInfo.FullPath ?? JobInfo.Name) { Tag = JobInfo.JobID });
			}
		}

		/// <summary>
		/// Walks the tree depth-first, parent before children, collecting item-type jobs that are
		/// not scheduling jobs; nodes without job info are still descended.
		/// </summary>
		private void CollectJobs(TreeNode node, List<CJobInfo> jobs)
		{
			if (node == null) return;
			CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(node, m_dictJobInfo);
			if (JobInfo != null && JobInfo.ElementType == CJobInfo.EElementType.ITEM && JobInfo.FuncKind != CJobInfo.EFuncKind.SCHEDULING) jobs.Add(JobInfo);
			foreach (TreeNode child in node.Nodes) CollectJobs(child, jobs);
		}

		/// <summary>選んだジョブ（既に選ばれていたものは設定を残す）</summary>
		public List<CSelectedJobInfo> SelectedJobInfo
		{
			get
			{
				// When the dialog was not closed with OK, the preset list is returned unchanged.
				if (DialogResult != DialogResult.OK) return m_SelectedJobInfo;
				List<CSelectedJobInfo> list = new List<CSelectedJobInfo>(m_SelectedJobInfo);
				foreach (ulong ulID in SelectedIDs)
				{
					// Preset entries keep their settings, and only newly chosen IDs get an entry,
					// with FuncKind taken from the dictionary; for example, preset {5} and
					// selection {5,7} give the original 5 plus a new 7. Entries that were not
					// reselected also stay.
					if (list.Exists(s => s.ID == ulID)) continue;
					list.Add(new CSelectedJobInfo() { ID = ulID, FuncKind = m_dictJobInfo[ulID].FuncKind });
				}
				return list;
			}
			// A null value is stored as an empty list, so the getter never copies null.
			set { m_SelectedJobInfo = value ?? new List<CSelectedJobInfo>(); }
		}
	}
}
