/*
 * Drop-down-only combo box for choosing a line width. Its list holds the single string entry 0.5
 * once InitComboBoxItem has run, and the constructor leaves it empty with no selection.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CLineWidthComboBox : ComboBox
    {
        private IContainer components;

        #region [Constructor]
        //
        // コンストラクタ
        public CLineWidthComboBox()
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
            // Clearing first keeps repeated calls from adding the entry twice; the entry is stored
            // as text, not as a number.
            Items.Clear();

            Items.Add("0.5");

            // Selects the only entry.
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
