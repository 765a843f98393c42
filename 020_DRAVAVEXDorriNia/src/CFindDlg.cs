/*
 * Implements a modal search dialog over an in-memory dictionary of job items keyed by ulong ID.
 * The constructor stores the shared dictionary, tree root, icons and callbacks, sorts job names
 * into filter and auto-filter lists, and then InitControl fills the target-kind combo box and
 * builds the result grid's columns. Clicking Find copies the keyword, target kind and match
 * options into a find-option struct, runs CDneSvrMngrFind over the dictionary and adds one grid
 * row per filter or auto-filter hit, tagging each row with its job ID. A property-button click or
 * a row double-click reads that tag back, opens the property dialog in update mode and refreshes
 * the row's name on OK.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// The dialog does not own the dictionary, tree node or image list it receives; property edits
    /// made through it act on the caller's shared objects.
    /// </summary>
    public class CFindDlg : Form
    {
        /// <summary>
        /// Comparer that the list view's column-click handler points at the clicked column before
        /// re-sorting.
        /// </summary>
        private CListViewComp m_cLvSorter = new CListViewComp();
        /// <summary>
        /// Counts left-button downs and ups on the list view since the last reset, so a
        /// double-click can be told apart from one that began with another button.
        /// </summary>
        private int m_nCountMouseLeftButtonClicked;
        /// <summary>
        /// Replaced by the caller's instance in the full constructor; the parameterless constructor
        /// keeps this fresh one.
        /// </summary>
        private COptionInfo m_OptionInfo = new COptionInfo();
        /// <summary>
        /// Shared job table searched by Find and read by ID when rows are built or refreshed; null
        /// when the parameterless constructor is used.
        /// </summary>
        private Dictionary<ulong, CJobInfo> m_dictJobInfo;
        private TreeNode m_TopNode;
        private ImageList m_imgIcons;
        private CLogClient m_LogClient;
        private CDneSvrDataMngr m_dneSvrDataMngr;
        private COpenPublicFolder.DGetPublicDirInfoFile m_dgGetPublicDirInfoFile;
        private CNarrowCndTmpDefDlg.DConvertVirPathIntoPhyPath m_dgConvertVirPathIntoPhyPath;
        /// <summary>
        /// Names of every CFilterInfo and CAutoFilterInfo job, collected once at construction and
        /// handed to each property dialog opened from here.
        /// </summary>
        private List<string> m_listFilterNames;
        private List<string> m_listAutoFilterNames;

        private System.ComponentModel.IContainer components;
        private ListView listViewFindItems;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Panel panelTarget;
        private GroupBox groupBoxSecurityOption;
        private CheckBox chkboxCompleate;
        private CheckBox chkboxDistinctionUpperLowerLetters;
        private Panel panelKeyword;
        private Button btnFindExecute;
        private ComboBox comboBoxTargetKind;
        private Label labelTarget;
        private Label labelKeyword;
        public TextBox textBoxKeyword;
        private Button btnClose;
        private CCustomDataGridView dgvFindItems;
        private StatusStrip statusStrip;
        private Panel panelMain;
        private ToolStripStatusLabel tsslHitCount;

        #region Enums

        /// <summary>
        /// Grid column positions; these must match the order in which InitControl adds columns,
        /// because widths, read-only flags and name refreshes index the grid by these values.
        /// </summary>
        private enum EDgvColIndex
        {
            ICON,
            ID,
            NAME,
            TYPE,
            LOCATION,
            PROPERTY
        }

        #endregion
        public CFindDlg()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because it fills controls that InitializeComponent
            // creates.
            InitControl(default(CJobInfo.EFuncKind));
        }
        public CFindDlg(CJobInfo.EFuncKind eDefaultFuncKind, Dictionary<ulong, CJobInfo> dictJobInfo, TreeNode TopNode, ImageList imgIcons, COptionInfo OptionInfo, CLogClient LogClient, CDneSvrDataMngr dneSvrDataMngr, COpenPublicFolder.DGetPublicDirInfoFile dgGetPublicDirInfoFile, CNarrowCndTmpDefDlg.DConvertVirPathIntoPhyPath dgConvertVirPathIntoPhyPath)
        {
            this.InitializeComponent();
            this.m_dictJobInfo = dictJobInfo;
            this.m_TopNode = TopNode;
            this.m_imgIcons = imgIcons;
            this.m_OptionInfo = OptionInfo;
            this.m_LogClient = LogClient;
            this.m_dneSvrDataMngr = dneSvrDataMngr;
            this.m_dgGetPublicDirInfoFile = dgGetPublicDirInfoFile;
            this.m_dgConvertVirPathIntoPhyPath = dgConvertVirPathIntoPhyPath;
            m_listFilterNames = new List<string>();
            m_listAutoFilterNames = new List<string>();
            // Classifies by runtime type rather than FuncKind, so a job of any other type is left
            // out of both name lists.
            foreach (CJobInfo ji in dictJobInfo.Values)
            {
                if(ji is CFilterInfo)
                    m_listFilterNames.Add(ji.Name);
                else if (ji is CAutoFilterInfo)
                    m_listAutoFilterNames.Add(ji.Name);

            }
            InitControl(eDefaultFuncKind);
        }
        #region Events

        private void CFindDlg_Load(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnFindExecute_Click(object sender, EventArgs e)
        {
            // Clears the previous status text and rows first, so a search that fails or finds
            // nothing leaves an empty grid.
            tsslHitCount.Text = "";
            dgvFindItems.Rows.Clear();
            CDneSvrMngrFind dneSvrMngrFind = new CDneSvrMngrFind(m_dictJobInfo);
            SCDneDataMngrCommon.stFindDlgOption stFind;
            stFind = new SCDneDataMngrCommon.stFindDlgOption();
            
            stFind.AddKeyword(textBoxKeyword.Text);
            // Reads the kind from the selected combo item, which InitControl filled with
            // CComboBoxFuncKind objects.
            stFind.FuncKind = ((CComboBoxFuncKind)comboBoxTargetKind.Items[comboBoxTargetKind.SelectedIndex]).FuncKind;
            stFind.OptionOfSearch = this.chkboxCompleate.Checked ? SCDneDataMngrCommon.EOptionOfSearch.COMPLEATE : SCDneDataMngrCommon.EOptionOfSearch.PARTIAL;
            stFind.DistinctionUpperLowerLetters = this.chkboxDistinctionUpperLowerLetters.Checked;
            List<ulong> listID = new List<ulong>();

            // 本当はこのダイアログではなくCDneSvrMngrクラスを操作したかった
            // 非同期処理中にこのメソッドが呼ばれると CFindDlg のほうでコケるため
            // ここでは CFindDlg.m_dictJobInfo に対して検索を実行する。
            if (dneSvrMngrFind.Find(stFind, listID))
            {
                // The count shown is every ID Find returned, while the loop below adds rows only
                // for filter and auto-filter jobs.
                if (listID.Count > 0)
                {
                    tsslHitCount.Text = string.Format("{0}件見つかりました。", listID.Count);
                }
                else
                {
                    tsslHitCount.Text = "検索条件に一致するデータは見つかりませんでした。";
                }

                for (int i = 0; i < listID.Count; i++)
                {
                    // Only FILTER and AUTOFILTER jobs get rows; for example, if Find returns three
                    // IDs and one is another kind, the status reads three but the grid shows two
                    // rows.
                    if (SCDneSvrMngrCommon.GetItem(listID[i], m_dictJobInfo).FuncKind == CJobInfo.EFuncKind.FILTER ||
                        SCDneSvrMngrCommon.GetItem(listID[i], m_dictJobInfo).FuncKind == CJobInfo.EFuncKind.AUTOFILTER)
                    {
                        CJobInfo jiTmp = SCDneSvrMngrCommon.GetItem(listID[i], m_dictJobInfo);
                        if (jiTmp != null)
                        {
                            AddItem(jiTmp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hands the clicked column index to the shared comparer and re-sorts the list view by it.
        /// </summary>
        private void listViewFindItems_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            this.m_cLvSorter.ColumnIndex = e.Column;
            this.listViewFindItems.ListViewItemSorter = this.m_cLvSorter;
            this.listViewFindItems.Sort();
        }

        private void listViewFindItems_MouseDown(object sender, MouseEventArgs e)
        {
            // A down press and an up release each add one, and any other button resets the count
            // to zero.
            if (e.Button == MouseButtons.Left)
            {
                this.m_nCountMouseLeftButtonClicked++;
            }
            else
            {
                this.m_nCountMouseLeftButtonClicked = 0;
            }
        }

        private void listViewFindItems_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.m_nCountMouseLeftButtonClicked++;
            }
            else
            {
                this.m_nCountMouseLeftButtonClicked = 0;
            }
        }

        private void listViewFindItems_DoubleClick(object sender, EventArgs e)
        {
            // During a left double-click the events run down, up, down, then DoubleClick, so the
            // count reaches 3 here; a press with another button in between resets it and the
            // dialog does not open.
            if (this.m_nCountMouseLeftButtonClicked >= 3)
            {
                // The item's Tag is read as the job ID whose properties are edited.
                ulong ulJobID = (ulong)this.listViewFindItems.SelectedItems[0].Tag;
                CJobInfo JobInfo = SCDneSvrMngrCommon.GetItem(ulJobID, m_dictJobInfo);

                SCDneDataMngrCommon.stFindDlgOption stFind;
                stFind = new SCDneDataMngrCommon.stFindDlgOption();
                stFind.OptionOfSearch = this.chkboxCompleate.Checked ? SCDneDataMngrCommon.EOptionOfSearch.COMPLEATE : SCDneDataMngrCommon.EOptionOfSearch.PARTIAL;
                stFind.DistinctionUpperLowerLetters = this.chkboxDistinctionUpperLowerLetters.Checked;

                // On OK, the item's text is refreshed because the property dialog may have renamed
                // the job.
                if (DialogResult.OK == SCDneSvrMngrCommon.ShowPropertyDlg(this, JobInfo, CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE, true, m_TopNode, m_dictJobInfo, m_OptionInfo, m_LogClient, stFind, m_dneSvrDataMngr, m_TopNode, m_imgIcons, m_listFilterNames, m_listAutoFilterNames, m_dgGetPublicDirInfoFile, m_dgConvertVirPathIntoPhyPath))
                {
                    this.listViewFindItems.SelectedItems[0].Text = JobInfo.Name;
                }
            }
            // Resets after every double-click so the next one has to count its clicks again.
            this.m_nCountMouseLeftButtonClicked = 0;
        }

        private void dgvFindItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row was clicked, which has no job behind it.
            if (e.RowIndex >= 0)
            {
                DataGridView dgvTmp = (DataGridView)sender;

                // Reacts only to the property button column, which InitControl marks with the
                // "columnProp" tag.
                if (dgvTmp.Columns[e.ColumnIndex] is DataGridViewButtonColumn &&
                    (string)dgvTmp.Columns[e.ColumnIndex].Tag == "columnProp")
                {
                    if (DialogResult.OK == ShowPropertyDlg((ulong)dgvTmp.Rows[e.RowIndex].Tag))
                    {
                        // The row's Tag holds the job ID set by AddItem; the name cell is re-read
                        // from the dictionary so a rename made in the dialog shows at once.
                        dgvTmp.Rows[e.RowIndex].Cells[(int)EDgvColIndex.NAME].Value = m_dictJobInfo[(ulong)dgvTmp.Rows[e.RowIndex].Tag].Name;
                    }
                }
            }
        }

        /// <summary>
        /// A double-click anywhere in a data row opens the same property dialog as the row's
        /// button.
        /// </summary>
        private void dgvFindItems_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridView dgvTmp = (DataGridView)sender;
                // Checks the property column by its fixed index rather than the clicked column, so
                // any cell of the row qualifies.
                if (dgvTmp.Columns[(int)EDgvColIndex.PROPERTY] is DataGridViewButtonColumn &&
                    (string)dgvTmp.Columns[(int)EDgvColIndex.PROPERTY].Tag == "columnProp")
                {
                    if (DialogResult.OK == ShowPropertyDlg((ulong)dgvTmp.Rows[e.RowIndex].Tag))
                    {
                        dgvTmp.Rows[e.RowIndex].Cells[(int)EDgvColIndex.NAME].Value = m_dictJobInfo[(ulong)dgvTmp.Rows[e.RowIndex].Tag].Name;
                    }
                }
            }
        }
        #endregion

        #region Method
        private void InitControl(CJobInfo.EFuncKind eFuncKind)
        {
            // The drop-down height counts every enum value, including INVALID, which is not added
            // to the list.
            comboBoxTargetKind.MaxDropDownItems = Enum.GetValues(typeof(CJobInfo.EFuncKind)).Length;
            comboBoxTargetKind.Items.Clear();

            foreach (CJobInfo.EFuncKind eFuncKindTmp in Enum.GetValues(typeof(CJobInfo.EFuncKind)))
            {
                if (eFuncKindTmp != CJobInfo.EFuncKind.INVALID)
                {
                    // Each entry's text comes from the enum's type converter, so it shows what
                    // that converter returns for the value.
                    CComboBoxFuncKind item = new CComboBoxFuncKind(
                        TypeDescriptor.GetConverter(eFuncKindTmp).ConvertToString(eFuncKindTmp), eFuncKindTmp, true);
                    comboBoxTargetKind.DisplayMember = item.DisplayMember;
                    comboBoxTargetKind.Items.Add(item);
                }
            }

            // Must run after the items are added, since it selects by position in the item list.
            SetComboBoxItem(eFuncKind);

            // The designer-built list view stays hidden; the grid fills the panel and takes over
            // showing results.
            listViewFindItems.Visible = false;
            dgvFindItems.Dock = DockStyle.Fill;
            dgvFindItems.RowHeadersVisible = false;
            dgvFindItems.AllowUserToResizeRows = false;
            dgvFindItems.AllowUserToAddRows = false;
            dgvFindItems.MultiSelect = false;
            dgvFindItems.ReadOnly = true;
            dgvFindItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvFindItems.RowTemplate.Height = 23;
            dgvFindItems.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvFindItems.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            //アイコン列
            DataGridViewImageColumn imgColumn = new DataGridViewImageColumn();
            imgColumn.Name = "";
            imgColumn.HeaderText = "";
            dgvFindItems.Columns.Add(imgColumn);

            // Columns 1 to 4 (ID, NAME, TYPE, LOCATION) are added in the order EDgvColIndex
            // expects.
            dgvFindItems.AddColumn_TypeNumber("管理ID", CImportHelper.CELLDATA_MAXLEN);
            dgvFindItems.AddColumn_TypeString("名称", CImportHelper.CELLDATA_MAXLEN);
            dgvFindItems.AddColumn_TypeString("種類", CImportHelper.CELLDATA_MAXLEN);
            dgvFindItems.AddColumn_TypeString("場所", CImportHelper.CELLDATA_MAXLEN);

            //ウィンドウ表示ボタン列
            DataGridViewButtonColumn btnColumn = new DataGridViewButtonColumn();
            btnColumn.Name = "";
            btnColumn.Tag = "columnProp";
            btnColumn.UseColumnTextForButtonValue = true;
            btnColumn.Text = "プロパティ...";
            dgvFindItems.Columns.Add(btnColumn);
            // A filler column after PROPERTY; it has no EDgvColIndex entry, so the width and
            // read-only settings below leave it alone.
            dgvFindItems.AddColumn_BlankAdjust();

            dgvFindItems.Columns[(int)EDgvColIndex.ICON].Width = 30;
            dgvFindItems.Columns[(int)EDgvColIndex.ID].Width =  60;
            dgvFindItems.Columns[(int)EDgvColIndex.NAME].Width = 150;
            dgvFindItems.Columns[(int)EDgvColIndex.TYPE].Width = 100;
            dgvFindItems.Columns[(int)EDgvColIndex.LOCATION].Width = 300;
            dgvFindItems.Columns[(int)EDgvColIndex.PROPERTY].Width = 70;

            //セル操作不可
            dgvFindItems.Columns[(int)EDgvColIndex.ICON].ReadOnly = true;
            dgvFindItems.Columns[(int)EDgvColIndex.ID].ReadOnly = true;
            dgvFindItems.Columns[(int)EDgvColIndex.NAME].ReadOnly = true;
            dgvFindItems.Columns[(int)EDgvColIndex.TYPE].ReadOnly = true;
            dgvFindItems.Columns[(int)EDgvColIndex.LOCATION].ReadOnly = true;
            dgvFindItems.Columns[(int)EDgvColIndex.PROPERTY].ReadOnly = true;
        }

        /// <summary>
        /// INVALID selects the first item; any other kind selects the first item with a matching
        /// FuncKind, and if none matches the selection is left unchanged.
        /// </summary>
        private void SetComboBoxItem(CJobInfo.EFuncKind eFuncKind)
        {
            if (eFuncKind == CJobInfo.EFuncKind.INVALID)
            {
                comboBoxTargetKind.SelectedIndex = 0;
            }
            else
            {
                int iIndex = 0;
                foreach (CComboBoxFuncKind item in comboBoxTargetKind.Items)
                {
                    if (eFuncKind == item.FuncKind)
                    {
                        comboBoxTargetKind.SelectedIndex = iIndex;
                        break;
                    }
                    iIndex++;
                }
            }
        }

        /// <summary>
        /// Appends one grid row for a job, with values in ICON, ID, NAME, TYPE, LOCATION order; the
        /// PROPERTY button gets its text from the column.
        /// </summary>
        private void AddItem(CJobInfo JobInfo)
        {
            if (JobInfo != null)
            {
                string strImageKey = string.Empty;
                // Filter jobs get their icon key from SCDneSvrMngrCommon, and auto-filter jobs get
                // the fixed TV_AUTOFILTER_ITEM key.
                if (JobInfo.FuncKind == CJobInfo.EFuncKind.FILTER)
                {
                    strImageKey = SCDneSvrMngrCommon.GetFuncIconImageKey(JobInfo);
                }
                else if (JobInfo.FuncKind == CJobInfo.EFuncKind.AUTOFILTER)
                {
                    if (JobInfo.FuncKind == CJobInfo.EFuncKind.AUTOFILTER)
                    {
                        strImageKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_AUTOFILTER_ITEM, typeof(CJobInfo.EImageListIndex));
                    }
                    else
                    {
                        strImageKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_AUTOFILTER_ITEM, typeof(CJobInfo.EImageListIndex));
                    }
                }

                int iIndex = dgvFindItems.Rows.Add(
                    new object[]
                    {
                        m_imgIcons.Images[strImageKey],
                        JobInfo.JobID.ToString(),
                        JobInfo.Name,
                        TypeDescriptor.GetConverter(JobInfo.FuncKind).ConvertToString(JobInfo.FuncKind),
                        GetFullPath(JobInfo.ParentFolder)
                    });
                if (iIndex >= 0)
                {
                    // The job ID is stored on the row because the click handlers read it back from
                    // the row to find the job.
                    dgvFindItems.Rows[iIndex].Tag = JobInfo.JobID;
                }
            }
        }


        /// <summary>
        /// Removes the root node's text and one following separator character from the start of a
        /// path; for example, with root "Jobs", "Jobs\A\B" becomes "A\B".
        /// </summary>
        private string GetFullPath(string strFullPath)
        {
            // Null or empty input returns an empty string.
            string strPath = "";

            if (!string.IsNullOrEmpty(strFullPath))
            {
                if (strFullPath.IndexOf(m_TopNode.Text) == 0)
                {
                    // Math.Min keeps Remove within the string when the path is just the root name;
                    // for "Jobs" it removes 4 characters and returns "".
                    strPath = strFullPath.Remove(0, Math.Min(m_TopNode.Text.Length + 1, strFullPath.Length));
                }
                else
                {
                    // Paths that do not start with the root's text are returned unchanged.
                    strPath = strFullPath;
                }
            }
            return strPath;
        }
        /// <summary>
        /// Opens the property dialog in update mode for one job, passing the current match options;
        /// used by both grid handlers.
        /// </summary>
        private System.Windows.Forms.DialogResult ShowPropertyDlg(ulong ulJobID)
        {
            SCDneDataMngrCommon.stFindDlgOption stFind = new SCDneDataMngrCommon.stFindDlgOption();
            stFind.OptionOfSearch = this.chkboxCompleate.Checked ? SCDneDataMngrCommon.EOptionOfSearch.COMPLEATE : SCDneDataMngrCommon.EOptionOfSearch.PARTIAL;
            stFind.DistinctionUpperLowerLetters = this.chkboxDistinctionUpperLowerLetters.Checked;

                // Passes false in the position where the list-view double-click handler passes
                // true.
                return SCDneSvrMngrCommon.ShowPropertyDlg(this, SCDneSvrMngrCommon.GetItem(ulJobID, m_dictJobInfo), CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE, false, m_TopNode, m_dictJobInfo, m_OptionInfo, m_LogClient, stFind, m_dneSvrDataMngr, m_TopNode, m_imgIcons, m_listFilterNames, m_listAutoFilterNames, m_dgGetPublicDirInfoFile, m_dgConvertVirPathIntoPhyPath);
        }

        #endregion

        private void CFindDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Opens the help topic for this search dialog when the title-bar help button is
            // pressed.
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_SearchTarget);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both a list view and a grid inside panelMain; InitControl then hides the list
        /// view and sets the grid up to show results.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.listViewFindItems = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.panelTarget = new Panel();
            this.panelMain = new Panel();
            this.dgvFindItems = new CCustomDataGridView();
            this.statusStrip = new StatusStrip();
            this.tsslHitCount = new ToolStripStatusLabel();
            this.panelKeyword = new Panel();
            this.groupBoxSecurityOption = new GroupBox();
            this.chkboxCompleate = new CheckBox();
            this.chkboxDistinctionUpperLowerLetters = new CheckBox();
            this.btnFindExecute = new Button();
            this.comboBoxTargetKind = new ComboBox();
            this.labelTarget = new Label();
            this.labelKeyword = new Label();
            this.textBoxKeyword = new TextBox();
            this.btnClose = new Button();
            this.panelTarget.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFindItems)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.panelKeyword.SuspendLayout();
            this.groupBoxSecurityOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewFindItems
            // 
            this.listViewFindItems.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewFindItems.FullRowSelect = true;
            this.listViewFindItems.Location = new Point(0, 0);
            this.listViewFindItems.MultiSelect = false;
            this.listViewFindItems.Name = "listViewFindItems";
            this.listViewFindItems.Size = new Size(592, 114);
            this.listViewFindItems.TabIndex = 1;
            this.listViewFindItems.UseCompatibleStateImageBehavior = false;
            this.listViewFindItems.View = View.Details;
            this.listViewFindItems.ColumnClick += new ColumnClickEventHandler(this.listViewFindItems_ColumnClick);
            this.listViewFindItems.DoubleClick += new EventHandler(this.listViewFindItems_DoubleClick);
            this.listViewFindItems.MouseDown += new MouseEventHandler(this.listViewFindItems_MouseDown);
            this.listViewFindItems.MouseUp += new MouseEventHandler(this.listViewFindItems_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ジョブ名";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "検索アイテム";
            this.columnHeader2.Width = 200;
            // 
            // panelTarget
            // 
            this.panelTarget.Controls.Add(this.panelMain);
            this.panelTarget.Controls.Add(this.statusStrip);
            this.panelTarget.Controls.Add(this.panelKeyword);
            this.panelTarget.Controls.Add(this.btnClose);
            this.panelTarget.Dock = DockStyle.Fill;
            this.panelTarget.Location = new Point(0, 0);
            this.panelTarget.Name = "panelTarget";
            this.panelTarget.Size = new Size(744, 462);
            this.panelTarget.TabIndex = 1;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.dgvFindItems);
            this.panelMain.Controls.Add(this.listViewFindItems);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 150);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(744, 290);
            this.panelMain.TabIndex = 5;
            // 
            // dgvFindItems
            // 
            this.dgvFindItems.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvFindItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFindItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFindItems.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvFindItems.Location = new Point(0, 0);
            this.dgvFindItems.Name = "dgvFindItems";
            this.dgvFindItems.RowTemplate.Height = 21;
            this.dgvFindItems.ShowEditingIcon = false;
            this.dgvFindItems.Size = new Size(560, 104);
            this.dgvFindItems.TabIndex = 3;
            this.dgvFindItems.CellContentClick += new DataGridViewCellEventHandler(this.dgvFindItems_CellContentClick);
            this.dgvFindItems.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvFindItems_CellMouseDoubleClick);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.tsslHitCount});
            this.statusStrip.Location = new Point(0, 440);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(744, 22);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = "statusStrip1";
            // 
            // tsslHitCount
            // 
            this.tsslHitCount.BorderStyle = Border3DStyle.Sunken;
            this.tsslHitCount.Name = "tsslHitCount";
            this.tsslHitCount.Size = new Size(0, 17);
            // 
            // panelKeyword
            // 
            this.panelKeyword.Controls.Add(this.groupBoxSecurityOption);
            this.panelKeyword.Controls.Add(this.btnFindExecute);
            this.panelKeyword.Controls.Add(this.comboBoxTargetKind);
            this.panelKeyword.Controls.Add(this.labelTarget);
            this.panelKeyword.Controls.Add(this.labelKeyword);
            this.panelKeyword.Controls.Add(this.textBoxKeyword);
            this.panelKeyword.Dock = DockStyle.Top;
            this.panelKeyword.Location = new Point(0, 0);
            this.panelKeyword.Name = "panelKeyword";
            this.panelKeyword.Size = new Size(744, 150);
            this.panelKeyword.TabIndex = 0;
            // 
            // groupBoxSecurityOption
            // 
            this.groupBoxSecurityOption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxSecurityOption.Controls.Add(this.chkboxCompleate);
            this.groupBoxSecurityOption.Controls.Add(this.chkboxDistinctionUpperLowerLetters);
            this.groupBoxSecurityOption.Location = new Point(10, 66);
            this.groupBoxSecurityOption.Name = "groupBoxSecurityOption";
            this.groupBoxSecurityOption.Size = new Size(722, 75);
            this.groupBoxSecurityOption.TabIndex = 5;
            this.groupBoxSecurityOption.TabStop = false;
            this.groupBoxSecurityOption.Text = "オプション";
            // 
            // chkboxCompleate
            // 
            this.chkboxCompleate.AutoSize = true;
            this.chkboxCompleate.Location = new Point(10, 20);
            this.chkboxCompleate.Name = "chkboxCompleate";
            this.chkboxCompleate.Size = new Size(260, 19);
            this.chkboxCompleate.TabIndex = 1;
            this.chkboxCompleate.Text = "検索文字列と完全に一致するものだけを検索する";
            this.chkboxCompleate.UseVisualStyleBackColor = true;
            // 
            // chkboxDistinctionUpperLowerLetters
            // 
            this.chkboxDistinctionUpperLowerLetters.AutoSize = true;
            this.chkboxDistinctionUpperLowerLetters.Location = new Point(10, 42);
            this.chkboxDistinctionUpperLowerLetters.Name = "chkboxDistinctionUpperLowerLetters";
            this.chkboxDistinctionUpperLowerLetters.Size = new Size(155, 19);
            this.chkboxDistinctionUpperLowerLetters.TabIndex = 0;
            this.chkboxDistinctionUpperLowerLetters.Text = "大文字/小文字を区別する";
            this.chkboxDistinctionUpperLowerLetters.UseVisualStyleBackColor = true;
            // 
            // btnFindExecute
            // 
            this.btnFindExecute.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFindExecute.Location = new Point(650, 12);
            this.btnFindExecute.Name = "btnFindExecute";
            this.btnFindExecute.RightToLeft = RightToLeft.Yes;
            this.btnFindExecute.Size = new Size(82, 23);
            this.btnFindExecute.TabIndex = 2;
            this.btnFindExecute.Text = "検索";
            this.btnFindExecute.UseVisualStyleBackColor = true;
            this.btnFindExecute.Click += new EventHandler(this.btnFindExecute_Click);
            // 
            // comboBoxTargetKind
            // 
            this.comboBoxTargetKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTargetKind.FormattingEnabled = true;
            this.comboBoxTargetKind.Location = new Point(128, 40);
            this.comboBoxTargetKind.Name = "comboBoxTargetKind";
            this.comboBoxTargetKind.Size = new Size(186, 23);
            this.comboBoxTargetKind.TabIndex = 4;
            // 
            // labelTarget
            // 
            this.labelTarget.AutoSize = true;
            this.labelTarget.Location = new Point(49, 43);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.Size = new Size(67, 15);
            this.labelTarget.TabIndex = 3;
            this.labelTarget.Text = "検索対象：";
            // 
            // labelKeyword
            // 
            this.labelKeyword.AutoSize = true;
            this.labelKeyword.Location = new Point(18, 15);
            this.labelKeyword.Name = "labelKeyword";
            this.labelKeyword.Size = new Size(98, 15);
            this.labelKeyword.TabIndex = 0;
            this.labelKeyword.Text = "検索する文字列：";
            // 
            // textBoxKeyword
            // 
            this.textBoxKeyword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxKeyword.Location = new Point(128, 12);
            this.textBoxKeyword.Name = "textBoxKeyword";
            this.textBoxKeyword.Size = new Size(512, 23);
            this.textBoxKeyword.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(448, 241);
            this.btnClose.Name = "btnClose";
            this.btnClose.RightToLeft = RightToLeft.Yes;
            this.btnClose.Size = new Size(82, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // CFindDlg
            // 
            this.AcceptButton = this.btnFindExecute;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(744, 462);
            this.Controls.Add(this.panelTarget);
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFindDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "検索";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CFindDlg_HelpButtonClicked);
            this.Load += new EventHandler(this.CFindDlg_Load);
            this.panelTarget.ResumeLayout(false);
            this.panelTarget.PerformLayout();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFindItems)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelKeyword.ResumeLayout(false);
            this.panelKeyword.PerformLayout();
            this.groupBoxSecurityOption.ResumeLayout(false);
            this.groupBoxSecurityOption.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
