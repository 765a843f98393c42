/*
 * Edits a table (auto) filter held through the native pointer m_pAutoFilter. dgvItem lists its
 * parts, one per target field. dgvAutoFilterData shows the shown part's per-group permissions: an
 * unknown-data row, an empty-data row, one row per registered value and a trailing input row.
 * FlushAutoFilter writes the name, the comment and the grid back into the part list, and
 * ShowAutoFilterData rebuilds the grid from it. m_nCurrentItemIndex marks the part the grid holds,
 * and a value outside the part list makes a flush write only the name and comment. The grid edit
 * handlers flush after they change the grid, and ReadItemAndData and ExecAutoFilter flush before
 * they use the parts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class CAutoFilterDefDlg
    {
        // 自動フィルターデータに表示中の項目(自動フィルターの部品の位置、未選択は -1)
        private int m_nCurrentItemIndex = -1;

        /// <summary>
        /// テーブルフィルター(自動フィルター)の定義ダイアログを作成します。
        /// strAutoFilterFilePath が既存のファイルならその内容を表示します。
        /// pUserNameList: テスト実行するユーザー、pGroupNameList: 列に並べるグループ、pGroupIDList: ユーザーごとの所属グループ
        /// </summary>
        public unsafe CAutoFilterDefDlg(CLogClient pLogClient, string strTmpDirPath, string strAutoFilterFilePath,
                                        TreeNode tnJobNode, ImageList imageList,
                                        Dictionary<string, List<CNarrowCndTmpDefDlg.STargetDataFile>> pUsedDataFileLists,
                                        COpenPublicFolder.DGetPublicDirInfoFile dgGetPublicDirInfoFile,
                                        CNarrowCndTmpDefDlg.DConvertVirPathIntoPhyPath dgConvertVirPathIntoPhyPath,
                                        Dictionary<ulong, string> pUserNameList,
                                        Dictionary<ulong, string> pGroupNameList,
                                        Dictionary<ulong, List<ulong>> pGroupIDList)
        {
            // The flag becomes true only once every step has succeeded; if anything throws, the
            // finally block disposes the half-built form before the exception leaves the
            // constructor.
            bool flag = false;
            try
            {
                InitializeComponent();
                m_pLogClient = pLogClient;
                // A null or empty temp directory falls back to the user's temp path;
                // ExecAutoFilter writes its work files there.
                m_pstrTmpDirPath = string.IsNullOrEmpty(strTmpDirPath) ? Path.GetTempPath() : strTmpDirPath;
                m_tnJobNode = tnJobNode;
                m_imageList = imageList;
                m_dgGetPublicDirInfoFile = dgGetPublicDirInfoFile;
                m_dgConvertVirPathIntoPhyPath = dgConvertVirPathIntoPhyPath;
                // The caller's dictionaries are copied into new ones, and a null argument becomes
                // an empty dictionary, so later lookups never meet a null collection.
                m_pUserNameList = new Dictionary<ulong, string>(pUserNameList ?? new Dictionary<ulong, string>());
                m_pGroupNameList = new Dictionary<ulong, string>(pGroupNameList ?? new Dictionary<ulong, string>());
                m_pGroupIDList = new Dictionary<ulong, List<ulong>>(pGroupIDList ?? new Dictionary<ulong, List<ulong>>());
                m_pUsedNames = new List<string>();
                m_pUsedDataFileLists = new Dictionary<string, List<CNarrowCndTmpDefDlg.STargetDataFile>>(pUsedDataFileLists ?? new Dictionary<string, List<CNarrowCndTmpDefDlg.STargetDataFile>>());
                m_pUsedDataFileKeyLists = new Dictionary<string, List<string>>();
                m_pFilterNameList = new Dictionary<string, string>();
                m_pUsedJobIDLists = new Dictionary<string, List<ulong>>();
                m_pJobInfoList = new Dictionary<ulong, SJobInfo>();
                m_pTargetDataFileInfos = new List<CNarrowCndTmpDefDlg.STargetDataFile>();
                m_pTargetDataFileIcons = new List<Icon>();
                m_pTargetDataFileKeys = new List<string>();
                m_pTargetJobIDs = new List<ulong>();
                m_pIconMngr = new CIconMngr();
                m_plstPurgeFiles = new List<string>();
                m_nLastExtFilterIndex = 1;
                m_nTargetRowIndex = -1;
                m_nTargetTabIndex = 0;
                // These flags start true; ShowAutoFilterData switches off the cell-value flag
                // while it fills the grid and puts it back afterwards.
                m_fExecCellValChangeEvent = true;
                m_fExecCellEndEditEvent = true;
                m_fExecCurrentCellChangeEvent = true;

                ResourceManager pResMngr = new ResourceManager(STR_RES_ROOT, Assembly.GetExecutingAssembly());
                btnExecute.Image = (Image)pResMngr.GetObject(STR_RES_EXECUTE);
                tsmDelete.Image = (Image)pResMngr.GetObject(STR_RES_DELETE);
                m_imgError = (Image)pResMngr.GetObject(STR_RES_ERROR);

                // 許可の列: 管理者(常に許可)と各グループ(Tag にグループID)
                DataGridViewCheckBoxColumn pAdminColumn = new DataGridViewCheckBoxColumn();
                pAdminColumn.HeaderText = "管理者";
                pAdminColumn.ReadOnly = true;
                pAdminColumn.Width = GRP_CHKBOX_COL_WIDTH;
                // The administrator column is read-only and has no Tag, so FlushAutoFilter and
                // ShowAutoFilterData skip it.
                dgvAutoFilterData.Columns.Add(pAdminColumn);
                foreach (KeyValuePair<ulong, string> pair in m_pGroupNameList)
                {
                    DataGridViewCheckBoxColumn pColumn = new DataGridViewCheckBoxColumn();
                    pColumn.HeaderText = pair.Value;
                    // The Tag holds the group ID as a boxed ulong; FlushAutoFilter and
                    // ShowAutoFilterData unbox it with (ulong), so it must stay that type.
                    pColumn.Tag = pair.Key;
                    pColumn.Width = GRP_CHKBOX_COL_WIDTH;
                    dgvAutoFilterData.Columns.Add(pColumn);
                }

                // An empty definition is created first, so a null, blank or missing path simply
                // opens a new filter.
                m_pAutoFilter = CAutoFilter.New();
                if (!string.IsNullOrEmpty(strAutoFilterFilePath) && File.Exists(strAutoFilterFilePath))
                {
                    // The path is copied to a NUL-terminated ANSI buffer for the native reader,
                    // and the finally block frees that buffer even if reading throws.
                    IntPtr hGlobal = Marshal.StringToHGlobalAnsi(strAutoFilterFilePath);
                    try
                    {
                        m_pAutoFilter->ReadAutoFilterFile((sbyte*)hGlobal.ToPointer());
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(hGlobal);
                    }
                }
                // A null name or comment is shown as an empty text.
                txtName.Text = m_pAutoFilter->State.Name ?? string.Empty;
                txtComment.Text = m_pAutoFilter->State.Comment ?? string.Empty;
                // Fills the item list and, through the selection-changed call inside it, the data
                // grid.
                LoadItemDataGridView();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
            GC.KeepAlive(this);
        }

        private unsafe List<CManagedAutoFilter.SAutoFilterPart> GetParts()
        {
            // When the part list is null, a fresh empty list is returned without being stored, so
            // anything added to it is lost unless the caller passes it back to SetParts, as
            // ReadItemAndData does.
            return m_pAutoFilter->State.AutoFilterPartList ?? new List<CManagedAutoFilter.SAutoFilterPart>();
        }

        private unsafe void SetParts(List<CManagedAutoFilter.SAutoFilterPart> lstPart)
        {
            m_pAutoFilter->State.AutoFilterPartList = lstPart;
        }

        /// <summary>
        /// 項目の一覧を表示し、先頭の項目を選びます。
        /// </summary>
        private void LoadItemDataGridView()
        {
            List<CManagedAutoFilter.SAutoFilterPart> lstPart = GetParts();
            // Reset before Rows.Clear so that any selection handling during the clear writes only
            // the name and comment and leaves the parts alone.
            m_nCurrentItemIndex = -1;
            dgvItem.Rows.Clear();
            for (int i = 0; i < lstPart.Count; i++)
            {
                int nRow = dgvItem.Rows.Add();
                dgvItem.Rows[nRow].Height = CCommon.CalcDpiPixel(ITEM_DATAGRIDVIEW_ROW_HEIGHT);
                // Row numbers shown in the list are 1-based.
                dgvItem.Rows[nRow].Cells[clmnNo.Index].Value = (nRow + 1).ToString();
                dgvItem.Rows[nRow].Cells[clmnItemName.Index].Value = lstPart[i].pstrTargetFldName;
                dgvItem.Rows[nRow].Cells[clmnAutoFilterFlg.Index].Value = lstPart[i].fExecAutoFilter ? STR_DATA_ON : STR_DATA_HYPHEN;
            }
            // Called directly so the data grid matches the row now selected; with no rows,
            // ShowAutoFilterData gets -1 and disables the check box and the grid.
            dgvItem_SelectionChanged(dgvItem, EventArgs.Empty);
        }

        /// <summary>
        /// 表示中の項目の自動フィルターデータを、グリッドから自動フィルターへ反映します。
        /// </summary>
        private unsafe void FlushAutoFilter()
        {
            // The name and comment are stored on every call, even when no part is shown.
            m_pAutoFilter->State.Name = txtName.Text;
            m_pAutoFilter->State.Comment = txtComment.Text;
            List<CManagedAutoFilter.SAutoFilterPart> lstPart = GetParts();
            // An index of -1 or one past the end stops here, so the grid's contents never
            // overwrite any part.
            if (m_nCurrentItemIndex < 0 || m_nCurrentItemIndex >= lstPart.Count)
            {
                return;
            }
            // Commits any cell still in edit mode so that its value is read below.
            dgvAutoFilterData.EndEdit();
            CManagedAutoFilter.SAutoFilterPart pPart = lstPart[m_nCurrentItemIndex];
            pPart.fExecAutoFilter = chkAutoFilter.Checked;
            // Both dictionaries are cleared and rebuilt from the grid, so rows deleted from the
            // grid disappear from the part.
            pPart.pdicUnknownDataPermission.Clear();
            pPart.pdicAutoFilterData.Clear();
            for (int nCol = ADMINISTRATORS_COL_INDEX; nCol < dgvAutoFilterData.ColumnCount; nCol++)
            {
                // Only columns whose Tag holds a group ID are stored; this excludes the
                // administrator column.
                if (dgvAutoFilterData.Columns[nCol].Tag == null)
                {
                    continue;
                }
                ulong ullGroupID = (ulong)dgvAutoFilterData.Columns[nCol].Tag;
                List<CManagedAutoFilter.SAutoFilterData> lstData = new List<CManagedAutoFilter.SAutoFilterData>();
                for (int nRow = 0; nRow < dgvAutoFilterData.RowCount; nRow++)
                {
                    // true.Equals is false for a null or non-bool cell value, so an untouched cell
                    // counts as not permitted.
                    bool fPermission = true.Equals(dgvAutoFilterData.Rows[nRow].Cells[nCol].Value);
                    if (nRow == UNKNOWNDATA_ROW_INDEX)
                    {
                        // The unknown-data check goes into its own dictionary rather than into the
                        // data list.
                        pPart.pdicUnknownDataPermission[ullGroupID] = fPermission;
                        continue;
                    }
                    // The empty-data row is stored as an entry with an empty string, while other
                    // rows with no text, such as the trailing input row, are skipped. Example:
                    // rows [unknown, empty, "A", input] give each group the entries "" and "A".
                    string strData = (nRow == EMPTYDATA_ROW_INDEX) ? string.Empty : dgvAutoFilterData.Rows[nRow].Cells[clmnData.Index].Value as string;
                    if (nRow != EMPTYDATA_ROW_INDEX && string.IsNullOrEmpty(strData))
                    {
                        continue;
                    }
                    CManagedAutoFilter.SAutoFilterData pData = new CManagedAutoFilter.SAutoFilterData();
                    pData.pstrData = strData;
                    pData.fPermission = fPermission;
                    lstData.Add(pData);
                }
                // Each group's list replaces whatever that group held before.
                pPart.pdicAutoFilterData[ullGroupID] = lstData;
            }
            SetParts(lstPart);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// 項目 nItemIndex の自動フィルターデータを表示します(未登録データ、空値データ、登録データ、入力用の空の行)。
        /// </summary>
        private void ShowAutoFilterData(int nItemIndex)
        {
            // The flag is saved and cleared so that filling the grid from code is not handled like
            // user edits; the finally block restores it even on the early return or an exception.
            bool blnExecCellValueChangedEvent = m_fExecCellValChangeEvent;
            m_fExecCellValChangeEvent = false;
            try
            {
                dgvAutoFilterData.Rows.Clear();
                List<CManagedAutoFilter.SAutoFilterPart> lstPart = GetParts();
                // Stored even when the index is out of range; FlushAutoFilter's range check then
                // ignores it.
                m_nCurrentItemIndex = nItemIndex;
                bool fItem = nItemIndex >= 0 && nItemIndex < lstPart.Count;
                chkAutoFilter.Enabled = fItem;
                chkAutoFilter.Checked = fItem && lstPart[nItemIndex].fExecAutoFilter;
                // The data grid can be edited only while a part is shown and its filter flag is
                // on.
                dgvAutoFilterData.Enabled = chkAutoFilter.Checked;
                if (!fItem)
                {
                    return;
                }
                CManagedAutoFilter.SAutoFilterPart pPart = lstPart[nItemIndex];

                // 登録データ(グループ間の和)を並べる
                List<string> lstValue = new List<string>();
                // Collects distinct non-empty values across all groups in the order first met.
                // Example: group 1 holding [A, B] and group 2 holding [B, C] give the rows A, B,
                // C.
                foreach (List<CManagedAutoFilter.SAutoFilterData> lstData in pPart.pdicAutoFilterData.Values)
                {
                    foreach (CManagedAutoFilter.SAutoFilterData pData in lstData)
                    {
                        if (!string.IsNullOrEmpty(pData.pstrData) && !lstValue.Contains(pData.pstrData)) lstValue.Add(pData.pstrData);
                    }
                }
                List<string> lstRow = new List<string> { STR_UNKNOWNDATA, STR_EMPTYDATA };
                lstRow.AddRange(lstValue);
                for (int nRow = 0; nRow < lstRow.Count; nRow++)
                {
                    DataGridViewRow pRow = CreateRowOfAutoFilterDataGridView((uint)nRow);
                    pRow.Cells[clmnData.Index].Value = lstRow[nRow];
                    // Rows up to the empty-data row index have read-only text; the registered
                    // values stay editable.
                    pRow.Cells[clmnData.Index].ReadOnly = (nRow <= EMPTYDATA_ROW_INDEX);
                    for (int nCol = ADMINISTRATORS_COL_INDEX; nCol < dgvAutoFilterData.ColumnCount; nCol++)
                    {
                        if (dgvAutoFilterData.Columns[nCol].Tag == null) continue;
                        ulong ullGroupID = (ulong)dgvAutoFilterData.Columns[nCol].Tag;
                        bool fPermission = false;
                        List<CManagedAutoFilter.SAutoFilterData> lstData;
                        if (nRow == UNKNOWNDATA_ROW_INDEX)
                        {
                            // A group with no entry in the dictionary stays false.
                            pPart.pdicUnknownDataPermission.TryGetValue(ullGroupID, out fPermission);
                        }
                        else if (pPart.pdicAutoFilterData.TryGetValue(ullGroupID, out lstData))
                        {
                            string strData = (nRow == EMPTYDATA_ROW_INDEX) ? string.Empty : lstRow[nRow];
                            // On the empty-data row the match is an entry whose text is null or
                            // empty; a group without the value, or without any list, shows
                            // unchecked.
                            CManagedAutoFilter.SAutoFilterData pFound = lstData.Find(delegate (CManagedAutoFilter.SAutoFilterData d) { return (d.pstrData ?? string.Empty) == strData; });
                            fPermission = (pFound != null) && pFound.fPermission;
                        }
                        pRow.Cells[nCol].Value = fPermission;
                    }
                    dgvAutoFilterData.Rows.Add(pRow);
                }
                AddRowOfAutoFilterDataGridView();
            }
            finally
            {
                m_fExecCellValChangeEvent = blnExecCellValueChangedEvent;
            }
        }

        /// <summary>
        /// データファイルから項目名(READTYP_ITEM)や、選択中の項目のデータ(READTYP_DATA)を読み込みます。
        /// unItemRecIndex: 項目名の行、unDataStartRecIndex: データの開始行(いずれも 0 開始)
        /// </summary>
        private unsafe void ReadItemAndData(string strFilePath, ulong ullGroupID, uint unItemRecIndex, uint unDataStartRecIndex, CItemAndDataReadDlg.EReadType enReadType)
        {
            string strPhyPath = strFilePath;
            // The path is converted for the group only when a converter is set and the path as
            // given does not exist; otherwise it is read as passed.
            if (m_dgConvertVirPathIntoPhyPath != null && !File.Exists(strFilePath))
            {
                m_dgConvertVirPathIntoPhyPath(strFilePath, ullGroupID, ref strPhyPath);
            }
            CCsvTable pTable;
            // A read error, or a table with no row at unItemRecIndex, shows the message and
            // changes nothing. Example: index 2 on a two-row table fails because 2 <= 2.
            if (CFilterEngine.ReadCsv(strPhyPath, false, out pTable) != 0 || pTable.Rows.Count <= unItemRecIndex)
            {
                MessageBox.Show(this, Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_NODFILEMSG), Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_MBCAP), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Grid edits are flushed first, because the parts are changed below and the grid is
            // rebuilt from them afterwards.
            FlushAutoFilter();
            List<CManagedAutoFilter.SAutoFilterPart> lstPart = GetParts();
            if (enReadType != CItemAndDataReadDlg.EReadType.READTYP_DATA)
            {
                string[] strItems = pTable.Rows[(int)unItemRecIndex];
                for (int i = 0; i < strItems.Length; i++)
                {
                    // Each cell of the item row belongs to the part whose field number equals its
                    // column position. A missing part is appended, and an existing part keeps its
                    // data but takes the new name. Example: items [ID, Name] with a part only for
                    // field 1 rename that part to Name and add a part for field 0 at the end.
                    CManagedAutoFilter.SAutoFilterPart pPart = lstPart.Find(delegate (CManagedAutoFilter.SAutoFilterPart p) { return p.fnTargetFldNum == (uint)i; });
                    if (pPart == null)
                    {
                        pPart = new CManagedAutoFilter.SAutoFilterPart();
                        pPart.fnTargetFldNum = (uint)i;
                        lstPart.Add(pPart);
                    }
                    pPart.pstrTargetFldName = strItems[i];
                }
            }
            // Values go to the shown part, or to the first part when none is shown.
            int nItemIndex = (m_nCurrentItemIndex >= 0) ? m_nCurrentItemIndex : 0;
            if (enReadType != CItemAndDataReadDlg.EReadType.READTYP_ITEM && nItemIndex < lstPart.Count)
            {
                // 選択中の項目の値を、どのグループにも許可しない登録データとして加える
                CManagedAutoFilter.SAutoFilterPart pPart = lstPart[nItemIndex];
                foreach (ulong ullID in m_pGroupNameList.Keys)
                {
                    List<CManagedAutoFilter.SAutoFilterData> lstData;
                    if (!pPart.pdicAutoFilterData.TryGetValue(ullID, out lstData))
                    {
                        pPart.pdicAutoFilterData[ullID] = lstData = new List<CManagedAutoFilter.SAutoFilterData>();
                    }
                    // Reads down from unDataStartRecIndex, and each group's list stops growing at
                    // AUTOFILTERDATA_MAXCNT entries, so a group that already holds many values
                    // takes fewer new ones.
                    for (int nRow = (int)unDataStartRecIndex; nRow < pTable.Rows.Count && lstData.Count < AUTOFILTERDATA_MAXCNT; nRow++)
                    {
                        // A row too short to have this field yields an empty value, which the next
                        // check skips.
                        string strValue = (pPart.fnTargetFldNum < pTable.Rows[nRow].Length) ? pTable.Rows[nRow][pPart.fnTargetFldNum] : string.Empty;
                        if (!string.IsNullOrEmpty(strValue) && !lstData.Exists(delegate (CManagedAutoFilter.SAutoFilterData d) { return d.pstrData == strValue; }))
                        {
                            CManagedAutoFilter.SAutoFilterData pData = new CManagedAutoFilter.SAutoFilterData();
                            pData.pstrData = strValue;
                            lstData.Add(pData);
                        }
                    }
                }
            }
            SetParts(lstPart);
            // Cleared so that the flush run by LoadItemDataGridView's selection handling does not
            // write the old grid over the values just added.
            m_nCurrentItemIndex = -1;
            LoadItemDataGridView();
            if (nItemIndex < dgvItem.RowCount)
            {
                // Selects again the row of the part that received the values.
                dgvItem.Rows[nItemIndex].Selected = true;
            }
        }

        /// <summary>
        /// パブリックフォルダーからデータファイルを選び、nRowIndex 行(負なら追加)の対象にします。
        /// </summary>
        private unsafe void ShowPublicDirOpenDlg(int nRowIndex)
        {
            using (COpenPublicFolder pDlg = new COpenPublicFolder(COpenPublicFolder.EMode.SOURCE_CSV_XDSF, m_dgGetPublicDirInfoFile))
            {
                // For an existing row, the dialog starts with that row's group and file; a
                // negative or out-of-range index opens it without defaults.
                if (nRowIndex >= 0 && nRowIndex < m_pTargetDataFileInfos.Count)
                {
                    pDlg.GroupID = m_pTargetDataFileInfos[nRowIndex].ullGroupID;
                    pDlg.DefaultFileName = m_pTargetDataFileInfos[nRowIndex].strFilePath;
                }
                // The chosen file-type filter is carried from one call to the next; it starts at
                // 1.
                pDlg.FilterIndex = m_nLastExtFilterIndex;
                if (pDlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                m_nLastExtFilterIndex = pDlg.FilterIndex;
                CNarrowCndTmpDefDlg.STargetDataFile pTargetDataFile = new CNarrowCndTmpDefDlg.STargetDataFile();
                pTargetDataFile.strFilePath = pDlg.FilePath;
                pTargetDataFile.ullGroupID = pDlg.GroupID;
                string strUniVirPath;
                // When a unique virtual path can be built, a file already registered on another
                // row is refused; choosing the same file again for its own row is allowed. If no
                // such path can be built, the check is skipped.
                if (CCommonFile.GetPublicFileUniVirPath(pTargetDataFile.strFilePath, pTargetDataFile.ullGroupID, out strUniVirPath))
                {
                    int nFound = m_pTargetDataFileKeys.IndexOf(strUniVirPath);
                    if (nFound >= 0 && nFound != nRowIndex)
                    {
                        MessageBox.Show(this, Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_TARGET_REGIST_MSG), Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_MBCAP), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                ChangeTargetDataFileInfo(nRowIndex, pTargetDataFile);
            }
        }

        /// <summary>
        /// XDSF ファイルの展開。この環境のデータファイルは CSV のため、そのまま使うファイルのパスを返します。
        /// </summary>
        protected unsafe uint UncompressXDSFFile(sbyte* pszFilePath, ref string strOutput1, ref string strOutput2, ref string strOutput3)
        {
            // Returns 2 when the path does not exist and leaves the outputs untouched; otherwise
            // it returns 0 with the input path in strOutput1 and null in the other two.
            string strFilePath = Marshal.PtrToStringAnsi((IntPtr)pszFilePath);
            if (!File.Exists(strFilePath))
            {
                return 2;
            }
            strOutput1 = strFilePath;
            strOutput2 = null;
            strOutput3 = null;
            return 0;
        }

        /// <summary>
        /// テスト実行: 指定ユーザーの所属グループでデータファイルに自動フィルターを実施し、結果を開きます。
        /// </summary>
        private void ExecAutoFilter(string strFilePath, ulong ullGroupID, string strPhyFilePath, ulong ullExecUserID, bool fUseAnyApplication, string strExecProgramPath)
        {
            // Flushed so the written definition includes the latest grid edits.
            FlushAutoFilter();
            // Both work files share one base name per process, for example AutoFilterExec_1234.xml
            // plus AutoFilterExec_1234.csv for a CSV input, so each test run overwrites the
            // previous one's files.
            string strBase = Path.Combine(m_pstrTmpDirPath, string.Format("AutoFilterExec_{0}", Process.GetCurrentProcess().Id));
            string strAutoFilterFile = strBase + ".xml";
            string strOutputFile = strBase + Path.GetExtension(strPhyFilePath);
            m_plstPurgeFiles.Add(strAutoFilterFile);
            m_plstPurgeFiles.Add(strOutputFile);
            List<ulong> lstGroupID;
            // A user with no entry in the group map runs with an empty group list.
            if (!m_pGroupIDList.TryGetValue(ullExecUserID, out lstGroupID))
            {
                lstGroupID = new List<ulong>();
            }
            uint unHitRecCnt = 0, unDataRet = 0, unOutputRet = 0;
            // The steps run in order, and each runs only if the one before succeeded: the write
            // must return 0, the build must report no error, and only then does ExecFilter run and
            // fill the counters.
            bool fRet = WriteAutoFilterFile(strAutoFilterFile) == 0;
            using (CManagedFilterMngr pFilterMngr = new CManagedFilterMngr())
            {
                fRet = fRet && pFilterMngr.BuildAutoFilter(strAutoFilterFile, lstGroupID) == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE
                            && pFilterMngr.ExecFilter(strPhyFilePath, null, strOutputFile, ref unHitRecCnt, ref unDataRet, ref unOutputRet);
            }
            if (!fRet)
            {
                // Both result codes are shown; they are still 0 when the failure happened before
                // ExecFilter.
                MessageBox.Show(this, string.Format("テーブルフィルターを実行できませんでした。({0}, {1})", unDataRet, unOutputRet), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                if (fUseAnyApplication)
                {
                    // The output path is quoted so that a path with spaces reaches the program as
                    // one argument; without a program, the file opens with the shell's association
                    // for its type.
                    Process.Start(strExecProgramPath, "\"" + strOutputFile + "\"");
                }
                else
                {
                    Process.Start(strOutputFile);
                }
            }
            catch (Win32Exception)
            {
                // When the start fails, for example because no application is associated with the
                // file type, the hit count and output path are shown instead.
                MessageBox.Show(this, string.Format("該当件数：{0} 件\n結果: {1}", unHitRecCnt, strOutputFile), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void OnChangeCheckStateOfAutoFilterDataGridView(int nRowIndex, int nColumnIndex)
        {
            // Any check change stores the whole grid for the shown part.
            FlushAutoFilter();
        }

        /// <summary>
        /// データを入力した行: 重複は取り消し、末尾の行なら入力用の行を加えます。
        /// </summary>
        private unsafe void OnChangeDataOfAutoFilterDataGridView(int nRowIndex)
        {
            string strData = dgvAutoFilterData.Rows[nRowIndex].Cells[clmnData.Index].Value as string;
            // A cleared or empty cell is ignored and not flushed.
            if (string.IsNullOrEmpty(strData))
            {
                return;
            }
            // Compares against every row after the empty-data row except the edited one; a
            // duplicate is cleared, the message is shown and nothing is flushed.
            for (int nRow = EMPTYDATA_ROW_INDEX + 1; nRow < dgvAutoFilterData.RowCount; nRow++)
            {
                if (nRow != nRowIndex && strData == dgvAutoFilterData.Rows[nRow].Cells[clmnData.Index].Value as string)
                {
                    MessageBox.Show(this, Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_TARGET_REGIST_MSG), Marshal.PtrToStringAnsi((IntPtr)CommonResources.STR_MBCAP), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dgvAutoFilterData.Rows[nRowIndex].Cells[clmnData.Index].Value = null;
                    return;
                }
            }
            // Typing into the last row turns it into a value row, so a new input row is added to
            // keep one empty row at the end.
            if (nRowIndex == dgvAutoFilterData.RowCount - 1)
            {
                AddRowOfAutoFilterDataGridView();
            }
            FlushAutoFilter();
        }

        private void btnDeleteData_Click(object sender, EventArgs e)
        {
            List<int> lstDelRows = new List<int>();
            foreach (DataGridViewRow pRow in dgvAutoFilterData.SelectedRows)
            {
                // The fixed rows and the last (input) row can never be deleted.
                if (pRow.Index > EMPTYDATA_ROW_INDEX && pRow.Index < dgvAutoFilterData.RowCount - 1)
                {
                    lstDelRows.Add(pRow.Index);
                }
            }
            // Selected rows may arrive in any order, so they are sorted and removed from the
            // highest index down, which keeps the remaining indices valid. Example: selected rows
            // 5 and 3 are removed as 5, then 3.
            lstDelRows.Sort();
            for (int i = lstDelRows.Count - 1; i >= 0; i--)
            {
                dgvAutoFilterData.Rows.RemoveAt(lstDelRows[i]);
            }
            // Renumbers every row from 1 so the numbers stay continuous after deletion.
            for (int nRow = 0; nRow < dgvAutoFilterData.RowCount; nRow++)
            {
                dgvAutoFilterData.Rows[nRow].Cells[clmnDataNo.Index].Value = (nRow + 1).ToString();
            }
            FlushAutoFilter();
        }

        private void chkAutoFilter_CheckedChanged(object sender, EventArgs e)
        {
            dgvAutoFilterData.Enabled = chkAutoFilter.Checked;
            // The list flag and the part change only while a part is shown.
            if (m_nCurrentItemIndex >= 0 && m_nCurrentItemIndex < dgvItem.RowCount)
            {
                dgvItem.Rows[m_nCurrentItemIndex].Cells[clmnAutoFilterFlg.Index].Value = chkAutoFilter.Checked ? STR_DATA_ON : STR_DATA_HYPHEN;
                FlushAutoFilter();
            }
        }

        private void dgvItem_SelectionChanged(object sender, EventArgs e)
        {
            // -1 means no row is selected.
            int nItemIndex = (dgvItem.SelectedRows.Count > 0) ? dgvItem.SelectedRows[0].Index : -1;
            // Selecting the shown item again skips the flush and reload, unless the grid is still
            // empty, as it is before the first show.
            if (nItemIndex == m_nCurrentItemIndex && dgvAutoFilterData.RowCount > 0)
            {
                return;
            }
            // The old part is stored before the grid is replaced with the newly selected one.
            FlushAutoFilter();
            ShowAutoFilterData(nItemIndex);
        }

        /// <summary>
        /// OK で閉じるときは名前を検査し、編集中の内容を反映します。
        /// </summary>
        private void CAutoFilterDefDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by any result other than OK skips the checks and the final flush.
            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            string strName = txtName.Text.Trim();
            // The trimmed name must be non-empty and not found in m_pUsedNames; a name of only
            // spaces is rejected as empty.
            string strMsg = (strName.Length == 0) ? "名前を入力してください。"
                          : (m_pUsedNames != null && m_pUsedNames.Contains(strName)) ? "同じ名前のテーブルフィルターが既にあります。" : null;
            if (strMsg != null)
            {
                MessageBox.Show(this, strMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Cancelling the close keeps the dialog open so the name can be corrected.
                e.Cancel = true;
                return;
            }
            // The last flush makes the state hold the current name, comment and grid when the
            // dialog closes with OK.
            FlushAutoFilter();
        }
    }
}
