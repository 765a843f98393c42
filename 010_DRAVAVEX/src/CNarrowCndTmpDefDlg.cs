/*
 * Edits a data filter definition in a fixed dialog: a name, a comment, a disable check box, a grid
 * of target data files and a grid of filter condition rows backed by a native condition template
 * object. Callers fill the dialog through the write properties, show it, and read the results back
 * through the same properties. WriteNarrowCndTmpFile flushes the condition grid into the native
 * object before writing it out. The target file grid is shadowed by three parallel lists (file
 * info, icon, path key); the add, update and delete paths index all of them by grid row, so their
 * order must match the grid's. Dispose destroys the native objects and the icon manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using static DRAVAVEX.DorriNia.SCFilterCom;


namespace DRAVAVEX
{
    namespace DorriNia
    {

        public partial class CNarrowCndTmpDefDlg : Form
        {
            private System.Windows.Forms.Label lblName;
            private System.Windows.Forms.Label lblComment;
            private System.Windows.Forms.Label lblTargetDataFile;
            private CCustomTextBox txtName;
            private CCustomTextBox txtComment;
            private System.Windows.Forms.CheckBox chkEffective;
            private CCustomDataGridView dgvTargetDataFile;
            private System.Windows.Forms.Button btnAdd;
            private System.Windows.Forms.Button btnDelete;
            private System.Windows.Forms.Label lblNarrowCndTmp;
            private CCustomDataGridView dgvNarrowCndTmp;
            private System.Windows.Forms.Button btnCancel;
            private System.Windows.Forms.Button btnOK;
            private System.Windows.Forms.Button btnExecute;
            private System.Windows.Forms.DataGridViewComboBoxColumn clmnOpenParenthesis;
            private System.Windows.Forms.DataGridViewComboBoxColumn clmnTargetItem;
            private System.Windows.Forms.DataGridViewComboBoxColumn clmnDataType;
            private System.Windows.Forms.DataGridViewComboBoxColumn clmnCndAppMethod;
            private System.Windows.Forms.DataGridViewTextBoxColumn clmnMasterFilePath;
            private System.Windows.Forms.DataGridViewButtonColumn clmnMasterFileRefBtn;
            private System.Windows.Forms.DataGridViewComboBoxColumn clmnCloseParenthesis;
            private System.Windows.Forms.DataGridViewComboBoxColumn clmnBoolOperator;
            private System.Windows.Forms.ContextMenuStrip ctxtNarrowCndTmp;
            private System.Windows.Forms.ToolStripMenuItem tsmDelete;
            private System.Windows.Forms.StatusStrip statusStrip;
            private System.Windows.Forms.ToolStripStatusLabel slblCreate;
            private System.Windows.Forms.ToolStripStatusLabel slblUpdate;
            private System.Windows.Forms.Button btnEdit;
            private System.Windows.Forms.DataGridViewTextBoxColumn clmnGroup;
            private System.Windows.Forms.DataGridViewTextBoxColumn clmnDataFilePath;
            private System.Windows.Forms.DataGridViewTextBoxColumn clmnAutoFilterName;
            private System.ComponentModel.IContainer components;

            /// <summary>
            /// Text drawn in the top-left header cell of both grids in place of a row number.
            /// </summary>
            private static string STR_CLM_ROWHEADER = "No.";
            private static string STR_RES_ROOT = "dneFilter.Res.Resources";

            private static string STR_RES_EXECUTE = "k26_16px";
            private static string STR_RES_DELETE = "k30_16px";
            private static string STR_RES_ERROR = "k100_16px";

            private static string STR_CLM_DISPLAY = "Display";
            private static string STR_CLM_VALUE = "Value";

            private static string EXENAME_DANAE = "XDANAE.exe";

            /// <summary>
            /// The return is marshalled as a one-byte bool; the delegate fills strPhyPath with the
            /// physical path for a virtual path within a group and reports whether the conversion
            /// succeeded.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            public delegate bool DConvertVirPathIntoPhyPath(string strVirPath, UInt64 ullGroupID, ref string strPhyPath);

            /// <summary>
            /// Not read anywhere in the methods below.
            /// </summary>
            private CLogClient m_pLogClient;

            private string m_pstrTmpDirPath;

            /// <summary>
            /// Native condition template owned by this form; it is destroyed and freed in
            /// ReleaseUnmanagedResources and set to null there, so a later call skips it.
            /// </summary>
            private unsafe CNarrowCndTmp* m_pNarrowCndTmp;

            private List<string> m_pUsedNames;

            /// <summary>
            /// Not read anywhere in the methods below.
            /// </summary>
            private Dictionary<string, List<STargetDataFile>> m_pUsedDataFileLists;
            private Dictionary<string, List<string>> m_pUsedDataFileKeyLists;
            /// <summary>
            /// Maps a target data file path to its table filter name; ChangeTargetDataFileInfo
            /// shows "-" for paths missing from it.
            /// </summary>
            private Dictionary<string, string> m_pAutoFilterNameList;

            private int m_nLastExtFilterIndex;
            /// <summary>
            /// Row of dgvNarrowCndTmp that a mouse press or the Apps key last targeted, with -1
            /// meaning no row; the context menu's Opening handler reads it.
            /// </summary>
            private int m_nTargetRowIndex;

            /// <summary>
            /// Drawn in place of the file icon for target data files whose fFileExist flag is
            /// false.
            /// </summary>
            private Image m_imgError;

            /// <summary>
            /// Index of the target data file row used as the item name reference; negative means
            /// none, in which case adding a file calls UpdateDispItemName. Deletes shift it down so
            /// it keeps pointing at the same file.
            /// </summary>
            private int m_nItemNameRefRowIndex;
            /// <summary>
            /// Second native object owned by the form, released together with m_pNarrowCndTmp.
            /// </summary>
            private unsafe CNarrowCndSpp* m_pItemNameGetObject;

            /// <summary>
            /// Parallel to dgvTargetDataFile rows: entry i describes grid row i.
            /// m_pTargetDataFileIcons and m_pTargetDataFileKeys follow the same index.
            /// </summary>
            private List<STargetDataFile> m_pTargetDataFileInfos;
            private List<Icon> m_pTargetDataFileIcons;
            private List<string> m_pTargetDataFileKeys;
            /// <summary>
            /// Base height of each target file row before DPI scaling with CCommon.CalcDpiPixel.
            /// </summary>
            private static int TARGETDATAFILE_DATAGRIDVIEW_ROW_HEIGHT = 20;
            private static int TARGETDATAFILE_MAXCNT = 256;

            private CIconMngr m_pIconMngr;

            private COpenPublicFolder.DGetPublicDirInfoFile m_dgGetPublicDirInfoFile;

            /// <summary>
            /// Used by GetRepresentativeTargetDataFileInfo; while it is null that method finds
            /// nothing.
            /// </summary>
            private DConvertVirPathIntoPhyPath m_dgConvertVirPathIntoPhyPath;
            
            /// <summary>
            /// One target data file: its path, group ID and a flag that makes the grid draw the
            /// error image instead of the file icon when false. The copy constructor copies all
            /// three fields, which lets the dialog store and hand out entries not shared with the
            /// caller; the default constructor marks the file as existing.
            /// </summary>
            public class STargetDataFile
            {
                public string strFilePath;
                public UInt64 ullGroupID;
                public bool fFileExist;

                public STargetDataFile(STargetDataFile pTargetDataFile)
                {
                    this.strFilePath = pTargetDataFile.strFilePath;
                    this.ullGroupID = pTargetDataFile.ullGroupID;
                    this.fFileExist = pTargetDataFile.fFileExist;
                }

                public STargetDataFile()
                {
                    this.strFilePath = null;
                    this.ullGroupID = 0;
                    this.fFileExist = true;
                }
            }

            /// <summary>
            /// Builds the controls and wires their events. Edit and Delete start disabled until the
            /// file grid selection enables them. OK and Cancel carry a DialogResult, so clicking
            /// them closes the dialog when it is shown modally. Both grids use EditOnEnter, so a
            /// combo cell opens for editing as soon as it gets focus.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
                this.lblName = new System.Windows.Forms.Label();
                this.lblComment = new System.Windows.Forms.Label();
                this.lblTargetDataFile = new System.Windows.Forms.Label();
                this.chkEffective = new System.Windows.Forms.CheckBox();
                this.btnEdit = new System.Windows.Forms.Button();
                this.btnAdd = new System.Windows.Forms.Button();
                this.btnDelete = new System.Windows.Forms.Button();
                this.lblNarrowCndTmp = new System.Windows.Forms.Label();
                this.ctxtNarrowCndTmp = new System.Windows.Forms.ContextMenuStrip(this.components);
                this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
                this.btnCancel = new System.Windows.Forms.Button();
                this.btnOK = new System.Windows.Forms.Button();
                this.btnExecute = new System.Windows.Forms.Button();
                this.statusStrip = new System.Windows.Forms.StatusStrip();
                this.slblCreate = new System.Windows.Forms.ToolStripStatusLabel();
                this.slblUpdate = new System.Windows.Forms.ToolStripStatusLabel();
                this.dgvNarrowCndTmp = new CCustomDataGridView();
                this.clmnOpenParenthesis = new System.Windows.Forms.DataGridViewComboBoxColumn();
                this.clmnTargetItem = new System.Windows.Forms.DataGridViewComboBoxColumn();
                this.clmnDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
                this.clmnCndAppMethod = new System.Windows.Forms.DataGridViewComboBoxColumn();
                this.clmnMasterFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.clmnMasterFileRefBtn = new System.Windows.Forms.DataGridViewButtonColumn();
                this.clmnCloseParenthesis = new System.Windows.Forms.DataGridViewComboBoxColumn();
                this.clmnBoolOperator = new System.Windows.Forms.DataGridViewComboBoxColumn();
                this.dgvTargetDataFile = new CCustomDataGridView();
                this.txtComment = new CCustomTextBox();
                this.txtName = new CCustomTextBox();
                this.clmnGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.clmnDataFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.clmnAutoFilterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.ctxtNarrowCndTmp.SuspendLayout();
                this.statusStrip.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.dgvNarrowCndTmp)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.dgvTargetDataFile)).BeginInit();
                this.SuspendLayout();
                // 
                // lblName
                // 
                this.lblName.AutoSize = true;
                this.lblName.Location = new System.Drawing.Point(101, 15);
                this.lblName.Name = "lblName";
                this.lblName.Size = new System.Drawing.Size(43, 15);
                this.lblName.TabIndex = 0;
                this.lblName.Text = "名前：";
                // 
                // lblComment
                // 
                this.lblComment.AutoSize = true;
                this.lblComment.Location = new System.Drawing.Point(92, 44);
                this.lblComment.Name = "lblComment";
                this.lblComment.Size = new System.Drawing.Size(52, 15);
                this.lblComment.TabIndex = 1;
                this.lblComment.Text = "コメント：";
                // 
                // lblTargetDataFile
                // 
                this.lblTargetDataFile.AutoSize = true;
                this.lblTargetDataFile.Location = new System.Drawing.Point(12, 117);
                this.lblTargetDataFile.Name = "lblTargetDataFile";
                this.lblTargetDataFile.Size = new System.Drawing.Size(132, 15);
                this.lblTargetDataFile.TabIndex = 2;
                this.lblTargetDataFile.Text = "対象となるデータファイル：";
                // 
                // chkEffective
                // 
                this.chkEffective.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.chkEffective.AutoSize = true;
                this.chkEffective.Location = new System.Drawing.Point(685, 15);
                this.chkEffective.Name = "chkEffective";
                this.chkEffective.Size = new System.Drawing.Size(78, 19);
                this.chkEffective.TabIndex = 2;
                this.chkEffective.Text = "無効にする";
                this.chkEffective.UseVisualStyleBackColor = true;
                // 
                // btnEdit
                // 
                this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.btnEdit.Enabled = false;
                this.btnEdit.Location = new System.Drawing.Point(607, 239);
                this.btnEdit.Name = "btnEdit";
                this.btnEdit.Size = new System.Drawing.Size(75, 23);
                this.btnEdit.TabIndex = 6;
                this.btnEdit.Text = "編集...";
                this.btnEdit.UseVisualStyleBackColor = true;
                this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
                // 
                // btnAdd
                // 
                this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.btnAdd.Location = new System.Drawing.Point(526, 239);
                this.btnAdd.Name = "btnAdd";
                this.btnAdd.Size = new System.Drawing.Size(75, 23);
                this.btnAdd.TabIndex = 5;
                this.btnAdd.Text = "追加...";
                this.btnAdd.UseVisualStyleBackColor = true;
                this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
                // 
                // btnDelete
                // 
                this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.btnDelete.Enabled = false;
                this.btnDelete.Location = new System.Drawing.Point(688, 239);
                this.btnDelete.Name = "btnDelete";
                this.btnDelete.Size = new System.Drawing.Size(75, 23);
                this.btnDelete.TabIndex = 7;
                this.btnDelete.Text = "削除";
                this.btnDelete.UseVisualStyleBackColor = true;
                this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
                // 
                // lblNarrowCndTmp
                // 
                this.lblNarrowCndTmp.AutoSize = true;
                this.lblNarrowCndTmp.Location = new System.Drawing.Point(10, 262);
                this.lblNarrowCndTmp.Name = "lblNarrowCndTmp";
                this.lblNarrowCndTmp.Size = new System.Drawing.Size(118, 15);
                this.lblNarrowCndTmp.TabIndex = 10;
                this.lblNarrowCndTmp.Text = "フィルター条件のひな形：";
                // 
                // ctxtNarrowCndTmp
                // 
                this.ctxtNarrowCndTmp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDelete});
                this.ctxtNarrowCndTmp.Name = "ctxtNarrowCndTmp";
                this.ctxtNarrowCndTmp.Size = new System.Drawing.Size(101, 26);
                this.ctxtNarrowCndTmp.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtNarrowCndTmp_Opening);
                // 
                // tsmDelete
                // 
                this.tsmDelete.Name = "tsmDelete";
                this.tsmDelete.Size = new System.Drawing.Size(100, 22);
                this.tsmDelete.Text = "削除";
                this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
                // 
                // btnCancel
                // 
                this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.btnCancel.Location = new System.Drawing.Point(688, 529);
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.Size = new System.Drawing.Size(75, 23);
                this.btnCancel.TabIndex = 11;
                this.btnCancel.Text = "キャンセル";
                this.btnCancel.UseVisualStyleBackColor = true;
                // 
                // btnOK
                // 
                this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.btnOK.Location = new System.Drawing.Point(607, 529);
                this.btnOK.Name = "btnOK";
                this.btnOK.Size = new System.Drawing.Size(75, 23);
                this.btnOK.TabIndex = 10;
                this.btnOK.Text = "OK";
                this.btnOK.UseVisualStyleBackColor = true;
                // 
                // btnExecute
                // 
                this.btnExecute.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.btnExecute.Location = new System.Drawing.Point(12, 528);
                this.btnExecute.Name = "btnExecute";
                this.btnExecute.Size = new System.Drawing.Size(75, 24);
                this.btnExecute.TabIndex = 9;
                this.btnExecute.Text = "　実行";
                this.btnExecute.UseVisualStyleBackColor = true;
                this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
                // 
                // statusStrip
                // 
                this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slblCreate,
            this.slblUpdate});
                this.statusStrip.Location = new System.Drawing.Point(0, 559);
                this.statusStrip.Name = "statusStrip";
                this.statusStrip.Size = new System.Drawing.Size(775, 27);
                this.statusStrip.SizingGrip = false;
                this.statusStrip.TabIndex = 12;
                this.statusStrip.Text = "statusStrip";
                // 
                // slblCreate
                // 
                this.slblCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                this.slblCreate.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
                this.slblCreate.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
                this.slblCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
                this.slblCreate.Name = "slblCreate";
                this.slblCreate.Size = new System.Drawing.Size(108, 22);
                this.slblCreate.Text = "CreateDateTime";
                // 
                // slblUpdate
                // 
                this.slblUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
                this.slblUpdate.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
                this.slblUpdate.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
                this.slblUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
                this.slblUpdate.Name = "slblUpdate";
                this.slblUpdate.Size = new System.Drawing.Size(111, 22);
                this.slblUpdate.Text = "UpdateDateTime";
                // 
                // dgvNarrowCndTmp
                // 
                this.dgvNarrowCndTmp.AllowUserToAddRows = false;
                this.dgvNarrowCndTmp.AllowUserToDeleteRows = false;
                this.dgvNarrowCndTmp.AllowUserToResizeRows = false;
                this.dgvNarrowCndTmp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
                dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
                dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.dgvNarrowCndTmp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
                this.dgvNarrowCndTmp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dgvNarrowCndTmp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmnOpenParenthesis,
            this.clmnTargetItem,
            this.clmnDataType,
            this.clmnCndAppMethod,
            this.clmnMasterFilePath,
            this.clmnMasterFileRefBtn,
            this.clmnCloseParenthesis,
            this.clmnBoolOperator});
                this.dgvNarrowCndTmp.ContextMenuStrip = this.ctxtNarrowCndTmp;
                this.dgvNarrowCndTmp.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
                this.dgvNarrowCndTmp.Location = new System.Drawing.Point(12, 279);
                this.dgvNarrowCndTmp.Name = "dgvNarrowCndTmp";
                this.dgvNarrowCndTmp.RowHeadersWidth = 40;
                this.dgvNarrowCndTmp.RowTemplate.Height = 24;
                this.dgvNarrowCndTmp.ShowEditingIcon = false;
                this.dgvNarrowCndTmp.Size = new System.Drawing.Size(751, 244);
                this.dgvNarrowCndTmp.TabIndex = 8;
                this.dgvNarrowCndTmp.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNarrowCndTmp_CellClick);
                this.dgvNarrowCndTmp.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvNarrowCndTmp_CellMouseDown);
                this.dgvNarrowCndTmp.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvNarrowCndTmp_CellPainting);
                this.dgvNarrowCndTmp.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNarrowCndTmp_CellValueChanged);
                this.dgvNarrowCndTmp.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvNarrowCndTmp_CurrentCellDirtyStateChanged);
                this.dgvNarrowCndTmp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvNarrowCndTmp_MouseDown);
                // 
                // clmnOpenParenthesis
                // 
                this.clmnOpenParenthesis.HeaderText = "開括弧";
                this.clmnOpenParenthesis.Name = "clmnOpenParenthesis";
                this.clmnOpenParenthesis.Width = 50;
                // 
                // clmnTargetItem
                // 
                this.clmnTargetItem.HeaderText = "対象項目名";
                this.clmnTargetItem.Name = "clmnTargetItem";
                this.clmnTargetItem.Width = 150;
                // 
                // clmnDataType
                // 
                this.clmnDataType.HeaderText = "データ型";
                this.clmnDataType.Name = "clmnDataType";
                this.clmnDataType.Width = 155;
                // 
                // clmnCndAppMethod
                // 
                this.clmnCndAppMethod.HeaderText = "指定方法";
                this.clmnCndAppMethod.Name = "clmnCndAppMethod";
                this.clmnCndAppMethod.Resizable = System.Windows.Forms.DataGridViewTriState.True;
                this.clmnCndAppMethod.Width = 80;
                // 
                // clmnMasterFilePath
                // 
                this.clmnMasterFilePath.HeaderText = "選択条件ファイル";
                this.clmnMasterFilePath.Name = "clmnMasterFilePath";
                this.clmnMasterFilePath.Resizable = System.Windows.Forms.DataGridViewTriState.True;
                this.clmnMasterFilePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                this.clmnMasterFilePath.Width = 120;
                // 
                // clmnMasterFileRefBtn
                // 
                this.clmnMasterFileRefBtn.HeaderText = "";
                this.clmnMasterFileRefBtn.Name = "clmnMasterFileRefBtn";
                this.clmnMasterFileRefBtn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                this.clmnMasterFileRefBtn.Text = "...";
                this.clmnMasterFileRefBtn.UseColumnTextForButtonValue = true;
                this.clmnMasterFileRefBtn.Width = 25;
                // 
                // clmnCloseParenthesis
                // 
                this.clmnCloseParenthesis.HeaderText = "閉括弧";
                this.clmnCloseParenthesis.Name = "clmnCloseParenthesis";
                this.clmnCloseParenthesis.Width = 50;
                // 
                // clmnBoolOperator
                // 
                this.clmnBoolOperator.HeaderText = "演算子";
                this.clmnBoolOperator.Name = "clmnBoolOperator";
                this.clmnBoolOperator.Width = 50;
                // 
                // dgvTargetDataFile
                // 
                this.dgvTargetDataFile.AllowUserToAddRows = false;
                this.dgvTargetDataFile.AllowUserToDeleteRows = false;
                this.dgvTargetDataFile.AllowUserToResizeRows = false;
                this.dgvTargetDataFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
                dataGridViewCellStyle3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
                dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.dgvTargetDataFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
                this.dgvTargetDataFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dgvTargetDataFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmnGroup,
            this.clmnDataFilePath,
            this.clmnAutoFilterName});
                this.dgvTargetDataFile.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
                this.dgvTargetDataFile.FocusOnReadOnlyColumn = true;
                this.dgvTargetDataFile.Location = new System.Drawing.Point(142, 114);
                this.dgvTargetDataFile.Name = "dgvTargetDataFile";
                this.dgvTargetDataFile.RowHeadersWidth = 40;
                this.dgvTargetDataFile.RowTemplate.Height = 21;
                this.dgvTargetDataFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                this.dgvTargetDataFile.ShowEditingIcon = false;
                this.dgvTargetDataFile.Size = new System.Drawing.Size(621, 119);
                this.dgvTargetDataFile.TabIndex = 4;
                this.dgvTargetDataFile.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvTargetDataFile_CellPainting);
                this.dgvTargetDataFile.SelectionChanged += new System.EventHandler(this.dgvTargetDataFile_SelectionChanged);
                // 
                // txtComment
                // 
                this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.txtComment.ImeMode = System.Windows.Forms.ImeMode.On;
                this.txtComment.IntegralByteLength = 256;
                this.txtComment.Location = new System.Drawing.Point(142, 41);
                this.txtComment.MaxLength = 500;
                this.txtComment.Multiline = true;
                this.txtComment.Name = "txtComment";
                this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                this.txtComment.Size = new System.Drawing.Size(621, 67);
                this.txtComment.TabIndex = 3;
                // 
                // txtName
                // 
                this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.txtName.ImeMode = System.Windows.Forms.ImeMode.On;
                this.txtName.IntegralByteLength = 256;
                this.txtName.Location = new System.Drawing.Point(142, 12);
                this.txtName.MaxLength = 100;
                this.txtName.Name = "txtName";
                this.txtName.Size = new System.Drawing.Size(531, 23);
                this.txtName.TabIndex = 1;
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
                this.clmnDataFilePath.Width = 290;
                // 
                // clmnAutoFilterName
                // 
                this.clmnAutoFilterName.HeaderText = "テーブルフィルター";
                this.clmnAutoFilterName.Name = "clmnAutoFilterName";
                this.clmnAutoFilterName.ReadOnly = true;
                this.clmnAutoFilterName.Width = 130;
                // 
                // CNarrowCndTmpDefDlg
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.ClientSize = new System.Drawing.Size(775, 586);
                this.Controls.Add(this.statusStrip);
                this.Controls.Add(this.dgvNarrowCndTmp);
                this.Controls.Add(this.btnExecute);
                this.Controls.Add(this.btnOK);
                this.Controls.Add(this.btnCancel);
                this.Controls.Add(this.lblNarrowCndTmp);
                this.Controls.Add(this.btnDelete);
                this.Controls.Add(this.btnAdd);
                this.Controls.Add(this.btnEdit);
                this.Controls.Add(this.dgvTargetDataFile);
                this.Controls.Add(this.chkEffective);
                this.Controls.Add(this.txtComment);
                this.Controls.Add(this.txtName);
                this.Controls.Add(this.lblTargetDataFile);
                this.Controls.Add(this.lblComment);
                this.Controls.Add(this.lblName);
                this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.HelpButton = true;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "CNarrowCndTmpDefDlg";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "データフィルターのプロパティ";
                this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CNarrowCndTmpDefDlg_HelpButtonClicked);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CNarrowCndTmpDefDlg_FormClosing);
                this.ctxtNarrowCndTmp.ResumeLayout(false);
                this.statusStrip.ResumeLayout(false);
                this.statusStrip.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.dgvNarrowCndTmp)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.dgvTargetDataFile)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            public string FilterName
            {
                set { this.txtName.Text = value; }
                get { return this.txtName.Text; }
            }

            public string FilterComment
            {
                set { this.txtComment.Text = value; }
                get { return this.txtComment.Text; }
            }

            /// <summary>
            /// Inverted mapping of the check box: true (effective) leaves it unchecked. For
            /// example, setting false checks it, and the getter then returns false.
            /// </summary>
            public bool FilterEffective
            {
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    // value true gives 0, so Checked becomes false; value false gives 1, so
                    // Checked becomes true.
                    Byte byVal = (Byte)((value) ? 0 : 1);
                    this.chkEffective.Checked = (byVal != 0);
                }
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    return ((this.chkEffective.Checked) ? false : true);
                }
            }

            public string CreateDateTime
            {
                set { this.slblCreate.Text = value; }
            }

            public string UpdateDateTime
            {
                set { this.slblUpdate.Text = value; }
            }

            /// <summary>
            /// Stores a copy of the given list, so later changes to the caller's list do not reach
            /// the dialog.
            /// </summary>
            public List<string> UsedFilterNames
            {
                set { this.m_pUsedNames = new List<string>(value); }
            }

            /// <summary>
            /// Stores a copy of the given map; ChangeTargetDataFileInfo reads it when it fills a
            /// row, so set it before TargetDataFileList.
            /// </summary>
            public Dictionary<string, string> AutoFilterNameList
            {
                set { this.m_pAutoFilterNameList = new Dictionary<string, string>(value); }
            }

            /// <summary>
            /// Setting replaces the grid contents, appending each entry in order through
            /// ChangeTargetDataFileInfo with row -1. Getting returns a new list of copied entries,
            /// or null when the info list is null, so callers cannot change the stored entries.
            /// </summary>
            public List<STargetDataFile> TargetDataFileList
            {
                set
                {
                    this.ClearTargetDataFileInfo();

                    if(value != null)
                    {
                        for(int i = 0;i < value.Count;i++)
                        {
                            this.ChangeTargetDataFileInfo(-1, value[i]);
                        }
                    }
                }
                get
                {
                    List<STargetDataFile> pTargetDataFileList = null;
                    if(this.m_pTargetDataFileInfos != null)
                    {
                        // The list constructor copies only the references; the loop below replaces
                        // each one with a new STargetDataFile.
                        pTargetDataFileList = new List<STargetDataFile>(this.m_pTargetDataFileInfos);
                        for(int i = 0;i < pTargetDataFileList.Count;i++)
                        {
                            pTargetDataFileList[i] = new STargetDataFile(pTargetDataFileList[i]);
                        }
                    }

                    return pTargetDataFileList;
                }
            }

            /// <summary>
            /// Setting true disables the name, comment, disable check box and OK button, leaving
            /// only execution and closing; false enables them again. The grids and the Execute
            /// button are not touched.
            /// </summary>
            public bool ExecOnly
            {
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    Byte byVal;

                    byVal = (Byte)((value) ? 0 : 1);
                    this.txtName.Enabled = (byVal != 0);

                    byVal = (Byte)((value) ? 0 : 1);
                    this.txtComment.Enabled = (byVal != 0);

                    byVal = (Byte)((value) ? 0 : 1);
                    this.chkEffective.Enabled = (byVal != 0);

                    byVal = (Byte)((value) ? 0 : 1);
                    this.btnOK.Enabled = (byVal != 0);
                }
            }

            /// <summary>
            /// With disposing true, the managed path runs, and it also releases the native objects;
            /// with false, only the native objects are released. The finally blocks make sure the
            /// base Form dispose runs even if the release throws.
            /// </summary>
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        this.DisposeManagedResources();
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
                        this.ReleaseUnmanagedResources();
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
                }
            }
            
            /// <summary>
            /// Disposes the designer components and the icon manager and drops their references,
            /// then releases the native objects through the same method the finalizer path uses.
            /// </summary>
            private void DisposeManagedResources()
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                    this.components = null;
                }

                IDisposable pDisposableIcons = this.m_pTargetDataFileIcons as IDisposable;
                if (pDisposableIcons != null)
                {
                    pDisposableIcons.Dispose();
                }
                this.m_pTargetDataFileIcons = null;

                if (this.m_pIconMngr != null)
                {
                    ((IDisposable)this.m_pIconMngr).Dispose();
                }
                this.m_pIconMngr = null;
                this.ReleaseUnmanagedResources();
            }

            /// <summary>
            /// Each native object is destroyed before its memory is freed. The pointers are then
            /// set to null, so running this again from either dispose path does nothing.
            /// </summary>
            private unsafe void ReleaseUnmanagedResources()
            {
                if (this.m_pNarrowCndTmp != null)
                {
                    DestructNarrowCndTmp(this.m_pNarrowCndTmp);
                    delete((void*)this.m_pNarrowCndTmp, 88ul);
                }

                if (this.m_pItemNameGetObject != null)
                {
                    DestructNarrowCndSpp(this.m_pItemNameGetObject);
                    delete((void*)this.m_pItemNameGetObject, 56ul);
                }

                this.m_pNarrowCndTmp = null;
                this.m_pItemNameGetObject = null;

                // Keeps the form reachable until the native calls above have finished.
                GC.KeepAlive(this);
            }
            
            /// <summary>
            /// Appends a blank condition row only while the grid is below NARROWCNDTMP_MAXROWS; at
            /// the limit nothing is added, yet it still returns true.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            protected bool AddRowOfNarrowCndTmpDataGridView()
            {
                if(this.dgvNarrowCndTmp.RowCount < (int)NARROWCNDTMP_MAXROWS)
                {
                    this.dgvNarrowCndTmp.Rows.Add();
                    // The row template height is scaled for the current DPI on each new row.
                    this.dgvNarrowCndTmp.Rows[this.dgvNarrowCndTmp.RowCount - 1].Height = 
                        CCommon.CalcDpiPixel(this.dgvNarrowCndTmp.Rows[this.dgvNarrowCndTmp.RowCount - 1].Height);
                    // Every cell of the new row except the target item is locked, and the last
                    // column is left out of the loop. The user must pick an item first;
                    // CellValueChanged unlocks the rest once an item is set.
                    for (int i = 0; i < this.dgvNarrowCndTmp.ColumnCount - 1; i++)
                    {
                        if (i != this.clmnTargetItem.Index)
                        {
                            DataGridViewCell pCell = this.dgvNarrowCndTmp.Rows[this.dgvNarrowCndTmp.RowCount - 1].Cells[i];
                            pCell.ReadOnly = true;

                            if(i == this.clmnDataType.Index)
                            {
                                // Defaults are stored as int so the combo cells can match them
                                // against their item values.
                                pCell.Value = (int)ECndDataType.CDT_NOT_RANGE;
                            }
                            else if(i == this.clmnCndAppMethod.Index)
                            {
                                pCell.Value = (int)ECndAppMethod.ECAM_NONE;
                            }
                            else if(i == this.clmnBoolOperator.Index)
                            {
                                pCell.Value = (int)EBoolOperator.EBOPE_NONE;
                            }
                        }
                    }
                }

                return true;
            }

            /// <summary>
            /// Linear search for the cell's value among its items using Equals. For example, with
            /// items A, B, C and value B it returns 1; it returns -1 for a null value or one not in
            /// the list.
            /// </summary>
            protected int GetSelectedIndex(DataGridViewComboBoxCell pComboBoxCell)
            {
                if (pComboBoxCell.Value != null)
                {
                    for (int i = 0; i < pComboBoxCell.Items.Count; i++)
                    {
                        if (pComboBoxCell.Value.Equals(pComboBoxCell.Items[i]))
                        {
                            return i;
                        }
                    }
                }

                return -1;
            }

            /// <summary>
            /// Adds a target data file when nRowIndex is negative, or replaces row nRowIndex, then
            /// fills that row's group, path and table filter cells. It returns false, changing
            /// nothing, when nRowIndex is at or beyond the length of the grid or any of the three
            /// parallel lists. For example, with 3 rows, index 3 is rejected and -1 appends.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            protected bool ChangeTargetDataFileInfo(int nRowIndex, STargetDataFile pSrcTargetDataFile)
            {
                bool fChange = false;

                if (nRowIndex < this.dgvTargetDataFile.Rows.Count && nRowIndex < this.m_pTargetDataFileInfos.Count && nRowIndex < this.m_pTargetDataFileIcons.Count && nRowIndex < this.m_pTargetDataFileKeys.Count)
                {
                    Icon pIconObj = null;
                    string strPhyPath = null;

                    // The row keeps its own copy, so the caller's object can be reused or changed
                    // afterward.
                    STargetDataFile pTargetDataFile = new STargetDataFile(pSrcTargetDataFile);
                    
                    // The icon comes from the program associated with the file extension; with no
                    // association, pIconObj stays null and no icon is drawn.
                    if (CCommonFile.GetAssociation(Path.GetExtension(pTargetDataFile.strFilePath), out strPhyPath))
                    {
                        pIconObj = this.m_pIconMngr.CreateIconObject(strPhyPath, (uint)EIconSize.EIS_SMALL);
                    }

                    if (nRowIndex < 0)
                    {
                        // 新規追加
                        this.m_pTargetDataFileIcons.Add(pIconObj);
                        // The icon and info are appended before the grid row is added, so the
                        // paint handler finds list entries for the new row.
                        this.m_pTargetDataFileInfos.Add(pTargetDataFile);

                        nRowIndex = this.dgvTargetDataFile.Rows.Add();
                        this.dgvTargetDataFile.Rows[nRowIndex].Height = CCommon.CalcDpiPixel(TARGETDATAFILE_DATAGRIDVIEW_ROW_HEIGHT);

                        string strUniVirPath = null;
                        // A key is added for every row, null when the virtual path does not
                        // resolve (the call leaves it null), so m_pTargetDataFileKeys stays the same
                        // length as the other lists that later updates and deletes index by row.
                        CCommonFile.GetPublicFileUniVirPath(pTargetDataFile.strFilePath, pTargetDataFile.ullGroupID, out strUniVirPath);
                        this.m_pTargetDataFileKeys.Add(strUniVirPath);

                        // When no reference row is set yet, the first added file triggers
                        // UpdateDispItemName.
                        if(this.m_nItemNameRefRowIndex < 0)
                        {
                            this.UpdateDispItemName();
                        }

                        // Adding is disabled once 256 rows exist; btnDelete_Click enables it again
                        // below that.
                        if(this.dgvTargetDataFile.Rows.Count >= 256)
                        {
                            btnAdd.Enabled = false;
                        }
                    }
                    else 
                    {
                        // 更新
                        string strUniVirPath = null;
                        // On update, the key is replaced only when the path resolves; otherwise
                        // the row keeps its previous key.
                        if (CCommonFile.GetPublicFileUniVirPath(pTargetDataFile.strFilePath, pTargetDataFile.ullGroupID, out strUniVirPath))
                        {
                            this.m_pTargetDataFileKeys[nRowIndex] = strUniVirPath;
                        }

                        // The old icon goes back to the manager before its slot is overwritten.
                        if (this.m_pTargetDataFileIcons[nRowIndex] != null)
                        {
                            this.m_pIconMngr.DestroyIconObject(this.m_pTargetDataFileIcons[nRowIndex]);
                        }
                        this.m_pTargetDataFileIcons[nRowIndex] = pIconObj;

                        this.m_pTargetDataFileInfos[nRowIndex] = pTargetDataFile;

                        // The display is refreshed when there is no reference row or the reference
                        // row is at or after the updated row. For example, reference 2 with update
                        // of row 1 refreshes, but update of row 3 does not.
                        int nItemNameRefRowIndex = this.m_nItemNameRefRowIndex;
                        if(nItemNameRefRowIndex < 0 || nItemNameRefRowIndex >= nRowIndex)
                        {
                            this.UpdateDispItemName();
                        }
                    }

                    int nCommaIndex;
                    string strGroup = null;
                    // The group is the text before the first public path delimiter; a path without
                    // a delimiter leaves the group cell null.
                    if ( (nCommaIndex = CCommon.GetIndexOfAny(pSrcTargetDataFile.strFilePath, CCommonFile.PUBLICPATH_DELIMITER)) >= 0)
                    {
                        strGroup = CCommon.GetSubString(pSrcTargetDataFile.strFilePath, 0, nCommaIndex);
                    }

                    string strAutoFilterName = null;
                    if(!this.m_pAutoFilterNameList.TryGetValue(pTargetDataFile.strFilePath, out strAutoFilterName))
                    {
                        strAutoFilterName = "-";
                    }

                    StringBuilder pDispDataFilePath = new StringBuilder();
                    // The two leading full-width spaces leave room for the icon that
                    // dgvTargetDataFile_CellPainting draws at the cell's left edge; the tooltip
                    // shows the unpadded path.
                    pDispDataFilePath.Append("　　");
                    pDispDataFilePath.Append(pTargetDataFile.strFilePath);
                    this.dgvTargetDataFile.Rows[nRowIndex].Cells[this.clmnGroup.Index].Value = strGroup;
                    this.dgvTargetDataFile.Rows[nRowIndex].Cells[this.clmnDataFilePath.Index].Value = pDispDataFilePath.ToString();
                    this.dgvTargetDataFile.Rows[nRowIndex].Cells[this.clmnDataFilePath.Index].ToolTipText = pTargetDataFile.strFilePath;
                    this.dgvTargetDataFile.Rows[nRowIndex].Cells[this.clmnAutoFilterName.Index].Value = strAutoFilterName;

                    fChange = true;
                }

                return fChange;
            }

            /// <summary>
            /// Returns every non-null icon to the icon manager before emptying the grid and the
            /// info and icon lists.
            /// </summary>
            protected void ClearTargetDataFileInfo()
            {
                for (int i=0; i < this.m_pTargetDataFileIcons.Count;i++)
                {
                    if (this.m_pTargetDataFileIcons[i] != null)
                    {
                        this.m_pIconMngr.DestroyIconObject(this.m_pTargetDataFileIcons[i]);
                    }
                }

                this.dgvTargetDataFile.Rows.Clear();

                this.m_pTargetDataFileInfos.Clear();
                this.m_pTargetDataFileIcons.Clear();
            }

            /// <summary>
            /// Finds the first target file, in list order, whose virtual path converts to a
            /// physical file that exists. It sets nIndex and returns true on a match; otherwise it
            /// returns false, including when no conversion delegate is set. With fUnicodeOnly,
            /// files whose ANSI-marshalled path fails the native Unicode check are skipped.
            /// strPhyPath is passed to each conversion attempt, so after a false return it may hold
            /// the last attempted path.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            protected unsafe bool GetRepresentativeTargetDataFileInfo([MarshalAs(UnmanagedType.U1)] bool fUnicodeOnly, ref int nIndex, ref string strPhyPath)
            {
                bool fGetInfo = false;

                IntPtr pMarshal = IntPtr.Zero;
                if(this.m_dgConvertVirPathIntoPhyPath != null)
                {
                    try
                    {
                        for (int i = 0; i < this.m_pTargetDataFileInfos.Count; i++)
                        {
                            if (fUnicodeOnly)
                            {
                                pMarshal = Marshal.StringToHGlobalAnsi(this.m_pTargetDataFileInfos[i].strFilePath);
                                bool fExistsUnicode = ExistsUnicodeCharacterAtManagedPtr((sbyte*)pMarshal.ToPointer());
                                // The buffer is freed and zeroed right away in each pass, so the
                                // finally block frees a buffer only if an exception occurs between
                                // allocation and this line.
                                Marshal.FreeHGlobal(pMarshal);
                                pMarshal = IntPtr.Zero;
                                if (!fExistsUnicode)
                                {
                                    continue;
                                }
                            }

                            if (this.m_dgConvertVirPathIntoPhyPath(this.m_pTargetDataFileInfos[i].strFilePath, this.m_pTargetDataFileInfos[i].ullGroupID, ref strPhyPath) && File.Exists(strPhyPath))
                            {
                                nIndex = i;
                                fGetInfo = true;
                                break;
                            }
                        }                    
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(pMarshal);
                    }
                }


                GC.KeepAlive(this);
                return fGetInfo;
            }

            /// <summary>
            /// Flushes the condition grid into the native template first, so the file reflects the
            /// current edits. It then passes the path as an ANSI string and returns the native
            /// writer's result.
            /// </summary>
            public unsafe uint WriteNarrowCndTmpFile(string strFilePath)
            {
                IntPtr pMarshal = IntPtr.Zero;
                UInt32 uiWritten = 0;
                try
                {
                    this.FlushNarrowCndTmp();

                    pMarshal = Marshal.StringToHGlobalAnsi(strFilePath);
                    uiWritten = WriteNarrowCndTmp(this.m_pNarrowCndTmp, (sbyte*)pMarshal.ToPointer());
                }
                finally
                {
                    Marshal.FreeHGlobal(pMarshal);
                }

                GC.KeepAlive(this);
                return uiWritten;
            }

            /// <summary>
            /// Draws 1-based row numbers in the row header (row 0 shows "1", the header corner
            /// shows STR_CLM_ROWHEADER). Read-only cells before the last column are drawn greyed:
            /// background (with selection colour only when the row is selected), border, then
            /// either a disabled button or grey text. Editable cells and the last column use
            /// default painting.
            /// </summary>
            private void dgvNarrowCndTmp_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
            {
                if (e.ColumnIndex < 0 && e.RowIndex >= -1)
                {
                    // ------------------
                    // 行ヘッダーの描画
                    // ------------------

                    Rectangle rect = e.ClipBounds;
                    e.Paint(rect, DataGridViewPaintParts.All);

                    string strViewRowNum;
                    if (e.RowIndex >= 0)
                    {
                        strViewRowNum = (e.RowIndex + 1).ToString();
                    }
                    else
                    {
                        // ヘッダの番号を表示させない
                        strViewRowNum = STR_CLM_ROWHEADER;
                    }

                    Color pForeColor = e.CellStyle.ForeColor;
                    Rectangle pCellBounds = e.CellBounds;

                    TextRenderer.DrawText(
                        e.Graphics,
                        strViewRowNum, e.CellStyle.Font,
                        pCellBounds, pForeColor,
                        TextFormatFlags.HorizontalCenter |
                        TextFormatFlags.VerticalCenter);

                    e.Handled = true;
                }
                else if (e.RowIndex >= 0)
                {
                    // ------------------
                    // ユーザーの設定値
                    // の描画に関する処理
                    // ------------------

                    int nClmnUserSettingIndex = this.dgvNarrowCndTmp.ColumnCount - 1;

                    if (e.ColumnIndex < nClmnUserSettingIndex)
                    {
                        DataGridViewCell pRowCurrentCell = this.dgvNarrowCndTmp.Rows[e.RowIndex].Cells[e.ColumnIndex];

                        if (pRowCurrentCell.ReadOnly)
                        {
                            if ((e.PaintParts & (DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground)) == (DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground))
                            {
                                if (this.dgvNarrowCndTmp.Rows[e.RowIndex].Selected)
                                {
                                    Rectangle rect = e.CellBounds;
                                    e.Paint(rect, DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
                                }
                                else
                                {
                                    Rectangle rect = e.CellBounds;
                                    e.Paint(rect, DataGridViewPaintParts.Background);
                                }
                            }

                            if ((e.PaintParts & DataGridViewPaintParts.Border) != 0)
                            {
                                Rectangle rect = e.CellBounds;
                                e.Paint(rect, DataGridViewPaintParts.Border);
                            }

                            if (pRowCurrentCell.GetType() == typeof(DataGridViewButtonCell))
                            {
                                Rectangle pButtonRect = e.CellBounds;
                                ButtonRenderer.DrawButton(e.Graphics, pButtonRect, System.Windows.Forms.VisualStyles.PushButtonState.Disabled);

                                if (pRowCurrentCell.FormattedValueType == typeof(string))
                                {
                                    Color pForeColor = SystemColors.GrayText;
                                    Rectangle rect = e.CellBounds;
                                    TextRenderer.DrawText(e.Graphics, (string)pRowCurrentCell.FormattedValue, e.CellStyle.Font, rect, pForeColor);
                                }
                            }
                            else
                            {
                                if (pRowCurrentCell.FormattedValueType == typeof(string))
                                {
                                    Rectangle pCellBounds = e.CellBounds;

                                    Rectangle pCellBounds2 = e.CellBounds;
                                    Rectangle pCellBounds3 = e.CellBounds;
                                    // Vertical centering of the grey text: for a 24-pixel cell and
                                    // a 9-point font, nYPad is (24 - 9) / 2 = 7, so the text
                                    // starts 7 pixels below the cell top.
                                    int nFontSize = (int)Math.Round(e.CellStyle.Font.Size);
                                    int nYPad = (pCellBounds2.Height - nFontSize) / 2;
                                    Point pDispPoint = new Point(pCellBounds3.X, pCellBounds.Y + nYPad);

                                    Color pForeColor = SystemColors.GrayText;

                                    TextRenderer.DrawText(e.Graphics, (string)pRowCurrentCell.FormattedValue, e.CellStyle.Font, pDispPoint, pForeColor);                                    
                                }
                            }

                            // Setting Handled stops the grid from painting the cell again over the
                            // greyed drawing.
                            e.Handled = true;
                        }
                    }
                }            
            }

            /// <summary>
            /// When the method column changes, the master file path and its "..." button are locked
            /// or unlocked by the native rule for that method, with a null method treated as not
            /// inputtable. When an item is chosen, the row's cells are unlocked, and if it is the
            /// last row and the native template is below its limit, the native object and the grid
            /// each get a new blank row, native first.
            /// </summary>
            private unsafe void dgvNarrowCndTmp_CellValueChanged(object sender, DataGridViewCellEventArgs e)
            {
                if (e.ColumnIndex == this.clmnCndAppMethod.Index && e.RowIndex >= 0)
                {
                    bool IsNotInputtableMasterFilePath = true;

                    object objCndAppMethod = this.dgvNarrowCndTmp.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (objCndAppMethod != null)
                    {
                        IsNotInputtableMasterFilePath = SCFilterCom.MST_PFCSFL_IsNotInputtableMasterFilePath((ECndAppMethod)(int)objCndAppMethod);
                    }

                    this.dgvNarrowCndTmp.Rows[e.RowIndex].Cells[this.clmnMasterFilePath.Index].ReadOnly = IsNotInputtableMasterFilePath;
                    this.dgvNarrowCndTmp.Rows[e.RowIndex].Cells[this.clmnMasterFileRefBtn.Index].ReadOnly = IsNotInputtableMasterFilePath;

                    this.dgvNarrowCndTmp.InvalidateCell(this.clmnMasterFilePath.Index, e.RowIndex);
                    this.dgvNarrowCndTmp.InvalidateCell(this.clmnMasterFileRefBtn.Index, e.RowIndex);
                }
                else if (e.ColumnIndex == this.clmnTargetItem.Index && e.RowIndex >= 0 && this.dgvNarrowCndTmp.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    bool fChanged = false;
                    for (int i = 0; i < this.dgvNarrowCndTmp.ColumnCount - 1; i++)
                    {
                        if (i != this.clmnMasterFilePath.Index && i != this.clmnMasterFileRefBtn.Index)
                        {
                            // At the row limit, the operator cell stays locked, so the final row
                            // cannot chain to a following condition.
                            if (this.dgvNarrowCndTmp.RowCount >= (int)NARROWCNDTMP_MAXROWS && i == this.clmnBoolOperator.Index)
                            {
                                continue;
                            }

                            if (this.dgvNarrowCndTmp.Rows[e.RowIndex].Cells[i].ReadOnly)
                            {
                                this.dgvNarrowCndTmp.Rows[e.RowIndex].Cells[i].ReadOnly = false;
                                fChanged = true;
                            }
                        }
                    }

                    if (fChanged)
                    {
                        this.dgvNarrowCndTmp.InvalidateRow(e.RowIndex);
                    }

                    int nNewLine = this.dgvNarrowCndTmp.RowCount - 1;
                    if (e.RowIndex == nNewLine && ChkMaxNumOfNarrowCndTmpDefRows(m_pNarrowCndTmp) < NARROWCNDTMP_MAXROWS)
                    {
                        NewLineNarrowCndTmpDefRows(m_pNarrowCndTmp);
                        this.AddRowOfNarrowCndTmpDataGridView();
                    }
                }

                GC.KeepAlive(this);
                return;
            }

            /// <summary>
            /// Commits a combo choice as soon as it is made, so CellValueChanged fires immediately
            /// instead of when the cell loses focus.
            /// </summary>
            private void dgvNarrowCndTmp_CurrentCellDirtyStateChanged(object sender, EventArgs e)
            {
                if (this.dgvNarrowCndTmp.IsCurrentCellDirty)
                {
                    this.dgvNarrowCndTmp.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }

            /// <summary>
            /// Records the row under the mouse press for the context menu; clicks on headers give
            /// -1.
            /// </summary>
            private void dgvNarrowCndTmp_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
            {
                this.m_nTargetRowIndex = e.RowIndex;
            }

            /// <summary>
            /// Sets the target row to -1, which the context menu handler treats as no row.
            /// </summary>
            private void dgvNarrowCndTmp_MouseDown(object sender, MouseEventArgs e)
            {
                this.m_nTargetRowIndex = -1;
            }
        
            private void CNarrowCndTmpDefDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
            {

                SCServerHelp.ShowHelp((int)EDanaeHelpTopics.EDHT_NARROWCNDTMP_PROP_FL_MENU, (int)EDanaeHelpTopics.EDHT_NARROWCNDTMP_PROP_FL);
            }

            /// <summary>
            /// The menu still opens; only Delete is disabled when no row is targeted or the
            /// targeted row has no item chosen.
            /// </summary>
            private void ctxtNarrowCndTmp_Opening(object sender, System.ComponentModel.CancelEventArgs e)
            {
                // メニュー表示前の制御に関する処理

                bool fEnable = false;

                if (this.m_nTargetRowIndex >= 0)
                {
                    if (this.dgvNarrowCndTmp.Rows[this.m_nTargetRowIndex].Cells[this.clmnTargetItem.Index].Value != null)
                    {
                        fEnable = true;
                    }
                }

                this.tsmDelete.Enabled = fEnable;
            }

            /// <summary>
            /// Row headers are numbered the same way as in the condition grid. The data file path
            /// cell is painted normally, then the file icon, or the error image for a missing file,
            /// is drawn one pixel inside its top-left corner, over the padding added by
            /// ChangeTargetDataFileInfo. The overlay is skipped when the lists are shorter than the
            /// row index.
            /// </summary>
            private void dgvTargetDataFile_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
            {
                if (e.ColumnIndex < 0 && e.RowIndex >= -1)
                {
                    // ------------------
                    // 行ヘッダーの描画
                    // ------------------

                    Rectangle rect = e.ClipBounds;
                    e.Paint(rect, DataGridViewPaintParts.All);

                    string strViewRowNum;
                    if (e.RowIndex >= 0)
                    {
                        strViewRowNum = (e.RowIndex + 1).ToString();
                    }
                    else
                    {
                        // ヘッダの番号を表示させない
                        strViewRowNum = STR_CLM_ROWHEADER;
                    }

                    Color pForeColor = e.CellStyle.ForeColor;
                    Rectangle pCellBounds = e.CellBounds;

                    TextRenderer.DrawText(
                        e.Graphics,
                        strViewRowNum, e.CellStyle.Font,
                        pCellBounds, pForeColor,
                        TextFormatFlags.HorizontalCenter |
                        TextFormatFlags.VerticalCenter);

                    e.Handled = true;
                }
                else if (e.ColumnIndex == this.clmnDataFilePath.Index && e.RowIndex >= 0)
                {
                    // ---------------------
                    // データファイルパスのセルの描画
                    // ---------------------

                    Rectangle rect = e.ClipBounds;
                    e.Paint(rect, DataGridViewPaintParts.All);

                    if (this.m_pTargetDataFileIcons.Count > e.RowIndex && this.m_pTargetDataFileInfos.Count > e.RowIndex)
                    {
                        if (this.m_pTargetDataFileInfos[e.RowIndex].fFileExist)
                        {
                            if (this.m_pTargetDataFileIcons[e.RowIndex] != null)
                            {
                                Rectangle pOuterCellBounds2 = e.CellBounds;
                                Rectangle pOuterCellBounds3 = e.CellBounds;
                                e.Graphics.DrawIcon(this.m_pTargetDataFileIcons[e.RowIndex], pOuterCellBounds3.Left + 1, pOuterCellBounds2.Top + 1);
                            }
                        }
                        else
                        {
                            // アイコン実体の存在しないエラーアイコンを描画
                            Rectangle pOuterCellBounds = e.CellBounds;
                            Rectangle pOuterCellBounds2 = e.CellBounds;
                            e.Graphics.DrawImage(this.m_imgError, pOuterCellBounds2.Left + 1, pOuterCellBounds.Top + 1);
                        }
                    }

                    e.Handled = true;
                }
            }

            /// <summary>
            /// Edit needs exactly one selected row; Delete works on one or more.
            /// </summary>
            private void dgvTargetDataFile_SelectionChanged(object sender, EventArgs e)
            {
                if(this.dgvTargetDataFile.SelectedRows.Count == 1)
                {
                    this.btnEdit.Enabled = true;
                }
                else
                {
                    this.btnEdit.Enabled = false;
                }

                if (this.dgvTargetDataFile.SelectedRows.Count > 0)
                {
                    this.btnDelete.Enabled = true;
                }
                else
                {
                    this.btnDelete.Enabled = false;
                }
            }

        
            private void btnAdd_Click(object sender, EventArgs e)
            {
                // Passes -1 where Edit passes the selected row index.
                this.ShowPublicDirOpenDlg(-1);
            }

            private void btnEdit_Click(object sender, EventArgs e)
            {
                if (this.dgvTargetDataFile.SelectedRows.Count > 0)
                {
                    this.ShowPublicDirOpenDlg(this.dgvTargetDataFile.SelectedRows[0].Index);
                }
            }

            /// <summary>
            /// After confirmation, deletes all selected file rows from the grid and from the three
            /// parallel lists, returning each icon to the manager. The sorted indices are removed
            /// from the highest down, so earlier removals do not shift the ones still pending. For
            /// example, removing rows 1 and 3 removes 3 first, and row 1 is still at index 1.
            /// </summary>
            private unsafe void btnDelete_Click(object sender, EventArgs e)
            {
                string strTitle = Marshal.PtrToStringAnsi(new IntPtr((void*)UDNApp.str_caption_confirm));
                string strMsg = Marshal.PtrToStringAnsi(new IntPtr((void*)UDNApp.str_CsNarrowCndTmpDefDlg_047));

                if (MessageBox.Show( strMsg, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                {
                    List<int> pDelRows = new List<int>();
                    for (int i = 0; i < this.dgvTargetDataFile.SelectedRows.Count; i++)
                    {
                        pDelRows.Add(this.dgvTargetDataFile.SelectedRows[i].Index);
                    }

                    pDelRows.Sort();

                    bool fInitItemName = false;
                    for (int i = pDelRows.Count - 1; i >= 0; i--)
                    {
                        this.dgvTargetDataFile.Rows.RemoveAt(pDelRows[i]);
                        if (this.m_pTargetDataFileIcons[pDelRows[i]] != null)
                        {
                            this.m_pIconMngr.DestroyIconObject(this.m_pTargetDataFileIcons[pDelRows[i]]);
                        }

                        this.m_pTargetDataFileIcons.RemoveAt(pDelRows[i]);
                        this.m_pTargetDataFileInfos.RemoveAt(pDelRows[i]);
                        this.m_pTargetDataFileKeys.RemoveAt(pDelRows[i]);

                        // Deleting the reference row schedules a refresh; deleting a row above it
                        // moves the reference up. For example, with reference 4 and rows 1 and 2
                        // deleted, it becomes 3 and then 2.
                        if(pDelRows[i] == this.m_nItemNameRefRowIndex)
                        {
                            fInitItemName = true;
                        }
                        else
                        {
                            int nItemNameRefRowIndex = this.m_nItemNameRefRowIndex;
                            if(pDelRows[i] < nItemNameRefRowIndex)
                            {
                                this.m_nItemNameRefRowIndex = nItemNameRefRowIndex - 1;
                            }
                        }
                    }

                    // With no rows left, focus goes to the grid and is then cleared from every
                    // control.
                    if (this.dgvTargetDataFile.RowCount == 0)
                    {
                        this.dgvTargetDataFile.Focus();
                        this.ActiveControl = null;
                    }

                    if (fInitItemName)
                    {
                        UpdateDispItemName();
                    }

                    if (this.dgvTargetDataFile.Rows.Count < 256)
                    {
                        btnAdd.Enabled = true;
                    }
                }
            }

            /// <summary>
            /// When the Apps key opens the context menu from the keyboard, no row is targeted, so
            /// the Opening handler disables Delete. It always returns true.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            private bool dgvNarrowCndTmp_ProcessCmdKey(ref Message msg, Keys keys)
            {
                if(keys == Keys.Apps)
                {
                    this.m_nTargetRowIndex = -1;
                }

                return true;
            }
        }
    }
}
