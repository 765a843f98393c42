using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Drop-down for picking a vertical alignment. Item positions are meant to line up with the
    /// EVerticalAlign values, so the selected index can be cast to the enum.
    /// </summary>
    public class CVerticalAlignComboBox : ComboBox
    {
        private IContainer components;

        public enum EVerticalAlign
        {
            TOP,                //上詰め
            MIDDLE,             //中央
            BOTTOM,             //下詰め
        }

        #region [Constructor]
        //
        // コンストラクタ
        public CVerticalAlignComboBox()
        {
            InitializeComponent();

            // DropDownList stops free text, so the selection is always one of the listed items or
            // none.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SelectedIndex = -1;
        }
        #endregion

        #region [InitComboBoxItem]
        //
        // コンボＢＯＸの項目を設定する

        public void InitComboBoxItem()
        {
            // Clearing first lets this method be called again without duplicating entries.
            Items.Clear();

            // Add order sets the index: 0 is TOP, 1 is MIDDLE, 2 is BOTTOM. Reordering these lines
            // changes what each index means.
            Items.Add("左詰め");                          //0:上詰め
            Items.Add("中央");                   //1:中央
            Items.Add("右詰め");                       //2:下詰め

            // The default is index 1, which is MIDDLE.
            this.SelectedIndex = 1;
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
