/*
 * A one-line text box for entering a single filter value. The constructor sets it up either as
 * right-aligned numeric entry or as byte-limited string entry. GetData and SetData move the value
 * through a one-element list, and the resize handler grows the box by half of the control's width
 * change.
 */
using System; //ushort, uint
using System.Collections.Generic; //List<>
using System.Data; //DataRow
using System.Drawing; //Size
using System.Windows.Forms;
using static DRAVAVEX.DorriNia.SCFilterCom;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// 入力形式のデータセット入力コントロール
    /// </summary>
    public partial class CNarrowCndDataSetCtrl_ItemInput : UserControl {

        //--------------------------------------------------
        //コントロール
        //--------------------------------------------------
        private CCustomTextBox txtItem;
        private System.ComponentModel.Container components;

        //--------------------------------------------------
        //メンバ変数(コントロール固有)
        //--------------------------------------------------
        //内部利用向け項目初期化用の追加情報
        uint m_ulDefUserCtrlWidth;              //絞り込み条件ユーザコントロールの幅
        /// <summary>
        /// Both default widths are captured once in the constructor and stay fixed as the baseline
        /// for every later resize, so repeated resizes don't add up.
        /// </summary>
        uint m_ulDefInputCtrlWidth;              //入力コントロールの幅

        //--------------------------------------------------
        //初期化処理
        //--------------------------------------------------
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="ulTargetCtrlWidth">とりえる最大横幅</param>
        /// <param name="nType">データタイプ</param>
        /// <returns>無し</returns>
        public unsafe CNarrowCndDataSetCtrl_ItemInput(uint ulTargetCtrlWidth,
                                             EDataType nType,
                                             CNarrowCndSpp* a_pspp) {
            InitializeComponent();
            // Read right after InitializeComponent, these hold the designer sizes, 396 and 160.
            m_ulDefUserCtrlWidth   = (uint)this.Width;               //絞り込み条件ユーザコントロールの幅
            m_ulDefInputCtrlWidth  = (uint)txtItem.Width;
            // Numbers get right alignment and no IME. Every other type becomes a string box
            // limited to MyDef.VALUE_MAX_LENGTH bytes, and it keeps the IME On mode set in
            // InitializeComponent unless the type is furigana.
            if (nType == EDataType.NUMBER) { //数値が選択された場合
                txtItem.TextAlign = HorizontalAlignment.Right;
                txtItem.ImeMode    = ImeMode.Disable;
            }
            else {
                //固定長文字列の設定
                this.txtItem.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_STRING;
                this.txtItem.MaxByteLength = (int)MyDef.VALUE_MAX_LENGTH; //アプリ仕様から決まる最大値
                //フリガナの場合は半角カナで入力可能
                if (IsFurigana(nType) == true) {
                    txtItem.ImeMode = ImeMode.Off;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent() {
            this.txtItem = new CCustomTextBox();
            this.SuspendLayout();
            //
            // txtItem
            //
            this.txtItem.ImeMode = ImeMode.On;
            this.txtItem.IntegralByteLength = 256;
            this.txtItem.Location = new Point(4, 4);
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new Size(160, 23);
            this.txtItem.TabIndex = 14;
            //
            // CNarrowCndDataSetCtrl_ItemInput
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.txtItem);
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CNarrowCndDataSetCtrl_ItemInput";
            this.Size = new Size(396, 31);
            this.Resize += new EventHandler(this.CNarrowCndDataSetCtrl_ItemInput_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージリソースを解放する場合はtrue</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
                components = null;
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------
        // パブリックメソッド
        //--------------------------------------------------
        /// <summary>
        /// 入力内容を取得する
        /// </summary>
        /// <param name="item">取得先</param>
        /// <returns>bool</returns>
        public bool GetData(List<string> item) {
            bool result = false;
            // A null list gives false and nothing is read; otherwise the list is emptied and gets
            // exactly one element, the current text.
            if (item != null) {
                item.Clear();
                item.Add(txtItem.Text);
                result = true;
            }
            return result;
        }
        public bool SetData(List<string> item) {
            // A list that is null or has other than one element is rejected with false, and the
            // text is left as it was.
            bool result = false;
            //List<string> item の要素数が正しいかチェック
            if ((item != null) && (item.Count == 1)) {
                txtItem.Text = item[0];
                result = true;
            }
            return result;
        }
        public void ClearData() {
            txtItem.Text = string.Empty;
        }
        //--------------------------------------------------
        //コントロールイベント処理
        //--------------------------------------------------
        /// <summary>
        /// リサイズ時
        /// </summary>
        ///
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CNarrowCndDataSetCtrl_ItemInput_Resize(object sender, EventArgs e) {
            // The box takes half of the control's width change from its default. Widening 396 to
            // 496 gives diff 50, so nWidth is 160 + 50 minus the current width and the box ends at
            // 210; shrinking to 296 gives diff -50 and a width of 110. The target comes from the
            // stored defaults, so earlier resizes don't affect the result.
            int diff = (Width - (int)m_ulDefUserCtrlWidth) >> 1;
            int nWidth = (int)m_ulDefInputCtrlWidth + diff - txtItem.Width;
            txtItem.Width += nWidth;
        }
    }
}
