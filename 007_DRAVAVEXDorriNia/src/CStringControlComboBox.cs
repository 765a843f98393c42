/*
 * Combo box for choosing how text that does not fit is handled: no control, wrap to show it all,
 * or shrink to show it all. InitComboBoxItem adds the three choices in the same order as
 * EStringControl, whose implicit values 0, 1 and 2 match the item indexes, so SelectedIndex can be
 * cast to the enum.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CStringControlComboBox : ComboBox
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
        public CStringControlComboBox()
        {
            InitializeComponent();

            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SelectedIndex = -1;
        }
        #endregion

        #region [InitComboBoxItem]
        //
        // コンボＢＯＸの項目を設定する

        public void InitComboBoxItem()
        {
            // Clearing first prevents duplicates. The items must stay in enum order, because
            // adding or moving one without a matching enum change breaks the index-to-enum
            // mapping.
            Items.Clear();

            Items.Add("制御なし");                          //0:制御なし
            Items.Add("折り返して全体を表示");              //1:折り返
            Items.Add("縮小して全体を表示");                //2:縮小

            // The default is index 0, which is NONE, no text control.
            this.SelectedIndex = 0;
        }
        #endregion

        #region [Dispose]
        protected override void Dispose(bool disposing)
        {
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
