/*
 * A dialog in which the user sets the byte width of each fixed-length import item, and which
 * stores those widths through CImportHelper. The constructor fixes the mode. In new-creation mode,
 * rows can be added, deleted or cleared, and a sample source line read from CImportHelper is
 * sliced by the entered widths so that each row's name cell shows its bytes. In edit mode, the
 * source column names and the saved widths are loaded and the rows are fixed. InitForm runs at
 * construction and InitControl runs at Load, and every handler reads the grid by the same column
 * indexes: 0 for the name and 1 for the width. OK validates every width before calling
 * SetFixedFileInfo, and it closes the dialog only when that succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    ///     「個別取込項目の固定長属性設定」ダイアログ
    ///     <para>作     成 2012/05/29 (TUE)</para>
    ///     <para>更     新 2012/08/11 (TUE)</para>
    /// </summary>
    public class CFixFileDlg : System.Windows.Forms.Form
    {
        #region -メッセージ定義-
        /// <summary>
        ///     メッセージ－[桁数未入力エラー]
        /// </summary>
        private const string MSG_ERR_DIGITNUM = "桁数を入力してください。";

        /// <summary>
        ///     メッセージ－[桁数範囲エラー]
        /// </summary>
        private string MSG_ERR_DIGITNUMRANGE = "桁数の設定が正しくありません。\r\n0～"
                                                + CImportHelper.CELLDATA_MAXLEN
                                                + "の範囲内の値を入力してください。";

        /// <summary>
        ///     メッセージ－[固定長設定失敗メッセージ]
        /// </summary>
        private const string MSG_ERR_SETFIXEDFILEINFO = "システム上の問題が検出されたため、固定長ファイルの設定に失敗しました。\r\n"
                                                         + "CImportHelper.SetFixedFileInfo()でエラー発生";

        /// <summary>
        ///     メッセージ－[削除確認メッセージ]
        /// </summary>
        private const string MSG_INF_DELETE = "選択した行の設定を削除します。\r\nよろしいですか？";

        /// <summary>
        ///     メッセージ－[削除選択行なしエラー]
        /// </summary>
        private const string MSG_ERR_DELETE = "削除対象の行を選択してください。";

        /// <summary>
        ///     メッセージ－[クリア確認メッセージ]
        /// </summary>
        private const string MSG_INF_CLEAR = "全ての設定をクリアし、初期化します。\r\nよろしいですか？";

        /// <summary>
        ///     メッセージ－[クリア対象なしエラー]
        /// </summary>
        private const string MSG_ERR_CLEAR = "クリア対象がありません。";
        #endregion

        #region -定数定義-
        /// <summary>
        ///     文字列定数－[固定長(新規作成)ダイアログタイトル]
        /// </summary>
        private const string STR_DLG_TITLE_NEW = "固定長の変更(新規作成)";

        /// <summary>
        ///     文字列定数－[固定長(編集)ダイアログタイトル]
        /// </summary>
        private const string STR_DLG_TITLE_EDIT = "固定長の変更(編集)";

        /// <summary>
        ///     文字列定数－[No.カラム名]
        /// </summary>
        private const string STR_DGV_COLUMN_NO = "No.";

        /// <summary>
        ///     文字列定数－[項目名称カラム名]
        /// </summary>
        private const string STR_DBV_COLUMN_NAME = "項目名称";

        /// <summary>
        ///     文字列定数－[桁数カラム名]
        /// </summary>
        private const string STR_DBV_COLUMN_DIGITNUM = "桁数";

        /// <summary>
        ///     文字列定数－[削除ボタンテキスト]
        /// </summary>
        private const string STR_BTN_DELETE = "削除";
        #endregion
        
        #region -メンバー変数-
        /// <summary>
        ///     Formが固定長用かどうかのフラグ
        /// </summary>
        private bool       m_fFixFileMode;
        /// <summary>
        ///     既にItemNameは作成されているかのフラグ
        /// </summary>
        private bool       m_fExistItemName;
        /// <summary>
        ///     ソースデータのファイル行
        /// </summary>
        private StringBuilder m_strSourceData;
        /// <summary>
        ///     ソースデータのファイル行のバイト数（改行コード部は含まない）
        /// </summary>
        private int        m_nSourceDataByte;
        #endregion

        #region -コンポーネント構築-
        /// <summary>
        ///     コンストラクタ
        /// </summary>
        /// <param name="fFixFileMode">Form起動時のモードが固定長用かどうか（falseの場合は編集用に起動）</param>
        /// <param name="fExistItemName">既にItemNameは作成されているかのフラグ</param>
        public CFixFileDlg( bool fFixFileMode, bool fExistItemName )
        {
            // The designer controls must exist before InitForm sets form properties; the mode
            // flags are only stored here, and the grid content is built later, at Load, by
            // InitControl.
            InitializeComponent();
            m_fFixFileMode = fFixFileMode;
            m_fExistItemName = fExistItemName;
            InitForm();
        }
        #endregion

        #region -イベントコントロール-
        /// <summary>
        ///     [CFixFileDlg]-[Load]
        ///         ダイアログのロード時
        ///     [作成情報]
        ///         作成 2012/05/29 (TUE)
        ///     [更新情報]
        ///         更新 2012/08/11 (TUE)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">送信されたイベント</param>
        private void CFixFileDlg_Load( object sender, EventArgs e )
        {
            // InitControl attaches the RowsAdded/RowsRemoved handlers only after it has filled the
            // grid, so the clear button state for the loaded rows is set once here.
            InitControl();
            EnabledChangeOfClearBtn();
        }

        /// <summary>
        ///     [dgvFixFile]-[CellValueChanged]
        ///         dgvFixFileのセルに値の入力/変更完了時
        ///     [作成情報]
        ///         作成 2012/08/08 (WED)
        ///     [更新情報]
        ///         更新 2012/08/11 (TUE)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">送信されたイベント</param>
        private void dgvFixFile_CellValueChanged( object sender, DataGridViewCellEventArgs e )
        {
            // Only width edits (column 1) in new-creation mode re-slice names; rows above the
            // edited row keep their byte offsets, so recomputation starts at the edited row.
            if ( m_fFixFileMode && e.ColumnIndex == 1 )
            {
                UpdateItemName( e.RowIndex );
            }
        }

        /// <summary>
        ///     [dgvFixFile]-[RowsRemoved]
        ///         dgvFixFileから行が削除されたとき
        ///     [作成情報]
        ///         作成 2012/08/11 (TUE)
        ///     [更新情報]
        ///         更新 2012/08/11 (TUE)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">送信されたイベント</param>
        private void dgvFixFile_RowsRemoved( object sender, DataGridViewRowsRemovedEventArgs e )
        {
            // Re-evaluates the clear button after any removal, including the one done by the clear
            // button itself.
            EnabledChangeOfClearBtn();
        }

        /// <summary>
        ///     [dgvFixFile]-[RowsAdded]
        ///         dgvFixFileに行が追加されたとき
        ///     [作成情報]
        ///         作成 2012/08/11 (TUE)
        ///     [更新情報]
        ///         更新 2012/08/11 (TUE)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">送信されたイベント</param>
        private void dgvFixFile_RowsAdded( object sender, DataGridViewRowsAddedEventArgs e )
        {
            // Re-evaluates the clear button when the user commits a new row.
            EnabledChangeOfClearBtn();
        }

        /// <summary>
        ///     [btnOK]-[Click]
        ///         OKボタンのクリック時
        ///     [作成情報]
        ///         作成 2012/05/29 (TUE)
        ///     [更新情報]
        ///         更新 2012/08/11 (TUE)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">送信されたイベント</param>
        private void btnOK_Click( object sender, EventArgs e )
        {
            // A validation or store failure keeps the dialog open; DialogResult is set only after
            // UpdateFixFileSetting returns true, and setting it closes the modal form.
            if ( !UpdateFixFileSetting() )
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        ///     [btnCancel]-[Click]
        ///         閉じるボタンのクリック時
        ///     [作成情報]
        ///         作成 2012/05/29 (TUE)
        ///     [更新情報]
        ///         更新 2012/05/29 (TUE)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">送信されたイベント</param>
        private void btnCancel_Click( object sender, EventArgs e )
        {
            // Setting DialogResult closes the modal dialog without storing any widths.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        ///     [btnClear]-[Click]
        ///         クリアボタンのクリック時
        ///     [作成情報]
        ///         作成 2012/05/29 (TUE)
        ///     [更新情報]
        ///         更新 2012/08/11 (TUE)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">送信されたイベント</param>
        private void btnClear_Click( object sender, EventArgs e )
        {
            // Rows.Count includes the grid's last row (the new-entry row while adding is allowed),
            // so a count of 1 means no data rows; otherwise the grid is cleared only after a Yes
            // answer.
            if ( dgvFixFile.Rows.Count - 1 <= 0 )
            {
                // 情報メッセージ
                // 【クリア対象なし】
                SCMessageBoxWrapper.ShowMsgBoxInformation( this, MSG_ERR_CLEAR, this.Text );
                return;
            }

            // クリア確認ダイアログを表示する。
            {
                if ( DialogResult.Yes
                     != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo( this, MSG_INF_CLEAR, this.Text )
                )
                {
                    return;
                }
            }

            // This raises RowsRemoved, which disables the clear button through
            // EnabledChangeOfClearBtn.
            dgvFixFile.Rows.Clear();
        }

        /// <summary>
        ///     [btnDelete]-[Click]
        ///         削除ボタンのクリック時の処理
        ///     [作成情報]
        ///         作成 2012/05/29 (TUE)
        ///     [更新情報]
        ///         更新 2012/08/11 (TUE)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">送信されたイベント</param>
        private void btnDelete_Click( object sender, EventArgs e )
        {
            int                nSelectCnt;
            int[]              aSelectedArray = null;
            CIntDESCSorter     oIntDESCSorter = new CIntDESCSorter();
            int                i;

            // InitControl turns MultiSelect off, so at most one cell is expected here, but the
            // code collects the row index of each selected cell whatever the count.
            nSelectCnt = dgvFixFile.SelectedCells.Count;
            if ( 0 == nSelectCnt )
            {
                //エラーメッセージ
                //【削除対象未クリック(行未選択）】 
                SCMessageBoxWrapper.ShowMsgBoxError( this, MSG_ERR_DELETE, this.Text );
                return;
            }

            {
                //確認ダイアログを表示する。
                if ( DialogResult.Yes
                     != SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo( this, MSG_INF_DELETE, this.Text )
                )
                {
                    return;
                }
            }
            
            //配列に行（内部行番号）を整理
            aSelectedArray = new int[nSelectCnt];
            i = 0;
            while ( i < nSelectCnt )
            {
                // Several cells of one row give the same index; Distinct below drops the repeats.
                aSelectedArray[i] = dgvFixFile.SelectedCells[i].RowIndex;
                i++;
            }
            
            //配列を降順
            Array.Sort( aSelectedArray, oIntDESCSorter );

            // Removing from the highest index downward keeps lower indexes pointing at the same
            // rows, which relies on CIntDESCSorter having ordered the array high to low. The index
            // Rows.Count - 1 is skipped because, while adding is allowed, that is the new-entry
            // row, which cannot be removed.
            foreach ( int nRowIndex in aSelectedArray.Distinct() )
            {
                if ( nRowIndex != dgvFixFile.Rows.Count - 1 )
                {
                    dgvFixFile.Rows.RemoveAt( nRowIndex );
                }
            }

            // Names are re-sliced from the first array element; the rows after a removed row now
            // start at a smaller byte offset. For example, removing row 2 of rows 0–4 moves old
            // rows 3–4 to 2–3, and they are recomputed from index 2.
            UpdateItemName( aSelectedArray[0] );
        }

        /// <summary>
        ///     [dgvFixFile]-[RowPostPaint]
        ///         row描画後発生
        ///     [作成情報]
        ///         作成 2012/05/29 (TUE)
        ///     [更新情報]
        ///         更新 2012/08/11 (TUE)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">送信されたイベント</param>
        private void dgvFixFile_RowPostPaint( object sender, DataGridViewRowPostPaintEventArgs e )
        {
            // The rectangle covers the row header less 4 pixels, so the right-aligned number keeps
            // a small gap from the header edge.
            Rectangle oRect = new Rectangle( e.RowBounds.Location.X, e.RowBounds.Location.Y, dgvFixFile.RowHeadersWidth - 4, e.RowBounds.Height );
            // Draws the 1-based row number (index 0 shows 1) on every repaint, so the numbering
            // follows the current row order after deletions.
            TextRenderer.DrawText( e.Graphics, ( e.RowIndex + 1 ).ToString(), dgvFixFile.RowHeadersDefaultCellStyle.Font, oRect, dgvFixFile.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter );
        }

        /// <summary>
        ///     [Dlg]-[HelpButtonClicked]
        ///         ヘルプボタンクリック時
        ///     [作成情報]
        ///         作成 2017/02/08 (WED)
        ///     [更新情報]
        ///         更新 2017/02/08 (WED)
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">送信されたイベント</param>
        private void CFixFileDlg_HelpButtonClicked( object sender, CancelEventArgs e )
        {
            // Opens the help topic through SCClientHelp with the help-context command and this
            // dialog's fixed context number.
            SCClientHelp.ShowHelp( SCHelp.HH_HELP_CONTEXT, 227 );
        }
        #endregion

        #region -フォーム初期化-
        /// <summary>
        ///     [CFixFileDlg]-[InitForm]
        ///         画面基本設定
        ///     [作成情報]
        ///         新規作成 2012/08/08 (WED)
        ///     [更新情報]
        ///         更新 2012/08/11 (TUE)
        /// </summary>
        private void InitForm()
        {
            // Form chrome that does not depend on the mode; it runs from the constructor, before
            // Load.
            this.AutoScaleMode             = AutoScaleMode.Dpi;
           
            //ウィンドウサイズは固定
            this.FormBorderStyle = FormBorderStyle.FixedDialog;

            //ヘルプボタン有効
            this.HelpButton = true;
            // The caption's help button raises HelpButtonClicked, which is routed to
            // CFixFileDlg_HelpButtonClicked.
            this.HelpButtonClicked += new CancelEventHandler( CFixFileDlg_HelpButtonClicked );

            // Windows Forms shows the caption help button only when both MaximizeBox and
            // MinimizeBox are false.
            this.MaximizeBox    = false;
            this.MinimizeBox    = false;
            this.ShowIcon       = false;
            this.AutoScroll     = true;
        }

        /// <summary>
        ///     [CFixFileDlg]-[InitControl]
        ///         画面オブジェクト初期化
        ///     [作成情報]
        ///         新規作成 2012/08/08 (WED)
        ///     [更新情報]
        ///         更新 2012/08/11 (TUE)
        /// </summary>
        private void InitControl()
        {
            // Output buffers for the CImportHelper calls; if a call throws, its count stays 0, and
            // the loops that depend on it add no rows.
            uint                    pulColNum      = 0;
            uint                    pulCellNum     = 0;
            ushort[]                pusCellData    = null;
            StringBuilder           pulColName     = null;
            uint                    pulSourceDataByte = 0;
            int                     nCnt2;

            //
            // 文字設定
            //
            if ( !m_fFixFileMode )
            {
                // Edit mode has a fixed row set, so the clear and delete buttons are hidden.
                this.Text          = STR_DLG_TITLE_EDIT;
                btnClear.Visible   = false;
                btnDelete.Visible  = false;
            }
            else
            {
                this.Text          = STR_DLG_TITLE_NEW;
                btnClear.Text      = "クリア";
                btnDelete.Text     = STR_BTN_DELETE;
            }

            btnOK.Text             = "OK";
            btnCancel.Text         = "キャンセル";

            //
            // dgv設定
            //
            dgvFixFile.MultiSelect = false;
            // The row headers carry the number drawn in RowPostPaint, so the corner cell gets the
            // number column's caption.
            dgvFixFile.TopLeftHeaderCell.Value = STR_DGV_COLUMN_NO;

            // Column order matters: index 0 is the item name and index 1 is the width, and the
            // handlers and UpdateItemName address both by number.
            dgvFixFile.AddColumn_TypeString( STR_DBV_COLUMN_NAME, CImportHelper.CELLDATA_MAXLEN );
            dgvFixFile.AddColumn_TypeNumber( STR_DBV_COLUMN_DIGITNUM , 3 );

            dgvFixFile.Columns[0].Width    = 250;
            dgvFixFile.Columns[1].Width    = 50;
            // Names are never typed; in new-creation mode UpdateItemName produces them from the
            // sample line.
            dgvFixFile.Columns[0].ReadOnly = true;

            // Added after the two data columns, so indexes 0 and 1 stay as above.
            dgvFixFile.AddColumn_BlankAdjust();

            if ( !m_fFixFileMode )
            {
                // 列名取得
                try
                {
                    // Edit mode adds one row per source column name, then writes the saved widths
                    // into those rows.
                    CImportHelper.GetSourceDataColNum( ref pulColNum );
                }
                catch ( Exception ex )
                {
                    CCommon.GetLastExceptionMessage( ex );
                }

                // If the count call threw, pulColNum is still 0 and no rows are added.
                for ( int cnt = 0; cnt < pulColNum; cnt++ )
                {
                    // A fresh builder for each column, with one character of capacity beyond
                    // CELLDATA_MAXLEN.
                    pulColName = new StringBuilder( CImportHelper.CELLDATA_MAXLEN + 1 );
                    try
                    {
                        CImportHelper.GetColumnName( (uint)cnt, pulColName );
                    }
                    catch ( Exception ex )
                    {
                        CCommon.GetLastExceptionMessage( ex );
                    }
                    // The row is added even when GetColumnName threw, with whatever text the
                    // builder holds, which may be empty.
                    dgvFixFile.Rows.Add( new object[] { pulColName.ToString(), "" } );
                }
     
                
                // 固定長ファイル設定情報取得

                // 格納配列の初期化
                pusCellData = new ushort[255];
                try
                {
                        
                    // Sets pulCellNum to the stored width count and fills pusCellData, which has
                    // room for 255 entries.
                    CImportHelper.GetFixedFileInfo( ref pulCellNum, pusCellData );
                }
                catch ( Exception ex )
                {
                    CCommon.GetLastExceptionMessage( ex );
                }

                // dgvFixFileに設定した固定長情報を表示
                for ( int cnt = 0; cnt < pulCellNum; cnt++ )
                {
                    // 桁数設定上限超え
                    if ( cnt > pulColNum ) {
                        break;
                    }
                    // Saved widths go into column 1 as text, the same form that
                    // UpdateFixFileSetting later parses with ushort.TryParse.
                    dgvFixFile.Rows[cnt].Cells[1].Value = pusCellData[cnt].ToString();
                }

                //　行追加を禁止
                dgvFixFile.AllowUserToAddRows = false;
            }
            else
            {
                // 固定長ファイルのデータを取得
                try
                {
                    // New-creation mode. Without a sample data size, rows are built from the
                    // source column names with a default width of 1, and no names are sliced. With
                    // a size, the sample text is read and the user adds the rows.
                    if ( !CImportHelper.GetFixFileDataSize( ref pulSourceDataByte ) )
                    {
                        pulSourceDataByte = 0;

                        // 列名取得
                        if ( CImportHelper.GetSourceDataColNum( ref pulColNum ) )
                        {
                            for ( int cnt = 0; cnt < pulColNum; cnt++ )
                            {
                                pulColName = new StringBuilder( CImportHelper.CELLDATA_MAXLEN + 1 );
                                try
                                {
                                    CImportHelper.GetColumnName( (uint)cnt, pulColName );
                                }
                                catch ( Exception ex )
                                {
                                    CCommon.GetLastExceptionMessage( ex );
                                }
                                dgvFixFile.Rows.Add( new object[] { pulColName.ToString(), "1" } );
                            }
                        }
                    }
                    else
                    {
                        // Both the capacity and the length passed to GetFixFileData are the
                        // reported byte size plus one.
                        m_strSourceData = new StringBuilder( (int)pulSourceDataByte + 1 );

                        if ( !CImportHelper.GetFixFileData( m_strSourceData, ( pulSourceDataByte + 1 ) ) )
                        {
                            // A failed read sets the size to 0, which leaves m_nSourceDataByte at
                            // 0, so UpdateItemName then does nothing.
                            pulSourceDataByte = 0;
                        }
                    }
                }
                catch ( Exception ex2 )
                {
                    CCommon.GetLastExceptionMessage( ex2 );
                }

                // Keeps only the first line of the sample. For "AB\r\nCD", '\n' is at index 3, so
                // the length becomes 3 and index 2 ('\r') becomes '\0', leaving "AB\0".
                if ( pulSourceDataByte != 0 )
                {
                    nCnt2 = m_strSourceData.ToString().IndexOf( '\n' );
                    if ( nCnt2 >= 0 )
                    {
                        m_strSourceData.Length = nCnt2;

                        //'\r'を'\0'で終端させる
                        m_strSourceData[nCnt2 - 1] = '\0';
                    }
                    // This is the byte length that UpdateItemName compares field ends against; it
                    // stays 0 when no sample was read.
                    m_nSourceDataByte = CCommon.GetByteCount( m_strSourceData.ToString() );
                }
            }

            //dgv行追加、行削除の時のクリアボタン有効/無効切り替え
            dgvFixFile.RowsAdded   += new DataGridViewRowsAddedEventHandler( dgvFixFile_RowsAdded );
            dgvFixFile.RowsRemoved += new DataGridViewRowsRemovedEventHandler( dgvFixFile_RowsRemoved );

            if ( dgvFixFile.Rows.Count > 0 )
            {
                // Starts in the width cell of the first row; with EditOnEnter, the width can be
                // typed at once.
                dgvFixFile.CurrentCell = dgvFixFile.Rows[0].Cells[1];
            }
        }
        #endregion

        #region -画面使用関数-

        /// <summary>
        /// [CFixFileDlg]-[EnabledChangeOfClearBtn]
        ///     クリアボタンの有効/無効を切り替える。
        /// [作成情報]
        ///     新規作成 2012/08/11 (TUE)
        /// [更新情報]
        /// </summary>
        private void EnabledChangeOfClearBtn()
        {
            // In new-creation mode, Rows.Count includes the new-entry row, so more than one row
            // means at least one data row.
            if ( 1 < dgvFixFile.Rows.Count )
            {
                btnClear.Enabled = true;
            }
            else
            {
                btnClear.Enabled = false;
            }
        }

        /// <summary>
        /// [CFixFileDlg]-[UpdateFixFileSetting]
        ///     固定長ファイル設定を作成する。
        /// [作成情報]
        ///     新規作成 2012/08/11 (TUE)
        /// [更新情報]
        /// </summary>
        /// <returns> 処理成否
        ///     true        設定完了
        ///     false       設定失敗
        /// </returns>
        private bool UpdateFixFileSetting()
        {
            int                         lRowNum;
            int                         cnt;

            string                      strTmp = "";
            ushort                        usTmp = 0;
            ushort[]                      pusCellData = null;

            // The new-entry row is left out of the count; for example, 4 displayed rows with
            // adding allowed give 3 widths.
            if ( dgvFixFile.AllowUserToAddRows )
            {
                lRowNum = dgvFixFile.RowCount - 1;
            }
            else
            {
                lRowNum = dgvFixFile.RowCount;
            }

            /*** ０件の場合はエラー ***/
            if ( lRowNum == 0 )
            {
                //入力チェック－桁数未入力
                SCMessageBoxWrapper.ShowMsgBoxWarning( MSG_ERR_DIGITNUM, this.Text );
                return false;
            }

            // Each width must be present, numeric and within 1..CELLDATA_MAXLEN; the first row
            // that fails stops validation with a warning, and nothing is stored.
            pusCellData = new ushort[lRowNum];
            for ( cnt = 0; cnt < lRowNum; cnt++ )
            {
                //入力値取得
                strTmp = Convert.ToString( dgvFixFile.Rows[cnt].Cells[1].Value );

                //桁数入力チェック
                if ( string.IsNullOrEmpty( strTmp ) )
                {
                    //入力チェック－桁数未入力
                    SCMessageBoxWrapper.ShowMsgBoxWarning( this, MSG_ERR_DIGITNUM, this.Text );
                    return false;
                }

                //桁数入力数値チェック
                if ( !( ushort.TryParse( strTmp, out usTmp ) ) )
                {
                    //入力チェック－桁数未入力
                    SCMessageBoxWrapper.ShowMsgBoxWarning( this, MSG_ERR_DIGITNUM, this.Text );
                    return false;
                }

                //桁数入力範囲チェック
                if ( usTmp < 1 || usTmp > CImportHelper.CELLDATA_MAXLEN )
                {
                    //入力チェック－桁数範囲
                    SCMessageBoxWrapper.ShowMsgBoxWarning( this, MSG_ERR_DIGITNUMRANGE, this.Text );
                    return false;
                }

                // Widths are collected in row order, so entry n is the width of row n.
                pusCellData[cnt] = usTmp;
            }

            // 固定長ファイル設定情報設定
            try
            {
                // Stores the row count and the widths; a false result shows the system error and
                // keeps the dialog open. If the call throws, the exception goes to
                // CCommon.GetLastExceptionMessage and the method still returns true, so OK closes
                // the dialog.
                if ( !CImportHelper.SetFixedFileInfo( (uint)lRowNum, pusCellData ) )
                {
                    SCMessageBoxWrapper.ShowMsgBoxError( this, MSG_ERR_SETFIXEDFILEINFO, this.Text );
                    return false;
                }
            }
            catch ( Exception ex )
            {
                CCommon.GetLastExceptionMessage( ex );
            }

            return true;
        }

        /// <summary>
        /// [CFixFileDlg]-[UpdateItemName]
        ///     桁数の入力後、項目名を更新する。
        /// [作成情報]
        ///     新規作成 2012/08/11 (TUE)
        /// [更新情報]
        /// </summary>
        /// <param name="nRowCnt">更新を開始する行</param>
        private void UpdateItemName( int nRowCnt )
        {
            string                      strTmp      = "";
            ushort                      usTmp       = 0;
            ushort[]                    pusCellData = null;
            string                      strCellData = "";
            int                         nSpanByte   = 0;
            int                         nCnt        = 0;

            // Without a sample line (edit mode, or no data read), the names are left as they are.
            if ( m_nSourceDataByte == 0 )
            {
                return;
            }

            // 固定長ファイル設定情報読込
            pusCellData = new ushort[dgvFixFile.RowCount];
            // Reads widths for all rows, including the new-entry row; empty, non-numeric or
            // out-of-range values count as 0, so a bad cell adds no offset.
            for ( nCnt = 0; nCnt < dgvFixFile.RowCount; nCnt++ )
            {
                strCellData = Convert.ToString( dgvFixFile.Rows[nCnt].Cells[1].Value );
                if ( string.IsNullOrEmpty( strCellData ) )
                {
                    strCellData = "0";
                }

                if ( !ushort.TryParse( strCellData, out usTmp ) )
                {
                    usTmp = 0;
                }

                if ( usTmp < 1 || usTmp > CImportHelper.CELLDATA_MAXLEN )
                {
                    usTmp = 0;
                }

                pusCellData[nCnt] = usTmp;
            }

            // セパレート位置設定
            for ( nCnt = 0; nCnt < nRowCnt; nCnt++ )
            {
                // The byte offset where row nRowCnt starts is the sum of the widths of all rows
                // above it; for example, widths 3 and 5 above row 2 give offset 8.
                nSpanByte += pusCellData[nCnt];
            }

            // The last row is skipped as the new-entry row. A row gets bytes from its offset for
            // its width when offset plus width is below m_nSourceDataByte, and an empty name
            // otherwise. For example, widths 3, 5 and 2 on a 12-byte line give slices at offsets
            // 0, 3 and 8.
            for ( nCnt = nRowCnt; nCnt < ( dgvFixFile.RowCount - 1 ); nCnt++ )
            {
                if ( ( nSpanByte + pusCellData[nCnt] ) < m_nSourceDataByte )
                {
                    if ( pusCellData[nCnt] != 0 )
                    {
                        // CCommon.MidB receives a byte offset and a byte width, matching how
                        // m_nSourceDataByte was counted with CCommon.GetByteCount.
                        strTmp = CCommon.MidB( m_strSourceData.ToString(), nSpanByte, pusCellData[nCnt] );
                        dgvFixFile.Rows[nCnt].Cells[0].Value = strTmp;
                    }
                    else
                    {
                        // A zero width (empty or invalid input) shows no name.
                        dgvFixFile.Rows[nCnt].Cells[0].Value = "";
                    }
                }
                else
                {
                    dgvFixFile.Rows[nCnt].Cells[0].Value = "";
                }

                // The offset advances even for blanked rows, so later rows keep their place in the
                // line.
                nSpanByte += pusCellData[nCnt];
            }

        }

        #endregion

        #region -コード自動生成-
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer controls; dgvFixFile is the custom grid whose AddColumn_* helpers InitControl
        /// uses to build its columns.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private CCustomDataGridView dgvFixFile;
        private System.Windows.Forms.GroupBox gbFixFile;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-held components before the base form releases its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbFixFile = new System.Windows.Forms.GroupBox();
            this.dgvFixFile = new DRAVAVEX.DorriNia.CCustomDataGridView();
            this.gbFixFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFixFile)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(206, 229);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClear.Location = new System.Drawing.Point(100, 229);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(86, 23);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Location = new System.Drawing.Point(8, 229);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(86, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(298, 229);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbFixFile
            // 
            this.gbFixFile.Controls.Add(this.dgvFixFile);
            this.gbFixFile.Controls.Add(this.btnDelete);
            this.gbFixFile.Controls.Add(this.btnCancel);
            this.gbFixFile.Controls.Add(this.btnClear);
            this.gbFixFile.Controls.Add(this.btnOK);
            this.gbFixFile.Location = new System.Drawing.Point(12, 12);
            this.gbFixFile.Name = "gbFixFile";
            this.gbFixFile.Size = new System.Drawing.Size(392, 261);
            this.gbFixFile.TabIndex = 0;
            this.gbFixFile.TabStop = false;
            this.gbFixFile.Text = "項目名称と区切り位置";
            // 
            // dgvFixFile
            // 
            this.dgvFixFile.AllowUserToDeleteRows = false;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFixFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvFixFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFixFile.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvFixFile.Location = new System.Drawing.Point(8, 20);
            this.dgvFixFile.Name = "dgvFixFile";
            this.dgvFixFile.RowTemplate.Height = 21;
            this.dgvFixFile.ShowEditingIcon = false;
            this.dgvFixFile.Size = new System.Drawing.Size(376, 203);
            this.dgvFixFile.TabIndex = 0;
            this.dgvFixFile.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFixFile_CellValueChanged);
            this.dgvFixFile.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvFixFile_RowPostPaint);
            // 
            // CFixFileDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(416, 285);
            this.Controls.Add(this.gbFixFile);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CFixFileDlg";
            this.Text = "CFixFileDlg";
            this.Load += new System.EventHandler(this.CFixFileDlg_Load);
            this.gbFixFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFixFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
