/*
 * Provides the Excel list export options: a three-way choice of output kind, a template file
 * picker, a start cell text box, checkboxes and a nested CListOptionControl. The constructor ties
 * the choices to EExportExcelKind and selects DATA. Load configures the template picker's open
 * dialog and the layout, and the panel's ValueChanged handler enables the picker only for
 * TEMPLATE.
 */
using System;
using System.Windows.Forms;
using static DRAVAVEX.DorriNia.SCLog;
using static DRAVAVEX.DorriNia.SCOutputCommon;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Excel形式（リスト）オプション画面
    /// </summary>
    public partial class CExportListExcelOptionControl : UserControl
    {
        #region タイトル

        // Excelテンプレートファイルタイトル
        private const string TITLE_sfcPathExcelTemplate = "Excelテンプレートファイル：";

        #endregion

        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CExportListExcelOptionControl()
        {
            InitializeComponent();

            // 出力内容のチェックボックスを初期化
            this.opnlExportKind.Value = -1;
            // Labels come from the enum's messages via CCommon.GetEnumMessage, replacing the
            // designer texts.
            this.cSelOption1.Text = CCommon.GetEnumMessage(EExportExcelKind.DATA, typeof(EExportExcelKind));
            this.cSelOption2.Text = CCommon.GetEnumMessage(EExportExcelKind.DATA_FORMAT, typeof(EExportExcelKind));
            this.cSelOption3.Text = CCommon.GetEnumMessage(EExportExcelKind.TEMPLATE, typeof(EExportExcelKind));

            // The designer values 1 to 3 are replaced with the enum values so the panel's Value
            // can be compared directly with EExportExcelKind, as opnlExportKind_ValueChanged does.
            this.cSelOption1.Value = (int)EExportExcelKind.DATA;
            this.cSelOption2.Value = (int)EExportExcelKind.DATA_FORMAT;
            this.cSelOption3.Value = (int)EExportExcelKind.TEMPLATE;
            
            // データのみ である
            this.opnlExportKind.Value = (int)EExportExcelKind.DATA;

        }
        
        #endregion

        /// <summary>
        /// ダイアログロード時処理
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void CExportListExcelOptionControl_Load(object sender, EventArgs e)
        {
            // テンプレートファイルのパスを含む項目のコントロール(各テンプレートで共通)の初期化
            sfcPathExcelTemplate.LabelText = TITLE_sfcPathExcelTemplate;
            sfcPathExcelTemplate.FunKind = CSelectFileControl.EFunKind.DEFAULT;
            sfcPathExcelTemplate.OpenDialogMode = CSelectFileControl.EOpenDialogMode.OPEN;
            sfcPathExcelTemplate.OpenFileDialog.InitialDirectory = "";
            // Both .xltx and .xlt templates can be picked, and the initial directory is left
            // empty.
            sfcPathExcelTemplate.OpenFileDialog.Filter = "Excelテンプレート(*.xltx)|*.xltx|Excel 97-2003 テンプレート(*.xlt)|*.xlt";
            sfcPathExcelTemplate.OpenFileDialog.FilterIndex = 0;

            // Excel出力データ開始位置：
            this.labelStartCell.Text = "Excel出力データ開始位置：";
            this.txtStartCell.MaxByteLength = 100;

            // 文字データをダブルクォーテーションで括る
            chkbDoubleQuotation.Text = "文字データをダブルクォーテーションで括る";
            // Hidden here, so the box keeps its designer state and cannot be changed by the user.
            chkbDoubleQuotation.Visible = false;

            // コントロールの幅サイズ設定
            this.cListOptionControl1.Width = this.ClientRectangle.Width - 3;

            // アンカー設定
            this.cListOptionControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));

        }



        /// <summary>
        /// テキスト出力情報に変更が起きた場合の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void opnlExportKind_ValueChanged(object sender, EventArgs e)
        {
            // Only TEMPLATE enables the picker. DATA, DATA_FORMAT and any other panel value, such
            // as -1, disable it.
            if (this.opnlExportKind.Value == (int)EExportExcelKind.TEMPLATE)
            {
                this.sfcPathExcelTemplate.Enabled = true;
            }
            else
            {
                this.sfcPathExcelTemplate.Enabled = false;
            }
        }
    }
}
