/*
 * Shows a modal picker over shared folders read from a folder-info XML file: groups and their
 * nested folders fill the tree, and a chosen folder's files fill the list, filtered by the
 * extension set of the combo box. A nested mode object picked from EMode supplies the title,
 * button text, filters and the maps between filter index, extension and source file type. Load
 * reads the XML, reconciles it into the tree and selects any default group, folder and file;
 * refresh re-reads it and restores the selection by node text. OK closes only with a file name
 * and, in save mode, a confirmed overwrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DRAVAVEX.DorriNia {
    public partial class COpenPublicFolder : System.Windows.Forms.Form {
        /// <summary>
        /// Column sorter, built with its comparer modes in Initialize but attached to the list only
        /// on the first header click, so the list stays in insertion order until then.
        /// </summary>
        private CListViewComp m_lvSorter = null;

        /// <summary>
        /// Mode object set once in Initialize; every decision about filters, title, button text,
        /// refresh visibility, overwrite checks and help goes through it.
        /// </summary>
        private VCModeType m_vcModeType;

        /// <summary>
        /// Path of the folder-info XML file; set at construction and replaced by the delegate's
        /// result on refresh when a delegate was given.
        /// </summary>
        private string m_strPathPublicFolderInfo;

        /// <summary>
        /// Returns a folder-info file path; the delegate constructor calls it with false, the
        /// refresh button with true.
        /// </summary>
        public delegate string DGetPublicDirInfoFile(bool fRenewal);
        /// <summary>
        /// Null when the path constructor was used, in which case refresh simply re-reads the same
        /// path.
        /// </summary>
        private DGetPublicDirInfoFile m_dgGetPublicDirInfoFile;

        /// <summary>
        /// Shared by tree and list; file icons are keyed by lower-case extension, so each
        /// extension's icon is added once and reused as every matching item's ImageKey.
        /// </summary>
        private ImageList m_imglstIcons = null;

        /// <summary>
        /// Default folder in the form group\folder\..., stored without a trailing separator;
        /// SetDefaultPath splits it on backslashes.
        /// </summary>
        private string m_strDefaultFolder;
        /// <summary>
        /// Reads the hidden, read-only group-name box.
        /// </summary>
        public string GroupName { get { return this.textGroupName.Text; } }
        /// <summary>
        /// Default file name; in SetDefaultPath its extension picks the filter and the list item
        /// with the same text is selected.
        /// </summary>
        private string m_strDefaultFileName;
        /// <summary>
        /// Holds the caller's default group before Load, then the group of the folder most recently
        /// listed by SetFileInfo.
        /// </summary>
        private ulong m_ulDefaultGroupID;
        /// <summary>
        /// A non-zero value set before Load makes SetDefaultPath find the group by ID instead of by
        /// the default folder text.
        /// </summary>
        public ulong GroupID { get { return m_ulDefaultGroupID; } set { m_ulDefaultGroupID = value; } }

        /// <summary>
        /// Date column text of the last selected file, copied in lvFiles_SelectedIndexChanged; null
        /// until a file has been selected.
        /// </summary>
        private string m_FileLastWriteTime;

        /// <summary>
        /// Parsed folder-info data; LoadPublicFolderInfo replaces the instance on each read, and
        /// SetDefaultPath and SetFileInfo query whichever instance is current.
        /// </summary>
        private CPublicFolderXml m_cPublicFolderXml = new CPublicFolderXml();

        /// <summary>
        /// Folder captured in btnOpen_Click just before the dialog closes with OK; null until then.
        /// </summary>
        private string m_strClosedFolder;

        /// <summary>
        /// Path of the selected node joined by the tree's PathSeparator, e.g. "SALES\営業会議" for the
        /// child 営業会議 under SALES.
        /// </summary>
        public string Folder {
            get {
                if (this.tvFolders.SelectedNode != null) {
                    return this.tvFolders.SelectedNode.FullPath;
                } else {
                    // Mono clears the selection when the closed dialog loses its handle: the folder chosen on OK.
                    return this.m_strClosedFolder ?? "";
                }
            }
        }

        public string FileName {
            get {
                return this.textFileName.Text;
            }
            set {
                this.textFileName.Text = value;
            }
        }

        public string FilePath {
            get {
                // With no folder selected, Folder is empty and this returns the file name alone.
                // A public path joins with \ on every system (Path.Combine uses / on Mono).
                return System.IO.Path.Combine(this.Folder, this.FileName).Replace(System.IO.Path.DirectorySeparatorChar, '\\');
            }
        }

        /// <summary>
        /// Index into the current mode's filter list; setting it in code does not raise
        /// SelectionChangeCommitted, so the file list is not rebuilt until a folder is selected
        /// again.
        /// </summary>
        public int FilterIndex {
            get {
                return this.cboxFilter.SelectedIndex;
            }
            set {
                this.cboxFilter.SelectedIndex = value;
            }
        }

        /// <summary>
        /// デフォルトパス(つなぎ部分は\\)
        /// </summary>
        public string DefaultFolder {
            set {
                this.m_strDefaultFolder = value;

                //  日付ディレクトリがある場合、'\'を取る
                if (!string.IsNullOrEmpty(this.m_strDefaultFolder)) {
                    // Strips one trailing separator, e.g. "SALES\営業会議\" becomes "SALES\営業会議"; it
                    // must be set before Load, because only SetDefaultPath reads it.
                    if (this.m_strDefaultFolder[this.m_strDefaultFolder.Length - 1].ToString() == this.tvFolders.PathSeparator) {
                        this.m_strDefaultFolder = this.m_strDefaultFolder.Remove(this.m_strDefaultFolder.Length - 1);
                    }
                }
            }
        }

        /// <summary>
        /// デフォルトファイル名
        /// </summary>
        public string DefaultFileName {
            set {
                // Only stored; it takes effect in SetDefaultPath during Load, so it must be set
                // before the form is shown.
                this.m_strDefaultFileName = value;
            }
        }

        /// <summary>
        /// ファイルの最終更新日時(ex.)yyyy/MM/dd HH:mm:ss
        /// </summary>
        public string FileLastWriteTime {
            get {
                return m_FileLastWriteTime;
            }
        }

        /// <summary>
        /// フォルダーとファイル情報を取得してフォームを表示する
        /// </summary>
        /// <param name="eMode">表示モード</param>
        /// <param name="strPathPublicFolderInfo">PublicFolderInfoファイルのパス</param>
        public COpenPublicFolder(EMode eMode, string strPathPublicFolderInfo) {
            // Path variant: no delegate is kept, so refresh re-reads this same path.
            this.Initialize(eMode, strPathPublicFolderInfo, null);
        }
        public COpenPublicFolder(EMode eMode, DGetPublicDirInfoFile dgGetPublicDirInfoFile) {
            // Calls the delegate with false right away to get the initial path; the delegate is
            // kept so refresh can ask it again with true.
            this.Initialize(eMode, dgGetPublicDirInfoFile(false), dgGetPublicDirInfoFile);
        }

        /// <summary>
        /// The order matters: the tree must exist before SetDefaultPath can select defaults, and
        /// selecting a node fills the file list in which the default file is then looked up.
        /// </summary>
        private void CDlgTemplate_Load(object sender, EventArgs e) {
            this.LoadPublicFolderInfo(this.m_strPathPublicFolderInfo);
            this.ReflectControl(this.m_cPublicFolderXml);

            //  デフォルトディレクトリ・ファイル名が設定されていた場合における、ファイル一覧の初期化処理
            this.SetDefaultPath();
        }

        /// <summary>
        /// Attaches the sorter on first use and sorts by the clicked column; CListViewComp decides
        /// the order from ColumnIndex and the comparer modes given in Initialize.
        /// </summary>
        private void lvFiles_ColumnClick(object sender, ColumnClickEventArgs e) {
            // ColumnClickイベントハンドラ
            this.m_lvSorter.ColumnIndex = e.Column;
            this.lvFiles.ListViewItemSorter = this.m_lvSorter;
            this.lvFiles.Sort();
        }

        /// <summary>
        /// Rebuilds the file list for the newly selected node using the extensions of the current
        /// filter.
        /// </summary>
        private void tvFolders_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
            this.SetFileInfo(e.Node, this.m_vcModeType.GetExtension(this.cboxFilter.SelectedIndex));
        }

        private void btnReflesh_Click(object sender, EventArgs e) {
            // The button is disabled while the data is reloaded and re-enabled at the end.
            this.btnReflesh.Enabled = false;

            // 現在選択しているノード
            List<string> listSelectNode = new List<string>();
            // Records the selected path root-first, e.g. ["SALES", "営業会議"], so the selection can
            // be found again by text after the tree has been reconciled with the new data.
            if (this.tvFolders.SelectedNode != null) {
                listSelectNode.Add(this.tvFolders.SelectedNode.Text);
                for (TreeNode cTreeNode = this.tvFolders.SelectedNode.Parent; cTreeNode != null; cTreeNode = cTreeNode.Parent) {
                    listSelectNode.Insert(0, cTreeNode.Text);
                }
            }

            // 最新の情報で再読込
            if (m_dgGetPublicDirInfoFile != null) {
                m_strPathPublicFolderInfo = m_dgGetPublicDirInfoFile(true); //ファイルをダウンロードする
            }
            // Reloads and reconciles the tree; nodes whose text still exists are kept, others are
            // removed, and new ones are added.
            this.LoadPublicFolderInfo(this.m_strPathPublicFolderInfo);
            this.ReflectControl(this.m_cPublicFolderXml);

            // 現在のノードをたどってみる
            TreeNode cSelectNode = null;
            // Walks the recorded path from the top level down; where a level no longer exists the
            // walk stops at the deepest node that still matched, e.g. SALES when 営業会議 was removed.
            foreach (TreeNode cTreeNode in this.tvFolders.Nodes) {
                // With nothing selected before the refresh the recorded list is empty, no node
                // matches and the selection ends up cleared.
                if (0 < listSelectNode.Count && cTreeNode.Text == listSelectNode[0]) {
                    cSelectNode = cTreeNode;
                    for (int nIndex = 1; nIndex < listSelectNode.Count; nIndex++) {
                        Boolean fBreak = false;
                        foreach (TreeNode cTreeNodeChild in cSelectNode.Nodes) {
                            if (cTreeNodeChild.Text == listSelectNode[nIndex]) {
                                cSelectNode = cTreeNodeChild;
                                fBreak = true;
                                break;
                            }
                        }
                        if(!fBreak) {
                            break;
                        }
                    }
                    // Only the first top-level node with the recorded text is followed.
                    break;
                }
            }
            // Changing the selection raises AfterSelect, which relists the files of that node.
            this.tvFolders.SelectedNode = cSelectNode;

            // ファイルリストの更新を行ったが、ファイルが１つも存在しなかった場合、ファイル名をクリアする
            if (tvFolders.Nodes.Count == 0) {
                this.textFileName.Text = string.Empty;
            }
            this.btnReflesh.Enabled = true;
        }

        /// <summary>
        /// [開く]ボタンクリックイベント
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e) {
            // An empty name keeps the dialog open; save mode skips the warning but still stays
            // open.
            if (string.IsNullOrEmpty(this.textFileName.Text)) {
                if (this.m_vcModeType.GetMode() != EMode.SAVE_SOURCE) {
                    SCMessageBoxWrapper.ShowMsgBoxWarning("ファイルが選択されていません。", this.Text);
                }
                // Resetting to None undoes the OK that btnOpen's DialogResult sets before Click
                // runs, so the form stays open; this handler also serves list double-clicks, which
                // carry no button result.
                this.DialogResult = DialogResult.None;
                return;
            }

            // 以下選択した場合はフォーム自体を閉じない文字列として判断
            if (this.IsCancelBySameName() == true) {
                this.DialogResult = DialogResult.None;
                return;
            }

            // Snapshot taken before closing so Folder still returns this path after the tree loses
            // its selection.
            this.m_strClosedFolder = this.Folder;
            // Needed for the double-click path, which has no button result; for the button it
            // repeats the button's own OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 今保存しようとしているファイルが保存対象のファイルと一致しているかをチェック
        /// </summary>
        private bool IsCancelBySameName() {
            // Returns true only when the user declines an overwrite; otherwise, in save modes, it
            // also writes the completed name back to the name box.
            bool fCancel = false;

            // 保存対象の場合、処理を行う
            if (this.m_vcModeType.IsSaveType() == true) {
                // 入力されたファイルの拡張子まで確認する
                string fileName = Path.GetFileName(this.textFileName.Text);
                // Path.GetFileName has already dropped any folder part the user typed; only the
                // filter's first extension is appended, e.g. "data" with [".csv"] becomes
                // "data.csv". Of the shown modes only save mode passes IsSaveType, and its list is
                // always "*.*", so there the name is kept as typed.
                string extension = this.m_vcModeType.GetExtension(this.cboxFilter.SelectedIndex)[0];
                if (extension != "*.*" && !fileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase)) {
                    fileName += extension;
                }

                bool isExists = false;
                // Compares against the name column of the current list, case-insensitively, so
                // only files shown under the current filter and folder count as existing.
                foreach (ListViewItem item in this.lvFiles.Items) {
                    if (fileName.Equals(item.SubItems[0].Text, StringComparison.OrdinalIgnoreCase)) {
                        isExists = true;
                        break;
                    }
                }

                if (isExists) {
                    // Yes leaves fCancel false and the save goes ahead; No cancels.
                    if (SCMessageBoxWrapper.ShowMsgBoxWarningYesNo(string.Format("{0}は既に存在します。\n上書きしますか？", fileName), this.Text) == DialogResult.No) {
                        fCancel = true;
                    }
                }

                // Writes the checked name back so FileName and FilePath return exactly the name
                // that was compared.
                if (fCancel == false) {
                    this.textFileName.Text = fileName;
                }
            }

            return fCancel;
        }

        private void cboxFilter_SelectionChangeCommitted(object sender, System.EventArgs e) {
            // Raised only by user changes; with no node selected SetFileInfo just clears the list
            // and the name.
            SetFileInfo(this.tvFolders.SelectedNode, m_vcModeType.GetExtension(this.cboxFilter.SelectedIndex));
        }

        #region [ バージョン情報管理 ]
        private void lvFiles_SelectedIndexChanged(object sender, EventArgs e) {
            // Clearing the selection leaves the previous name and date in place.
            if (((this.lvFiles.SelectedItems != null) && (this.lvFiles.SelectedItems.Count > 0))) {
                this.textFileName.Text = this.lvFiles.SelectedItems[0].Text;
                // Sub-item 2 is the date column added by SetFileInfo; this is the value
                // FileLastWriteTime returns.
                m_FileLastWriteTime = this.lvFiles.SelectedItems[0].SubItems[2].Text;
            }
        }
        #endregion

        private void COpenPublicFolder_HelpButtonClicked(object sender, CancelEventArgs e) {
            // Only the two listed execute modes show help; any other mode does nothing here.
            switch (CCommon.GetExecuteMode()) {
                case CCommon.EExecuteApp.XDANAE: {
                        this.m_vcModeType.ShowHelp();
                        break;
                    }
                case CCommon.EExecuteApp.SVRMNGR: {
                        // On the server side the web-report link mode has its own help topic, and
                        // all other modes share one.
                        if (this.m_vcModeType.GetMode() == EMode.WEB_REPORT_LINK) {
                            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_WebRepo_Prop_PageSet_Link_Prop_select);
                        } else {
                            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Security_DataFilterProp_Open);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void Initialize(EMode eMode, string strPathPublicFolderInfo, DGetPublicDirInfoFile dgGetPublicDirInfoFile) {
            // Must run first, because every later step configures the designer's controls.
            this.InitializeComponent();

            // Each EMode value maps to its own mode class; values outside the enum fall back to
            // the source mode.
            switch (eMode) {
                case EMode.SOURCE:
                    this.m_vcModeType = new CSourceModeType();
                    break;
                case EMode.SOURCE_CSV_XDSF:
                    this.m_vcModeType = new CSourceCsvXdsfModeType();
                    break;
                case EMode.TEMPLATE:
                    this.m_vcModeType = new CTemplateModeType();
                    break;
                case EMode.SOURCE_WIZ:
                    this.m_vcModeType = new CSourceWizModeType();
                    break;
                case EMode.SOURCE_READADDFILE:
                    this.m_vcModeType = new CSourceReadAddFileModeType();
                    break;
                case EMode.WEB_REPORT_LINK:
                    this.m_vcModeType = new CWebReportLinkModeType();
                    break;
                case EMode.EXTERNAL:
                    this.m_vcModeType = new CExternalModeType();
                    break;
                case EMode.SAVE_SOURCE:
                    this.m_vcModeType = new CSaveSourceModeType();
                    break;
                default:
                    this.m_vcModeType = new CSourceModeType();
                    break;
            }

            // Only stored here; the file is read in the Load handler, not during construction.
            this.m_strPathPublicFolderInfo = strPathPublicFolderInfo;

            // フォーマット比較
            this.m_lvSorter = new CListViewComp();
            // These values are passed as they are to CListViewComp, which interprets them.
            int[] arrayComparerMode = new int[] { 0, 3, 2 };
            this.m_lvSorter.ComparerModes = arrayComparerMode;

            // 画像リスト
            this.m_imglstIcons = new ImageList();
            // グループ
            this.m_imglstIcons.Images.Add(Properties.Resources.C02_16px.ToString(), Properties.Resources.C02_16px);
            // 帳票
            this.m_imglstIcons.Images.Add(".dtmx", Properties.Resources.C95_16px);
            // データソース
            this.m_imglstIcons.Images.Add(".xdsf", Properties.Resources.C109_16px);

            // Kept only for the refresh button; the initial path was already obtained by the
            // constructor.
            this.m_dgGetPublicDirInfoFile = dgGetPublicDirInfoFile;

            // InitControl needs both the mode object and the image list, so it runs after they are
            // set.
            this.InitControl();
        }

        /// <summary>
        /// 部品を初期化
        /// </summary>
        private void InitControl() {
            // Button texts are reset in code; the open button text is then overridden by the mode.
            this.btnReflesh.Text = "更新";
            this.btnOpen.Text = "開く";
            this.btnCancel.Text = "キャンセル";

            // Title, refresh visibility, open text and name-box editability all come from the
            // mode; only save mode makes the name editable and relabels the button, and only the
            // link mode hides refresh.
            this.Text = this.m_vcModeType.GetTitleText();

            this.btnReflesh.Visible = this.m_vcModeType.GetRefleshVisible();
            this.btnOpen.Text = this.m_vcModeType.GetOpenBtnText();

            //  入力できないように設定
            this.textFileName.TabStop = false;
            this.textFileName.ReadOnly = this.m_vcModeType.GetFileNameReadOnly();

            this.textGroupID.TabStop = false;
            // The group ID and name boxes stay read-only in every mode and are hidden by the
            // designer.
            this.textGroupID.ReadOnly = true;

            this.textGroupName.TabStop = false;
            this.textGroupName.ReadOnly = true;

            // イメージリスト
            this.tvFolders.ImageList = this.m_imglstIcons;
            // Tree and list use the same image list instance, so icons added by SetIconImage are
            // available to both.
            this.lvFiles.SmallImageList = this.m_imglstIcons;


            // 詳細表示属性に変更
            this.lvFiles.HideSelection = false;
            // Details view with single, full-row selection is what SelectedItems[0] in the
            // selection handler relies on.
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.MultiSelect = false;
            this.lvFiles.View = View.Details;
            this.lvFiles.HeaderStyle = ColumnHeaderStyle.Clickable;

            // 詳細部分の見出しを追加する場合は、事前に全項目を削除してから追加する
            this.lvFiles.BeginUpdate();

            // Clear removes both items and columns, so the three columns added below are always
            // the only ones: name at 0, size at 1, date at 2.
            this.lvFiles.Clear();
            this.lvFiles.Columns.Add(new ColumnHeader());
            this.lvFiles.Columns[this.lvFiles.Columns.Count - 1].Text = "名前";
            this.lvFiles.Columns[this.lvFiles.Columns.Count - 1].Width = 150;

            this.lvFiles.Columns.Add(new ColumnHeader());
            this.lvFiles.Columns[this.lvFiles.Columns.Count - 1].Text = "サイズ";
            this.lvFiles.Columns[this.lvFiles.Columns.Count - 1].Width = 70;
            this.lvFiles.Columns[this.lvFiles.Columns.Count - 1].TextAlign = HorizontalAlignment.Right;

            this.lvFiles.Columns.Add(new ColumnHeader());
            this.lvFiles.Columns[this.lvFiles.Columns.Count - 1].Text = "更新日時";
            this.lvFiles.Columns[this.lvFiles.Columns.Count - 1].Width = 130;


            // 全項目追加完了を宣言
            this.lvFiles.EndUpdate();

            // Filter texts come from the mode; their order defines the indexes that GetExtension,
            // GetFilterIndex and GetFileFilter map for that mode.
            this.cboxFilter.Items.Clear();

            // DropDownList prevents free text, so the selected index always refers to one of the
            // mode's entries once one is chosen.
            this.cboxFilter.DropDownStyle = ComboBoxStyle.DropDownList;

            this.cboxFilter.Items.AddRange(this.m_vcModeType.GetFileFilterList());

            //  ドロップドウンのサイズを自動調整
            int nMaxWidth = this.cboxFilter.Width;
            // Widens the drop-down to the longest entry but never below the box's own width, e.g.
            // a 178-pixel box with a widest text of 240 pixels gets a 240-pixel drop-down.
            foreach (object item in this.cboxFilter.Items) {
                int nWidth = TextRenderer.MeasureText((string)item, this.cboxFilter.Font).Width;
                if (nMaxWidth < nWidth) {
                    nMaxWidth = nWidth;
                }
            }

            this.cboxFilter.DropDownWidth = nMaxWidth;

            // Every shown mode has at least one filter, so index 0 exists; it stays the starting
            // filter unless SetDefaultPath changes it.
            this.cboxFilter.SelectedIndex = 0;
        }

        /// <summary>
        /// PublicFolderInfoファイルを読み込む処理
        /// </summary>
        private bool LoadPublicFolderInfo(string strPathPublicFolderInfo) {
            // Returns false for a null path, leaving the current data untouched, or when reading
            // throws; the tree is not updated here.
            bool fResult = true;
            if (strPathPublicFolderInfo == null) {
                return false;
            }
            try {
                // Wait cursor while reading; the finally block restores the arrow even when
                // ReadXml fails.
                Cursor = Cursors.WaitCursor;


                // The fresh instance is assigned before ReadXml, so after a failed read the field
                // holds it rather than the earlier data.
                this.m_cPublicFolderXml = new CPublicFolderXml();
                this.m_cPublicFolderXml.ReadXml(strPathPublicFolderInfo);

            } catch (Exception ex) {
                // Errors are shown to the user and reported through the return value, not
                // rethrown.
                SCMessageBoxWrapper.ShowMsgBoxError(ex.Message, this.Text);
                fResult = false;
            } finally {
                Cursor = Cursors.Arrow;
            }

            return fResult;
        }

        /// <summary>
        /// データ情報構造体の情報をツリー表示に反映する
        /// </summary>
        private void ReflectControl(CPublicFolderXml cPublicFolderXml) {
            // Reconciles rather than rebuilds the top level, so nodes that still exist keep their
            // identity and children; the designer's sample nodes stay only when a group has the
            // same text.
            List<string> listGroupName = new List<string>();
            foreach (CPublicFolderXml.SFolderInfo sFolderInfo in cPublicFolderXml.PublicFolderInfo.Keys) {
                listGroupName.Add(sFolderInfo.GroupName);
            }

            // Counts down so removing a node never shifts one that has not been checked yet.
            for (int nIndex = tvFolders.Nodes.Count; 0 < nIndex; nIndex--) {
                // グループ情報にないディレクトリをツリー表示から削除する
                if (!listGroupName.Contains(tvFolders.Nodes[nIndex - 1].Text)) {
                    tvFolders.Nodes[nIndex - 1].Remove();
                }
            }

            // Adds one node per new group name; a name repeated in the data still yields a single
            // node.
            foreach (string strGroupName in listGroupName) {
                // 同一グループが無い場合は追加する
                Boolean fBreak = false;
                foreach (Object obj in tvFolders.Nodes) {
                    if (((TreeNode)obj).Text == strGroupName) {
                        fBreak = true;
                        break;
                    }
                }
                if (!fBreak) {
                    tvFolders.Nodes.Add(strGroupName);
                }
            }

            // Fills each group node from every key with that name; with two such keys the later
            // one's folder list decides which children remain, since each call removes children
            // missing from its own list.
            foreach (TreeNode cTreeNode in tvFolders.Nodes) {
                foreach (CPublicFolderXml.SFolderInfo sFolderInfo in cPublicFolderXml.PublicFolderInfo.Keys) {
                    if (cTreeNode.Text == sFolderInfo.GroupName) {
                        this.ReflectControl(cTreeNode, cPublicFolderXml.PublicFolderInfo[sFolderInfo]);
                    }
                }
            }

            // ノードのソートを行う
            tvFolders.Sort();
        }

        /// <summary>
        /// The same reconcile one level down, recursing per folder so the whole subtree mirrors
        /// FolderList; files never become tree nodes.
        /// </summary>
        private void ReflectControl(TreeNode cTreeNode, CPublicFolderXml.CItemMngr cItemMngr) {
            List<string> listFileName = new List<string>();
            foreach (CPublicFolderXml.CItemMngr itemMngr in cItemMngr.FolderList) {
                listFileName.Add(itemMngr.Name);
            }

            // Backward loop so removals do not skip unchecked children.
            for (int nIndex = cTreeNode.Nodes.Count; 0 < nIndex; nIndex--) {
                // ファイル情報にないディレクトリをツリー表示から削除する
                if (!listFileName.Contains(cTreeNode.Nodes[nIndex - 1].Text)) {
                    cTreeNode.Nodes[nIndex - 1].Remove();
                }
            }

            foreach (CPublicFolderXml.CItemMngr itemMngr in cItemMngr.FolderList) {
                //  同一ディレクトリが無い場合は追加する
                Boolean fBreak = false;
                TreeNode cNewNode = null;
                // Reuses an existing child with the same text so its subtree and any selection
                // inside it survive the reload.
                foreach (TreeNode cTreeNodeOld in cTreeNode.Nodes) {
                    if (cTreeNodeOld.Text == itemMngr.Name) {
                        fBreak = true;
                        cNewNode = cTreeNodeOld;
                        break;
                    }
                }
                if (!fBreak) {
                    cNewNode = cTreeNode.Nodes.Add(itemMngr.Name);
                }

                if (cNewNode != null) {
                    this.ReflectControl(cNewNode, itemMngr);
                }
            }
        }

        /// <summary>
        /// デフォルトパス・デフォルトファイル名の設定
        /// </summary>
        private void SetDefaultPath() {
            // The default file's lower-cased extension picks the filter first, e.g. "Book.XLSX"
            // gives ".xlsx" and index 4 in source mode, so the list built by the selection below
            // uses it; unknown extensions give 0 in every shown mode.
            if(!string.IsNullOrEmpty(this.m_strDefaultFileName)) {
                string strExtension = Path.GetExtension(this.m_strDefaultFileName).ToLower();
                this.cboxFilter.SelectedIndex = m_vcModeType.GetFilterIndex(strExtension);
            }

            // 最初にGroupであるツリーを選択する ADD 2013.02.06 期待動作 Group/Folder/でDefaultの指定があった場合にDefalutフォルダを選択させる
            string strGroupName = string.Empty;
            // A non-zero GroupID wins over the folder text; if the lookup leaves the name empty,
            // nothing is selected.
            if (this.GroupID != 0) {
                // 1) GroupID指定がある場合にGropuIDから判定する
                this.m_cPublicFolderXml.GetGroupName(GroupID, out strGroupName);
            } else if (!string.IsNullOrEmpty(this.m_strDefaultFolder)) {
                // 2) GroupID指定がない場合はDefaultFolder指定による判定をする
                int nIndex = this.m_strDefaultFolder.IndexOf('\\');
                // Takes the text before the first backslash, e.g. "SALES" from "SALES\営業会議"; with
                // no backslash, or one at index 0, the whole string is used.
                if (0 < nIndex) {
                    strGroupName = this.m_strDefaultFolder.Substring(0, nIndex);
                } else {
                    strGroupName = this.m_strDefaultFolder;
                }
            }
            
            //DefaultFolderの指定がある場合にForm_Loadで初期選択させる(2012.02.31 指定がない場合はとりあえず最初にGroupであるツリーを選択させる)
            if (!string.IsNullOrEmpty(strGroupName)) {
                // Tokens are the folder parts after the group, e.g. "DEV\仕様書\old" gives ["仕様書",
                // "old"]; with no backslash IndexOf is -1 and Substring(0) keeps the whole string
                // as the only token.
                List<string> strToken = new List<string>();
                string strDefaultFolder = m_strDefaultFolder ?? string.Empty;
                int nIndex = strDefaultFolder.IndexOf('\\');
                string strDefaulPath = strDefaultFolder.Substring(nIndex + 1);
                while (-1 != (nIndex = strDefaulPath.IndexOf('\\'))) {
                    strToken.Add(strDefaulPath.Substring(0, nIndex));
                    strDefaulPath = strDefaulPath.Substring(nIndex + 1);
                }
                // A last part without a trailing backslash is kept; an empty remainder adds
                // nothing.
                if (!string.IsNullOrEmpty(strDefaulPath)) {
                    strToken.Add(strDefaulPath);
                }

                // DefaultFolderがあった場合にはDefaulyFolderのパスを選択する
                TreeNode cTreeNode = null;
                // Group and folder names are matched case-insensitively through ToLower.
                foreach (TreeNode cGroupNode in tvFolders.Nodes) {
                    if (cGroupNode.Text.ToLower() == strGroupName.ToLower()) {
                        cTreeNode = cGroupNode;
                        break;
                    }
                }

                // Groupがあった場合にはTokenの持つフォルダーも探して
                // Defaultのフォルダーの存在が確認できた場合に
                // DefaultのパスをSelectする
                if (cTreeNode != null) {
                    // Descends one token at a time; a token with no matching child leaves the
                    // current node unchanged and the next token is looked up under it, so the
                    // selection ends at the deepest node reached.
                    foreach (string strPath in strToken) {
                        foreach (TreeNode cFolderNode in cTreeNode.Nodes) {
                            if (cFolderNode.Text.ToLower() == strPath.ToLower()) {
                                cTreeNode = cFolderNode;
                                break;
                            }
                        }
                    }
                    // Selecting raises AfterSelect, which fills lvFiles, so the file search below
                    // sees this folder's files under the filter chosen above.
                    tvFolders.SelectedNode = cTreeNode;

                    // ファイル選択が指定された場合はファイルの強調表示も行う
                    if (!string.IsNullOrEmpty(this.m_strDefaultFileName)) {
                        foreach (ListViewItem itemFile in this.lvFiles.Items) {
                            // Exact, case-sensitive comparison on the name column; selecting the
                            // item raises SelectedIndexChanged, which copies its name and date
                            // into the form.
                            if (itemFile.Text.CompareTo(this.m_strDefaultFileName) == 0) {
                                itemFile.Selected = true;
                                break;
                            }
                        }
                        // Scrolls the tree so the chosen node is visible; done only when a default
                        // file was given.
                        this.tvFolders.SelectedNode.EnsureVisible();
                    }
                }
            }
        }



        /// <summary>
        /// 指定したフォルダから情報を取得し、フォームに反映する
        /// </summary>
        /// <param name="cSelectNode">指定したフォルダ</param>
        /// <param name="listString">拡張子</param>
        private void SetFileInfo(TreeNode cSelectNode, List<string> listString) {
            // No folder: clear the name and the list and stop.
            if (cSelectNode == null) {
                this.textFileName.Text = string.Empty;

                this.lvFiles.BeginUpdate();
                this.lvFiles.Items.Clear();
                this.lvFiles.EndUpdate();
                return;
            }

            this.lvFiles.BeginUpdate();
            this.lvFiles.Items.Clear();

            // Builds the node's path root-first, as GetItemMngr takes it, e.g. ["SALES", "営業会議"].
            List<string> listSelectNode = new List<string>();
            listSelectNode.Add(cSelectNode.Text);
            for (TreeNode cTreeNode = cSelectNode.Parent; cTreeNode != null; cTreeNode = cTreeNode.Parent) {
                listSelectNode.Insert(0, cTreeNode.Text);
            }

            CPublicFolderXml.CItemMngr cItemMngr = null;
            ulong ulGroupID;
            // If the path is not found, the list stays empty and GroupID keeps its previous value.
            if (this.m_cPublicFolderXml.GetItemMngr(listSelectNode, out cItemMngr, out ulGroupID)) {
                // 現在選択されているフォルダのグループIDを保持する
                this.m_ulDefaultGroupID = ulGroupID;

                // データ情報から表示情報を登録
                foreach (CPublicFolderXml.SItemInfo itemInfo in cItemMngr.FileList) {
                    string strPath = "";
                    // Lower-cased so icon keys and filter matching ignore case; a name without an
                    // extension gives an empty string, which gets no icon lookup.
                    string strExtend = System.IO.Path.GetExtension(itemInfo.Name).ToLower();
                    // Icons are looked up once per extension through the system file association
                    // and cached in the image list.
                    if (!string.IsNullOrEmpty(strExtend) && !m_imglstIcons.Images.ContainsKey(strExtend)) {
                        if (CCommonFile.GetAssociation(strExtend, out strPath)) {
                            //  アイコンを取得
                            this.SetIconImage(strPath, strExtend);
                        }
                    }

                    // A list containing "*.*" shows every file; otherwise only files whose
                    // extension is in the list, e.g. [".xls", ".xlsx"] shows "Book.XLSX"; an empty
                    // list shows none.
                    if (!listString.Contains("*.*")) {
                        if (listString.Contains(strExtend)) {
                            // Sub-items are name, size, date and group ID; the date must stay at
                            // index 2 for lvFiles_SelectedIndexChanged.
                            ListViewItem cItem = new ListViewItem(new string[] { itemInfo.Name, ConvertByte2KByte(itemInfo.Size), itemInfo.LastDate, ulGroupID.ToString() });
                            this.lvFiles.Items.Add(cItem);
                            // The item's index is looked up to set its icon key; a key with no
                            // image leaves the item without an icon.
                            int nIndex = this.lvFiles.Items.IndexOf(cItem);
                            if (0 <= nIndex) {
                                this.lvFiles.Items[nIndex].ImageKey = strExtend;
                            }
                        }
                    } else {
                        // In the all-files branch only name, size and date are added.
                        ListViewItem cItem = new ListViewItem(new string[] { itemInfo.Name, ConvertByte2KByte(itemInfo.Size), itemInfo.LastDate });
                        this.lvFiles.Items.Add(cItem);
                        int nIndex = this.lvFiles.Items.IndexOf(cItem);
                        if (0 <= nIndex) {
                            this.lvFiles.Items[nIndex].ImageKey = strExtend;
                        }
                    }
                }
            }

            this.lvFiles.EndUpdate();
        }

        /// <summary>
        /// Byte=>KByteに変更します
        /// </summary>
        private string ConvertByte2KByte(string strByteSize) {
            // Integer division truncates: 0 gives "0KB", 500 gives "1KB", 1536 gives "1KB", and
            // 2,097,152 gives "2,048KB".
            ulong ulByteSize = CCommon.ConvertString2ulong(strByteSize, 0);
            if ((0 < ulByteSize) && (ulByteSize < 1024)) {
                return "1KB";
            } else {
                return string.Format("{0:#,##0}KB", ulByteSize / 1024);
            }
        }

        /// <summary>
        /// 指定したパスのアイコンを指定したキーに対応するように追加する
        /// </summary>
        /// <param name="strPathFile">ファイルパス</param>
        /// <param name="strKey">キー名</param>
        private void SetIconImage(string strPathFile, string strKey) {
            // Gets the file's icon through CCommonFile; a null icon or an already present key adds
            // nothing.
            Icon cIcon = CCommonFile.SHGetFileInfo(strPathFile, 1u);
            if (cIcon != null && !m_imglstIcons.Images.ContainsKey(strKey)) {
                m_imglstIcons.Images.Add(strKey, cIcon.ToBitmap());
            }
        }

        /// <summary>
        /// パブリック情報の更新
        /// </summary>
        public bool ReadPublicInfoFile() {
            // Reloads the data only; the tree is not touched until ReflectControl runs again.
            return LoadPublicFolderInfo(this.m_strPathPublicFolderInfo);

        }

        /// <summary>
        ///  ファイルフィルターを取得
        /// </summary>
        public CImportHelper.ESourceFileType GetFileFilter() {
            // Maps the current combo index through the mode, e.g. index 3 in source mode gives the
            // fixed-length type.
            return this.m_vcModeType.GetFileFilter(this.cboxFilter.SelectedIndex);
        }


        /// <summary>
        ///  ファイルフィルターを設定
        /// </summary>
        public void SetFileFilter(CImportHelper.ESourceFileType eSourceFileType) {
            // Maps a file type back to the mode's index and selects it; this does not rebuild the
            // file list.
            this.cboxFilter.SelectedIndex = this.m_vcModeType.GetFileFilterIndex(eSourceFileType);
        }

        #region クラスメソッド

        /// <summary>
        /// フォーム生成・表示・フォルダやファイル情報を取得しフォーム反映・フォーム消去を行う
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowDialog(EMode eMode, string strPath, out string strFolder, out string strFileName) {
            // Folder and name stay empty unless the result is OK.
            DialogResult dialogResult = DialogResult.None;
            strFolder = "";
            strFileName = "";

            // Results are read inside the using block, before the form is disposed.
            using (COpenPublicFolder form = new COpenPublicFolder(eMode, strPath)) {
                dialogResult = form.ShowDialog();
                if (dialogResult == DialogResult.OK) {
                    strFileName = form.FileName;
                    strFolder = form.Folder;
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// Seeds folder, file name and group ID before showing, since the Load handler reads them;
        /// on OK all three ref values and the group name are replaced, otherwise they keep the
        /// caller's values.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowDialog(EMode eMode, string strPathPublicFolderInfo, ref string strFolder, ref string strFileName, ref ulong ulGroupID, out string strGroupName) {
            DialogResult dialogResult = DialogResult.None;
            strGroupName = "";

            using (COpenPublicFolder form = new COpenPublicFolder(eMode, strPathPublicFolderInfo)) {
                form.DefaultFolder = strFolder;
                form.DefaultFileName = strFileName;
                form.GroupID = ulGroupID;

                dialogResult = form.ShowDialog();
                if (dialogResult == DialogResult.OK) {
                    strFileName = form.FileName;
                    strFolder = form.Folder;
                    ulGroupID = form.GroupID;
                    strGroupName = form.GroupName;
                }
            }

            return dialogResult;
        }
        #endregion

        #region ビュー
        /// <summary>
        /// Per-mode behaviour: each subclass fixes its filter list and keeps GetExtension,
        /// GetFilterIndex, GetFileFilter and GetFileFilterIndex in the same index order; the
        /// virtual members give a read-only open dialog with refresh shown.
        /// </summary>
        private abstract class VCModeType {
            /// <summary>
            /// モードを取得します
            /// </summary>
            public abstract EMode GetMode();

            /// <summary>
            /// タイトルバーの文字列
            /// </summary>
            public abstract string GetTitleText();

            /// <summary>
            /// ファイルフィルター
            /// </summary>
            public abstract string[] GetFileFilterList();

            /// <summary>
            /// 拡張子
            /// </summary>
            public abstract List<string> GetExtension(int nSelectedIndex);

            /// <summary>
            /// フィルターに一致するインデックス
            /// </summary>
            public abstract int GetFilterIndex(string strExtension);

            /// <summary>
            /// ファイルフィルターを取得
            /// </summary>
            public abstract CImportHelper.ESourceFileType GetFileFilter(int nSelectedIndex);

            /// <summary>
            /// ファイルフィルターの選択番号
            /// </summary>
            public abstract int GetFileFilterIndex(CImportHelper.ESourceFileType eSourceFileType);

            /// <summary>
            /// 再取得ボタン表示・非表示
            /// </summary>
            public virtual bool GetRefleshVisible() {
                return true;
            }

            /// <summary>
            /// オープンボタンテキスト
            /// </summary>
            public virtual string GetOpenBtnText() {
                return "開く";
            }


            /// <summary>
            /// ファイル名リードのみ
            /// </summary>
            public virtual bool GetFileNameReadOnly() {
                return true;
            }

            /// <summary>
            /// 指定したファイル名の存在チェックを行うか
            /// </summary>
            public virtual bool IsSaveType() {
                // Only save mode overrides this to true, which turns on the overwrite check in
                // IsCancelBySameName.
                return false;
            }

            /// <summary>
            /// ヘルプ表示
            /// </summary>
            public virtual void ShowHelp() {
                // Modes that do not override this share one client help topic.
                SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, 204);
            }
        }

        /// <summary>
        /// データを取得する場合のコントロールモード
        /// </summary>
        private class CSourceModeType : VCModeType {
            /// <summary>
            /// モードを取得します
            /// </summary>
            public override EMode GetMode() {
                return EMode.SOURCE;
            }

            /// <summary>
            /// タイトルバーの文字列
            /// </summary>
            public override string GetTitleText() {
                return "データファイルを開く";
            }

            /// <summary>
            /// ファイルフィルター
            /// </summary>
            public override string[] GetFileFilterList() {
                // Nine entries; indexes 0 to 8 here must line up with the cases of GetExtension
                // and GetFileFilter below.
                return new string[]{
                "オリジナルファイル(*.xdsf)",
                "カンマ区切りテキストファイル(*.csv)",
                "タブ区切りテキストファイル(*.txt)",
                "固定長テキストファイル(*.txt)",
                "Excelブックファイル(*.xls,*.xlsx)",
                "MS-Accessデータベース(*.mdb,*.accdb)",
                "抽出条件ファイル(*.ecox)",
                "カンマ区切りUFT-8テキストファイル(*.csv)",
                "すべてのファイル(*.*)"
                };
            }

            /// <summary>
            /// 拡張子
            /// </summary>
            public override List<string> GetExtension(int nSelectedIndex) {
                List<string> listString = new List<string>();
                // Indexes 2 and 3 both give .txt, and 1 and 7 both .csv, so each pair lists the
                // same files; any other index, including 8, lists all files.
                switch (nSelectedIndex) {
                    case 0:
                        listString.Add(".xdsf");
                        break;
                    case 1:
                        listString.Add(".csv");
                        break;
                    case 2:
                        listString.Add(".txt");
                        break;
                    case 3:
                        listString.Add(".txt");
                        break;
                    case 4:
                        listString.Add(".xls");
                        listString.Add(".xlsx");
                        break;
                    case 5:
                        listString.Add(".mdb");
                        listString.Add(".accdb");
                        break;
                    case 6:
                        listString.Add(".ecox");
                        break;
                    case 7:
                        listString.Add(".csv");
                        break;
                    default:
                        listString.Add("*.*");
                        break;
                }
                return listString;
            }

            /// <summary>
            /// フィルターに一致するインデックス
            /// </summary>
            public override int GetFilterIndex(string strExtension) {
                // Returns the first index for each extension, so ".txt" gives 2, not 3, and ".csv"
                // gives 1, not 7; unknown extensions give 0.
                int nIndex = 0;
                switch (strExtension) {
                    case ".xdsf":
                        nIndex = 0;
                        break;
                    case ".csv":
                        nIndex = 1;
                        break;
                    case ".txt":
                        nIndex = 2;
                        break;
                    case ".xls":
                    case ".xlsx":
                        nIndex = 4;
                        break;
                    case ".mdb":
                    case ".accdb":
                        nIndex = 5;
                        break;
                    case ".ecox":
                        nIndex = 6;
                        break;
                }
                return nIndex;
            }

            /// <summary>
            /// ファイルフィルターを取得
            /// </summary>
            public override CImportHelper.ESourceFileType GetFileFilter(int nSelectedIndex) {
                CImportHelper.ESourceFileType eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
                // Index 8 and any unmatched value keep the default type.
                switch (nSelectedIndex) {
                    case 0:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XDSF;
                        break;
                    case 1:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
                        break;
                    case 2:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_TABTXT;
                        break;
                    case 3:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_FIXEDFILE;
                        break;
                    case 4:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS;
                        break;
                    case 5:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_MDB;
                        break;
                    case 6:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_ECOX;
                        break;
                    case 7:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_UTF8_CSV;
                        break;
                }
                return eSourceFileType;
            }

            /// <summary>
            /// ファイルフィルターの選択番号
            /// </summary>
            public override int GetFileFilterIndex(CImportHelper.ESourceFileType eSourceFileType) {
                // The reverse map is taken from CReadSrcData.
                return CReadSrcData.ReadSourceFileType(eSourceFileType);
            }
        }

        /// <summary>
        /// データ(CSV/XDSFのみ)を取得する場合のコントロールモード
        /// </summary>
        private class CSourceCsvXdsfModeType : VCModeType {
            /// <summary>
            /// モードを取得します
            /// </summary>
            public override EMode GetMode() {
                return EMode.SOURCE_CSV_XDSF;
            }

            /// <summary>
            /// タイトルバーの文字列
            /// </summary>
            public override string GetTitleText() {
                return "データファイルを開く";
            }

            /// <summary>
            /// ファイルフィルター
            /// </summary>
            public override string[] GetFileFilterList() {
                // Three entries; index 2 lists all files.
                return new string[]{
                "オリジナルファイル(*.xdsf)",
                "カンマ区切りテキストファイル(*.csv)",
                "すべてのファイル(*.*)"
                };
            }

            /// <summary>
            /// 拡張子
            /// </summary>
            public override List<string> GetExtension(int nSelectedIndex) {
                List<string> listString = new List<string>();
                switch (nSelectedIndex) {
                    case 0:
                        listString.Add(".xdsf");
                        break;
                    case 1:
                        listString.Add(".csv");
                        break;
                    default:
                        listString.Add("*.*");
                        break;
                }
                return listString;
            }

            /// <summary>
            /// フィルターに一致するインデックス
            /// </summary>
            public override int GetFilterIndex(string strExtension) {
                int nIndex = 0;
                switch (strExtension) {
                    case ".xdsf":
                        nIndex = 0;
                        break;
                    case ".csv":
                        nIndex = 1;
                        break;
                }
                return nIndex;
            }

            /// <summary>
            /// ファイルフィルターを取得
            /// </summary>
            public override CImportHelper.ESourceFileType GetFileFilter(int nSelectedIndex) {
                CImportHelper.ESourceFileType eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
                switch (nSelectedIndex) {
                    case 0:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XDSF;
                        break;
                    case 1:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
                        break;
                }
                return eSourceFileType;
            }

            /// <summary>
            /// ファイルフィルターの選択番号
            /// </summary>
            public override int GetFileFilterIndex(CImportHelper.ESourceFileType eSourceFileType) {
                // Only CSV maps to 1; every other type, XDSF included, gives 0.
                int nIndex = 0;
                if (eSourceFileType == CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV) {
                    nIndex = 1;
                }
                return nIndex;
            }
        }

        /// <summary>
        /// テンプレートを取得する場合のコントロールモード
        /// </summary>
        private class CTemplateModeType : VCModeType {
            /// <summary>
            /// モードを取得します
            /// </summary>
            public override EMode GetMode() {
                return EMode.TEMPLATE;
            }

            /// <summary>
            /// タイトルバーの文字列
            /// </summary>
            public override string GetTitleText() {
                return "テンプレートファイルを開く";
            }

            /// <summary>
            /// ファイルフィルター
            /// </summary>
            public override string[] GetFileFilterList() {
                // A single filter; any index other than 0 would list all files.
                return new string[]{
                "テンプレートファイル(*.dtmx)"
                };
            }

            /// <summary>
            /// 拡張子
            /// </summary>
            public override List<string> GetExtension(int nSelectedIndex) {
                List<string> listString = new List<string>();
                if (nSelectedIndex == 0) {
                    listString.Add(".dtmx");
                } else {
                    listString.Add("*.*");
                }
                return listString;
            }

            /// <summary>
            /// フィルターに一致するインデックス
            /// </summary>
            public override int GetFilterIndex(string strExtension) {
                // Always 0, the only filter.
                return 0;
            }

            /// <summary>
            /// ファイルフィルターを取得
            /// </summary>
            public override CImportHelper.ESourceFileType GetFileFilter(int nSelectedIndex) {
                // Returns the XDSF type whatever the index.
                return CImportHelper.ESourceFileType.SRCFILE_TYPE_XDSF;
            }

            /// <summary>
            /// ファイルフィルターの選択番号
            /// </summary>
            public override int GetFileFilterIndex(CImportHelper.ESourceFileType eSourceFileType) {
                return 0;
            }
        }

        /// <summary>
        /// ソース読込ウィザード操作
        /// </summary>
        private class CSourceWizModeType : VCModeType {
            /// <summary>
            /// モードを取得します
            /// </summary>
            public override EMode GetMode() {
                return EMode.SOURCE_WIZ;
            }

            /// <summary>
            /// タイトルバーの文字列
            /// </summary>
            public override string GetTitleText() {
                return "データファイルを開く";
            }

            /// <summary>
            /// ファイルフィルター
            /// </summary>
            public override string[] GetFileFilterList() {
                // Four filters and no all-files entry, so indexes 0 to 3 are the valid ones.
                return new string[]{
                "カンマ区切りテキストファイル(*.csv)",
                "タブ区切りテキストファイル(*.txt)",
                "Excelブックファイル(*.xls,*.xlsx)",
                "MS-Accessデータベース(*.mdb,*.accdb)",
                };
            }

            /// <summary>
            /// 拡張子
            /// </summary>
            public override List<string> GetExtension(int nSelectedIndex) {
                List<string> listString = new List<string>();
                // Any other index returns an empty list, which SetFileInfo treats as matching no
                // file.
                switch (nSelectedIndex) {
                    case 0:
                        listString.Add(".csv");
                        break;
                    case 1:
                        listString.Add(".txt");
                        break;
                    case 2:
                        listString.Add(".xls");
                        listString.Add(".xlsx");
                        break;
                    case 3:
                        listString.Add(".mdb");
                        listString.Add(".accdb");
                        break;
                }
                return listString;
            }

            /// <summary>
            /// フィルターに一致するインデックス
            /// </summary>
            public override int GetFilterIndex(string strExtension) {
                // Always 0, so a default file's extension never changes the filter in this mode.
                return 0;
            }

            /// <summary>
            /// ファイルフィルターを取得
            /// </summary>
            public override CImportHelper.ESourceFileType GetFileFilter(int nSelectedIndex) {
                CImportHelper.ESourceFileType eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
                switch (nSelectedIndex) {
                    case 0:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
                        break;
                    case 1:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_TABTXT;
                        break;
                    case 2:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS;
                        break;
                    case 3:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_MDB;
                        break;
                }
                return eSourceFileType;
            }

            /// <summary>
            /// ファイルフィルターの選択番号
            /// </summary>
            public override int GetFileFilterIndex(CImportHelper.ESourceFileType eSourceFileType) {
                // CSV and any unmatched type give 0.
                int nIndex = 0;
                switch (eSourceFileType) {
                    case CImportHelper.ESourceFileType.SRCFILE_TYPE_TABTXT:
                        nIndex = 1;
                        break;
                    case CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS:
                        nIndex = 2;
                        break;
                    case CImportHelper.ESourceFileType.SRCFILE_TYPE_MDB:
                        nIndex = 3;
                        break;
                }
                return nIndex;
            }
        }

        /// <summary>
        /// ソース読込(追加ファイル)
        /// </summary>
        private class CSourceReadAddFileModeType : VCModeType {
            /// <summary>
            /// モードを取得します
            /// </summary>
            public override EMode GetMode() {
                return EMode.SOURCE_READADDFILE;
            }

            /// <summary>
            /// タイトルバーの文字列
            /// </summary>
            public override string GetTitleText() {
                return "データファイルを開く";
            }

            /// <summary>
            /// ファイルフィルター
            /// </summary>
            public override string[] GetFileFilterList() {
                // The source list without its XDSF entry, so every index is one lower than in
                // CSourceModeType.
                return new string[]{
                "カンマ区切りテキストファイル(*.csv)",
                "タブ区切りテキストファイル(*.txt)",
                "固定長テキストファイル(*.txt)",
                "Excelブックファイル(*.xls,*.xlsx)",
                "MS-Accessデータベース(*.mdb,*.accdb)",
                "抽出条件ファイル(*.ecox)",
                "カンマ区切りUTF-8テキストファイル(*.csv)",
                "すべてのファイル(*.*)"
                };
            }

            /// <summary>
            /// 拡張子
            /// </summary>
            public override List<string> GetExtension(int nSelectedIndex) {
                List<string> listString = new List<string>();
                switch (nSelectedIndex) {
                    case 0:
                        listString.Add(".csv");
                        break;
                    case 1:
                        listString.Add(".txt");
                        break;
                    case 2:
                        listString.Add(".txt");
                        break;
                    case 3:
                        listString.Add(".xls");
                        listString.Add(".xlsx");
                        break;
                    case 4:
                        listString.Add(".mdb");
                        listString.Add(".accdb");
                        break;
                    case 5:
                        listString.Add(".ecox");
                        break;
                    case 6:
                        listString.Add(".csv");
                        break;
                    default:
                        listString.Add("*.*");
                        break;
                }
                return listString;
            }

            /// <summary>
            /// フィルターに一致するインデックス
            /// </summary>
            public override int GetFilterIndex(string strExtension) {
                int nIndex = 0;
                // ".txt" gives 1, not the fixed-length 2, and ".csv" gives 0, not 6; unknown
                // extensions give 0.
                switch (strExtension) {
                    case ".csv":
                        nIndex = 0;
                        break;
                    case ".txt":
                        nIndex = 1;
                        break;
                    case ".xls":
                    case ".xlsx":
                        nIndex = 3;
                        break;
                    case ".mdb":
                    case ".accdb":
                        nIndex = 4;
                        break;
                    case ".ecox":
                        nIndex = 5;
                        break;
                }
                return nIndex;
            }

            /// <summary>
            /// ファイルフィルターを取得
            /// </summary>
            public override CImportHelper.ESourceFileType GetFileFilter(int nSelectedIndex) {
                CImportHelper.ESourceFileType eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
                switch (nSelectedIndex) {
                    case 0:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
                        break;
                    case 1:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_TABTXT;
                        break;
                    case 2:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_FIXEDFILE;
                        break;
                    case 3:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS;
                        break;
                    case 4:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_MDB;
                        break;
                    case 5:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_ECOX;
                        break;
                    case 6:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_UTF8_CSV;
                        break;
                }
                return eSourceFileType;
            }

            /// <summary>
            /// ファイルフィルターの選択番号
            /// </summary>
            public override int GetFileFilterIndex(CImportHelper.ESourceFileType eSourceFileType) {
                // The reverse map comes from the add-file variant in CReadSrcData.
                return CReadSrcData.ReadSourceFileTypeForReadAddFile(eSourceFileType);
            }
        }

        /// <summary>
        /// WEB帳票リンク
        /// </summary>
        private class CWebReportLinkModeType : VCModeType {
            /// <summary>
            /// モードを取得します
            /// </summary>
            public override EMode GetMode() {
                return EMode.WEB_REPORT_LINK;
            }

            /// <summary>
            /// 再取得ボタン表示・非表示
            /// </summary>
            public override bool GetRefleshVisible() {
                // Hides the refresh button in this mode.
                return false;
            }

            /// <summary>
            /// タイトルバーの文字列
            /// </summary>
            public override string GetTitleText() {
                return "リンクを選択";
            }

            /// <summary>
            /// ファイルフィルター
            /// </summary>
            public override string[] GetFileFilterList() {
                // Three filters with no all-files entry.
                return new string[] { 
                    "Excelブックファイル(*.xls,*.xlsx)",
                    "PDFファイル(*.pdf)",
                    "HTMLファイル(*.html,*.htm)" 
                };
            }

            /// <summary>
            /// 拡張子
            /// </summary>
            public override List<string> GetExtension(int nSelectedIndex) {
                List<string> listString = new List<string>();
                // Unmatched indexes give an empty list, so no file is listed.
                switch (nSelectedIndex) {
                    case 0:
                        listString.Add(".xls");
                        listString.Add(".xlsx");
                        break;
                    case 1:
                        listString.Add(".pdf");
                        break;
                    case 2:
                        listString.Add(".html");
                        listString.Add(".htm");
                        break;
                }
                return listString;
            }

            /// <summary>
            /// フィルターに一致するインデックス
            /// </summary>
            public override int GetFilterIndex(string strExtension) {
                // Unknown extensions give 0, the Excel filter.
                int nIndex = 0;
                switch (strExtension) {
                    case ".xls":
                    case ".xlsx":
                        nIndex = 0;
                        break;
                    case ".pdf":
                        nIndex = 1;
                        break;
                    case ".html":
                    case ".htm":
                        nIndex = 2;
                        break;
                }
                return nIndex;
            }

            /// <summary>
            /// ファイルフィルターを取得
            /// </summary>
            public override CImportHelper.ESourceFileType GetFileFilter(int nSelectedIndex) {
                CImportHelper.ESourceFileType eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
                switch (nSelectedIndex) {
                    case 0:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS;
                        break;
                    case 1:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_PDF;
                        break;
                    case 2:
                        eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_HTML;
                        break;
                }
                return eSourceFileType;
            }

            /// <summary>
            /// ファイルフィルターの選択番号
            /// </summary>
            public override int GetFileFilterIndex(CImportHelper.ESourceFileType eSourceFileType) {
                int nIndex = 0;
                switch (eSourceFileType) {
                    case CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS:
                        nIndex = 0;
                        break;
                    case CImportHelper.ESourceFileType.SRCFILE_TYPE_PDF:
                        nIndex = 1;
                        break;
                    case CImportHelper.ESourceFileType.SRCFILE_TYPE_HTML:
                        nIndex = 2;
                        break;
                }
                return nIndex;
            }
        }

        /// <summary>
        /// 取込モードの場合のコントロールモード
        /// </summary>
        private class CExternalModeType : VCModeType {
            /// <summary>
            /// モードを取得します
            /// </summary>
            public override EMode GetMode() {
                return EMode.EXTERNAL;
            }

            /// <summary>
            /// タイトルバーの文字列
            /// </summary>
            public override string GetTitleText() {
                return "開く";
            }

            /// <summary>
            /// ファイルフィルター
            /// </summary>
            public override string[] GetFileFilterList() {
                return new string[]{
                "カンマ区切りテキストファイル(*.csv)",
                "すべてのファイル(*.*)"
                };
            }

            /// <summary>
            /// 拡張子
            /// </summary>
            public override List<string> GetExtension(int nSelectedIndex) {
                List<string> listString = new List<string>();
                // Index 0 is CSV; any other index lists all files.
                if (nSelectedIndex == 0) {
                    listString.Add(".csv");
                } else {
                    listString.Add("*.*");
                }
                return listString;
            }

            /// <summary>
            /// フィルターに一致するインデックス
            /// </summary>
            public override int GetFilterIndex(string strExtension) {
                // Both paths leave 0, so every extension gives 0.
                int nIndex = 0;
                if (strExtension == ".csv") {
                    nIndex = 0;
                }
                return nIndex;
            }

            /// <summary>
            /// ファイルフィルターを取得
            /// </summary>
            public override CImportHelper.ESourceFileType GetFileFilter(int nSelectedIndex) {
                CImportHelper.ESourceFileType eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
                if (nSelectedIndex == 0) {
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
                }
                return eSourceFileType;
            }

            /// <summary>
            /// ファイルフィルターの選択番号
            /// </summary>
            public override int GetFileFilterIndex(CImportHelper.ESourceFileType eSourceFileType) {
                // Returns 0 for every type.
                int nIndex = 0;
                if (eSourceFileType == CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV) {
                    nIndex = 0;
                }
                return nIndex;
            }
        }

        /// <summary>
        /// 帳票の保存
        /// </summary>
        private class CSaveSourceModeType : VCModeType {
            /// <summary>
            /// モードを取得します
            /// </summary>
            public override EMode GetMode() {
                return EMode.SAVE_SOURCE;
            }


            /// <summary>
            /// オープンボタンテキスト
            /// </summary>
            public override string GetOpenBtnText() {
                // Relabels the open button; together with the editable name box this turns the
                // dialog into a save dialog.
                return "保存";
            }

            /// <summary>
            /// ファイル名リードのみ
            /// </summary>
            public override bool GetFileNameReadOnly() {
                // Lets the user type a new name, which IsCancelBySameName then checks against the
                // listed files.
                return false;
            }

            /// <summary>
            /// 指定したファイル名の存在チェックを行うか
            /// </summary>
            public override bool IsSaveType() {
                // Turns on the overwrite check.
                return true;
            }

            /// <summary>
            /// タイトルバーの文字列
            /// </summary>
            public override string GetTitleText() {
                return "保存";
            }

            /// <summary>
            /// ファイルフィルター
            /// </summary>
            public override string[] GetFileFilterList() {
                // A single all-files filter, so every file is listed and no extension is appended
                // to typed names.
                return new string[]{
                "すべてのファイル(*.*)"
                };
            }

            /// <summary>
            /// 拡張子
            /// </summary>
            public override List<string> GetExtension(int nSelectedIndex) {
                List<string> listString = new List<string>();
                // Both branches give "*.*".
                if (nSelectedIndex == 0) {
                    listString.Add("*.*");
                } else {
                    listString.Add("*.*");
                }
                return listString;
            }

            /// <summary>
            /// フィルターに一致するインデックス
            /// </summary>
            public override int GetFilterIndex(string strExtension) {
                return 0;
            }

            /// <summary>
            /// ファイルフィルターを取得
            /// </summary>
            public override CImportHelper.ESourceFileType GetFileFilter(int nSelectedIndex) {
                return CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
            }

            /// <summary>
            /// ファイルフィルターの選択番号
            /// </summary>
            public override int GetFileFilterIndex(CImportHelper.ESourceFileType eSourceFileType) {
                return 0;
            }

            /// <summary>
            /// ヘルプ表示
            /// </summary>
            public override void ShowHelp() {
                // Uses its own client help context instead of the base one.
                SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, 607);
            }
        }

        #endregion

        #region 列挙型

        /// <summary>
        /// メインフォームモード
        /// </summary>
        public enum EMode {
            /// <summary>
            /// Initialize maps each value to one mode class; values outside the enum fall back to
            /// SOURCE.
            /// </summary>
            SOURCE,// データ取得
            SOURCE_CSV_XDSF,// データ取得(CSV/XDSFのみ)
            TEMPLATE, // テンプレート取得
            SOURCE_WIZ, // データ読込み改
            SOURCE_READADDFILE, //ソース追加読込み改
            WEB_REPORT_LINK,// WEB帳票リンク機能
            EXTERNAL, // データ取り込み
            SAVE_SOURCE, //帳票保存
        };


        /// <summary>
        /// 表示モード
        /// </summary>
        public enum ETempleteFileType {
            /// <summary>
            /// The explicit -1 makes TEMPLATE 0 and ALL 1.
            /// </summary>
            DEFAULT = -1,// デフォルト(EMode.TEMPLATE となる)
            TEMPLATE, //テンプレートファイルのみ
            ALL, // テンプレートファイル以外のすべて
        };

        /// <summary>
        /// データチェック情報
        /// </summary>
        public enum EItemType {
            /// <summary>
            /// Values run from 0 to 2 in declaration order.
            /// </summary>
            GROUP, //グループ
            FOLDER, //フォルダ
            FILE, //ファイル
        }
        #endregion
    }
}
