/*
 * Three pieces of the scheduling and search UI: a trigger dialog that edits the copy returned by
 * Clone, a send-interval detail dialog whose fields are enabled according to the interval kind,
 * and a keyword search over job info. The trigger dialog moves its control values into that copy
 * through GetValues, which both OK and the detail button call before the copy is read. Callers get
 * the copy back through TaskInfo. The search walks a job dictionary and tests each name and
 * comment with the static IsMatch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// スケジュールのトリガー設定ダイアログ（種類、開始日時、間隔。詳細は CTaskOptionDlg）
	/// </summary>
	public class CTaskDlg : Form
	{
		private SCTaskScheduler.CTaskInfo m_TaskInfo;
		private readonly ComboBox cmbTriggerType = new ComboBox();
		private readonly DateTimePicker dtpStart = new DateTimePicker();
		private readonly NumericUpDown nudInterval = new NumericUpDown();
		private readonly Label lblInterval = new Label();

		/// <summary>設定したタスク情報（元の情報の複製）</summary>
		public SCTaskScheduler.CTaskInfo TaskInfo { get { return m_TaskInfo; } }

		public CTaskDlg(SCTaskScheduler.CTaskInfo TaskInfo, bool fReadOnly)
		{
			m_TaskInfo = (SCTaskScheduler.CTaskInfo)TaskInfo.Clone();
			Text = "スケジュールの設定";
			ClientSize = new Size(360, 170);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;

			Label lblKind = new Label() { Text = "タスクのスケジュール", AutoSize = true, Location = new Point(12, 15) };
			cmbTriggerType.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbTriggerType.SetBounds(150, 12, 195, 23);
			cmbTriggerType.Items.Add(new CComboBoxItemTriggerType("毎日", ETriggerKind.Daily, true));
			cmbTriggerType.Items.Add(new CComboBoxItemTriggerType("毎週", ETriggerKind.Weekly, true));
			cmbTriggerType.Items.Add(new CComboBoxItemTriggerType("毎月", ETriggerKind.Monthly, true));
			cmbTriggerType.Items.Add(new CComboBoxItemTriggerType("一回限り", ETriggerKind.Once, true));
			// The combo index is the TriggerKind value cast to int, so the items must be added in
			// the same order as the ETriggerKind values.
			cmbTriggerType.SelectedIndex = (int)m_TaskInfo.TriggerKind;
			Label lblStart = new Label() { Text = "開始日時", AutoSize = true, Location = new Point(12, 48) };
			dtpStart.Format = DateTimePickerFormat.Custom;
			dtpStart.CustomFormat = "yyyy/MM/dd HH:mm";
			dtpStart.SetBounds(150, 45, 195, 23);
			// An unset start time (DateTime.MinValue) is shown as the current time.
			dtpStart.Value = m_TaskInfo.StartDateTime == DateTime.MinValue ? DateTime.Now : m_TaskInfo.StartDateTime;
			lblInterval.Text = "間隔（日／週）";
			lblInterval.AutoSize = true;
			lblInterval.Location = new Point(12, 81);
			nudInterval.SetBounds(150, 78, 80, 23);
			nudInterval.Minimum = 1;
			nudInterval.Maximum = SCTaskScheduler.CTaskInfo.MAX_WeeksInterval;
			// One control serves both intervals: weekly tasks show WeeksInterval, and other tasks
			// show DaysInterval clamped to the weekly maximum, so a larger days value is shown as
			// that maximum.
			nudInterval.Value = m_TaskInfo.TriggerKind == ETriggerKind.Weekly ? m_TaskInfo.WeeksInterval : Math.Min(m_TaskInfo.DaysInterval, (int)nudInterval.Maximum);

			Button btnDetail = new Button() { Text = "詳細設定...", Bounds = new Rectangle(12, 130, 90, 25) };
			btnDetail.Click += (s, e) =>
			{
				// The on-screen values are saved first so the detail dialog starts from the
				// current choices; its result is then written back into the same copy.
				GetValues();
				using (CTaskOptionDlg dlg = new CTaskOptionDlg(m_TaskInfo))
				{
					if (dlg.ShowDialog(this) == DialogResult.OK) dlg.GetTaskInfo(m_TaskInfo);
				}
			};
			Button btnOK = new Button() { Text = "OK", Bounds = new Rectangle(189, 130, 75, 25) };
			// OK sets DialogResult in code after GetValues instead of through the button's
			// DialogResult property, so the values are copied before the form closes.
			btnOK.Click += (s, e) => { GetValues(); DialogResult = DialogResult.OK; };
			Button btnCancel = new Button() { Text = "キャンセル", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(270, 130, 75, 25) };
			// In read-only mode only Cancel is usable, so nothing is written back.
			btnOK.Enabled = btnDetail.Enabled = !fReadOnly;
			Controls.AddRange(new Control[] { lblKind, cmbTriggerType, lblStart, dtpStart, lblInterval, nudInterval, btnDetail, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>画面の値をタスク情報に移す</summary>
		public void GetValues()
		{
			m_TaskInfo.TriggerKind = ((CComboBoxItemTriggerType)cmbTriggerType.SelectedItem).TriggerKind;
			// Only the interval for the chosen kind is written. For example, switching from weekly
			// 2 to daily stores DaysInterval 2 and leaves WeeksInterval alone; monthly and once
			// leave both intervals as they were.
			switch (m_TaskInfo.TriggerKind)
			{
				case ETriggerKind.Daily:	m_TaskInfo.TriggerType = ETriggerType.Daily; m_TaskInfo.DaysInterval = (int)nudInterval.Value; break;
				case ETriggerKind.Weekly:	m_TaskInfo.TriggerType = ETriggerType.Weekly; m_TaskInfo.WeeksInterval = (int)nudInterval.Value; break;
				case ETriggerKind.Monthly:	m_TaskInfo.TriggerType = ETriggerType.MonthlyDate; break;
				default:			m_TaskInfo.TriggerType = ETriggerType.Once; break;
			}
			m_TaskInfo.StartDateTime = dtpStart.Value;
		}
	}

	/// <summary>
	/// メール通知の送信間隔の詳細（基準月、締め日、開始曜日）
	/// </summary>
	public class CSendIntervalDetailDlg : Form
	{
		private readonly NumericUpDown nudStartMonth = new NumericUpDown() { Minimum = 1, Maximum = 12 };
		private readonly NumericUpDown nudCutOffDate = new NumericUpDown() { Minimum = 1, Maximum = 31 };
		private readonly ComboBox cmbDayOfWeek = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };

		/// <summary>
		/// The getters read the controls whether or not they are enabled, so a disabled field
		/// returns its clamped initial value.
		/// </summary>
		public int StartMonth { get { return (int)nudStartMonth.Value; } }
		public int CutOffDate { get { return (int)nudCutOffDate.Value; } }
		/// <summary>
		/// The combo is filled in DayOfWeek order starting at Sunday (0), so the selected index
		/// casts straight back to a DayOfWeek.
		/// </summary>
		public DayOfWeek StartDayOfTheWeek { get { return (DayOfWeek)cmbDayOfWeek.SelectedIndex; } }

		public CSendIntervalDetailDlg(CSchedulingInfo.ESendInterval eSendInterval, int nStartMonth, int nCutoffDate, DayOfWeek eStartDayOfTheWeek)
		{
			Text = "送信間隔の詳細 - " + CCommon.GetEnumMessage(eSendInterval, typeof(CSchedulingInfo.ESendInterval));
			ClientSize = new Size(300, 150);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			// Inputs are clamped before they are assigned, because NumericUpDown rejects values
			// outside its range; a month of 0 shows as 1 and a cut-off of 35 shows as 31.
			nudStartMonth.Value = Math.Max(1, Math.Min(12, nStartMonth));
			nudCutOffDate.Value = Math.Max(1, Math.Min(31, nCutoffDate));
			foreach (DayOfWeek d in Enum.GetValues(typeof(DayOfWeek))) cmbDayOfWeek.Items.Add(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(d));
			cmbDayOfWeek.SelectedIndex = (int)eStartDayOfTheWeek;
			nudStartMonth.SetBounds(120, 10, 60, 23);
			nudCutOffDate.SetBounds(120, 40, 60, 23);
			cmbDayOfWeek.SetBounds(120, 70, 100, 23);
			// 週単位は開始曜日、月度は締め日、それ以外は基準月を使う
			nudStartMonth.Enabled = eSendInterval != CSchedulingInfo.ESendInterval.WEEK && eSendInterval != CSchedulingInfo.ESendInterval.FISCAL_MONTH;
			// Together with the line above, WEEK enables only the weekday, FISCAL_MONTH enables
			// only the cut-off date, and every other interval enables both the start month and the
			// cut-off date.
			nudCutOffDate.Enabled = eSendInterval != CSchedulingInfo.ESendInterval.WEEK;
			cmbDayOfWeek.Enabled = eSendInterval == CSchedulingInfo.ESendInterval.WEEK;
			Button btnOK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(130, 112, 75, 25) };
			Button btnCancel = new Button() { Text = "キャンセル", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(212, 112, 75, 25) };
			Controls.AddRange(new Control[] {
				new Label() { Text = "基準月", AutoSize = true, Location = new Point(12, 13) }, nudStartMonth,
				new Label() { Text = "締め日", AutoSize = true, Location = new Point(12, 43) }, nudCutOffDate,
				new Label() { Text = "開始曜日", AutoSize = true, Location = new Point(12, 73) }, cmbDayOfWeek, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}
	}

	/// <summary>
	/// 検索（CFindDlg が使う）：キーワードに合うジョブ情報のIDを集める
	/// </summary>
	public class CDneSvrMngrFind
	{
		/// <summary>
		/// The caller's dictionary is kept by reference, so each Find call sees its current
		/// contents.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<ulong, CJobInfo> m_dictJobInfo;

		public CDneSvrMngrFind(System.Collections.Generic.Dictionary<ulong, CJobInfo> dictJobInfo)
		{
			m_dictJobInfo = dictJobInfo;
		}

		/// <summary>名前またはコメントがキーワードに合う項目（機能区分が ALL 以外ならその区分だけ）。見つかれば true</summary>
		public bool Find(SCDneDataMngrCommon.stFindDlgOption stFind, System.Collections.Generic.List<ulong> listID)
		{
			// Only ITEM elements are checked, filtered by FuncKind unless it is ALL. The name and
			// the comment are tested separately, so keywords split between the two do not match.
			// IDs are appended to listID, so the return value also counts IDs that were already in
			// it.
			foreach (CJobInfo JobInfo in m_dictJobInfo.Values)
			{
				if (JobInfo.ElementType != CJobInfo.EElementType.ITEM) continue;
				if (stFind.FuncKind != CJobInfo.EFuncKind.ALL && stFind.FuncKind != JobInfo.FuncKind) continue;
				if (IsMatch(stFind, JobInfo.Name) || IsMatch(stFind, JobInfo.Comment)) listID.Add(JobInfo.JobID);
			}
			return listID.Count > 0;
		}

		/// <summary>全キーワードが（完全一致／部分一致で）合うか</summary>
		public static bool IsMatch(SCDneDataMngrCommon.stFindDlgOption stFind, string strText)
		{
			// Empty text or an empty keyword list is never a match.
			if (string.IsNullOrEmpty(strText) || stFind.Keyword == null || stFind.Keyword.Count == 0) return false;
			// Comparison is ordinal, either case-sensitive or ignoring case; no culture rules
			// apply.
			StringComparison cmp = stFind.DistinctionUpperLowerLetters ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			foreach (string strKey in stFind.Keyword)
			{
				bool fHit;
				switch (stFind.OptionOfSearch)
				{
					case SCDneDataMngrCommon.EOptionOfSearch.COMPLEATE:		fHit = string.Equals(strText, strKey, cmp); break;
					case SCDneDataMngrCommon.EOptionOfSearch.FRONT_COINCIDENCE:	fHit = strText.StartsWith(strKey, cmp); break;
					case SCDneDataMngrCommon.EOptionOfSearch.BEHIND_COINCIDENCE:	fHit = strText.EndsWith(strKey, cmp); break;
					// Any other option tests for a substring.
					default:							fHit = strText.IndexOf(strKey, cmp) >= 0; break;
				}
				// Every keyword must hit, and the first miss returns false; with front match, the
				// keywords "ab" and "cd" fail on "abcd" because of "cd".
				if (!fHit) return false;
			}
			return true;
		}
	}
}
