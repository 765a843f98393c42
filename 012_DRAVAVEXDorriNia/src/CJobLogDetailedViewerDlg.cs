/*
 * Shows one job's detailed log, read from an XML file, as rows in a list view with a detail pane
 * for the selected row. The constructor stores the path, job info and image list, and InitControl
 * wires the menus, search box and columns. On Load, the tool strips are placed and
 * LoadJobLogDetailed parses the file, keeping only items whose level is at most m_nLevelDisplay.
 * Selecting a row copies that row's CJobLogDetailedInfo from its Tag into the detail fields, and
 * Find walks those Tags forward or backward using the keywords in m_FindOption. Changing the level
 * through the context menu, or opening another file, reruns LoadJobLogDetailed, which clears the
 * list and rebuilds it from disk.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using System.Reflection;

using static DRAVAVEX.DorriNia.SCMessageBoxWrapper;
using static DRAVAVEX.DorriNia.SCDneDataMngrCommon;
using static DRAVAVEX.DorriNia.SCServerHelp;
using DRAVAVEX.DorriNia.Properties;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ジョブ詳細ログビューア
    /// </summary>
    public partial class CJobLogDetailedViewerDlg : Form
    {
        /// <summary>
        /// ジョブ－ジョブ詳細ログTo文字列項目列挙体
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EJobLogDetailedColumn
        {
            /// <summary>
            /// 日時
            /// </summary>
            [EnumDisplayName("日付と時刻")]
            DATETIME = 0,
            /// <summary>
            /// 概要
            /// </summary>
            [EnumDisplayName("概要")]
            SUMMARY = 1,
            /// <summary>
            /// 結果
            /// </summary>
            [EnumDisplayName("結果")]
            RESULT = 2,
            /// <summary>
            /// コンポーネント
            /// </summary>
            [EnumDisplayName("モジュール")]
            MODULE = 3,
            /// <summary>
            /// レベル
            /// </summary>
            [EnumDisplayName("レベル")]
            LEVEL = 4
        }

        /// <summary>
        /// ジョブ詳細ログのパス
        /// </summary>
        private string m_strPathJobLogDetailed;

        /// <summary>
        /// ジョブログ情報
        /// </summary>
        private CJobLogInfo m_JobLogInfo;

        /// <summary>
        /// 検索オプション
        /// </summary>
        private SCDneDataMngrCommon.stFindDlgOption m_FindOption;

        /// <summary>
        /// 表示するログのレベル
        /// </summary>
        private int m_nLevelDisplay;

        /// <summary>
        /// リストビューのソート
        /// </summary>
        private CListViewComp m_lvSorter;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strPathJobLogDetailed"></param>
        /// <param name="JobLogInfo"></param>
        /// <param name="listImage"></param>
        public CJobLogDetailedViewerDlg(string strPathJobLogDetailed, CJobLogInfo JobLogInfo,
            ImageList listImage)
        {
            // Every control field is created here, and InitControl below relies on them, so this
            // call must come first.
            InitializeComponent();
            // Mono sizes an AutoSize ToolStripPanel to one line of strips (not to its rows): the menu and tool rows were cut off
            if (null != Type.GetType("Mono.Runtime")) tsContainer.TopToolStripPanel.AutoSize = false;

            // The fields are set before InitControl runs because it reads m_JobLogInfo for the job
            // header fields and the path for the open dialog's start folder.
            m_strPathJobLogDetailed = strPathJobLogDetailed;
            m_JobLogInfo = JobLogInfo;
            // The caller's image list is stored as given, not copied. It later serves both as the
            // list view's small icons and for the key lookups in SetIconIndex.
            m_imglistResultIcons = listImage;
            // This is the starting level threshold: on the first load, only items whose level is
            // 60 or lower are listed. The context menu's Tag values 30, 60, 90 and 100 replace it
            // later.
            m_nLevelDisplay = 60;

            // One sorter instance is kept for the dialog's lifetime; each column click only
            // changes its ColumnIndex.
            m_lvSorter = new CListViewComp();

            m_FindOption = new SCDneDataMngrCommon.stFindDlgOption();
            // Init prepares the options before the first search. AddKeyword and the option dialog
            // then work from this value.
            m_FindOption.Init();

            InitControl();
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitControl()
        {
            this.Text = "ジョブ詳細ログ";
            Icon = Resources.Log_exe;

            tsbtnUp.Image = Resources.k102_16px;
            tsbtnDown.Image = Resources.k103_16px;
            toolStripBtnFindBefore.Image = Resources.img_arrow1;
            toolStripBtnFindNext.Image = Resources.img_arrow2;
            toolStripBtnFindOption.Image = Resources.img_search;
            toolStripBtnFindOption.ToolTipText = "最初に条件に一致するものを検索\r\n\r\n▼で検索オプションを表示";

            // 検索文字列
            tstKeyword.KeyPress += new KeyPressEventHandler(tstKeyword_KeyPress);
            // Enter and Leave swap the placeholder text in and out. Tag holds a bool that is true
            // while the placeholder is shown; tstKeyword_Enter casts it, so it must always be set
            // to a bool.
            tstKeyword.Enter += new EventHandler(tstKeyword_Enter);
            tstKeyword.Leave += new EventHandler(tstKeyword_Leave);
            tstKeyword.Text = "検索文字列を入力";
            tstKeyword.ForeColor = Color.LightGray;
            // Tag starts as true because the placeholder text has just been written.
            tstKeyword.Tag = true;

            // ジョブ情報
            textJobFunction.Text = m_JobLogInfo.FuncKind;
            // m_JobLogInfo must not be null here. Its FuncKind and JobName fill the header fields
            // once and are not refreshed when another file is opened.
            textJobJobName.Text = m_JobLogInfo.JobName;

            // レベル選択のコンテキストメニュー
            cmsJobDetailedLogLevel.Opening += new CancelEventHandler(cmsJobDetailedLogLevel_Opening);
            // Each level item's Tag is a boxed int threshold. ContextLogLevel_Click casts it back
            // to int and stores it in m_nLevelDisplay, so a Tag of any other type would throw
            // there.
            tsmiSimpleJobDetailedLog.Text = "簡易";
            tsmiSimpleJobDetailedLog.Tag = 30;
            tsmiStandardJobDetailedLog.Text = "標準";
            tsmiStandardJobDetailedLog.Tag = 60;
            tsmiDetailsJobDetailedLog.Text = "詳細";
            tsmiDetailsJobDetailedLog.Tag = 90;
            tsmiDetailsJobDetailedLog.Checked = true;
            tsmiDebugJobDetailedLog.Text = "トラブルシューティング";
            tsmiDebugJobDetailedLog.Tag = 100;
            // Every item in the menu gets the same handler, which tells the items apart by Name.
            foreach (ToolStripItem Item in cmsJobDetailedLogLevel.Items)
            {
                Item.Click += new EventHandler(ContextLogLevel_Click);
            }

            // リストビュー
            lvJobLogDetailed.ContextMenuStrip = cmsJobDetailedLogLevel;
            // Rows take their icons from the shared image list by index, as set in SetIconIndex.
            lvJobLogDetailed.SmallImageList = m_imglistResultIcons;
            lvJobLogDetailed.Columns.Clear();
            // Columns are added in EJobLogDetailedColumn order, so each enum value is also the
            // column and sub-item index. LoadJobLogDetailed builds its cell array in the same
            // order, and SetIconIndex reads RESULT (2) as an index.
            lvJobLogDetailed.Columns.Add(CCommon.GetEnumMessage(EJobLogDetailedColumn.DATETIME,
                typeof(EJobLogDetailedColumn)), 150);
            lvJobLogDetailed.Columns.Add(CCommon.GetEnumMessage(EJobLogDetailedColumn.SUMMARY,
                typeof(EJobLogDetailedColumn)), 300);
            lvJobLogDetailed.Columns.Add(CCommon.GetEnumMessage(EJobLogDetailedColumn.RESULT,
                typeof(EJobLogDetailedColumn)), 50);
            lvJobLogDetailed.Columns.Add(CCommon.GetEnumMessage(EJobLogDetailedColumn.MODULE,
                typeof(EJobLogDetailedColumn)), 120);
            lvJobLogDetailed.Columns.Add(CCommon.GetEnumMessage(EJobLogDetailedColumn.LEVEL,
                typeof(EJobLogDetailedColumn)), 60);

            // 詳細メッセージ
            textSytemDateilMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom |
                AnchorStyles.Left | AnchorStyles.Right;
            textSytemDateilMessage.Multiline = true;
            // Lines up the detail box's left edge with the date/time panel above it.
            textSytemDateilMessage.Left = panelDateTime.Left;

            // ファイルを開くダイアログ
            ofdLog.AddExtension = true;
            ofdLog.CheckFileExists = true;
            ofdLog.CheckPathExists = true;
            ofdLog.DefaultExt = "XML";
            ofdLog.DereferenceLinks = true;
            ofdLog.FileName = "";
            ofdLog.Filter = "ジョブ詳細ログファイル(*.dnlog)|*.dnlog|すべてのファイル|*.*";
            ofdLog.FilterIndex = 0;
            // The dialog opens in the folder of the log passed to the constructor; tsmiOpen_Click
            // moves it to the folder of each file that loads.
            ofdLog.InitialDirectory = Path.GetDirectoryName(m_strPathJobLogDetailed);
            ofdLog.Multiselect = false;
            ofdLog.ReadOnlyChecked = false;
            ofdLog.RestoreDirectory = true;
            ofdLog.ShowHelp = false;
            ofdLog.ShowReadOnly = false;
            ofdLog.SupportMultiDottedExtensions = true;
            ofdLog.Title = "ジョブ詳細ログファイルを選択してください";
            ofdLog.ValidateNames = false;

            // 名前を付けて保存ダイアログ
            sfdLog.Filter = "ジョブ詳細ログファイル(*.dnlog)|*.dnlog";

            // Needed for tsslInfo1_DoubleClick, which opens the file whose path LoadJobLogDetailed
            // writes into this label.
            tsslInfo1.DoubleClickEnabled = true;
        }

        /// <summary>
        /// ジョブ詳細ログの読み込み
        /// </summary>
        /// <param name="strPath">ログファイルのパス</param>
        /// <returns>成功した場合 true</returns>
        private bool LoadJobLogDetailed(string strPath)
        {
            try
            {
                // The element path is checked first, so a file of another kind is refused with its
                // own message rather than failing later in the element chain.
                if (!CCommonFile.CheckStartElementByXPath(strPath, "DNApp/DneLogViewer/JobDetails", false))
                {
                    SCMessageBoxWrapper.ShowMsgBoxError("指定されたファイルはジョブ詳細ログではありません。",
                        this.Text);
                    return false;
                }

                XDocument Doc;
                XmlReaderSettings Settings = new XmlReaderSettings();
                // DTDs are prohibited and no resolver is set, so a DOCTYPE makes the reader throw,
                // which lands in the catch below, and nothing external is fetched.
                Settings.DtdProcessing = DtdProcessing.Prohibit;
                Settings.XmlResolver = null;
                using (XmlReader Reader = XmlReader.Create(strPath, Settings))
                {
                    Doc = XDocument.Load(Reader);
                }
                // The log's elements are in no namespace, so Ns + name is just the plain local
                // name.
                XNamespace Ns = XNamespace.None;

                // Element returns null for a missing element. If any of DNApp, DneLogViewer,
                // JobDetails or Trace is absent, the next call in the chain throws
                // NullReferenceException here, and the outer catch reports it and returns false.
                IEnumerable<XElement> Items =
                    from varSystemLog in Doc.Element(Ns + "DNApp").Element(Ns + "DneLogViewer")
                        .Element(Ns + "JobDetails").Element(Ns + "Trace").Elements(Ns + "Item")
                    select varSystemLog;

                // BeginUpdate suspends redrawing while the list is rebuilt. The finally makes sure
                // EndUpdate follows even when an item throws.
                lvJobLogDetailed.BeginUpdate();
                try
                {
                // All rows are removed before the reload, so a failure part way through leaves
                // only the rows added so far.
                lvJobLogDetailed.Items.Clear();

                foreach (XElement ElemItem in Items)
                {
                    // A new info object is made for each Item element. Only the four attributes
                    // named below are read; attributes with other names are ignored.
                    CJobLogDetailedInfo Info = new CJobLogDetailedInfo();

                    foreach (XAttribute Attr in ElemItem.Attributes())
                    {
                        if (Attr.Name == "dateTime")
                        {
                            // The explicit DateTime conversion parses the attribute as XML
                            // date-time text. A malformed value throws FormatException and ends
                            // the whole load in the catch below.
                            Info.DateTime = (DateTime)ElemItem.Attribute(Ns + "dateTime");
                        }
                        else if (Attr.Name == "level")
                        {
                            Info.Level = CCommon.ConvertString2int(ElemItem.Attribute(Ns + "level").Value, 0);
                        }
                        else if (Attr.Name == "module")
                        {
                            Info.Module = ElemItem.Attribute(Ns + "module").Value;
                        }
                        else if (Attr.Name == "status")
                        {
                            Info.Status = ElemItem.Attribute(Ns + "status").Value;
                        }
                    }

                    // 表示レベルを超えるものは表示しない
                    if (Info.Level > m_nLevelDisplay)
                    {
                        // Items above the chosen threshold are skipped. With the threshold at 60,
                        // an item of level 90 is left out, while items of level 30 and 60 are
                        // listed.
                        continue;
                    }

                    // Summary is a required child: if it is missing, Element returns null and
                    // .Value throws, failing the load. Its line breaks are rewritten to
                    // Environment.NewLine before it is stored.
                    Info.Summary = CCommon.ConvertString2EnvironmentNewLine(
                        ElemItem.Element(Ns + "Summary").Value, Environment.NewLine);

                    // 概要は1行目のみ表示する
                    string[] aryLines = Info.Summary.Split('\n');
                    // Only the text before the first '\n' goes into the list's summary column. The
                    // full text stays in Info.Summary, where Find searches it.
                    string strSummary = "";
                    if (aryLines.Length != 0)
                    {
                        strSummary = aryLines[0];
                    }

                    // The cell order matches the columns added in InitControl: time, summary,
                    // status, module, level.
                    string[] aryColumns = new string[]
                    {
                        Info.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"),
                        strSummary,
                        Info.Status,
                        Info.Module,
                        Info.Level.ToString()
                    };

                    ListViewItem lvItem = new ListViewItem(aryColumns);
                    // The row keeps its info object in Tag. Selection, search and the detail pane
                    // all read the data from there, not from the cell text.
                    lvItem.Tag = Info;
                    // Status is already in sub-item 2 at this point, which is the sub-item
                    // SetIconIndex reads.
                    SetIconIndex((int)EJobLogDetailedColumn.RESULT, lvItem);
                    // Inserting at 0 reverses the file order, so the last Item element ends up as
                    // the first row.
                    lvJobLogDetailed.Items.Insert(0, lvItem);
                }

                }
                finally
                {
                    lvJobLogDetailed.EndUpdate();
                }

                if (lvJobLogDetailed.Items.Count > 0)
                {
                    // Selecting the first row fires SelectedIndexChanged, which fills the detail
                    // fields for that row.
                    lvJobLogDetailed.Items[0].Selected = true;
                }

                // The path shown here is what tsslInfo1_DoubleClick later opens. The count is the
                // number of rows after level filtering, not the number of Item elements.
                tsslInfo1.Text = strPath;
                tsslInfo2.Text = lvJobLogDetailed.Items.Count.ToString() + "件";
            }
            catch (Exception Ex)
            {
                // Any failure, from a missing element to a malformed attribute, ends up here and
                // is shown with the exception's message.
                SCMessageBoxWrapper.ShowMsgBoxError(
                    string.Format("問題が検出されたため、ジョブ詳細ログが取得できませんでした。\r\n{0}", Ex.Message),
                    this.Text);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 結果に応じたアイコンを設定する
        /// </summary>
        /// <param name="nSubItemIndex">結果のサブアイテム位置</param>
        /// <param name="Item">対象の行</param>
        private void SetIconIndex(int nSubItemIndex, ListViewItem Item)
        {
            // Any exception in this method, such as one from a null image list, is swallowed. A
            // row can then load without an icon, but the load itself does not fail at this step.
            try
            {
                // The status text is read from the given sub-item. A row with fewer cells throws
                // here, the exception is caught below, and the row is left without an icon.
                string strStatus = Item.SubItems[nSubItemIndex].Text;
                string strImageKey = null;

                // The status word must match exactly and case-sensitively. 'エラー' and '失敗' share
                // one icon; any other status, including an empty one, gets no icon.
                if (strStatus.CompareTo("成功") == 0)
                {
                    strImageKey = "k98_16px";
                }
                else if (strStatus.CompareTo("エラー") == 0 || strStatus.CompareTo("失敗") == 0)
                {
                    strImageKey = "k100_16px";
                }
                else if (strStatus.CompareTo("情報") == 0)
                {
                    strImageKey = "k101_16px";
                }
                else if (strStatus.CompareTo("警告") == 0)
                {
                    strImageKey = "k99_16px";
                }
                else if (strStatus.CompareTo("正常") == 0)
                {
                    strImageKey = "k97_16px";
                }

                // IndexOfKey returns -1 when the image list has no such key, which leaves the row
                // without a visible image. The normal image and the state image use the same
                // index.
                if (strImageKey != null)
                {
                    Item.ImageIndex = m_imglistResultIcons.Images.IndexOfKey(strImageKey);
                    Item.StateImageIndex = m_imglistResultIcons.Images.IndexOfKey(strImageKey);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="fCheckStartIndex">選択位置から検索する場合 true</param>
        /// <param name="fDesination">次を検索する場合 true、前を検索する場合 false</param>
        private void Find(bool fCheckStartIndex, bool fDesination)
        {
            int nStartIndex = 0;
            int nFoundIndex = -1;

            // The placeholder text counts as an empty box, so clicking search without typing
            // anything does nothing.
            if (string.IsNullOrEmpty(tstKeyword.Text) || tstKeyword.Text == "検索文字列を入力")
            {
                return;
            }

            // The box's text is added to the option's keyword list before searching. The matching
            // rules then come from m_FindOption, which the option dialog may have changed.
            m_FindOption.AddKeyword(tstKeyword.Text);
            if (m_FindOption.Keyword.Count <= 0)
            {
                return;
            }

            // The start row is chosen here. For 'next' it is the row after the selection, or 0 if
            // nothing is selected; for 'back' it is the row before the selection, or the last row.
            // With 10 rows and row 4 selected, 'next' starts at 5 and 'back' at 3.
            if (fCheckStartIndex)
            {
                if (fDesination)
                {
                    if (lvJobLogDetailed.SelectedIndices.Count > 0)
                    {
                        // If the last row is selected, this equals the row count, so FindNext's
                        // loop never runs and it returns -3.
                        nStartIndex = lvJobLogDetailed.SelectedItems[0].Index + 1;
                    }
                }
                else
                {
                    nStartIndex = lvJobLogDetailed.Items.Count - 1;
                    if (lvJobLogDetailed.SelectedItems.Count > 0)
                    {
                        // If row 0 is selected, this gives -1, so FindBack's loop never runs and
                        // it reports no match.
                        nStartIndex = lvJobLogDetailed.SelectedItems[0].Index - 1;
                    }
                }
            }

            if (fDesination)
            {
                nFoundIndex = FindNext(m_FindOption, nStartIndex);
            }
            else
            {
                nFoundIndex = FindBack(m_FindOption, nStartIndex);
            }

            // Only a non-negative result is a hit. The -1, -2 and -3 codes from FindNext and
            // FindBack are all treated the same, as 'not found'.
            if (0 <= nFoundIndex)
            {
                // MultiSelect is off, so selecting the hit also deselects the previous row and
                // refreshes the detail pane through SelectedIndexChanged.
                lvJobLogDetailed.Items[nFoundIndex].Selected = true;
                lvJobLogDetailed.EnsureVisible(nFoundIndex);
            }
            else
            {
                SCMessageBoxWrapper.ShowMsgBoxInformation("最後まで検索しました。", "検索");

                if (lvJobLogDetailed.Items.Count > 0)
                {
                    int nLastIndex = lvJobLogDetailed.Items.Count - 1;
                    if (fDesination)
                    {
                        // Selecting and then deselecting the first (or, below, the last) row
                        // scrolls the list there and leaves no row selected. The next search in
                        // the same direction therefore starts over from the top or the bottom.
                        lvJobLogDetailed.EnsureVisible(0);
                        lvJobLogDetailed.Items[0].Selected = true;
                        lvJobLogDetailed.Items[0].Selected = false;
                    }
                    else
                    {
                        lvJobLogDetailed.EnsureVisible(nLastIndex);
                        lvJobLogDetailed.Items[nLastIndex].Selected = true;
                        lvJobLogDetailed.Items[nLastIndex].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// 次を検索
        /// </summary>
        /// <param name="stOption">検索オプション</param>
        /// <param name="nStartIndex">検索開始位置</param>
        /// <returns>見つかった位置。見つからない場合は負の値</returns>
        public int FindNext(SCDneDataMngrCommon.stFindDlgOption stOption, int nStartIndex)
        {
            // Result codes: -1 when there are no keywords, -2 when the first keyword is empty, and
            // -3 when no row from nStartIndex to the end matches.
            if (stOption.Keyword.Count <= 0)
            {
                return -1;
            }
            if (string.IsNullOrEmpty(stOption.Keyword[0]))
            {
                return -2;
            }

            // A start index at or past the row count skips the loop and returns -3. Every row's
            // Tag must hold a CJobLogDetailedInfo for this cast to succeed.
            for (int nIndex = nStartIndex; nIndex < lvJobLogDetailed.Items.Count; nIndex++)
            {
                if (FindJobLogDetailed((CJobLogDetailedInfo)lvJobLogDetailed.Items[nIndex].Tag, stOption))
                {
                    return nIndex;
                }
            }
            return -3;
        }

        /// <summary>
        /// 前を検索
        /// </summary>
        /// <param name="stOption">検索オプション</param>
        /// <param name="nStartIndex">検索開始位置</param>
        /// <returns>見つかった位置。見つからない場合は負の値</returns>
        public int FindBack(SCDneDataMngrCommon.stFindDlgOption stOption, int nStartIndex)
        {
            if (stOption.Keyword.Count <= 0)
            {
                return -1;
            }
            if (string.IsNullOrEmpty(stOption.Keyword[0]))
            {
                return -2;
            }

            // Walks toward row 0; a negative start skips the loop. The start must be below the row
            // count, because Items[nIndex] is read directly.
            for (int nIndex = nStartIndex; nIndex >= 0; nIndex--)
            {
                if (FindJobLogDetailed((CJobLogDetailedInfo)lvJobLogDetailed.Items[nIndex].Tag, stOption))
                {
                    return nIndex;
                }
            }
            return -3;
        }

        /// <summary>
        /// ログ1件がすべてのキーワードに一致するか判定する
        /// </summary>
        /// <param name="cLogInfo">ログ情報</param>
        /// <param name="stOption">検索オプション</param>
        /// <returns>一致した場合 true</returns>
        private bool FindJobLogDetailed(CJobLogDetailedInfo cLogInfo, SCDneDataMngrCommon.stFindDlgOption stOption)
        {
            // There is one flag per keyword. A row matches only when every keyword is found, so
            // the keywords are combined with AND.
            bool[] aryFound = new bool[stOption.Keyword.Count];

            // A row without info never matches.
            if (cLogInfo != null)
            {
                for (int nIndex = 0; nIndex < stOption.Keyword.Count; nIndex++)
                {
                    string strKeyword = stOption.Keyword[nIndex];

                    // A keyword counts as found if FindDetail returns 0 or more for any of six
                    // texts: the ID, the formatted time, the summary, and the exception's source,
                    // message and stack trace. The time is formatted the same way as the list
                    // column, so a keyword such as a time of day can match it.
                    if (0 <= CDneLogViewerFind.FindDetail(stOption, cLogInfo.ID.ToString(), strKeyword) ||
                        0 <= CDneLogViewerFind.FindDetail(stOption,
                            cLogInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"), strKeyword) ||
                        0 <= CDneLogViewerFind.FindDetail(stOption, cLogInfo.Summary, strKeyword) ||
                        0 <= CDneLogViewerFind.FindDetail(stOption, cLogInfo.ExceptionString.Source, strKeyword) ||
                        0 <= CDneLogViewerFind.FindDetail(stOption, cLogInfo.ExceptionString.Message, strKeyword) ||
                        0 <= CDneLogViewerFind.FindDetail(stOption, cLogInfo.ExceptionString.StackTrace, strKeyword))
                    {
                        aryFound[nIndex] = true;
                    }
                }

                // Counts the flags from the start and stops at the first false one. The count
                // therefore equals the keyword count only when all flags are true: with keywords A
                // and B where only B is found, the count stays at 0.
                int nFoundCount = 0;
                for (int nIndex = 0; nIndex < aryFound.Length; nIndex++)
                {
                    if (!aryFound[nIndex])
                    {
                        break;
                    }
                    nFoundCount++;
                }

                if (nFoundCount == stOption.Keyword.Count)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 列ヘッダがクリックされた場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvJobLogDetailed_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorting reorders the rows in place, which also changes where Find and the up/down
            // moves start from.
            m_lvSorter.ColumnIndex = e.Column;
            lvJobLogDetailed.ListViewItemSorter = m_lvSorter;
            lvJobLogDetailed.Sort();
        }

        /// <summary>
        /// 閉じるボタンが押下された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog; the designer also gives btnCancel the DialogResult Cancel.
            Close();
        }

        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CJobLogDetailedViewerDlg_Load(object sender, EventArgs e)
        {
            // ツールバーの配置 (on Load, as the main form does: Mono lays the panel's rows out again when the dialog is created)
            msMain.Location = new Point(0, 0);
            // The tool strips sit side by side on a second row below the menu: tsTool at the left,
            // then tsFind and tsHelp, each starting at the right edge of the strip before it.
            tsTool.Location = new Point(0, msMain.Height);
            tsFind.Location = new Point(tsTool.Right, msMain.Height);
            tsHelp.Location = new Point(tsFind.Right, msMain.Height);

            // The first read of the log happens here. If it fails, an error box is shown and the
            // dialog still opens.
            LoadJobLogDetailed(m_strPathJobLogDetailed);
        }

        /// <summary>
        /// 上に移動ボタンが押下された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsBtnUp_Click(object sender, EventArgs e)
        {
            // This handler is shared by the toolbar button and the Display menu item; the move
            // itself is done by CCommon on this list view.
            CCommon.MoveListViewItemUp(lvJobLogDetailed);
        }

        /// <summary>
        /// 下に移動ボタンが押下された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnDown_Click(object sender, EventArgs e)
        {
            // This handler is shared by the toolbar button and the Display menu item; CCommon does
            // the move on this list view.
            CCommon.MoveListViewItemDown(lvJobLogDetailed);
        }

        /// <summary>
        /// リストの行選択が変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvJobLogDetailed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing when the selection becomes empty, so the detail fields keep the last
            // selected row's values, for example after Find clears the selection.
            if (lvJobLogDetailed.SelectedItems != null && lvJobLogDetailed.SelectedItems.Count > 0)
            {
                if (lvJobLogDetailed.SelectedItems[0].Tag != null)
                {
                    textDateTime.Text = 
                        ((CJobLogDetailedInfo)(lvJobLogDetailed.SelectedItems[0].Tag)).
                        DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff");
                    textStatus.Text = 
                        ((CJobLogDetailedInfo)(lvJobLogDetailed.SelectedItems[0].Tag)).Status;
                    textLevel.Text =
                       ((CJobLogDetailedInfo)(lvJobLogDetailed.SelectedItems[0].Tag)).Level.ToString();
                    textModule.Text = 
                        ((CJobLogDetailedInfo)(lvJobLogDetailed.SelectedItems[0].Tag)).Module;
                    
                    // The detail box shows the text from GetDetailMessage, not the first-line
                    // summary shown in the list.
                    textSytemDateilMessage.Text = 
                        ((CJobLogDetailedInfo)(lvJobLogDetailed.SelectedItems[0].Tag)).GetDetailMessage();
                }
            }
        }

        /// <summary>
        /// 検索ボタン(前を検索)が押下された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripBtnFindBefore_Click(object sender, EventArgs e)
        {
            // Searches backward, starting from the row just above the selected row.
            Find(true, false);
        }

        /// <summary>
        /// 検索ボタン(次を検索)が押下された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripBtnFindNext_Click(object sender, EventArgs e)
        {
            // Searches forward, starting from the row just below the selected row.
            Find(true, true);
        }

        /// <summary>
        /// 検索ボタンが押下された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripBtnFindOption_Click(object sender, EventArgs e)
        {
            // The handler casts sender, so it must stay attached only to the split button.
            ToolStripSplitButton Sender = (ToolStripSplitButton)sender;

            // ButtonPressed is false when the click came from the drop-down part, which opens the
            // option dialog. A click on the button part runs a search instead.
            if (!Sender.ButtonPressed)
            {
                // The dialog receives the current options, which are replaced only when it closes
                // with OK. No search is run from this branch.
                using (CLogSearchOptionDlg Dlg = new CLogSearchOptionDlg(m_FindOption))
                {
                    if (DialogResult.OK == Dlg.ShowDialog())
                    {
                        m_FindOption = Dlg.Option;
                    }
                }
            }
            else
            {
                // Searches forward from row 0, ignoring the selection, so it finds the first
                // matching row.
                Find(false, true);
            }
        }

        /// <summary>
        /// メニューのファイル－開くが選択された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiOpen_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == ofdLog.ShowDialog())
            {
                // The path and start folder change only if the new file loads. On failure they
                // keep pointing to the previous file, which level changes and Save As go on using.
                if (LoadJobLogDetailed(ofdLog.FileName))
                {
                    m_strPathJobLogDetailed = ofdLog.FileName;
                    ofdLog.InitialDirectory = Path.GetDirectoryName(m_strPathJobLogDetailed);
                }
            }
        }

        /// <summary>
        /// メニューのファイル－名前を付けて保存が選択された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSaveAs_Click(object sender, EventArgs e)
        {
            // The suggested file name carries today's date in yyyy-MM-dd form.
            sfdLog.FileName = string.Format("ジョブ詳細ログ_{0}", DateTime.Now.ToString("yyyy-MM-dd"));
            if (DialogResult.OK == sfdLog.ShowDialog())
            {
                try
                {
                    // Copies the file on disk with overwrite on, so the saved log contains every
                    // item regardless of the level filter or the sort order in the view.
                    File.Copy(m_strPathJobLogDetailed, sfdLog.FileName, true);
                }
                catch (Exception Ex)
                {
                    SCMessageBoxWrapper.ShowMsgBoxError(
						string.Format("問題が検出されたため、ログの別名保存を中止します。\r\n{0}", Ex.Message),
                        this.Text);
                }
            }
        }

        /// <summary>
        /// メニューの終了が選択された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// メニューのヘルプ－目次が選択された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiContents_Click(object sender, EventArgs e)
        {
            // Opens help at the context id for this dialog's page.
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_LogViewer_JobDetail);
        }

        /// <summary>
        /// 検索文字列テキストボックスのキープレス時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tstKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the search box arrives as '\r' and runs a forward search from the
            // selection, the same as the 'next' button.
            if(e.KeyChar == '\r')
            {
                Find(true, true);
            }
        }

        /// <summary>
        /// 検索文字列テキストボックスにフォーカスが入った際
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tstKeyword_Enter(object sender, EventArgs e)
        {
            // Clears the box only while it still shows the placeholder, so text the user typed
            // survives when the box regains focus.
            if ((bool)tstKeyword.Tag)
            {
                tstKeyword.Text = string.Empty;
                tstKeyword.ForeColor = SystemColors.WindowText;
                tstKeyword.Tag = false;
            }
        }

        /// <summary>
        /// 検索文字列テキストボックスからフォーカスが抜けた際
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tstKeyword_Leave(object sender, EventArgs e)
        {
            // An emptied box gets the placeholder back. Find then ignores it by comparing against
            // the same text.
            if (tstKeyword.Text == string.Empty)
            {
                tstKeyword.Text = "検索文字列を入力";
                tstKeyword.ForeColor = Color.LightGray;
                tstKeyword.Tag = true;
            }
        }

        /// <summary>
        /// コンテキストメニューでのレベル変更前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsJobDetailedLogLevel_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The troubleshooting level (Tag 100) is offered only when Shift is held while the
            // menu opens, or when it is already the active level, which keeps the checked item
            // visible.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift || 100 == m_nLevelDisplay)
            {
                tsmiDebugJobDetailedLog.Visible = true;
            }
            else
            {
                tsmiDebugJobDetailedLog.Visible = false;
            }
        }

        /// <summary>
        /// コンテキストメニューでのレベル変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextLogLevel_Click(object sender, EventArgs e)
        {
            // The items act like a radio group: the clicked item, matched by Name, is checked and
            // its Tag becomes the threshold, and the others are unchecked. Every item must be a
            // ToolStripMenuItem for this loop's cast.
            foreach (ToolStripMenuItem Item in cmsJobDetailedLogLevel.Items)
            {
                if (Item.Name.CompareTo(((ToolStripMenuItem)sender).Name) != 0)
                {
                    Item.Checked = false;
                }
                else
                {
                    Item.Checked = true;
                    m_nLevelDisplay = (int)Item.Tag;
                }
            }

            // Reparses the file from disk with the new threshold; the list is rebuilt and its
            // first row is selected again.
            LoadJobLogDetailed(m_strPathJobLogDetailed);
        }

        /// <summary>
        /// ダブルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsslInfo1_DoubleClick(object sender, EventArgs e)
        {
            // Only an existing file is opened. The label holds the last loaded path, and has no
            // text before any load has succeeded.
            if (File.Exists(tsslInfo1.Text))
            {
                // Hands the path to Process.Start to open the log.
                System.Diagnostics.Process.Start(tsslInfo1.Text);
            }
        }

    }
}
