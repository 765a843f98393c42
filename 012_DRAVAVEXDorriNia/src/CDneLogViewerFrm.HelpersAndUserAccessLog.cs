/*
 * Shows the panels and menus for the log kind picked in the tree, and reloads that kind's log
 * through its data manager's background worker unless the file is unchanged or the user says no.
 * Each manager keeps the same state: the log path, the parsed document, the file size at load
 * time, a Loaded flag and the list of ListViewItems that the virtual list view reads. The user
 * access loader sets this state, and ChangeControlVisible reads it to decide whether a reload is
 * needed. The progress dialog and error helpers pass themselves to the form's thread with Invoke,
 * so they can be called from a worker thread. The file also exports user access entries in a date
 * range to CSV, picks status icons and opens job detail dialogs.
 */
namespace DRAVAVEX.DorriNia {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Drawing;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;
  using System.Xml.Linq;
  using System.Xml.XPath;

  public partial class CDneLogViewerFrm : Form {
    /// <summary>
    /// Only sets the chosen kind's panels visible and never hides any. Reflesh calls ClearPanel
    /// first so panels from the previous kind do not stay on screen. With fCheckFileSize, an
    /// unchanged file size keeps the current list. With fShowMessage, the user is asked before a
    /// log that is already loaded is read again.
    /// </summary>
    private void ChangeControlVisible(ELogKind eValue, bool fCheckFileSize, bool fShowMessage) {
      // ステータスバーのクリア
      tsslInfo1.Text = "";
      tsslInfo2.Text = "";

      switch (eValue) {
        case ELogKind.ROOT:
          // 開くメニュー
          tsmiOpen.Enabled = IsAdministrator();
          // 名前を付けて保存メニュー
          tsmiSaveAs.Enabled = IsAdministrator();
          // ルート
          panelLog.Visible = true;
          break;
        case ELogKind.USER_ACCESS:
          // 開くメニュー
          tsmiOpen.Enabled = IsAdministrator();
          // 名前を付けて保存メニュー
          tsmiSaveAs.Enabled = IsAdministrator();
          // ユーザーアクセスログ
          splitContainerLog.Visible = true;
          panelUserAccessLog.Visible = true;
          panelUserAccessLogDetail.Visible = true;
          // ステータスバー
          tsslInfo1.Text = m_UserAccessLogDataMngr.PathLog;
          // リストビューに設定
          if (!m_UserAccessLogDataMngr.BackgroundWorker.IsBusy) {
            // Example: LogSize is 2048 and the file is still 2048 bytes, so the list is kept, only
            // the count is shown, and the worker does not start.
            if (fCheckFileSize) {
              if (CompareFileSize(m_UserAccessLogDataMngr.PathLog, m_UserAccessLogDataMngr.LogSize)) {
                tsslInfo2.Text = m_UserAccessLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
                break;
              }
            }
            // On the first load Loaded is false, so no question is asked. Answering No leaves the
            // current list and count as they are.
            if (fShowMessage) {
              if (m_UserAccessLogDataMngr.Loaded) {
                if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("ユーザーアクセスログを読み込んでもよろしいですか？", Text)) {
                  break;
                }
              }
            }
            // Zeroing the virtual size stops the list view from asking for rows while the worker
            // replaces the manager's item list.
            lvUserAccessLog.VirtualListSize = 0;
            m_UserAccessLogDataMngr.BackgroundWorker.RunWorkerAsync();
          } else {
            SCMessageBoxWrapper.ShowMsgBoxWarning("ユーザーアクセスログの読み込み中です。\r\nしばらくたってからもう一度操作してください。", Text);
          }
          break;
        case ELogKind.SYSTEM:
          // 開くメニュー
          tsmiOpen.Enabled = IsAdministrator();
          // 名前を付けて保存メニュー
          tsmiSaveAs.Enabled = IsAdministrator();
          // システムログ
          splitContainerLog.Visible = true;
          panelSystemLog.Visible = true;
          panelSystemLogDetail.Visible = true;
          // ステータスバー
          tsslInfo1.Text = m_SystemLogDataMngr.PathLog;
          // リストビューに設定
          if (!m_SystemLogDataMngr.BackgroundWorker.IsBusy) {
            if (fCheckFileSize) {
              if (CompareFileSize(m_SystemLogDataMngr.PathLog, m_SystemLogDataMngr.LogSize)) {
                tsslInfo2.Text = m_SystemLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
                break;
              }
            }
            if (fShowMessage) {
              if (m_SystemLogDataMngr.Loaded) {
                if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("システムログを読み込んでもよろしいですか？", Text)) {
                  break;
                }
              }
            }
            lvSystemLog.VirtualListSize = 0;
            m_SystemLogDataMngr.BackgroundWorker.RunWorkerAsync();
          } else {
            SCMessageBoxWrapper.ShowMsgBoxWarning("システムログの読み込み中です。\r\nしばらくたってからもう一度操作してください。", Text);
          }
          break;
        case ELogKind.JOB:
          // 開くメニュー
          tsmiOpen.Enabled = IsAdministrator();
          // 名前を付けて保存メニュー
          tsmiSaveAs.Enabled = IsAdministrator();
          // ジョブログ
          splitContainerLog.Visible = true;
          panelJobLog.Visible = true;
          panelJobLogDetail.Visible = true;
          // ステータスバー
          tsslInfo1.Text = m_JobLogDataMngr.PathLog;
          // リストビューに設定
          if (!m_JobLogDataMngr.BackgroundWorker.IsBusy) {
            if (fCheckFileSize) {
              if (CompareFileSize(m_JobLogDataMngr.PathLog, m_JobLogDataMngr.LogSize)) {
                tsslInfo2.Text = m_JobLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
                break;
              }
            }
            if (fShowMessage) {
              if (m_JobLogDataMngr.Loaded) {
                if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("ジョブログを読み込んでもよろしいですか？", Text)) {
                  break;
                }
              }
            }
            lvJobLog.VirtualListSize = 0;
            m_JobLogDataMngr.BackgroundWorker.RunWorkerAsync();
          } else {
            SCMessageBoxWrapper.ShowMsgBoxWarning("ジョブログの読み込み中です。\r\nしばらくたってからもう一度操作してください。", Text);
          }
          break;
        case ELogKind.OPERATION:
          // 開くメニュー
          tsmiOpen.Enabled = IsAdministrator();
          // 名前を付けて保存メニュー
          tsmiSaveAs.Enabled = IsAdministrator();
          // オペレーションログ
          splitContainerLog.Visible = true;
          panelOperationLog.Visible = true;
          panelOperationLogDetail.Visible = true;
          // ステータスバー
          tsslInfo1.Text = m_OperationLogDataMngr.PathLog;
          // リストビューに設定
          if (!m_OperationLogDataMngr.BackgroundWorker.IsBusy) {
            if (fCheckFileSize) {
              if (CompareFileSize(m_OperationLogDataMngr.PathLog, m_OperationLogDataMngr.LogSize)) {
                tsslInfo2.Text = m_OperationLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
                break;
              }
            }
            if (fShowMessage) {
              if (m_OperationLogDataMngr.Loaded) {
                if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("オペレーションログを読み込んでもよろしいですか？", Text)) {
                  break;
                }
              }
            }
            lvOperationLog.VirtualListSize = 0;
            m_OperationLogDataMngr.BackgroundWorker.RunWorkerAsync();
          } else {
            SCMessageBoxWrapper.ShowMsgBoxWarning("オペレーションログの読み込み中です。\r\nしばらくたってからもう一度操作してください。", Text);
          }
          break;
        case ELogKind.FILE_ACCESS:
          // 開くメニュー
          tsmiOpen.Enabled = IsAdministrator();
          // 名前を付けて保存メニュー
          tsmiSaveAs.Enabled = IsAdministrator();
          // ファイルアクセスログ
          splitContainerLog.Visible = true;
          panelFileAccessLog.Visible = true;
          panelFileAccessLogDetail.Visible = true;
          // ステータスバー
          tsslInfo1.Text = m_FileAccessLogDataMngr.PathLog;
          // リストビューに設定
          if (!m_FileAccessLogDataMngr.BackgroundWorker.IsBusy) {
            if (fCheckFileSize) {
              if (CompareFileSize(m_FileAccessLogDataMngr.PathLog, m_FileAccessLogDataMngr.LogSize)) {
                tsslInfo2.Text = m_FileAccessLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
                break;
              }
            }
            if (fShowMessage) {
              if (m_FileAccessLogDataMngr.Loaded) {
                if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("ファイルアクセスログを読み込んでもよろしいですか？", Text)) {
                  break;
                }
              }
            }
            lvFileAccessLog.VirtualListSize = 0;
            m_FileAccessLogDataMngr.BackgroundWorker.RunWorkerAsync();
          } else {
            SCMessageBoxWrapper.ShowMsgBoxWarning("ファイルアクセスログの読み込み中です。\r\nしばらくたってからもう一度操作してください。", Text);
          }
          break;
        case ELogKind.WEB_ACCESS:
          // 開くメニュー
          tsmiOpen.Enabled = IsAdministrator();
          // 名前を付けて保存メニュー
          tsmiSaveAs.Enabled = IsAdministrator();
          // Webアクセスログ
          splitContainerLog.Visible = m_SvrDataMngr.System.Option_OutputWebReport;
          panelWebAccessLog.Visible = m_SvrDataMngr.System.Option_OutputWebReport;
          panelWebAccessLogDetail.Visible = m_SvrDataMngr.System.Option_OutputWebReport;
          if (m_SvrDataMngr.System.Option_OutputWebReport) {
            // ステータスバー
            tsslInfo1.Text = m_WebAccessLogDataMngr.PathLog;
            // リストビューに設定
            if (!m_WebAccessLogDataMngr.BackgroundWorker.IsBusy) {
              if (fCheckFileSize) {
                if (CompareFileSize(m_WebAccessLogDataMngr.PathLog, m_WebAccessLogDataMngr.LogSize)) {
                  tsslInfo2.Text = m_WebAccessLogDataMngr.ListViewItemInfo.Count.ToString() + "件";
                  break;
                }
              }
              if (fShowMessage) {
                if (m_WebAccessLogDataMngr.Loaded) {
                  if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("Webアクセスログを読み込んでもよろしいですか？", Text)) {
                    break;
                  }
                }
              }
              lvWebAccessLog.VirtualListSize = 0;
              m_WebAccessLogDataMngr.BackgroundWorker.RunWorkerAsync();
            } else {
              SCMessageBoxWrapper.ShowMsgBoxWarning("Webアクセスログの読み込み中です。\r\nしばらくたってからもう一度操作してください。", Text);
            }
          } else {
            // ステータスバー
            tsslInfo1.Text = "";
          }
          break;
        case ELogKind.EVENT:
          // 開くメニュー
          tsmiOpen.Enabled = false;
          // 名前を付けて保存メニュー
          tsmiSaveAs.Enabled = false;
          // イベントログ
          splitContainerLog.Visible = true;
          panelDataNatureEventLog.Visible = true;
          panelDataNatureEventLogDetail.Visible = true;
          // ステータスバー
          tsslInfo1.Text = m_DataNatureEventLogDataMngr.PathLog;
          // リストビューに設定
          if (!m_DataNatureEventLogDataMngr.BackgroundWorker.IsBusy) {
            if (fShowMessage) {
              if (m_DataNatureEventLogDataMngr.Loaded) {
                if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("イベントログを読み込んでもよろしいですか？", Text)) {
                  break;
                }
              }
            }
            lvDataNatureEventLog.VirtualListSize = 0;
            m_DataNatureEventLogDataMngr.BackgroundWorker.RunWorkerAsync();
          } else {
            SCMessageBoxWrapper.ShowMsgBoxWarning("イベントログの読み込み中です。\r\nしばらくたってからもう一度操作してください。", Text);
          }
          break;
      }
    }

    /// <summary>
    /// Returns null for ROOT and for any kind not listed, so callers must handle null.
    /// </summary>
    private ListView GetCurrentListViwe(ELogKind eValue) {
      ListView lv = null;

      switch (eValue) {
        case ELogKind.ROOT:
          // ルート
          break;
        case ELogKind.USER_ACCESS:
          lv = lvUserAccessLog;
          break;
        case ELogKind.SYSTEM:
          lv = lvSystemLog;
          break;
        case ELogKind.JOB:
          lv = lvJobLog;
          break;
        case ELogKind.OPERATION:
          lv = lvOperationLog;
          break;
        case ELogKind.FILE_ACCESS:
          lv = lvFileAccessLog;
          break;
        case ELogKind.WEB_ACCESS:
          lv = lvWebAccessLog;
          break;
        case ELogKind.EVENT:
          lv = lvDataNatureEventLog;
          break;
      }
      return lv;
    }

    /// <summary>
    /// Called twice per load, first "loading" with Cancel and then "analysing" without it. Each
    /// call replaces the dialog held in m_ProgressDialog. Invoke blocks the calling thread until
    /// the dialog is shown.
    /// </summary>
    private void ShowProgressDialog(ProgressBarStyle eStyle, bool fCancelButtonVisible, string strTitle) {
      // The loaders run on their background workers: the dialog is made and closed on the form's thread
      // (under Mono, windows drawn from two threads corrupted libgdiplus/pango's heap and the process crashed)
      if (InvokeRequired) {
        Invoke((Action)(() => ShowProgressDialog(eStyle, fCancelButtonVisible, strTitle)));
        return;
      }
      // Closing first means only one progress dialog exists, and the earlier one is disposed
      // instead of left open.
      CloseProgressDialog();

      m_ProgressDialog = new CProgressDialog();
      m_ProgressDialog.Style = eStyle;
      m_ProgressDialog.CancelButtonVisible = fCancelButtonVisible;
      m_ProgressDialog.Title = strTitle;
      m_ProgressDialog.Show();
    }

    /// <summary>
    /// A loader's error message, shown on the form's thread as the progress dialog is (the loaders run on their
    /// background workers).
    /// </summary>
    private void ShowLoadError(string strMessage, string strTitle) {
      if (InvokeRequired) {
        Invoke((Action)(() => ShowLoadError(strMessage, strTitle)));
        return;
      }
      SCMessageBoxWrapper.ShowMsgBoxError(strMessage, strTitle);
    }

    /// <summary>
    /// The null check makes repeated calls harmless. OutputUserAccessLog relies on this by calling
    /// it in finally, after both success and failure.
    /// </summary>
    private void CloseProgressDialog() {
      if (InvokeRequired) {
        Invoke((Action)CloseProgressDialog);
        return;
      }
      if (null != m_ProgressDialog) {
        m_ProgressDialog.Close();
        m_ProgressDialog.Dispose();
        m_ProgressDialog = null;
      }
    }

    /// <summary>
    /// The job log's detail path comes from the link label's Tag. Nothing opens if the Tag is not a
    /// string, if the file is missing, or if no row is selected.
    /// </summary>
    private void ShowJobLogDetailedViewerDlg() {
      if (!(linklabelJobDetailMessage.Tag is string)) {
        return;
      }
      string strPath = (string)linklabelJobDetailMessage.Tag;
      if (!File.Exists(strPath)) {
        return;
      }
      // With Shift held, an extra dialog opens and is kept in m_listJobLogDetailedViewerDlg, while
      // the single reusable dialog stays untouched.
      if ((ModifierKeys & Keys.Shift) == Keys.Shift) {
        if (null != lvJobLog.SelectedIndices) {
          if (lvJobLog.SelectedIndices.Count > 0) {
            // The list view is virtual, so the selected index is also the index into the manager's
            // item list. Its Tag holds the parsed job entry.
            int nIndex = lvJobLog.SelectedIndices[0];
            ListViewItem item = m_JobLogDataMngr.ListViewItemInfo[nIndex];
            CJobLogDetailedViewerDlg dlgJobLogDetailedViewer = new CJobLogDetailedViewerDlg(strPath, (CJobLogInfo)item.Tag, imglistResultIcons);
            dlgJobLogDetailedViewer.Show();
            m_listJobLogDetailedViewerDlg.Add(dlgJobLogDetailedViewer);
          }
        }
      } else {
        // An empty rectangle marks "no previous dialog". The new dialog then keeps its default
        // position instead of taking over the old bounds.
        Rectangle recJobLogDetailedViewerDlg = new Rectangle();
        if (null != m_JobLogDetailedViewerDlg) {
          recJobLogDetailedViewerDlg = m_JobLogDetailedViewerDlg.Bounds;
          m_JobLogDetailedViewerDlg.Close();
          m_JobLogDetailedViewerDlg.Dispose();
          m_JobLogDetailedViewerDlg = null;
        }
        if (null != lvJobLog.SelectedIndices) {
          if (lvJobLog.SelectedIndices.Count > 0) {
            int nIndex = lvJobLog.SelectedIndices[0];
            ListViewItem item = m_JobLogDataMngr.ListViewItemInfo[nIndex];
            m_JobLogDetailedViewerDlg = new CJobLogDetailedViewerDlg(strPath, (CJobLogInfo)item.Tag, imglistResultIcons);
            m_JobLogDetailedViewerDlg.Show();
            if (!recJobLogDetailedViewerDlg.IsEmpty) {
              m_JobLogDetailedViewerDlg.SetBounds(recJobLogDetailedViewerDlg.X, recJobLogDetailedViewerDlg.Y, recJobLogDetailedViewerDlg.Width, recJobLogDetailedViewerDlg.Height);
            }
          }
        }
      }
    }

    private long GetFileSize(string strPath) {
      return CCommonFile.GetFileSize(strPath);
    }

    /// <summary>
    /// True only when the stored size equals the current one. For example, 2048 stored against 2048
    /// on disk is true, and 2048 against 2100 is false, which makes ChangeControlVisible reload.
    /// </summary>
    private bool CompareFileSize(string strPath, long ulSizeBefore) {
      if (ulSizeBefore != GetFileSize(strPath)) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Sets the icon from the status text in the given sub-item, and sets ImageIndex and
    /// StateImageIndex alike. Text that matches no case leaves ImageIndex at -1, so a later call
    /// tries again.
    /// </summary>
    private void SetIconIndex(int nSubItemIndex, ListViewItem Item) {
      // Mono repaints the list on each icon set and the repaint asks for the item again: an item gets its icon once
      if (0 <= Item.ImageIndex) return;
      // An out-of-range sub-item index throws here. The empty catch then leaves the item without
      // an icon.
      try {
        if (Item.SubItems[nSubItemIndex].Text.CompareTo("成功") == 0) {
          Item.ImageIndex = imglistResultIcons.Images.IndexOfKey("k98_16px");
          Item.StateImageIndex = imglistResultIcons.Images.IndexOfKey("k98_16px");
        } else if (Item.SubItems[nSubItemIndex].Text.CompareTo("エラー") == 0) {
          Item.ImageIndex = imglistResultIcons.Images.IndexOfKey("k100_16px");
          Item.StateImageIndex = imglistResultIcons.Images.IndexOfKey("k100_16px");
        } else if (Item.SubItems[nSubItemIndex].Text.CompareTo("失敗") == 0) {
          Item.ImageIndex = imglistResultIcons.Images.IndexOfKey("k100_16px");
          Item.StateImageIndex = imglistResultIcons.Images.IndexOfKey("k100_16px");
        } else if (Item.SubItems[nSubItemIndex].Text.CompareTo("情報") == 0) {
          Item.ImageIndex = imglistResultIcons.Images.IndexOfKey("k101_16px");
          Item.StateImageIndex = imglistResultIcons.Images.IndexOfKey("k101_16px");
        } else if (Item.SubItems[nSubItemIndex].Text.CompareTo("警告") == 0) {
          Item.ImageIndex = imglistResultIcons.Images.IndexOfKey("k99_16px");
          Item.StateImageIndex = imglistResultIcons.Images.IndexOfKey("k99_16px");
        } else if (Item.SubItems[nSubItemIndex].Text.CompareTo("正常") == 0) {
          Item.ImageIndex = imglistResultIcons.Images.IndexOfKey("k97_16px");
          Item.StateImageIndex = imglistResultIcons.Images.IndexOfKey("k97_16px");
        }
      } catch {
      }
    }

    private bool IsAdministrator() {
      return m_IsAdminDataNature;
    }

    /// <summary>
    /// Assumes a tree node is selected. Passing false, false skips both the size check and the
    /// question, so the selected log is read again straight away unless its worker is busy or the
    /// web report is off.
    /// </summary>
    private void Reflesh() {
      Debug.Assert(tvLog.SelectedNode.Tag is ELogKind);
      ELogKind eValue = (ELogKind)tvLog.SelectedNode.Tag;
      ClearPanel();
      ChangeControlVisible(eValue, false, false);
    }

    /// <summary>
    /// Starts from LV_COLUMN_EVENT_WIDTH as the default and only changes it for SYSTEM, the only
    /// kind with a level menu. The Tag of the first checked item must be a boxed int. For example,
    /// a checked Tag of 3 makes LoadSystemLog keep entries with Level 3 or lower.
    /// </summary>
    private int GetLogLevel() {
      int nLevel = LV_COLUMN_EVENT_WIDTH;

      if (null == tvLog.SelectedNode) {
        return nLevel;
      }
      Debug.Assert(tvLog.SelectedNode.Tag is ELogKind);
      ELogKind eValue = (ELogKind)tvLog.SelectedNode.Tag;
      ContextMenuStrip cmsLogLevel = null;
      switch ((ELogKind)tvLog.SelectedNode.Tag) {
        case ELogKind.ROOT:
          return nLevel;
        case ELogKind.USER_ACCESS:
          break;
        case ELogKind.SYSTEM:
          cmsLogLevel = cmsSystemLogLevel;
          break;
        case ELogKind.JOB:
          break;
        case ELogKind.OPERATION:
          break;
        case ELogKind.FILE_ACCESS:
          break;
        case ELogKind.WEB_ACCESS:
          break;
        case ELogKind.EVENT:
          break;
      }

      if (null != cmsLogLevel) {
        foreach (ToolStripMenuItem tsmiLogChilds in cmsLogLevel.Items) {
          if (tsmiLogChilds.Checked) {
            nLevel = (int)tsmiLogChilds.Tag;
            break;
          }
        }
      }
      return nLevel;
    }

    /// <summary>
    /// Must succeed before LoadSystemInfo and LoadOptionInfo, which both read from
    /// m_XmlDanaeSystem. A failure is reported here and returned as false.
    /// </summary>
    private bool LoadSystemFile() {
      try {
        m_XmlDanaeSystem.Load(m_SvrDataMngr.System.PathSystemFile);
      } catch (System.Exception ex) {
        SCMessageBoxWrapper.ShowMsgBoxError(string.Format("問題が検出されたため、システムファイルが取得できませんでした。\r\n{0}", ex.Message), Text);
        return false;
      }

      return true;
    }

    private bool LoadSystemInfo() {
      return m_SvrDataMngr.System.Load(m_XmlDanaeSystem);
    }

    private bool LoadOptionInfo() {
      return m_SvrDataMngr.Option.Load(m_XmlDanaeSystem);
    }

    /// <summary>
    /// Validates the root path, loads the XML, then builds one ListViewItem per UserAccess element
    /// with a CUserAccessLogInfo in its Tag. On any exception it shows the error and returns false.
    /// </summary>
    private bool LoadUserAccessLog(string strPath) {
      try {
        // ファイルパスが正しくないときは、エラーとする。
        if (!CCommonFile.CheckStartElementByXPath(strPath, "DNApp/DneLogViewer/UserAccess", false)) {
          // On a wrong file, PathLog is set back to the configured path, so the status bar and
          // later size checks point at the usual log again.
          m_UserAccessLogDataMngr.PathLog = m_SvrDataMngr.System.PathUserAccessLog;
          ShowLoadError("指定されたファイルはユーザーアクセスログではありません。", Text);
          return false;
        }
        
        ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");
        m_UserAccessLogDataMngr.XmlDocLogInfo = XDocument.Load(strPath);
        // Size and Loaded are recorded before parsing. A parse failure therefore leaves Loaded
        // true, while the catch resets LogSize.
        m_UserAccessLogDataMngr.LogSize = GetFileSize(strPath);
        m_UserAccessLogDataMngr.Loaded = true;

        ShowProgressDialog(ProgressBarStyle.Marquee, false, "解析中...");
        XNamespace nmDN = XNamespace.None;
        // Sorted by the dateTime text, so newest-first only holds while all timestamps share one
        // sortable format.
        IOrderedEnumerable<XElement> OList =
          from varUserAccessLog in m_UserAccessLogDataMngr.XmlDocLogInfo.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "UserAccess")
          orderby
            varUserAccessLog.Attribute(nmDN + "dateTime").Value descending
          select
            varUserAccessLog;

        if (null != m_UserAccessLogDataMngr.ListViewItemInfo) {
          m_UserAccessLogDataMngr.ListViewItemInfo.Clear();
          m_UserAccessLogDataMngr.ListViewItemInfo = null;
        }
        // Count() runs the sorted query once for the capacity, and the foreach below runs it
        // again.
        m_UserAccessLogDataMngr.ListViewItemInfo = new List<ListViewItem>(OList.Count());

        foreach (XElement xelement in OList) {
          CUserAccessLogInfo LogInfo = new CUserAccessLogInfo();
          LogInfo.DateTimeString = xelement.Attribute(nmDN + "dateTime").Value;
          LogInfo.UserAccessLogCategoryString = xelement.Attribute(nmDN + "category").Value;
          LogInfo.Status = xelement.Attribute(nmDN + "status").Value;
          // A missing child element makes Value throw on null. The catch then fails the whole
          // load, so one bad entry empties the result.
          LogInfo.AccountWindows = xelement.Element(nmDN + "AccountWindows").Value;
          LogInfo.AccountDataNature = xelement.Element(nmDN + "AccountDataNature").Value;
          LogInfo.IpAddress = xelement.Element(nmDN + "IpAddress").Value;
          LogInfo.HostName = xelement.Element(nmDN + "HostName").Value;
          LogInfo.LogonID = xelement.Element(nmDN + "LogonID").Value;
          LogInfo.SessionID = CCommon.ConvertString2int(xelement.Element(nmDN + "SessionID").Value, 0);
          LogInfo.Summary = xelement.Element(nmDN + "Summary").Value;

          // The column order is date, category, status, Windows account, DataNature account, host,
          // IP. Summary is not a column and is reached through Tag.
          string[] strItem = { LogInfo.DateTimeString, LogInfo.UserAccessLogCategoryString, LogInfo.Status, LogInfo.AccountWindows, LogInfo.AccountDataNature, LogInfo.HostName, LogInfo.IpAddress };
          ListViewItem Item = new ListViewItem(strItem);
          Item.Tag = LogInfo;

          m_UserAccessLogDataMngr.ListViewItemInfo.Add(Item);
        }
      } catch (System.Exception ex) {
        // A failed load keeps no size, so the size check never takes it for loaded and switching
        // back to this log loads it again.
        m_UserAccessLogDataMngr.LogSize = -1;
        ShowLoadError(string.Format("問題が検出されたため、ユーザーアクセスログが取得できませんでした。\r\n{0}", ex.Message), Text);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Writes the entries that fall within whole days from dtStart to dtEnd to a CSV file, oldest
    /// first, with a header row taken from EUserAccessLogColumn plus a summary column.
    /// </summary>
    private bool OutputUserAccessLog(string strPathUserAccessLog, string strOutputPath, DateTime dtStart, DateTime dtEnd) {
      XDocument xdocSourceInfo = new XDocument();

      try {
        // ファイルパスが正しくないときは、エラーとする。
        if (!CCommonFile.CheckStartElementByXPath(strPathUserAccessLog, "DNApp/DneLogViewer/UserAccess", false)) {
          SCMessageBoxWrapper.ShowMsgBoxError("指定されたファイルはユーザーアクセスログではありません。", Text);
          return false;
        }

        ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");
        xdocSourceInfo = XDocument.Load(strPathUserAccessLog);

        ShowProgressDialog(ProgressBarStyle.Marquee, false, "解析中...");
        XNamespace nmDN = XNamespace.None;
        // Start moves to 00:00:00 of its day and end to 23:59:59 of its day, so both days are
        // included. An entry at 23:59:59.5 on the end day falls outside.
        DateTime dtStartValue = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0);
        DateTime dtEndValue = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59);
        IOrderedEnumerable<XElement> OList =
          from varUserAccessLog in xdocSourceInfo.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "UserAccess")
          where
            (DateTime)varUserAccessLog.Attribute(nmDN + "dateTime") >= dtStartValue &&
            (DateTime)varUserAccessLog.Attribute(nmDN + "dateTime") <= dtEndValue
          orderby
            varUserAccessLog.Attribute(nmDN + "dateTime").Value
          select
            varUserAccessLog;

        using (CCsvWrite Csv = new CCsvWrite(strOutputPath)) {
          List<string> row = new List<string>();
          // The header follows the enum's declaration order, so the row values below must stay in
          // the same order as its members.
          foreach (EUserAccessLogColumn eColum in Enum.GetValues(typeof(EUserAccessLogColumn))) {
            row.Add(CCommon.GetEnumMessage(eColum, typeof(EUserAccessLogColumn)));
          }
          row.Add("概要");
          Csv.WriteCellData(row);

          foreach (XElement xelement in OList) {
            row.Clear();
            row.Add(xelement.Attribute(nmDN + "dateTime").Value);
            row.Add(xelement.Attribute(nmDN + "category").Value);
            row.Add(xelement.Attribute(nmDN + "status").Value);
            row.Add(xelement.Element(nmDN + "AccountWindows").Value);
            row.Add(xelement.Element(nmDN + "AccountDataNature").Value);
            row.Add(xelement.Element(nmDN + "HostName").Value);
            row.Add(xelement.Element(nmDN + "IpAddress").Value);
            // Line breaks in the summary become spaces, so each entry stays on one CSV line.
            row.Add(CCommon.ConvertNewLine2Space(xelement.Element(nmDN + "Summary").Value));
            Csv.WriteCellData(row);
          }
          // The using block disposes the writer even when an exception leaves the loop part-way.
          Csv.WriteEnd();
        }
      } catch (System.Exception ex) {
        SCMessageBoxWrapper.ShowMsgBoxError(string.Format("問題が検出されたため、ユーザーアクセスログが取得できませんでした。\r\n{0}", ex.Message), Text);
        return false;
      } finally {
        CloseProgressDialog();
      }

      return true;
    }
  }
}
