/*
 * A fixed dialog for choosing how chart legends are shown and whether hidden ones are merged. Each
 * read of LegendIntegratationSpec builds a new CSpecLegendIntegration from the controls' current
 * state, and the explicit-item panel is enabled only while its radio button is checked.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// 凡例の表示と集約に関するダイアログ
    /// </summary>
    public partial class CDLegendIntegration : Form {
        #region 文字列定数

        private const string STR_MENU_TITLE = "凡例の表示設定";
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDLegendIntegration() {
            InitializeComponent();

            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;

            Text = STR_MENU_TITLE;

            // This replaces the designer's FixedSingle border. HelpButton only appears because
            // MaximizeBox and MinimizeBox are false.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            HelpButton = true;
        }
        /// <summary>
        /// 入力した凡例の集約の仕様（プロパティ）
        /// </summary>
        public CSpecLegendIntegration LegendIntegratationSpec {
            get {
                CSpecLegendIntegration spec = new CSpecLegendIntegration();

                // Any state other than the max-count radio being checked, including neither radio
                // being checked, gives LT_IDENTITEM.
                if (radioButtonSetMaxCount.Checked) {
                    spec.LimitType = CSpecItemIntegration.ELimitType.LT_MAXCOUNT;
                } else {
                    spec.LimitType = CSpecItemIntegration.ELimitType.LT_IDENTITEM;
                }
                // The designer limits the spinner to 1 through 36. MaxLegend is copied whichever
                // limit type was chosen.
                spec.MaxLegend = (int)spinMaxLegend.Value;
                spec.DoesIntegrate = checkBoxIntegrate.Checked;
                spec.IntegratedName = textBoxIntegratedName.Text;
                return spec;
            }
            set {
            }
        }

        /// <summary>
        /// This is wired only to radioButtonSetMaxCount, but both radios sit in groupBox1, so
        /// checking either one fires this handler.
        /// </summary>
        private void radioButtonType_CheckedChanged(object sender, EventArgs e) {
            panelSetExplicitItem.Enabled = radioButtonExplicitItem.Checked;
        }
    }
}
