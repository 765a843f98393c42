/*
 * A DataGridView column whose cells are edited through a CCustomTextBox subclass instead of a
 * plain TextBox. The column stores the input settings: text box type, byte limits, digit counts,
 * minus sign, copy/paste and IME mode. Clone carries these settings to copies, and the
 * CellTemplate setter accepts only the nested cell type. When a cell starts editing, its
 * InitializeEditingControl copies the owning column's settings onto the editing control. While
 * editing, that control marks the current cell dirty on every text change. On Validating it writes
 * its text back into the grid's current cell if the text differs from the text captured on Enter.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// 数値入力可能なTextBoxを使用したColumnクラス
    /// </summary>
    /// <remarks>
    /// 作成日 2009/05/07
    /// </remarks>
    public class CCustomDataGridViewTextBoxColumn: DataGridViewColumn {

        /// <summary>
        /// エラーメッセージ：セルテンプレートが不正
        /// </summary>
        private const string MSG_ERR_CELLTEMPLATE = "CCustomDataGridViewTextBoxCellオブジェクトを指定してください。";

        /// <summary>
        /// TextBoxのImeMode
        /// </summary>
        private ImeMode m_TextBoxIMEMode = ImeMode.NoControl;

        /// <summary>
        /// テキストボックスタイプ
        /// </summary>
        private CCustomTextBox.ETextBoxType m_ETextBoxType = CCustomTextBox.ETextBoxType.TYPE_STRING;

        /// <summary>
        /// 最大入力可能バイト数
        /// </summary>
        private int m_nMaxByteLength = CImportHelper.CELLDATA_MAXLEN;

        /// <summary>
        /// コピー＆ペーストの有効／無効
        /// </summary>
        private bool m_fCopyPasteFlg = true;

        /// <summary>
        /// 整数入力桁数
        /// </summary>
        private int m_nIntegralByteLength = 0;

        /// <summary>
        /// 小数点入力桁数
        /// </summary>
        private int m_nDecimalByteLength = 0;

        /// <summary>
        /// マイナス入力可否
        /// </summary>
        private bool m_fMinusValueFlg = false;

        #region プロパティ

        /// <summary>
        /// テキストボックスのImeModeを取得／設定
        /// </summary>
        [Category("CCustomDataGridViewTextBoxColumnの設定")]
        [DefaultValue(ImeMode.NoControl)]
        [Description("テキストボックスのImeModeを設定します\n※基本的に設定する必要はありません\n　TextBoxTypeがTYPE_STRINGで、IMEをOFFにしたい場合などに使用して下さい")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ImeMode TextBoxIMEMode {
            get {
                return m_TextBoxIMEMode;
            }
            // No range check; the value reaches the editing control only when a cell begins
            // editing, and NoControl means the control's ImeMode is left untouched there.
            set {
                m_TextBoxIMEMode = value;
            }
        }

        /// <summary>
        /// テキストボックスのタイプを取得／設定
        /// </summary>
        [Category("CCustomTextBoxの設定")]
        [DefaultValue(CCustomTextBox.ETextBoxType.TYPE_STRING)]
        [Description("テキストボックスの種類を選択します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public CCustomTextBox.ETextBoxType TextBoxType {
            get {
                return m_ETextBoxType;
            }
            set {
                // Read only in InitializeEditingControl, so a change made while a cell is being
                // edited takes effect from the next edit.
                m_ETextBoxType = value;
            }
        }

        /// <summary>
        /// 最大入力可能バイト数を取得／設定
        /// </summary>
        [Category("CCustomTextBoxの設定")]
        [DefaultValue(1024)]
        [Description("入力可能なバイト数を設定します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int MaxByteLength {
            get {
                return m_nMaxByteLength;
            }
            set {
                // This value also bounds IntegralByteLength: that setter ignores anything larger,
                // and that getter returns this value when no integral length is set.
                m_nMaxByteLength = value;
            }
        }

        /// <summary>
        /// コピー＆ペーストの有効／無効を取得／設定
        /// </summary>
        [Category("CCustomTextBoxの設定")]
        [DefaultValue(true)]
        [Description("コピー＆ペーストを許可するか設定します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool EnableCopyPaste {
            get {
                return m_fCopyPasteFlg;
            }
            set {
                m_fCopyPasteFlg = value;
            }
        }

        /// <summary>
        /// 整数入力桁数を取得／設定
        /// </summary>
        [Category("CCustomTextBoxの設定(TYPE_NUMERICのみ)")]
        [DefaultValue(0)]
        [Description("整数桁数を設定します\n　TextBoxTypeがTYPE_NUMERICの場合のみ有効です")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int IntegralByteLength {
            get {
                // 0 means unset. For example, with MaxByteLength 20 and no integral length set,
                // this returns 20.
                if (m_nIntegralByteLength == 0) {
                    return MaxByteLength;
                } else {
                    return m_nIntegralByteLength;
                }

            }
            set {
                // A value above MaxByteLength is ignored and the old value kept. For example, with
                // MaxByteLength 10, setting 12 changes nothing. Zero and negative values are
                // accepted.
                if (MaxByteLength >= value) {
                    m_nIntegralByteLength = value;
                }
            }
        }

        /// <summary>
        /// 小数点入力桁数を取得／設定
        /// </summary>
        [Category("CCustomTextBoxの設定(TYPE_NUMERICのみ)")]
        [DefaultValue(0)]
        [Description("小数点以下桁数を設定します\n※ドットの桁数は含みません\n　TextBoxTypeがTYPE_NUMERICの場合のみ有効です")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int DecimalByteLength {
            get {
                return m_nDecimalByteLength;
            }
            set {
                // No check against MaxByteLength or IntegralByteLength is made here.
                m_nDecimalByteLength = value;
            }
        }

        /// <summary>
        /// マイナス入力可否を取得／設定
        /// </summary>
        [Category("CCustomTextBoxの設定(TYPE_NUMERICのみ)")]
        [DefaultValue(false)]
        [Description("マイナス入力可能か設定します\n※TextBoxTypeがTYPE_NUMERICの場合のみ有効です")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool MinusValueFlg {
            get {
                return m_fMinusValueFlg;
            }
            set {
                m_fMinusValueFlg = value;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CCustomDataGridViewTextBoxColumn() : base(new CCustomDataGridViewTextBoxCell()) { }

        /// <summary>
        /// オブジェクトのクローンを作成
        /// </summary>
        /// <returns>このオブジェクトのスタイルにクローン作成されたオブジェクト</returns>
        public override object Clone(){

            //自分をコピー作成
            CCustomDataGridViewTextBoxColumn c = (CCustomDataGridViewTextBoxColumn)base.Clone();

            #region 固有のプロパティは個別でコピー

            //固有プロパティ

            c.TextBoxType = this.TextBoxType;
            // MaxByteLength must be copied before IntegralByteLength below, because that setter
            // rejects values larger than the clone's current MaxByteLength.
            c.MaxByteLength = this.MaxByteLength;
            c.EnableCopyPaste = this.EnableCopyPaste;
            // The getter is used, so an unset (0) integral length reaches the clone as an explicit
            // number. For example, MaxByteLength 30 with no integral length gives the clone 30,
            // not 0.
            c.IntegralByteLength = this.IntegralByteLength;
            c.DecimalByteLength = this.DecimalByteLength;
            c.MinusValueFlg = this.MinusValueFlg;
            c.TextBoxIMEMode = this.TextBoxIMEMode;

            #endregion

            return c;
        }

        /// <summary>
        /// セルテンプレート
        /// </summary>
        public override DataGridViewCell CellTemplate {
            get {
                return base.CellTemplate;
            }
            set {
                // The is test is false for null as well as for any other cell type, so both throw
                // and base.CellTemplate is left unchanged.
                if ((value is CCustomDataGridViewTextBoxCell) == false) {
                    throw new InvalidCastException(MSG_ERR_CELLTEMPLATE);
                }

                base.CellTemplate = value;
            }
        }

        
        #region CCustomDataGridViewTextBoxCell
        /// <summary>
        /// 数値入力可能なTextBoxを使用したCellクラス
        /// </summary>
        /// <remarks>
        /// 作成日 2009/05/07
        /// </remarks>
        private class CCustomDataGridViewTextBoxCell: DataGridViewTextBoxCell {

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CCustomDataGridViewTextBoxCell() : base() { }

            /// <summary>
            /// TextBoxの初期化
            /// </summary>
            /// <param name="rowIndex"></param>
            /// <param name="initialFormattedValue"></param>
            /// <param name="dataGridViewCellStyle"></param>
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle) {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

                // The as cast yields null if the grid's editing control is of another type, and
                // then nothing below is applied.
                CCustomDataGridViewTextBoxEditingControl ctlEdit = this.DataGridView.EditingControl as CCustomDataGridViewTextBoxEditingControl;
                if (ctlEdit != null) {
                    // A null Value gives an empty box. If the text changes, OnTextChanged runs and
                    // marks the cell dirty through the parent grid.
                    ctlEdit.Text = (this.Value == null) ? "" : this.Value.ToString();

                    // If the owning column is not this column type, the control keeps whatever
                    // settings it already had.
                    CCustomDataGridViewTextBoxColumn objColumn = this.OwningColumn as CCustomDataGridViewTextBoxColumn;
                    if (objColumn != null) {
                        ctlEdit.TextBoxType = objColumn.TextBoxType;
                        ctlEdit.MaxByteLength = objColumn.MaxByteLength;
                        // The single EnableCopyPaste flag drives both EnableCopy and EnablePaste.
                        ctlEdit.EnableCopy = objColumn.EnableCopyPaste;
                        ctlEdit.EnablePaste = objColumn.EnableCopyPaste;
                        ctlEdit.IntegralByteLength = objColumn.IntegralByteLength;
                        ctlEdit.DecimalByteLength = objColumn.DecimalByteLength;
                        ctlEdit.MinusValueFlg = objColumn.MinusValueFlg;
                        // NoControl works as "no override": the editing control's own ImeMode is
                        // kept.
                        if (objColumn.TextBoxIMEMode != ImeMode.NoControl) {
                            ctlEdit.ImeMode = objColumn.TextBoxIMEMode;
                        }
                    }
                }
            }

            /// <summary>
            /// 親コントロール
            /// </summary>
            public override Type EditType {
                get {
                    //編集のコントロールとして、CCustomDataGridViewTextBoxEditingControlを使用する
                    return typeof(CCustomDataGridViewTextBoxEditingControl);
                }
            }
        }
        #endregion

        #region CCustomDataGridViewTextBoxEditingControl
        /// <summary>
        /// 数値入力可能なTextBoxを使用したEditingControlクラス
        /// </summary>
        /// <remarks>
        /// 作成日 2009/05/07
        /// </remarks>
        private class CCustomDataGridViewTextBoxEditingControl : CCustomTextBox, IDataGridViewEditingControl {

            /// <summary>
            /// 行番号
            /// </summary>
            private int m_nRowIndex;

            /// <summary>
            /// 値変更フラグ
            /// </summary>
            private bool m_fValueChanged;

            /// <summary>
            /// 親であるDataGridView
            /// </summary>
            private DataGridView m_dgvParentDataGridView;

            /// <summary>
            /// イベント前の値
            /// </summary>
            private string m_strOldText = "";

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CCustomDataGridViewTextBoxEditingControl() : base() {
                // TabStopを無効にしないと、エディタが起動できない
                this.TabStop = false;
            }

            #region IDataGridViewEditingControl メンバ
            /// <summary>
            /// クローンのGetEditingControlFormattedValueを実行
            /// </summary>
            /// <param name="context"></param>
            /// <returns></returns>
            public Object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) {
                // Returns the raw text for every context; no parsing or formatting is done.
                return this.Text;
            }
        
            /// <summary>
            /// クローンのEditingControlFormattedValueを取得／設定
            /// </summary>
            public Object EditingControlFormattedValue {
                get {
                    return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
                }
                set {
                    // The direct cast throws InvalidCastException for a value that is not a
                    // string.
                    this.Text = (String)value;
                }
            }

            /// <summary>
            /// クローンのApplyCellStyleToEditingControlを実行
            /// </summary>
            /// <param name="dataGridViewCellStyle"></param>
            public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle) {
                //自分自身(コントロール)にスタイルを適用する
                this.Font = dataGridViewCellStyle.Font;
                this.ForeColor = dataGridViewCellStyle.ForeColor;
                this.BackColor = dataGridViewCellStyle.BackColor;

                //表示位置を変更する
                switch (dataGridViewCellStyle.Alignment) {
                    // Only the horizontal part is used. The three Center alignments map to Center
                    // and the three Right alignments map to Right. Everything else, including the
                    // Left ones and NotSet, maps to Left.
                    case DataGridViewContentAlignment.TopCenter:
                    case DataGridViewContentAlignment.MiddleCenter:
                    case DataGridViewContentAlignment.BottomCenter:
                        this.TextAlign = HorizontalAlignment.Center;
                        break;
                    case DataGridViewContentAlignment.TopRight:
                    case DataGridViewContentAlignment.MiddleRight:
                    case DataGridViewContentAlignment.BottomRight:
                        this.TextAlign = HorizontalAlignment.Right;
                        break;
                    default:
                        this.TextAlign = HorizontalAlignment.Left;
                        break;
                }
            }

            /// <summary>
            /// クローンのEditingControlWantsInputKeyを実行
            /// </summary>
            /// <param name="keyData"></param>
            /// <param name="dataGridViewWantsInputKey"></param>
            /// <returns></returns>
            public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey) {

                //以下のキーが押された場合はEditingControlでそのキーを処理する
                switch (keyData & Keys.KeyCode) {
                    // The mask drops modifiers, so Shift+Right or Ctrl+Home also stay in the box.
                    // This lets the user move the caret instead of the grid moving to another
                    // cell.
                    case Keys.Right:
                    case Keys.Left:
                    case Keys.Home:
                    case Keys.End:
                        return true;
                    default:
                        // For any other key the control takes it only when the grid does not want
                        // it.
                        return !dataGridViewWantsInputKey;
                }
            }

            /// <summary>
            /// EditingControlが属しているセルを含む親となるDataGridViewを取得／設定
            /// </summary>
            public DataGridView EditingControlDataGridView {
                get {
                    return m_dgvParentDataGridView;
                }
                set {
                    // OnTextChanged and OnValidating both use this field without a null check, so
                    // they need it set before text changes or validation happen.
                    m_dgvParentDataGridView = value;
                }
            }

            /// <summary>
            /// EditingControlが含まれている行インデックスを取得／設定
            /// </summary>
            public int EditingControlRowIndex {
                get {
                    return m_nRowIndex;
                }
                set {
                    // Only stored; OnValidating finds its cell through the grid's CurrentCell, not
                    // through this index.
                    m_nRowIndex = value;
                }
            }

            /// <summary>
            /// 現在の編集セルの値が最後にUIに反映された値と異なるかどうかを表すブール値を取得／設定
            /// </summary>
            public bool EditingControlValueChanged {
                get {
                    return m_fValueChanged;
                }
                set {
                    // OnTextChanged sets this to true on every change.
                    m_fValueChanged = value;
                }
            }

            /// <summary>
            /// DataGridView内でEditingControlを表示するために使用するCursorを取得
            /// </summary>
            public Cursor EditingPanelCursor {
                get {
                    return base.Cursor;
                }
            }

            /// <summary>
            /// コントロールに指定されているセルに読み込まれている値を使用し、
            /// コントロールコンテンツをフォーマットするためにコントロールを準備します
            /// </summary>
            /// <param name="selectAll"></param>
            public void PrepareEditingControlForEdit(bool selectAll) {
                // With selectAll true the whole text is selected. Otherwise the caret goes after
                // the last character, so "abc" gives SelectionStart 3.
                if (selectAll) {
                    // Select all the text
                    this.SelectAll();
                } else {
                    // Do not select all the text
                    // Set the caret at the end of the text
                    this.SelectionStart = this.TextLength;
                }
            }

            /// <summary>
            /// EditingControlExceptionのLayoutで、
            /// ValueChangedイベントを処理する時に、EtingControlで編集しているCellのbody全体を
            /// 無効にして、その部分に再描画を行わないよう、RepositionEditingControlOnValueChangeを使用する
            /// か、しないかを返す
            /// </summary>
            public bool RepositionEditingControlOnValueChange {
                get {
                    // False tells the grid not to reposition the control when its value changes.
                    return false;
                }
            }
            #endregion

            /// <summary>
            /// フォームが入力フォーカスを取得したときに発生
            /// </summary>
            /// <param name="e"></param>
            protected override void OnEnter(EventArgs e) {
                base.OnEnter(e);
                // Snapshot of the text on entry; OnValidating writes back only when the text has
                // moved away from it.
                m_strOldText = this.Text;
            }

            /// <summary>
            /// Textプロパティの値が変更された場合に発生
            /// </summary>
            /// <param name="e"></param>
            protected override void OnTextChanged(EventArgs e) {
                base.OnTextChanged(e);
                // Every change, including one made in code, sets the flag and marks the grid's
                // current cell dirty so the grid treats the cell as edited.
                m_fValueChanged = true;
                m_dgvParentDataGridView.NotifyCurrentCellDirty(true);
            }

            /// <summary>
            /// フォームの入力検証での状態が検証中の場合に発生
            /// </summary>
            /// <param name="e"></param>
            protected override void OnValidating(CancelEventArgs e) {
                int colIndex = 0;
                int rowIndex = 0;

                // The base validation runs before the write-back, and e.Cancel is not consulted
                // afterwards.
                base.OnValidating(e);

                // The text is stored as a string into the cell found from CurrentCell. Nothing is
                // written when the text equals the entry snapshot.
                if (m_strOldText != this.Text) {
                    colIndex = m_dgvParentDataGridView.CurrentCell.ColumnIndex;
                    rowIndex = m_dgvParentDataGridView.CurrentCell.RowIndex;
                    m_dgvParentDataGridView.Rows[rowIndex].Cells[colIndex].Value = this.Text;
                }
            }

            /// <summary>
            /// エラーを表示
            /// 何もさせない
            /// </summary>
            /// <param name="strMessage"></param>
            public override void ShowError(string strMessage) {
            }
        }
        #endregion
    }
}
