/*
 * Lets the user build generated columns from a loaded source data set, choose which of them are
 * output and in what order, set sort options, and save the settings to a condition file. The
 * constructor receives the source data and the two settings objects and creates an empty
 * generated-data store. Every edit follows the same pattern. It changes m_cDataProcessingInfo,
 * then calls CreateColumnUpDate, which reruns the processing, resizes the virtual-mode grid,
 * restores the selected column, refreshes the output list and updates which buttons are enabled.
 * Each successful edit sets m_fIsChange, and a successful save clears it. FormClosing reads this
 * flag to decide whether to offer a save, and IsSave and SaveFilePath report the last save to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace DRAVAVEX.DorriNia {

    /// <summary>
    /// 処理設定フォームクラス
    /// </summary>
    public partial class MainForm : Form {

        #region 定数宣言

        private const int DATA_GRID_ROW_HEADER_WIDTH = 20;
        /// <summary>
        /// Width given to each generated column the first time it is tracked in
        /// m_DataGridViewColumnWidth. User-resized widths stored in that list survive later grid
        /// rebuilds.
        /// </summary>
        private const int DATA_GRID_COLUMN_DEFAULT_WIDTH = 70;

        // ステータスメッセージ
        private const string MSG_MAIN_CAPTION_DEFAULT = "各ボタンにマウスを移動すると説明を表示します。";
        /// <summary>
        /// Captions shown in lblFunctionCaption while the mouse moves over the matching input
        /// button. btnInputSetting_MouseLeave puts the default caption back.
        /// </summary>
        private const string MSG_MAIN_CAPTION_ADD = "基ファイルに指定したデータ内に存在する項目を基にデータ加工を行ない、新しいデータ項目を生成します。";
        private const string MSG_MAIN_CAPTION_UPDATE = "生成列表示領域で選択した項目のデータ加工内容を修正します。";
        private const string MSG_MAIN_CAPTION_REMOVE = "生成列表示領域で選択した項目を削除します。";
        private const string MSG_MAIN_CAPTION_LUMP = "基ファイルに指定したデータ内に存在する複数の項目を同時に選択し、生成列表示領域に加えます。\r\n必要に応じて、表記統一処理を行なうこともできます。";

        #endregion

        #region メンバ変数
        
        private const string STR_FONTNAME = "MS Gothic";
        private const int INT_FONTSIZE = 16;

        /// <summary>
        /// Source data supplied by the caller. It is passed by ref to CProcessExcute.Execute, so
        /// that call may replace the object this field holds.
        /// </summary>
        private CSourceDataMngr m_cSourceDataMngr = null;
        /// <summary>
        /// Computed generated-column data. The grid reads it through CellValueNeeded, and it is
        /// passed to the edit, output-selection and preview dialogs.
        /// </summary>
        private CCreateDataMngr m_cCreateDataMngr = null;
        /// <summary>
        /// Processing settings: generated columns, output order and sort entries.
        /// SaveProcessingFile writes this object to the condition file.
        /// </summary>
        private CDataProcessingInfo m_cDataProcessingInfo = null;
        /// <summary>
        /// Supplies the condition file path and folder, job name, stored window location and size,
        /// and the log client.
        /// </summary>
        private CDataCleaningInfo m_cDataCleaningInfo = null;

        /// <summary>
        /// Modeless preview windows are kept here so that an open one can be closed before a new
        /// one is shown, and when this form closes.
        /// </summary>
        private SourceFileViewForm m_cSourceFileViewForm = null;
        private OutputViewForm m_cOutputViewForm = null;

        /// <summary>
        /// 現在選択状態の列インデックス
        /// </summary>
        private int m_nSelectedColumnIndex = 0;

        /// <summary>
        /// 列幅リスト
        /// </summary>
        private List<int> m_DataGridViewColumnWidth = new List<int>();

        /// <summary>
        /// データ加工設定内容に変更があるかどうか
        /// </summary>
        private bool m_fIsChange = false;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm( CSourceDataMngr cSourceDataMngr, CDataProcessingInfo cDataProcessingInfo, CDataCleaningInfo cDataCleaningInfo ) {
            // InitializeComponent must run before Initialize, because Initialize sets properties
            // on the controls it creates.
            InitializeComponent();
            m_cSourceDataMngr = cSourceDataMngr;
            // Starts empty and is filled the first time CreateColumnUpDate runs Execute.
            m_cCreateDataMngr = new CCreateDataMngr();
            m_cDataProcessingInfo = cDataProcessingInfo;
            m_cDataCleaningInfo = cDataCleaningInfo;
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize() {
            this.Text = "DataNature Smart データ加工設定";
            lblFunctionCaption.Text = MSG_MAIN_CAPTION_DEFAULT;
            cdgvCreateColumn.DoubleBufferedProperty = true;
        }
        #endregion

        #region イベント

        #region フォーム ------------------------------

        /// <summary>
        /// Load
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e) {
            ClexSaveFileDialog.Filter = "データ加工条件ファイル(*.clex)|*.clex|すべてのファイル(*.*)|*.*";

            //読み込みファイルのときは、保存先フォルダ、ファイル名固定
            if( m_cDataProcessingInfo.IsReadFile == true ) {
                // For settings read from an existing file, all columns are regenerated from index
                // 0 so the grid shows them at once. The save dialog then defaults to that file's
                // folder and base name.
                CreateColumnUpDate( 0 );
                ClexSaveFileDialog.InitialDirectory = Path.GetDirectoryName( m_cDataCleaningInfo.SpecFilePath );
                ClexSaveFileDialog.FileName = Path.GetFileNameWithoutExtension(m_cDataCleaningInfo.SpecFilePath);

                // Appends the loaded file name in brackets to the title, e.g. "[job.clex]".
                this.Text = "DataNature Smart データ加工設定" + string.Format("[{0}]", Path.GetFileName(m_cDataCleaningInfo.SpecFilePath));
                // Restoring the check state raises cbSort_CheckedChanged, which enables or
                // disables btnSort to match.
                cbSort.Checked = m_cDataProcessingInfo.IsUseSort;

            } else {
                // For new settings, the save dialog defaults to the spec folder, with the job name
                // as the file name.
                ClexSaveFileDialog.InitialDirectory = m_cDataCleaningInfo.SpecFolderPath;
                ClexSaveFileDialog.FileName = m_cDataCleaningInfo.JobName;
            }

            // Button states are computed after any regeneration above, so they reflect the loaded
            // columns and output list.
            ControlButtonEnable();

            // A stored location is applied only when both coordinates are above zero. Otherwise
            // the form keeps its CenterParent start position.
            if (m_cDataCleaningInfo.Location_SettingForm.X > 0 && m_cDataCleaningInfo.Location_SettingForm.Y > 0) {
                this.Location = m_cDataCleaningInfo.Location_SettingForm;
            }

            // A stored size is applied only when both dimensions are positive; otherwise the
            // designer size stays.
            if (m_cDataCleaningInfo.Size_SettingForm.Width > 0 && m_cDataCleaningInfo.Size_SettingForm.Height > 0) {
                this.Size = m_cDataCleaningInfo.Size_SettingForm;
            }
        }

        /// <summary>
        /// Closeing
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // The close goes ahead without a prompt when nothing changed since the last save or
            // load.
            if( m_fIsChange == false ) {
                return;
            }
            // Settings with no output columns are never offered for saving, because save is
            // unavailable in that state anyway.
            if( m_cDataProcessingInfo.OutputColumnCount == 0 ) {
                return;
            }

            // ShowMessage returns a DialogResult, and the switch below acts on Yes, No and Cancel.
            CNoneMassage cMessage = new CNoneMassage("設定が保存されていません。\r\n条件ファイルを保存しますか？");

            switch( cMessage.ShowMessage() ){
            case DialogResult.Yes:
                try{
                    // Yes: the form closes only if the save dialog returned OK and the write
                    // succeeded. A cancelled dialog or an exception cancels the close, so the user
                    // can try again.
                    if (SaveProcessingFile() != DialogResult.OK) e.Cancel = true;
                }catch( Exception exp ){
                    CErrorMassage cErrMsg = new CErrorMassage( exp.Message );
                    cErrMsg.ShowMessage();
                    e.Cancel = true;
                }
                break;
            case DialogResult.No:
                // No: the close goes ahead and the caller sees DialogResult.No.
                DialogResult = DialogResult.No;
                break;
            case DialogResult.Cancel:
                // Cancel keeps the form open with its settings unchanged.
                e.Cancel = true;
                break;
            }

        }


        /// <summary>
        /// Closes any preview windows still open so they do not stay on screen after this form.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
            ClosePreviewForm( m_cSourceFileViewForm );
            ClosePreviewForm( m_cOutputViewForm );
        }



        /// <summary>
        /// 現在選択中か
        /// </summary>
        private bool IsSelected {
            // A column counts as selected only while the stored index is below CreateColumnCount.
            // With zero generated columns, index 0 is not selected.
            get {
                bool ret = false;
                if (m_nSelectedColumnIndex < m_cDataProcessingInfo.CreateColumnCount) {
                    ret = true;
                }
                return ret;
            }
        }


        

        /// <summary>
        /// 生成列の表示更新
        /// </summary>
        private void CreateColumnUpDate( int nStartColumnIndex ) {

            CProcessExcute cExcute;

            // nStartColumnIndex is passed to Execute. Callers pass 0 for a full rebuild, or the
            // index of the column just added, edited or removed.
            cExcute = new CProcessExcute(m_cDataProcessingInfo);
            try {
                cExcute.Execute(ref m_cSourceDataMngr, ref m_cCreateDataMngr, nStartColumnIndex);
            } catch( Exception exp ) {
                // On a processing error the message is shown and the method returns. The grid,
                // output list and button states stay as they were.
                CErrorMassage cMessage = new CErrorMassage(exp.Message);
                cMessage.ShowMessage();
                return;
            }
            //列数と行数のセット
            cdgvCreateColumn.ColumnCount = (int)m_cCreateDataMngr.ColumnCount;
            // One extra row is needed because grid row 0 shows item names; e.g. 100 data rows give
            // 101 grid rows.
            cdgvCreateColumn.RowCount = (int)m_cCreateDataMngr.RowCount + 1;

            //列幅の設定
            for (int i = m_DataGridViewColumnWidth.Count; i < m_cCreateDataMngr.ColumnCount; i++) {
                m_DataGridViewColumnWidth.Add( DATA_GRID_COLUMN_DEFAULT_WIDTH );
            }
            for( int i = 0 ; i < m_cCreateDataMngr.ColumnCount ; i++ ){
                cdgvCreateColumn.Columns[i].Width = m_DataGridViewColumnWidth[i];
            }

            //選択列表示状態の変更
            if (m_nSelectedColumnIndex < m_cDataProcessingInfo.CreateColumnCount) {
                SetSelectedState(m_nSelectedColumnIndex);
            } else if (0 < m_cDataProcessingInfo.CreateColumnCount) {
                SetSelectedState(m_cDataProcessingInfo.CreateColumnCount - 1);
            } else {
                m_nSelectedColumnIndex = 0;
            }

            // The output list must be refreshed after the grid columns exist, because
            // OutputColumnUpDate recolours them.
            OutputColumnUpDate();
            ControlButtonEnable();
        }

        /// <summary>
        /// コントロール有効・無効の切り替え
        /// </summary>
        private void ControlButtonEnable() {

            // With a generated column selected, update, remove and output selection are enabled
            // and bulk add is disabled. Without a selection the reverse holds.
            if( IsSelected == true ) {
                btnLumpAdd.Enabled = false;
                btnSelectOutput.Enabled = btnRemove.Enabled = btnUpdate.Enabled = true;
            } else {
                btnLumpAdd.Enabled = true;
                btnSelectOutput.Enabled = btnRemove.Enabled = btnUpdate.Enabled = false;
            }

            // Save, OK and preview need at least one row in the output list.
            if (0 < lvOutput.Items.Count) {
                tsmiSpecSave.Enabled = btnSave.Enabled = btnOK.Enabled = btnPreview.Enabled = true;
            } else {
                tsmiSpecSave.Enabled = btnSave.Enabled = btnOK.Enabled = btnPreview.Enabled = false;
            }
        }


        /// <summary>
        /// 出力項目の表示更新
        /// </summary>
        private void OutputColumnUpDate() {

            // List items are reused by position. A missing item is created with four empty
            // sub-items, and the sort columns are cleared here and refilled from the sort entries
            // below.
            string strItemName;
            ListViewItem cListItem;

            //出力項目
            for (int i = 0; i < m_cDataProcessingInfo.OutputColumnCount; i++) {
                // When the name lookup fails, item i is left as it was.
                if (m_cDataProcessingInfo.GetOutputItemName(i, out strItemName) == true) {
                    if (lvOutput.Items.Count <= i) {
                        cListItem = new ListViewItem();
                        cListItem.SubItems.Add(string.Empty);
                        cListItem.SubItems.Add(string.Empty);
                        cListItem.SubItems.Add(string.Empty);
                        cListItem.SubItems.Add(string.Empty);
                        lvOutput.Items.Add(cListItem);
                    }
                    lvOutput.Items[i].Text = (i + 1).ToString();
                    lvOutput.Items[i].SubItems[1].Text = strItemName;
                    lvOutput.Items[i].SubItems[2].Text = string.Empty;
                    lvOutput.Items[i].SubItems[3].Text = string.Empty;
                    lvOutput.Items[i].SubItems[4].Text = string.Empty;
                }
            }

            // Removes surplus rows from the end until the list length equals OutputColumnCount.
            while (m_cDataProcessingInfo.OutputColumnCount < lvOutput.Items.Count) {
                lvOutput.Items.RemoveAt(m_cDataProcessingInfo.OutputColumnCount);
            }

            //ソート情報更新
            List<CProcessingSortInfo> lstSortInfo = m_cDataProcessingInfo.SortInfoList;
            // nMoveIndex counts removed entries, so i - nMoveIndex is the current position in the
            // shrinking list. E.g. with 3 entries where the second is dropped, positions visited
            // are 0, 1, 1 (the former third), and the loop stops at i = 3.
            int nMoveIndex = 0;
            for (int i = 0; i - nMoveIndex < lstSortInfo.Count; i++) {
                CProcessingSortInfo cInfo = lstSortInfo[i - nMoveIndex];
                int nOutputIndex = cInfo.OutputIndex;
                // A stored OutputIndex is kept only if it is in range and the output ID there
                // still equals the entry's column ID. Otherwise the entry is found again by ID,
                // and an entry whose column is no longer output is deleted.
                if (m_cDataProcessingInfo.OutputID.Count <= nOutputIndex || cInfo.CreateColumnID != m_cDataProcessingInfo.OutputID[nOutputIndex]) {
                    nOutputIndex = m_cDataProcessingInfo.OutputID.IndexOf(cInfo.CreateColumnID);
                    if (-1 == nOutputIndex) {
                        lstSortInfo.RemoveAt(i - nMoveIndex);
                        nMoveIndex++;
                        continue;
                    }
                }
                cInfo.OutputIndex = nOutputIndex;
                // Priority is the 1-based position of the entry among the surviving sort entries.
                lvOutput.Items[nOutputIndex].SubItems[2].Text = ((i - nMoveIndex) + 1).ToString();
                lvOutput.Items[nOutputIndex].SubItems[3].Text = SCFileSortDefine.ConvertString(cInfo.DataType);
                lvOutput.Items[nOutputIndex].SubItems[4].Text = SCFileSortDefine.ConvertString(cInfo.Order);
            }
            // Hands the pruned list, with corrected OutputIndex values, back to the settings.
            m_cDataProcessingInfo.AddSortInfo(lstSortInfo);
            //出力列表示
            List<int> lstOutputOrder;
            // The output order holds generated-column indices, possibly repeated. It is sorted and
            // deduplicated so that one forward pass can colour the grid columns.
            m_cDataProcessingInfo.GetOutputOrderList(out lstOutputOrder);
            lstOutputOrder.Sort();
            // Walks backwards so that RemoveAt does not shift entries not yet visited; e.g.
            // [2,0,2,5] sorts to [0,2,2,5] and becomes [0,2,5].
            for (int i = lstOutputOrder.Count - 1; 0 < i; i--) {
                if (lstOutputOrder[i] == lstOutputOrder[i - 1]) {
                    lstOutputOrder.RemoveAt(i);
                }
            }
            int nOrderIndex = 0;
            // Two-pointer pass: output columns are drawn black and all others silver. E.g. order
            // [0,2] with 4 columns makes 0 and 2 black and 1 and 3 silver.
            for (int i = 0; i < cdgvCreateColumn.ColumnCount; i++) {
                if (nOrderIndex < lstOutputOrder.Count && i == lstOutputOrder[nOrderIndex]) {
                    ++nOrderIndex;
                    cdgvCreateColumn.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                } else {
                    cdgvCreateColumn.Columns[i].DefaultCellStyle.ForeColor = Color.Silver;
                }
            }
        }

        /// <summary>
        /// 保存確認
        /// </summary>
        /// <returns></returns>
        private DialogResult SaveProcessingFile() {
            // Returns the dialog result, and writes only on OK. Exceptions from Write reach the
            // callers, which show the error; in that case IsSave, SaveFilePath and the change flag
            // are not updated.
            DialogResult result = ClexSaveFileDialog.ShowDialog();
            if (DialogResult.OK == result) {
                //保存処理
                m_cDataProcessingInfo.IsUseSort = cbSort.Checked;
                m_cDataProcessingInfo.Write(ClexSaveFileDialog.FileName);
                // Public results the caller reads after this form closes.
                IsSave = true;
                SaveFilePath = ClexSaveFileDialog.FileName;

                // Later saves default to the folder and base name just used.
                ClexSaveFileDialog.InitialDirectory = Path.GetDirectoryName(ClexSaveFileDialog.FileName);
                ClexSaveFileDialog.FileName = Path.GetFileNameWithoutExtension(ClexSaveFileDialog.FileName);

                //保存成功したら、フラグを落す
                this.m_fIsChange = false;

                SCDefine.WriteOperationLog(m_cDataCleaningInfo.LogClient, "データ加工条件ファイルの保存", "成功", ClexSaveFileDialog.FileName);
                //メッセージ
                CInformationMassage cMessage = new CInformationMassage("条件ファイルを保存しました。");
                cMessage.ShowMessage();
            }
            return result;
        }

        /// <summary>
        /// 出力設定ボタンのEoF設定
        /// </summary>
        private void ChangeEanbleButtom() {
            if (0 < cdgvCreateColumn.ColumnCount) {
                btnLumpAdd.Enabled = false;
                btnSelectOutput.Enabled = true;
            }
            else {
                btnLumpAdd.Enabled = true;
                btnSelectOutput.Enabled = false;
            }

            if (0 < lvOutput.Items.Count) {
                tsmiSpecSave.Enabled = btnOK.Enabled = btnSave.Enabled = btnPreview.Enabled = true;
            }
            else {
                tsmiSpecSave.Enabled = btnOK.Enabled = btnSave.Enabled = btnPreview.Enabled = false;
            }
        }


        /// <summary>
        /// 選択状態の設定
        /// </summary>
        /// <param name="nColumnIndex">選択列のインデックス</param>
        /// <returns>成功/失敗</returns>
        private bool SetSelectedState( int nColumnIndex ) {
            // An index at or past CreateColumnCount returns false and changes nothing.
            bool bResult = false;

            if( nColumnIndex < m_cDataProcessingInfo.CreateColumnCount ) {

                //カレントの背景設定を戻す
                if( m_nSelectedColumnIndex < cdgvCreateColumn.ColumnCount ) {
                    // The old column is cleared only if it still exists in the grid, since a
                    // deletion can leave the stored index past the last column.
                    cdgvCreateColumn.Columns[m_nSelectedColumnIndex].DefaultCellStyle.BackColor = Color.White;
                }
                //選択列を灰色背景にする
                cdgvCreateColumn.Columns[nColumnIndex].DefaultCellStyle.BackColor = Color.LightGray;
                // Only this method sets the index to a value other than 0, and CreateColumnUpDate
                // and the button handlers read it.
                m_nSelectedColumnIndex = nColumnIndex;
                bResult = true;
            }
            return bResult;
        }
        /// <summary>
        /// プレビューフォーム終了
        /// </summary>
        /// <param name="cPreviewForm"></param>
        private void ClosePreviewForm( Form cPreviewForm ) {
            // Skips a window that was never created or has already been closed; closing a form
            // shown with Show disposes it.
            if( ( null != cPreviewForm )
            && ( false == cPreviewForm.IsDisposed ) ) {
                cPreviewForm.Close();
            }
        }

        #endregion

        #region グリッド --------------------------------

        /// <summary>
        /// 内容情報の取得と設定
        /// </summary>
        private void cdgvCreateColumn_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
            // Virtual mode: grid row 0 supplies the generated column's item name, and row n gives
            // data row n-1; e.g. grid row 3 reads data row 2. If the name lookup fails, the cell
            // stays empty.
            if (e.RowIndex == 0 ) {
                string strValue;
                if (m_cDataProcessingInfo.GetCreateColumnItemName(e.ColumnIndex, out strValue)) {
                    e.Value = strValue;
                }
            } else {
                e.Value = m_cCreateDataMngr.GetData(e.RowIndex - 1, e.ColumnIndex);
            }
        }

        /// <summary>
        /// 列幅が変更された
        /// </summary>
        private void cdgvCreateColumn_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            // Records a user resize so that the next rebuild restores it. Columns not tracked in
            // the list are ignored.
            if (e.Column.Index < m_DataGridViewColumnWidth.Count) {
                m_DataGridViewColumnWidth[e.Column.Index] = e.Column.Width;
            }
        }

        /// <summary>
        /// Formatting
        /// </summary>
        private void cdgvCreateColumn_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Gives the item-name row the same background when selected, so selecting it does not
            // change how it looks.
            if (e.RowIndex == 0) {
                //列ヘッダー　名称行（1）
                e.CellStyle.BackColor = SCDefine.ITEM_NAME_BACK_COLOR;
                e.CellStyle.SelectionBackColor = SCDefine.ITEM_NAME_BACK_COLOR;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Cell Painting
        /// </summary>
        private void cdgvCreateColumn_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // Row header cells show a 1-based grid row number, so the item-name row is 1 and data
            // row 0 is 2. The top-left corner cell (both indexes negative) is left to default
            // painting.
            if (e.ColumnIndex < 0 && 0 <= e.RowIndex) {
                // 行ヘッダーの左上以外を描画する
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                // 文字列の書かれる範囲を、少し小さくする
                Rectangle rect = e.CellBounds;
                // Shrinks the text area by 2 pixels on each side; e.g. a 40x21 cell draws text in
                // 36x17.
                rect.Inflate(-2, -2);

                // 新しい文字列を書く
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, rect, e.CellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                // 元のセルの描画は不要
                e.Handled = true;
            } else if(0 <= e.ColumnIndex && e.RowIndex < 0) {
                // 列ヘッダーの左端以外を描画する
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                // 文字列の書かれる範囲を、少し小さくする
                Rectangle rect = e.CellBounds;
                rect.Inflate(-2, -2);

                // 新しい文字列を書く
                TextRenderer.DrawText(e.Graphics, (e.ColumnIndex + 1).ToString(), e.CellStyle.Font, rect, e.CellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                // 元のセルの描画は不要
                e.Handled = true;
            }
        }

        #endregion

        #region ボタン ----------------------------------

        #region ボタン[ステータスメッセージ] ----------
        /// <summary>
        /// 作業設定欄
        /// </summary>
        private void btnAdd_MouseMove(object sender, MouseEventArgs e) {
            lblFunctionCaption.Text = MSG_MAIN_CAPTION_ADD;
        }

        /// <summary>
        /// 作業設定欄
        /// </summary>
        private void btnUpdate_MouseMove(object sender, MouseEventArgs e) {
            lblFunctionCaption.Text = MSG_MAIN_CAPTION_UPDATE;
        }

        /// <summary>
        /// 作業設定欄
        /// </summary>
        private void btnRemove_MouseMove(object sender, MouseEventArgs e) {
            lblFunctionCaption.Text = MSG_MAIN_CAPTION_REMOVE;
        }

        /// <summary>
        /// 作業設定欄
        /// </summary>
        private void btnLumpAdd_MouseMove(object sender, MouseEventArgs e) {
            lblFunctionCaption.Text = MSG_MAIN_CAPTION_LUMP;
        }

        /// <summary>
        /// 作業設定欄
        /// </summary>
        private void btnInputSetting_MouseLeave(object sender, EventArgs e) {
            lblFunctionCaption.Text = MSG_MAIN_CAPTION_DEFAULT;
        }

        #endregion


        private void tsmiSpecSave_Click(object sender, EventArgs e) {
            try {
                // Any save error is shown; the returned dialog result is not used here.
                SaveProcessingFile();
            }catch(Exception exp){
                CErrorMassage cMessage = new CErrorMassage( exp.Message );
                cMessage.ShowMessage();
            }
        }

        private void tsmiClose_Click(object sender, EventArgs e) {
            // Closing with OK still raises FormClosing, which may ask to save unsaved changes and
            // can cancel the close.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void tsmiPreview_Click(object sender, EventArgs e) {

            // Refuses the preview when the source has no columns or more than
            // SCDefine.MAX_COLUMN_COUNT, and shows a warning instead.
            if( m_cSourceDataMngr.ColumnCount == 0
            ||  SCDefine.MAX_COLUMN_COUNT < m_cSourceDataMngr.ColumnCount ) {
                CWarningMassage cMessage = new CWarningMassage( "基ファイルプレビューを表示できません。\r\n基ファイルが正常に読み込まれていない可能性があります。\r\n基ファイル情報設定が正しいか、または、基ファイルを他のアプリケーションで開いていないか、ご確認ください。" );
                cMessage.ShowMessage();
                return;
            }

            //*****************************************
            //生成列参考用プレビュー出力
            //*****************************************
            try {
                // Closes an existing source preview first, so at most one is open and it shows the
                // current data.
                ClosePreviewForm( m_cSourceFileViewForm );
                m_cSourceFileViewForm = new SourceFileViewForm( m_cSourceDataMngr );
                m_cSourceFileViewForm.Show();
            }catch( Exception exp ){
                CErrorMassage cMessage = new CErrorMassage( exp.Message );
                cMessage.ShowMessage();
            }
        }


        /// <summary>
        /// 生成列の新規作成ボタンクリック
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {

            CColumnData cColumnData;

            //基ファイル状態の確認
            if( m_cSourceDataMngr.ColumnCount == 0
            ||  500 < m_cSourceDataMngr.ColumnCount ) {
                CWarningMassage cMessage = new CWarningMassage( "列の新規作成ができません。\r\n基ファイルが正常に読み込まれていない可能性があります。\r\n基ファイル情報設定が正しいか、または、基ファイルを他のアプリケーションで開いていないか、ご確認ください。" );
                cMessage.ShowMessage();
                return;
            } else if( 500 <= m_cCreateDataMngr.ColumnCount ) {
                CWarningMassage cMessage = new CWarningMassage( "生成列の上限(500列)を超えるため、設定を行えません。" );
                cMessage.ShowMessage();
                return;
            }

            cColumnData = new CColumnData();
            // Default name uses the next 1-based column number; e.g. 3 existing columns give 項目4.
            cColumnData.Name = string.Format( "項目{0}", m_cCreateDataMngr.ColumnCount + 1 );

            // The new column's index is the current column count. This form is hidden while the
            // modal dialog runs, and finally makes it visible again on every exit, including
            // cancel.
            using( SubMainForm cSubMainForm = new SubMainForm( m_cDataProcessingInfo, m_cSourceDataMngr, m_cCreateDataMngr, cColumnData, (int)m_cCreateDataMngr.ColumnCount, m_cDataCleaningInfo.LogClient ) ) {
                try {
                    Visible = false;
                    cSubMainForm.Text = "データ加工設定[列の新規作成]";
                    if( DialogResult.OK != cSubMainForm.ShowDialog() ) {
                        return;
                    }
                    // The column is added only when the dialog returns OK and hands back its data.
                    if( cSubMainForm.GetColumnData( out cColumnData ) == false ) {
                        return;
                    }

                    m_cDataProcessingInfo.AddColumnData( cColumnData );
                    // The width entry is added before the rebuild so the new column gets the
                    // default width.
                    m_DataGridViewColumnWidth.Add( DATA_GRID_COLUMN_DEFAULT_WIDTH );
                    // CreateColumnCount - 1 is the new column's index, so the rebuild starts
                    // there.
                    CreateColumnUpDate( m_cDataProcessingInfo.CreateColumnCount - 1 );

                    m_fIsChange = true;

                }catch( Exception exp ){
                    CErrorMassage cMessage = new CErrorMassage( exp.Message );
                    cMessage.ShowMessage();
                    return;
                }finally {
                    Visible = true;
                }
            }
        }

        /// <summary>
        /// 生成列の修正ボタンクリック
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e) {
            
            CColumnData cColumnData;

            if( IsSelected == false ) {
                CWarningMassage cMessage = new CWarningMassage( "修正する列を選択してください。" );
                cMessage.ShowMessage();
                return;
            }

            // If the selected column's data cannot be fetched, the handler returns without opening
            // the dialog.
            if( m_cDataProcessingInfo.GetColumnData( m_nSelectedColumnIndex, out cColumnData ) == false ) {
                return;
            }

            using( SubMainForm cSubMainForm = new SubMainForm( m_cDataProcessingInfo, m_cSourceDataMngr, m_cCreateDataMngr, cColumnData, m_nSelectedColumnIndex, m_cDataCleaningInfo.LogClient ) ) {
                try {
                    cSubMainForm.Text = "データ加工設定[列の設定修正]";
                    Visible = false;
                    if( DialogResult.OK != cSubMainForm.ShowDialog() ) {
                        return;
                    }
                    if( cSubMainForm.GetColumnData( out cColumnData ) ) {
                        m_cDataProcessingInfo.SetColumnData( cColumnData );
                        // Regenerates starting at the edited column, using its new settings.
                        CreateColumnUpDate( m_nSelectedColumnIndex );

                        m_fIsChange = true;
                    }
                }catch( Exception exp ){
                    CErrorMassage cMessage = new CErrorMassage( exp.Message );
                    cMessage.ShowMessage();
                }finally{
                    Visible = true;
                }
            }
        }

        /// <summary>
        /// 生成列の削除ボタンクリック
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e) {

            List<int> IndexList;

            if( IsSelected == false ) {
                CWarningMassage cWarning = new CWarningMassage( "削除する列を選択してください。" );
                cWarning.ShowMessage();
                return;
            }

            // 削除する項目の列番号リストを取得
            m_cDataProcessingInfo.GetDeleteCreateIndexList(m_nSelectedColumnIndex, out IndexList);
            IndexList.Sort();
            // 選択した項目以外を参照していたら確認画面を表示する
            if (1 < IndexList.Count) {
                StringBuilder colList = new StringBuilder();
                foreach (int i in IndexList) {
                    // The message lists the extra columns 1-based, skipping the selected one; e.g.
                    // selected 1 with list [1,3,4] reads "4,5列目も…".
                    if (m_nSelectedColumnIndex == i) continue;
                    if (0 < colList.Length) {
                        colList.Append(',');
                    }
                    colList.Append(i + 1);
                }
                string mesStr = string.Format("{0}列目も削除する必要があります。\r\n削除してもよろしいですか？", colList.ToString());
                CInformationMassage cWarning = new CInformationMassage( mesStr );
                if (DialogResult.OK != cWarning.ShowMessage()) return;
            }else{
                CInformationMassage cWarning = new CInformationMassage( "生成列を削除しようとしています。\r\n削除してもよろしいですか？" );
                if( DialogResult.OK != cWarning.ShowMessage() ){
                    return;
                }
            }

            try {
                //参照切れを起こす項目の処理を調整
                m_cDataProcessingInfo.AdjustDeleteCreateColumn(m_nSelectedColumnIndex, IndexList);
                // 削除する項目を削除
                for(int i = IndexList.Count -1; i >= 0; i-- ){
                    CColumnData col;
                    if (m_cDataProcessingInfo.GetColumnData(IndexList[i], out col)) {
                        m_cDataProcessingInfo.RemoveColumnData(col);
                        m_DataGridViewColumnWidth.RemoveAt(IndexList[i]);
                    }

                }

                //カレントセルの取得と、カレントセルのクリア
                int nRowsIndex = cdgvCreateColumn.CurrentCell.RowIndex;
                int nColumnIndex = cdgvCreateColumn.CurrentCell.ColumnIndex;
                cdgvCreateColumn.CurrentCell = null;

                // CreateColumnUpDate moves the selection to the last remaining column if the old
                // index is now out of range.
                CreateColumnUpDate( m_nSelectedColumnIndex );

                //カレントセルを元に戻す
                if (m_cCreateDataMngr.RowCount <= nRowsIndex) {
                    if (0 < m_cCreateDataMngr.RowCount) {
                        nRowsIndex = (int)m_cCreateDataMngr.RowCount - 1;
                    }
                    else {
                        nRowsIndex = -1;
                    }
                }
                if (m_cCreateDataMngr.ColumnCount <= nColumnIndex) {
                    if (0 < m_cCreateDataMngr.ColumnCount) {
                        nColumnIndex = (int)m_cCreateDataMngr.ColumnCount - 1;
                    }
                    else {
                        nColumnIndex = -1;
                    }
                }

                if (nRowsIndex != -1 && nColumnIndex != -1) {
                    cdgvCreateColumn.CurrentCell = cdgvCreateColumn.Rows[nRowsIndex].Cells[nColumnIndex];
                }
                else {
                    // With no valid cell left, the grid's columns are cleared.
                    cdgvCreateColumn.ColumnCount = 0;
                }

                m_fIsChange = true;

            }catch( Exception exp ){
                CErrorMassage cMessage = new CErrorMassage( exp.Message );
                cMessage.ShowMessage();
            }
        }


        /// <summary>
        /// 生成列の一括設定
        /// </summary>
        private void btnLumpAdd_Click(object sender, EventArgs e) {

            List<string> SorceDataPreview;

            //基ファイル状態の確認
            if( m_cSourceDataMngr.ColumnCount == 0
            ||  500 < m_cSourceDataMngr.ColumnCount ) {
                CWarningMassage cMessage = new CWarningMassage( "一括設定ができません。\r\n基ファイルが正常に読み込まれていない可能性があります。\r\n基ファイル情報設定が正しいか、または、基ファイルを他のアプリケーションで開いていないか、ご確認ください。" );
                cMessage.ShowMessage();
                return;
            }

            // 基ファイルプレビュー情報取得
            SorceDataPreview = new List<string>();
            // The bulk-setting dialog receives every source item name, in source column order.
            for( int i = 0 ; i < m_cSourceDataMngr.ColumnCount ; i++ ){
                SorceDataPreview.Add( m_cSourceDataMngr.GetItemName( i ) );
            }

            using( LumpSettingForm cLumpSettingForm = new LumpSettingForm( SorceDataPreview ) ) {
                if( DialogResult.OK != cLumpSettingForm.ShowDialog() )
                {
                    return;
                }
                try{
                    LumpSettingForm.CLumpSetting ValueList = cLumpSettingForm.GetLumpSetting();
                    for( int i = 0 ; i < ValueList.SourceDataIndexList.Count ; i++ ) 
                    {
                        // Each chosen source column becomes a SOURCE-type generated column named
                        // after its source item, with one cleansing step that carries the four
                        // options chosen in the dialog.
                        CColumnData cColumnData = new CColumnData();
                        cColumnData.TargetColumnType = SCDefine.EColumnType.SOURCE;
                        cColumnData.TargetColumnIndex = ValueList.SourceDataIndexList[i];
                        cColumnData.Name = m_cSourceDataMngr.GetItemName( ValueList.SourceDataIndexList[i] );

                        CCleansing cCleansing = new CCleansing();
                        cCleansing.AdjustExpress.Trim = ValueList.Trim;
                        cCleansing.AdjustExpress.CharConvert = ValueList.CharConvert;
                        cCleansing.AdjustExpress.AngularJapaneseConvert = ValueList.AjConvert;
                        cCleansing.AdjustExpress.LetterConvert = ValueList.LetterConvert;
                        cColumnData.AddProcessing( cCleansing );

                        m_cDataProcessingInfo.AddColumnData( cColumnData );
                        m_DataGridViewColumnWidth.Add( DATA_GRID_COLUMN_DEFAULT_WIDTH );
                    }
                    // Regenerates from index 0 after all the columns have been added.
                    CreateColumnUpDate( 0 );

                    m_fIsChange = true;

                }catch( Exception exp ){
                    CErrorMassage cMessage = new CErrorMassage( exp.Message );
                    cMessage.ShowMessage();
                }
            }
        }
        /// <summary>
        /// 出力列の選択
        /// </summary>
        private void btnSelectOutput_Click(object sender, EventArgs e) {
            // Builds the current generated and output name lists, skipping any column whose name
            // lookup fails. These lists and the current order are passed to the dialog.
            List<string> lstCreateColumn = new List<string>();
            for (int i = 0; i < m_cDataProcessingInfo.CreateColumnCount; i++) {
                string strItemName;
                if (m_cDataProcessingInfo.GetCreateColumnItemName(i, out strItemName)) {
                    lstCreateColumn.Add(strItemName);
                }
            }
            List<string> lstOutputColumn = new List<string>();
            for (int i = 0; i < m_cDataProcessingInfo.OutputColumnCount; i++) {
                string strItemName;
                if (m_cDataProcessingInfo.GetOutputItemName(i, out strItemName)) {
                    lstOutputColumn.Add(strItemName);
                }
            }

            try {
                List<int> lstOutputOrder;
                m_cDataProcessingInfo.GetOutputOrderList(out lstOutputOrder);
                using (SelectOutputItemForm cSelectOutputItemForm = new SelectOutputItemForm(lstCreateColumn, lstOutputColumn, lstOutputOrder, m_cCreateDataMngr)) {
                    if (DialogResult.OK != cSelectOutputItemForm.ShowDialog()) {
                        return;
                    }
                    // The new order replaces the old one. OutputColumnUpDate then refreshes the
                    // list, drops sort entries for columns no longer output, and recolours the
                    // grid.
                    m_cDataProcessingInfo.SetOutputOrderList(cSelectOutputItemForm.GetOutputOrderList());

                    OutputColumnUpDate();
                    m_fIsChange = true;
                }
            }catch( Exception exp ){
                CErrorMassage cMessage = new CErrorMassage( exp.Message );
                cMessage.ShowMessage();
            }
        }

        /// <summary>
        /// 出力プレビュー
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e) {

            // Does nothing when there are no generated columns.
            if( m_cCreateDataMngr.ColumnCount == 0 ) {
                return;
            }

            //*****************************************
            //出力結果プレビュー出力
            //*****************************************
            try {
                // Replaces any open output preview with one built from the current generated data
                // and output order.
                ClosePreviewForm( m_cOutputViewForm );
                List<int> OutputOrderList;
                m_cDataProcessingInfo.GetOutputOrderList( out OutputOrderList );
                m_cOutputViewForm = new OutputViewForm( m_cCreateDataMngr, OutputOrderList );
                m_cOutputViewForm.Show();
            }catch( Exception exp ){
                CErrorMassage cMessage = new CErrorMassage( exp.Message );
                cMessage.ShowMessage();
            }
        }

        /// <summary>
        /// 条件ファイル保存ボタン
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            try{
                SaveProcessingFile();
            }catch( Exception exp ){
                CErrorMassage cMessage = new CErrorMassage( exp.Message );
                cMessage.ShowMessage();
            }
        }

        #endregion

        private void cdgvCreateColumn_CurrentCellChanged(object sender, EventArgs e) {
            // With MultiSelect off, the first selected cell's column becomes the selected column.
            // SetSelectedState ignores a column at or past CreateColumnCount.
            if (0 < cdgvCreateColumn.SelectedCells.Count) {
                SetSelectedState(cdgvCreateColumn.SelectedCells[0].ColumnIndex);
            }
        }

        private void MainForm_HelpButtonClicked(object sender, CancelEventArgs e) {
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DataProcess);
        }

        #endregion

        private void btnUnitTest_Click(object sender, EventArgs e) {

            // The button is hidden in the designer. The test result file defaults to the desktop
            // as UnitTestResult.
            UnitTestResultFileDialog.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.DesktopDirectory );
            UnitTestResultFileDialog.FileName = "UnitTestResult";
            if (UnitTestResultFileDialog.ShowDialog() == DialogResult.OK) {
                try {
                    // Writes the test output to the chosen file, then passes its path to
                    // Process.Start to open it. Errors appear in a plain message box.
                    SCCleaningExport.Debug_TestMethod(UnitTestResultFileDialog.FileName);
                    System.Diagnostics.Process.Start( UnitTestResultFileDialog.FileName );
                } catch (Exception exp) {
                    MessageBox.Show(exp.Message);
                }
            }
        }

        private void btnSort_Click(object sender, EventArgs e) {
            using(FileSortForm frm = new FileSortForm(m_cDataProcessingInfo)) {
                // On OK, copies the dialog's settings and sort list into the processing settings
                // and refreshes the output list to show the priorities. On cancel nothing changes.
                if (frm.ShowDialog() == DialogResult.OK) {
                    m_cDataProcessingInfo.DividType = frm.DividType;
                    m_cDataProcessingInfo.UseMemorySize = frm.UseMemorySize;
                    m_cDataProcessingInfo.UseKeyBreak = frm.UseKeyBreak;
                    m_cDataProcessingInfo.UseResetKeyBreak = frm.UseResetKeyBreak;
                    m_cDataProcessingInfo.ResetKeyBreakIndex = frm.ResetKeyBreakIndex;
                    m_cDataProcessingInfo.KeyBreakName = frm.KeyBreakName;
                    m_cDataProcessingInfo.AddSortInfo(frm.ProcessingSortInfoList);
                    OutputColumnUpDate();
                    m_fIsChange = true;
                }
            }
        }
        private void cbSort_CheckedChanged(object sender, EventArgs e) {
            // btnSort is disabled in the designer and is enabled only while the box is checked.
            // The check state is saved as IsUseSort.
            btnSort.Enabled = cbSort.Checked;
        }
    }
}
