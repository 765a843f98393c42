/*
 * Holds the options for exporting a cross tabulation to Excel: export kind, template file, data
 * start cell and output check boxes. The constructor builds the designer controls, then relabels
 * the three kind options from the enum's messages and binds their values to EExportExcelKind. Load
 * then sets up the template file picker, the start cell default and the embedded cross option
 * control. opnlExportKind_ValueChanged enables the template picker when the TEMPLATE kind is
 * selected and disables it for any other kind.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

//==========================================
// クロス集計ファイル出力オプションコントロール
//==========================================
namespace DRAVAVEX.DorriNia
{
    public partial class CExportCrossExcelOptionControl : UserControl
    {

        // コンストラクタ：オプションコントロール初期化
        public CExportCrossExcelOptionControl()
        {
            // 画面項目初期化
            this.InitializeComponent();

            // 出力レベル選択肢初期化
            this.opnlExportKind.Value = -1;
            this.soExportKind1.Text =
                CCommon.GetEnumMessage(SCOutputCommon.EExportExcelKind.DATA,
                    typeof(SCOutputCommon.EExportExcelKind));
            this.soExportKind2.Text =
                CCommon.GetEnumMessage(SCOutputCommon.EExportExcelKind.DATA_FORMAT,
                    typeof(SCOutputCommon.EExportExcelKind));
            this.soExportKind3.Text =
                CCommon.GetEnumMessage(SCOutputCommon.EExportExcelKind.TEMPLATE,
                    typeof(SCOutputCommon.EExportExcelKind));
            // The designer's values 1, 2 and 3 are replaced by the enum's values, so the panel's
            // Value can be compared with EExportExcelKind.
            this.soExportKind1.Value = (int)SCOutputCommon.EExportExcelKind.DATA;
            this.soExportKind2.Value = (int)SCOutputCommon.EExportExcelKind.DATA_FORMAT;
            this.soExportKind3.Value = (int)SCOutputCommon.EExportExcelKind.TEMPLATE;
            // DATA is the default kind, and opnlExportKind_ValueChanged keeps the template picker
            // disabled for it.
            this.opnlExportKind.Value = (int)SCOutputCommon.EExportExcelKind.DATA;
        }

        private void CExportCrossExcelOptionControl_Load(object sender, EventArgs e)
        {
            this.sfcPathExcelTemplate.LabelText = "Excelテンプレートファイル：";
            // This overrides the designer's DEFAULT kind and OPEN dialog with output-text mode and
            // a save dialog.
            this.sfcPathExcelTemplate.FunKind =
                CSelectFileControl.EFunKind.OUTPUT_TEXT;
            this.sfcPathExcelTemplate.OpenDialogMode =
                CSelectFileControl.EOpenDialogMode.SAVE;
            this.sfcPathExcelTemplate.OpenFileDialog.InitialDirectory = "";
            this.sfcPathExcelTemplate.OpenFileDialog.Filter =
                "Excelテンプレート(*.xltx)|*.xltx|Excel 97-2003 テンプレート(*.xlt)|*.xlt";
            // Excel出力データ開始位置を初期化
            this.labelStartCell.Text = "Excel出力データ開始位置：";
            this.txtStartCell.MaxByteLength = 100;
            // The default start cell is A1, and the limit of 100 bytes applies to anything the
            // user types.
            this.txtStartCell.Text = "A1";
            // 集計項目名を連続表示するかどうかチェックボックス初期化
            this.chkbContinuousDisplayData.Text = "集計項目名を連続表示する";
            // 文字をダブルクォーテーションで囲むかどうかチェックボックス初期化
            this.chkbDoubleQuotation.Text = "文字データをダブルクォーテーションで括る";
            // Hidden, so the user cannot change this option from this control.
            this.chkbDoubleQuotation.Visible = false;
            // 項目名を出力するかどうかチェックボックス初期化
            this.chkbColumnName.Text = "項目名を出力する";
            // 幅を揃える
            this.cCrossOptionControl1.Width = this.ClientRectangle.Width - 3;
            // Anchoring left and right keeps the 3-pixel margin when the control is resized.
            this.cCrossOptionControl1.Anchor =
                       AnchorStyles.Top | AnchorStyles.Left |
                       AnchorStyles.Right;
        }

        // Excel出力形式のIndexを変更した場合
        private void opnlExportKind_ValueChanged(object sender, EventArgs e)
        {
            // This comparison relies on the enum values assigned to the options in the
            // constructor.
            if (this.opnlExportKind.Value == (int)SCOutputCommon.EExportExcelKind.TEMPLATE)
            {
                // Excelテンプレートを指定する場合
                this.sfcPathExcelTemplate.Enabled = true;
            }
            else
            {
                // Excelテンプレートを指定しない場合
                this.sfcPathExcelTemplate.Enabled = false;
            }
        }

    }

}
