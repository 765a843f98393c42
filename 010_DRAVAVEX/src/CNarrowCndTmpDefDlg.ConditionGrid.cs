/*
 * Backs the template-definition dialog, in which each grid row is one filter condition. The
 * constructor indexes other filters' data files by unique virtual path and fills the combo-box
 * columns. It then creates a native template and an item-name supplement, imports an existing
 * template file, and loads it into the grid with a trailing blank row. Combo cells hold integer
 * values, which the formatting, parsing and selection handlers map to and from display text.
 * Closing with OK validates the grid and rebuilds the native template from it, and the execute
 * button runs the filter on the representative data file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using static DRAVAVEX.DorriNia.SCFilterCom;

namespace DRAVAVEX
{
    namespace DorriNia
    {
        public partial class CNarrowCndTmpDefDlg
        {
            /// <summary>ひな形に定義できる条件の最大数</summary>
            private static uint NARROWCNDTMP_MAXROWS = 32;

            /// <summary>
            /// フィルター(ひな形)の定義ダイアログを作成します。
            /// strNarrowCndTmpFilePath が既存のひな形ファイルならその内容を表示し、null や存在しない場合は新規です。
            /// pUsedDataFileLists: 他のフィルターが対象としているデータファイル(フィルター名ごと)
            /// </summary>
            public unsafe CNarrowCndTmpDefDlg(CLogClient pLogClient, string strTmpDirPath, string strNarrowCndTmpFilePath,
                                              Dictionary<string, List<STargetDataFile>> pUsedDataFileLists,
                                              COpenPublicFolder.DGetPublicDirInfoFile dgGetPublicDirInfoFile,
                                              DConvertVirPathIntoPhyPath dgConvertVirPathIntoPhyPath)
            {
                // flag is set only after every step has succeeded. If anything throws before that,
                // the finally block disposes the partly built form and the exception continues
                // upward.
                bool flag = false;
                try
                {
                    InitializeComponent();

                    this.m_pLogClient = pLogClient;
                    this.m_pstrTmpDirPath = string.IsNullOrEmpty(strTmpDirPath) ? Path.GetTempPath() : strTmpDirPath;
                    this.m_dgGetPublicDirInfoFile = dgGetPublicDirInfoFile;
                    this.m_dgConvertVirPathIntoPhyPath = dgConvertVirPathIntoPhyPath;
                    this.m_pUsedNames = new List<string>();
                    this.m_pAutoFilterNameList = new Dictionary<string, string>();
                    this.m_pTargetDataFileInfos = new List<STargetDataFile>();
                    this.m_pTargetDataFileIcons = new List<Icon>();
                    this.m_pTargetDataFileKeys = new List<string>();
                    this.m_pIconMngr = new CIconMngr();
                    // -1 means no row. UpdateDispItemName sets m_nItemNameRefRowIndex only after
                    // it has read a header row, and tsmDelete_Click resets m_nTargetRowIndex to -1
                    // after a delete.
                    this.m_nItemNameRefRowIndex = -1;
                    this.m_nTargetRowIndex = -1;
                    // This is the starting filter index for the public-folder dialog, and
                    // ShowPublicDirOpenDlg stores the user's last choice back here after an OK.
                    this.m_nLastExtFilterIndex = 1;

                    // 他のフィルターが対象とするデータファイルを、一意な仮想パスでも引けるようにする
                    this.m_pUsedDataFileLists = new Dictionary<string, List<STargetDataFile>>();
                    this.m_pUsedDataFileKeyLists = new Dictionary<string, List<string>>();
                    if (pUsedDataFileLists != null)
                    {
                        // Each filter name maps to a copy of its file list and to the unique
                        // virtual paths of those files. Files whose path cannot be resolved are
                        // left out of the key list, so the two lists can differ in length.
                        foreach (KeyValuePair<string, List<STargetDataFile>> pair in pUsedDataFileLists)
                        {
                            List<string> pKeys = new List<string>();
                            foreach (STargetDataFile pFile in pair.Value)
                            {
                                string strUniVirPath;
                                if (CCommonFile.GetPublicFileUniVirPath(pFile.strFilePath, pFile.ullGroupID, out strUniVirPath))
                                {
                                    pKeys.Add(strUniVirPath);
                                }
                            }
                            // The List copy constructor copies the caller's list, so later changes
                            // to the caller's lists do not reach this dictionary.
                            this.m_pUsedDataFileLists[pair.Key] = new List<STargetDataFile>(pair.Value);
                            this.m_pUsedDataFileKeyLists[pair.Key] = pKeys;
                        }
                    }

                    // 画像
                    ResourceManager pResMngr = new ResourceManager(STR_RES_ROOT, Assembly.GetExecutingAssembly());
                    this.btnExecute.Image = (Image)pResMngr.GetObject(STR_RES_EXECUTE);
                    this.tsmDelete.Image = (Image)pResMngr.GetObject(STR_RES_DELETE);
                    this.m_imgError = (Image)pResMngr.GetObject(STR_RES_ERROR);

                    // 選択肢
                    InitComboBoxColumn(this.clmnDataType, typeof(ECndDataType));
                    InitComboBoxColumn(this.clmnCndAppMethod, typeof(ECndAppMethod));
                    InitComboBoxColumn(this.clmnBoolOperator, typeof(EBoolOperator));
                    // The parenthesis columns offer 0 to 3 characters, and
                    // LoadNarrowCndTmpDataGridView clips larger loaded counts to 3.
                    InitParenthesisColumn(this.clmnOpenParenthesis, '(');
                    InitParenthesisColumn(this.clmnCloseParenthesis, ')');
                    // Mono's combo box cells neither show the DisplayMember of a value nor parse a
                    // picked text back to its ValueMember: both are done here (same result on Windows).
                    this.dgvNarrowCndTmp.CellFormatting += this.dgvNarrowCndTmp_CellFormatting;
                    this.dgvNarrowCndTmp.CellParsing += this.dgvNarrowCndTmp_CellParsing;
                    this.dgvNarrowCndTmp.EditingControlShowing += this.dgvNarrowCndTmp_EditingControlShowing;
                    // This runs while the target data file list has only just been created empty.
                    // Loaded conditions whose item index has no choice get placeholder names later
                    // from EnsureItemNames.
                    this.UpdateDispItemName();

                    // ひな形(ネイティブ)を作成して読み込む
                    this.m_pNarrowCndTmp = CNativeFilterExports.NarrowCndTmpNew((CNarrowCndTmp*)Module1.@new(88uL));
                    this.m_pItemNameGetObject = CNativeFilterExports.NarrowCndSppNew((CNarrowCndSpp*)Module1.@new(56uL));
                    if (!string.IsNullOrEmpty(strNarrowCndTmpFilePath) && File.Exists(strNarrowCndTmpFilePath))
                    {
                        // The path is passed as an ANSI native string and freed even if the import
                        // throws.
                        IntPtr pMarshal = Marshal.StringToHGlobalAnsi(strNarrowCndTmpFilePath);
                        try
                        {
                            CNativeFilterExports.ImportNarrowCndTmp(this.m_pNarrowCndTmp, (sbyte*)pMarshal.ToPointer());
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pMarshal);
                        }
                    }
                    this.LoadNarrowCndTmpDataGridView();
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

            /// <summary>
            /// 列挙値(表示名/値)の選択肢を列に設定します。
            /// </summary>
            private static void InitComboBoxColumn(DataGridViewComboBoxColumn pColumn, Type type)
            {
                // Rows follow the order of Enum.GetValues, which is sorted by value. The display
                // text comes from CCommon.GetEnumMessage and the value is the enum's int.
                DataTable pTable = new DataTable();
                pTable.Columns.Add(STR_CLM_DISPLAY, typeof(string));
                pTable.Columns.Add(STR_CLM_VALUE, typeof(int));
                foreach (Enum en in Enum.GetValues(type))
                {
                    pTable.Rows.Add(CCommon.GetEnumMessage(en, type), Convert.ToInt32(en));
                }
                pColumn.DataSource = pTable;
                pColumn.DisplayMember = STR_CLM_DISPLAY;
                pColumn.ValueMember = STR_CLM_VALUE;
            }

            /// <summary>
            /// 括弧の数(0～)の選択肢を列に設定します。
            /// </summary>
            private static void InitParenthesisColumn(DataGridViewComboBoxColumn pColumn, char chParenthesis)
            {
                DataTable pTable = new DataTable();
                pTable.Columns.Add(STR_CLM_DISPLAY, typeof(string));
                pTable.Columns.Add(STR_CLM_VALUE, typeof(int));
                // Values run from 0 to 3. For '(' the rows show "", "(", "((" and "(((" with
                // values 0, 1, 2 and 3.
                for (int i = 0; i <= 3; i++)
                {
                    pTable.Rows.Add(new string(chParenthesis, i), i);
                }
                pColumn.DataSource = pTable;
                pColumn.DisplayMember = STR_CLM_DISPLAY;
                pColumn.ValueMember = STR_CLM_VALUE;
            }

            /// <summary>
            /// ネイティブのひな形の内容をグリッドへ表示し、末尾に空の行を置きます。
            /// </summary>
            private unsafe void LoadNarrowCndTmpDataGridView()
            {
                CManagedNarrowCndTmp pTmp = CNativeFilterExports.Tmp(this.m_pNarrowCndTmp);
                this.txtName.Text = pTmp.Name ?? string.Empty;
                this.txtComment.Text = pTmp.Comment ?? string.Empty;

                // A null part list is treated as empty, which gives a grid holding only the blank
                // input row.
                List<CManagedNarrowCndTmp.SNarrowCndPart> lstPart = pTmp.NarrowCndPartList ?? new List<CManagedNarrowCndTmp.SNarrowCndPart>();
                // The placeholder names must exist before the rows are filled, so that every
                // loaded target field index has a matching choice in the item column.
                this.EnsureItemNames(lstPart);

                // CellValueChanged is detached while the grid is filled, so its handler does not
                // run for each loaded value. The finally block reattaches it even if loading
                // throws.
                this.dgvNarrowCndTmp.CellValueChanged -= this.dgvNarrowCndTmp_CellValueChanged;
                try
                {
                    this.dgvNarrowCndTmp.Rows.Clear();
                    foreach (CManagedNarrowCndTmp.SNarrowCndPart pPart in lstPart)
                    {
                        // The next line takes the last row as the one just added, and that row's
                        // cells are then made editable.
                        this.AddRowOfNarrowCndTmpDataGridView();
                        DataGridViewRow pRow = this.dgvNarrowCndTmp.Rows[this.dgvNarrowCndTmp.RowCount - 1];
                        foreach (DataGridViewCell pCell in pRow.Cells)
                        {
                            pCell.ReadOnly = false;
                        }
                        ECndAppMethod enCndAppMethod = ToECndAppMethod(pPart.pstrCndAppMethod);
                        // The position in DataTypeStrings becomes the column value. An unknown or
                        // null type string gives -1 and falls back to CDT_NOT_RANGE, which
                        // CheckNarrowCndTmpDef rejects until a type is picked.
                        int nDataType = Array.IndexOf(DataTypeStrings, pPart.pstrDataType);
                        pRow.Cells[this.clmnTargetItem.Index].Value = (int)pPart.fnTargetFldNum;
                        pRow.Cells[this.clmnDataType.Index].Value = (nDataType < 0) ? (int)ECndDataType.CDT_NOT_RANGE : nDataType;
                        pRow.Cells[this.clmnCndAppMethod.Index].Value = (int)enCndAppMethod;
                        pRow.Cells[this.clmnMasterFilePath.Index].Value = pPart.pstrMasterFilePath;
                        pRow.Cells[this.clmnOpenParenthesis.Index].Value = (int)Math.Min(pPart.ulOpenParenthesisCnt, 3u);
                        pRow.Cells[this.clmnCloseParenthesis.Index].Value = (int)Math.Min(pPart.ulCloseParenthesisCnt, 3u);
                        // OR and AND strings map to their operators. Any other string, including
                        // null, shows as none.
                        pRow.Cells[this.clmnBoolOperator.Index].Value = (int)((pPart.pstrBoolOperator == CManagedNarrowCndTmp.STR_OR) ? EBoolOperator.EBOPE_OR
                                                                             : (pPart.pstrBoolOperator == CManagedNarrowCndTmp.STR_AND) ? EBoolOperator.EBOPE_AND : EBoolOperator.EBOPE_NONE);
                        // The row's Tag keeps a copy of the loaded part, so the master-file field
                        // number, start record and forbid-all flag, which the grid does not show,
                        // reach FlushNarrowCndTmp.
                        pRow.Tag = new CManagedNarrowCndTmp.SNarrowCndPart(pPart);
                        // The master-file path cell and its button are made read-only for methods
                        // that take no master file.
                        bool fNotInputtable = MST_PFCSFL_IsNotInputtableMasterFilePath(enCndAppMethod);
                        pRow.Cells[this.clmnMasterFilePath.Index].ReadOnly = fNotInputtable;
                        pRow.Cells[this.clmnMasterFileRefBtn.Index].ReadOnly = fNotInputtable;
                    }
                    // 入力用の空の行(ネイティブ側にも同じ数の条件を持つ)
                    this.AddRowOfNarrowCndTmpDataGridView();
                }
                finally
                {
                    this.dgvNarrowCndTmp.CellValueChanged += this.dgvNarrowCndTmp_CellValueChanged;
                }
                // The native part list already holds the loaded parts and gets one blank entry for
                // the trailing grid row. Its count therefore equals the grid's row count, and that
                // also holds when the list started as null.
                NewLineNarrowCndTmpDefRows(this.m_pNarrowCndTmp);
            }

            /// <summary>
            /// グリッドの内容(対象項目を選んだ行)をネイティブのひな形へ反映します。
            /// </summary>
            private unsafe void FlushNarrowCndTmp()
            {
                // EndEdit commits a cell that is still being edited, so its value is included
                // below.
                this.dgvNarrowCndTmp.EndEdit();
                List<CManagedNarrowCndTmp.SNarrowCndPart> lstPart = new List<CManagedNarrowCndTmp.SNarrowCndPart>();
                foreach (DataGridViewRow pRow in this.dgvNarrowCndTmp.Rows)
                {
                    object objItem = pRow.Cells[this.clmnTargetItem.Index].Value;
                    // Rows without a target item, such as the trailing blank row, are dropped, so
                    // afterwards the native list holds only filled conditions.
                    if (objItem == null)
                    {
                        continue;
                    }
                    CManagedNarrowCndTmp.SNarrowCndPart pMaster = pRow.Tag as CManagedNarrowCndTmp.SNarrowCndPart;
                    CManagedNarrowCndTmp.SNarrowCndPart pPart = new CManagedNarrowCndTmp.SNarrowCndPart();
                    pPart.fnTargetFldNum = (uint)(int)objItem;
                    int nDataType = ToInt(pRow.Cells[this.clmnDataType.Index].Value);
                    // Column value 0, or any value outside DataTypeStrings, is written as a null
                    // type string.
                    pPart.pstrDataType = (nDataType > 0 && nDataType < DataTypeStrings.Length) ? DataTypeStrings[nDataType] : null;
                    ECndAppMethod enCndAppMethod = (ECndAppMethod)ToInt(pRow.Cells[this.clmnCndAppMethod.Index].Value);
                    // ECAM_NONE is written as null, and every other method is written as the text
                    // GetEnumMessage gives for it.
                    pPart.pstrCndAppMethod = (enCndAppMethod == ECndAppMethod.ECAM_NONE) ? null : CCommon.GetEnumMessage(enCndAppMethod, typeof(ECndAppMethod));
                    // Master-file settings are taken from the row's Tag only for methods that
                    // accept a master file. For other methods they stay at the part's defaults.
                    if (!MST_PFCSFL_IsNotInputtableMasterFilePath(enCndAppMethod))
                    {
                        pPart.pstrMasterFilePath = pRow.Cells[this.clmnMasterFilePath.Index].Value as string;
                        if (pMaster != null)
                        {
                            pPart.fnMasterFileFldNum = pMaster.fnMasterFileFldNum;
                            pPart.rnMasterFileStartRecNum = pMaster.rnMasterFileStartRecNum;
                        }
                    }
                    // fForbidAllData is carried over from the Tag for every method, including
                    // those without a master file.
                    pPart.fForbidAllData = (pMaster != null) && pMaster.fForbidAllData;
                    pPart.ulOpenParenthesisCnt = (uint)ToInt(pRow.Cells[this.clmnOpenParenthesis.Index].Value);
                    pPart.ulCloseParenthesisCnt = (uint)ToInt(pRow.Cells[this.clmnCloseParenthesis.Index].Value);
                    EBoolOperator enBool = (EBoolOperator)ToInt(pRow.Cells[this.clmnBoolOperator.Index].Value);
                    pPart.pstrBoolOperator = (enBool == EBoolOperator.EBOPE_OR) ? CManagedNarrowCndTmp.STR_OR
                                           : (enBool == EBoolOperator.EBOPE_AND) ? CManagedNarrowCndTmp.STR_AND : null;
                    lstPart.Add(pPart);
                }
                CManagedNarrowCndTmp pTmp = CNativeFilterExports.Tmp(this.m_pNarrowCndTmp);
                pTmp.Name = this.txtName.Text;
                pTmp.Comment = this.txtComment.Text;
                // The whole part list is replaced, and the name and comment are taken from the
                // text boxes.
                pTmp.NarrowCndPartList = lstPart;
                GC.KeepAlive(this);
            }

            /// <summary>
            /// Returns the choice table behind a combo-box column. It returns null for other
            /// columns and for negative indexes such as the row header.
            /// </summary>
            private DataTable GetComboTable(int nColumnIndex)
            {
                DataGridViewComboBoxColumn pColumn = (nColumnIndex >= 0) ? this.dgvNarrowCndTmp.Columns[nColumnIndex] as DataGridViewComboBoxColumn : null;
                return (pColumn != null) ? pColumn.DataSource as DataTable : null;
            }

            /// <summary>
            /// Maps a stored int to its display text, so value 2 in a parenthesis column shows
            /// "((". A value with no matching row is left to the grid's default formatting.
            /// </summary>
            private void dgvNarrowCndTmp_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
            {
                DataTable pTable = GetComboTable(e.ColumnIndex);
                if (pTable != null && e.Value is int)
                {
                    foreach (DataRow pRow in pTable.Rows)
                    {
                        if ((int)pRow[STR_CLM_VALUE] == (int)e.Value)
                        {
                            e.Value = pRow[STR_CLM_DISPLAY];
                            e.FormattingApplied = true;
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// A choice picked in a combo box cell is stored as the cell's value at once (Mono's
            /// editing control does not hand it back to the cell).
            /// </summary>
            private void dgvNarrowCndTmp_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
            {
                // Removing the handler before adding it keeps exactly one subscription when the
                // grid reuses the same editing control for later cells.
                ComboBox pComboBox = e.Control as ComboBox;
                if (pComboBox != null)
                {
                    pComboBox.SelectionChangeCommitted -= this.dgvNarrowCndTmp_ComboBoxSelectionChangeCommitted;
                    pComboBox.SelectionChangeCommitted += this.dgvNarrowCndTmp_ComboBoxSelectionChangeCommitted;
                }
            }

            private void dgvNarrowCndTmp_ComboBoxSelectionChangeCommitted(object sender, EventArgs e)
            {
                DataRowView pItem = ((ComboBox)sender).SelectedItem as DataRowView;
                DataGridViewCell pCell = this.dgvNarrowCndTmp.CurrentCell;
                // The cell is written only when the picked value differs, so choosing the current
                // item raises no value change. Read-only cells and non-combo columns are skipped.
                if (pItem != null && pCell != null && !pCell.ReadOnly && GetComboTable(pCell.ColumnIndex) != null &&
                    !pItem[STR_CLM_VALUE].Equals(pCell.Value))
                {
                    pCell.Value = pItem[STR_CLM_VALUE];
                }
            }

            /// <summary>
            /// Does the reverse of formatting and turns display text back into its int, so "(("
            /// becomes 2. Text with no matching row is left unparsed.
            /// </summary>
            private void dgvNarrowCndTmp_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
            {
                DataTable pTable = GetComboTable(e.ColumnIndex);
                if (pTable != null && e.Value is string)
                {
                    foreach (DataRow pRow in pTable.Rows)
                    {
                        if ((string)pRow[STR_CLM_DISPLAY] == (string)e.Value)
                        {
                            e.Value = pRow[STR_CLM_VALUE];
                            e.ParsingApplied = true;
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// A null cell reads as 0. Other values go through Convert.ToInt32, so both a boxed int
            /// and a numeric string work.
            /// </summary>
            private static int ToInt(object objValue)
            {
                return (objValue == null) ? 0 : Convert.ToInt32(objValue);
            }

            /// <summary>
            /// 対象項目名の選択肢を、代表となる対象データファイル(存在する最初のファイル)の見出し行から作り直します。
            /// </summary>
            private unsafe void UpdateDispItemName()
            {
                // The choices come from the header row of the representative data file. When there
                // is no such file, or ReadCsv returns non-zero, the list is empty and
                // m_nItemNameRefRowIndex stays -1.
                int nIndex = -1;
                string strPhyPath = null;
                List<string> lstItemName = new List<string>();
                this.m_nItemNameRefRowIndex = -1;
                if (this.m_pTargetDataFileInfos != null && this.GetRepresentativeTargetDataFileInfo(false, ref nIndex, ref strPhyPath))
                {
                    CCsvTable pTable;
                    if (CFilterEngine.ReadCsv(strPhyPath, true, out pTable) == 0)
                    {
                        lstItemName.AddRange(pTable.Header);
                        this.m_nItemNameRefRowIndex = nIndex;
                    }
                }
                if (this.m_pItemNameGetObject != null)
                {
                    // The supplement's parts are rebuilt to match the item names one to one, so
                    // part n carries the name of field n.
                    CNarrowCndSppState pSpp = CNativeFilterExports.Spp(this.m_pItemNameGetObject);
                    pSpp.Parts.Clear();
                    foreach (string strItemName in lstItemName)
                    {
                        CNarrowCndSppState.SPart pPart = new CNarrowCndSppState.SPart();
                        pPart.strItemName = strItemName;
                        pSpp.Parts.Add(pPart);
                    }
                }
                this.SetItemNameColumn(lstItemName);
            }

            /// <summary>
            /// 定義済みの条件が参照する項目が選択肢に無い場合は「項目n」として加えます。
            /// </summary>
            private void EnsureItemNames(List<CManagedNarrowCndTmp.SNarrowCndPart> lstPart)
            {
                // The current choices are read from the column's table. With 3 names and a loaded
                // part targeting field 5, the names 項目4, 項目5 and 項目6 are appended, giving 6
                // choices.
                DataTable pTable = this.clmnTargetItem.DataSource as DataTable;
                List<string> lstItemName = new List<string>();
                if (pTable != null)
                {
                    foreach (DataRow pRow in pTable.Rows) lstItemName.Add((string)pRow[STR_CLM_DISPLAY]);
                }
                int nCount = lstItemName.Count;
                foreach (CManagedNarrowCndTmp.SNarrowCndPart pPart in lstPart)
                {
                    while (lstItemName.Count <= pPart.fnTargetFldNum)
                    {
                        lstItemName.Add(string.Format("項目{0}", lstItemName.Count + 1));
                    }
                }
                // The column is rebuilt only when a placeholder was added.
                if (lstItemName.Count != nCount)
                {
                    this.SetItemNameColumn(lstItemName);
                }
            }

            private void SetItemNameColumn(List<string> lstItemName)
            {
                DataTable pTable = new DataTable();
                pTable.Columns.Add(STR_CLM_DISPLAY, typeof(string));
                pTable.Columns.Add(STR_CLM_VALUE, typeof(int));
                for (int i = 0; i < lstItemName.Count; i++)
                {
                    pTable.Rows.Add(lstItemName[i], i);
                }
                // 既に選ばれている項目は選択肢から消さない
                foreach (DataGridViewRow pRow in this.dgvNarrowCndTmp.Rows)
                {
                    // A row whose chosen index lies beyond the new list gets placeholders up to
                    // that index. With 2 names and a row holding 4, the names 項目3 to 項目5 with
                    // values 2 to 4 are added.
                    object objItem = pRow.Cells[this.clmnTargetItem.Index].Value;
                    for (int i = pTable.Rows.Count; objItem != null && i <= (int)objItem; i++)
                    {
                        pTable.Rows.Add(string.Format("項目{0}", i + 1), i);
                    }
                }
                this.clmnTargetItem.DataSource = pTable;
                this.clmnTargetItem.DisplayMember = STR_CLM_DISPLAY;
                this.clmnTargetItem.ValueMember = STR_CLM_VALUE;
            }

            /// <summary>
            /// パブリックフォルダーからデータファイルを選び、nRowIndex 行(負なら追加)の対象データファイルにします。
            /// </summary>
            private void ShowPublicDirOpenDlg(int nRowIndex)
            {
                // For an existing row the dialog opens on that row's group and file. A negative or
                // out-of-range index opens it without a preset, for a new entry.
                using (COpenPublicFolder pDlg = new COpenPublicFolder(COpenPublicFolder.EMode.SOURCE_CSV_XDSF, this.m_dgGetPublicDirInfoFile))
                {
                    if (nRowIndex >= 0 && nRowIndex < this.m_pTargetDataFileInfos.Count)
                    {
                        pDlg.GroupID = this.m_pTargetDataFileInfos[nRowIndex].ullGroupID;
                        pDlg.DefaultFileName = this.m_pTargetDataFileInfos[nRowIndex].strFilePath;
                    }
                    pDlg.FilterIndex = this.m_nLastExtFilterIndex;
                    if (pDlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    // The filter index is remembered only when the dialog closes with OK.
                    this.m_nLastExtFilterIndex = pDlg.FilterIndex;

                    STargetDataFile pTargetDataFile = new STargetDataFile();
                    pTargetDataFile.strFilePath = pDlg.FilePath;
                    pTargetDataFile.ullGroupID = pDlg.GroupID;

                    // 同じファイルが既に対象なら追加しない
                    string strUniVirPath;
                    // Duplicates are found by unique virtual path in m_pTargetDataFileKeys, and
                    // picking the same file again for the row that already holds it is allowed.
                    // When the path cannot be resolved, the duplicate check is skipped.
                    if (CCommonFile.GetPublicFileUniVirPath(pTargetDataFile.strFilePath, pTargetDataFile.ullGroupID, out strUniVirPath))
                    {
                        int nFound = this.m_pTargetDataFileKeys.IndexOf(strUniVirPath);
                        if (nFound >= 0 && nFound != nRowIndex)
                        {
                            MessageBox.Show(this, "指定されたデータファイルは既に対象となっています。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    this.ChangeTargetDataFileInfo(nRowIndex, pTargetDataFile);
                }
            }

            // ---- ネイティブのひな形の操作 ----

            private static unsafe uint ChkMaxNumOfNarrowCndTmpDefRows(CNarrowCndTmp* pTmp)
            {
                return Module1.dff(pTmp);
            }

            /// <summary>
            /// Appends one blank part and creates the list when it is null. It is paired with
            /// adding a grid row so the two counts stay equal.
            /// </summary>
            private static unsafe void NewLineNarrowCndTmpDefRows(CNarrowCndTmp* pTmp)
            {
                CManagedNarrowCndTmp pManagedTmp = CNativeFilterExports.Tmp(pTmp);
                List<CManagedNarrowCndTmp.SNarrowCndPart> lstPart = pManagedTmp.NarrowCndPartList ?? new List<CManagedNarrowCndTmp.SNarrowCndPart>();
                lstPart.Add(new CManagedNarrowCndTmp.SNarrowCndPart());
                pManagedTmp.NarrowCndPartList = lstPart;
            }

            /// <summary>
            /// A null list or an out-of-range index is ignored.
            /// </summary>
            private static unsafe void DeleteLineNarrowCndTmpDefRows(CNarrowCndTmp* pTmp, int nIndex)
            {
                CManagedNarrowCndTmp pManagedTmp = CNativeFilterExports.Tmp(pTmp);
                List<CManagedNarrowCndTmp.SNarrowCndPart> lstPart = pManagedTmp.NarrowCndPartList;
                if (lstPart != null && nIndex >= 0 && nIndex < lstPart.Count)
                {
                    lstPart.RemoveAt(nIndex);
                    pManagedTmp.NarrowCndPartList = lstPart;
                }
            }

            private static unsafe void DestructNarrowCndTmp(CNarrowCndTmp* pTmp)
            {
                CNativeFilterExports.ClearNarrowCndTmpData(pTmp);
            }

            private static unsafe void DestructNarrowCndSpp(CNarrowCndSpp* pSpp)
            {
                CNativeFilterExports.ClearNarrowCndSppData(pSpp);
            }

            private static unsafe void delete(void* p, ulong size)
            {
                Module1.delete(p, size);
            }

            private static unsafe uint WriteNarrowCndTmp(CNarrowCndTmp* pTmp, sbyte* pszFilePath)
            {
                return CNativeFilterExports.WriteNarrowCndTmp(pTmp, pszFilePath);
            }

            /// <summary>
            /// ANSI 文字列に、Shift_JIS で表せない文字があるか
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            private static unsafe bool ExistsUnicodeCharacterAtManagedPtr(sbyte* pszString)
            {
                // The pointer is read as an ANSI string and encoded with code page 932 using
                // exception fallbacks, so an unmappable character throws and yields true. A null
                // pointer reads as empty and yields false.
                string strValue = Marshal.PtrToStringAnsi((IntPtr)pszString) ?? string.Empty;
                Encoding pEncoding = Encoding.GetEncoding(932, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
                try
                {
                    pEncoding.GetBytes(strValue);
                    return false;
                }
                catch (EncoderFallbackException)
                {
                    return true;
                }
            }

            // ---- イベント ----

            /// <summary>
            /// 右クリックした行の条件を削除します(末尾の空の行は残す)。
            /// </summary>
            private unsafe void tsmDelete_Click(object sender, EventArgs e)
            {
                // Nothing happens when no row is targeted, when the index no longer fits the grid,
                // or when the row has no target item, as with the trailing blank row.
                int nRowIndex = this.m_nTargetRowIndex;
                if (nRowIndex < 0 || nRowIndex >= this.dgvNarrowCndTmp.RowCount ||
                    this.dgvNarrowCndTmp.Rows[nRowIndex].Cells[this.clmnTargetItem.Index].Value == null)
                {
                    return;
                }
                // The grid row and the native part are removed at the same index, which keeps the
                // two aligned.
                this.dgvNarrowCndTmp.Rows.RemoveAt(nRowIndex);
                DeleteLineNarrowCndTmpDefRows(this.m_pNarrowCndTmp, nRowIndex);
                // 上限で空の行が無くなっていたら戻す
                int nLast = this.dgvNarrowCndTmp.RowCount - 1;
                // nLast < 0 covers a grid left empty by the delete, and a filled last row means
                // there is no blank input row. In either case a blank row is added to both the
                // grid and the native list.
                if (nLast < 0 || this.dgvNarrowCndTmp.Rows[nLast].Cells[this.clmnTargetItem.Index].Value != null)
                {
                    this.AddRowOfNarrowCndTmpDataGridView();
                    NewLineNarrowCndTmpDefRows(this.m_pNarrowCndTmp);
                }
                this.m_nTargetRowIndex = -1;
                GC.KeepAlive(this);
            }

            /// <summary>
            /// 「...」ボタン: 選択条件ファイル(マスターファイル)の指定
            /// </summary>
            private void dgvNarrowCndTmp_CellClick(object sender, DataGridViewCellEventArgs e)
            {
                // Header clicks, other columns, and button cells made read-only for methods
                // without a master file are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex != this.clmnMasterFileRefBtn.Index)
                {
                    return;
                }
                DataGridViewRow pRow = this.dgvNarrowCndTmp.Rows[e.RowIndex];
                if (pRow.Cells[e.ColumnIndex].ReadOnly)
                {
                    return;
                }
                // The dialog works on the row's Tag part, or on a new part when the row has none.
                // Those extra settings live in the Tag until FlushNarrowCndTmp reads them.
                CManagedNarrowCndTmp.SNarrowCndPart pMaster = (pRow.Tag as CManagedNarrowCndTmp.SNarrowCndPart) ?? new CManagedNarrowCndTmp.SNarrowCndPart();
                using (CMasterFileDlg pDlg = new CMasterFileDlg())
                {
                    pDlg.FilePath = pRow.Cells[this.clmnMasterFilePath.Index].Value as string;
                    // Unset values of 0 open as field 1 and data start record 2, so a new part
                    // starts at field 1 and record 2.
                    pDlg.FldNum = Math.Max(1u, pMaster.fnMasterFileFldNum);
                    pDlg.DataStartRecNum = Math.Max(1u, (pMaster.rnMasterFileStartRecNum == 0) ? 2u : pMaster.rnMasterFileStartRecNum);
                    pDlg.ForbidAllData = pMaster.fForbidAllData;
                    if (pDlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    pMaster.pstrMasterFilePath = pDlg.FilePath;
                    pMaster.fnMasterFileFldNum = pDlg.FldNum;
                    pMaster.rnMasterFileStartRecNum = pDlg.DataStartRecNum;
                    pMaster.fForbidAllData = pDlg.ForbidAllData;
                    // Only the path is visible in the grid. The field number, start record and
                    // forbid-all flag are kept in the Tag.
                    pRow.Tag = pMaster;
                    pRow.Cells[this.clmnMasterFilePath.Index].Value = pDlg.FilePath;
                }
            }

            /// <summary>
            /// OK で閉じるときは定義を検査し、正しければひな形へ反映します。
            /// </summary>
            private void CNarrowCndTmpDefDlg_FormClosing(object sender, FormClosingEventArgs e)
            {
                // Only closes with DialogResult OK are checked. Cancel and other closes return
                // without updating the native template.
                if (this.DialogResult != DialogResult.OK)
                {
                    return;
                }
                string strMsg = this.CheckNarrowCndTmpDef();
                if (strMsg != null)
                {
                    MessageBox.Show(this, strMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Cancelling the close keeps the dialog open so the user can correct the
                    // reported row.
                    e.Cancel = true;
                    return;
                }
                this.FlushNarrowCndTmp();
            }

            /// <summary>
            /// 定義の誤りを返します(正しければ null)。
            /// </summary>
            private string CheckNarrowCndTmpDef()
            {
                // The checks run in order and the first failure's message is returned. The order
                // is empty name, then a name already used, then, for each filled row, the data
                // type, the method and the running parenthesis depth.
                string strName = this.txtName.Text.Trim();
                if (strName.Length == 0)
                {
                    return "名前を入力してください。";
                }
                if (this.m_pUsedNames != null && this.m_pUsedNames.Contains(strName))
                {
                    return "同じ名前のフィルターが既にあります。";
                }
                int nCount = 0;
                int nDepth = 0;
                foreach (DataGridViewRow pRow in this.dgvNarrowCndTmp.Rows)
                {
                    if (pRow.Cells[this.clmnTargetItem.Index].Value == null)
                    {
                        continue;
                    }
                    nCount++;
                    if (ToInt(pRow.Cells[this.clmnDataType.Index].Value) == (int)ECndDataType.CDT_NOT_RANGE)
                    {
                        return string.Format("{0}行目のデータ型を指定してください。", pRow.Index + 1);
                    }
                    if (ToInt(pRow.Cells[this.clmnCndAppMethod.Index].Value) == (int)ECndAppMethod.ECAM_NONE)
                    {
                        return string.Format("{0}行目の指定方法を指定してください。", pRow.Index + 1);
                    }
                    // Rows with (2,0), (0,1) and (0,1) take the depth to 2, 1 and 0 and pass. A
                    // first row with (0,1) drops it to -1 and reports row 1.
                    nDepth += ToInt(pRow.Cells[this.clmnOpenParenthesis.Index].Value);
                    nDepth -= ToInt(pRow.Cells[this.clmnCloseParenthesis.Index].Value);
                    if (nDepth < 0)
                    {
                        return string.Format("{0}行目の閉括弧に対応する開括弧がありません。", pRow.Index + 1);
                    }
                }
                // A grid that holds only rows without a target item counts as having no
                // conditions.
                if (nCount == 0)
                {
                    return "フィルター条件を１つ以上指定してください。";
                }
                if (nDepth != 0)
                {
                    return "開括弧と閉括弧の数が合いません。";
                }
                return null;
            }

            /// <summary>
            /// 実行: 代表の対象データファイルにこのひな形でフィルターを実施し、結果を開きます。
            /// </summary>
            private unsafe void btnExecute_Click(object sender, EventArgs e)
            {
                // The representative data file is looked up only when the definition has passed
                // validation.
                string strMsg = this.CheckNarrowCndTmpDef();
                int nIndex = -1;
                string strPhyPath = null;
                if (strMsg == null && !this.GetRepresentativeTargetDataFileInfo(false, ref nIndex, ref strPhyPath))
                {
                    strMsg = "実行できる対象データファイルがありません。";
                }
                if (strMsg != null)
                {
                    MessageBox.Show(this, strMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The three temporary files share one per-process base name, so process 1234 gives
                // NarrowCndExec_1234.tmp.xml, NarrowCndExec_1234.spp.xml and
                // NarrowCndExec_1234.xdnf.
                string strBase = Path.Combine(this.m_pstrTmpDirPath, string.Format("NarrowCndExec_{0}", Process.GetCurrentProcess().Id));
                string strTmpFile = strBase + ".tmp.xml";
                string strSppFile = strBase + ".spp.xml";
                string strOutputFile = strBase + ".xdnf";
                uint unRet = 0;
                CImportHelper.EMthRetOfReadXML enRet = CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE;
                string strErrFilePath = null;
                // The template file is written first, and the supplement is built from it and the
                // physical data file. The message appends strErrFilePath, which stays null when
                // the template write is the step that failed.
                if (this.WriteNarrowCndTmpFile(strTmpFile) != 0 ||
                    !CManagedFilterMngr.WriteNarrowCndSppFile(strPhyPath, null, 0, strTmpFile, strSppFile, ref unRet, ref enRet, ref strErrFilePath))
                {
                    MessageBox.Show(this, string.Format("フィルター条件を作成できませんでした。\n{0}", strErrFilePath), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                using (CNarrowCndDataSetDlg pDlg = new CNarrowCndDataSetDlg(strPhyPath, this.m_pstrTmpDirPath))
                {
                    uint unSppRet = 0;
                    // Returns without a message when the value dialog cannot build its controls or
                    // is not closed with OK.
                    if (!pDlg.BuildNarrowCndDataSetCtrls(strTmpFile, strSppFile, ref enRet, ref unSppRet) || pDlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    uint unHitRecCnt = 0, unDataRet = 0, unOutputRet = 0;
                    using (CManagedFilterMngr pFilterMngr = new CManagedFilterMngr())
                    {
                        // The filter reads the template file and the values the dialog wrote to
                        // its history file, then writes its result to the .xdnf file. Any failing
                        // stage shows the same single error.
                        if (pFilterMngr.BuildFilterTmp(strTmpFile) != CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE ||
                            pFilterMngr.BuildFilterData(pDlg.HistoryFilePath) != CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE ||
                            !pFilterMngr.ExecFilter(strPhyPath, null, strOutputFile, ref unHitRecCnt, ref unDataRet, ref unOutputRet))
                        {
                            MessageBox.Show(this, "フィルターを実行できませんでした。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    // 結果は分析ツールで開く(無ければ件数のみ知らせる)
                    string strDanae = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), EXENAME_DANAE);
                    // The output path is quoted so that a path containing spaces reaches the tool
                    // as one argument. Without the tool, the hit count and the output path are
                    // shown instead.
                    if (File.Exists(strDanae))
                    {
                        Process.Start(strDanae, "\"" + strOutputFile + "\"");
                    }
                    else
                    {
                        MessageBox.Show(this, string.Format("該当件数：{0} 件\n{1} が見つかりません。結果: {2}", unHitRecCnt, EXENAME_DANAE, strOutputFile),
                                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
    }
}
