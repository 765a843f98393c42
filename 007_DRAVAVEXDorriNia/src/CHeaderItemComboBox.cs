/*
 * Combo box offering a fixed list of header or footer item choices, such as a template name, page
 * numbers, print or file-update date and time, source file name or path, and a free-entry option.
 * The constructor only fixes the style and leaves no selection. Items appear only after
 * InitComboBoxItem is called, which rebuilds the list and selects the first entry. The items are
 * plain strings, so callers that read SelectedIndex depend on the list order.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CHeaderItemComboBox : ComboBox
    {
        private IContainer components;

        public enum EStringControl
        {
            NONE,           //制御なし
            RETURN,         //折返し
            REDUCES         //縮小
        }

        #region [Constructor]
        //
        // コンストラクタ
        public CHeaderItemComboBox()
        {
            InitializeComponent();

            // DropDownList stops the user from typing, so the box holds either a listed item or no
            // selection.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            // Width is read once, at construction, so a later resize does not change the drop-down
            // width; for example, a width of 100 gives a 200-pixel drop-down.
            this.DropDownWidth = this.Width * 2;
            // No item is selected until the list is filled.
            this.SelectedIndex = -1;
        }
        #endregion

        #region [InitComboBoxItem]
        //
        // コンボＢＯＸの項目を設定する

        public void InitComboBoxItem()
        {
            // Clearing first lets the method be called again without duplicating entries. The
            // trailing numbers record each item's index, so inserting or reordering items shifts
            // every later index.
            Items.Clear();

            Items.Add("-空-");                                                                          //0
            Items.Add("<テンプレート名称>");                                                            //1
            Items.Add("<集計表表題>");                                                                  //2
            Items.Add("<ページ番号>");                                                                  //3
            Items.Add("<総ページ数>");                                                                  //4
            Items.Add("<ページ番号> / <総ページ数>");                                                   //5
            Items.Add("<印刷日付>");                                                                    //6
            Items.Add("<印刷時刻>");                                                                    //7
            Items.Add("<印刷日付> <印刷時刻>");                                                          //8
            Items.Add("<ファイル更新日付>");                                                            //9
            Items.Add("<ファイル更新時刻>");                                                            //10
            Items.Add("<ファイル更新日付> <ファイル更新時刻>");                                          //11
            Items.Add("<ソースデータファイル名>");                                                      //12
            Items.Add("<ソースデータファイルパス>");                                                    //13
            Items.Add("<階層名>");                                                                      //14
            Items.Add("任意指定...");                                                                  //15


            // Selects the empty entry at index 0; after Clear the index is -1, so this is a change
            // and raises the selection-changed event.
            this.SelectedIndex = 0;
        }
        #endregion

        #region [Dispose]
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not from a finalizer, and always
            // before the base class releases the control.
            if (disposing && (components != null))
            {
                components.Dispose();              //統合されたコンポーネント
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
