/*
 * Defines the log kinds and, for each log kind, an ordered set of columns whose display names
 * become headers, along with three form routines. OutputWebAccessLog checks an XML log file, keeps
 * its WebAccess records that fall within whole days, and writes a header row from
 * EWebAccessLogColumn followed by one CSV row per record. LoadDataNatureEventLog rebuilds
 * m_DataNatureEventLogDataMngr.ListViewItemInfo from a Windows event log, newest entry first. Find
 * uses the tree selection to pick a log's ListView and cached rows, then searches forward or
 * backward with CDneLogViewerFind and selects and scrolls to the row it finds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Management;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using System.Linq;
using System.Diagnostics;
using System.Net.NetworkInformation;


namespace DRAVAVEX.DorriNia
{
    public partial class CDneLogViewerFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Find casts the selected tree node's Tag to this type, and the ROOT and NONE values make
        /// it return without searching.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ELogKind
        {
            [EnumDisplayName("ログビューアー")] ROOT,
            [EnumDisplayName("ユーザーアクセス")] USER_ACCESS,
            [EnumDisplayName("システム")] SYSTEM,
            [EnumDisplayName("ジョブ")] JOB,
            [EnumDisplayName("オペレーション")] OPERATION,
            [EnumDisplayName("ファイルアクセス")] FILE_ACCESS,
            [EnumDisplayName("Webアクセス")] WEB_ACCESS,
            [EnumDisplayName("イベント")] EVENT,
            [EnumDisplayName("なし")] NONE = -1,
        }

        public enum EParamOrder
        {
            LOG_CLIENT_ID,
            ACCOUNT_DATANATURE,
            LOG_KIND,
            IS_ADMIN,
            IS_ADMIN_DATANATURE
        }

        #region Log閲覧用列挙型

        #region システムログ
        /// <summary>
        /// In each column enum, the declaration order is the column order and the EnumDisplayName
        /// text is the header, so the members must stay in the same order as the values that make
        /// up each row.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ESystemLogColumn
        {
            [EnumDisplayName("日付と時刻")]DATETIME,
            [EnumDisplayName("モジュール")]MODULE,
            [EnumDisplayName("機能")]FUNC,
            [EnumDisplayName("結果")]RESULT,
            [EnumDisplayName("概要")]SUMMARY,
        }
        #endregion
        #region ジョブログ
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EJobLogColumn
        {
            [EnumDisplayName("開始時刻")]DATETIME,
            [EnumDisplayName("終了時刻")]DATETIME_END,
            [EnumDisplayName("機能")]FUNC,
            [EnumDisplayName("ジョブ名")]JOB,
            [EnumDisplayName("結果")]RESULT,
            [EnumDisplayName("概要")]SUMMARY,
        }
        #endregion
        #region 操作ログ
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EOperationLogColumn
        {
            [EnumDisplayName("日付と時刻")]DATETIME,
            [EnumDisplayName("Windowsアカウント")]WIN_ACCOUNT,
            [EnumDisplayName("DataNatureアカウント")]DN_ACCOUNT,
            [EnumDisplayName("カテゴリ")]CATEGORY,
            [EnumDisplayName("操作")]OPERATION,
            [EnumDisplayName("結果")]RESULT,
        }
        #endregion
        #region ファイルアクセスログ
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EFileAccessLogColumn
        {
            [EnumDisplayName("日付と時刻")]DATETIME,
            [EnumDisplayName("Windowsアカウント")]WIN_ACCOUNT,
            [EnumDisplayName("DataNatureアカウント")]DN_ACCOUNT,
            [EnumDisplayName("コンピューター名")]HOST,
            [EnumDisplayName("IPアドレス")]IPADDRESS,
            [EnumDisplayName("画面")]FUNC,
            [EnumDisplayName("イベント")]EVENT,
            [EnumDisplayName("結果")]RESULT,
        }
        #endregion
        #region ユーザーアクセスログ
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EUserAccessLogColumn
        {
            [EnumDisplayName("日付と時刻")]DATETIME,
            [EnumDisplayName("イベント")]EVENT,
            [EnumDisplayName("結果")]RESULT,
            [EnumDisplayName("Windowsアカウント")]WIN_ACCOUNT,
            [EnumDisplayName("DataNatureアカウント")]DN_ACCOUNT,
            [EnumDisplayName("コンピューター名")]HOST,
            [EnumDisplayName("IPアドレス")]IPADDRESS
        }
        #endregion
        #region Webアクセスログ
        /// <summary>
        /// OutputWebAccessLog writes nine headers from these members and then nine values per
        /// record in the same order, so a member added here needs a matching value there.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EWebAccessLogColumn
        {
            [EnumDisplayName("日付と時刻")]DATETIME,
            [EnumDisplayName("Windowsアカウント")]WIN_ACCOUNT,
            [EnumDisplayName("DataNatureアカウント")]DN_ACCOUNT,
            [EnumDisplayName("コンピューター名")]HOST,
            [EnumDisplayName("IPアドレス")]IPADDRESS,
            [EnumDisplayName("フルネーム")]FULL_NAME,
            [EnumDisplayName("フルパス")]FULL_PATH,
            [EnumDisplayName("グループ名")]GROUP_NAME,
            [EnumDisplayName("コメント")]COMMENT,
        }
        #endregion
        #region イベントログ
        /// <summary>
        /// The rows built in LoadDataNatureEventLog follow this order: level, generated time,
        /// source, instance id, category.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDataNatureEventLogColumn
        {
            [EnumDisplayName("レベル")]LEVEL,
            [EnumDisplayName("日付と時刻")]DATETIME,
            [EnumDisplayName("ソース")]SOURCE,
            [EnumDisplayName("イベントID")]EVENT_ID,
            [EnumDisplayName("タスクのカテゴリ")]CATEGORY,
        }
        #endregion
        #endregion

        #region Webアクセスログ出力処理
        /// <summary>
        /// 指定されたWebアクセスログファイルを解析し、指定CSVファイルに出力する
        /// </summary>
        /// <param name="strPathWebAccessLog">WebアクセスログファイルのFullPath</param>
        /// <param name="strOutputPath">出力対象のCSVファイルパス</param>
        /// <param name="dtStart">対象期間（開始）</param>
        /// <param name="dtEnd">対象期間（終了）</param>
        private bool OutputWebAccessLog(string strPathWebAccessLog, string strOutputPath, DateTime dtStart, DateTime dtEnd)
        {
            XDocument xmlDocLogInfo = new XDocument();
            IOrderedEnumerable<XElement> orderedQuery;

            try
            {
                #region ログファイル妥当性チェック
                //xmlファイルが読めない時はリターン
                if (CCommonFile.CheckStartElementByXPath(strPathWebAccessLog, SCDneDataMngrCommon.PATH_ROOT_ELEMENT_FOR_XML_WEB_ACCESS_LOG, false) == false)
                {
                    //メッセージボックスを表示
                    SCMessageBoxWrapper.ShowMsgBoxError("指定されたファイルはWebアクセスログではありません。", this.Text);
                    // A rejected file returns before any progress dialog is shown, but the finally
                    // block still calls CloseProgressDialog.
                    return false;
                }
                #endregion
                #region ログ取得
                ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");
                // The whole file is loaded into memory, and a parse failure goes to the catch,
                // which returns false.
                xmlDocLogInfo = XDocument.Load(strPathWebAccessLog);
                //名前空間（指定なし）
                XNamespace nmDN = XNamespace.None;
                //抽出対象は、指定された期間
                DateTime dtStartValue = new DateTime(dtStart.Year, dtStart.Month, dtStart.Day, 0, 0, 0);
                // The bounds are whole days: a start at 15:00 on day A becomes 00:00:00 of day A,
                // and an end at 08:00 on day B becomes 23:59:59 of day B, and both are compared
                // inclusively.
                DateTime dtEndValue = new DateTime(dtEnd.Year, dtEnd.Month, dtEnd.Day, 23, 59, 59);
                //SELECT * FROM ルート/dateTime属性値 ORDER BY dateTime属性値 昇順
                orderedQuery = xmlDocLogInfo.Element(nmDN + "DNApp").Element(nmDN + "DneLogViewer").Elements(nmDN + "WebAccess")
                    .Where(varSystemLog => (DateTime)varSystemLog.Attribute(nmDN + "dateTime") >= dtStartValue && (DateTime)varSystemLog.Attribute(nmDN + "dateTime") <= dtEndValue)
                    .OrderBy(varSystemLog => varSystemLog.Attribute(nmDN + "dateTime").Value);
                #endregion

                // The query is lazy, so the filter, the sort and the DateTime casts only run when
                // the foreach below enumerates it. A missing or unparsable dateTime attribute
                // therefore throws inside the writing loop.
                ShowProgressDialog(ProgressBarStyle.Marquee, false, "解析中...");
                // The using block disposes the writer even when a row throws, before the catch
                // handles the exception.
                using (CCsvWrite csvCsvWrite = new CCsvWrite(strOutputPath))
                {
                    // The same list holds the header and then each row, and it is cleared before
                    // each record is added.
                    List<string> lstData = new List<string>();
                    #region ヘッダ行を書込
                    //ヘッダ
                    foreach (EWebAccessLogColumn eMenu in Enum.GetValues(typeof(EWebAccessLogColumn)))
                    {
                        // Each header cell is a member's display name, taken in the declaration
                        // order of EWebAccessLogColumn.
                        lstData.Add(CCommon.GetEnumMessage(eMenu, typeof(EWebAccessLogColumn)));
                    }
                    // The header becomes the first CSV line, so it is written even when no record
                    // falls in the period.
                    csvCsvWrite.WriteCellData(lstData);
                    #endregion

                    #region データ行を書込
                    // Rows come out ascending by the raw text of the dateTime attribute, not by
                    // its parsed DateTime value.
                    foreach (XElement xmlLog in orderedQuery)
                    {
                        //見出し
                        //項目をクリアする。
                        lstData.Clear();
                        //連想配列データを作成する。
                        lstData.Add(xmlLog.Attribute(nmDN + "dateTime").Value);
                        // Element(...).Value throws when a child element is missing, which stops
                        // the export at that record and leads to the catch.
                        lstData.Add(xmlLog.Element(nmDN + "AccountWindows").Value);
                        lstData.Add(xmlLog.Element(nmDN + "AccountDataNature").Value);
                        lstData.Add(xmlLog.Element(nmDN + "HostName").Value);
                        lstData.Add(xmlLog.Element(nmDN + "IpAddress").Value);
                        lstData.Add(xmlLog.Element(nmDN + "FullName").Value);
                        lstData.Add(xmlLog.Element(nmDN + "FullPath").Value);
                        // After GroupName, the comment is added as the ninth column. Its line
                        // breaks are first normalized to the environment's form and then turned
                        // into spaces, so one record never spans several CSV lines.
                        lstData.Add(xmlLog.Element(nmDN + "GroupName").Value);
                        {
                            //コメント欄は、加工する
                            string strComment = xmlLog.Element(nmDN + "Comment").Value;
                            //環境の改行コードに置き換える
                            strComment = CCommon.ConvertString2EnvironmentNewLine(strComment, Environment.NewLine);
                            //改行を空欄に置き換える
                            strComment = CCommon.ConvertNewLine2Space(strComment);
                            //置き換えた値を追加する
                            lstData.Add(strComment);
                        }
                        //データを1行内の各列ごとに書込む
                        csvCsvWrite.WriteCellData(lstData);
                    }
                    #endregion
                    //最終行のみ改行コードの代わりにカンマを書込む
                    csvCsvWrite.WriteEnd();
                }
            }
            catch (Exception e)
            {
                //メッセージボックスを表示
                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("問題が検出されたため、ファイルアクセスログが取得できませんでした。\r\n{0}", e.Message), this.Text);
                // Any failure in loading, filtering or writing ends here with false, and the
                // finally block still closes the progress dialog.
                return false;
            }
            finally
            {
                //プログレスバーを閉じます
                CloseProgressDialog();
            }
            // True is returned only when every matching record has been written and WriteEnd has
            // run.
            return true;
        }
        #endregion
        #region イベントログ表示処理
        /// <summary>
        /// Reads every event log on the local machine, picks the first one whose name equals the
        /// fixed log name, and turns each of its entries into a five-column ListViewItem that
        /// carries a CDataNatureEventLogInfo in its Tag. It returns false only when an exception is
        /// thrown.
        /// </summary>
        private bool LoadDataNatureEventLog()
        {
            try
            {
                //イベントログを読込をします。
                ShowProgressDialog(ProgressBarStyle.Marquee, true, "読み込み中...");
                //DataNatureのイベントログを取得しました。
                EventLog[] dataNatureEventLog = EventLog.GetEventLogs();

                //ファイルサイズを取得します。
                this.m_DataNatureEventLogDataMngr.LogSize = GetFileSize(this.m_SvrDataMngr.System.PathOperationLog);
                //状態を更新します。
                this.m_DataNatureEventLogDataMngr.Loaded = true;

                //表示項目をもし、作成済みならいったん捨てます。
                if (this.m_DataNatureEventLogDataMngr.ListViewItemInfo != null)
                {
                    // Because the old list is dropped, ListViewItemInfo stays null when no log
                    // name matches, and Find then skips the event view.
                    this.m_DataNatureEventLogDataMngr.ListViewItemInfo.Clear();
                    this.m_DataNatureEventLogDataMngr.ListViewItemInfo = null;
                }

                //DataNatureのログを探します
                foreach (EventLog eventLog in dataNatureEventLog)
                {
                    // CompareTo returns 0 for an equal name, and the break below stops the scan
                    // after the first match.
                    if (0 == eventLog.Log.CompareTo("DnSmart4"))
                    {
                        //総数
                        int iEntryCnt = eventLog.Entries.Count;
                        //iListCntを作成する
                        this.m_DataNatureEventLogDataMngr.ListViewItemInfo = new List<ListViewItem>(iEntryCnt);
                        //1件ずつ取り込む
                        for (int iID = iEntryCnt - 1; 0 <= iID; --iID)
                        {
                            //イベントログデータは。
                            CDataNatureEventLogInfo eventLogData = new CDataNatureEventLogInfo();

                            // Entries are read from the highest index down to 0, so with three
                            // entries the list holds indices 2, 1 and 0 in that order, and the
                            // last entry in the collection comes first.
                            switch (eventLog.Entries[iID].EntryType)
                            {
                                // Every branch sets KeywordString to empty, and only the level
                                // text differs.
                                case EventLogEntryType.Error:
                                    eventLogData.LevelString = "エラー";
                                    eventLogData.KeywordString = "";
                                    break;
                                case EventLogEntryType.Warning:
                                    eventLogData.LevelString = "警告";
                                    eventLogData.KeywordString = "";
                                    break;
                                case EventLogEntryType.Information:
                                    eventLogData.LevelString = "情報";
                                    eventLogData.KeywordString = "";
                                    break;
                                // Both audit types use the same level text as Information entries,
                                // so the level column cannot tell them apart.
                                case EventLogEntryType.SuccessAudit:
                                    eventLogData.LevelString = "情報";
                                    eventLogData.KeywordString = "";
                                    break;
                                case EventLogEntryType.FailureAudit:
                                    eventLogData.LevelString = "情報";
                                    eventLogData.KeywordString = "";
                                    break;
                                // Any other entry type gets the undefined-level text.
                                default:
                                    eventLogData.LevelString = "未定義";
                                    eventLogData.KeywordString = "";
                                    break;
                            }
                            // A null or empty user name is shown as N/A.
                            eventLogData.UserNameString = string.IsNullOrEmpty(eventLog.Entries[iID].UserName) ? "N/A" : eventLog.Entries[iID].UserName;
                            // A category number of 0 or less shows the placeholder text instead of
                            // the entry's Category.
                            eventLogData.CategoryString = (0 < eventLog.Entries[iID].CategoryNumber) ? eventLog.Entries[iID].Category : "なし";

                            //アイテム文字列を作成する。
                            string[] itemDisplayString = { eventLogData.LevelString, eventLog.Entries[iID].TimeGenerated.ToString("yyyy/MM/dd HH:mm:ss.fff"), eventLog.Entries[iID].Source, eventLog.Entries[iID].InstanceId.ToString(), eventLogData.CategoryString };

                            // The time column is formatted down to milliseconds, and the instance
                            // id is used for the event ID column.
                            ListViewItem itemTarget = new ListViewItem(itemDisplayString);
                            // The Tag keeps the raw entry together with the computed strings, so
                            // code that reads the item can reach the full entry.
                            eventLogData.EventLogEntry = eventLog.Entries[iID];
                            itemTarget.Tag = eventLogData;
                            this.m_DataNatureEventLogDataMngr.ListViewItemInfo.Add(itemTarget);
                        }
                        break;
                    }
                }
            }
            catch (System.Exception e)
            {
                //メッセージボックスを表示して、終了
                ShowLoadError(string.Format("問題が検出されたため、イベントログが取得できませんでした。\r\n{0}", e.Message), this.Text);
                return false;
            }

            return true;
        }
        #endregion

        #region ログ検索
        //startIndexからkeyWordを含む次の行を探す。一番下まで探したら次に行くのは一番上だがまだ一番下まで見ることにする。
        private void Find(bool fCheckStartIndex, bool fDesination)
        {
            //検索開始行
            int iStartIndex = 0;
            //めつかった行
            int iFoundIndex = -1;

            // JOB is only a starting value; every case that does not return replaces it.
            ELogKind eLogKind = ELogKind.JOB;
            ListView dispListView = null;
            List<ListViewItem> listViewItemInfo = null;

            //入力チェック
            if ((String.IsNullOrEmpty(tstKeyword.Text)) ||
                (tstKeyword.Text == "検索文字列を入力"))
            {
                // An empty keyword box, or one that still shows the prompt text, ends the search
                // before any keyword is stored.
                return;
            }

            //指定された文字列を保持する
            m_FindOption.AddKeyword(tstKeyword.Text);

            //検索する文言が無い
            if (m_FindOption.Keyword.Count <= 0)
            {
                // The keyword is stored first, and the stored keyword count is checked afterwards;
                // with no stored keywords, nothing is searched.
                return;
            }

            //検索開始場所を決めます      
            switch ((ELogKind)tvLog.SelectedNode.Tag)
            {
                // The log kind decides which ListView and which cached row list are searched; any
                // kind without a case here, such as ROOT or NONE, returns at default.
                case ELogKind.USER_ACCESS:
                    //メンバー変数から対象を決める
                    eLogKind = ELogKind.USER_ACCESS;
                    dispListView = lvUserAccessLog;
                    listViewItemInfo = m_UserAccessLogDataMngr.ListViewItemInfo;
                    break;
                case ELogKind.SYSTEM:
                    //メンバー変数から対象を決める
                    eLogKind = ELogKind.SYSTEM;
                    dispListView = lvSystemLog;
                    listViewItemInfo = m_SystemLogDataMngr.ListViewItemInfo;
                    break;
                case ELogKind.JOB:
                    //メンバー変数から対象を決める
                    eLogKind = ELogKind.JOB;
                    dispListView = lvJobLog;
                    listViewItemInfo = m_JobLogDataMngr.ListViewItemInfo;
                    break;
                case ELogKind.OPERATION:
                    //メンバー変数から対象を決める
                    eLogKind = ELogKind.OPERATION;
                    dispListView = lvOperationLog;
                    listViewItemInfo = m_OperationLogDataMngr.ListViewItemInfo;
                    break;
                case ELogKind.FILE_ACCESS:
                    //メンバー変数から対象を決める
                    eLogKind = ELogKind.FILE_ACCESS;
                    dispListView = lvFileAccessLog;
                    listViewItemInfo = m_FileAccessLogDataMngr.ListViewItemInfo;
                    break;
                case ELogKind.WEB_ACCESS:
                    //メンバー変数から対象を決める
                    eLogKind = ELogKind.WEB_ACCESS;
                    dispListView = lvWebAccessLog;
                    listViewItemInfo = m_WebAccessLogDataMngr.ListViewItemInfo;
                    break;
                case ELogKind.EVENT:
                    //メンバー変数から対象を決める
                    eLogKind = ELogKind.EVENT;
                    dispListView = lvDataNatureEventLog;
                    listViewItemInfo = m_DataNatureEventLogDataMngr.ListViewItemInfo;
                    break;
                default:
                    return;
            }

            //表示項目が無い場合は検索しない
            if (listViewItemInfo == null)
            {
                // A log with no rows built has a null list and is not searched.
                return;
            }

            //最初の検索開始行の場合
            if (fCheckStartIndex)
            {
                //指定があるかどうか確認
                if (fDesination)
                {
                    //順方向の検索開始行を決める
                    if (0 < dispListView.SelectedIndices.Count)
                    {
                        // The forward search starts one row below the first selected row, so a
                        // selection at 4 starts at 5; with no selection it starts at 0.
                        iStartIndex = dispListView.SelectedIndices[0] + 1;
                    }
                }
                else
                {
                    //逆方向の検索開始行を決める
                    iStartIndex = listViewItemInfo.Count - 1;
                    if (0 < dispListView.SelectedIndices.Count)
                    {
                        // The backward search starts one row above the first selected row, so a
                        // selection at 4 starts at 3; with no selection it starts at the last
                        // index.
                        iStartIndex = dispListView.SelectedIndices[0] - 1;
                    }
                }

            }

            //検索開始オブジェクト
            CDneLogViewerFind findObj = new CDneLogViewerFind(eLogKind, listViewItemInfo);
            //検索開始場所を決まりました。
            if (fDesination)
            {
                // When fCheckStartIndex is false, the start index stays 0 in both directions. A
                // negative result means no row was found.
                iFoundIndex = findObj.FindNext(m_FindOption, iStartIndex);
            }
            else
            {
                // The returned index is used for both dispListView and listViewItemInfo, so the
                // two must hold the same rows in the same order.
                iFoundIndex = findObj.FindBack(m_FindOption, iStartIndex);
            }
            //検索して見つかった場合
            if (0 <= iFoundIndex)
            {
                //選択済みアイテムは一端クリアする。
                dispListView.SelectedIndices.Clear();

                //アイテムを探して、表示を移動する。
                dispListView.SelectedIndices.Add(iFoundIndex);
                //見えるように移動してください
                dispListView.TopItem = listViewItemInfo[iFoundIndex];
            }
            else
            {
                //見つからなかった場合
                SCMessageBoxWrapper.ShowMsgBoxInformation("最後まで検索しました。", "検索");

                //選択済みアイテムを一端クリアする。
                dispListView.SelectedIndices.Clear();

                //見えるように移動してください
                if (fDesination && 0 < dispListView.Items.Count)
                {
                    //順方向検索の場合は最初のアイテムを表示
                    dispListView.EnsureVisible(0);
                }
                else if (!fDesination && 0 < listViewItemInfo.Count)
                {
                    //逆方向検索の場合は、最後のアイテムを表示
                    dispListView.EnsureVisible(listViewItemInfo.Count - 1);
                }
            }
        }
        #endregion
    }
}
