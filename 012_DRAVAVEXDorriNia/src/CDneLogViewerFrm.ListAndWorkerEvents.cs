/*
 * Event handlers and background-load plumbing for the log viewer form's log tabs. Each log kind
 * has a data manager that holds its row list (ListViewItemInfo), a sort-direction flag
 * (Descending), a log path and a BackgroundWorker; the list views run in virtual mode and fetch
 * their rows from that list by index. A DoWork handler calls the matching Load method off the UI
 * thread, and its RunWorkerCompleted handler closes the progress dialog, resizes the virtual list
 * to the new row count, selects the first row and shows the count in the status strip. Column
 * clicks re-sort the manager's list and flip the direction, selection handlers copy the chosen row
 * into the detail text boxes, and the context-menu handlers change the system log level, clear the
 * event log or open the file named in the status strip.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データネーチャーログビューワメインフォームクラス
    /// </summary>
    public partial class CDneLogViewerFrm : System.Windows.Forms.Form
    {
        #region イベントハンドラ
        /// <summary>
        /// ColumnClickイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvFileAccessLog_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // 表示項目が無い場合は並び替えない
            if (IsNothingToSort(m_FileAccessLogDataMngr, lvFileAccessLog)) {
                // IsNothingToSort is given both the manager and the list view; when it reports
                // true, the list, the redraw and the direction flag are all left unchanged.
                return;
            }
            // Column 0 is the item's own Text and every other column is SubItems[e.Column]. The
            // keys are compared as strings, not as numbers or dates, so a column holding "9" and
            // "10" puts "10" first when ascending.
            switch (e.Column)
            {
                case 0: // 日時
                    // Descending describes the next sort to run, not the current order: it starts
                    // false, so the first click sorts ascending, the toggle at the end makes the
                    // next click descending, and so on.
                    if (m_FileAccessLogDataMngr.Descending == false) {
                        // OrderBy builds a new sorted sequence and ToList copies it into a new
                        // list that replaces the manager's list. Items with equal keys keep their
                        // previous relative order because LINQ ordering is stable.
                        m_FileAccessLogDataMngr.ListViewItemInfo = m_FileAccessLogDataMngr.ListViewItemInfo.OrderBy(o => o.Text).ToList();
                    } else {
                        m_FileAccessLogDataMngr.ListViewItemInfo = m_FileAccessLogDataMngr.ListViewItemInfo.OrderByDescending(o => o.Text).ToList();
                    }
                    break;
                default:
                    if (m_FileAccessLogDataMngr.Descending == false) {
                        m_FileAccessLogDataMngr.ListViewItemInfo = m_FileAccessLogDataMngr.ListViewItemInfo.OrderBy(o => o.SubItems[e.Column].Text).ToList();
                    } else {
                        m_FileAccessLogDataMngr.ListViewItemInfo = m_FileAccessLogDataMngr.ListViewItemInfo.OrderByDescending(o => o.SubItems[e.Column].Text).ToList();
                    }
                    break;
            }
            // TopItem is read before the redraw, but the value is not used later in this method.
            int nTop = lvFileAccessLog.TopItem.Index;
            // In virtual mode the control keeps no rows of its own. Invalidating every index from
            // 0 to Count-1 makes it request the visible rows again through RetrieveVirtualItem,
            // and so pick them up from the newly sorted list.
            this.lvFileAccessLog.RedrawItems(0, m_FileAccessLogDataMngr.ListViewItemInfo.Count-1, true);
            // The flag is flipped after the sort, so it is shared by all columns of this list. For
            // example, an ascending sort on the date column followed by a click on another column
            // sorts that column descending.
            m_FileAccessLogDataMngr.Descending = !m_FileAccessLogDataMngr.Descending;
        }

        /// <summary>
        /// SelectedIndexChangedイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvDataNatureEventLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected index is used. With no selection the detail boxes keep
            // whatever they showed before.
            if (lvDataNatureEventLog.SelectedIndices != null &&
                lvDataNatureEventLog.SelectedIndices.Count > 0) {
                // A virtual list view's index is the position in the manager's list, so the row is
                // looked up there rather than through the control's Items.
                int index = lvDataNatureEventLog.SelectedIndices[0];
                ListViewItem lvi = m_DataNatureEventLogDataMngr.ListViewItemInfo[index];

                // The columns used here are fixed: sub-item 1 is the date and time, 2 the source,
                // 3 the event ID and 4 the category. Changing the column layout that builds these
                // rows means changing these indices too.
                textDataNatureEventLogSource.Text = lvi.SubItems[2].Text;
                textDataNatureEventLogDateTime.Text = lvi.SubItems[1].Text;
                textDataNatureEventLogEventID.Text = lvi.SubItems[3].Text;
                textDataNatureEventLogCategory.Text = lvi.SubItems[4].Text;
                // Level, user, computer and message come from the CDataNatureEventLogInfo stored
                // in Tag and its EventLogEntry. If a row's Tag holds any other type, the cast
                // throws InvalidCastException.
                textDataNatureEventLogLevel.Text = ((CDataNatureEventLogInfo)lvi.Tag).LevelString;
                textDataNatureEventLogUser.Text = ((CDataNatureEventLogInfo)lvi.Tag).UserNameString;
                textDataNatureEventLogComputer.Text = ((CDataNatureEventLogInfo)lvi.Tag).EventLogEntry.MachineName;
                textDataNatureEventLogDetailMessage.Text = ((CDataNatureEventLogInfo)lvi.Tag).EventLogEntry.Message;
            }
        }

        /// <summary>
        /// RetrieveVirtualItemイベント発生
        /// ・ListViewアイテム(style=VirtualMode)に対するListViewItemを返す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvDataNatureEventLog_RetrieveVirtualItem(
            object sender,
            RetrieveVirtualItemEventArgs e)
        {
            // While the worker is busy, rows are not served from ListViewItemInfo, so the control
            // does not read the list while a load may still be replacing it.
            if (!m_DataNatureEventLogDataMngr.BackgroundWorker.IsBusy)
            {
                try
                {
                    // The bounds check guards against the control asking for an index beyond the
                    // current list, for example when VirtualListSize and the list's Count are
                    // briefly out of step.
                    if (0 <= e.ItemIndex &&
                        e.ItemIndex < m_DataNatureEventLogDataMngr.ListViewItemInfo.Count)
                    {
                        e.Item = m_DataNatureEventLogDataMngr.ListViewItemInfo[e.ItemIndex];
                        // Any exception from the item lookup or from SetIconIndex is caught below
                        // and shown to the user in an error dialog with the exception message,
                        // instead of propagating out of the paint-driven event.
                        SetIconIndex(0, e.Item);
                    }
                }
                catch (Exception ex)
                {
                    SCMessageBoxWrapper.ShowMsgBoxError(string.Format("問題が発生したため処理を中止します。\r\n{0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// VirtualItemsSelectionRangeChangedイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvDataNatureEventLog_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            // nop
        }

        /// <summary>
        /// ColumnClickイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvDataNatureEventLog_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // 表示項目が無い場合は並び替えない
            if (IsNothingToSort(m_DataNatureEventLogDataMngr, lvDataNatureEventLog)) {
                // Same sort routine as the file access log list, applied to the event log manager
                // and its list view; its Descending flag is kept separately.
                return;
            }
            switch (e.Column)
            {
                case 0: // 日時
                    if (m_DataNatureEventLogDataMngr.Descending == false) {
                        m_DataNatureEventLogDataMngr.ListViewItemInfo = m_DataNatureEventLogDataMngr.ListViewItemInfo.OrderBy(o => o.Text).ToList();
                    } else {
                        m_DataNatureEventLogDataMngr.ListViewItemInfo = m_DataNatureEventLogDataMngr.ListViewItemInfo.OrderByDescending(o => o.Text).ToList();
                    }
                    break;
                default:
                    if (m_DataNatureEventLogDataMngr.Descending == false) {
                        m_DataNatureEventLogDataMngr.ListViewItemInfo = m_DataNatureEventLogDataMngr.ListViewItemInfo.OrderBy(o => o.SubItems[e.Column].Text).ToList();
                    } else {
                        m_DataNatureEventLogDataMngr.ListViewItemInfo = m_DataNatureEventLogDataMngr.ListViewItemInfo.OrderByDescending(o => o.SubItems[e.Column].Text).ToList();
                    }
                    break;
            }
            // TopItem is read here as in the file access log handler, and its value is not used
            // afterwards.
            int nTop = lvDataNatureEventLog.TopItem.Index;
            this.lvDataNatureEventLog.RedrawItems(0, m_DataNatureEventLogDataMngr.ListViewItemInfo.Count-1, true);
            m_DataNatureEventLogDataMngr.Descending = !m_DataNatureEventLogDataMngr.Descending;
        }

        /// <summary>
        /// SelectedIndexChangedイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvWebAccessLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvWebAccessLog.SelectedIndices != null &&
                lvWebAccessLog.SelectedIndices.Count > 0) {
                // The row is read from the web access manager's list at the selected index. All
                // eight detail boxes are filled from the CWebAccessLogInfo in Tag, not from the
                // sub-items, so they do not depend on the column order.
                int index = lvWebAccessLog.SelectedIndices[0];
                ListViewItem lvi = m_WebAccessLogDataMngr.ListViewItemInfo[index];

                textWebAccessDateTime.Text = ((CWebAccessLogInfo)lvi.Tag).DateTimeString;
                textWebAccessFullName.Text = ((CWebAccessLogInfo)lvi.Tag).FullName;
                textWebAccessFullPath.Text = ((CWebAccessLogInfo)lvi.Tag).FullPath;
                textWebAccessHost.Text = ((CWebAccessLogInfo)lvi.Tag).HostName;
                textWebAccessIPAddress.Text = ((CWebAccessLogInfo)lvi.Tag).IpAddress;
                textWebAccessAccountWindows.Text = ((CWebAccessLogInfo)lvi.Tag).AccountWindows;
                textWebAccessAccountDataNature.Text = ((CWebAccessLogInfo)lvi.Tag).AccountDataNature;
                textWebAccessComment.Text = ((CWebAccessLogInfo)lvi.Tag).Comment;
            }
        }

        /// <summary>
        /// RetrieveVirtualItemイベント発生
        /// ・ListViewアイテム(style=VirtualMode)に対するListViewItemを返す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvWebAccessLog_RetrieveVirtualItem(
            object sender,
            RetrieveVirtualItemEventArgs e)
        {
            // The same busy guard as the event log list: rows are served only once the web access
            // worker has finished.
            if (!m_WebAccessLogDataMngr.BackgroundWorker.IsBusy)
            {
                // The index is checked against the list's Count before it is used, so out-of-range
                // requests get no item.
                if (0 <= e.ItemIndex &&
                    e.ItemIndex < m_WebAccessLogDataMngr.ListViewItemInfo.Count)
                {
                    e.Item = m_WebAccessLogDataMngr.ListViewItemInfo[e.ItemIndex];
                    // IndexOfKey returns -1 when the key is absent, which leaves the row without
                    // an image instead of throwing. Set once: under Mono each set repaints the list (see SetIconIndex).
                    if (e.Item.ImageIndex < 0) {
                    e.Item.ImageIndex = imglistResultIcons.Images.IndexOfKey("k101_16px");
                    e.Item.StateImageIndex = imglistResultIcons.Images.IndexOfKey("k101_16px");
                    }
                }
            }
        }

        /// <summary>
        /// VirtualItemsSelectionRangeChangedイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvWebAccessLog_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            // nop
        }

        /// <summary>
        /// ColumnClickイベント発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvWebAccessLog_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // 表示項目が無い場合は並び替えない
            if (IsNothingToSort(m_WebAccessLogDataMngr, lvWebAccessLog)) {
                // Same sort routine again, for the web access list, with its own Descending flag.
                return;
            }
            switch (e.Column)
            {
                case 0: // 日時
                    if (m_WebAccessLogDataMngr.Descending == false) {
                        m_WebAccessLogDataMngr.ListViewItemInfo = m_WebAccessLogDataMngr.ListViewItemInfo.OrderBy(o => o.Text).ToList();
                    } else {
                        m_WebAccessLogDataMngr.ListViewItemInfo = m_WebAccessLogDataMngr.ListViewItemInfo.OrderByDescending(o => o.Text).ToList();
                    }
                    break;
                default:
                    if (m_WebAccessLogDataMngr.Descending == false) {
                        m_WebAccessLogDataMngr.ListViewItemInfo = m_WebAccessLogDataMngr.ListViewItemInfo.OrderBy(o => o.SubItems[e.Column].Text).ToList();
                    } else {
                        m_WebAccessLogDataMngr.ListViewItemInfo = m_WebAccessLogDataMngr.ListViewItemInfo.OrderByDescending(o => o.SubItems[e.Column].Text).ToList();
                    }
                    break;
            }
            // As in the other ColumnClick handlers, the top index is read and not used.
            int nTop = lvWebAccessLog.TopItem.Index;
            this.lvWebAccessLog.RedrawItems(0, m_WebAccessLogDataMngr.ListViewItemInfo.Count-1, true);
            m_WebAccessLogDataMngr.Descending = !m_WebAccessLogDataMngr.Descending;
        }
        #endregion

        #region よく使うメソッド
        /// <summary>
        /// ユーザーアクセスログ 取得スレッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerUserAccessLog_DoWork(object sender, DoWorkEventArgs e)
        {
            // ユーザーアクセスログ 一覧表示
            this.LoadUserAccessLog(m_UserAccessLogDataMngr.PathLog);
        }

        /// <summary>
        /// The ProgressChanged handlers in this file are empty, so any ReportProgress calls made
        /// during a load change nothing on screen.
        /// </summary>
        private void bgworkerUserAccessLog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// ユーザーアクセスログ 取得スレッド終了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerUserAccessLog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 処理中ダイアログ 閉じる
            this.CloseProgressDialog();

            // ハンドルを作り直す
            if (this.lvUserAccessLog.VirtualListSize > 0){
                // Resetting VirtualListSize to 0 before setting the new count makes the control
                // drop its old row count and selection before it sees the new list, which may have
                // a different length.
                lvUserAccessLog.VirtualListSize = 0;
            }
            // A null list means no rows are available, and the status strip then shows "0件". An
            // empty list also sets VirtualListSize to 0, skips the selection step and shows "0件"
            // through the count.
            if (m_UserAccessLogDataMngr.ListViewItemInfo != null){
                // lvListの不可視のカラムの対策（ホイールスクロールより）
                lvUserAccessLog.VirtualListSize = m_UserAccessLogDataMngr.ListViewItemInfo.Count;

                // リスト 先頭の行を選択状態にする
                if (m_UserAccessLogDataMngr.ListViewItemInfo.Count > 0) {
                    // Clearing first leaves exactly row 0 selected. EnsureVisible then scrolls the
                    // list back to the top, for example after a reload that followed scrolling
                    // down a longer list.
                    lvUserAccessLog.SelectedIndices.Clear();
                    lvUserAccessLog.SelectedIndices.Add(0);
                    lvUserAccessLog.EnsureVisible(0);
                }
                // 件数表示
                this.tsslInfo2.Text = m_UserAccessLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
            }else{
                // 件数表示
                this.tsslInfo2.Text = "0件";
            }
        }

        /// <summary>
        /// システムログ 取得スレッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerSystemLog_DoWork(object sender, DoWorkEventArgs e)
        {
            // システムログ 一覧表示
            this.LoadSystemLog(m_SystemLogDataMngr.PathLog, m_SystemLogDataMngr.LevelDisplay);
        }

        /// <summary>
        /// The system log load also passes LevelDisplay, so the level chosen in the context menu
        /// controls which entries are loaded.
        /// </summary>
        private void bgworkerSystemLog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// システムログ 取得スレッド終了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerSystemLog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 処理中ダイアログ 閉じる
            this.CloseProgressDialog();

            // ハンドルを作り直す
            if (this.lvSystemLog.VirtualListSize > 0){
                // Same completion sequence as the user access log: close the dialog, reset the
                // virtual size, apply the new count, select row 0 and show the count.
                lvSystemLog.VirtualListSize = 0;
            }
            if (m_SystemLogDataMngr.ListViewItemInfo != null){
                // lvListの不可視のカラムの対策（ホイールスクロールより）
                lvSystemLog.VirtualListSize = m_SystemLogDataMngr.ListViewItemInfo.Count;

                // リスト 先頭の行を選択状態にする
                if (m_SystemLogDataMngr.ListViewItemInfo.Count > 0) {
                    lvSystemLog.SelectedIndices.Clear();
                    lvSystemLog.SelectedIndices.Add(0);
                    lvSystemLog.EnsureVisible(0);
                }
                // 件数表示
                this.tsslInfo2.Text = m_SystemLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
            }else{
                // 件数表示
                this.tsslInfo2.Text = "0件";
            }
        }

        /// <summary>
        /// ジョブログ 取得スレッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerJobLog_DoWork(object sender, DoWorkEventArgs e)
        {
            // ジョブログ 一覧表示
            this.LoadJobLog(m_JobLogDataMngr.PathLog);
        }

        private void bgworkerJobLog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// ジョブログ 取得スレッド終了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerJobLog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 処理中ダイアログ 閉じる
            this.CloseProgressDialog();

            // ハンドルを作り直す
            if (this.lvJobLog.VirtualListSize > 0){
                // Same reset-then-resize sequence for the job log list.
                lvJobLog.VirtualListSize = 0;
            }
            if (m_JobLogDataMngr.ListViewItemInfo != null){
                // lvListの不可視のカラムの対策（ホイールスクロールより）
                lvJobLog.VirtualListSize = m_JobLogDataMngr.ListViewItemInfo.Count;

                // リスト 先頭の行を選択状態にする
                if (m_JobLogDataMngr.ListViewItemInfo.Count > 0) {
                    lvJobLog.SelectedIndices.Clear();
                    lvJobLog.SelectedIndices.Add(0);
                    lvJobLog.EnsureVisible(0);
                }
                // 件数表示
                this.tsslInfo2.Text = m_JobLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
            }else{
                // 件数表示
                this.tsslInfo2.Text = "0件";
            }
        }

        /// <summary>
        /// オペレーションログ 取得スレッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerOperationLog_DoWork(object sender, DoWorkEventArgs e)
        {
            // オペレーションログ 一覧表示
            this.LoadOperationLog(m_OperationLogDataMngr.PathLog);
        }

        private void bgworkerOperationLog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// オペレーションログ 取得スレッド終了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerOperationLog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 処理中ダイアログ 閉じる
            this.CloseProgressDialog();

            // ハンドルを作り直す
            if (this.lvOperationLog.VirtualListSize > 0){
                // Same reset-then-resize sequence for the operation log list.
                lvOperationLog.VirtualListSize = 0;
            }
            if (m_OperationLogDataMngr.ListViewItemInfo != null){
                // lvListの不可視のカラムの対策（ホイールスクロールより）
                lvOperationLog.VirtualListSize = m_OperationLogDataMngr.ListViewItemInfo.Count;

                // リスト 先頭の行を選択状態にする
                if (m_OperationLogDataMngr.ListViewItemInfo.Count > 0) {
                    lvOperationLog.SelectedIndices.Clear();
                    lvOperationLog.SelectedIndices.Add(0);
                    lvOperationLog.EnsureVisible(0);
                }
                // 件数表示
                this.tsslInfo2.Text = m_OperationLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
            }else{
                // 件数表示
                this.tsslInfo2.Text = "0件";
            }
        }

        /// <summary>
        /// ファイルアクセスログ 取得スレッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerFileAccessLog_DoWork(object sender, DoWorkEventArgs e)
        {
            // ファイルアクセスログ 一覧表示
            this.LoadFileAccessLog(m_FileAccessLogDataMngr.PathLog);
        }

        private void bgworkerFileAccessLog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// ファイルアクセスログ 取得スレッド終了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerFileAccessLog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 処理中ダイアログ 閉じる
            this.CloseProgressDialog();

            // ハンドルを作り直す
            if (this.lvFileAccessLog.VirtualListSize > 0){
                // Same completion sequence for the file access log. After this, column sorting
                // works on the newly loaded ListViewItemInfo.
                lvFileAccessLog.VirtualListSize = 0;
            }
            if (m_FileAccessLogDataMngr.ListViewItemInfo != null){
                // lvListの不可視のカラムの対策（ホイールスクロールより）
                lvFileAccessLog.VirtualListSize = m_FileAccessLogDataMngr.ListViewItemInfo.Count;

                // リスト 先頭の行を選択状態にする
                if (m_FileAccessLogDataMngr.ListViewItemInfo.Count > 0) {
                    lvFileAccessLog.SelectedIndices.Clear();
                    lvFileAccessLog.SelectedIndices.Add(0);
                    lvFileAccessLog.EnsureVisible(0);
                }
                // 件数表示
                this.tsslInfo2.Text = m_FileAccessLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
            }else{
                // 件数表示
                this.tsslInfo2.Text = "0件";
            }
        }

        /// <summary>
        /// WEBアクセスログ 取得スレッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerWebAccessLog_DoWork(object sender, DoWorkEventArgs e)
        {
            // WEBアクセスログ 一覧表示
            this.LoadWebAccessLog(m_WebAccessLogDataMngr.PathLog);
        }

        private void bgworkerWebAccessLog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// WEBアクセスログ 取得スレッド終了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerWebAccessLog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 処理中ダイアログ 閉じる
            this.CloseProgressDialog();

            // ハンドルを作り直す
            if (this.lvWebAccessLog.VirtualListSize > 0){
                // Same completion sequence for the web access log. Selecting row 0 below raises
                // SelectedIndexChanged, which fills the web access detail boxes from the first
                // row.
                lvWebAccessLog.VirtualListSize = 0;
            }
            if (m_WebAccessLogDataMngr.ListViewItemInfo != null){
                // lvListの不可視のカラムの対策（ホイールスクロールより）
                lvWebAccessLog.VirtualListSize = m_WebAccessLogDataMngr.ListViewItemInfo.Count;

                // リスト 先頭の行を選択状態にする
                if (m_WebAccessLogDataMngr.ListViewItemInfo.Count > 0) {
                    lvWebAccessLog.SelectedIndices.Clear();
                    lvWebAccessLog.SelectedIndices.Add(0);
                    lvWebAccessLog.EnsureVisible(0);
                }
                // 件数表示
                this.tsslInfo2.Text = m_WebAccessLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
            }else{
                // 件数表示
                this.tsslInfo2.Text = "0件";
            }
        }

        /// <summary>
        /// データネイチャーイベントログ 取得スレッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerDataNatureEventLog_DoWork(object sender, DoWorkEventArgs e)
        {
            // イベントログ 一覧表示
            this.LoadDataNatureEventLog();
        }

        private void bgworkerDataNatureEventLog_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// データネイチャーイベントログ 取得スレッド終了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgworkerDataNatureEventLog_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 処理中ダイアログ 閉じる
            this.CloseProgressDialog();

            // ハンドルを作り直す
            if (this.lvDataNatureEventLog.VirtualListSize > 0) {
                // Same completion sequence for the event log. Selecting row 0 also raises
                // SelectedIndexChanged, which fills the event detail boxes.
                lvDataNatureEventLog.VirtualListSize = 0;
            }
            if (m_DataNatureEventLogDataMngr.ListViewItemInfo != null) {
                // lvListの不可視のカラムの対策（ホイールスクロールより）
                lvDataNatureEventLog.VirtualListSize = m_DataNatureEventLogDataMngr.ListViewItemInfo.Count;

                // リスト 先頭の行を選択状態にする
                if (m_DataNatureEventLogDataMngr.ListViewItemInfo.Count > 0) {
                    lvDataNatureEventLog.SelectedIndices.Clear();
                    lvDataNatureEventLog.SelectedIndices.Add(0);
                    lvDataNatureEventLog.EnsureVisible(0);
                }
                // 件数表示
                this.tsslInfo2.Text = m_DataNatureEventLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
            } else {
                // 件数表示
                this.tsslInfo2.Text = "0件";
            }

        }

        /// <summary>
        /// システムログ  右クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsSystemLogLevel_Opening(object sender, CancelEventArgs e)
        {
            // Control.ModifierKeys is read when the menu opens, so the debug level item appears
            // only if Shift is held at that moment. It is hidden again the next time the menu
            // opens without Shift.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) {
                tsmiDebugSystemLog.Visible = true;
            } else {
                tsmiDebugSystemLog.Visible = false;
            }
        }

        /// <summary>
        /// システムログ  ログレベル選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextLogLevel_Click(object sender, EventArgs e)
        {
            // Only the clicked item ends up checked, matched by Name, so the level items behave
            // like radio buttons. Every entry in cmsSystemLogLevel.Items is cast to
            // ToolStripMenuItem, so any other kind of entry there would throw
            // InvalidCastException.
            foreach (ToolStripMenuItem tsmi in cmsSystemLogLevel.Items) {
                if (tsmi.Name.CompareTo(((ToolStripMenuItem)sender).Name) == 0) {
                    tsmi.Checked = true;
                } else {
                    tsmi.Checked = false;
                }
            }
            // GetLogLevel runs after the check marks are updated, so it sees the new choice.
            // LevelDisplay is stored before the refresh because bgworkerSystemLog_DoWork passes it
            // to LoadSystemLog.
            m_SystemLogDataMngr.LevelDisplay = GetLogLevel();
            ChangeControlVisible(ELogKind.SYSTEM, false, false);
        }

        /// <summary>
        /// イベントログクリア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEventLogDelete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes.
            if (DialogResult.Yes == SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("イベントログをクリアします。\r\nよろしいですか？", this.Text)) {
                // The log is deleted and then created again, in that order, with null passed to
                // both calls, and the event view is then refreshed through ChangeControlVisible.
                CEventLog.DeleteDataNatureApplicationLog(null);
                CEventLog.CreateDataNatureApplicationLog(null);
                // 最新の情報に書き換え
                ChangeControlVisible(ELogKind.EVENT, false, false);
            }
        }

        /// <summary>
        /// ステータスストリップに出力されたログファイルを既定のアプリケーションで開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsslInfo1_DoubleClick(object sender, EventArgs e)
        {
            // File.Exists returns false for an empty or non-existent path, so a double-click on a
            // status text that is not an existing file does nothing. Otherwise the path is handed
            // to Process.Start to open it.
            if (File.Exists(tsslInfo1.Text)) {
                Process.Start(tsslInfo1.Text);
            }
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // This is the designer's dispose pattern: the components container is disposed only on
            // an explicit dispose, and the base Form disposal always runs last.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
