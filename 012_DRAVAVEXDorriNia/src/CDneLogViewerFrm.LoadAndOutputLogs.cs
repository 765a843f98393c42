/*
 * Reads the viewer's XML log files and either turns their entries into list-view rows held in
 * per-log data managers or writes a date-filtered CSV export. Each load method checks the root
 * path, parses the whole file, stores the document, size and a Loaded flag in its manager, and
 * rebuilds that manager's ListViewItemInfo newest first, with a typed info object in each item's
 * Tag. Each output method does the same check and parse into a local document, keeps entries
 * inside the chosen days and writes them oldest first after a header row. Exceptions are caught,
 * shown in a message dialog and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Security.AccessControl;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// DNEログビューアクラス
    /// </summary>
    public partial class CDneLogViewerFrm : Form
    {
        /// <summary>
        /// システムログ出力
        /// </summary>
        /// <param name="strPathSystemLog">出力対象のシステムログパス</param>
        /// <param name="strOutputPath">出力先</param>
        /// <param name="dtStart">開始日</param>
        /// <param name="dtEnd">終了日</param>
        /// <returns>成否</returns>
        private bool OutputSystemLog(string strPathSystemLog, string strOutputPath, DateTime dtStart, DateTime dtEnd)
        {
            // This empty document is replaced by the parsed file before any query reads it.
            XDocument xDoc = new XDocument();
            try
            {
                // The root-path check runs before the progress dialog appears, so a file of the
                // wrong type is rejected without the full parse.
                if (!CCommonFile.CheckStartElementByXPath(strPathSystemLog, "DNApp/DneLogViewer/SystemLog", false))
                {
                    // 指定されたファイルはシステムログではない
                    SCMessageBoxWrapper.ShowMsgBoxError("指定されたファイルはWebアクセスログではありません。", Text);
                    // Returning from inside the try still runs the finally block, so
                    // CloseProgressDialog is called here even though no dialog was shown.
                    return false;
                }
                // The Marquee style gives an animated bar with no percentage; the text switches to
                // the analysing message once parsing is done.
                ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");

                // XML Load
                using (XmlReader xmlReader = XmlReader.Create(strPathSystemLog, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    // XDocument.Load reads the whole file into memory through the reader; DTD
                    // declarations are skipped and, with no resolver, no external resource is
                    // fetched. The reader is disposed as soon as the document is built.
                    xDoc = XDocument.Load(xmlReader);
                }
                // With XNamespace.None every name below matches only elements and attributes that
                // have no namespace; if they sit in a namespace, Element returns null, the chained
                // call throws and control lands in the catch.
                XNamespace nmDN = XNamespace.None;

                // 指定日付のログを抽出
                DateTime dtStartValue = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0);
                // The range covers whole days: midnight on the start day through 23:59:59 on the
                // end day, and any time of day in the arguments is discarded. For example, an
                // entry at 23:59:59.000 on the end day is kept, and one at 00:00:00 on the
                // following day is not.
                DateTime dtEndValue = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59);
                // The query is deferred. Filtering and sorting run when the foreach below
                // enumerates it inside the CSV writer, so a missing or malformed dateTime
                // attribute throws only after the header row has been written. The cast throws
                // when the attribute is absent and parses its text as an XML date-time, but the
                // sort compares the raw attribute strings, not the parsed values.
                IOrderedEnumerable<XElement> logs = xDoc.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "SystemLog").
                                                            Where(varSystemLog => (DateTime)varSystemLog.Attribute(nmDN + "dateTime") >= dtStartValue && (DateTime)varSystemLog.Attribute(nmDN + "dateTime") <= dtEndValue).
                                                            OrderBy(varSystemLog => varSystemLog.Attribute(nmDN + "dateTime").Value);
                ShowProgressDialog(ProgressBarStyle.Marquee, false, "解析中...");
                // The writer is disposed when this block ends, whether or not a row throws;
                // WriteEnd is reached only after every row has been written.
                using (CCsvWrite writeCsvFile = new CCsvWrite(strOutputPath))
                {
                    List<String> lstWriteValue = new List<String>();
                    // Header titles come from each ESystemLogColumn value's message, in the order
                    // Enum.GetValues returns them (sorted by underlying value), followed by a
                    // literal title for the detail column. The data row below must keep the same
                    // column order.
                    foreach (ESystemLogColumn enumKind in Enum.GetValues(typeof(ESystemLogColumn)))
                    {
                        lstWriteValue.Add(CCommon.GetEnumMessage(enumKind, typeof(ESystemLogColumn)));
                    }
                    lstWriteValue.Add("詳細メッセージ");
                    // The header row is written even when no entry falls within the date range,
                    // which yields a CSV that holds only the header.
                    writeCsvFile.WriteCellData(lstWriteValue);
                    foreach (XElement logSystemLog in logs)
                    {
                        // One list is reused for the header and for every row, so it is cleared
                        // before each entry's values are added.
                        lstWriteValue.Clear();

                        // 日時
                        lstWriteValue.Add(logSystemLog.Attribute(nmDN + "dateTime").Value);

                        // サブシステム名
                        lstWriteValue.Add(logSystemLog.Element(nmDN + "System").Element(nmDN + "Module").Value);

                        // 機能名
                        lstWriteValue.Add(logSystemLog.Element(nmDN + "System").Element(nmDN + "Function").Value);
                        
                        // ステータス
                        lstWriteValue.Add(logSystemLog.Element(nmDN + "System").Element(nmDN + "Status").Value);

                        // 概要
                        lstWriteValue.Add(CCommon.ConvertNewLine2Space(logSystemLog.Element(nmDN + "System").Element(nmDN + "Summary").Value));

                        // 詳細
                        lstWriteValue.Add(CCommon.ConvertNewLine2Space(logSystemLog.Element(nmDN + "Detail").Element(nmDN + "DetailMessage").Value));

                        // Each row holds the dateTime text as stored in the file, the four System
                        // child values and the detail message. A missing System or Detail child
                        // raises a NullReferenceException, which the catch turns into an error
                        // dialog.
                        writeCsvFile.WriteCellData(lstWriteValue);
                    }
                    writeCsvFile.WriteEnd();
                }
            }
            catch (Exception ex)
            {
                // Parse errors, missing elements or attributes and writer failures all end here;
                // rows written before the failure are not removed by this method.
                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("問題が検出されたため、ファイルアクセスログが取得できませんでした。\r\n{0}", ex.Message), Text);
                return false;
            }
            finally
            {
                // Runs on every exit from the try, including the early return for a wrong file
                // type.
                CloseProgressDialog();
            }

            return true;
        }

        #region ジョブログ
        /// <summary>
        /// ジョブログロード
        /// </summary>
        /// <param name="strPath">ロードするジョブログパス</param>
        /// <returns>成否</returns>
        private bool LoadJobLog(string strPath)
        {
            try
            {
                if (!CCommonFile.CheckStartElementByXPath(strPath, "DNApp/DneLogViewer/Job", false))
                {
                    // On a wrong file type, the manager's PathLog is set back to the job log path
                    // from the server settings, while its document, list and Loaded flag are left
                    // untouched.
                    m_JobLogDataMngr.PathLog = m_SvrDataMngr.System.PathJobLog;

                    // 指定されたファイルはジョブログではない
                    ShowLoadError("指定されたファイルはジョブログではありません。", Text);
                    // No progress dialog has been shown yet when this return is taken.
                    return false;
                }
                // This method has no finally block, so it does not call CloseProgressDialog on any
                // path.
                ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");

                // XML Load
                using (XmlReader xmlReader = XmlReader.Create(strPath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    // The parsed document replaces any earlier one in the manager; if parsing
                    // throws, the previous document stays in place.
                    m_JobLogDataMngr.XmlDocLogInfo = XDocument.Load(xmlReader);
                }

                // ログファイルのサイズを取得
                m_JobLogDataMngr.LogSize = GetFileSize(strPath);
                // Loaded is set before the entries are converted, so an exception while building
                // rows leaves Loaded true and the new document stored, while the catch sets
                // LogSize to -1.
                m_JobLogDataMngr.Loaded = true;
                XNamespace nmDN = XNamespace.None;
                // Entries are sorted newest first by comparing raw dateTime strings, and no date
                // filter applies here. The query is deferred and is evaluated twice: once for
                // Count and once by the foreach.
                IOrderedEnumerable<XElement> logs = m_JobLogDataMngr.XmlDocLogInfo.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "Job").
                                                            OrderByDescending(varSystemLog => varSystemLog.Attribute(nmDN + "dateTime").Value);
                ShowProgressDialog(ProgressBarStyle.Marquee, false,"解析中...");
                // The old list is emptied before it is replaced, so any other holder of that same
                // list object sees it empty afterwards.
                if (m_JobLogDataMngr.ListViewItemInfo != null)
                {
                    m_JobLogDataMngr.ListViewItemInfo.Clear();
                    m_JobLogDataMngr.ListViewItemInfo = null;
                }
                // The capacity is set to the entry count so the list does not have to grow while
                // it is filled.
                m_JobLogDataMngr.ListViewItemInfo = new List<ListViewItem>(logs.Count());
                foreach (XElement logJob in logs)
                {
                    CJobLogInfo logJobInfo = new CJobLogInfo();
                    // Attributes and child elements are read with .Value directly, so each must
                    // exist; one missing value raises NullReferenceException and aborts the whole
                    // load.
                    logJobInfo.FuncKind = logJob.Attribute(nmDN + "funcKind").Value;
                    logJobInfo.JobName = logJob.Attribute(nmDN + "jobName").Value;
                    // The DateTime casts parse the attribute text as an XML date-time and throw
                    // for a missing attribute or bad text; the string properties keep the file's
                    // text as it is.
                    logJobInfo.DateTime = (DateTime)logJob.Attribute(nmDN + "dateTime");
                    logJobInfo.DateTimeEnd = (DateTime)logJob.Attribute(nmDN + "dateTimeEnd");
                    logJobInfo.Status = logJob.Attribute(nmDN + "status").Value;
                    logJobInfo.JobExecuteID = logJob.Element(nmDN + "IdJobExecut").Value;
                    logJobInfo.JobID = logJob.Element(nmDN + "IdJob").Value;
                    logJobInfo.AccountWindows = logJob.Element(nmDN + "AccountWindows").Value;
                    logJobInfo.AccountDataNature = logJob.Element(nmDN + "AccountDataNature").Value;
                    logJobInfo.Parent = logJob.Element(nmDN + "Parent").Value;
                    logJobInfo.Summary = logJob.Element(nmDN + "Summary").Value;
                    logJobInfo.LinkJobDetailedInfo = logJob.Element(nmDN + "LinkJobDetailedInfo").Value;

                    // The six columns are start, end, function kind, job name, status and summary.
                    // In the format string, the slash and colon are the current culture's date and
                    // time separators, and fff gives milliseconds, for example 12:05:07.042.
                    String[] lvItemString = new String[] {logJobInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"),
                                                logJobInfo.DateTimeEnd.ToString("yyyy/MM/dd HH:mm:ss.fff"),
                                                logJobInfo.FuncKind,
                                                logJobInfo.JobName,
                                                logJobInfo.Status,
                                                logJobInfo.Summary};
                    ListViewItem lvItem = new ListViewItem(lvItemString);
                    // The Tag carries the full CJobLogInfo, including the fields that have no
                    // column, such as the IDs, accounts, parent and detail link.
                    lvItem.Tag = logJobInfo;
                    m_JobLogDataMngr.ListViewItemInfo.Add(lvItem);
                }
            }
            catch (Exception ex)
            {
                // A LogSize of -1 marks the failed load; other manager state set earlier in the
                // try is not rolled back.
                m_JobLogDataMngr.LogSize = -1;
                ShowLoadError(string.Format("問題が検出されたため、ジョブログが取得できませんでした。\r\n{0}", ex.Message), Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ジョブログ出力
        /// </summary>
        /// <param name="strPathJobLog">出力対象のジョブログパス</param>
        /// <param name="strOutputPath">出力先</param>
        /// <param name="dtStart">開始日</param>
        /// <param name="dtEnd">終了日</param>
        /// <returns>成否</returns>
        private bool OutputJobLog(string strPathJobLog, string strOutputPath, DateTime dtStart, DateTime dtEnd)
        {
            XDocument xDoc = new XDocument();
            try
            {
                if (!CCommonFile.CheckStartElementByXPath(strPathJobLog, "DNApp/DneLogViewer/Job", false))
                {
                    // 指定されたファイルはジョブログではない
                    SCMessageBoxWrapper.ShowMsgBoxError("指定されたファイルはWebアクセスログではありません。", Text);
                    return false;
                }
                ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");

                // XML Load
                using (XmlReader xmlReader = XmlReader.Create(strPathJobLog, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null, IgnoreWhitespace = true }))
                {
                    // IgnoreWhitespace drops whitespace-only nodes between elements while reading.
                    // Of the readers in this file, only this export and the operation log export
                    // use it.
                    xDoc = XDocument.Load(xmlReader);
                }
                XNamespace nmDN = XNamespace.None;

                // 指定日付のログを抽出
                DateTime dtStartValue = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0);
                // The same whole-day range as the system log export: midnight on the start day
                // through 23:59:59 on the end day.
                DateTime dtEndValue = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59);
                // Filtered and sorted oldest first, with the same deferred evaluation and
                // raw-string ordering as the system log export.
                IOrderedEnumerable<XElement> logs = xDoc.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "Job").
                                                            Where(varSystemLog => (DateTime)varSystemLog.Attribute(nmDN + "dateTime") >= dtStartValue && (DateTime)varSystemLog.Attribute(nmDN + "dateTime") <= dtEndValue).
                                                            OrderBy(varSystemLog => varSystemLog.Attribute(nmDN + "dateTime").Value);

                ShowProgressDialog(ProgressBarStyle.Marquee, false, "解析中...");
                using (CCsvWrite writeCsvFile = new CCsvWrite(strOutputPath))
                {
                    List<String> lstWriteValue = new List<String>();
                    // Header titles are the EJobLogColumn messages followed by five literal
                    // titles: two accounts, the detail log path, the execution ID and the job ID.
                    // These match the extra values appended to each row after the summary.
                    foreach (EJobLogColumn enumKind in Enum.GetValues(typeof(EJobLogColumn)))
                    {
                        lstWriteValue.Add(CCommon.GetEnumMessage(enumKind, typeof(EJobLogColumn)));
                    }
                    // ヘッダ情報
                    lstWriteValue.Add("Windowsアカウント");
                    lstWriteValue.Add("DataNatureアカウント");
                    lstWriteValue.Add("ジョブ詳細ログパス");
                    lstWriteValue.Add("ジョブ実行ID");
                    lstWriteValue.Add("ジョブID");

                    // ヘッダ情報出力
                    writeCsvFile.WriteCellData(lstWriteValue);

                    // ジョブログ情報出力
                    foreach (XElement logJob in logs)
                    {
                        lstWriteValue.Clear();

                        // 日時
                        lstWriteValue.Add(logJob.Attribute(nmDN + "dateTime").Value);
                        
                        // 日時(終了)
                        lstWriteValue.Add(logJob.Attribute(nmDN + "dateTimeEnd").Value);

                        // 機能種別
                        lstWriteValue.Add(logJob.Attribute(nmDN + "funcKind").Value);
                        
                        // ジョブ名称
                        lstWriteValue.Add(logJob.Attribute(nmDN + "jobName").Value);
                        
                        // ステータス
                        lstWriteValue.Add(logJob.Attribute(nmDN + "status").Value);

                        // 概要
                        lstWriteValue.Add(CCommon.ConvertNewLine2Space(logJob.Element(nmDN + "Summary").Value));

                        // Windowsアカウント
                        lstWriteValue.Add(logJob.Element(nmDN + "AccountWindows").Value);

                        // DataNatureアカウント
                        lstWriteValue.Add(logJob.Element(nmDN + "AccountDataNature").Value);

                        // ジョブ詳細ログパスリンク
                        lstWriteValue.Add(Path.Combine(m_SvrDataMngr.System.FolderLog, logJob.Element(nmDN + "LinkJobDetailedInfo").Value));

                        // ジョブ実行ID
                        lstWriteValue.Add(logJob.Element(nmDN + "IdJobExecut").Value);

                        // ジョブID
                        lstWriteValue.Add(logJob.Element(nmDN + "IdJob").Value);

                        // Each row has eleven values: the five attributes, the summary passed
                        // through ConvertNewLine2Space, the two accounts, the detail path and the
                        // two IDs. The detail link is joined to the server's log folder with
                        // Path.Combine, which returns the link unchanged when it is already a
                        // rooted path.
                        writeCsvFile.WriteCellData(lstWriteValue);
                    }
                    writeCsvFile.WriteEnd();
                }
            }
            catch (Exception ex)
            {
                // As in the system log export, the dialog shows the exception message and the
                // method returns false.
                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("問題が検出されたため、ファイルアクセスログが取得できませんでした。\r\n{0}", ex.Message), Text);
                return false;
            }
            finally
            {
                CloseProgressDialog();
            }

            return true;
        }
        #endregion

        #region オペレーションログ

        /// <summary>
        /// オペレーションログロード
        /// </summary>
        /// <param name="strPath">ロードするオペレーションログパス</param>
        /// <returns>成否</returns>
        private bool LoadOperationLog(string strPath)
        {
            try
            {
                if (!CCommonFile.CheckStartElementByXPath(strPath, "DNApp/DneLogViewer/Operation", false))
                {
                    // The same rejection path as the job log load, with PathLog reset to the
                    // configured operation log path.
                    m_OperationLogDataMngr.PathLog = m_SvrDataMngr.System.PathOperationLog;

                    // 指定されたファイルはオペレーションログではない
                    ShowLoadError("指定されたファイルはオペレーションログではありません。", Text);
                    return false;
                }
                ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");

                // XML Load
                using (XmlReader xmlReader = XmlReader.Create(strPath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    // Replaces the manager's stored document; a parse failure leaves the previous
                    // one in place.
                    m_OperationLogDataMngr.XmlDocLogInfo = XDocument.Load(xmlReader);
                }

                // ログファイルのサイズを取得
                m_OperationLogDataMngr.LogSize = GetFileSize(strPath);
                // As in the job log load, Loaded stays true if a later entry fails to convert.
                m_OperationLogDataMngr.Loaded = true;
                XNamespace nmDN = XNamespace.None;
                // Sorted newest first by raw dateTime string, with no date filter; evaluated once
                // for Count and again by the foreach.
                IOrderedEnumerable<XElement> logs = m_OperationLogDataMngr.XmlDocLogInfo.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "Operation").
                                                            OrderByDescending(varSystemLog => varSystemLog.Attribute(nmDN + "dateTime").Value);

                ShowProgressDialog(ProgressBarStyle.Marquee, false,"解析中...");
                if (m_OperationLogDataMngr.ListViewItemInfo != null)
                {
                    m_OperationLogDataMngr.ListViewItemInfo.Clear();
                    m_OperationLogDataMngr.ListViewItemInfo = null;
                }
                // The capacity is set to the entry count, after the old list has been emptied and
                // dropped.
                m_OperationLogDataMngr.ListViewItemInfo = new List<ListViewItem>(logs.Count());
                foreach (XElement logOperation in logs)
                {
                    COperationLogInfo logOperationInfo = new COperationLogInfo();
                    // The date is kept as raw text, unlike the job log load, which parses it into
                    // a DateTime, so a malformed date does not stop this load.
                    logOperationInfo.DateTimeString = logOperation.Attribute(nmDN + "dateTime").Value;
                    logOperationInfo.OpeLogCategoryString = logOperation.Attribute(nmDN + "category").Value;
                    logOperationInfo.OperationKind = logOperation.Attribute(nmDN + "operationKind").Value;
                    logOperationInfo.Status = logOperation.Attribute(nmDN + "status").Value;
                    // LogClientID is optional; when it is absent, the property keeps whatever
                    // value a new COperationLogInfo starts with.
                    if (logOperation.Element(nmDN + "LogClientID") != null)
                    {
                        logOperationInfo.LogClientID = logOperation.Element(nmDN + "LogClientID").Value;
                    }
                    // AccountWindows, AccountDataNature, Summary and Detail are required; if any
                    // one is missing, the whole load is aborted.
                    logOperationInfo.AccountWindows = logOperation.Element(nmDN + "AccountWindows").Value;
                    logOperationInfo.AccountDataNature = logOperation.Element(nmDN + "AccountDataNature").Value;
                    logOperationInfo.Summary = logOperation.Element(nmDN + "Summary").Value;
                    // For display, the detail text is passed to ConvertString2EnvironmentNewLine
                    // with Environment.NewLine, whereas the CSV export sends the same text through
                    // ConvertNewLine2Space.
                    logOperationInfo.Detail = CCommon.ConvertString2EnvironmentNewLine(logOperation.Element(nmDN + "Detail").Value, Environment.NewLine);
                    // Link is optional in the same way as LogClientID.
                    if (logOperation.Element(nmDN + "Link") != null)
                    {
                        logOperationInfo.Link = logOperation.Element(nmDN + "Link").Value;
                    }

                    // The six columns are the date, both accounts, category, operation kind and
                    // status; the summary, detail, link and client ID are kept only in the Tag
                    // object.
                    String[] lvItemString = new String[] {logOperationInfo.DateTimeString,
                                                logOperationInfo.AccountWindows,
                                                logOperationInfo.AccountDataNature,
                                                logOperationInfo.OpeLogCategoryString, 
                                                logOperationInfo.OperationKind, 
                                                logOperationInfo.Status};
                    ListViewItem lvItem = new ListViewItem(lvItemString);
                    lvItem.Tag = logOperationInfo;
                    m_OperationLogDataMngr.ListViewItemInfo.Add(lvItem);
                }
            }
            catch (Exception ex)
            {
                // Marks the failure as in the job log load; Loaded and the stored document may
                // already have been replaced.
                m_OperationLogDataMngr.LogSize = -1;
                ShowLoadError(string.Format("問題が検出されたため、オペレーションログが取得できませんでした。\r\n{0}", ex.Message), Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// オペレーションログ出力
        /// </summary>
        /// <param name="strPathOperationLog">出力対象のオペレーションログパス</param>
        /// <param name="strOutputPath">出力先</param>
        /// <param name="dtStart">開始日</param>
        /// <param name="dtEnd">終了日</param>
        /// <returns>成否</returns>
        private bool OutputOperationLog(string strPathOperationLog, string strOutputPath, DateTime dtStart, DateTime dtEnd)
        {
            XDocument xDoc = new XDocument();
            try
            {
                if (!CCommonFile.CheckStartElementByXPath(strPathOperationLog, "DNApp/DneLogViewer/Operation", false))
                {
                    // 指定されたファイルはオペレーションログではない
                    SCMessageBoxWrapper.ShowMsgBoxError("指定されたファイルはWebアクセスログではありません。", Text);
                    return false;
                }
                ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");

                // XML Load
                using (XmlReader xmlReader = XmlReader.Create(strPathOperationLog, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null, IgnoreWhitespace = true }))
                {
                    // Reads with IgnoreWhitespace, as the job log export does.
                    xDoc = XDocument.Load(xmlReader);
                }
                XNamespace nmDN = XNamespace.None;

                // 指定日付のログを抽出
                DateTime dtStartValue = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0);
                // The same whole-day range as the other exports.
                DateTime dtEndValue = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59);
                // Deferred filter and oldest-first raw-string sort, as in the other exports.
                IOrderedEnumerable<XElement> logs = xDoc.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "Operation").
                                                            Where(varSystemLog => (DateTime)varSystemLog.Attribute(nmDN + "dateTime") >= dtStartValue && (DateTime)varSystemLog.Attribute(nmDN + "dateTime") <= dtEndValue).
                                                            OrderBy(varSystemLog => varSystemLog.Attribute(nmDN + "dateTime").Value);
                ShowProgressDialog(ProgressBarStyle.Marquee, false, "解析中...");
                using (CCsvWrite writeCsvFile = new CCsvWrite(strOutputPath))
                {
                    List<String> lstWriteValue = new List<String>();
                    // The header is the EOperationLogColumn messages, followed by titles for
                    // summary, link and detail, in the order the row appends those values.
                    foreach (EOperationLogColumn enumKind in Enum.GetValues(typeof(EOperationLogColumn)))
                    {
                        lstWriteValue.Add(CCommon.GetEnumMessage(enumKind, typeof(EOperationLogColumn)));
                    }
                    // ヘッダ情報
                    lstWriteValue.Add("概要");
                    lstWriteValue.Add("リンク情報");
                    lstWriteValue.Add("詳細メッセージ");

                    // ヘッダ情報出力
                    writeCsvFile.WriteCellData(lstWriteValue);

                    // オペレーションログ情報出力
                    foreach (XElement logOperation in logs)
                    {
                        lstWriteValue.Clear();

                        // 日時
                        lstWriteValue.Add(logOperation.Attribute(nmDN + "dateTime").Value);

                        // Windowsアカウント
                        lstWriteValue.Add(logOperation.Element(nmDN + "AccountWindows").Value);

                        // DataNatureアカウント
                        lstWriteValue.Add(logOperation.Element(nmDN + "AccountDataNature").Value);

                        // 機能種別
                        lstWriteValue.Add(logOperation.Attribute(nmDN + "category").Value);
                        
                        // 操作種別
                        lstWriteValue.Add(logOperation.Attribute(nmDN + "operationKind").Value);
                        
                        // ステータス
                        lstWriteValue.Add(logOperation.Attribute(nmDN + "status").Value);

                        // 概要
                        lstWriteValue.Add(logOperation.Element(nmDN + "Summary").Value);

                        // リンク
                        if (logOperation.Element(nmDN + "Link") != null)
                        {
                            // A present Link element contributes its text.
                            lstWriteValue.Add(logOperation.Element(nmDN + "Link").Value);
                        }
                        else
                        {
                            // An absent Link still adds an empty cell, so the detail value stays
                            // in the last column under its header.
                            lstWriteValue.Add("");
                        }

                        // 詳細
                        lstWriteValue.Add(CCommon.ConvertNewLine2Space(logOperation.Element(nmDN + "Detail").Value));

                        // Nine values per row: date, both accounts, category, operation kind,
                        // status, summary, link and detail. The summary is written as stored; only
                        // the detail goes through ConvertNewLine2Space.
                        writeCsvFile.WriteCellData(lstWriteValue);
                    }
                    writeCsvFile.WriteEnd();
                }
            }
            catch (Exception ex)
            {
                // Shows the exception message and returns false; rows already written are not
                // removed here.
                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("問題が検出されたため、ファイルアクセスログが取得できませんでした。\r\n{0}", ex.Message), Text);
                return false;
            }
            finally
            {
                CloseProgressDialog();
            }

            return true;
        }
        #endregion

        #region ファイルアクセスログ
        /// <summary>
        /// ファイルアクセスログロード
        /// </summary>
        /// <param name="strPath">ロードするファイルアクセスログパス</param>
        /// <returns>成否</returns>
        private bool LoadFileAccessLog(string strPath)
        {
            try
            {
                if (!CCommonFile.CheckStartElementByXPath(strPath, "DNApp/DneLogViewer/FileAccess", false))
                {
                    // The same rejection path as the other loads, with PathLog reset to the
                    // configured file access log path.
                    m_FileAccessLogDataMngr.PathLog = m_SvrDataMngr.System.PathFileAccessLog;

                    // 指定されたファイルはファイルアクセスログではない
                    ShowLoadError("指定されたファイルはファイルアクセスログではありません。", Text);
                    return false;
                }
                ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");

                // XML Load
                using (XmlReader xmlReader = XmlReader.Create(strPath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    // Replaces the manager's stored document; a parse failure leaves the previous
                    // one in place.
                    m_FileAccessLogDataMngr.XmlDocLogInfo = XDocument.Load(xmlReader);
                }

                // ログファイルのサイズを取得
                m_FileAccessLogDataMngr.LogSize = GetFileSize(strPath);
                // Loaded stays true if a later entry fails to convert, while the catch sets
                // LogSize to -1.
                m_FileAccessLogDataMngr.Loaded = true;
                XNamespace nmDN = XNamespace.None;
                // Sorted newest first by raw dateTime string, with no date filter; evaluated once
                // for Count and again by the foreach.
                IOrderedEnumerable<XElement> logs = m_FileAccessLogDataMngr.XmlDocLogInfo.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "FileAccess").
                                                            OrderByDescending(varSystemLog => varSystemLog.Attribute(nmDN + "dateTime").Value);

                ShowProgressDialog(ProgressBarStyle.Marquee, false, "解析中...");
                if (m_FileAccessLogDataMngr.ListViewItemInfo != null)
                {
                    m_FileAccessLogDataMngr.ListViewItemInfo.Clear();
                    m_FileAccessLogDataMngr.ListViewItemInfo = null;
                }
                m_FileAccessLogDataMngr.ListViewItemInfo = new List<ListViewItem>(logs.Count());
                foreach (XElement logFileAccess in logs)
                {
                    CFileAccessLogInfo logFileAccessInfo = new CFileAccessLogInfo();
                    // Every attribute and element read here is required and none is checked for
                    // null, so one missing value aborts the load.
                    logFileAccessInfo.DateTimeString = logFileAccess.Attribute(nmDN + "dateTime").Value;
                    logFileAccessInfo.FileAccessLogCategoryString = logFileAccess.Attribute(nmDN + "category").Value;
                    logFileAccessInfo.Operation = logFileAccess.Attribute(nmDN + "operation").Value;
                    logFileAccessInfo.Status = logFileAccess.Attribute(nmDN + "status").Value;
                    logFileAccessInfo.AccountWindows = logFileAccess.Element(nmDN + "AccountWindows").Value;
                    logFileAccessInfo.AccountDataNature = logFileAccess.Element(nmDN + "AccountDataNature").Value;
                    logFileAccessInfo.IpAddress = logFileAccess.Element(nmDN + "IpAddress").Value;
                    logFileAccessInfo.HostName = logFileAccess.Element(nmDN + "HostName").Value;
                    logFileAccessInfo.Summary = logFileAccess.Element(nmDN + "Summary").Value;
                    // The detail text gets the same newline conversion as in the operation log
                    // load.
                    logFileAccessInfo.Detail = CCommon.ConvertString2EnvironmentNewLine(logFileAccess.Element(nmDN + "Detail").Value, Environment.NewLine);

                    // Eight columns: date, both accounts, host name, IP address, category,
                    // operation and status. Summary and detail are kept only in the Tag object.
                    String[] lvItemString = new String[] {logFileAccessInfo.DateTimeString,
                                                logFileAccessInfo.AccountWindows,
                                                logFileAccessInfo.AccountDataNature,
                                                logFileAccessInfo.HostName, 
                                                logFileAccessInfo.IpAddress, 
                                                logFileAccessInfo.FileAccessLogCategoryString,
                                                logFileAccessInfo.Operation,
                                                logFileAccessInfo.Status};
                    ListViewItem lvItem = new ListViewItem(lvItemString);
                    lvItem.Tag = logFileAccessInfo;
                    m_FileAccessLogDataMngr.ListViewItemInfo.Add(lvItem);
                }
            }
            catch (Exception ex)
            {
                // Marks the failure with a size of -1; earlier changes to the manager are kept.
                m_FileAccessLogDataMngr.LogSize = -1;
                ShowLoadError(string.Format("問題が検出されたため、ファイルアクセスログが取得できませんでした。\r\n{0}", ex.Message), Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ファイルアクセスログ出力
        /// </summary>
        /// <param name="strPathFileAccessLog">出力対象のファイルアクセスログパス</param>
        /// <param name="strOutputPath">出力先</param>
        /// <param name="dtStart">開始日</param>
        /// <param name="dtEnd">終了日</param>
        /// <returns>成否</returns>
        private bool OutputFileAccessLog(string strPathFileAccessLog, string strOutputPath, DateTime dtStart, DateTime dtEnd)
        {
            XDocument xDoc = new XDocument();
            try
            {
                if (!CCommonFile.CheckStartElementByXPath(strPathFileAccessLog, "DNApp/DneLogViewer/FileAccess", false))
                {
                    // 指定されたファイルはファイルアクセスログではない
                    SCMessageBoxWrapper.ShowMsgBoxError("指定されたファイルはWebアクセスログではありません。", Text);
                    return false;
                }
                ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");

                // XML Load
                using (XmlReader xmlReader = XmlReader.Create(strPathFileAccessLog, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    // Unlike the job and operation exports, this reader keeps whitespace-only
                    // nodes.
                    xDoc = XDocument.Load(xmlReader);
                }
                XNamespace nmDN = XNamespace.None;

                // 指定日付のログを抽出
                DateTime dtStartValue = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0);
                // The same whole-day range as the other exports.
                DateTime dtEndValue = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59);
                // Deferred filter and oldest-first raw-string sort, as in the other exports.
                IOrderedEnumerable<XElement> logs = xDoc.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "FileAccess").
                                                            Where(varSystemLog => (DateTime)varSystemLog.Attribute(nmDN + "dateTime") >= dtStartValue && (DateTime)varSystemLog.Attribute(nmDN + "dateTime") <= dtEndValue).
                                                            OrderBy(varSystemLog => varSystemLog.Attribute(nmDN + "dateTime").Value);
                ShowProgressDialog(ProgressBarStyle.Marquee, false, "解析中...");
                using (CCsvWrite writeCsvFile = new CCsvWrite(strOutputPath))
                {
                    List<String> lstWriteValue = new List<String>();
                    // The header is the EFileAccessLogColumn messages followed by the summary and
                    // detail titles.
                    foreach (EFileAccessLogColumn enumKind in Enum.GetValues(typeof(EFileAccessLogColumn)))
                    {
                        lstWriteValue.Add(CCommon.GetEnumMessage(enumKind, typeof(EFileAccessLogColumn)));
                    }
                    lstWriteValue.Add("概要");
                    lstWriteValue.Add("詳細メッセージ");
                    writeCsvFile.WriteCellData(lstWriteValue);
                    foreach (XElement logFileAccess in logs)
                    {
                        lstWriteValue.Clear();

                        // 日時
                        lstWriteValue.Add(logFileAccess.Attribute(nmDN + "dateTime").Value);

                        // Windows アカウント
                        lstWriteValue.Add(logFileAccess.Element(nmDN + "AccountWindows").Value);

                        // DataNature アカウント
                        lstWriteValue.Add(logFileAccess.Element(nmDN + "AccountDataNature").Value);

                        // ホスト名
                        lstWriteValue.Add(logFileAccess.Element(nmDN + "HostName").Value);

                        // IPアドレス
                        lstWriteValue.Add(logFileAccess.Element(nmDN + "IpAddress").Value);

                        // 機能種別
                        lstWriteValue.Add(logFileAccess.Attribute(nmDN + "category").Value);

                        // 操作
                        lstWriteValue.Add(logFileAccess.Attribute(nmDN + "operation").Value);

                        // ステータス
                        lstWriteValue.Add(logFileAccess.Attribute(nmDN + "status").Value);

                        // 概要
                        lstWriteValue.Add(logFileAccess.Element(nmDN + "Summary").Value);

                        // 詳細
                        lstWriteValue.Add(CCommon.ConvertNewLine2Space(logFileAccess.Element(nmDN + "Detail").Value));

                        // Ten values per row, with host name before IP address as in the list-view
                        // columns of the load method. The summary is written as stored and the
                        // detail goes through ConvertNewLine2Space.
                        writeCsvFile.WriteCellData(lstWriteValue);
                    }
                    writeCsvFile.WriteEnd();
                }
            }
            catch (Exception ex)
            {
                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("問題が検出されたため、ファイルアクセスログが取得できませんでした。\r\n{0}", ex.Message), Text);
                return false;
            }
            finally
            {
                CloseProgressDialog();
            }

            return true;
        }
        #endregion

        #region Webアクセスログ
        /// <summary>
        /// Webアクセスログロード
        /// </summary>
        /// <param name="strPath">ロードするWebアクセスログパス</param>
        /// <returns>成否</returns>
        private bool LoadWebAccessLog(string strPath)
        {
            try
            {
                if (!CCommonFile.CheckStartElementByXPath(strPath, "DNApp/DneLogViewer/WebAccess", false))
                {
                    // The same rejection path as the other loads, with PathLog reset to the
                    // configured web access log path.
                    m_WebAccessLogDataMngr.PathLog = m_SvrDataMngr.System.PathWebAccessLog;

                    // 指定されたファイルはWebアクセスログではない
                    ShowLoadError("指定されたファイルはWebアクセスログではありません。", Text);
                    return false;
                }
                ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");

                // XML Load
                using (XmlReader xmlReader = XmlReader.Create(strPath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    // Replaces the manager's stored document; a parse failure leaves the previous
                    // one in place.
                    m_WebAccessLogDataMngr.XmlDocLogInfo = XDocument.Load(xmlReader);
                }

                // ログファイルのサイズを取得
                m_WebAccessLogDataMngr.LogSize = GetFileSize(strPath);
                // Loaded stays true if a later entry fails to convert, while the catch sets
                // LogSize to -1.
                m_WebAccessLogDataMngr.Loaded = true;
                XNamespace nmDN = XNamespace.None;
                // Sorted newest first by raw dateTime string, with no date filter; evaluated once
                // for Count and again by the foreach.
                IOrderedEnumerable<XElement> logs = m_WebAccessLogDataMngr.XmlDocLogInfo.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "WebAccess").
                                                            OrderByDescending(varSystemLog => varSystemLog.Attribute(nmDN + "dateTime").Value);

                ShowProgressDialog(ProgressBarStyle.Marquee, false,  "解析中...");
                if (m_WebAccessLogDataMngr.ListViewItemInfo != null)
                {
                    m_WebAccessLogDataMngr.ListViewItemInfo.Clear();
                    m_WebAccessLogDataMngr.ListViewItemInfo = null;
                }
                m_WebAccessLogDataMngr.ListViewItemInfo = new List<ListViewItem>(logs.Count());
                foreach (XElement logWebAccess in logs)
                {
                    CWebAccessLogInfo logWebAccessInfo = new CWebAccessLogInfo();
                    // Only dateTime comes from an attribute; every element read below is required
                    // and none is checked for null. No category, operation or status values are
                    // read for this log type.
                    logWebAccessInfo.DateTimeString = logWebAccess.Attribute(nmDN + "dateTime").Value;
                    logWebAccessInfo.AccountWindows = logWebAccess.Element(nmDN + "AccountWindows").Value;
                    logWebAccessInfo.AccountDataNature = logWebAccess.Element(nmDN + "AccountDataNature").Value;
                    logWebAccessInfo.IpAddress = logWebAccess.Element(nmDN + "IpAddress").Value;
                    logWebAccessInfo.HostName = logWebAccess.Element(nmDN + "HostName").Value;
                    logWebAccessInfo.FullName = logWebAccess.Element(nmDN + "FullName").Value;
                    logWebAccessInfo.FullPath = logWebAccess.Element(nmDN + "FullPath").Value;
                    logWebAccessInfo.GroupName = logWebAccess.Element(nmDN + "GroupName").Value;
                    // Comment gets the same newline conversion as the other logs' detail text, but
                    // unlike those it is also shown as a list-view column.
                    logWebAccessInfo.Comment = CCommon.ConvertString2EnvironmentNewLine(logWebAccess.Element(nmDN + "Comment").Value, Environment.NewLine);

                    // Nine columns: date, both accounts, host name, IP address, full name, full
                    // path, group name and the converted comment.
                    String[] lvItemString = new String[] {logWebAccessInfo.DateTimeString,
                                                logWebAccessInfo.AccountWindows,
                                                logWebAccessInfo.AccountDataNature,
                                                logWebAccessInfo.HostName, 
                                                logWebAccessInfo.IpAddress, 
                                                logWebAccessInfo.FullName,
                                                logWebAccessInfo.FullPath, 
                                                logWebAccessInfo.GroupName,
                                                logWebAccessInfo.Comment};
                    ListViewItem lvItem = new ListViewItem(lvItemString);
                    lvItem.Tag = logWebAccessInfo;
                    m_WebAccessLogDataMngr.ListViewItemInfo.Add(lvItem);
                }
            }
            catch (Exception ex)
            {
                // Marks the failure with a size of -1, as in the other loads; earlier changes to
                // the manager are kept.
                m_WebAccessLogDataMngr.LogSize = -1;
                ShowLoadError(string.Format("問題が検出されたため、ファイルアクセスログが取得できませんでした。\r\n{0}", ex.Message), Text);
                return false;
            }

            return true;
        }
        #endregion
    }
}
