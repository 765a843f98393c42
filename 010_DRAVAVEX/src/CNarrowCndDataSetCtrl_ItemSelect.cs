/*
 * A drop-down multi-select for a filter value: a checked list whose first entry selects all is
 * hosted in a drop-down button, and the button text holds the checked values joined with ", ". The
 * ItemCheck handler keeps the select-all entry's tri-state in step with the other entries. Closing
 * the drop-down rebuilds the button text within MyDef.VALUE_MAX_LENGTH bytes. SetData turns such a
 * joined string back into checks, and ClearData unchecks everything. The resize handlers widen the
 * button and the list by half of the control's width change.
 */
using System; //ushort, uint
using System.Collections;
using System.Collections.Generic; // List<>
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// 列挙型のデータセット入力コントロール
    /// </summary>
    public class CNarrowCndDataSetCtrl_ItemSelect : UserControl {
        //--------------------------------------------------
        //定数定義
        //--------------------------------------------------
        private static readonly string STR_DROPDOWNBTN_ALLSEL = "（すべて選択）";
        /// <summary>
        /// Used both to join checked values into the button text and to split that text again in
        /// SetData, so the two formats must stay identical.
        /// </summary>
        private static readonly string STR_DELIMITER = ", ";
 
        // データ項目とドロップダウンリストとの間の間隔
        private static readonly int DROPDOWN_CHECKEDLISTBOX_LEFTSPACE = 4;

        //--------------------------------------------------
        //コントロール
        //--------------------------------------------------
        private CDropDownButton dbtnItem;
        private CheckedListBox clbDropDown;
        private System.ComponentModel.Container components;

        //--------------------------------------------------
        //メンバ変数(コントロール固有)
        //--------------------------------------------------
        //ドロップダウンリストのリサイズ時に後始末する設定値
        private int nclbDropDownWidth;
        //内部利用向け項目初期化用の追加情報
        private uint m_ulDefUserCtrlWidth;              //絞り込み条件ユーザコントロールの幅
        private uint m_ulDefInputCtrlWidth;              //入力コントロールの幅

        //--------------------------------------------------
        //初期化処理
        //--------------------------------------------------

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// 
        /// <param name="ulTargetCtrlWidth">とりえる最大横幅</param> 
        /// <returns>無し</returns>
        public unsafe CNarrowCndDataSetCtrl_ItemSelect(uint ulTargetCtrlWidth, CNarrowCndSpp* a_pspp) {
            InitializeComponent();
            //--------------------------------------------------
            //ドロップダウンリストのリサイズ時に後始末する設定値、及び初期化
            //--------------------------------------------------
            //--------------------------------------------------
            //選択肢(先頭は（すべて選択）)をドロップダウンリストへ設定
            //--------------------------------------------------
            clbDropDown.Items.Add(STR_DROPDOWNBTN_ALLSEL);
            // Choices come only from the first part's lstValues; with no state or no parts, the
            // list holds only the select-all entry.
            CNarrowCndSppState pSpp = CNativeFilterExports.Spp(a_pspp);
            if (pSpp != null && pSpp.Parts.Count > 0) {
                foreach (string strValue in pSpp.Parts[0].lstValues) {
                    clbDropDown.Items.Add(strValue);
                }
            }
            nclbDropDownWidth = clbDropDown.Width;
            // The width is saved first: hosting the list resizes it, and clbDropDown_Resize
            // restores the saved width.
            this.Controls.Remove(clbDropDown);
            // It was taken out of Controls first, so it no longer sits beside the button at its
            // designer location (170, 3).
            dbtnItem.SetDropDownControl(clbDropDown);
            m_ulDefUserCtrlWidth = (uint)this.Width;               //絞り込み条件ユーザコントロールの幅
            // m_ulDefUserCtrlWidth was just read from Width, so diff is 0 here and the button
            // keeps its designer width of 160.
            int diff = (int)((uint)(this.Width - m_ulDefUserCtrlWidth) >> 1);
            m_ulDefInputCtrlWidth  = (uint)dbtnItem.Width;
            //　入力コントロールは絞込み条件のコントロール数分
            this.dbtnItem.Width =  (int)(m_ulDefInputCtrlWidth + diff);      //ボタンの横幅
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent() {
            this.dbtnItem = new CDropDownButton();
            this.clbDropDown = new CheckedListBox();
            this.SuspendLayout();
            //
            // dbtnItem
            //
            this.dbtnItem.AutoSize = true;
            this.dbtnItem.DropDownBackColor = SystemColors.ControlLightLight;
            this.dbtnItem.DropDownOpenStyle = CDropDownButton.EDropDownOpenStyle.BUTTON_CLICK;
            this.dbtnItem.Font = new Font("Meiryo UI", 9F);
            this.dbtnItem.Location = new Point(4, 3);
            this.dbtnItem.Name = "dbtnItem";
            this.dbtnItem.Size = new Size(160, 23);
            this.dbtnItem.TabIndex = 0;
            this.dbtnItem.TriangleStyle = CDropDownButton.ETriangleStyle.DEFAULT;
            this.dbtnItem.DropDownClosed += new CDropDownButton.DropDownClosedHandler(this.dbtnItem_DropDownClosed);
            //
            // clbDropDown
            //
            this.clbDropDown.CheckOnClick = true;
            this.clbDropDown.FormattingEnabled = true;
            this.clbDropDown.ImeMode = ImeMode.Disable;
            this.clbDropDown.Location = new Point(170, 3);
            this.clbDropDown.Name = "clbDropDown";
            this.clbDropDown.Size = new Size(155, 144);
            this.clbDropDown.TabIndex = 1;
            this.clbDropDown.ItemCheck += new ItemCheckEventHandler(this.clbDropDown_ItemCheck);
            this.clbDropDown.Resize += new EventHandler(this.clbDropDown_Resize);
            //
            // CNarrowCndDataSetCtrl_ItemSelect
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.clbDropDown);
            this.Controls.Add(this.dbtnItem);
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CNarrowCndDataSetCtrl_ItemSelect";
            this.Size = new Size(396, 26);
            this.Resize += new EventHandler(this.CNarrowCndDataSetCtrl_ItemSelect_Resize);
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

        /// <summary>
        /// 入力内容を取得する
        /// </summary>
        /// <param name="item">取得先</param>
        /// <returns>bool</returns>
        public bool GetData(List<string> item) {
            // The single element is the button text, that is, the byte-limited, joined list of
            // checked values.
            bool result = false;
            if (item != null) {
                item.Clear();
                item.Add(dbtnItem.Text);
                result = true;
            }
            return result;
        }
        public bool SetData(List<string> item) {
            bool result = false;
            //List<string> item の要素数が正しいかチェック
            if ((item != null) && (item.Count == 1)) {
                //Item1の値を解析してドロップダウンリストの設定を行う。
                string[] sSettings = CCommon.SplitString(item[0], new string[] { STR_DELIMITER }, StringSplitOptions.None);

                // Checks are cleared first, so any value not named in the input ends up unchecked.
                ClearData();

                int nLastFindPos = 0;
                // The handler is detached so each check doesn't recalculate the select-all state.
                // Values with no exact match in the list are skipped.
                clbDropDown.ItemCheck -= clbDropDown_ItemCheck;
                for (int i = 0; i < sSettings.Length; ++i) {
                    int nPos = clbDropDown.FindStringExact(sSettings[i]);
                    if (nPos != -1) {
                        clbDropDown.SetItemChecked(nPos, true);
                        nLastFindPos = nPos;
                    }
                }

                clbDropDown.ItemCheck += clbDropDown_ItemCheck;
                //上記変更後に、すべて選択checkの状態を更新する
                if (clbDropDown.CheckedItems.Count > 0) {
                    // Unchecking and rechecking the last found item with the handler attached
                    // makes clbDropDown_ItemCheck run. It then sets the select-all entry to
                    // Checked or Indeterminate from the final count.
                    clbDropDown.SetItemChecked(nLastFindPos, false);
                    clbDropDown.SetItemChecked(nLastFindPos, true);
                }

                //すべて選択の更新させる。
                dbtnItem_DropDownClosed(dbtnItem, null);
                result = true;
            }
            return result;
        }
        public void ClearData() {
            dbtnItem.Text = string.Empty;
            clbDropDown.Text = string.Empty;
            clbDropDown.ClearSelected();

            //http://go.microsoft.com/fwlink/?LinkId=85944&Version=10.0.30319.1&FileName=WindowsFormsIntegration-Desktop.chm&ShowCopy=&Appeared=&SourceKeyword=CheckedListBox.ColumnWidthChanged&Appeared=1
            //http://msdn.microsoft.com/ja-jp/library/system.windows.forms.control.resize.aspx
            //http://msdn.microsoft.com/ja-jp/library/system.windows.forms.control.layout.aspx
            clbDropDown.ItemCheck -= clbDropDown_ItemCheck;
            for (int i = 0; i < clbDropDown.Items.Count; ++i) {
                clbDropDown.SetItemChecked(i, false);
            }
            clbDropDown.ItemCheck += clbDropDown_ItemCheck;
        }

        //--------------------------------------------------
        //コントロールイベント処理
        //--------------------------------------------------
        /// <summary>
        /// Resize時の処理
        ///     ドロップダウンリストを元のサイズから変更させないため
        ///
        /// </summary>
        ///
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clbDropDown_Resize(object sender, EventArgs e) {
            //ドロップダウンリストを再設定
            //通常にリサイズすると縦、横ともドロップダウンを行った際のサイズになるため
            clbDropDown.Resize -= clbDropDown_Resize;
            // Setting Width raises Resize again, which is why the handler is detached for these
            // steps. The list is forced back to the stored width, that size is handed to the
            // button, and the list is then narrowed and shifted by 4 pixels; for example, a width
            // of 155 becomes 151 at x = 4.
            clbDropDown.Width = nclbDropDownWidth;
            Size szSize = clbDropDown.Size;
            dbtnItem.ResizeDropDownControl(szSize);
            //真ん中で上手く行かないので、左端調整
            clbDropDown.Width = clbDropDown.Width - DROPDOWN_CHECKEDLISTBOX_LEFTSPACE; // 隙間の分だけ幅を縮める
            clbDropDown.Left  = DROPDOWN_CHECKEDLISTBOX_LEFTSPACE;
            clbDropDown.Resize += clbDropDown_Resize;
        }
        /// <summary>
        /// Runs before the check state changes, so every count read here is the old state. With
        /// three values (Items.Count 4) and one checked, checking a second gives nCheckedCount 1
        /// and nNextNum 2, so select-all becomes Indeterminate. Checking the third then gives
        /// nCheckedCount 2 and nNextNum 3, so select-all becomes Checked.
        /// </summary>
        private void clbDropDown_ItemCheck(object sender, ItemCheckEventArgs e) {
            //すべて選択が選択された場合は、すべての項目を選択状態にする。
            //　押された項目は、引数eで分かる
            int nCheckedCount; //チェックされている項目数

            //----
            //前回のチェック済み項目数を計算する
            //----
            // チェック項目数のカウント
            if (clbDropDown.GetItemChecked(0)) {
                // ここは ItemCheckイベントが動作する前のデータ
                // 項目が１でもチェックされているかどうかで処理が変わる。
                nCheckedCount = clbDropDown.CheckedItems.Count - 1; //（すべて選択）の分を減らす
            } else {
                // Item 0 is subtracted above whenever it is Checked or Indeterminate, because
                // GetItemChecked and CheckedItems treat Indeterminate items as checked. Here it is
                // Unchecked, so every counted item is a real value.
                nCheckedCount = clbDropDown.CheckedItems.Count;
            }
            //----
            //次の項目数を算出する。
            //----
            if (0 == e.Index) {
                // ===============
                // すべて選択の場合
                // ===============
                bool fSelectAll =
                    (nCheckedCount < (clbDropDown.Items.Count - 1));
                // すべて選択が選択された場合は、すべての項目を選択状態にする。
                clbDropDown.ItemCheck -= clbDropDown_ItemCheck;
                // Clicking select-all checks every value unless all are already checked, in which
                // case it unchecks them all. e.NewValue is overridden so item 0 ends up matching
                // the values.
                for (int i = 1; i < clbDropDown.Items.Count; ++i) {
                    clbDropDown.SetItemChecked(i, fSelectAll);
                }
                e.NewValue =
                    fSelectAll ? CheckState.Checked : CheckState.Unchecked;
                clbDropDown.ItemCheck += clbDropDown_ItemCheck;
            } else {
                // ===============
                // 個別項目の場合
                // ===============

                // チェック状態は変更前のデータを得ることが出来る。
                int nNextNum = nCheckedCount;

                if (e.CurrentValue != e.NewValue) {
                    // An item that is currently unchecked is being checked, adding 1; otherwise it
                    // is being unchecked, subtracting 1.
                    int nOperation = -1;
                    if (!clbDropDown.GetItemChecked(e.Index)) {
                        nOperation = -nOperation;
                    }
                    // 現在カウント数を新しい値に更新
                    nNextNum += nOperation;
                }

                //状態を決める
                CheckState en;
                // All values checked gives Checked, none gives Unchecked, and anything in between
                // gives Indeterminate.
                if (nNextNum == (clbDropDown.Items.Count - 1) ) {
                    en = CheckState.Checked;
                } else {
                    en = (nNextNum <= 0) ? CheckState.Unchecked : CheckState.Indeterminate;
                }
                //すべて選択を操作する
                clbDropDown.ItemCheck -= clbDropDown_ItemCheck;
                // The handler is detached so setting item 0 doesn't re-enter this method and get
                // taken for a select-all click.
                clbDropDown.SetItemCheckState(0, en);
                clbDropDown.ItemCheck += clbDropDown_ItemCheck;
            }
        }


        /// <summary>
        /// ドロップダウンが閉じられた際イベント処理関数
        ///
        /// ドロップダウンが閉じられた際に、選択された文字列をボタンに設定する。
        /// ただし、MyDef.VALUE_MAX_LENGTHを超えた場合は溢れた分捨てる。
        /// </summary>
        ///
        /// <param name="sender"></param>
        /// <param name="ddArg"></param>
        private void dbtnItem_DropDownClosed(object sender, CDropDownButton.DropDownArgs ddArg) {
            // With nothing checked, both MoveNext calls return false and the button text becomes
            // empty.
            IEnumerator enCheckedItems = clbDropDown.CheckedItems.GetEnumerator();
            enCheckedItems.MoveNext(); //先頭は（すべて選択）なので読み飛ばす

            //限界バイト数を超えないように連結
            {
                uint usIntegratedBytesCnt = 0;
                int ncnt = 0;
                StringBuilder work = new StringBuilder();
                int nSizeofDelimiter = CCommon.GetByteCount(STR_DELIMITER);
                // Bytes are counted with CCommon.GetByteCount, adding the delimiter's size before
                // every item but the first. The first item that would push the total past
                // MyDef.VALUE_MAX_LENGTH shows a warning and stops the loop. The text then keeps
                // only the items before it, and later items are dropped even if they would fit.
                while (enCheckedItems.MoveNext()) {
                    int nDelimiter = ncnt == 0 ? 0 : nSizeofDelimiter;
                    usIntegratedBytesCnt += (uint)nDelimiter;
                    usIntegratedBytesCnt += (uint)CCommon.GetByteCount((string)enCheckedItems.Current);
                    //超えるか判定する。
                    if (usIntegratedBytesCnt > MyDef.VALUE_MAX_LENGTH) {
                        //エラーメッセージを表示
                        string sCaption;
                        unsafe {
                            // The caption and message are read as ANSI strings from native
                            // pointers.
                            IntPtr pStr = new IntPtr(CMyString.LSTR_ERROR_OCCURED);
                            sCaption = Marshal.PtrToStringAnsi(pStr);
                        }
                        string text;
                        unsafe {
                            IntPtr pStr = new IntPtr(CMyString.LSTR_EXEC_TRUNCATED);
                            text = Marshal.PtrToStringAnsi(pStr);
                        }
                        MessageBox.Show(text, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);


                        break;
                    } else {
                        if (ncnt != 0) {
                            work.Append(STR_DELIMITER); //区切り文字を追加
                        }
                        work.Append(enCheckedItems.Current);
                        ncnt = ncnt + 1;
                    }
                }
                dbtnItem.Text = work.ToString();
            }
        }
        /// <summary>
        /// リサイズ時の処理
        /// </summary>
        ///
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CNarrowCndDataSetCtrl_ItemSelect_Resize(object sender, EventArgs e) {
            // Same half-of-the-change rule as the input control: widening the control from 396 to
            // 496 gives diff 50, and the button is set to its default width plus 50.
            int diff = (Width - (int)m_ulDefUserCtrlWidth) >> 1;
            int nWidth = (int)m_ulDefInputCtrlWidth + diff - dbtnItem.Width;
            dbtnItem.Width += nWidth;

            //ドロップダウンメニューの横幅調整
            nclbDropDownWidth += nWidth;
            clbDropDown.Width += nWidth;
        }
    }
}
