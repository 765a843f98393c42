/*
 * Loads the system log for the form in the same way as the user access loader. It checks the root
 * path, stores the parsed document, the file size and the Loaded flag in m_SystemLogDataMngr, then
 * replaces the manager's item list. Entries are sorted newest first and only those whose Level is
 * at most nLevel are kept, the level that GetLogLevel reads from the checked menu item.
 */
namespace DRAVAVEX.DorriNia {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;
  using System.Xml.Linq;

  public partial class CDneLogViewerFrm : System.Windows.Forms.Form {
    private bool LoadSystemLog(string strPath, int nLevel) {
      try {
        // ファイルパスが正しくないときは、エラーとする。
        if (!CCommonFile.CheckStartElementByXPath(strPath, "DNApp/DneLogViewer/SystemLog", false)) {
          // A wrong file sets PathLog back to the configured system log path before the error is
          // shown.
          m_SystemLogDataMngr.PathLog = m_SvrDataMngr.System.PathSystemLog;
          ShowLoadError("指定されたファイルはシステムログではありません。", Text);
          return false;
        }

        ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");
        m_SystemLogDataMngr.XmlDocLogInfo = XDocument.Load(strPath);
        m_SystemLogDataMngr.LogSize = GetFileSize(strPath);
        m_SystemLogDataMngr.Loaded = true;

        ShowProgressDialog(ProgressBarStyle.Marquee, false, "解析中...");
        XNamespace nmDN = XNamespace.None;
        // The inner query sorts by dateTime text and the outer one filters by level. For example,
        // with nLevel 2, entries at Level 3 are dropped. A missing Level element makes the int
        // cast throw, which fails the whole load.
        IEnumerable<XElement> OList =
          from varSystemLog in
            (from varSystemLog1 in m_SystemLogDataMngr.XmlDocLogInfo.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "SystemLog")
             orderby
              varSystemLog1.Attribute(nmDN + "dateTime").Value descending
             select
              varSystemLog1)
          where
            (int)varSystemLog.Element(nmDN + "System").Element(nmDN + "Level") <= nLevel
          select
            varSystemLog;

        if (null != m_SystemLogDataMngr.ListViewItemInfo) {
          m_SystemLogDataMngr.ListViewItemInfo.Clear();
          m_SystemLogDataMngr.ListViewItemInfo = null;
        }
        m_SystemLogDataMngr.ListViewItemInfo = new List<ListViewItem>(OList.Count());

        foreach (XElement xelement in OList) {
          CSystemLogInfo LogInfo = new CSystemLogInfo();
          LogInfo.DateTimeString = xelement.Attribute(nmDN + "dateTime").Value;
          LogInfo.Level = (int)xelement.Element(nmDN + "System").Element(nmDN + "Level");
          LogInfo.Module = xelement.Element(nmDN + "System").Element(nmDN + "Module").Value;
          LogInfo.Function = xelement.Element(nmDN + "System").Element(nmDN + "Function").Value;
          LogInfo.Status = xelement.Element(nmDN + "System").Element(nmDN + "Status").Value;
          LogInfo.Summary = xelement.Element(nmDN + "System").Element(nmDN + "Summary").Value;
          LogInfo.DetailMessage = CCommon.ConvertString2EnvironmentNewLine(xelement.Element(nmDN + "Detail").Element(nmDN + "DetailMessage").Value, Environment.NewLine);
          // The Exception block is optional. Its fields are filled only when it has child
          // elements; otherwise ExceptionString keeps what CSystemLogInfo gives it.
          if (null != xelement.Element(nmDN + "Exception")) {
            if (xelement.Element(nmDN + "Exception").HasElements) {
              LogInfo.ExceptionString.Source = CCommon.ConvertString2EnvironmentNewLine(xelement.Element(nmDN + "Exception").Element(nmDN + "Source").Value, Environment.NewLine);
              LogInfo.ExceptionString.Message = CCommon.ConvertString2EnvironmentNewLine(xelement.Element(nmDN + "Exception").Element(nmDN + "Message").Value, Environment.NewLine);
              LogInfo.ExceptionString.StackTrace = CCommon.ConvertString2EnvironmentNewLine(xelement.Element(nmDN + "Exception").Element(nmDN + "StackTrace").Value, Environment.NewLine);
            }
          }

          // Level is the last column, shown as text. The detail and exception texts are reached
          // only through Tag.
          string[] strItem = { LogInfo.DateTimeString, LogInfo.Module, LogInfo.Function, LogInfo.Status, LogInfo.Summary, LogInfo.Level.ToString() };
          ListViewItem Item = new ListViewItem(strItem);
          Item.Tag = LogInfo;

          m_SystemLogDataMngr.ListViewItemInfo.Add(Item);
        }
      } catch (System.Exception ex) {
        // A size of -1 makes the next size check in ChangeControlVisible see a change, so that
        // check does not keep the failed list.
        m_SystemLogDataMngr.LogSize = -1;
        ShowLoadError(string.Format("問題が検出されたため、システムログが取得できませんでした。\r\n{0}", ex.Message), Text);
        return false;
      }

      return true;
    }
  }
}
