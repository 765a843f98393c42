/*
 * Runs the log viewer window's menu commands and its per-kind virtual list views. A log kind
 * (ELogKind), taken from the selected tree node's Tag or from a file dialog's filter index, picks
 * one of six data managers. Each manager holds a log file path, a list of ListViewItem rows, a
 * background worker and a sort direction flag. Open stores a chosen path in the matching manager,
 * save-as copies the file at that path, and text output passes it with a time range to the Output*
 * methods. The lists run in virtual mode, so fetching, selection and sorting all read the
 * manager's ListViewItemInfo by position, and a column click swaps in a sorted copy of that list.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;


namespace DRAVAVEX.DorriNia
{
	public partial class CDneLogViewerFrm : Form
	{
		/// <summary>
		/// ファイルオープン
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsmiOpen_Click(object sender, System.EventArgs e)
		{
			// The tree node's Tag is read here as an int and elsewhere as an ELogKind, so a kind's
			// numeric value also serves as the 1-based position of its entry in the dialog's
			// filter list; the dialog opens on the filter of the kind selected in the tree.
			this.ofdLog.FilterIndex = (int)tvLog.SelectedNode.Tag;
			if (System.Windows.Forms.DialogResult.OK == this.ofdLog.ShowDialog())
			{
				// The kind is read back from the filter index after the dialog closes, not from
				// the tree, so if the user switches filter the file is assigned to the log kind of
				// that filter instead.
				var logKind = (ELogKind)ofdLog.FilterIndex;

				// ログ表示エリアをクリア
				this.ClearPanel();

				// Only the six file-based kinds have a manager to take the path; any other kind
				// returns here after the panel has already been cleared, leaving the status bar
				// and the visible control as they were.
				switch (logKind)
				{
					case ELogKind.USER_ACCESS:
						m_UserAccessLogDataMngr.PathLog = ofdLog.FileName;
						break;
					case ELogKind.SYSTEM:
						m_SystemLogDataMngr.PathLog = ofdLog.FileName;
						break;
					case ELogKind.JOB:
						m_JobLogDataMngr.PathLog = ofdLog.FileName;
						break;
					case ELogKind.OPERATION:
						m_OperationLogDataMngr.PathLog = ofdLog.FileName;
						break;
					case ELogKind.FILE_ACCESS:
						m_FileAccessLogDataMngr.PathLog = ofdLog.FileName;
						break;
					case ELogKind.WEB_ACCESS:
						m_WebAccessLogDataMngr.PathLog = ofdLog.FileName;
						break;
					default:
						return;
				}
				// The status bar shows the full path of the file just assigned, and the kind's
				// control is then shown with both flags false.
				tsslInfo1.Text = ofdLog.FileName;

				// ログビューワコントロールを表示
				ChangeControlVisible(logKind, false, false);
			}
		}


		/// <summary>
		/// 名前を付けて保存
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsmiSaveAs_Click(object sender, System.EventArgs e)
		{
			string str = "";
			// The proposed name is a kind-specific prefix followed by the current time formatted
			// with DEF_DATE_FORMAT; EVENT leaves it empty, and any kind outside the seven cases
			// ends the handler before the dialog opens.
			var logKind = (ELogKind)tvLog.SelectedNode.Tag;
			switch (logKind)
			{
				case ELogKind.USER_ACCESS:
					str = string.Format("ユーザーアクセスログ_{0}", DateTime.Now.ToString(DEF_DATE_FORMAT));
					break;
				case ELogKind.SYSTEM:
					str = string.Format("システムログ_{0}", DateTime.Now.ToString(DEF_DATE_FORMAT));
					break;
				case ELogKind.JOB:
					str = string.Format("ジョブログ_{0}", DateTime.Now.ToString(DEF_DATE_FORMAT));
					break;
				case ELogKind.OPERATION:
					str = string.Format("オペレーションログ_{0}", DateTime.Now.ToString(DEF_DATE_FORMAT));
					break;
				case ELogKind.FILE_ACCESS:
					str = string.Format("ファイルアクセスログ_{0}", DateTime.Now.ToString(DEF_DATE_FORMAT));
					break;
				case ELogKind.WEB_ACCESS:
					str = string.Format("Webアクセスログ_{0}", DateTime.Now.ToString(DEF_DATE_FORMAT));
					break;
				case ELogKind.EVENT:
					break;
				default:
					return;
			}

			this.sfdLog.FileName = str;
			// As in the open handler, the kind's numeric value selects the save dialog's filter
			// entry.
			this.sfdLog.FilterIndex = (int)tvLog.SelectedNode.Tag;
			if (System.Windows.Forms.DialogResult.OK == this.sfdLog.ShowDialog())
			{
				string pathOrg = "";
				// The source file is chosen by the filter left selected when the dialog closed,
				// which may differ from the tree selection; a filter outside the six cases leaves
				// pathOrg empty, so the copy below throws and the message box reports it.
				switch ((ELogKind)sfdLog.FilterIndex)
				{
					case ELogKind.USER_ACCESS:
						pathOrg = m_UserAccessLogDataMngr.PathLog;
						break;
					case ELogKind.SYSTEM:
						pathOrg = m_SystemLogDataMngr.PathLog;
						break;
					case ELogKind.JOB:
						pathOrg = m_JobLogDataMngr.PathLog;
						break;
					case ELogKind.OPERATION:
						pathOrg = m_OperationLogDataMngr.PathLog;
						break;
					case ELogKind.FILE_ACCESS:
						pathOrg = m_FileAccessLogDataMngr.PathLog;
						break;
					case ELogKind.WEB_ACCESS:
						pathOrg = m_WebAccessLogDataMngr.PathLog;
						break;
				}
				try
				{
					// The loaded log file is copied as it is rather than re-exported, and the
					// overwrite flag true replaces any existing file at the chosen destination.
					System.IO.File.Copy(pathOrg, this.sfdLog.FileName, true);
				}
				catch (System.Exception ex)
				{
					// Any exception from the copy, such as a missing source or a locked
					// destination, is shown with its message and the save is abandoned; nothing is
					// rethrown.
					SCMessageBoxWrapper.ShowMsgBoxError(string.Format("問題が検出されたため、ログ保存を中止します。\r\n{0}", ex.Message), this.Text);
				}
			}
		}


		/// <summary>
		/// テキスト形式で出力
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsmiOutputTxt_Click(object sender, System.EventArgs e)
		{
			// The using block disposes the dialog however the loop below ends, including the early
			// return for web access.
			using (var dlg = new COutputLogDlg(m_SvrDataMngr))
			{
				// The dialog is shown again after each output so several files can be produced in
				// one session; the loop ends on cancel, when the user agrees to view a result, or
				// at the web access return.
				while (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
				{
					// 出力結果を表示するかどうか
					bool fShowResult = false;

					// Each case passes the kind's loaded log path together with the dialog's
					// output path and time range; the returned bool decides whether the completion
					// prompt appears. A kind with no case leaves fShowResult false and the dialog
					// reappears.
					switch (dlg.LogKind)
					{
						case ELogKind.USER_ACCESS:
							// テキストに出力
							fShowResult = OutputUserAccessLog(m_UserAccessLogDataMngr.PathLog, dlg.PathOutput, dlg.StartTime, dlg.EndTime);
							break;
						case ELogKind.SYSTEM:
							// テキストに出力
							fShowResult = OutputSystemLog(m_SystemLogDataMngr.PathLog, dlg.PathOutput, dlg.StartTime, dlg.EndTime);
							break;
						case ELogKind.JOB:
							// テキストに出力
							fShowResult = OutputJobLog(m_JobLogDataMngr.PathLog, dlg.PathOutput, dlg.StartTime, dlg.EndTime);
							break;
						case ELogKind.OPERATION:
							// テキストに出力
							fShowResult = OutputOperationLog(m_OperationLogDataMngr.PathLog, dlg.PathOutput, dlg.StartTime, dlg.EndTime);
							break;
						case ELogKind.FILE_ACCESS:
							// テキストに出力
							fShowResult = OutputFileAccessLog(m_FileAccessLogDataMngr.PathLog, dlg.PathOutput, dlg.StartTime, dlg.EndTime);
							break;
						case ELogKind.WEB_ACCESS:
							// Web閲覧アクセスログを出力するかどうか
							if (m_SvrDataMngr.System.Option_OutputWebReport)
							{
								// テキストに出力
								fShowResult = OutputWebAccessLog(m_WebAccessLogDataMngr.PathLog, dlg.PathOutput, dlg.StartTime, dlg.EndTime);
							}
							else
							{
								// With the web report option off, this return leaves the whole
								// handler, not only the switch, so the dialog closes with no
								// output and no message.
								return;
							}
							break;
					}
					if (fShowResult)
					{
						// Answering No keeps the loop running and shows the output dialog again;
						// answering Yes opens the output file through the process helper.
						if (DialogResult.Yes == SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("データ出力が正常に終了しました。\r\n出力結果を表示しますか？", this.Text))
						{
							// テキストファイルを表示
							SCExecuteTool.StartProcess(false, new System.Diagnostics.ProcessStartInfo(dlg.PathOutput));
							// This break leaves the while loop, since the switch has already
							// ended, so no further output dialog follows once a result has been
							// opened.
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// 削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsmiDeleteLog_Click(object sender, System.EventArgs e)
		{
			// The dialog gets the log folder, the job manager's app data folder and the log client (the
			// daemon deletes the logs it holds); what is deleted is decided inside CDeleteLogDlg.
			using (var dlg = new CDeleteLogDlg(m_SvrDataMngr.System.FolderLog, m_SvrDataMngr.System.FolderAppData_dneJobMngr, m_SvrDataMngr.LogClient))
			{
				// The dialog's result is not checked, and this handler does not reload any of the
				// lists afterwards.
				dlg.ShowDialog();
			}
		}


		/// <summary>
		/// ファイル終了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsmiExit_Click(object sender, System.EventArgs e)
		{
			// Close raises the form's normal closing sequence, the same as closing the window from
			// its title bar.
			Close();
		}

		/// <summary>
		/// ヘルプ表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbHelp_Click(object sender, System.EventArgs e)
		{
			// Opens help by context, passing the log viewer's topic identifier from the server
			// help class.
			SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_LogViewer);
		}


		/// <summary>
		/// ツリー選択処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tvLog_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// ログ表示エリアをクリア
			this.ClearPanel();

			// ログビューワコントロールを表示
			var logKind = (ELogKind)e.Node.Tag;
			// Selecting a tree node passes true for both flags, where opening a file passes false
			// for both; in both paths the panel is cleared first.
			ChangeControlVisible(logKind, true, true);
		}
		
		/// <summary>
		/// ユーザーアクセスログ表示リストビューイベント SelectedIndexChange
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvUserAccessLog_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// リスト選択インデックスがnull以外　かつ　選択されている場合
			if ((lvUserAccessLog.SelectedIndices != null) && (0 < lvUserAccessLog.SelectedIndices.Count))
			{
				// 選択位置のリストアイテム（ListViewItem）を取得
				int intIndex = lvUserAccessLog.SelectedIndices[0];
				// In virtual mode the selected index is a position in ListViewItemInfo, which each
				// sort replaces in display order, so the same index reaches the row the user sees;
				// each item's Tag carries its parsed log record, cast here to read its fields.
				ListViewItem li = m_UserAccessLogDataMngr.ListViewItemInfo[intIndex];

				// ユーザーアクセスログ属性オブジェクトを渡す
				textUserAccessDateTime.Text = ((CUserAccessLogInfo)li.Tag).DateTimeString;
				textUserAccessEvent.Text = ((CUserAccessLogInfo)li.Tag).UserAccessLogCategoryString;
				textUserAccessStatus.Text = ((CUserAccessLogInfo)li.Tag).Status;
				textUserAccessHost.Text = ((CUserAccessLogInfo)li.Tag).HostName;
				textUserAccessIPAddress.Text = ((CUserAccessLogInfo)li.Tag).IpAddress;
				textUserAccessAccountWindows.Text = ((CUserAccessLogInfo)li.Tag).AccountWindows;
				textUserAccessAccountDataNature.Text = ((CUserAccessLogInfo)li.Tag).AccountDataNature;
				textUserAccessSummary.Text = ((CUserAccessLogInfo)li.Tag).Summary;
			}
		}
		
		/// <summary>
		/// ユーザーアクセスログ表示リストビューイベント RetrieveVirtualItem
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvUserAccessLog_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			// 背面処理が実行中でない場合
			if (m_UserAccessLogDataMngr.BackgroundWorker.IsBusy == false)
			{
				// 配列の中にリストビューが取りにきたアイテムがあるかを確認してみる
				if ((0 <= e.ItemIndex) && (e.ItemIndex < m_UserAccessLogDataMngr.ListViewItemInfo.Count)) {
					// リストビューにアイテムを渡す
					e.Item = m_UserAccessLogDataMngr.ListViewItemInfo[e.ItemIndex];

					// アイコンを設定
					SetIconIndex(2, e.Item);
				}
			}
		}
		
		/// <summary>
		/// ユーザーアクセスログ表示リストビューイベント VirtualItemsSelectionRangeChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvUserAccessLog_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
		{
		}

		// 表示項目が無い(一覧が未読込・空、または先頭項目が無い)か
		private static bool IsNothingToSort(CLogViewerDataMngr cDataMngr, ListView lvList)
		{
			// TopItem is null when the list shows no rows, so this check lets the sort handlers
			// read TopItem.Index without a null test, and the count check keeps RedrawItems from
			// receiving an end index of -1.
			return (cDataMngr.ListViewItemInfo == null) || (cDataMngr.ListViewItemInfo.Count == 0) || (lvList.TopItem == null);
		}

		/// <summary>
		/// ユーザーアクセスログアクティビティ表示リストビューイベント ColumnClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvUserAccessLog_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			int iListItemTopItemIndex;

			// 表示項目が無い場合は並び替えない
			if (IsNothingToSort(m_UserAccessLogDataMngr, lvUserAccessLog))
			{
				return;
			}

			// ソートの対象となる列を選択した場合
			switch (e.Column)
			{
				// Column 0 is ordered by the item's own Text compared as strings, so rows come out
				// in time order only as far as the date text's character order matches time order.
				case 0:
				// リストビューアイテムを日時順に並び替える
				if (m_UserAccessLogDataMngr.Descending == false)
				{
					// 日時であることを以下の条件でLINQで比較判定して、どのように並び替えるか決めている
					m_UserAccessLogDataMngr.ListViewItemInfo = (from o in m_UserAccessLogDataMngr.ListViewItemInfo orderby o.Text ascending select o).ToList();
				}
				else
				{
					m_UserAccessLogDataMngr.ListViewItemInfo = (from o in m_UserAccessLogDataMngr.ListViewItemInfo orderby o.Text descending select o).ToList();
				}
				break;

				// Other columns are ordered by the text of sub-item e.Column; sub-item 0 is the
				// item text itself, so the indices line up with the columns. Numbers compare by
				// characters, so "10" sorts before "9" when ascending.
				default:
				// リストビューアイテムを項目順に並び替える
				if (m_UserAccessLogDataMngr.Descending == false)
				{
					// Descending is read before sorting and flipped only after the redraw, and one
					// flag serves every column: a click on column 2 sorts it ascending, and a
					// following click on column 3 then sorts that column descending.
					m_UserAccessLogDataMngr.ListViewItemInfo = (from o in m_UserAccessLogDataMngr.ListViewItemInfo orderby o.SubItems[e.Column].Text ascending select o).ToList();
				}
				else
				{
					// ToList builds a new list that replaces the manager's, and the redraw that
					// follows makes the list fetch rows again from it; OrderBy is stable, so rows
					// with equal keys keep their previous relative order.
					m_UserAccessLogDataMngr.ListViewItemInfo = (from o in m_UserAccessLogDataMngr.ListViewItemInfo orderby o.SubItems[e.Column].Text descending select o).ToList();
				}
				break;
			}

			// 現在のリスト一番先頭に表示しているインデックスを記憶する
			iListItemTopItemIndex = lvUserAccessLog.TopItem.Index;


			// リストビューを再描画する
			lvUserAccessLog.RedrawItems(0, m_UserAccessLogDataMngr.ListViewItemInfo.Count - 1, true);


			// リストビューの並び順（昇順・降順）重複比較用の変数と反転させる
			m_UserAccessLogDataMngr.Descending = !m_UserAccessLogDataMngr.Descending;
		}

		/// <summary>
		/// システムログ表示リストビューイベント SelectedIndexChange
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvSystemLog_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// リスト選択インデックスがnull以外　かつ　選択されている場合
			if ((lvSystemLog.SelectedIndices != null) && (0 < lvSystemLog.SelectedIndices.Count))
			{
				// 選択位置のリストアイテム（ListViewItem）を取得
				int intIndex = lvSystemLog.SelectedIndices[0];
				// Same index-to-row mapping as the user access list; this record also supplies a
				// detail message through GetDetailMessage and a level shown through its ToString
				// form.
				ListViewItem li = m_SystemLogDataMngr.ListViewItemInfo[intIndex];

				// システムログ属性オブジェクトを渡す
				textSystemDateTime.Text = ((CSystemLogInfo)li.Tag).DateTimeString;
				textSystemModule.Text = ((CSystemLogInfo)li.Tag).Module;
				textSystemFunction.Text = ((CSystemLogInfo)li.Tag).Function;
				textSystemStatus.Text = ((CSystemLogInfo)li.Tag).Status;
				textSystemSummary.Text = ((CSystemLogInfo)li.Tag).Summary;

				//詳細メッセージ表示
				textSytemDateilMessage.Text = ((CSystemLogInfo)li.Tag).GetDetailMessage();

				//レベル
				textSystemLevel.Text = ((CSystemLogInfo)li.Tag).Level.ToString();
			}
		}

		/// <summary>
		/// システムログ表示リストビューイベント RetrieveVirtualItem
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvSystemLog_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			// 背面処理が実行中でない場合
			if (m_SystemLogDataMngr.BackgroundWorker.IsBusy == false)
			{
				// 配列の中にリストビューが取りにきたアイテムがあるかを確認してみる
				if ((0 <= e.ItemIndex) && (e.ItemIndex < m_SystemLogDataMngr.ListViewItemInfo.Count))
				{
					// リストビューにアイテムを渡す
					e.Item = m_SystemLogDataMngr.ListViewItemInfo[e.ItemIndex];

					// アイコンを設定
					SetIconIndex(3, e.Item);
				}
			}
		}

		/// <summary>
		/// システムログ表示リストビューイベント VirtualItemsSelectionRangeChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvSystemLog_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
		{
		}

		/// <summary>
		/// システムログ表示リストビューイベント ColumnClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvSystemLog_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			int iListItemTopItemIndex;

			// 表示項目が無い場合は並び替えない
			if (IsNothingToSort(m_SystemLogDataMngr, lvSystemLog))
			{
				return;
			}

			// ソートの対象となる列を選択した場合
			switch (e.Column)
			{
				// Same sort as the user access list: column 0 by item text, other columns by
				// sub-item text, direction taken from this manager's own flag.
				case 0:
				// リストビューアイテムを日時順に並び替える
				if (m_SystemLogDataMngr.Descending == false)
				{
					// 日時であることを以下の条件でLINQで比較判定して、どのように並び替えるか決めている
					m_SystemLogDataMngr.ListViewItemInfo = (from o in m_SystemLogDataMngr.ListViewItemInfo orderby o.Text ascending select o).ToList();
				}
				else
				{
					m_SystemLogDataMngr.ListViewItemInfo = (from o in m_SystemLogDataMngr.ListViewItemInfo orderby o.Text descending select o).ToList();
				}
				break;

				default:
				// リストビューアイテムを項目順に並び替える
				if (m_SystemLogDataMngr.Descending == false)
				{
					// The redraw covers indices 0 to Count-1; the empty-list guard at the top
					// keeps that range valid.
					m_SystemLogDataMngr.ListViewItemInfo = (from o in m_SystemLogDataMngr.ListViewItemInfo orderby o.SubItems[e.Column].Text ascending select o).ToList();
				}
				else
				{
					m_SystemLogDataMngr.ListViewItemInfo = (from o in m_SystemLogDataMngr.ListViewItemInfo orderby o.SubItems[e.Column].Text descending select o).ToList();
				}
				break;
			}

			// 現在のリスト一番先頭に表示しているインデックスを記憶する
			iListItemTopItemIndex = lvSystemLog.TopItem.Index;


			// リストビューを再描画する
			lvSystemLog.RedrawItems(0, m_SystemLogDataMngr.ListViewItemInfo.Count - 1, true);


			// リストビューの並び順（昇順・降順）重複比較用の変数と反転させる
			m_SystemLogDataMngr.Descending = !m_SystemLogDataMngr.Descending;
		}

		/// <summary>
		/// ジョブログ表示リストビューイベント SelectedIndexChange
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvJobLog_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// リスト選択インデックスがnull以外　かつ　選択されている場合
			if ((lvJobLog.SelectedIndices != null) && (0 < lvJobLog.SelectedIndices.Count))
			{
				// 選択位置のリストアイテム（ListViewItem）を取得
				int intIndex = lvJobLog.SelectedIndices[0];
				// The selected row's record supplies both start and end times, and the duration is
				// derived from them here.
				ListViewItem li = m_JobLogDataMngr.ListViewItemInfo[intIndex];

				// ジョブログ属性オブジェクトを渡す
				this.textJobDateTime.Text = ((CJobLogInfo)li.Tag).DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff");
				this.textJobDateTimeEnd.Text = ((CJobLogInfo)li.Tag).DateTimeEnd.ToString("yyyy/MM/dd HH:mm:ss.fff");
				// The duration is a TimeSpan of end minus start; an end earlier than the start
				// gives negative parts in the text below.
				var DateTimeDiff = ((CJobLogInfo)li.Tag).DateTimeEnd - ((CJobLogInfo)li.Tag).DateTime;
				// Hours come from TotalHours truncated to int so they do not wrap at 24: a run of
				// 1 day 2 h 5 min 3 s has TotalHours of about 26.08 and shows as 26時間5分3秒, with
				// Minutes 5 and Seconds 3.
				this.textJobDateTimeRunning.Text = string.Format("{0}時間{1}分{2}秒", (int)DateTimeDiff.TotalHours, DateTimeDiff.Minutes, DateTimeDiff.Seconds);
				this.textJobFunction.Text = ((CJobLogInfo)li.Tag).FuncKind;
				this.textJobStatus.Text = ((CJobLogInfo)li.Tag).Status;
				this.textJobJobName.Text = ((CJobLogInfo)li.Tag).JobName;
				this.textJobAccountWindows.Text = ((CJobLogInfo)li.Tag).AccountWindows;
				this.textJobAccountDataNature.Text = ((CJobLogInfo)li.Tag).AccountDataNature;
				this.textJobSummary.Text = ((CJobLogInfo)li.Tag).Summary;
				// The detail link is combined with the log folder; if the record's value is
				// already an absolute path, Path.Combine returns it unchanged.
				var str = Path.Combine(m_SvrDataMngr.System.FolderLog, ((CJobLogInfo)li.Tag).LinkJobDetailedInfo);
				// The link label appears only when the combined file exists, and the plain label
				// below takes its place otherwise, so exactly one of the two is visible.
				this.linklabelJobDetailMessage.Visible = File.Exists(str);
				this.labelJobDetailMessage.Visible = !this.linklabelJobDetailMessage.Visible;
				if (this.linklabelJobDetailMessage.Visible)
				{
					this.linklabelJobDetailMessage.Tag = str;
				}
				else
				{
					// The tag is reset to an empty string so a path stored for a previously
					// selected row is not left on a hidden link.
					this.linklabelJobDetailMessage.Tag = "";
				}
				this.textJobDateilMessage.Text = ((CJobLogInfo)li.Tag).GetDetailMessage();
			}
		}

		/// <summary>
		/// ジョブログ表示リストビューイベント RetrieveVirtualItem
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvJobLog_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			// 背面処理が実行中でない場合
			if (m_JobLogDataMngr.BackgroundWorker.IsBusy == false)
			{
				// 配列の中にリストビューが取りにきたアイテムがあるかを確認してみる
				if ((0 <= e.ItemIndex) && (e.ItemIndex < m_JobLogDataMngr.ListViewItemInfo.Count))
				{
					// リストビューにアイテムを渡す
					e.Item = m_JobLogDataMngr.ListViewItemInfo[e.ItemIndex];

					// アイコンを設定
					SetIconIndex(4, e.Item);
				}
			}
		}

		/// <summary>
		/// ジョブログ表示リストビューイベント VirtualItemsSelectionRangeChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvJobLog_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
		{
		}

		/// <summary>
		/// ジョブログ表示リストビューイベント ColumnClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvJobLog_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			int iListItemTopItemIndex;

			// 表示項目が無い場合は並び替えない
			if (IsNothingToSort(m_JobLogDataMngr, lvJobLog))
			{
				return;
			}

			// ソートの対象となる列を選択した場合
			switch (e.Column)
			{
				// Column 0 uses the item text and other columns the sub-item text, both compared
				// as strings, as in the other lists.
				case 0:
				// リストビューアイテムを日時順に並び替える
				if (m_JobLogDataMngr.Descending == false)
				{
					// 日時であることを以下の条件でLINQで比較判定して、どのように並び替えるか決めている
					m_JobLogDataMngr.ListViewItemInfo = (from o in m_JobLogDataMngr.ListViewItemInfo orderby o.Text ascending select o).ToList();
				}
				else
				{
					m_JobLogDataMngr.ListViewItemInfo = (from o in m_JobLogDataMngr.ListViewItemInfo orderby o.Text descending select o).ToList();
				}
				break;

				default:
				// リストビューアイテムを項目順に並び替える
				if (m_JobLogDataMngr.Descending == false)
				{
					// The direction flag belongs to the job manager alone and flips on every click
					// that passes the empty-list guard.
					m_JobLogDataMngr.ListViewItemInfo = (from o in m_JobLogDataMngr.ListViewItemInfo orderby o.SubItems[e.Column].Text ascending select o).ToList();
				}
				else
				{
					m_JobLogDataMngr.ListViewItemInfo = (from o in m_JobLogDataMngr.ListViewItemInfo orderby o.SubItems[e.Column].Text descending select o).ToList();
				}
				break;
			}

			// 現在のリスト一番先頭に表示しているインデックスを記憶する
			iListItemTopItemIndex = lvJobLog.TopItem.Index;


			// リストビューを再描画する
			lvJobLog.RedrawItems(0, m_JobLogDataMngr.ListViewItemInfo.Count - 1, true);


			// リストビューの並び順（昇順・降順）重複比較用の変数と反転させる
			m_JobLogDataMngr.Descending = !m_JobLogDataMngr.Descending;
		}

		
		/// <summary>
		/// ジョブログ表示リストビューイベント DoubleClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvJobLog_DoubleClick(object sender, System.EventArgs e)
		{
			// ビジネスログ詳細表示ダイアログを表示する
			this.ShowJobLogDetailedViewerDlg();
		}


		/// <summary>
		/// オペレーションログ表示リストビューイベント SelectedIndexChange
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvOperationLog_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ((lvOperationLog.SelectedIndices != null) && (0 < lvOperationLog.SelectedIndices.Count))
			{
				// 選択位置のリストアイテム（ListViewItem）を取得
				int intIndex = lvOperationLog.SelectedIndices[0];
				// Same index-to-row mapping as the other lists; the record here supplies its
				// detail text directly and a link path.
				ListViewItem li = m_OperationLogDataMngr.ListViewItemInfo[intIndex];

				// オペレーションログ属性オブジェクトを渡す
				textOperationLogDateTime.Text = ((COperationLogInfo)li.Tag).DateTimeString;
				textOperationLogCategory.Text = ((COperationLogInfo)li.Tag).OpeLogCategoryString;
				textOperationLogOperation.Text = ((COperationLogInfo)li.Tag).OperationKind;
				textOperationLogStatus.Text = ((COperationLogInfo)li.Tag).Status;
				textOperationLogAccountWindows.Text = ((COperationLogInfo)li.Tag).AccountWindows;
				textOperationLogAccountDataNature.Text = ((COperationLogInfo)li.Tag).AccountDataNature;
				textOperationLogSummary.Text = ((COperationLogInfo)li.Tag).Summary;

				// 詳細メッセージ表示
				textOperationLogDateilMessage.Text = ((COperationLogInfo)li.Tag).Detail;

				// 関連情報表示（リンク）
				string linkPath = ((COperationLogInfo)li.Tag).Link;
				// The link may name either a file or a folder; either one existing makes the label
				// visible. A null or empty link fails both checks without throwing and hides the
				// label.
				if (File.Exists(linkPath))
				{
					linkLabelOperationLog.Visible = true;
				}
				else if (Directory.Exists(linkPath))
				{
					linkLabelOperationLog.Visible = true;
				}
				else
				{
					linkLabelOperationLog.Visible = false;
				}
				if (linkLabelOperationLog.Visible)
				{
					// The path is kept in the tag only while the label is visible, and reset to
					// empty otherwise, so a hidden label never carries an older row's path.
					linkLabelOperationLog.Tag = linkPath;
				}
				else
				{
					linkLabelOperationLog.Tag = "";
				}
			}
		}


		/// <summary>
		/// オペレーションログ表示リストビューイベント RetrieveVirtualItem
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvOperationLog_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			// 背面処理が実行中でない場合
			if (m_OperationLogDataMngr.BackgroundWorker.IsBusy == false)
			{
				// 配列の中にリストビューが取りにきたアイテムがあるかを確認してみる
				if ((0 <= e.ItemIndex) && (e.ItemIndex < m_OperationLogDataMngr.ListViewItemInfo.Count))
				{
					// リストビューにアイテムを渡す
					e.Item = m_OperationLogDataMngr.ListViewItemInfo[e.ItemIndex];

					// アイコンを設定
					SetIconIndex(5, e.Item);
				}
			}
		}

		/// <summary>
		/// オペレーションログ表示リストビューイベント VirtualItemsSelectionRangeChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvOperationLog_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
		{
		}


		/// <summary>
		/// オペレーションログ表示リストビューイベント ColumnClick
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvOperationLog_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			int iListItemTopItemIndex;

			// 表示項目が無い場合は並び替えない
			if (IsNothingToSort(m_OperationLogDataMngr, lvOperationLog))
			{
				return;
			}

			// ソートの対象となる列を選択した場合
			switch (e.Column)
			{
				// Same string-based sort as the other lists, using the operation manager's list
				// and direction flag.
				case 0:
				// リストビューアイテムを日時順に並び替える
				if (m_OperationLogDataMngr.Descending == false)
				{
					// 日時であることを以下の条件でLINQで比較判定して、どのように並び替えるか決めている
					m_OperationLogDataMngr.ListViewItemInfo = (from o in m_OperationLogDataMngr.ListViewItemInfo orderby o.Text ascending select o).ToList();
				}
				else
				{
					m_OperationLogDataMngr.ListViewItemInfo = (from o in m_OperationLogDataMngr.ListViewItemInfo orderby o.Text descending select o).ToList();
				}
				break;

				default:
				// リストビューアイテムを項目順に並び替える
				if (m_OperationLogDataMngr.Descending == false)
				{
					// The sorted copy replaces the list that the virtual view and the selection
					// handler read, so both see the new order after the redraw.
					m_OperationLogDataMngr.ListViewItemInfo = (from o in m_OperationLogDataMngr.ListViewItemInfo orderby o.SubItems[e.Column].Text ascending select o).ToList();
				}
				else
				{
					m_OperationLogDataMngr.ListViewItemInfo = (from o in m_OperationLogDataMngr.ListViewItemInfo orderby o.SubItems[e.Column].Text descending select o).ToList();
				}
				break;
			}

			// 現在のリスト一番先頭に表示しているインデックスを記憶する
			iListItemTopItemIndex = lvOperationLog.TopItem.Index;


			// リストビューを再描画する
			lvOperationLog.RedrawItems(0, m_OperationLogDataMngr.ListViewItemInfo.Count - 1, true);


			// リストビューの並び順（昇順・降順）重複比較用の変数と反転させる
			m_OperationLogDataMngr.Descending = !m_OperationLogDataMngr.Descending;
		}

		
		/// <summary>
		/// ファイルアクセス表示リストビューイベント SelectedIndexChange
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvFileAccessLog_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// リスト選択インデックスがnull以外　かつ　選択されている場合
			if ((lvFileAccessLog.SelectedIndices != null) && (0 < lvFileAccessLog.SelectedIndices.Count))
			{
				// 選択位置のリストアイテム（ListViewItem）を取得
				int intIndex = lvFileAccessLog.SelectedIndices[0];
				// Same index-to-row mapping as the user access list; this record adds an operation
				// name and a detail text for the detail box.
				ListViewItem li = m_FileAccessLogDataMngr.ListViewItemInfo[intIndex];

				// ファイルアクセスログ属性オブジェクトを渡す
				textFileAccessDateTime.Text = ((CFileAccessLogInfo)li.Tag).DateTimeString;
				textFileAccessFunc.Text = ((CFileAccessLogInfo)li.Tag).FileAccessLogCategoryString;
				textFileAccessEvent.Text = ((CFileAccessLogInfo)li.Tag).Operation;
				textFileAccessStatus.Text = ((CFileAccessLogInfo)li.Tag).Status;
				textFileAccessHost.Text = ((CFileAccessLogInfo)li.Tag).HostName;
				textFileAccessIPAddress.Text = ((CFileAccessLogInfo)li.Tag).IpAddress;
				textFileAccessAccountWindows.Text = ((CFileAccessLogInfo)li.Tag).AccountWindows;
				textFileAccessAccountDataNature.Text = ((CFileAccessLogInfo)li.Tag).AccountDataNature;
				textFileAccessSummary.Text = ((CFileAccessLogInfo)li.Tag).Summary;

				// 詳細メッセージ表示
				textFileAccessDateilMessage.Text = ((CFileAccessLogInfo)li.Tag).Detail;
			}
		}
		
		/// <summary>
		/// ファイルアクセス表示リストビューイベント RetrieveVirtualItem
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvFileAccessLog_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			// 背面処理が実行中でない場合
			if (m_FileAccessLogDataMngr.BackgroundWorker.IsBusy == false)
			{
				// 配列の中にリストビューが取りにきたアイテムがあるかを確認してみる
				if ((0 <= e.ItemIndex) && (e.ItemIndex < m_FileAccessLogDataMngr.ListViewItemInfo.Count))
				{
					// リストビューにアイテムを渡す
					e.Item = m_FileAccessLogDataMngr.ListViewItemInfo[e.ItemIndex];

					// アイコンを設定
					SetIconIndex(7, e.Item);
				}
			}
		}
		/// <summary>
		/// ファイルアクセス表示リストビューイベント VirtualItemsSelectionRangeChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvFileAccessLog_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
		{
		}
	}
}
