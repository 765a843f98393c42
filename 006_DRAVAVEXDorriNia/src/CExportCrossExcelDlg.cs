/*
 * Modal dialog that collects options for writing the current cross-tabulation to an Excel
 * workbook, runs the export and records the operation in the client log. The constructor reads a
 * registry flag that fixes the settings mode. In SAVE mode the Load handler restores the user's
 * last choices and a successful OK writes them back; otherwise Load fills the controls from the
 * registry defaults and nothing is saved. InitControl sizes the hierarchy selector from the
 * current table's row and column hierarchy counts before Load runs. The OK handler validates the
 * paths, copies control state and registry-only layout flags into a CCrossOutputMngr, calls either
 * whole-table or layered export, and turns the result into a DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using static DRAVAVEX.DorriNia.SCLog;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クロス集計のExcel出力フォーム
    /// </summary>
    public class CExportCrossExcelDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Integer encoding of a checkbox state as stored through CRegistryParameterInf; the Read
        /// methods switch a box on only for CHECKED, so any other stored value acts as unchecked.
        /// </summary>
        private const int NOT_CHECKED = 0;
        private const int CHECKED = 1;

        /// <summary>
        /// Used both as the form title and as the caption of the result message boxes.
        /// </summary>
        private const string STR_CAPTION            = "Excelファイル出力";
        private const string STR_OUTPUT_MESSAGE     =
        "Excelファイル出力が正常に終了しました。\r\n"
        + "出力したファイルを開きますか？";
        /// <summary>
        /// Registry access used for the save-dialog folder, the default and user settings, and the
        /// layout flags read in btnOK_Click.
        /// </summary>
        private CRegistryParameterInf m_cRegInf;
        /// <summary>
        /// Set once in the constructor: SAVE makes Load call ReadUserData_Excel_Cross and a
        /// successful OK call SaveData_Excel_Cross, while NONE makes Load call
        /// ReadDefData_Excel_Cross and skips saving.
        /// </summary>
        private SCOutputCommon.EExportSaveUserSetting m_eUserSaveFlag;
        // ログ出力、【アクティブな】データ抽出画面へのハンドル
        private IActionFrm m_iActionFrm;

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Output workbook path; btnOK_Click rejects it when it is empty or has no directory part,
        /// and on success it is the file offered for opening.
        /// </summary>
        internal CSelectFileControl sfcPathExcel;
        internal CExportCrossExcelOptionControl ucExportCrossExcelOption;
        /// <summary>
        /// Chooses whole-table versus expanded-layer output and the row and column depth; its
        /// bounds are set in InitControl.
        /// </summary>
        internal CHierarkySettingControl ucHierarkySettingControl;

        public CExportCrossExcelDlg( CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm )
        {
            // Must run first, because InitControl and the Load handler work on the child controls
            // created here, and m_cRegInf must be assigned before InitControl reads the private
            // folder from it.
            InitializeComponent();

            m_cRegInf = cRegParamInf;
            int nDefaultFlag;
            m_cRegInf.GetDefaultExcelCrossUseDefault( out nDefaultFlag );

            // A stored use-default flag of 0 gives SAVE mode and any other value, for example 1,
            // gives NONE; the mode is fixed for the dialog's lifetime once chosen here.
            if( nDefaultFlag == NOT_CHECKED )
            {
                m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
            else
            {
                m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.NONE;
            }

            InitControl();
            m_iActionFrm = iActionFrm;
        }
        /// <summary>
        /// Runs after InitializeComponent, so the SAVE dialog mode and the hierarchy bounds set
        /// here replace the designer's OPEN mode and its 1 to 8 range.
        /// </summary>
        private void InitControl()
        {
            //タイトル
            Text = STR_CAPTION;

            ////ファイルパス
            sfcPathExcel.FunKind = CSelectFileControl.EFunKind.OUTPUT_EXCEL;
            sfcPathExcel.OpenDialogMode = CSelectFileControl.EOpenDialogMode.SAVE;
            string strPrivateFolderPath;
            // The save dialog starts in the registry's private folder when one is stored;
            // otherwise its initial directory is cleared.
            if(m_cRegInf.GetPrivateFolder( out strPrivateFolderPath ) )
            {
                sfcPathExcel.SaveFileDialog.InitialDirectory = strPrivateFolderPath;    //前回設定保存
            }
            else
            {
                sfcPathExcel.SaveFileDialog.InitialDirectory = "";                      //指定なし
            }
            sfcPathExcel.SaveFileDialog.Filter = "Excelブック(*.xlsx)|*.xlsx|Excel 97-2003 ブック(*.xls)|*.xls";
            sfcPathExcel.SaveFileDialog.FilterIndex = 0;

            // Bounds come from the current cross table: with 3 column and 2 row hierarchies, for
            // example, the selector allows 1 to 3 columns and 1 to 2 rows and starts at 3 and 2,
            // the full depth.
            uint uiColCnt = CImportHelper.CrossGetColumnHierarchyCount();
            uint uiRowCnt = CImportHelper.CrossGetRowHierarchyCount();

            ucHierarkySettingControl.MinimumCol = 1;
            ucHierarkySettingControl.MinimumRow = 1;
            ucHierarkySettingControl.MaximumCol = uiColCnt;
            ucHierarkySettingControl.MaximumRow = uiRowCnt;

            ucHierarkySettingControl.Col = uiColCnt;
            ucHierarkySettingControl.Row = uiRowCnt;
            // Without expanded display the kind is forced to whole-table output and the control is
            // disabled, so btnOK_Click takes the OutPutToExcel branch and neither Read method
            // changes this kind.
            if( CImportHelper.hsmCrossIsEnableExpandShow() == true )
            {
                ucHierarkySettingControl.Enabled = true;
            }
            else
            {
                ucHierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
                ucHierarkySettingControl.Enabled = false;
            }
        }

        /// <summary>
        /// クロス集計画面（Excel出力）のレジストリ保存を行う。
        /// </summary>
        private void SaveData_Excel_Cross()
        {
            // Called only from btnOK_Click after a successful export in SAVE mode; every value
            // written here is read back by ReadUserData_Excel_Cross the next time the dialog opens
            // in that mode.
            int nContinue = 0;
            int nDoubleQuotation = 0;
            int nColumnName = 0;
            int nRange = 0;
            int nExportKind = 0;
            string strExcelTemplate = "";
            string strStartCell = "";
            int nDataInfo = 0;
            int nTitle = 0;
            int nUnit = 0;
            //ユーザー出力方法
            if( this.ucHierarkySettingControl.ExportHierarkyKind == CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE )
            {
                //すべて
                nRange = 0;
            }
            else
            {
                //展開表示している分
                nRange = 1;
            }
            // Stored as 0 for the whole table and 1 for expanded layers; on reading, 1 is applied
            // only while expanded display is available.
            m_cRegInf.SetUserExcelCrossRange( nRange );

            //ユーザー continue
            if( this.ucExportCrossExcelOption.chkbContinuousDisplayData.Checked == false )
            {
                nContinue = NOT_CHECKED;
            }
            else
            {
                nContinue = CHECKED;
            }
            // Each checkbox is stored as CHECKED (1) or NOT_CHECKED (0), the encoding the Read
            // methods compare against.
            m_cRegInf.SetUserExcelCrossContinuousDisplayData( nContinue );
            //ユーザーダブルクォーテーション
            if( this.ucExportCrossExcelOption.chkbDoubleQuotation.Checked == false )
            {
                nDoubleQuotation = NOT_CHECKED;
            }
            else
            {
                nDoubleQuotation = CHECKED;
            }
            m_cRegInf.SetUserExcelCrossDoubleQuotation( nDoubleQuotation );
            //ユーザー列見出し
            if( ucExportCrossExcelOption.chkbColumnName.Checked == false )
            {
                nColumnName = NOT_CHECKED;
            }
            else
            {
                nColumnName = CHECKED;
            }
            m_cRegInf.SetUserExcelColumnName( nColumnName );

            // The option panel index is stored unchanged as 0, 1 or 2, and any other index is
            // stored as 0. Only index 2 carries a template path, so choosing another kind stores
            // an empty template and overwrites the previously saved path.
            switch( this.ucExportCrossExcelOption.opnlExportKind.Value )
            {
                case 0:
                    //すべて
                    nExportKind = 0;
                    break;
                case 1:
                    //指定のみ
                    nExportKind = 1;
                    break;
                case 2:
                    //テンプレートコピー指定
                    nExportKind = 2;
                    strExcelTemplate = ucExportCrossExcelOption.sfcPathExcelTemplate.FilePathText;
                    break;
                default:
                    //なし
                    nExportKind = 0;
                    break;
            }
            //ユーザー出力形態
            m_cRegInf.SetUserExcelCrossExportKind( nExportKind );
            //ユーザー Excelテンプレートファイル
            m_cRegInf.SetUserExcelCrossExcelTemplate( strExcelTemplate );
            //ユーザー 開始セル指定
            strStartCell = this.ucExportCrossExcelOption.txtStartCell.Text;
            // The start cell is stored exactly as typed; nothing here checks its format.
            m_cRegInf.SetUserExcelCrossStartCell( strStartCell );

            // The three additional-info boxes belong to the nested cCrossOptionControl1 inside the
            // option control, not to the option control itself.
            if( ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_Title.Checked == false )
            {
                nTitle = NOT_CHECKED;
            }
            else
            {
                nTitle = CHECKED;
            }
            //ユーザー タイトル
            m_cRegInf.SetUserExcelCrossOptionTitle( nTitle );

            if( ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_DataInfo.Checked == false )
            {
                nDataInfo = NOT_CHECKED;
            }
            else
            {
                nDataInfo = CHECKED;
            }
            //ユーザー データ情報
            m_cRegInf.SetUserExcelCrossOptionDataInfo( nDataInfo );

            if( this.ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_Unit.Checked == false )
            {
                nUnit = NOT_CHECKED;
            }
            else
            {
                nUnit = CHECKED;
            }
            //ユーザー 単位
            m_cRegInf.SetUserExcelCrossOptionUnit( nUnit );
        }

        /// <summary>
        /// ユーザー設定時の値を読み込んで設定
        /// </summary>
        private void ReadUserData_Excel_Cross()
        {
            // Each checkbox is only ever switched on here, never off, so a stored NOT_CHECKED
            // leaves the box in whatever state the option control starts in.
            int nContinue = 0;
            int nDataInfo = 0;
            int nTitle = 0;
            int nUnit = 0;
            int nDoubleQuotation = 0;
            int nColumnName = 0;
            int nRange = 0;
            int nExportKind = 0;
            string strExcelTemplatePath = "";
            string strStartCell = "";

            m_cRegInf.GetUserExcelCrossContinuousDisplayData( out nContinue );
            m_cRegInf.GetUserExcelCrossOptionDataInfo( out nDataInfo );
            m_cRegInf.GetUserExcelCrossOptionTitle( out nTitle );
            m_cRegInf.GetUserExcelCrossOptionUnit( out nUnit );
            m_cRegInf.GetUserExcelCrossDoubleQuotation( out nDoubleQuotation );
            m_cRegInf.GetUserExcelColumnName( out nColumnName );
            m_cRegInf.GetUserExcelCrossRange( out nRange );
            m_cRegInf.GetUserExcelCrossExportKind( out nExportKind );
            m_cRegInf.GetUserExcelCrossExcelTemplate( out strExcelTemplatePath );
            m_cRegInf.GetUserExcelCrossStartCell( out strStartCell );

            if( nContinue == CHECKED )
            {
                ucExportCrossExcelOption.chkbContinuousDisplayData.Checked = true;
            }
            if( nDoubleQuotation == CHECKED )
            {
                ucExportCrossExcelOption.chkbDoubleQuotation.Checked = true;
            }
            if( nColumnName == CHECKED )
            {
                ucExportCrossExcelOption.chkbColumnName.Checked = true;
            }
            // The stored range is honoured only while expanded display is possible; otherwise the
            // whole-table kind forced by InitControl stays.
            if( CImportHelper.hsmCrossIsEnableExpandShow() == true )
            {
                if( nRange == 1 )
                {
                    ucHierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING;
                }
            }
            // The template path is restored only for the template kind; for the other kinds the
            // stored path is ignored.
            if( (SCOutputCommon.EExportExcelKind)nExportKind == SCOutputCommon.EExportExcelKind.TEMPLATE )
            {
                ucExportCrossExcelOption.sfcPathExcelTemplate.FilePathText = strExcelTemplatePath;
            }
            ucExportCrossExcelOption.txtStartCell.Text = strStartCell;

            // The stored number is read as EExportExcelKind and mapped back to a panel index: a
            // stored TEMPLATE selects index 2, and a value matching none of the three kinds
            // selects index 0.
            switch( (SCOutputCommon.EExportExcelKind)nExportKind )
            {
                case SCOutputCommon.EExportExcelKind.DATA:
                    //すべて
                    ucExportCrossExcelOption.opnlExportKind.Value = 0;
                    break;
                case SCOutputCommon.EExportExcelKind.DATA_FORMAT:
                    //指定
                    ucExportCrossExcelOption.opnlExportKind.Value = 1;
                    break;
                case SCOutputCommon.EExportExcelKind.TEMPLATE:
                    //テンプレートコピー指定
                    ucExportCrossExcelOption.opnlExportKind.Value = 2;
                    break;
                default:
                    //なし
                    ucExportCrossExcelOption.opnlExportKind.Value = 0;
                    break;
            }

            if( nDataInfo == CHECKED )
            {
                ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_DataInfo.Checked = true;
            }
            if( nTitle == CHECKED )
            {
                ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_Title.Checked = true;
            }
            if( nUnit == CHECKED )
            {
                ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_Unit.Checked = true;
            }
        }

        /// <summary>
        /// Fills the controls from the registry defaults rather than the user's last values and is
        /// used by Load in NONE mode; like ReadUserData_Excel_Cross it only switches boxes on,
        /// never off.
        /// </summary>
        private void ReadDefData_Excel_Cross()
        {
            int nContinue = 0;
            int nDataInfo = 0;
            int nTitle = 0;
            int nUnit = 0;
            int nCooperationRow = 0;
            int nCooperationCol = 0;
            int nCooperationRowTitle = 0;
            int nCooperationColTitle = 0;
            int nCooperationTitle = 0;
            int nCooperationDataInfo = 0;
            int nDoubleQuotation = 0;
            int nColumnName = 0;
            int nRange = 0;
            int nExportKind = 0;
            string strExcelTemplatePath = "";
            string strStartCell = "";
            int nUseDefault = 0;

            m_cRegInf.GetDefaultExcelCrossExportKind( out nExportKind );
            m_cRegInf.GetDefaultExcelCrossExcelTemplate( out strExcelTemplatePath );
            m_cRegInf.GetDefaultExcelCrossStartCell( out strStartCell );
            // The raw default index is placed in the panel first and then normalised by the switch
            // below, so a default outside 0 to 2 ends at index 0.
            ucExportCrossExcelOption.opnlExportKind.Value = nExportKind;
            ucExportCrossExcelOption.txtStartCell.Text = strStartCell;

            m_cRegInf.GetDefaultExcelCrossDoubleQuotation( out nDoubleQuotation );
            m_cRegInf.GetDefaultExcelColumnName( out nColumnName );
            m_cRegInf.GetDefaultExcelCrossRange( out nRange );
            m_cRegInf.GetDefaultExcelCrossContinuousDisplayData( out nContinue );
            m_cRegInf.GetDefaultExcelCrossOptionTitle( out nTitle );
            m_cRegInf.GetDefaultExcelCrossOptionDataInfo( out nDataInfo );
            m_cRegInf.GetDefaultExcelCrossOptionUnit( out nUnit );
            m_cRegInf.GetDefaultExcelCrossOptionCooperationRowCount( out nCooperationRow );
            m_cRegInf.GetDefaultExcelCrossOptionCooperationColCount( out nCooperationCol );
            m_cRegInf.GetDefaultExcelCrossOptionCooperationRowName( out nCooperationRowTitle );
            m_cRegInf.GetDefaultExcelCrossOptionOptionCooperationColName( out nCooperationColTitle );
            m_cRegInf.GetDefaultExcelCrossOptionCooperationTitle( out nCooperationTitle );
            m_cRegInf.GetDefaultExcelCrossOptionCooperationDataInfo( out nCooperationDataInfo );
            m_cRegInf.GetDefaultExcelCrossUseDefault( out nUseDefault );

            if( nContinue == CHECKED )
            {
                ucExportCrossExcelOption.chkbContinuousDisplayData.Checked = true;
            }

            switch( (SCOutputCommon.EExportExcelKind)nExportKind )
            {
                case SCOutputCommon.EExportExcelKind.DATA:
                    //すべて
                    ucExportCrossExcelOption.opnlExportKind.Value = 0;
                    break;
                case SCOutputCommon.EExportExcelKind.DATA_FORMAT:
                    //指定
                    ucExportCrossExcelOption.opnlExportKind.Value = 1;
                    break;
                case SCOutputCommon.EExportExcelKind.TEMPLATE:
                    //テンプレートコピー指定
                    ucExportCrossExcelOption.opnlExportKind.Value = 2;
                    break;
                default:
                    //なし
                    ucExportCrossExcelOption.opnlExportKind.Value = 0;
                    break;
            }
            //テンプレートコピー指定
            if( (SCOutputCommon.EExportExcelKind)nExportKind == SCOutputCommon.EExportExcelKind.TEMPLATE )
            {
                ucExportCrossExcelOption.sfcPathExcelTemplate.FilePathText = strExcelTemplatePath;
            }

            if( nDoubleQuotation == CHECKED )
            {
                ucExportCrossExcelOption.chkbDoubleQuotation.Checked = true;
            }
            if( nColumnName == CHECKED )
            {
                ucExportCrossExcelOption.chkbColumnName.Checked = true;
            }

            //階層分割可能な場合のみ有効
            if( CImportHelper.hsmCrossIsEnableExpandShow() == true )
            {
                if( nRange == 1 )
                {
                    ucHierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING;
                }
            }

            if( nDataInfo == CHECKED )
            {
                ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_DataInfo.Checked = true;
            }
            if( nTitle == CHECKED )
            {
                ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_Title.Checked = true;
            }
            if( nUnit == CHECKED )
            {
                ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_Unit.Checked = true;
            }
        }

        /// <summary>
        /// Runs after the constructor has finished, so m_eUserSaveFlag and the hierarchy bounds
        /// from InitControl are already in place when the stored values are applied.
        /// </summary>
        private void CExportCrossExcelDlg_Load(object sender, System.EventArgs e)
        {
            if( m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE )
            {
                ReadUserData_Excel_Cross();
            }
            else
            {
                ReadDefData_Excel_Cross();
            }

            // Hidden only after loading, so the double-quotation value is still read from and
            // written to the registry but cannot be changed in this dialog.
            ucExportCrossExcelOption.chkbDoubleQuotation.Visible = false;
        }

        /// <summary>
        /// Validates the paths, builds a CCrossOutputMngr from the controls and registry flags,
        /// exports, then sets DialogResult: OK or Yes close the dialog, and None keeps it open for
        /// another try.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            //  OPLogへの出力
            CClientLogInfo stLogInfo = new CClientLogInfo();
            stLogInfo.FileAccessLogCategory =
                CLogInfo.EFileAccessLogCategory.CROSS;
            stLogInfo.OperationType = EOperationType.OPETYPE_WRITE;
            // The log entry starts as FAILED and becomes SUCCESS only on the success path; the
            // finally block writes it in every case, including the early validation returns inside
            // the try.
            stLogInfo.OperationResult = EOperationResult.OPERESULT_FAILED;
            stLogInfo.SupplementInfo =
                string.Format( "出力ファイル：{0}", this.sfcPathExcel.FilePathText );

            try
            {
                // Path.GetDirectoryName returns an empty string for a bare file name, so for
                // example book.xlsx is rejected while C:\out\book.xlsx passes.
                if( string.IsNullOrEmpty( sfcPathExcel.FilePathText )
                    || ( string.Empty == System.IO.Path.GetDirectoryName( sfcPathExcel.FilePathText ) ) )
                {
                    SCMessageBoxWrapper.ShowMsgBoxWarning( "出力するファイルのパスを指定してください。", this.Text );
                    // The dialog stays open for the user to correct the input: only the output
                    // closes it (btnOK has no DialogResult of its own: Mono closes a dialog once a button set OK).
                    this.DialogResult = DialogResult.None;
                    return;
                }
                var outputData = new CCrossOutputMngr();
                // The hierarchy kind also selects the export call further down; row and column
                // depths are copied only for layered output, converted from the control's decimal
                // values to int.
                outputData.CrossMethod = ucHierarkySettingControl.ExportHierarkyKind;
                //階層分割出力の場合
                if( outputData.CrossMethod == CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING )
                {
                    outputData.RowExpandCnt = (int)ucHierarkySettingControl.Row;
                    outputData.ColExpandCnt = (int)ucHierarkySettingControl.Col;
                }

                // The panel index is cast directly to EExportExcelKind, the same numeric mapping
                // the Read methods translate back from.
                outputData.ExportExcelKind = (SCOutputCommon.EExportExcelKind)ucExportCrossExcelOption.opnlExportKind.Value;
                //テンプレートから
                if( outputData.ExportExcelKind == SCOutputCommon.EExportExcelKind.TEMPLATE )
                {
                    outputData.ExcelTemplatePath = ucExportCrossExcelOption.sfcPathExcelTemplate.FilePathText;
                    // The template must have a directory part and also exist on disk; on failure
                    // the dialog stays open, as it does for a bad output path.
                    if( (string.IsNullOrEmpty( outputData.ExcelTemplatePath ))
                      || (string.Empty == System.IO.Path.GetDirectoryName( outputData.ExcelTemplatePath ))
                      || (System.IO.File.Exists( outputData.ExcelTemplatePath ) == false) )
                    {
                        SCMessageBoxWrapper.ShowMsgBoxWarning(
                            "指定されたExcelテンプレートファイルが見つかりません。\r\nファイル名とその保管場所を確認してください。",
                            this.Text );
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
                // The start cell goes to the manager exactly as typed in the text box.
                outputData.StartCell = ucExportCrossExcelOption.txtStartCell.Text;
                outputData.Continuation = ucExportCrossExcelOption.chkbContinuousDisplayData.Checked;
                outputData.ColumnName = ucExportCrossExcelOption.chkbColumnName.Checked;
                outputData.AddTitleVisible = ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_Title.Checked;
                outputData.AddDataInfoVisible = ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_DataInfo.Checked;
                outputData.AddUnitVisible = ucExportCrossExcelOption.cCrossOptionControl1.chkbAddInfo_Unit.Checked;
                int nEnableFlag;

                // These layout flags have no control on the form and come only from the registry
                // defaults; each property is set to true only when the read succeeds and returns
                // CHECKED, and is otherwise left unassigned here.
                if( m_cRegInf.GetDefaultExcelCrossOptionCooperationRowCount( out nEnableFlag ) == true )
                {
                    if( CHECKED == nEnableFlag )
                    {
                        outputData.RowLayerVisible = true;
                    }
                }
                if( m_cRegInf.GetDefaultExcelCrossOptionCooperationColCount( out nEnableFlag ) == true )
                {
                    if( CHECKED == nEnableFlag )
                    {
                        outputData.ColumnLayerVisible = true;
                    }
                }
                if( m_cRegInf.GetDefaultExcelCrossOptionCooperationRowName( out nEnableFlag ) == true )
                {
                    if( CHECKED == nEnableFlag )
                    {
                        outputData.RowItemNameVisible = true;
                    }
                }
                if( m_cRegInf.GetDefaultExcelCrossOptionOptionCooperationColName( out nEnableFlag ) == true )
                {
                    if( CHECKED == nEnableFlag )
                    {
                        outputData.ColumnItemNameVisible = true;
                    }
                }

                if( m_cRegInf.GetDefaultExcelCrossOptionCooperationTitle( out nEnableFlag ) == true )
                {
                    if( CHECKED == nEnableFlag )
                    {
                        outputData.ViewTitleVisible = true;
                    }
                }
                if( m_cRegInf.GetDefaultExcelCrossOptionCooperationDataInfo( out nEnableFlag ) == true )
                {
                    if( CHECKED == nEnableFlag )
                    {
                        outputData.TargetDataVisible = true;
                    }
                }
                outputData.ShowProgressDialog = true;

                CHierarkySettingControl.EExportHierarkyKind eKind = this.ucHierarkySettingControl.ExportHierarkyKind;

                // Input is disabled while the export runs so a second click cannot start another
                // export; the finally block turns it back on even when the export throws.
                Enabled = false;
                //ファイル出力
                SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;
                outputData.OwnerForm = this;

                // The whole-table kind writes the full table; otherwise the selector's Row and Col
                // values, for example 2 and 1, are passed as uint to the layered export.
                if( eKind == CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE )
                {
                    //クロス集計表「すべて」を出力
                    eRet = outputData.OutPutToExcel( sfcPathExcel.FilePathText );
                }
                else
                {
                    //クロス集計表「展開表示分」を出力
                    uint uiSel = (uint)ucHierarkySettingControl.Row;
                    uint uiClm = (uint)ucHierarkySettingControl.Col;
                    eRet = outputData.LayerOutPutToExcel( sfcPathExcel.FilePathText, uiSel, uiClm );
                }

                // Setting TopMost on and then straight off brings the dialog back in front after
                // the export without leaving it pinned above other windows.
                Enabled = true;
                TopMost = true;
                TopMost = false;

                if( eRet == SCOutputCommon.ERet.ERR_NONE || SCOutputCommon.ERet.ERR_NONE == eRet )
                {
                    // Process.Start on a file path opens the workbook with the application
                    // associated with its extension.
                    if( DialogResult.Yes == MessageBox.Show( STR_OUTPUT_MESSAGE, STR_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Information ) )
                    {
                        //ユーザーが「はい」を選択した場合→出力したファイルを開く
                        System.Diagnostics.Process.Start( sfcPathExcel.FilePathText );
                    }
                    // Reached only after the prompt and any Process.Start call return; if starting
                    // the file throws, the catch runs instead, the log stays FAILED and the
                    // settings are not saved.
                    stLogInfo.OperationResult = SCLog.EOperationResult.OPERESULT_SUCCESS;
                    DialogResult = DialogResult.OK;
                    //ユーザー設定保存
                    if( m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE )
                    {
                        SaveData_Excel_Cross();
                    }
                }
                else if( SCOutputCommon.ERet.ERR_OVER_LIMIT == eRet )
                {
                    // Yes closes the dialog with a result distinct from both OK and Cancel once
                    // the size-limit message has been shown.
                    MessageBox.Show( "表のサイズがEXCELの上限を超えました。", STR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information );
                    DialogResult = DialogResult.Yes; //別メッセージ表示のためReturn
                }
                else if( SCOutputCommon.ERet.ERR_CANCEL == eRet )
                {
                    //何もしない（キャンセルと同じ）
                    DialogResult = DialogResult.None;
                }
                else
                {
                    // The dialog closes once the error has been shown.
                    SCMessageBoxWrapper.ShowMsgBoxError( string.Format( "システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", eRet.ToString() ), this.Text );
                    DialogResult = DialogResult.OK;
                }
            }
            catch( System.OutOfMemoryException omex )
            {
                // Running out of memory closes the dialog and replaces the log supplement with the
                // exception message, so the output path is dropped from the log. Other exceptions,
                // handled below, keep the dialog open and append the message to the path instead.
                TopMost = true;
                TopMost = false;
                SCMessageBoxWrapper.ShowMsgBoxError( "プログラムの実行を続行するための十分なメモリがありませんでした。", this.Text );
                DialogResult = DialogResult.OK;
                //OPLogへの書き込み
                stLogInfo.SupplementInfo = omex.Message;
            }
            catch( System.Exception ex )
            {
                TopMost = true;
                TopMost = false;

                SCMessageBoxWrapper.ShowMsgBoxError( string.Format( "システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", ex.Message ), this.Text );
                // None keeps the dialog and its entered settings open so the user can retry after
                // the error message.
                DialogResult = DialogResult.None;
                //OPLogへの書き込み
                stLogInfo.SupplementInfo = stLogInfo.SupplementInfo + "\r\n" + ex.Message;
            }
            finally
            {
                Enabled = true;
                // The entry goes to the screen handle passed to the constructor, and it is written
                // once for each OK click, whatever the outcome.
                m_iActionFrm.OutPutClientLog( stLogInfo );
            }
        }

        /// <summary>
        /// ヘルプ呼び出し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CExportCrossExcelDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Shows this dialog's help topic through SCClientHelp, using a help context id.
            SCClientHelp.ShowHelp( SCHelp.HH_HELP_CONTEXT, 388 );
        }

        /// <summary>
        /// Designer layout. AcceptButton makes Enter run btnOK_Click, and CancelButton together
        /// with btnCancel's Cancel result make Esc or that button close the dialog without
        /// exporting or saving settings. The Load and help handlers are also attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ucHierarkySettingControl = new CHierarkySettingControl();
            this.ucExportCrossExcelOption = new CExportCrossExcelOptionControl();
            this.sfcPathExcel = new CSelectFileControl();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnOK.Location = new System.Drawing.Point( 207, 426 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 86, 23 );
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 299, 427 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 86, 23 );
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ucHierarkySettingControl
            // 
            this.ucHierarkySettingControl.Col = new decimal( new int[] { 1, 0, 0, 0 } );
            this.ucHierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
            this.ucHierarkySettingControl.Font = new System.Drawing.Font( "Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.ucHierarkySettingControl.Location = new System.Drawing.Point( 13, 55 );
            this.ucHierarkySettingControl.MaximumCol = new decimal( new int[] { 8, 0, 0, 0 } );
            this.ucHierarkySettingControl.MaximumRow = new decimal( new int[] { 8, 0, 0, 0 } );
            this.ucHierarkySettingControl.MinimumCol = new decimal( new int[] { 1, 0, 0, 0 } );
            this.ucHierarkySettingControl.MinimumRow = new decimal( new int[] { 1, 0, 0, 0 } );
            this.ucHierarkySettingControl.Name = "ucHierarkySettingControl";
            this.ucHierarkySettingControl.Row = new decimal( new int[] { 1, 0, 0, 0 } );
            this.ucHierarkySettingControl.Size = new System.Drawing.Size( 338, 70 );
            this.ucHierarkySettingControl.TabIndex = 1;
            // 
            // ucExportCrossExcelOption
            // 
            this.ucExportCrossExcelOption.Font = new System.Drawing.Font( "Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.ucExportCrossExcelOption.Location = new System.Drawing.Point( 10, 131 );
            this.ucExportCrossExcelOption.Name = "ucExportCrossExcelOption";
            this.ucExportCrossExcelOption.Size = new System.Drawing.Size( 374, 290 );
            this.ucExportCrossExcelOption.TabIndex = 2;
            // 
            // sfcPathExcel
            // 
            this.sfcPathExcel.FilePathText = "";
            this.sfcPathExcel.Font = new System.Drawing.Font( "Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.sfcPathExcel.FunKind = CSelectFileControl.EFunKind.OUTPUT_EXCEL;
            this.sfcPathExcel.Location = new System.Drawing.Point( 8, 8 );
            this.sfcPathExcel.Name = "sfcPathExcel";
            this.sfcPathExcel.OpenDialogMode = CSelectFileControl.EOpenDialogMode.OPEN;
            this.sfcPathExcel.Size = new System.Drawing.Size( 378, 53 );
            this.sfcPathExcel.TabIndex = 0;
            // 
            // CExportCrossExcelDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 394, 461 );
            this.Controls.Add( this.ucHierarkySettingControl );
            this.Controls.Add( this.ucExportCrossExcelOption );
            this.Controls.Add( this.sfcPathExcel );
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.btnCancel );
            this.Font = new System.Drawing.Font( "Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CExportCrossExcelDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Excelファイル出力";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler( this.CExportCrossExcelDlg_HelpButtonClicked );
            this.Load += new System.EventHandler( this.CExportCrossExcelDlg_Load );
            this.ResumeLayout( false );
        }
        
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists and then lets the base form release
            // its controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    } // end public class CExportCrossExcelDlg : System.Windows.Forms.Form
} // end namespace DRAVAVEX.DorriNia
