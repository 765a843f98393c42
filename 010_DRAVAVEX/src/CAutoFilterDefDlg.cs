/*
 * Edits one table filter in a dialog: its name, comment and disable switch, the data files and
 * web-button jobs it targets, and per-item filter data, while owning a native CAutoFilter that
 * WriteAutoFilterFile flushes and writes out and Dispose frees. Callers are expected to fill the
 * lookup tables (filter names, job infos) through the setters before the target lists, because
 * adding a target reads them. Each target grid row is paired by index with entries in parallel
 * lists (file info, icon and key for data files; job ID for jobs), and the add, edit and delete
 * paths update grid and lists together. The first readable target added while the item grid is
 * empty triggers ReadItemAndData, and the test run uses the selected row of whichever tab is
 * active. Boolean flags switch grid event handlers off while the code itself changes cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace DRAVAVEX.DorriNia
{
	public partial class CAutoFilterDefDlg : Form
	{
        /// <summary>
        /// Designer controls, all created and laid out by InitializeComponent; the grids' painting,
        /// selection and edit events and the buttons' Click events are hooked there, so renaming a
        /// handler must be matched in that method.
        /// </summary>
        private TabControl tcTarget;
        private TabPage tpDataFile;
        private Button btnDeleteDataFile;
        private Button btnAddDataFile;
        private Button btnEditDataFile;
        private CCustomDataGridView dgvTargetDataFile;
        private DataGridViewTextBoxColumn clmnGroup;
        private DataGridViewTextBoxColumn clmnDataFilePath;
        private DataGridViewTextBoxColumn clmnNarrowCndTmpName;
        private TabPage tpJob;
        private Button btnDeleteJob;
        private Button btnAddJob;
        private Button btnEditJob;
        private CCustomDataGridView dgvTargetJob;
        private DataGridViewTextBoxColumn clmnJobName;
        private DataGridViewTextBoxColumn clmnJobSrcDataFile;
        private Label lblTarget;
        private Label lblAutoFilter;
        private CheckBox chkEffective;
        private CCustomTextBox txtComment;
        private CCustomTextBox txtName;
        private Label lblComment;
        private Label lblName;
        private Panel pnlAutoFilter;
        private Button btnDeleteData;
        private Button btnRead;
        private CCustomDataGridView dgvAutoFilterData;
        private DataGridViewTextBoxColumn clmnDataNo;
        private DataGridViewTextBoxColumn clmnData;
        private CheckBox chkAutoFilter;
        private CCustomDataGridView dgvItem;
        private DataGridViewTextBoxColumn clmnNo;
        private DataGridViewTextBoxColumn clmnItemName;
        private DataGridViewTextBoxColumn clmnAutoFilterFlg;
        private Button btnExecute;
        private Button btnOK;
        private Button btnCancel;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel slblCreate;
        private ToolStripStatusLabel slblUpdate;
        private IContainer components;
        private ContextMenuStrip ctxtAutoFilterData;
        private ToolStripMenuItem tsmDelete;

        private static string STR_RES_ROOT = "dneFilter.Res.Resources";
        private static string STR_RES_EXECUTE = "k26_16px";
        private static string STR_RES_DELETE = "k30_16px";
        private static string STR_RES_ERROR = "k100_16px";
		/// <summary>
		/// Row cap shared by the data-file and job grids: each append checks it after adding and
		/// each delete handler checks it after removing, so the add buttons go off at 256 rows and
		/// come back on at 255.
		/// </summary>
		private static int TARGET_MAXCNT = 256;
        /// <summary>
        /// Upper bound on filter-data rows; AddRowOfAutoFilterDataGridView stops adding once
        /// RowCount reaches 10000.
        /// </summary>
        private static int AUTOFILTERDATA_MAXCNT = 10000;
        /// <summary>
        /// Row heights before scaling; each is passed through CCommon.CalcDpiPixel when a row is
        /// made, so the designer's RowTemplate height of 21 is overridden for rows built by this
        /// code.
        /// </summary>
        private static int TARGET_DATAGRIDVIEW_ROW_HEIGHT = 20;
        private static int ITEM_DATAGRIDVIEW_ROW_HEIGHT = 20;
        private static int AUTOFILTERDATA_DATAGRIDVIEW_ROW_HEIGHT = 20;
        /// <summary>
        /// Side of the box drawn for locked checkbox cells in dgvAutoFilterData_CellPainting; the
        /// box is centred in the cell from this size.
        /// </summary>
        private static int DISABLE_CHECKBOX_SIZE = 13;
        private static int GRP_CHKBOX_COL_WIDTH = 50;
		/// <summary>
		/// Index of the first checkbox column in dgvAutoFilterData; columns 0 and 1 are the
		/// designer's number and data columns. Every loop over checkbox columns starts here, and
		/// the cell at this index is cast to DataGridViewCheckBoxCell when rows are built, so a
		/// column of another type at this position would make that cast throw.
		/// </summary>
		private static int ADMINISTRATORS_COL_INDEX = 2;
        /// <summary>
        /// Fixed positions of the unregistered-data and empty-data rows in the filter-data grid;
        /// the delete button stays off whenever either of them is among the selected rows.
        /// </summary>
        private static int UNKNOWNDATA_ROW_INDEX = 0;
        private static int EMPTYDATA_ROW_INDEX = 1;
        /// <summary>
        /// Text drawn in the top-left header cell of both target grids, where row -1 and column -1
        /// meet.
        /// </summary>
        public static string STR_CLM_ROWHEADER = "No.";
        public static string STR_DATA_ON = "ON";
        public static string STR_DATA_HYPHEN = "-";
        public static string STR_UNKNOWNDATA = "未登録データ";
        public static string STR_EMPTYDATA = "空値データ";

        /// <summary>
        /// Tree node and image list are passed unchanged to each CJobSelDlg that the job buttons
        /// open.
        /// </summary>
        private TreeNode m_tnJobNode;
        private ImageList m_imageList;
        private CLogClient m_pLogClient;
        private string m_pstrTmpDirPath;
        /// <summary>
        /// Native filter owned by this form. WriteAutoFilterFile calls through it, and DtorCore
        /// destroys and frees it on both Dispose paths, leaving it null; a call through it after
        /// that dereferences null.
        /// </summary>
        private unsafe CAutoFilter* m_pAutoFilter;
        /// <summary>
        /// The setters below fill these fields with new collection objects built from the caller's,
        /// so adding or removing keys later on either side does not affect the other; the inner
        /// lists and SJobInfo objects are still the same instances.
        /// </summary>
        private List<string> m_pUsedNames;
        private Dictionary<string, List<CNarrowCndTmpDefDlg.STargetDataFile>> m_pUsedDataFileLists;
        private Dictionary<string, List<string>> m_pUsedDataFileKeyLists;
        /// <summary>
        /// Maps a data-file path string to the filter name shown in the third data-file column; the
        /// lookup uses the exact path stored in the target entry.
        /// </summary>
        private Dictionary<string, string> m_pFilterNameList;
        private Dictionary<string, List<ulong>> m_pUsedJobIDLists;
        /// <summary>
        /// Decides which job IDs can be targets: ChangeTargetJobInfo accepts only IDs that are keys
        /// here, and ShowJobSelDlg offers these keys to the job picker.
        /// </summary>
        private Dictionary<ulong, SJobInfo> m_pJobInfoList;
        /// <summary>
        /// User names by ID, passed to CAutoFilterExecDlg for each test run.
        /// </summary>
        private Dictionary<ulong, string> m_pUserNameList;
        private Dictionary<ulong, string> m_pGroupNameList;
        private Dictionary<ulong, List<ulong>> m_pGroupIDList;
        private int m_nLastExtFilterIndex;
        private int m_nTargetRowIndex;
        /// <summary>
        /// Image drawn in place of the file icon for data-file rows whose fFileExist flag is false.
        /// </summary>
        private Image m_imgError;
        /// <summary>
        /// For data-file targets, row i of dgvTargetDataFile is described by entry i of the info,
        /// icon and key lists; the paint handler indexes the first two by row and the delete
        /// handler removes the same index from all three.
        /// </summary>
        private List<CNarrowCndTmpDefDlg.STargetDataFile> m_pTargetDataFileInfos;
        private List<Icon> m_pTargetDataFileIcons;
        private List<string> m_pTargetDataFileKeys;
        /// <summary>
        /// Job IDs paired by index with the rows of dgvTargetJob; edit and delete use the grid's
        /// row index directly on this list.
        /// </summary>
        private List<ulong> m_pTargetJobIDs;
        /// <summary>
        /// Creates the file-type icons and takes them back through DestroyIconObject; each icon in
        /// m_pTargetDataFileIcons is returned here before its slot is overwritten or removed, and
        /// the manager itself is disposed in Dispose.
        /// </summary>
        private CIconMngr m_pIconMngr;
        private COpenPublicFolder.DGetPublicDirInfoFile m_dgGetPublicDirInfoFile;
        /// <summary>
        /// Turns a public virtual path plus group ID into a physical path; GetDataFileOfTestExec
        /// needs it to be set and falls back to the public path when it reports failure.
        /// </summary>
        private CNarrowCndTmpDefDlg.DConvertVirPathIntoPhyPath m_dgConvertVirPathIntoPhyPath;
        /// <summary>
        /// Gates for the grid event handlers: code that writes cells sets a flag to false and
        /// restores the saved value in finally, and the handler guarded by that flag does nothing
        /// while it is false.
        /// </summary>
        private bool m_fExecCellValChangeEvent;
        private bool m_fExecCellEndEditEvent;
        private bool m_fExecCurrentCellChangeEvent;
        /// <summary>
        /// A cell waiting to become the current cell of dgvAutoFilterData; the next CellPainting of
        /// that grid applies it once and clears it.
        /// </summary>
        private DataGridViewCell m_pCurrentCell;
        /// <summary>
        /// Files the form deletes when disposed with disposing true; nothing happens to them on the
        /// finalizer path.
        /// </summary>
        private List<string> m_plstPurgeFiles;
        private int m_nTargetTabIndex;
		
        /// <summary>
        /// Name and source data file of one job as shown in the job grid; the source file is also
        /// what the test run and the automatic item read open.
        /// </summary>
        public class SJobInfo
        {
            public string strName;
            public string strDataFile;

            public SJobInfo()
            {
                strName = null;
                strDataFile = null;
            }
        }

        /// <summary>
        /// Reads and writes the name box directly, with no trimming or checks; the box itself
        /// limits input to 100 characters.
        /// </summary>
        public string AutoFilterName
        {
            get
            {
                return txtName.Text;
            }
            set
            {
                txtName.Text = value;
            }
        }
        /// <summary>
        /// Same pass-through for the multiline comment box, which is limited to 500 characters.
        /// </summary>
        public string AutoFilterComment
        {
            get
            {
                return txtComment.Text;
            }
            set
            {
                txtComment.Text = value;
            }
        }
        public bool AutoFilterEffective
        {
            get
            {
                // The checkbox is labelled as a "disable" switch, so the effective flag is the
                // inverse of its checked state.
                return !chkEffective.Checked;
            }
            set
            {
                // Stored inverted: an effective filter leaves the "disable" box unchecked.
                chkEffective.Checked = !value;
            }
        }
        /// <summary>
        /// Write-only; the text is shown in the status bar as given, so the caller does any date
        /// formatting.
        /// </summary>
        public string CreateDateTime
        {
            set
            {
                slblCreate.Text = value;
            }
        }
        public string UpdateDateTime
        {
            set
            {
                slblUpdate.Text = value;
            }
        }
        /// <summary>
        /// Copies the list; a null value makes the List constructor throw ArgumentNullException,
        /// and the same holds for the dictionary setters below.
        /// </summary>
        public List<string> UsedAutoFilterNames
        {
            set
            {
                this.m_pUsedNames = new List<string>(value);
            }
        }
        public Dictionary<string, string> FilterNameList
        {
            set
            {
                this.m_pFilterNameList = new Dictionary<string, string>(value);
            }
        }
        public Dictionary<string, List<ulong>> UsedJobIDLists
        {
            set
            {
                this.m_pUsedJobIDLists = new Dictionary<string, List<ulong>>(value);
            }
        }
        public Dictionary<ulong, SJobInfo> JobInfoList
        {
            set
            {
                this.m_pJobInfoList = new Dictionary<ulong, SJobInfo>(value);
            }
        }
        /// <summary>
        /// The getter returns null only when m_pTargetDataFileInfos is null; otherwise it builds a
        /// new list whose entries go through the copy constructor one by one.
        /// </summary>
        public List<CNarrowCndTmpDefDlg.STargetDataFile> TargetDataFileList
        {
            get
            {
                List<CNarrowCndTmpDefDlg.STargetDataFile> lstTargetDataFile = null;
                List<CNarrowCndTmpDefDlg.STargetDataFile> lstOrgDataFile = m_pTargetDataFileInfos;
                if (lstOrgDataFile != null)
                {
                    // ディープコピー
                    lstTargetDataFile = new List<CNarrowCndTmpDefDlg.STargetDataFile>(lstOrgDataFile);
                    for (int nIndex = 0; nIndex < lstTargetDataFile.Count; nIndex++)
                    {
                        lstTargetDataFile[nIndex] = new CNarrowCndTmpDefDlg.STargetDataFile(lstTargetDataFile[nIndex]);
                    }
                }
                return lstTargetDataFile;
            }
            set
            {
                // The setter clears first and then appends each entry through
                // ChangeTargetDataFileInfo(-1, ...), so each entry gets an icon lookup, a key and
                // a grid row as a user add would. The row cap only turns the add button off, so
                // all entries are added even past 256.
                ClearTargetDataFileInfo();

                if (value != null)
                {
                    for (int nIndex = 0; nIndex < value.Count; ++nIndex)
                    {
                        ChangeTargetDataFileInfo(-1, value[nIndex]);
                    }
                }
            }
        }
        /// <summary>
        /// Returns a new list of the IDs, or null when the internal list is null; the IDs are ulong
        /// values, so changes to the result never reach the dialog.
        /// </summary>
        public List<ulong> TargetJobIDList
        {
            get
            {
                List<ulong> lstJobID = null;
                List<ulong> lstOrgJobID = m_pTargetJobIDs;
                if (lstOrgJobID != null)
                {
                    // ディープコピー
                    lstJobID = new List<ulong>(lstOrgJobID);
                }
                return lstJobID;
            }
            set
            {
                // JobInfoList must be set before this setter: ChangeTargetJobInfo drops any ID
                // that is not a key of m_pJobInfoList, so those IDs would be lost without an
                // error.
                ClearTargetJobInfo();

                if (value != null)
                {
                    for (int nIndex = 0; nIndex < value.Count; ++nIndex)
                    {
                        ChangeTargetJobInfo(-1, value[nIndex]);
                    }
                }
            }
        }

        /// <summary>
        /// With disposing true, managed parts (designer components, purge files, icon manager, the
        /// dgvItem selection hook) are released before the native filter; with disposing false only
        /// the native filter is freed. In both cases base.Dispose runs in finally, so the form is
        /// torn down even if cleanup throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
	        if ( disposing )
	        {
		        try
		        {
			        // components is nulled after disposal so a second call skips it.
			        var icons = this.components;
			        if (icons != null)
			        {
				        icons.Dispose();
				        this.components = null;
			        }
			        // Purge files that cannot be deleted because of an IOException are skipped
			        // silently; any other exception ends cleanup early, but base.Dispose still
			        // runs.
			        foreach (var strPurgeFile in this.m_plstPurgeFiles)
			        {
				        try
				        {
					        // File.Delete does not throw for a path that does not exist, so a
					        // purge file that is already gone is passed over without an exception.
					        System.IO.File.Delete(strPurgeFile);
				        }
				        catch (System.IO.IOException)
				        {
				        }
			        }
			        // A List<Icon> is not IDisposable, so this cast gives null and the icons
			        // themselves are not disposed here.
			        IDisposable disposable = this.m_pTargetDataFileIcons as IDisposable;
			        if (disposable != null)
			        {
				        disposable.Dispose();
			        }
			        this.m_pTargetDataFileIcons = null;
			        // The manager is disposed after the icon list has been dropped, and then
			        // nulled, so a second Dispose finds null and skips it.
			        var imgMngr = this.m_pIconMngr;
			        if (imgMngr != null)
			        {
				        imgMngr.Dispose();
			        }
			        this.m_pIconMngr = null;
			        // The grid's own Dispose clears its selection (Mono), whose handler reads the filter freed below.
			        this.dgvItem.SelectionChanged -= new System.EventHandler(this.dgvItem_SelectionChanged);
			        // The native filter is freed on both paths, so the finalizer path releases it
			        // as well.
			        this.DtorCore();
		        }
		        finally
		        {
			        base.Dispose(true);
		        }
	        }
	        else
	        {
		        try
		        {
			        this.DtorCore();
		        }
		        finally
		        {
			        base.Dispose(false);
		        }
	        }
        }

        /// <summary>
        /// Runs the native destructor and then frees the object, and nulls the pointer so a second
        /// Dispose does nothing.
        /// </summary>
        private unsafe void DtorCore()
        {
            CAutoFilter* pCAutoFilter = m_pAutoFilter;
            if (pCAutoFilter != null)
            {
                pCAutoFilter->dtor();
                CAutoFilter.Delete(pCAutoFilter);
            }
            m_pAutoFilter = default(CAutoFilter*);
            // Stops the form from being collected before the native cleanup above has finished.
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Designer layout at 96 DPI with AutoScaleMode.Dpi, so sizes and positions scale with the
        /// display. Layout of each container is suspended until all children are added, and
        /// BeginInit/EndInit bracket each grid's column setup. OK and Cancel close a modal showing
        /// through their DialogResult alone, with no Click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tcTarget = new System.Windows.Forms.TabControl();
            this.tpDataFile = new System.Windows.Forms.TabPage();
            this.btnDeleteDataFile = new System.Windows.Forms.Button();
            this.btnAddDataFile = new System.Windows.Forms.Button();
            this.btnEditDataFile = new System.Windows.Forms.Button();
            this.dgvTargetDataFile = new DRAVAVEX.DorriNia.CCustomDataGridView();
            this.clmnGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmnDataFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmnNarrowCndTmpName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpJob = new System.Windows.Forms.TabPage();
            this.btnDeleteJob = new System.Windows.Forms.Button();
            this.btnAddJob = new System.Windows.Forms.Button();
            this.btnEditJob = new System.Windows.Forms.Button();
            this.dgvTargetJob = new DRAVAVEX.DorriNia.CCustomDataGridView();
            this.clmnJobName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmnJobSrcDataFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTarget = new System.Windows.Forms.Label();
            this.lblAutoFilter = new System.Windows.Forms.Label();
            this.chkEffective = new System.Windows.Forms.CheckBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlAutoFilter = new System.Windows.Forms.Panel();
            this.btnDeleteData = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.dgvAutoFilterData = new DRAVAVEX.DorriNia.CCustomDataGridView();
            this.clmnDataNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkAutoFilter = new System.Windows.Forms.CheckBox();
            this.dgvItem = new DRAVAVEX.DorriNia.CCustomDataGridView();
            this.clmnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmnItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmnAutoFilterFlg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.slblCreate = new System.Windows.Forms.ToolStripStatusLabel();
            this.slblUpdate = new System.Windows.Forms.ToolStripStatusLabel();
            this.ctxtAutoFilterData = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.txtComment = new DRAVAVEX.DorriNia.CCustomTextBox();
            this.txtName = new DRAVAVEX.DorriNia.CCustomTextBox();
            this.tcTarget.SuspendLayout();
            this.tpDataFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetDataFile)).BeginInit();
            this.tpJob.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetJob)).BeginInit();
            this.pnlAutoFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutoFilterData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.ctxtAutoFilterData.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcTarget
            // 
            this.tcTarget.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.tcTarget.Controls.Add(this.tpDataFile);
            this.tcTarget.Controls.Add(this.tpJob);
            this.tcTarget.Location = new System.Drawing.Point(106, 116);
            this.tcTarget.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tcTarget.Name = "tcTarget";
            this.tcTarget.SelectedIndex = 0;
            this.tcTarget.Size = new System.Drawing.Size(623, 186);
            this.tcTarget.TabIndex = 31;
            this.tcTarget.SelectedIndexChanged += new System.EventHandler(this.tcTarget_SelectedIndexChanged);
            // 
            // tpDataFile
            // 
            this.tpDataFile.Controls.Add(this.btnDeleteDataFile);
            this.tpDataFile.Controls.Add(this.btnAddDataFile);
            this.tpDataFile.Controls.Add(this.btnEditDataFile);
            this.tpDataFile.Controls.Add(this.dgvTargetDataFile);
            this.tpDataFile.Location = new System.Drawing.Point(4, 24);
            this.tpDataFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tpDataFile.Name = "tpDataFile";
            this.tpDataFile.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tpDataFile.Size = new System.Drawing.Size(615, 158);
            this.tpDataFile.TabIndex = 0;
            this.tpDataFile.Text = "データファイル";
            this.tpDataFile.UseVisualStyleBackColor = true;
            // 
            // btnDeleteDataFile
            // 
            this.btnDeleteDataFile.Anchor = AnchorStyles.Right;
            this.btnDeleteDataFile.Enabled = false;
            this.btnDeleteDataFile.Location = new System.Drawing.Point(536, 130);
            this.btnDeleteDataFile.Name = "btnDeleteDataFile";
            this.btnDeleteDataFile.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteDataFile.TabIndex = 34;
            this.btnDeleteDataFile.Text = "削除";
            this.btnDeleteDataFile.UseVisualStyleBackColor = true;
            this.btnDeleteDataFile.Click += new System.EventHandler(this.btnDeleteDataFile_Click);
            // 
            // btnAddDataFile
            // 
            this.btnAddDataFile.Anchor = AnchorStyles.Right;
            this.btnAddDataFile.Location = new System.Drawing.Point(374, 130);
            this.btnAddDataFile.Name = "btnAddDataFile";
            this.btnAddDataFile.Size = new System.Drawing.Size(75, 23);
            this.btnAddDataFile.TabIndex = 32;
            this.btnAddDataFile.Text = "追加...";
            this.btnAddDataFile.UseVisualStyleBackColor = true;
            this.btnAddDataFile.Click += new System.EventHandler(this.btnAddDataFile_Click);
            // 
            // btnEditDataFile
            // 
            this.btnEditDataFile.Anchor = AnchorStyles.Right;
            this.btnEditDataFile.Enabled = false;
            this.btnEditDataFile.Location = new System.Drawing.Point(455, 130);
            this.btnEditDataFile.Name = "btnEditDataFile";
            this.btnEditDataFile.Size = new System.Drawing.Size(75, 23);
            this.btnEditDataFile.TabIndex = 33;
            this.btnEditDataFile.Text = "編集...";
            this.btnEditDataFile.UseVisualStyleBackColor = true;
            this.btnEditDataFile.Click += new System.EventHandler(this.btnEditDataFile_Click);
            // 
            // dgvTargetDataFile
            // 
            this.dgvTargetDataFile.AllowUserToAddRows = false;
            this.dgvTargetDataFile.AllowUserToDeleteRows = false;
            this.dgvTargetDataFile.AllowUserToResizeRows = false;
            this.dgvTargetDataFile.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTargetDataFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTargetDataFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTargetDataFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmnGroup,
            this.clmnDataFilePath,
            this.clmnNarrowCndTmpName});
            this.dgvTargetDataFile.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTargetDataFile.FocusOnReadOnlyColumn = true;
            this.dgvTargetDataFile.Location = new System.Drawing.Point(3, 5);
            this.dgvTargetDataFile.Name = "dgvTargetDataFile";
            this.dgvTargetDataFile.RowHeadersWidth = 40;
            this.dgvTargetDataFile.RowTemplate.Height = 21;
            this.dgvTargetDataFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTargetDataFile.ShowEditingIcon = false;
            this.dgvTargetDataFile.Size = new System.Drawing.Size(608, 119);
            this.dgvTargetDataFile.TabIndex = 31;
            this.dgvTargetDataFile.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvTargetDataFile_CellPainting);
            this.dgvTargetDataFile.SelectionChanged += new System.EventHandler(this.dgvTargetDataFile_SelectionChanged);
            // 
            // clmnGroup
            // 
            this.clmnGroup.HeaderText = "グループ名";
            this.clmnGroup.Name = "clmnGroup";
            this.clmnGroup.ReadOnly = true;
            this.clmnGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnGroup.Width = 130;
            // 
            // clmnDataFilePath
            // 
            this.clmnDataFilePath.HeaderText = "データファイル";
            this.clmnDataFilePath.Name = "clmnDataFilePath";
            this.clmnDataFilePath.ReadOnly = true;
            this.clmnDataFilePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnDataFilePath.Width = 280;
            // 
            // clmnNarrowCndTmpName
            // 
            this.clmnNarrowCndTmpName.HeaderText = "データフィルター";
            this.clmnNarrowCndTmpName.Name = "clmnNarrowCndTmpName";
            this.clmnNarrowCndTmpName.ReadOnly = true;
            this.clmnNarrowCndTmpName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnNarrowCndTmpName.Width = 130;
            // 
            // tpJob
            // 
            this.tpJob.Controls.Add(this.btnDeleteJob);
            this.tpJob.Controls.Add(this.btnAddJob);
            this.tpJob.Controls.Add(this.btnEditJob);
            this.tpJob.Controls.Add(this.dgvTargetJob);
            this.tpJob.Location = new System.Drawing.Point(4, 24);
            this.tpJob.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tpJob.Name = "tpJob";
            this.tpJob.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tpJob.Size = new System.Drawing.Size(615, 158);
            this.tpJob.TabIndex = 1;
            this.tpJob.Text = "Webボタン";
            this.tpJob.UseVisualStyleBackColor = true;
            // 
            // btnDeleteJob
            // 
            this.btnDeleteJob.Anchor = AnchorStyles.Right;
            this.btnDeleteJob.Enabled = false;
            this.btnDeleteJob.Location = new System.Drawing.Point(536, 130);
            this.btnDeleteJob.Name = "btnDeleteJob";
            this.btnDeleteJob.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteJob.TabIndex = 38;
            this.btnDeleteJob.Text = "削除";
            this.btnDeleteJob.UseVisualStyleBackColor = true;
            this.btnDeleteJob.Click += new System.EventHandler(this.btnDeleteJob_Click);
            // 
            // btnAddJob
            // 
            this.btnAddJob.Anchor = AnchorStyles.Right;
            this.btnAddJob.Location = new System.Drawing.Point(374, 130);
            this.btnAddJob.Name = "btnAddJob";
            this.btnAddJob.Size = new System.Drawing.Size(75, 23);
            this.btnAddJob.TabIndex = 36;
            this.btnAddJob.Text = "追加...";
            this.btnAddJob.UseVisualStyleBackColor = true;
            this.btnAddJob.Click += new System.EventHandler(this.btnAddJob_Click);
            // 
            // btnEditJob
            // 
            this.btnEditJob.Anchor = AnchorStyles.Right;
            this.btnEditJob.Enabled = false;
            this.btnEditJob.Location = new System.Drawing.Point(455, 130);
            this.btnEditJob.Name = "btnEditJob";
            this.btnEditJob.Size = new System.Drawing.Size(75, 23);
            this.btnEditJob.TabIndex = 37;
            this.btnEditJob.Text = "編集...";
            this.btnEditJob.UseVisualStyleBackColor = true;
            this.btnEditJob.Click += new System.EventHandler(this.btnEditJob_Click);
            // 
            // dgvTargetJob
            // 
            this.dgvTargetJob.AllowUserToAddRows = false;
            this.dgvTargetJob.AllowUserToDeleteRows = false;
            this.dgvTargetJob.AllowUserToResizeRows = false;
            this.dgvTargetJob.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTargetJob.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTargetJob.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTargetJob.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmnJobName,
            this.clmnJobSrcDataFile});
            this.dgvTargetJob.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTargetJob.FocusOnReadOnlyColumn = true;
            this.dgvTargetJob.Location = new System.Drawing.Point(3, 5);
            this.dgvTargetJob.Name = "dgvTargetJob";
            this.dgvTargetJob.RowHeadersWidth = 40;
            this.dgvTargetJob.RowTemplate.Height = 21;
            this.dgvTargetJob.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTargetJob.ShowEditingIcon = false;
            this.dgvTargetJob.Size = new System.Drawing.Size(608, 119);
            this.dgvTargetJob.TabIndex = 35;
            this.dgvTargetJob.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvTargetJob_CellPainting);
            this.dgvTargetJob.SelectionChanged += new System.EventHandler(this.dgvTargetJob_SelectionChanged);
            // 
            // clmnJobName
            // 
            this.clmnJobName.HeaderText = "ジョブ名";
            this.clmnJobName.Name = "clmnJobName";
            this.clmnJobName.ReadOnly = true;
            this.clmnJobName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnJobName.Width = 200;
            // 
            // clmnJobSrcDataFile
            // 
            this.clmnJobSrcDataFile.HeaderText = "基ファイル";
            this.clmnJobSrcDataFile.Name = "clmnJobSrcDataFile";
            this.clmnJobSrcDataFile.ReadOnly = true;
            this.clmnJobSrcDataFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnJobSrcDataFile.Width = 340;
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new System.Drawing.Point(65, 120);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(43, 15);
            this.lblTarget.TabIndex = 30;
            this.lblTarget.Text = "対象：";
            // 
            // lblAutoFilter
            // 
            this.lblAutoFilter.AutoSize = true;
            this.lblAutoFilter.Location = new System.Drawing.Point(8, 313);
            this.lblAutoFilter.Name = "lblAutoFilter";
            this.lblAutoFilter.Size = new System.Drawing.Size(100, 15);
            this.lblAutoFilter.TabIndex = 41;
            this.lblAutoFilter.Text = "テーブルフィルター：";
            // 
            // chkEffective
            // 
            this.chkEffective.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkEffective.AutoSize = true;
            this.chkEffective.Location = new System.Drawing.Point(654, 15);
            this.chkEffective.Name = "chkEffective";
            this.chkEffective.Size = new System.Drawing.Size(78, 19);
            this.chkEffective.TabIndex = 13;
            this.chkEffective.Text = "無効にする";
            this.chkEffective.UseVisualStyleBackColor = true;
            // 
            // lblComment
            // 
            this.lblComment.AutoSize = true;
            this.lblComment.Location = new System.Drawing.Point(56, 45);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(52, 15);
            this.lblComment.TabIndex = 21;
            this.lblComment.Text = "コメント：";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(65, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(43, 15);
            this.lblName.TabIndex = 11;
            this.lblName.Text = "名前：";
            // 
            // pnlAutoFilter
            // 
            this.pnlAutoFilter.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.pnlAutoFilter.BackColor = System.Drawing.Color.White;
            this.pnlAutoFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAutoFilter.Controls.Add(this.btnDeleteData);
            this.pnlAutoFilter.Controls.Add(this.btnRead);
            this.pnlAutoFilter.Controls.Add(this.dgvAutoFilterData);
            this.pnlAutoFilter.Controls.Add(this.chkAutoFilter);
            this.pnlAutoFilter.Controls.Add(this.dgvItem);
            this.pnlAutoFilter.Location = new System.Drawing.Point(106, 309);
            this.pnlAutoFilter.Name = "pnlAutoFilter";
            this.pnlAutoFilter.Size = new System.Drawing.Size(623, 190);
            this.pnlAutoFilter.TabIndex = 42;
            // 
            // btnDeleteData
            // 
            this.btnDeleteData.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnDeleteData.Enabled = false;
            this.btnDeleteData.Location = new System.Drawing.Point(540, 161);
            this.btnDeleteData.Name = "btnDeleteData";
            this.btnDeleteData.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteData.TabIndex = 47;
            this.btnDeleteData.Text = "削除";
            this.btnDeleteData.UseVisualStyleBackColor = true;
            this.btnDeleteData.Click += new System.EventHandler(this.btnDeleteData_Click);
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnRead.Location = new System.Drawing.Point(6, 161);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(159, 23);
            this.btnRead.TabIndex = 44;
            this.btnRead.Text = "項目とデータの読み込み...";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // dgvAutoFilterData
            // 
            this.dgvAutoFilterData.AllowUserToAddRows = false;
            this.dgvAutoFilterData.AllowUserToDeleteRows = false;
            this.dgvAutoFilterData.AllowUserToResizeRows = false;
            this.dgvAutoFilterData.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAutoFilterData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvAutoFilterData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAutoFilterData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmnDataNo,
            this.clmnData});
            this.dgvAutoFilterData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvAutoFilterData.Enabled = false;
            this.dgvAutoFilterData.FocusOnReadOnlyColumn = true;
            this.dgvAutoFilterData.Location = new System.Drawing.Point(278, 26);
            this.dgvAutoFilterData.Name = "dgvAutoFilterData";
            this.dgvAutoFilterData.RowHeadersVisible = false;
            this.dgvAutoFilterData.RowHeadersWidth = 40;
            this.dgvAutoFilterData.RowTemplate.Height = 21;
            this.dgvAutoFilterData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAutoFilterData.ShowEditingIcon = false;
            this.dgvAutoFilterData.Size = new System.Drawing.Size(337, 131);
            this.dgvAutoFilterData.TabIndex = 46;
            this.dgvAutoFilterData.OnProcessCmdKey += dgvAutoFilterData_OnProcessCmdKey;
            this.dgvAutoFilterData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAutoFilterData_CellEndEdit);
            this.dgvAutoFilterData.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvAutoFilterData_CellPainting);
            this.dgvAutoFilterData.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvAutoFilterData_CurrentCellDirtyStateChanged);
            this.dgvAutoFilterData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAutoFilterData_CellValueChanged);
            this.dgvAutoFilterData.SelectionChanged += new System.EventHandler(this.dgvAutoFilterData_SelectionChanged);
            // 
            // clmnDataNo
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.clmnDataNo.DefaultCellStyle = dataGridViewCellStyle3;
            this.clmnDataNo.HeaderText = "No.";
            this.clmnDataNo.Name = "clmnDataNo";
            this.clmnDataNo.ReadOnly = true;
            this.clmnDataNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnDataNo.Width = 50;
            // 
            // clmnData
            // 
            this.clmnData.HeaderText = "データ";
            this.clmnData.Name = "clmnData";
            this.clmnData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnData.Width = 120;
            // 
            // chkAutoFilter
            // 
            this.chkAutoFilter.AutoSize = true;
            this.chkAutoFilter.Enabled = false;
            this.chkAutoFilter.Location = new System.Drawing.Point(278, 5);
            this.chkAutoFilter.Name = "chkAutoFilter";
            this.chkAutoFilter.Size = new System.Drawing.Size(159, 19);
            this.chkAutoFilter.TabIndex = 45;
            this.chkAutoFilter.Text = "テーブルフィルターを設定する";
            this.chkAutoFilter.UseVisualStyleBackColor = true;
            this.chkAutoFilter.CheckedChanged += new System.EventHandler(this.chkAutoFilter_CheckedChanged);
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            this.dgvItem.AllowUserToResizeRows = false;
            this.dgvItem.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmnNo,
            this.clmnItemName,
            this.clmnAutoFilterFlg});
            this.dgvItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvItem.FocusOnReadOnlyColumn = true;
            this.dgvItem.Location = new System.Drawing.Point(6, 6);
            this.dgvItem.MultiSelect = false;
            this.dgvItem.Name = "dgvItem";
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowHeadersWidth = 40;
            this.dgvItem.RowTemplate.Height = 21;
            this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItem.ShowEditingIcon = false;
            this.dgvItem.Size = new System.Drawing.Size(260, 151);
            this.dgvItem.TabIndex = 43;
            this.dgvItem.SelectionChanged += new System.EventHandler(this.dgvItem_SelectionChanged);
            // 
            // clmnNo
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.clmnNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.clmnNo.HeaderText = "No.";
            this.clmnNo.Name = "clmnNo";
            this.clmnNo.ReadOnly = true;
            this.clmnNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnNo.Width = 35;
            // 
            // clmnItemName
            // 
            this.clmnItemName.HeaderText = "項目名称";
            this.clmnItemName.Name = "clmnItemName";
            this.clmnItemName.ReadOnly = true;
            this.clmnItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnItemName.Width = 135;
            // 
            // clmnAutoFilterFlg
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmnAutoFilterFlg.DefaultCellStyle = dataGridViewCellStyle6;
            this.clmnAutoFilterFlg.HeaderText = "フィルター";
            this.clmnAutoFilterFlg.Name = "clmnAutoFilterFlg";
            this.clmnAutoFilterFlg.ReadOnly = true;
            this.clmnAutoFilterFlg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmnAutoFilterFlg.Width = 60;
            // 
            // btnExecute
            // 
            this.btnExecute.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnExecute.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExecute.Location = new System.Drawing.Point(11, 505);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(75, 24);
            this.btnExecute.TabIndex = 91;
            this.btnExecute.Text = "　実行";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(573, 505);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 92;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(654, 505);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 93;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slblCreate,
            this.slblUpdate});
            this.statusStrip.Location = new System.Drawing.Point(0, 535);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(744, 27);
            this.statusStrip.TabIndex = 21;
            this.statusStrip.Text = "statusStrip";
            // 
            // slblCreate
            // 
            this.slblCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.slblCreate.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.slblCreate.BorderStyle = Border3DStyle.Etched;
            this.slblCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.slblCreate.Name = "slblCreate";
            this.slblCreate.Size = new System.Drawing.Size(108, 22);
            this.slblCreate.Text = "CreateDateTime";
            // 
            // slblUpdate
            // 
            this.slblUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.slblUpdate.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.slblUpdate.BorderStyle = Border3DStyle.Etched;
            this.slblUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.slblUpdate.Name = "slblUpdate";
            this.slblUpdate.Size = new System.Drawing.Size(111, 22);
            this.slblUpdate.Text = "UpdateDateTime";
            // 
            // ctxtAutoFilterData
            // 
            this.ctxtAutoFilterData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsmDelete});
            this.ctxtAutoFilterData.Name = "ctxtNarrowCndTmp";
            this.ctxtAutoFilterData.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Size = new System.Drawing.Size(100, 22);
            this.tsmDelete.Text = "削除";
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtComment.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtComment.IntegralByteLength = 256;
            this.txtComment.Location = new System.Drawing.Point(106, 42);
            this.txtComment.MaxLength = 500;
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(623, 67);
            this.txtComment.TabIndex = 22;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtName.IntegralByteLength = 256;
            this.txtName.Location = new System.Drawing.Point(106, 13);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(536, 23);
            this.txtName.TabIndex = 12;
            // 
            // CAutoFilterDefDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(744, 562);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlAutoFilter);
            this.Controls.Add(this.chkEffective);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tcTarget);
            this.Controls.Add(this.lblTarget);
            this.Controls.Add(this.lblAutoFilter);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CAutoFilterDefDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "テーブルフィルターのプロパティ";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CAutoFilterDefDlg_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CAutoFilterDefDlg_FormClosing);
            this.Load += new System.EventHandler(this.CAutoFilterDefDlg_Load);
            this.tcTarget.ResumeLayout(false);
            this.tpDataFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetDataFile)).EndInit();
            this.tpJob.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetJob)).EndInit();
            this.pnlAutoFilter.ResumeLayout(false);
            this.pnlAutoFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutoFilterData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ctxtAutoFilterData.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Shows CJobSelDlg with every known job ID, preselecting the edited row's job, then adds
        /// (nRowIndex -1) or replaces a row through ChangeTargetJobInfo. Returns false on cancel or
        /// an out-of-range index, otherwise the result of that call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool ShowJobSelDlg(int nRowIndex)
        {
            bool blnResult = false;

            // -1 passes these bounds checks and means "add"; an index of 0 or more must exist in
            // both the grid and the ID list.
            if (nRowIndex < dgvTargetJob.Rows.Count && nRowIndex < m_pTargetJobIDs.Count)
            {
                var lstJobID = new HashSet<ulong>();
                // Each key is read as uint, so a job ID above the 32-bit range would throw an
                // InvalidCastException when unboxed.
                foreach (uint uJobID in m_pJobInfoList.Keys)
                {
                    lstJobID.Add(uJobID);
                }

                CJobSelDlg dlg = new CJobSelDlg(m_tnJobNode, m_imageList, lstJobID);
                // The using block disposes the job dialog on every exit, including the early
                // return on cancel and the return after the duplicate message.
                using (dlg)
                {
                    if (nRowIndex >= 0)
                    {
                        dlg.SelJobID = m_pTargetJobIDs[nRowIndex];
                    }

                    // ダイアログをキャンセルされたら戻る
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }

                    // ジョブＩＤを取得
                    int index = m_pTargetJobIDs.IndexOf(dlg.SelJobID);

                    // Worked case: rows hold jobs 7, 9 and 12. Editing row 1 and picking 9 gives
                    // index 1, equal to nRowIndex, reset to -1, so row 1 is rewritten; picking 12
                    // instead gives index 2 and the duplicate message; adding (-1) and picking 4
                    // gives -1 and a new row.
                    if (nRowIndex >= 0)
                    {
                        // 編集の場合、編集中の行と同じジョブであれば登録済みとしない
                        if (index == nRowIndex)
                        {
                            index = -1;
                        }
                    }

                    // 既に登録済みの場合
                    if (index >= 0)
                    {
                        // Caption and text come from native ANSI strings in CommonResources, read
                        // through their pointers at the moment the message is shown.
                        string caption = Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_MBCAP);
                        string msg = Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_TARGET_REGIST_MSG);
                        MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Returns true after the duplicate notice even though nothing changed, so
                        // the caller cannot tell this apart from a real change.
                        return true;
                    }

                    // チェック完了、情報を元にデータグリッドビューを変更
                    blnResult = ChangeTargetJobInfo(nRowIndex, dlg.SelJobID);
                }
            }

            return blnResult;
        }

        /// <summary>
        /// Appends (nRowIndex -1) or rewrites one data-file row from srcDataFile: it looks up an
        /// icon, keeps the info, icon and key lists in step with the grid, fills the group, padded
        /// path and filter-name cells, and may load items from the file. Returns false only when
        /// the index is beyond the grid or any parallel list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool ChangeTargetDataFileInfo(int nRowIndex, CNarrowCndTmpDefDlg.STargetDataFile srcDataFile)
        {
            bool blnResult = false;
            string strDataFilePath = null;
            string strGroupName = null;
            string strFilterName = null;
            string strUniVirPath = null;
            string strUpperUniVirPath = null;

            // A row index of -1 means append; any other index must be within every parallel list,
            // which all have to stay the same length as the grid rows.
            if (nRowIndex < dgvTargetDataFile.Rows.Count &&
                nRowIndex < m_pTargetDataFileInfos.Count &&
                nRowIndex < m_pTargetDataFileIcons.Count &&
                nRowIndex < m_pTargetDataFileKeys.Count)
            {
                // The icon is looked up from the program associated with the file's extension;
                // with no association the icon stays null and the paint handler draws no icon for
                // an existing file. For "sales.csv" the extension passed is ".csv".
                Icon icon = null;
                strDataFilePath = null;
                CNarrowCndTmpDefDlg.STargetDataFile targetDataFile = new CNarrowCndTmpDefDlg.STargetDataFile(srcDataFile);
                
                // アイコンを取得
                if ( CCommonFile.GetAssociation(Path.GetExtension(targetDataFile.strFilePath), out strDataFilePath) )
                {
                    icon = m_pIconMngr.CreateIconObject(strDataFilePath, 1);
                }

                // データ追加
                if (nRowIndex < 0)
                {
                    // The icon and info lists are appended before the grid row so that
                    // CellPainting, which may fire during Rows.Add, already finds an entry at the
                    // new index.
                    m_pTargetDataFileIcons.Add(icon);
                    m_pTargetDataFileInfos.Add(targetDataFile);
                    // Rows.Add returns the new row's index, which replaces the -1 so that the
                    // cell-filling code below treats the new row exactly like an edited one.
                    nRowIndex = dgvTargetDataFile.Rows.Add();
                    dgvTargetDataFile.Rows[nRowIndex].Height = CCommon.CalcDpiPixel(TARGET_DATAGRIDVIEW_ROW_HEIGHT);

                    strUniVirPath = null;
                    // An unresolved virtual path is stored as a null key (the call leaves it null),
                    // so the key list stays the same length as the grid and the other lists.
                    CCommonFile.GetPublicFileUniVirPath(targetDataFile.strFilePath,targetDataFile.ullGroupID,out strUniVirPath);
                    m_pTargetDataFileKeys.Add(strUniVirPath);

                    // Adding is capped at TARGET_MAXCNT (256) rows; the delete handler turns the
                    // button back on once the count drops below it.
                    if (dgvTargetDataFile.Rows.Count >= TARGET_MAXCNT)
                    {
                        btnAddDataFile.Enabled = false;
                    }
                }
                // データ編集
                else
                {
                    strUpperUniVirPath = null;
                    // On edit the key is replaced only when the lookup succeeds; on failure the
                    // row keeps its old key, unlike the add path, which stores whatever the lookup
                    // leaves in its output.
                    if (CCommonFile.GetPublicFileUniVirPath(targetDataFile.strFilePath,targetDataFile.ullGroupID, out strUpperUniVirPath))
                    {
                        m_pTargetDataFileKeys[nRowIndex] = strUpperUniVirPath;
                    }

                    // The old icon is handed back to the icon manager before it is replaced, so
                    // edits do not leak icon handles.
                    if (m_pTargetDataFileIcons[nRowIndex] != null)
                    {
                        m_pIconMngr.DestroyIconObject(m_pTargetDataFileIcons[nRowIndex]);
                    }
                    m_pTargetDataFileIcons[nRowIndex] = icon;
                    m_pTargetDataFileInfos[nRowIndex] = targetDataFile;
                }


                strGroupName = null;
                // The group name is the part of the public path before the first delimiter; with
                // no delimiter the group cell stays null.
                int idxPublicPathDelimiter = CCommon.GetIndexOfAny(srcDataFile.strFilePath, CCommonFile.PUBLICPATH_DELIMITER);
                if (idxPublicPathDelimiter >= 0)
                {
                    strGroupName = CCommon.GetSubString(srcDataFile.strFilePath, 0, idxPublicPathDelimiter);
                }

                // データグリッドビューにデータを設定
                strFilterName = null;
                // m_pFilterNameList must be set before any target is added, because a null
                // dictionary makes this lookup throw. A path missing from it shows "-".
                if (!m_pFilterNameList.TryGetValue(targetDataFile.strFilePath, out strFilterName))
                {
                    strFilterName = "-";
                }
                // The file path cell is padded with two full-width spaces so the text starts to
                // the right of the icon drawn at the left edge.
                StringBuilder pNewStr = new StringBuilder();
                pNewStr.Append("　　");
                pNewStr.Append(targetDataFile.strFilePath);
                dgvTargetDataFile.Rows[nRowIndex].Cells[clmnGroup.Index].Value = strGroupName;
                dgvTargetDataFile.Rows[nRowIndex].Cells[clmnDataFilePath.Index].Value = pNewStr.ToString();
                dgvTargetDataFile.Rows[nRowIndex].Cells[clmnDataFilePath.Index].ToolTipText = targetDataFile.strFilePath;
                // The group ID is kept in the cell Tag and the raw path in ToolTipText;
                // GetDataFileOfTestExec reads both back from there.
                dgvTargetDataFile.Rows[nRowIndex].Cells[clmnDataFilePath.Index].Tag = targetDataFile.ullGroupID;
                dgvTargetDataFile.Rows[nRowIndex].Cells[clmnNarrowCndTmpName.Index].Value = strFilterName;

                // アイテム、データを読み込む
                if (dgvItem.RowCount <= 0)
                {
                    // Only CSV and XDSF sources are read, and only while dgvItem has no rows, so
                    // the first such target fills the item list and later additions leave it
                    // alone. Any other file type adds the row without reading items.
                    if ((CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV == CReadSrcData.ReadSourceFileType(targetDataFile.strFilePath)) 
                        || (CImportHelper.ESourceFileType.SRCFILE_TYPE_XDSF == CReadSrcData.ReadSourceFileType(targetDataFile.strFilePath)))
                    {
                        ReadItemAndData(targetDataFile.strFilePath, targetDataFile.ullGroupID, 0, 1, CItemAndDataReadDlg.EReadType.READTYP_ITEM);
                    }
                }

                blnResult = true;
            }

            return blnResult;
        }
        /// <summary>
        /// Called by the TargetDataFileList setter so that a new list replaces the old rows rather
        /// than being appended to them.
        /// </summary>
        protected void ClearTargetDataFileInfo()
        {
            // Icons are handed back to the manager before the lists are cleared, otherwise their
            // handles would be lost.
            for (int i = 0; i < m_pTargetDataFileIcons.Count; i++)
            {
                if (m_pTargetDataFileIcons[i] != null)
                {
                    m_pIconMngr.DestroyIconObject(m_pTargetDataFileIcons[i]);
                }
            }
            // The key list is not cleared here; only the grid, the info list and the icon list are
            // reset.
            dgvTargetDataFile.Rows.Clear();
            m_pTargetDataFileInfos.Clear();
            m_pTargetDataFileIcons.Clear();
        }

        /// <summary>
        /// Appends (nRowIndex -1) or rewrites one job row, storing the ID at the row's index and
        /// showing the job name and source file. Unlike data files, the job's source file type is
        /// not checked before ReadItemAndData is called for the first job while dgvItem is empty.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool ChangeTargetJobInfo(int nRowIndex, ulong ullJobID)
        {
            SJobInfo jobInfo = null;
            bool blnResult = false;

            // The job must be in m_pJobInfoList; an unknown ID adds no row and returns false.
            if (nRowIndex < dgvTargetJob.Rows.Count && nRowIndex < m_pTargetJobIDs.Count && m_pJobInfoList.ContainsKey(ullJobID) == true)
            {
                jobInfo = null;

                // データ追加
                if (nRowIndex < 0)
                {
                    // The ID is stored before the row is added so the ID list and the grid rows
                    // keep the same indexes.
                    m_pTargetJobIDs.Add(ullJobID);
                    nRowIndex = dgvTargetJob.Rows.Add();
                    dgvTargetJob.Rows[nRowIndex].Height = CCommon.CalcDpiPixel(TARGET_DATAGRIDVIEW_ROW_HEIGHT);

                    // Job rows share the same cap of TARGET_MAXCNT (256) as the data-file rows.
                    if (dgvTargetJob.Rows.Count >= TARGET_MAXCNT)
                    {
                        btnAddJob.Enabled = false;
                    }
                }
                // データ編集
                else
                {
                    m_pTargetJobIDs[nRowIndex] = ullJobID;
                }

                // The guard already checked ContainsKey for this ID, so this lookup finds it and
                // each call that gets past the guard returns true.
                if ( m_pJobInfoList.TryGetValue(ullJobID, out jobInfo) )
                {
                    // データグリッドビューにデータを設定
                    dgvTargetJob.Rows[nRowIndex].Cells[clmnJobName.Index].Value = jobInfo.strName;
                    dgvTargetJob.Rows[nRowIndex].Cells[clmnJobSrcDataFile.Index].Value = jobInfo.strDataFile;

                    // アイテム、データを読み込む
                    if (dgvItem.RowCount <= 0)
                    {
                        // Job targets are read with group ID 0, the same group ID that
                        // GetDataFileOfTestExec uses for jobs.
                        ReadItemAndData(jobInfo.strDataFile, 0, 0, 1, CItemAndDataReadDlg.EReadType.READTYP_ITEM);
                    }
                    blnResult = true;
                }
            }

            return blnResult;
        }
        /// <summary>
        /// Clears the grid and the ID list together; used by the TargetJobIDList setter before it
        /// adds the new IDs.
        /// </summary>
        protected void ClearTargetJobInfo()
        {
            dgvTargetJob.Rows.Clear();
            m_pTargetJobIDs.Clear();
        }
        
        /// <summary>
        /// AutoFilterDataの１行追加
        /// </summary>
        /// <param name="fReadOnly">処理有効行（最終行のみ処理対象外）を操作不可能にするかの判定結果</param>
        /// <returns>追加した行のインデックス（追加できない場合は-1）</returns>
        protected int AddRowOfAutoFilterDataGridView([MarshalAs(UnmanagedType.U1)] bool fReadOnly)
        {
            // -1 stays the result when the grid is full; callers must check for it before using
            // the index.
            int idxAddRow = -1;

            // Cell-value events are switched off while the row is built, so that setting the
            // checkbox value does not trigger OnChangeCheckStateOfAutoFilterDataGridView; the
            // finally block restores the previous flag.
            bool blnExecCellValueChangedEvent = m_fExecCellValChangeEvent;
            m_fExecCellValChangeEvent = false;
            try
            {
                // At most AUTOFILTERDATA_MAXCNT (10000) rows; once full, no row is added and -1 is
                // returned.
                if (dgvAutoFilterData.RowCount < AUTOFILTERDATA_MAXCNT)
                {
                    // データグリッドビューに行を１行追加
                    idxAddRow = dgvAutoFilterData.Rows.Add();
                    // The new row gets the scaled height, a one-based number text (index 9 shows
                    // "10") and a checked box in the first checkbox column.
                    dgvAutoFilterData.Rows[idxAddRow].Height = CCommon.CalcDpiPixel(AUTOFILTERDATA_DATAGRIDVIEW_ROW_HEIGHT);

                    // 項目を表示
                    dgvAutoFilterData.Rows[idxAddRow].Cells[clmnDataNo.Index].Value = (idxAddRow + 1).ToString();
                    ((DataGridViewCheckBoxCell)dgvAutoFilterData.Rows[idxAddRow].Cells[ADMINISTRATORS_COL_INDEX]).Value = true;

                    // 追加行の操作可否を設定する
                    for (int i = ADMINISTRATORS_COL_INDEX; i < dgvAutoFilterData.ColumnCount; ++i)
                    {
                        // 追加した行以降の行を操作不可能にする
                        if (dgvAutoFilterData.Columns[i].Tag != null)
                        {
                            // Only columns with a Tag are locked or unlocked. With fReadOnly true,
                            // adding index 5 locks those cells in row 5 and the next step unlocks
                            // them in row 4, so the lock follows the newest row; with fReadOnly
                            // false the new row stays editable and row 4 is unlocked all the same.
                            if (fReadOnly == true)
                            {
                                dgvAutoFilterData.Rows[idxAddRow].Cells[i].ReadOnly = true;
                            }
                            if (idxAddRow > 0)
                            {
                                // 一行前のセルであれば操作可能にする
                                dgvAutoFilterData.Rows[idxAddRow - 1].Cells[i].ReadOnly = false;
                            }
                        }
                    }
                }
                else
                {
                    // 最大数に達している場合、最後の行は操作可能にする
                    for (int nCol = ADMINISTRATORS_COL_INDEX; nCol < dgvAutoFilterData.ColumnCount; ++nCol)
                    {
                        if (dgvAutoFilterData.Columns[nCol].Tag != null)
                        {
                            // When the grid is full no new row takes the lock, so the last
                            // existing row is unlocked instead; with 10000 rows that is index
                            // 9999.
                            dgvAutoFilterData.Rows[dgvAutoFilterData.RowCount - 1].Cells[nCol].ReadOnly = false;
                        }
                    }
                }

                // ボタンのEnabled判定
                dgvAutoFilterData_SelectionChanged(dgvAutoFilterData, new EventArgs());
            }
            finally
            {
                m_fExecCellValChangeEvent = blnExecCellValueChangedEvent;
            }

            return idxAddRow;
        }
        /// <summary>
        /// Default overload: adds a locked row, the same as passing true.
        /// </summary>
        protected int AddRowOfAutoFilterDataGridView()
        {
            return AddRowOfAutoFilterDataGridView(true);
        }

        /// <summary>
        /// Calls the four-output overload with a local for the last output and drops that value.
        /// </summary>
        protected unsafe uint UncompressXDSFFile(sbyte* pszFilePath, ref string strOutput1, ref string strOutput2)
        {
            string strUndefined = null;
            return this.UncompressXDSFFile(pszFilePath, ref strOutput1, ref strOutput2, ref strUndefined);
        }

        /// <summary>
        /// Builds a detached row with cells from the grid's columns, numbered uRowIndex + 1 and
        /// with the first checkbox checked; it neither adds the row to the grid nor sets read-only
        /// state, so the caller decides where it goes. uRowIndex + 1 is unsigned and, in the
        /// default unchecked context, wraps to 0 at uint.MaxValue.
        /// </summary>
        protected DataGridViewRow CreateRowOfAutoFilterDataGridView(uint uRowIndex)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dgvAutoFilterData);
            row.Height = CCommon.CalcDpiPixel(AUTOFILTERDATA_DATAGRIDVIEW_ROW_HEIGHT);

            // 項目を表示
            uint uNewRow = uRowIndex + 1;
            row.Cells[clmnDataNo.Index].Value = uNewRow.ToString();
            ((DataGridViewCheckBoxCell)row.Cells[ADMINISTRATORS_COL_INDEX]).Value = true;

            return row;
        }

        /// <summary>
        /// Picks the test target from the selected row of the active tab. Data-file tab: group ID
        /// from the path cell's Tag, public path from its tooltip, physical path from the
        /// conversion delegate. Job tab: group ID 0 and the job's source file as both paths. A file
        /// that does not exist clears both outputs, so the result is false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool GetDataFileOfTestExec(ref string strFilePath, ref ulong ullGroupID, ref string strPhyFilePath)
        {
            string strPublicFilePath = null;
            string strDataFile = null;

            // Without the conversion delegate nothing is selected and the method always returns
            // false, unless strFilePath came in non-null.
            if (m_dgConvertVirPathIntoPhyPath != null)
            {
                // 選択されているファイルのパスを取得
                if (m_nTargetTabIndex == 0)
                {
                    // データファイル
                    if (dgvTargetDataFile.RowCount > 0)
                    {
                        // SelectedRows[0] assumes at least one selected row; with rows present but
                        // none selected this throws.
                        int index = dgvTargetDataFile.SelectedRows[0].Index;
                        // The unboxing cast needs the Tag to hold exactly a boxed ulong; a Tag of
                        // any other type, or null, makes it throw.
                        ullGroupID = (ulong)dgvTargetDataFile.Rows[index].Cells[clmnDataFilePath.Index].Tag;
                        strPublicFilePath = dgvTargetDataFile.Rows[index].Cells[clmnDataFilePath.Index].ToolTipText;
                        strFilePath = strPublicFilePath;
                        // When the virtual path cannot be converted, the public path is used as
                        // the physical path as it is.
                        if (!m_dgConvertVirPathIntoPhyPath(strPublicFilePath, ullGroupID, ref strPhyFilePath))
                        {
                            strPhyFilePath = strFilePath;
                        }

                        // A target whose file does not exist yields false, and the caller then
                        // shows the "no data file" message.
                        if (!File.Exists(strPhyFilePath))
                        {
                            strFilePath = null;
                            strPhyFilePath = null;
                        }
                    }
                }
                else
                {
                    // Webボタン
                    ullGroupID = 0;
                    if (dgvTargetJob.RowCount > 0)
                    {
                        int index = dgvTargetJob.SelectedRows[0].Index;
                        strDataFile = (string)dgvTargetJob.Rows[index].Cells[clmnJobSrcDataFile.Index].Value;
                        strFilePath = strDataFile;
                        // File.Exists returns false for a null path, so a job whose source cell is
                        // empty ends with both outputs null.
                        if (File.Exists(strDataFile))
                        {
                            strPhyFilePath = strFilePath;
                        }
                        else
                        {
                            strFilePath = null;
                            strPhyFilePath = null;
                        }
                    }
                }
            }

            return strFilePath != null;
        }

        /// <summary>
        /// Must be called while the native filter is alive, that is before Dispose, because
        /// DtorCore nulls m_pAutoFilter. Returns the native writer's result unchanged; an exception
        /// from the flush or the write leaves the method after the path buffer has been freed.
        /// </summary>
        public unsafe uint WriteAutoFilterFile(string strFilePath)
        {
            IntPtr hGlobal = IntPtr.Zero;
            uint ret = 0;

            try
            {
                // Pending dialog state is flushed into the native filter first, so that the file
                // written reflects the current edits.
                FlushAutoFilter();
                // The native writer takes an ANSI path, so characters outside the code page are
                // lost. The buffer is freed in finally even when the write throws.
                hGlobal = Marshal.StringToHGlobalAnsi(strFilePath);
                ret = m_pAutoFilter->WriteAutoFilterFile((sbyte*)hGlobal.ToPointer());
            }
            finally
            {
                // FreeHGlobal does nothing for IntPtr.Zero, so this call is harmless when
                // StringToHGlobalAnsi was never reached.
                Marshal.FreeHGlobal(hGlobal);
            }
            // Keeps the form, and so m_pAutoFilter, alive until the native call has returned.
            System.GC.KeepAlive(this);
            return ret;
        }

        /// <summary>
        /// Runs when the form first loads; checkbox columns present at that moment are sized to
        /// their header text, and columns added afterwards keep their own widths.
        /// </summary>
        private void CAutoFilterDefDlg_Load(object sender, EventArgs e)
        {
            for (int i = ADMINISTRATORS_COL_INDEX; i < dgvAutoFilterData.ColumnCount; ++i)
            {
                dgvAutoFilterData.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.ColumnHeader);
            }
        }

        /// <summary>
        /// 「ヘルプ」ボタンが押された時に呼び出されます
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void CAutoFilterDefDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Security_TableFilterProp);
        }

        /// <summary>
        /// データファイルデータグリッドビューのセルペイント時のイベント
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void dgvTargetDataFile_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Column index below zero means the row header; row -1 is the top-left header cell,
            // which shows "No.".
            if ( e.ColumnIndex < 0 && e.RowIndex >= -1 )
            {
                Rectangle rcClip;

                //行ヘッダー座標を取得
                rcClip = e.ClipBounds;

                //行ヘッダーのセル一つ分を塗りつぶす
                e.Paint(rcClip, DataGridViewPaintParts.All);

                string strValue;

                if (e.RowIndex >= 0)
                {
                    // Row numbers are one-based: row index 0 is drawn as "1".
                    strValue = (e.RowIndex + 1).ToString();
                }
                else
                {
                    strValue = STR_CLM_ROWHEADER;
                }
                Color color = e.CellStyle.ForeColor;

                Rectangle rc = e.CellBounds;

                // The text is centred in the full cell bounds in the header's own font and colour,
                // and Handled stops the grid from drawing its default row header over it.
                TextRenderer.DrawText(e.Graphics,
                    strValue,
                    e.CellStyle.Font,
                    rc,
                    color,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                    );

                // これ以上の描画を不要とする
                e.Handled = true;
            }
            else if (e.ColumnIndex == clmnDataFilePath.Index && e.RowIndex >= 0)
            {
                Rectangle rcClip = e.ClipBounds;
                // The cell, including its padded path text, is painted first, then the icon or
                // error image is drawn over the blank space at the left edge.
                e.Paint(rcClip, DataGridViewPaintParts.All);

                // The count checks guard against painting a row whose parallel list entries are
                // not filled in yet.
                if (m_pTargetDataFileIcons.Count > e.RowIndex && m_pTargetDataFileInfos.Count > e.RowIndex)
                {
                    // A missing file is marked with the error image instead of the file icon.
                    if (m_pTargetDataFileInfos[e.RowIndex].fFileExist)
                    {
                        // ターゲットファイルにアイコン設定
                        if (m_pTargetDataFileIcons[e.RowIndex] != null)
                        {
                            Rectangle rc = e.CellBounds;
                            Rectangle rcClm = e.CellBounds;

                            // DrawIcon with a point draws at the icon's own size, 1 pixel in from
                            // the cell's top-left; it is not scaled to the row height.
                            e.Graphics.DrawIcon(m_pTargetDataFileIcons[e.RowIndex], rcClm.Left + 1, rc.Top + 1);
                        }
                    }
                    else
                    {
                        // ファイルが存在しない場合
                        Rectangle rc = e.CellBounds;
                        Rectangle rcClm = e.CellBounds;

                        e.Graphics.DrawImage(m_imgError, rcClm.Left + 1, rc.Top + 1);
                    }
                }

                // これ以上の描画を不要とする
                e.Handled = true;
            }
        }

        /// <summary>
        /// データファイルデータグリッドビューの選択行変更時のイベント
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void dgvTargetDataFile_SelectionChanged(object sender, EventArgs e)
        {
            // 編集ボタン
            if (dgvTargetDataFile.SelectedRows.Count == 1)
            {
                // Editing works on one row, so two or more selected rows turn the edit button off
                // while delete stays on.
                btnEditDataFile.Enabled = true;
            }
            else
            {
                btnEditDataFile.Enabled = false;
            }

            // 削除ボタン
            if (dgvTargetDataFile.SelectedRows.Count > 0)
            {
                btnDeleteDataFile.Enabled = true;
            }
            else
            {
                btnDeleteDataFile.Enabled = false;
            }
        }

        /// <summary>
        /// Webボタンデータグリッドビューのセルペイント時のイベント
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void dgvTargetJob_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Same numbering of row headers as the data-file grid; job cells get default painting,
            // since no icon is drawn for jobs.
            if ( e.ColumnIndex < 0 && e.RowIndex >= -1 )
            {
                Rectangle rcClip;

                //行ヘッダー座標を取得
                rcClip = e.ClipBounds;
                //行ヘッダーのセル一つ分を塗りつぶす
                e.Paint(rcClip, DataGridViewPaintParts.All);

                string strValue;

                if (e.RowIndex >= 0)
                {
                    strValue = (e.RowIndex + 1).ToString();
                }
                else
                {
                    strValue = STR_CLM_ROWHEADER;
                }
                Color color = e.CellStyle.ForeColor;

                Rectangle rc = e.CellBounds;

                TextRenderer.DrawText(e.Graphics,
                    strValue,
                    e.CellStyle.Font,
                    rc,
                    color,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                    );

                // これ以上の描画を不要とする
                e.Handled = true;
            }
        }

        /// <summary>
        /// Webボタンデータグリッドビューの選択行変更時のイベント
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void dgvTargetJob_SelectionChanged(object sender, EventArgs e)
        {
            // 編集ボタン
            if (dgvTargetJob.SelectedRows.Count == 1)
            {
                // Same rule as for data files: edit needs exactly one selected job row, delete one
                // or more.
                btnEditJob.Enabled = true;
            }
            else
            {
                btnEditJob.Enabled = false;
            }

            // 削除ボタン
            if (dgvTargetJob.SelectedRows.Count > 0)
            {
                btnDeleteJob.Enabled = true;
            }
            else
            {
                btnDeleteJob.Enabled = false;
            }
        }


        /// <summary>
        /// [データファイルの追加]ボタンを押下
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void btnAddDataFile_Click(object sender, EventArgs e)
        {
            ShowPublicDirOpenDlg(-1);
        }


        /// <summary>
        /// [データファイルの編集]ボタンを押下
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void btnEditDataFile_Click(object sender, EventArgs e)
        {
            // 選択されている場合、選択先を使う
            if (dgvTargetDataFile.SelectedRows.Count > 0)
            {
                // The edit button is on only with exactly one selected row, so the first selected
                // row is that row.
                ShowPublicDirOpenDlg(dgvTargetDataFile.SelectedRows[0].Index);
            }
        }

        /// <summary>
        /// [データファイルの削除]ボタンを押下
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private unsafe void btnDeleteDataFile_Click(object sender, EventArgs e)
        {
            String caption = Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_MBCAP);
            if (MessageBox.Show(Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_DELMSG), caption, MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
            {
                return;
            }

            // 削除の優先順位リストを作成
            List<int> lstDelIndex = new List<int>();
            // SelectedRows is not guaranteed to be in index order, so the indexes are collected
            // first and sorted below.
            for (int i = 0; i < dgvTargetDataFile.SelectedRows.Count; ++i)
            {
                lstDelIndex.Add(dgvTargetDataFile.SelectedRows[i].Index);
            }
            // Indexes are sorted and removed from the highest down so that earlier removals do not
            // shift the indexes still to be removed.
            lstDelIndex.Sort();

            // 対象ファイルを削除
            for (int i = lstDelIndex.Count - 1; i >= 0; --i)
            {
                // Example: with rows 1 and 3 selected, the sorted list is [1, 3]; row 3 goes
                // first, so row 1 is still at index 1 when it is removed.
                dgvTargetDataFile.Rows.RemoveAt(lstDelIndex[i]);
                // The grid row is removed first, but the parallel lists use the same index, so the
                // order within one step does not matter for them.
                if (m_pTargetDataFileIcons[lstDelIndex[i]] != null)
                {
                    // The icon is handed back to the manager before its slot is removed, so the
                    // handle is not lost with the list entry.
                    m_pIconMngr.DestroyIconObject(m_pTargetDataFileIcons[lstDelIndex[i]]);
                }
                m_pTargetDataFileIcons.RemoveAt(lstDelIndex[i]);
                m_pTargetDataFileInfos.RemoveAt(lstDelIndex[i]);
                // The key list is kept the same length as the grid, so the same index applies.
                m_pTargetDataFileKeys.RemoveAt(lstDelIndex[i]);
            }
            // 0行の場合
            if (dgvTargetDataFile.RowCount == 0)
            {
                dgvTargetDataFile.Focus();
                // With no rows left, active focus is cleared so that no control holds a stale
                // selection.
                this.ActiveControl = null;
            }

            // 最大数未満になった場合はボタンを有効にする
            if (dgvTargetDataFile.Rows.Count < TARGET_MAXCNT)
            {
                // Re-enables adding once the count is below the cap again, for example after
                // deleting one row from a full grid of 256.
                btnAddDataFile.Enabled = true;
            }
        }

        /// <summary>
        /// [ジョブの追加]ボタンを押下
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void btnAddJob_Click(object sender, EventArgs e)
        {
            // -1 tells ShowJobSelDlg to add a new row instead of editing one.
            ShowJobSelDlg(-1);
        }


        /// <summary>
        /// [ジョブの編集]ボタンを押下
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void btnEditJob_Click(object sender, EventArgs e)
        {
            // 選択されている場合、選択先を使う
            if (dgvTargetJob.SelectedRows.Count > 0)
            {
                // Edit opens the picker on the one selected row, with its current job preselected.
                ShowJobSelDlg(dgvTargetJob.SelectedRows[0].Index);
            }
        }

        /// <summary>
        /// [ジョブの削除]ボタンを押下
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private unsafe void btnDeleteJob_Click(object sender, EventArgs e)
        {
            String caption = Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_MBCAP);
            if (MessageBox.Show(Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_DELJOBMSG), caption, MessageBoxButtons.YesNo, MessageBoxIcon.None) !=
                DialogResult.Yes)
            {
                return;
            }

            // 削除の優先順位リストを作成
            List<int> lstDelIndex = new List<int>();
            for (int i = 0; i < dgvTargetJob.SelectedRows.Count; ++i)
            {
                lstDelIndex.Add(dgvTargetJob.SelectedRows[i].Index);
            }
            lstDelIndex.Sort();

            // 対象ジョブを削除
            for (int i = lstDelIndex.Count - 1; i >= 0; --i)
            {
                // Rows are removed from the highest index down, as for data files, and the ID at
                // the same index goes with each row, so m_pTargetJobIDs stays aligned with the
                // grid.
                dgvTargetJob.Rows.RemoveAt(lstDelIndex[i]);
                m_pTargetJobIDs.RemoveAt(lstDelIndex[i]);
            }
            // 0行の場合
            if (dgvTargetJob.RowCount == 0)
            {
                dgvTargetJob.Focus();
                this.ActiveControl = null;
            }

            // 最大数未満になった場合はボタンを有効にする
            if (dgvTargetJob.Rows.Count < TARGET_MAXCNT)
            {
                btnAddJob.Enabled = true;
            }
        }

        /// <summary>
        /// dgvAutoFilterDataセル変更イベント
        /// 変更チェックボックスの変更状態の判定とデータグリッドビューに状態を表示
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void dgvAutoFilterData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            bool blnExecCellValueChangedEvent = m_fExecCellValChangeEvent;
            if (blnExecCellValueChangedEvent)
            {
                // Reentrancy guard: changes made by the handler itself do not fire it again.
                m_fExecCellValChangeEvent = false;
                try 
                {
                    // チェックボックスの変更判定
                    if (e.ColumnIndex >=  ADMINISTRATORS_COL_INDEX && e.RowIndex >= 0)
                    {
                        // Only checkbox columns on real rows are passed on; changes in the number
                        // or data column and in header cells are ignored here.
                        OnChangeCheckStateOfAutoFilterDataGridView(e.RowIndex, e.ColumnIndex);
                    }
                }
                finally
                {
                    m_fExecCellValChangeEvent = blnExecCellValueChangedEvent;
                }
            }
        }

        /// <summary>
        /// データグリッドビューのセル内容に対しての編集が終了しているかを判断します
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void dgvAutoFilterData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing as soon as the cell turns dirty makes a checkbox click raise
            // CellValueChanged at once, instead of only when the cell is left.
            if (dgvAutoFilterData.IsCurrentCellDirty)
            {
                // 変更した内容を確定する
                dgvAutoFilterData.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// セル内容に対しての編集が終了しているかを判断し、セル内容が変更されたか判定します
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void dgvAutoFilterData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to the data column on real rows reach
            // OnChangeDataOfAutoFilterDataGridView; checkbox changes go through CellValueChanged
            // instead. The saved flag is put back in finally even if the data handler throws.
            bool blnExecCellEndEditEvent = m_fExecCellEndEditEvent;
            if (blnExecCellEndEditEvent)
            {
                // The flag blocks nested end-edit handling while the data change is processed,
                // including the direct call from the key handler.
                m_fExecCellEndEditEvent = false;
                try 
                {
                    // データ列の場合
                    if (e.ColumnIndex == clmnData.Index && e.RowIndex >= 0)
                    {
                        // 自動フィルター入力イベント
                        OnChangeDataOfAutoFilterDataGridView(e.RowIndex);
                    }
                }
                finally
                {
                    m_fExecCellEndEditEvent = blnExecCellEndEditEvent;
                }
            }
        }

        /// <summary>
        /// チェックボックスの装飾を行います
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void dgvAutoFilterData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 保留しているカレントセルを復元
            if (m_pCurrentCell != null)
            {
                bool blnExecCellEndEditEvent = m_fExecCellEndEditEvent;
                // End-edit handling is switched off while the current cell moves, so that the move
                // does not count as a user edit.
                m_fExecCellEndEditEvent = false;
                try 
                {
                    DataGridViewCell cell = m_pCurrentCell;

                    // The field is cleared before focus moves, so the paints caused by Focus and
                    // by setting CurrentCell do not run this block again.
                    m_pCurrentCell = null;

                    // データファイル側にフォーカスがある状態にしてから戻す
                    dgvTargetDataFile.Focus();
                    dgvAutoFilterData.Focus();

                    // Setting CurrentCell can end editing in the previous cell; with the end-edit
                    // flag off, that does not count as a data change.
                    dgvAutoFilterData.CurrentCell = cell;
                }
                finally
                {
                    m_fExecCellEndEditEvent = blnExecCellEndEditEvent;
                }
            }

            // チェックボックスの設定
            if (e.ColumnIndex >= ADMINISTRATORS_COL_INDEX && 
                e.RowIndex >= 0 &&
                dgvAutoFilterData.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly &&
                dgvAutoFilterData.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(DataGridViewCheckBoxCell))
            {
                // チェックボックスの描画
                DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)dgvAutoFilterData.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // A selected cell gets the highlighted background, so the drawn box sits on the
                // same colour as the rest of the selected row.
                bool bFocused = (e.State & DataGridViewElementStates.Selected) != 0;
                Rectangle rcClip = e.CellBounds;
                e.PaintBackground(rcClip, bFocused);
                Rectangle rcdgv = e.CellBounds;
                Rectangle rect = e.CellBounds;
                rect.Width =DISABLE_CHECKBOX_SIZE;	
                rect.Height = DISABLE_CHECKBOX_SIZE;

                // This centres the 13-pixel box; for a 50×21 cell the offset is (18, 3).
                rect.Offset((rcdgv.Width - rect.Width - 1) / 2, (rcdgv.Height - rect.Height - 1) / 2);
                // A null or false value draws the box as Inactive and true as Checked; a non-null
                // value of another type makes the bool cast throw, so these cells must hold bool
                // or null.
                ButtonState state = ButtonState.Inactive;
                if (cell.Value != null)
                {
                    state = (((bool)cell.Value == false) ?
                        ButtonState.Inactive : ButtonState.Checked);
                }
                ControlPaint.DrawMixedCheckBox(e.Graphics, rect, state);
                // 非活性チェックボックスと設定したので処理無効化
                e.Handled = true;
            }
        }

        /// <summary>
        /// データグリッドビューの行削除ボタンの活性化判定
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void dgvAutoFilterData_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvAutoFilterData.SelectedRows.Count == 0)
            {
                // 削除ボタンを非活性
                btnDeleteData.Enabled = false;
            }
            else
            {
                // 非活性チェックボックスがあるセルを選択されていたら削除禁止
                int idxSelRow;

                // The loop stops at the first row that may not be deleted, and the button is on
                // only if it ran past every selected row. Example: unlocked rows 4 and 5 give
                // enabled; rows 1 and 5 stop at row 1, the empty-data row, and disable it.
                for (idxSelRow = 0; idxSelRow < dgvAutoFilterData.SelectedRows.Count; ++idxSelRow)
                {
                    // Rows 0 (unregistered data) and 1 (empty data) are fixed and can never be
                    // deleted, and neither can a locked row.
                    if ((dgvAutoFilterData.SelectedRows[idxSelRow].Index == UNKNOWNDATA_ROW_INDEX) // 未登録データ行又は
                        || (dgvAutoFilterData.SelectedRows[idxSelRow].Index == EMPTYDATA_ROW_INDEX) // 空値データ行又は
                        || dgvAutoFilterData.SelectedRows[idxSelRow].Cells[ADMINISTRATORS_COL_INDEX].ReadOnly) // 任意アプリのセルが操作不可
                    {
                        // 非活性チェックボックスのため、選択先を抜ける
                        break;
                    }
                }

                // 非活性チェックボックスなら非活性
                btnDeleteData.Enabled = (idxSelRow >= dgvAutoFilterData.SelectedRows.Count) ? true : false;
            }
        }

        /// <summary>
        /// dgvAutoFilterDataのキー処理
        /// Enterキー・下キーでセル編集終了の処理を行います
        /// </summary>
        /// <param name="msg">ウィンドウ メッセージ。</param>
        /// <param name="keys">押下されたキー。</param>
        /// <returns>処理した場合はtrue</returns>
        private bool dgvAutoFilterData_OnProcessCmdKey(ref Message msg, Keys keys)
        {
            // Masking with KeyCode drops the modifier bits, so Shift+Enter or Ctrl+Down are
            // handled the same as plain Enter or Down.
            Keys keyCode = keys & Keys.KeyCode;
            // Enter and Down run the same end-edit logic as leaving the cell, and returning true
            // stops the grid from moving to the next row.
            if (keyCode == Keys.Return || keyCode == Keys.Down)
            {
                // データグリッドビューがフォーカスを持っている場合に
                // セル内容変更ここで
                if (dgvAutoFilterData.CurrentCell != null)
                {
                    // The handler is called directly with the current cell's position; if its flag
                    // is already off the call does nothing, but the key is still reported as
                    // handled.
                    DataGridViewCellEventArgs f = new DataGridViewCellEventArgs(dgvAutoFilterData.CurrentCell.ColumnIndex, dgvAutoFilterData.CurrentCell.RowIndex);
                    dgvAutoFilterData_CellEndEdit(dgvAutoFilterData, f);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// [読み込み]ボタンを押下
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private unsafe void btnRead_Click(object sender, EventArgs e)
        {
            CItemAndDataReadDlg dlg = null;
            List<CNarrowCndTmpDefDlg.STargetDataFile> lstTargetFile = new List<CNarrowCndTmpDefDlg.STargetDataFile>();
            List<string> lstJobSrcFile = new List<string>();

            // The file infos are used for data files but the grid row count for jobs; either one
            // being non-empty is enough to open the dialog.
            if (m_pTargetDataFileInfos.Count == 0 && dgvTargetJob.RowCount == 0)
            {
                // データファイルが未設定なので戻る
                String caption = Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_MBCAP);
                MessageBox.Show(Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_NODFILEMSG), caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The read dialog gets new list objects, built on each click from the file infos and
            // from the job grid's source-file cells.
            for (int i = 0; i < m_pTargetDataFileInfos.Count; ++i)
            {
                lstTargetFile.Add(m_pTargetDataFileInfos[i]);
            }
            for (int i = 0; i < dgvTargetJob.RowCount; ++i)
            {
                // Job paths come from the grid cell values, so an empty cell adds null to the
                // list.
                lstJobSrcFile.Add((string)dgvTargetJob.Rows[i].Cells[clmnJobSrcDataFile.Index].Value);
            }
            // The current item count is passed so the read dialog knows whether items have already
            // been loaded.
            dlg = new CItemAndDataReadDlg(lstTargetFile, lstJobSrcFile, (uint)dgvItem.RowCount);
            using (dlg)
            {
                // ダイアログをキャンセルされたら戻る
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                ReadItemAndData(dlg.TargetDataFile, dlg.GroupID, 0, 1, dlg.ReadType);
            }
        }

        /// <summary>
        /// [テスト実行]ボタンを押下
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private unsafe void btnExecute_Click(object sender, EventArgs e)
        {
            CAutoFilterExecDlg dlg = null;
            string strFilePath = null;
            string strPhyFilePath = null;

            // データファイルを対象に設定
            ulong ullGroupID = 0;
            // The test run uses the selected row of the active target tab; without an existing
            // file it stops with the "no data file" message.
            if (!GetDataFileOfTestExec(ref strFilePath, ref ullGroupID,  ref strPhyFilePath))
            {
                // データファイルが未設定なので戻る
                String caption = Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_MBCAP);
                MessageBox.Show(Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_NODFILEMSG), caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The exec dialog is given the path from the target grid and the user names; the
            // physical path and group ID stay here and are only passed on to ExecAutoFilter.
            dlg = new CAutoFilterExecDlg(strFilePath, m_pUserNameList);
            using (dlg)
            {
                // ダイアログをキャンセルされたら戻る
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The user ID, application choice and program path come from the dialog, which the
                // using block disposes after ExecAutoFilter returns.
                ExecAutoFilter(strFilePath, ullGroupID, strPhyFilePath, dlg.ExecUserID, dlg.UseAnyApplication, dlg.ExecProgramPath);
            }
        }

        /// <summary>
        /// 対象の切り替え時の処理
        /// </summary>
        /// <param name="sender">イベント パラメータ。</param>
        /// <param name="e">イベント パラメータ。</param>
        private void tcTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab index picks the grid that GetDataFileOfTestExec reads from: 0 means data
            // files, anything else means web buttons.
            m_nTargetTabIndex = tcTarget.SelectedIndex;
        }

    }
}
