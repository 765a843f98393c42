/*
 * Collects an output path and list options in a dialog, writes the list to an Excel file, and logs
 * the attempt. The constructor reads one registry flag that fixes the dialog's mode for its whole
 * life. In user-setting mode, user values are loaded on Load and written back after a successful
 * export; in default mode, default values are loaded and nothing is written back. On each OK click
 * the handler checks the paths, copies the control states and some default-only flags onto a new
 * CListOutputMngr, and calls OutPutToExcel. It then sets DialogResult to keep the dialog open or
 * close it, and always hands one log record to the action interface.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Shown as a modal form. The caller reads the outcome from DialogResult: OK after success or
    /// after a reported error, Yes when the table exceeds Excel's limit, and Cancel from the cancel
    /// button.
    /// </summary>
    public class CExportListExcelDlg : Form
    {

        //定数
        private const string TITLE_FORM = "Excelファイル出力";
        /// <summary>
        /// Integer form of a checkbox state as stored in the registry. The readers compare only
        /// with CHECKED, so any stored value other than 1 counts as unchecked.
        /// </summary>
        private const int NOT_CHECKED = 0;
        private const int CHECKED = 1;

        private const string STR_CAPTION = "Excelファイル出力";
        /// <summary>
        /// Shown after a successful export; answering Yes opens the written file.
        /// </summary>
        private const string STR_OUTPUT_MESSAGE = "Excelファイル出力が正常に終了しました。\r\n出力したファイルを開きますか？";
        //フィールド
        private SCOutputCommon.EListMode m_eMode;
        /// <summary>
        /// Supplied by the caller and used for every read and write of default and user settings;
        /// btnOK_Click consults it again on each click.
        /// </summary>
        private CRegistryParameterInf m_cRegInf;
        /// <summary>
        /// Receives the client log record in the finally block of btnOK_Click.
        /// </summary>
        private IActionFrm m_iActionFrm;

        /// <summary>
        /// SAVE means user settings are read on Load and saved after a successful export. NONE
        /// means default settings are read and never saved. Set once in the constructor.
        /// </summary>
        private SCOutputCommon.EExportSaveUserSetting m_eUserSaveFlag;

        #region "コンストラクタ関連"
      
        /// <summary>
	    /// 既定のデータ値入力ダイアログクラスを初期化します
	    /// </summary>
        /// <param name="eMode">オプションの種類</param>
        /// <param name="cRegParamInf">オプション設定値保存クラス</param>
        /// <param name="iActionFrm">実行処理インターフェース</param>
        public CExportListExcelDlg(SCOutputCommon.EListMode eMode, CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm)
        {
            //この呼び出しはデザイナで必要です。
            InitializeComponent();

            m_eMode = eMode;
            m_cRegInf = cRegParamInf;

            int iValue = NOT_CHECKED;
            m_cRegInf.GetDefaultExcelListUseDefault(out iValue);
            // A stored use-default flag of 0 selects user-setting mode; any other value, such as
            // 1, selects default mode.
            if (iValue == NOT_CHECKED)
            {
                m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
            else
            {
                m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.NONE;
            }

            // フォームコントロールの初期化
            InitControl();

            // Only btnOK_Click uses this field, so assigning it after InitControl has no effect on
            // initialisation.
            m_iActionFrm = iActionFrm;
        }

        /// <summary>
        /// フォーム上のコントロールを初期化します。
        /// </summary>
        /// <remarks></remarks>
        private void InitControl()
        {
            Text = TITLE_FORM;
            // 保存先PATH選択フォーム
            sfcPathExcel.FunKind = CSelectFileControl.EFunKind.OUTPUT_EXCEL;
            sfcPathExcel.OpenDialogMode = CSelectFileControl.EOpenDialogMode.SAVE;
            //初期フォルダ設定
            string sPrivateFolder;
            // When the private folder can't be obtained, the save dialog gets an empty
            // InitialDirectory and chooses its own starting folder.
            if (m_cRegInf.GetPrivateFolder(out sPrivateFolder))
            {
                sfcPathExcel.SaveFileDialog.InitialDirectory = sPrivateFolder;
            }
            else
            {
                sfcPathExcel.SaveFileDialog.InitialDirectory = "";
            }

            //メニューの拡張子をセット
            sfcPathExcel.SaveFileDialog.Filter = "Excelブック(*.xlsx)|*.xlsx" + "|" + "Excel 97-2003 ブック(*.xls)|*.xls";
        }
        #endregion

        #region "データ読み込み"
        /// <summary>
        /// リスト の項目の既定のデータ値をレジストリから読み込みます
        /// </summary>
        /// <remarks></remarks>
        private void ReadDefData_Excel_List()
        {
            int iExcludeSameData;
            int iDoubleQuotation;
            int iAddInfo_Title;
            int iAddInfo_ComparisonData;
            int iAddInfo_Unit;
            int iExportKind;
            int iCooperationMode;
            int iCooperationKeyCount;
            int iCooperationKeyPos;
            int iCooperationTitle;
            int iCooperationDataInfo;
            string sExcelTemplate;
            string sChkBoxVisibleFlag;

            string sStartCell;
            //初期化
            ucExportListExcelOption.txtStartCell.Text = "";

            // Every value is fetched before any control is touched, and each getter assigns its
            // out variable.
            m_cRegInf.GetDefaultExcelListExcludeSameData(out iExcludeSameData);
            m_cRegInf.GetDefaultExcelListDoubleQuotation(out iDoubleQuotation);
            m_cRegInf.GetDefaultExcelListOptionTitle(out iAddInfo_Title);
            m_cRegInf.GetDefaultExcelListOptionDataInfo(out iAddInfo_ComparisonData);
            m_cRegInf.GetDefaultExcelListOptionUnit(out iAddInfo_Unit);
            m_cRegInf.GetDefaultExcelListExportKind(out iExportKind);
            m_cRegInf.GetDefaultExcelListExcelTemplate(out sExcelTemplate);
            m_cRegInf.GetDefaultExcelListStartCell(out sStartCell);
            // btnOK_Click reads these cooperation defaults again from the registry itself at
            // export time, in both modes.
            m_cRegInf.GetDefaultExcelListOptionCooperationMode(out iCooperationMode);
            m_cRegInf.GetDefaultExcelListOptionCooperationKeyCount(out iCooperationKeyCount);
            m_cRegInf.GetDefaultExcelListOptionCooperationKeyPos(out iCooperationKeyPos);
            m_cRegInf.GetDefaultExcelListOptionCooperationTitle(out iCooperationTitle);
            m_cRegInf.GetDefaultExcelListOptionCooperationDataInfo(out iCooperationDataInfo);

            
            #region 重複しないデータのみ出力する

            // Checkboxes are only ever set to true here and never cleared, so this method relies
            // on the controls starting unchecked and is meant to run once per form.
            if (iExcludeSameData == CHECKED)
            {
                ucExportListExcelOption.chkbExcludeSameData.Checked = true;
            }

            #endregion 重複しないデータのみ出力する

            #region ダブルクォーテーション囲みを行う

            if (iDoubleQuotation == CHECKED)
            {
                ucExportListExcelOption.chkbDoubleQuotation.Checked = true;
            }

            #endregion ダブルクォーテーション囲みを行う

            #region 表示されるExcelファイル

            // Kinds 0, 1 and 2 map one to one onto the option panel's value.
            switch (iExportKind)
            {
                case 0:
                    //表示されるExcelに Ｅｘｃｅｌデフォルトオプションにする

                    ucExportListExcelOption.opnlExportKind.Value = 0;
                    break;

                case 1:
                    //Excel97-2003にする
                    ucExportListExcelOption.opnlExportKind.Value = 1;
                    break;

                case 2:
                    //Excelテンプレートを用意する オプション
                    ucExportListExcelOption.opnlExportKind.Value = 2;
                    break;
                // An out-of-range stored kind leaves the panel at whatever value it already has
                // and resets iExportKind to 0. The template path below is then skipped; for
                // example, a stored 5 loads no template path.
                default:
                    //値まﾁがってる
                    iExportKind = NOT_CHECKED;
                    break;
            }

            #region Excel出力テンプレートのファイルパス

            // The template path is restored only for kind 2. For kinds 0 and 1 the stored path is
            // not shown.
            if (iExportKind == 2)
            {
                //ExcelTemplateのファイルパスに書き込まれている内容と同じoれば表示する
                ucExportListExcelOption.sfcPathExcelTemplate.FilePathText = sExcelTemplate;
            }

            #endregion Excel出力テンプレートのファイルパス

            #region 出力する文字セル
            // The start cell is shown exactly as stored, with no format check.
            ucExportListExcelOption.txtStartCell.Text = sStartCell;
            #endregion

            #endregion 表示されるExcelファイル
            #region Excel出力にタイトルを追加する

            if (iAddInfo_Title == CHECKED)
            {
                ucExportListExcelOption.cListOptionControl1.chkbAddInfo_Title.Checked = true;
            }

            #endregion Excel出力にタイトルを追加する

            #region Excel出力に単位を追加する

            if (iAddInfo_Unit == CHECKED)
            {
                ucExportListExcelOption.cListOptionControl1.chkbAddInfo_Unit.Checked = true;
            }

            #endregion Excel出力に単位を追加する
            #region Excel出力に比較情報を追加する

            if (iAddInfo_ComparisonData == CHECKED)
            {
                ucExportListExcelOption.cListOptionControl1.chkbAddInfo_DataInfo.Checked = true;
            }

            #endregion Excel出力に比較情報を追加する

        }
        #endregion
        #region "データ保存"
        /// <summary>
        /// ダイアログ中の項目の値をユーザー条件としてレジストリに保存します
        /// </summary>
        /// <remarks></remarks>
        private void SaveData_Excel_List()
        {
            int iExcludeSameData;
            int iDoubleQuotation;
            int iAddInfo_Title;
            int iAddInfo_DataInfo;
            int iAddInfo_Unit;
            int iExportKind;
            string sExcelTemplate = "";
            string sStartCell = "";

            #region 重複しないデータのみ出力する

            // Each option is saved as 0 or 1, the same encoding the readers compare against
            // CHECKED.
            if (ucExportListExcelOption.chkbExcludeSameData.Checked == false)
            {
                iExcludeSameData = NOT_CHECKED;
            }
            else
            {
                iExcludeSameData = CHECKED;
            }
            m_cRegInf.SetUserExcelListExcludeSameData(iExcludeSameData);

            #endregion 重複しないデータのみ出力する

            #region ダブルクォーテーション囲みを行う

            if (ucExportListExcelOption.chkbDoubleQuotation.Checked == false)
            {
                iDoubleQuotation = NOT_CHECKED;
            }
            else
            {
                iDoubleQuotation = CHECKED;
            }
            m_cRegInf.SetUserExcelListDoubleQuotation(iDoubleQuotation);

            #endregion ダブルクォーテーション囲みを行う

            #region 表示されるExcelファイル

            // Saving mirrors the reading switch, so a value written here is restored by
            // ReadUserData_Excel_List on the next opening.
            switch (ucExportListExcelOption.opnlExportKind.Value)
            {
                case 0:
                    //表示されるExcelに Ｅｘｃｅｌデフォルトオプションにする
                    iExportKind = 0;
                    break;

                case 1:
                    //Excel97-2003にする
                    iExportKind = 1;
                    break;

                // Only the template kind takes the path. For kinds 0 and 1 sExcelTemplate stays
                // empty, so saving overwrites any stored template path with an empty string.
                case 2:
                    //Excelテンプレートを用意する オプション
                    iExportKind = 2;

                    //ExcelTemplateのファイルパスに書き込まれている内容と同じoれば表示する
                    sExcelTemplate = ucExportListExcelOption.sfcPathExcelTemplate.FilePathText;
                    break;
                // A panel value outside 0 to 2 is saved as kind 0.
                default:
                    //値まﾁがってる
                    iExportKind = NOT_CHECKED;
                    break;
            }
            m_cRegInf.SetUserExcelListExportKind(iExportKind);
            m_cRegInf.SetUserExcelListExcelTemplate(sExcelTemplate);

            #endregion 表示されるExcelファイル

            #region 出力する文字セル
            // The start cell is saved as typed, including an empty string.
            sStartCell = ucExportListExcelOption.txtStartCell.Text;
            m_cRegInf.SetUserExcelListStartCell(sStartCell);
            #endregion

            #region Excel出力にタイトルを追加する

            if (ucExportListExcelOption.cListOptionControl1.chkbAddInfo_Title.Checked == false)
            {
                iAddInfo_Title = NOT_CHECKED;
            }
            else
            {
                iAddInfo_Title = CHECKED;
            }
            m_cRegInf.SetUserExcelListOptionTitle(iAddInfo_Title);

            #endregion Excel出力にタイトルを追加する

            #region Excel出力に比較情報を追加する

            if (ucExportListExcelOption.cListOptionControl1.chkbAddInfo_DataInfo.Checked == false)
            {
                iAddInfo_DataInfo = NOT_CHECKED;
            }
            else
            {
                iAddInfo_DataInfo = CHECKED;
            }
            m_cRegInf.SetUserExcelListOptionDataInfo(iAddInfo_DataInfo);

            #endregion Excel出力に比較情報を追加する

            #region Excel出力に単位を追加する

            if (ucExportListExcelOption.cListOptionControl1.chkbAddInfo_Unit.Checked == false)
            {
                iAddInfo_Unit = NOT_CHECKED;
            }
            else
            {
                iAddInfo_Unit = CHECKED;
            }
            m_cRegInf.SetUserExcelListOptionUnit(iAddInfo_Unit);

            #endregion Excel出力に単位を追加する

        }
        #endregion
        #region "ダイアログ　ユーザ条件　データ読み込み"
        /// <summary>
        /// ダイアログ中の項目のユーザー条件をレジストリから読み込みます。
        /// </summary>
        /// <remarks></remarks>
        private void ReadUserData_Excel_List()
        {
            int iExcludeSameData;
            int iDoubleQuotation;
            int iAddInfo_ComparisonData;
            int iAddInfo_Title;
            int iAddInfo_Unit;
            int iExportKind;
            string sExcelTemplate;
            string sStartCell;

            // No cooperation values are read here, because SaveData_Excel_List stores no user
            // cooperation settings; only the defaults exist.
            m_cRegInf.GetUserExcelListExcludeSameData(out iExcludeSameData);
            m_cRegInf.GetUserExcelListOptionDataInfo(out iAddInfo_ComparisonData);
            m_cRegInf.GetUserExcelListOptionTitle(out iAddInfo_Title);
            m_cRegInf.GetUserExcelListOptionUnit(out iAddInfo_Unit);
            m_cRegInf.GetUserExcelListDoubleQuotation(out iDoubleQuotation);

            m_cRegInf.GetUserExcelListExportKind(out iExportKind);
            m_cRegInf.GetUserExcelListExcelTemplate(out sExcelTemplate);
            m_cRegInf.GetUserExcelListStartCell(out sStartCell);

            #region 重複しないデータのみ出力する

            if (iExcludeSameData == CHECKED)
            {
                ucExportListExcelOption.chkbExcludeSameData.Checked = true;
            }

            #endregion 重複しないデータのみ出力する

            #region ダブルクォーテーション囲みを行う

            if (iDoubleQuotation == CHECKED)
            {
                ucExportListExcelOption.chkbDoubleQuotation.Checked = true;
            }
            #endregion ダブルクォーテーション囲みを行う

            #region 表示されるExcelファイル

            switch (iExportKind)
            {
                case 0:
                    //表示されるExcelに Ｅｘｃｅｌデフォルトオプションにする
                    ucExportListExcelOption.opnlExportKind.Value = 0;
                    break;

                case 1:
                    //Excel97-2003にする
                    ucExportListExcelOption.opnlExportKind.Value = 1;
                    break;

                case 2:
                    //Excelテンプレートを用意する オプション
                    ucExportListExcelOption.opnlExportKind.Value = 2;
                    break;
                // Here an out-of-range user kind forces the panel to 0. iExportKind keeps the
                // stored value, so the template path below is still skipped.
                default:
                    //値まﾁがってる
                    ucExportListExcelOption.opnlExportKind.Value = 0;
                    break;
            }

            #region Excel出力テンプレートのファイルパス

            // As in the default reader, the template path is shown only when the stored kind is
            // exactly 2.
            if (iExportKind == 2)
            {
                //ExcelTemplateのファイルパスに書き込まれている内容と同じoれば表示する
                ucExportListExcelOption.sfcPathExcelTemplate.FilePathText = sExcelTemplate;
            }

            #endregion Excel出力テンプレートのファイルパス

            #region 出力する文字セル
            ucExportListExcelOption.txtStartCell.Text = sStartCell;
            #endregion

            #endregion 表示されるExcelファイル

            #region Excel出力に比較情報を追加する

            if (iAddInfo_ComparisonData == CHECKED)
            {
                ucExportListExcelOption.cListOptionControl1.chkbAddInfo_DataInfo.Checked = true;
            }

            #endregion Excel出力に比較情報を追加する
            #region Excel出力にタイトルを追加する

            if (iAddInfo_Title == CHECKED)
            {
                ucExportListExcelOption.cListOptionControl1.chkbAddInfo_Title.Checked = true;
            }

            #endregion Excel出力にタイトルを追加する

            #region Excel出力に単位を追加する

            if (iAddInfo_Unit == CHECKED)
            {
                ucExportListExcelOption.cListOptionControl1.chkbAddInfo_Unit.Checked = true;
            }

            #endregion Excel出力に単位を追加する

        }
       
        #endregion
        #region "ダイアログボタンイベント"

        /// <summary>
        /// OKボタンイベントの処理をします。
        /// </summary>
        /// <param name="sender">The Source of the event</param>
        /// <param name="e">A System.EventsArgs that contains the event data.</param>
        /// <remarks></remarks>
        /// 

        private void btnOK_Click(System.Object sender,
        System.EventArgs e)
        {
            // SCLog編集
            CClientLogInfo cInfo = new CClientLogInfo();
            // The record starts as a failed write and becomes a success only on the success
            // branch, so every other exit logs a failure.
            cInfo.FileAccessLogCategory = CLogInfo.EFileAccessLogCategory.LIST;
            cInfo.OperationType = SCLog.EOperationType.OPETYPE_WRITE;
            cInfo.OperationResult = SCLog.EOperationResult.OPERESULT_FAILED;
            // The path is captured before any check, so an empty or rejected path still appears in
            // the log.
            cInfo.SupplementInfo = string.Format("出力ファイル：{0}", sfcPathExcel.FilePathText);

            // The checks run inside the try, so an exception from path handling reaches the catch
            // blocks and the log is still written in finally.
            try
            {
                #region "フォーム入力チェック"

                //NULLまたはディレクトリ名がなければ
                if (string.IsNullOrEmpty(sfcPathExcel.FilePathText) || string.Empty == Path.GetDirectoryName((sfcPathExcel.FilePathText)))
                {
                    // Rejects an empty path and a bare file name with no folder. For example, for
                    // "list.xlsx" Path.GetDirectoryName returns an empty string, so this warning
                    // appears and DialogResult.None keeps the dialog open.
                    SCMessageBoxWrapper.ShowMsgBoxWarning("出力するファイルのパスを指定してください。", Text);
                    // 注意(警告)メッセージボックスを表示
                    //ダイアログを閉じない・・
                    DialogResult = DialogResult.None;
                    return;
                }

                #region Excelリストファイル出力形式

                // A new manager is built on every click, so no option carries over from an earlier
                // cancelled or rejected attempt.
                CListOutputMngr cListOutputMngr = new CListOutputMngr();

                // The panel index is cast directly to EExportExcelKind, so the panel's numbering
                // must match the enum's values.
                cListOutputMngr.ExportExcelKind = (SCOutputCommon.EExportExcelKind)ucExportListExcelOption.opnlExportKind.Value;


                //Excelテンプレートを用意する オプション
                if (cListOutputMngr.ExportExcelKind == SCOutputCommon.EExportExcelKind.TEMPLATE)
                {
                    // The template must be a full path to an existing file. An empty path, a bare
                    // name or a missing file shows the warning and keeps the dialog open.
                    cListOutputMngr.ExcelTemplatePath = ucExportListExcelOption.sfcPathExcelTemplate.FilePathText;

                    //NULLまたはディレクトリ名がなければ
                    if (string.IsNullOrEmpty(cListOutputMngr.ExcelTemplatePath) || (string.Empty == Path.GetDirectoryName(cListOutputMngr.ExcelTemplatePath)) || !File.Exists(cListOutputMngr.ExcelTemplatePath))
                    {
                        SCMessageBoxWrapper.ShowMsgBoxWarning("指定されたExcelテンプレートファイルが見つかりません。\r\n" + "ファイル名とその保管場所を確認してください。", Text);
                        // 注意(警告)メッセージボックスを表示
                        //ダイアログを閉じない・・
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
                #endregion Excelリストファイル出力形式
                #region 出力する文字セル
                // The start cell is passed as typed; any checking is left to CListOutputMngr.
                cListOutputMngr.StartCell = ucExportListExcelOption.txtStartCell.Text;

                #endregion 出力する文字セル

                #region 重複しないデータのみ出力する

                // The duplicate-exclusion checkbox maps straight onto OmitRepetition. The hidden
                // double-quotation option is not passed to the manager here.
                cListOutputMngr.OmitRepetition = ucExportListExcelOption.chkbExcludeSameData.Checked;

                #endregion 重複しないデータのみ出力する

                #region Excel出力のオプションチェックボックス

                // These three flags follow the dialog's checkboxes directly.
                cListOutputMngr.AddTitleVisible = ucExportListExcelOption.cListOptionControl1.chkbAddInfo_Title.Checked;
                cListOutputMngr.AddDataInfoVisible = ucExportListExcelOption.cListOptionControl1.chkbAddInfo_DataInfo.Checked;
                cListOutputMngr.AddUnitVisible = ucExportListExcelOption.cListOptionControl1.chkbAddInfo_Unit.Checked;
                int value;

                // Each cooperation flag comes only from the default registry values and not from
                // any control. It is set only when the getter returns true and the value is 1;
                // otherwise the manager keeps its own initial value.
                if (m_cRegInf.GetDefaultExcelListOptionCooperationMode(out value) && CHECKED == value)
                {
                    cListOutputMngr.ViewModeVisible = true;
                }
                if (m_cRegInf.GetDefaultExcelListOptionCooperationKeyCount(out value) && CHECKED == value)
                {
                    cListOutputMngr.SumKeyCountVisible = true;
                }
                if (m_cRegInf.GetDefaultExcelListOptionCooperationKeyPos(out value) && CHECKED == value)
                {
                    
                    cListOutputMngr.SumKeyPositionVisible = true;
                }

                if (m_cRegInf.GetDefaultExcelListOptionCooperationTitle(out value) && CHECKED == value)
                {
                    cListOutputMngr.ViewTitleVisible = true;
                }
                if (m_cRegInf.GetDefaultExcelListOptionCooperationDataInfo(out value) && CHECKED == value)
                {
                    cListOutputMngr.TargetDataVisible = true;
                }

                #endregion Excel出力のオプションチェックボックス

                // The export runs with a progress dialog owned by this form.
                cListOutputMngr.ShowProgressDialog = true;

                #endregion "フォーム入力チェック"

                #region "出力処理"

                // The form is disabled while OutPutToExcel runs, so OK can't be clicked again
                // during the export.
                cListOutputMngr.OwnerForm = this;
                this.Enabled = false;

                //出力ダイアログ
                SCOutputCommon.ERet cRet = cListOutputMngr.OutPutToExcel(sfcPathExcel.FilePathText);

                // The form is enabled again before the result is handled, so message boxes and the
                // close work normally. The finally block enables it again to cover exceptions.
                this.Enabled = true;
                // Turning TopMost on and straight off brings this form back to the front after the
                // export, before any message box appears.
                TopMost = true;
                TopMost = false;
                if ((cRet == SCOutputCommon.ERet.ERR_NONE|| (cRet == SCOutputCommon.ERet.ERR_NONE))
                    )
                {
                    #region 出力ファイルを即時オープン
                    // The prompt appears before DialogResult is set, so the form stays open behind
                    // it.
                    if(DialogResult.Yes== MessageBox.Show(STR_OUTPUT_MESSAGE, STR_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                    {
                        Process.Start(sfcPathExcel.FilePathText);
                    }
                    #endregion
                    // This is the only place the log record becomes a success.
                    cInfo.OperationResult = SCLog.EOperationResult.OPERESULT_SUCCESS;
                    DialogResult = DialogResult.OK;
                    // User settings are written only after a successful export and only in
                    // user-setting mode. A failed, cancelled or over-limit export leaves the
                    // stored settings unchanged.
                    if (m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE)
                    {
                        SaveData_Excel_List();
                    }
                }
                else if ((cRet == SCOutputCommon.ERet.ERR_OVER_LIMIT))
                {
                    // The dialog then closes with DialogResult.Yes. Settings are not saved and the
                    // log stays failed.
                    MessageBox.Show("表のサイズがEXCELの上限を超えました。", STR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //成功返す
                    DialogResult = DialogResult.Yes;

                    
                  
                }
                else if (cRet == SCOutputCommon.ERet.ERR_CANCEL)
                {
                    //キャンセルして終了
                    //ダイアログを閉じない・・
                    DialogResult = DialogResult.None;
                }
                else
                {
                    
                    // The dialog closes after the error is shown. The log stays Fail.
                    SCMessageBoxWrapper.ShowMsgBoxError(string.Format("システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", cRet.ToString()), Text);
                    // This is the same OK result as on success, so only the log record shows the
                    // failure.
                    DialogResult = DialogResult.OK;
                }
                #endregion "出力処理"

                // Every path through the try returns, so finally always runs last and sends the
                // log.
                return;
            }
            catch (OutOfMemoryException ex)
            {
                // TopMost is toggled as on the normal path, so the error box is not hidden behind
                // other windows.
                TopMost = true;
                TopMost = false;

                SCMessageBoxWrapper.ShowMsgBoxError("プログラムの実行を続行するための十分なメモリがありませんでした。", Text);


                // An out-of-memory failure closes the dialog instead of offering a retry.
                DialogResult = DialogResult.OK;

                // This replaces the supplement text, so the logged record holds only the exception
                // message and not the output path.
                cInfo.SupplementInfo = ex.Message;
                return;
            }
            catch (Exception ex)
            {
                TopMost = true;
                TopMost = false;

                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", ex.Message), Text);




                // Any other exception keeps the dialog open so the user can change the input and
                // try again.
                DialogResult = DialogResult.None;

                // Here the message is appended after the output path, so the log keeps both.
                cInfo.SupplementInfo += "\r\n" + ex.Message;
                return;
            }
            finally
            {
                // Runs after every return above. It enables the form again even when OutPutToExcel
                // throws, and sends exactly one log record per click.
                this.Enabled = true;
                //ログを編集
                m_iActionFrm.OutPutClientLog(cInfo);
            }

        }
        #endregion
        #region "フォームイベント"

        /// <summary>
        /// 既定のデータ値入力ダイアログ起動イベント
        /// </summary>
        /// <param name="sender">The Source of the event</param>
        /// <param name="e">A System.EventsArgs that contains the event data.</param>
        /// <remarks></remarks>
        private void CExportListExcelDlg_Load(object sender, System.EventArgs e)
        {
            // The mode fixed in the constructor decides which reader runs. Either reader only
            // checks boxes, so the controls' initial unchecked state is the baseline.
            if (m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE)
            {
                ReadUserData_Excel_List();
            }
            else
            {
                ReadDefData_Excel_List();

            }
            // The checkbox is hidden after loading, so its stored value is still applied and saved
            // even though the user can't change it.
            ucExportListExcelOption.chkbDoubleQuotation.Visible = false;
        }

        /// <summary>
        /// ヘルプボタンが押された場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CExportListExcelDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //上位のヘルプ画面を表示
            SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, 345);
        }
        #endregion

        #region インスタンス初期化・解放処理

        /// <summary>
        /// クリーンアップ処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose and only if it was
            // created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region TOPFormDesigner generated

        /// <summary>
        /// Has no DialogResult of its own; btnOK_Click decides the form's result. The form's
        /// AcceptButton also triggers it on Enter.
        /// </summary>
        internal System.Windows.Forms.Button btnOK;
        /// <summary>
        /// Closes the dialog through its Cancel DialogResult with no handler, so nothing is
        /// exported, saved or logged. Esc also triggers it as the form's CancelButton.
        /// </summary>
        internal System.Windows.Forms.Button btnCancel;
        internal CSelectFileControl sfcPathExcel;
        /// <summary>
        /// Holds every export option control that the reading, saving and OK methods access through
        /// its members.
        /// </summary>
        internal CExportListExcelOptionControl ucExportListExcelOption;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタを使用して変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ucExportListExcelOption = new DRAVAVEX.DorriNia.CExportListExcelOptionControl();
            this.sfcPathExcel = new DRAVAVEX.DorriNia.CSelectFileControl();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(202, 325);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(294, 326);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ucExportListExcelOption
            // 
            this.ucExportListExcelOption.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucExportListExcelOption.Location = new System.Drawing.Point(8, 55);
            this.ucExportListExcelOption.Name = "ucExportListExcelOption";
            this.ucExportListExcelOption.Size = new System.Drawing.Size(370, 267);
            this.ucExportListExcelOption.TabIndex = 1;
            // 
            // sfcPathExcel
            // 
            this.sfcPathExcel.FilePathText = "";
            this.sfcPathExcel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sfcPathExcel.FunKind = DRAVAVEX.DorriNia.CSelectFileControl.EFunKind.OUTPUT_EXCEL;
            this.sfcPathExcel.Location = new System.Drawing.Point(8, 8);
            this.sfcPathExcel.Name = "sfcPathExcel";
            this.sfcPathExcel.OpenDialogMode = DRAVAVEX.DorriNia.CSelectFileControl.EOpenDialogMode.SAVE;
            this.sfcPathExcel.Size = new System.Drawing.Size(374, 49);
            this.sfcPathExcel.TabIndex = 0;
            // 
            // CExportListExcelDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(389, 360);
            this.Controls.Add(this.ucExportListExcelOption);
            this.Controls.Add(this.sfcPathExcel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CExportListExcelDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Excelファイル出力";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CExportListExcelDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CExportListExcelDlg_Load);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
