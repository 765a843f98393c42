/*
 * Shows a modal dialog that collects an output path and options for writing the cross-tabulation
 * view to a CSV or tab-separated text file, runs the export through CCrossOutputMngr, and records
 * each attempt in the client log. The constructor reads a registry flag once and fixes
 * m_eUserSaveFlag, which decides two things: whether Load fills the controls from the per-user
 * settings or from the defaults, and whether a successful OK writes the current options back as
 * per-user settings. InitControl runs in the constructor, before Load, so the hierarchy limits and
 * any forced whole-table mode are in place before either reader touches them. btnOK_Click
 * validates the path and extension, copies the check box states and the registry's cooperation
 * flags into the manager, then chooses whole-table or layered output.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// テキストファイル出力(クロス集計用)ダイアログ
    /// </summary>
    public class CExportCrossTextDlg : System.Windows.Forms.Form
    {
        private const string TITLE_FORM = "テキストファイル出力";
        /// <summary>
        /// Option codes stored in and read from the registry, 0 for off and 1 for on. The readers
        /// and btnOK_Click test only for CHECKED, so any stored value other than 1 leaves an option
        /// off; the constructor instead tests for NOT_CHECKED, so there any value other than 0
        /// selects the defaults.
        /// </summary>
        private const int NOT_CHECKED = 0;
        private const int CHECKED = 1;

        private const string STR_CAPTION = "テキストファイル出力";
        private const string STR_OUTPUT_MESSAGE = "テキストファイル出力が正常に終了しました。\r\n出力したファイルを開きますか？";
        /// <summary>
        /// Registry access shared by every method; it must be assigned before InitControl runs,
        /// because that method reads the private folder through it.
        /// </summary>
        private CRegistryParameterInf m_cRegInf;
        /// <summary>
        /// Set once in the constructor: SAVE when the use-default flag is 0, otherwise NONE. SAVE
        /// makes Load read the per-user settings and a successful export save them; NONE makes Load
        /// read the defaults, and nothing is saved.
        /// </summary>
        private SCOutputCommon.EExportSaveUserSetting m_eUserSaveFlag;

        /// <summary>ログの格納領域を提供する、アクションフォームのインターフェース</summary>
        private IActionFrm m_iActionFrm;
        #region コントロール
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Holds the output path; its FilePathText is read again at each step of btnOK_Click, for
        /// logging, validation, the extension, the output and opening the file.
        /// </summary>
        private CSelectFileControl sfcPathText;
        /// <summary>
        /// Nested option control whose check boxes and hierarchy settings are read and set directly
        /// through its members.
        /// </summary>
        private CExportCrossTextOptionControl etocOptions;
        #endregion

        /// <summary>
        /// 連続して表示されたデータごと出力するか
        /// </summary>
        public bool ContinuousDisplayData
        {
            // Reads the live check box, so the value reflects whatever the user left selected,
            // including after the dialog has closed.
            get { return etocOptions.chkbContinuousDisplayData.Checked; }
        }
        /// <summary>
        /// ダブルコーテーションで囲むか
        /// </summary>
        public bool Enclose
        {
            get { return etocOptions.chkbDoubleQuotation.Checked; }
        }

        /// <summary>
        /// CExportCrossTextDlgクラスのコンストラクタ
        /// </summary>
        /// <param name="cRegParamInf" type="DRAVAVEX.DorriNia.CRegistryParameterInf">登録情報クラスのオブジェクト</param>
        /// <param name="iActionFrm" type="DRAVAVEX.DorriNia.IActionFrm">ログの格納領域を提供する、アクションフォームのインターフェース</param>
        public CExportCrossTextDlg(CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm)
        {
            // The controls must exist before InitControl and the registry reads below set them.
            InitializeComponent();

            this.m_cRegInf = cRegParamInf;

            //規定値保存状態取得
            int iFlag;
            // The Boolean result of this read is not checked; only the value written to iFlag
            // decides the mode.
            m_cRegInf.GetDefaultTextCrossUseDefault(out iFlag);
            if (iFlag == NOT_CHECKED)
            {
                m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
            else 
            {
                m_eUserSaveFlag = SCOutputCommon.EExportSaveUserSetting.NONE;
            }
            //コントロールの初期化
            this.InitControl();

            //ログの格納領域を提供する、アクションフォームのインターフェース
            this.m_iActionFrm = iActionFrm;
        }

        /// <summary>
        /// ロード時
        /// </summary>
        private void CExportCrossTextDlg_Load(object sender, System.EventArgs e)
        {
            //規定値保存が有効になっていない場合
            if (this.m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE)
            {
                //個別テキスト取得
                this.ReadUserData_Text_Cross();
            }
            else
            {
                //規定値テキスト取得
                this.ReadDefData_Text_Cross();
            }
        }

        /// <summary>
        /// OKボタン押下時
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The log is built before the try and starts as FAILED, so each early return,
            // cancellation, error or exception is recorded as a failure by the finally block; only
            // the success branch changes it.
            var log = new CClientLogInfo();
            log.FileAccessLogCategory = CLogInfo.EFileAccessLogCategory.CROSS;
            log.OperationType = SCLog.EOperationType.OPETYPE_WRITE;
            log.OperationResult = SCLog.EOperationResult.OPERESULT_FAILED;
            // The path is captured as typed, before validation, so even an empty or rejected path
            // appears in the log.
            log.SupplementInfo = string.Format("出力ファイル：{0}", this.sfcPathText.FilePathText);

            try
            {
                //バリデートチェック
                //コントロールの整合性チェック
                if (string.IsNullOrEmpty(this.sfcPathText.FilePathText) || string.Empty == System.IO.Path.GetDirectoryName(this.sfcPathText.FilePathText))
                {
                    // GetDirectoryName returns an empty string for a bare name with no folder, so
                    // for example "result.csv" is rejected here along with an empty path, while
                    // "C:\work\result.csv" passes.
                    SCMessageBoxWrapper.ShowMsgBoxWarning("出力するファイルのパスを指定してください。", this.Text);
                    // The dialog stays open so the user can correct the path: only the output
                    // closes it (btnOK has no DialogResult of its own: Mono closes a dialog once a button set OK).
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

                // When expanded display is unavailable, InitControl has already forced this kind
                // to BELONGTO_TOTAL_TABLE, so the layered branch below cannot be taken.
                CHierarkySettingControl.EExportHierarkyKind eKind = etocOptions.HierarkySettingControl.ExportHierarkyKind;

                //出力するファイルの作成処理
                CCrossOutputMngr cOutputMngr = new CCrossOutputMngr();
                // Only these five values come from the form; the layer and name flags below come
                // from the registry defaults in both modes.
                cOutputMngr.Continuation = etocOptions.chkbContinuousDisplayData.Checked;       //連続して表示されたデータ
                cOutputMngr.Enclose = etocOptions.chkbDoubleQuotation.Checked;  //ダブルコーテーションで囲む
                cOutputMngr.AddTitleVisible = etocOptions.CrossOptionControl.chkbAddInfo_Title.Checked;//付加情報(タイトル情報)
                cOutputMngr.AddDataInfoVisible = etocOptions.CrossOptionControl.chkbAddInfo_DataInfo.Checked;     //付加情報(データ情報)
                cOutputMngr.AddUnitVisible = etocOptions.CrossOptionControl.chkbAddInfo_Unit.Checked;    //付加情報(単位情報)
                int iVal = 0;
                // Each cooperation flag is applied only when its read succeeds and yields CHECKED;
                // otherwise the manager property is not touched and keeps whatever value
                // CCrossOutputMngr starts with. The same iVal is reused for every read.
                if (m_cRegInf.GetDefaultTextCrossOptionCooperationRowCount(out iVal))
                {
                    if (CHECKED == iVal)
                    {
                        cOutputMngr.RowLayerVisible = true;
                    }
                }
                if (m_cRegInf.GetDefaultTextCrossOptionCooperationColCount(out iVal))
                {
                    if (CHECKED == iVal)
                    {
                        cOutputMngr.ColumnLayerVisible = true;
                    }
                }
                if (m_cRegInf.GetDefaultTextCrossOptionCooperationRowName(out iVal))
                {
                    if (CHECKED == iVal)
                    {
                        cOutputMngr.RowItemNameVisible = true;
                    }
                }
                if (m_cRegInf.GetDefaultTextCrossOptionOptionCooperationColName(out iVal))
                {
                    if (CHECKED == iVal)
                    {
                        cOutputMngr.ColumnItemNameVisible = true;
                    }
                }
                if (m_cRegInf.GetDefaultTextCrossOptionCooperationTitle(out iVal))
                {
                    if (CHECKED == iVal)
                    {
                        cOutputMngr.ViewTitleVisible = true;
                    }
                }
                if (m_cRegInf.GetDefaultTextCrossOptionCooperationDataInfo(out iVal))
                {
                    if (CHECKED == iVal)
                    {
                        cOutputMngr.TargetDataVisible = true;
                    }
                }

                // The extension alone chooses the format and is compared after ToLower, so
                // "DATA.TXT" gives TEXT and "data.Csv" gives CSV; any other extension, including
                // none at all, shows a warning and keeps the dialog open.
                SCOutputCommon.EFormat eFormat = SCOutputCommon.EFormat.CSV;
                //ファイルの拡張子をもとに出力形式を決める
                System.String fileExt = System.IO.Path.GetExtension(this.sfcPathText.FilePathText).ToLower();
                if (".csv" == fileExt)
                {
                    eFormat = SCOutputCommon.EFormat.CSV;
                }
                else if (".txt" == fileExt)
                {
                    eFormat = SCOutputCommon.EFormat.TEXT;
                }
                else
                {
                    SCMessageBoxWrapper.ShowMsgBoxWarning("出力するファイルと同じ拡張子を入力してください。", this.Text);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                cOutputMngr.Format = eFormat;
                cOutputMngr.ShowProgressDialog = true;  //進捗ダイアログを表示する
                // The form is disabled while the manager writes the file, with this form as owner
                // for its progress dialog, so OK cannot be pressed again mid-export; the finally
                // block re-enables it even when the output throws.
                this.Enabled = false;
                SCOutputCommon.ERet eRet = SCOutputCommon.ERet.ERR_NONE;
                cOutputMngr.OwnerForm = this;

                //階層設定ありの場合、その階層の出力、無しの場合は、全体データ出力
                if (eKind == CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE)
                {
                    // Whole-table mode passes only the path; the layered branch also passes the
                    // chosen row and column depth.
                    eRet = cOutputMngr.OutPutToFile(this.sfcPathText.FilePathText);
                }
                else
                {
                    // InitControl sets these limits to 1 through the hierarchy counts and starts
                    // them at the maximum, so unchanged values pass, for example, 3 and 2 when
                    // there are 3 row and 2 column levels.
                    uint uiRowLayer = (uint)this.etocOptions.HierarkySettingControl.Row;
                    uint uiColumnLayer = (uint)this.etocOptions.HierarkySettingControl.Col;
                    eRet = cOutputMngr.LayerOutPutToFile(this.sfcPathText.FilePathText, uiRowLayer, uiColumnLayer);
                }
                // Re-enabled before any message box below is shown; the finally block does the
                // same for the paths that skip this line.
                this.Enabled = true;
                this.TopMost = true;        //メッセージボックが隠れてしまうのを回避するために必要
                this.TopMost = false;       //メッセージボックが隠れてしまうのを回避するために必要
                //成功か一部データ出力不可
                if (eRet == SCOutputCommon.ERet.ERR_NONE || SCOutputCommon.ERet.ERR_NONE == eRet)
                {
                    // Yes passes the output path to Process.Start. This runs before the log is
                    // marked successful and before settings are saved, so if starting the file
                    // throws, the general catch logs a failure, keeps the dialog open and skips
                    // the save, although the file was already written.
                    if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(STR_OUTPUT_MESSAGE, STR_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                    {
                        //ファイルを開く
                        System.Diagnostics.Process.Start(this.sfcPathText.FilePathText);
                    }
                    log.OperationResult = SCLog.EOperationResult.OPERESULT_SUCCESS;
                    // OK closes the dialog; in SAVE mode the options are then stored as per-user
                    // settings, which happens only after a successful export.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    //規定値保存が有効になっていない場合
                    if (this.m_eUserSaveFlag == SCOutputCommon.EExportSaveUserSetting.SAVE)
                    {
                        //保存処理
                        this.SaveData_Text_Cross();
                    }
                }

                else if (eRet == SCOutputCommon.ERet.ERR_CANCEL)
                {
                    //ダイアログには万が一処理が早く負えた場合を考慮して、DialogResult.Noneを設定する
                    this.DialogResult = DialogResult.None;
                }
                else
                {
                    // The dialog closes after the error. The exception path below keeps it open
                    // instead.
                    SCMessageBoxWrapper.ShowMsgBoxError(string.Format("システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", eRet.ToString()), this.Text);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (OutOfMemoryException oev)
            {
                //デッドロック対策
                //他のスレッドが立ち上がっている状態で、メッセージボックスを使用するとデッドロックが発生。対策として、TopMostプロパティにtrueを設定してからメッセージボックスを表示して、falseを設定する。
                this.TopMost = true;
                this.TopMost = false;
                SCMessageBoxWrapper.ShowMsgBoxError("プログラムの実行を続行するための十分なメモリがありませんでした。", this.Text);
                // Memory exhaustion closes the dialog with OK, unlike the general exception below,
                // which keeps it open.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                // Replaces the logged path with the exception message, while the general catch
                // appends the message after the path.
                log.SupplementInfo = oev.Message;
            }
            catch (System.Exception _e)
            {
                //デッドロック対策
                //他のスレッドが立ち上がっている状態で、メッセージボックスを使用するとデッドロックが発生。対策として、TopMostプロパティにtrueを設定してからメッセージボックスを表示して、falseを設定する。
                this.TopMost = true;
                this.TopMost = false;
                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}", _e.Message), this.Text);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                log.SupplementInfo += "\r\n" + _e.Message;
            }
            finally
            {
                // Runs on every path, including the validation returns, so the form is not left
                // disabled and each OK press sends one log entry.
                this.Enabled = true;
                m_iActionFrm.OutPutClientLog(log);
            }
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitControl()
        {
            //ダイアログタイトルの設定
            this.Text = TITLE_FORM;

            //ファイル選択コントロール
            //保存ファイルダイアログの設定
            this.sfcPathText.FunKind = CSelectFileControl.EFunKind.OUTPUT_TEXT;
            // Switches the designer's OPEN mode to SAVE, so the picker asks for a file to write.
            this.sfcPathText.OpenDialogMode = CSelectFileControl.EOpenDialogMode.SAVE;
            //一時ディレクトリを取得します。
            string sPrivateFolderPath = "";
            // Starts the save dialog in the registry's private folder when it can be read,
            // otherwise with an empty initial directory.
            if (m_cRegInf.GetPrivateFolder(out sPrivateFolderPath))
            {
                this.sfcPathText.SaveFileDialog.InitialDirectory = sPrivateFolderPath;
            }
            else
            {
                this.sfcPathText.SaveFileDialog.InitialDirectory = "";
            }
            // The two filter entries match the two extensions that btnOK_Click accepts.
            this.sfcPathText.SaveFileDialog.Filter = "カンマ区切りテキストファイル(*.csv)|*.csv|タブ区切りテキストファイル(*.txt)|*.txt";
            this.sfcPathText.SaveFileDialog.FilterIndex = 0;

            //階層情報を取得して、コントロールに設定する。
            uint uiColCount = CImportHelper.CrossGetColumnHierarchyCount();
            uint uiRowCount = CImportHelper.CrossGetRowHierarchyCount();

            //最小・最大値設定、初期位置は最大の列、行階層を設定する。
            etocOptions.HierarkySettingControl.MinimumCol = new decimal(1);
            etocOptions.HierarkySettingControl.MinimumRow = new decimal(1);
            // Limits run from 1 to the current hierarchy depth, and the values start at the
            // deepest level, so by default layered output is requested at the deepest row and
            // column level.
            etocOptions.HierarkySettingControl.MaximumCol = new decimal(uiColCount);
            etocOptions.HierarkySettingControl.MaximumRow = new decimal(uiRowCount);
            etocOptions.HierarkySettingControl.Col = new decimal(uiColCount);
            etocOptions.HierarkySettingControl.Row = new decimal(uiRowCount);

            // When expanded display is not possible, the range is forced to the whole table and
            // the control is disabled; both Load readers check the same condition before restoring
            // NEW_SETTING, so a stored range cannot re-enable layered output.
            if (CImportHelper.hsmCrossIsEnableExpandShow())
            {
                etocOptions.HierarkySettingControl.Enabled = true;
            }
            else
            {
                this.etocOptions.HierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
                this.etocOptions.HierarkySettingControl.Enabled = false;
            }
        }

        /// <summary>
        /// UserConfigファイルに情報を登録
        /// </summary>
        private void SaveData_Text_Cross()
        {
            //データを取得して保存処理をする
            int iChecked = 0;
            // Only two range codes are stored: 0 for the whole table and 1 for any other kind,
            // which ReadUserData_Text_Cross restores as NEW_SETTING.
            int iRange = 0;
            int iInfo_Title = 0;
            int iInfo_DataInfo = 0;
            int iInfo_Unit = 0;
            // Each check box is stored as 1 or 0 by its own SetUser call, the same codes the
            // readers test for.
            int iQuoteFlag = NOT_CHECKED;

            //出力範囲
            if (etocOptions.HierarkySettingControl.ExportHierarkyKind == CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE)
            {
                iRange = NOT_CHECKED;
            }
            else
            {
                iRange = CHECKED;
            }
            //保存処理
            m_cRegInf.SetUserTextCrossRange(iRange);
            //連続表示される軸の同一項目セルを省略
            if (etocOptions.chkbContinuousDisplayData.Checked == false)
            {
                iChecked = NOT_CHECKED;
            }
            else
            {
                iChecked = CHECKED;
            }
            //保存処理
            m_cRegInf.SetUserTextCrossContinuousDisplayData(iChecked);

            //ダブルクォーテーションチェックボタン
            if (etocOptions.chkbDoubleQuotation.Checked == false)
            {
                iQuoteFlag = NOT_CHECKED;
            }
            else
            {
                iQuoteFlag = CHECKED;
            }
            //保存処理
            m_cRegInf.SetUserTextCrossDoubleQuotation(iQuoteFlag);

            //付加情報
            //表名
            if (etocOptions.CrossOptionControl.chkbAddInfo_Title.Checked == false)
            {
                iInfo_Title = NOT_CHECKED;
            }
            else
            {
                iInfo_Title = CHECKED;
            }
            //保存処理
            m_cRegInf.SetUserTextCrossOptionTitle(iInfo_Title);

            //データ条件情報
            if (etocOptions.CrossOptionControl.chkbAddInfo_DataInfo.Checked == false)
            {
                iInfo_DataInfo = NOT_CHECKED;
            }
            else
            {
                iInfo_DataInfo = CHECKED;
            }
            //保存処理
            m_cRegInf.SetUserTextCrossOptionDataInfo(iInfo_DataInfo);

            if (etocOptions.CrossOptionControl.chkbAddInfo_Title.Checked == false)
            {
                iInfo_Title = NOT_CHECKED;
            }
            else
            {
                iInfo_Title = CHECKED;
            }

            if (etocOptions.CrossOptionControl.chkbAddInfo_Unit.Checked == false)
            {
                iInfo_Unit = NOT_CHECKED;
            }
            else
            {
                iInfo_Unit = CHECKED;
            }
            //保存処理
            m_cRegInf.SetUserTextCrossOptionUnit(iInfo_Unit);
        }

        /// <summary>
        /// 規定値情報から値を取得して設定。
        /// </summary>
        private void ReadDefData_Text_Cross()
        {
            // Every local starts at NOT_CHECKED and each control is only ever set to true here, so
            // an option whose default is not 1 keeps the state the control had when Load ran.
            int iChecked = NOT_CHECKED;
            int iRange = NOT_CHECKED;

            int iInfo_DataInfo = NOT_CHECKED;
            int iInfo_Title = NOT_CHECKED;
            int iInfo_Unit = NOT_CHECKED;
            int iCooperationRowCount = NOT_CHECKED;
            int iCooperationColCount = NOT_CHECKED;
            int iCooperationRowName = NOT_CHECKED;
            int iCooperationColName = NOT_CHECKED;
            int iCooperationTitle = NOT_CHECKED;
            int iCooperationDataInfo = NOT_CHECKED;

            int iQuoteFlag = 0;

            //規定値_範囲
            m_cRegInf.GetDefaultTextCrossRange(out iRange);
            //規定値_連続表示セルの重複省略
            m_cRegInf.GetDefaultTextCrossContinuousDisplayData(out iChecked);

            //規定値_ダブルクォーテーション
            m_cRegInf.GetDefaultTextCrossDoubleQuotation(out iQuoteFlag);
            
            //タイトル情報
            m_cRegInf.GetDefaultTextCrossOptionTitle(out iInfo_Title);
            ////データ情報
            m_cRegInf.GetDefaultTextCrossOptionDataInfo(out iInfo_DataInfo);
            ////単位表示
            m_cRegInf.GetDefaultTextCrossOptionUnit(out iInfo_Unit);
            ////行階層連動
            m_cRegInf.GetDefaultTextCrossOptionCooperationRowCount(out iCooperationRowCount);
            ////列階層連動
            m_cRegInf.GetDefaultTextCrossOptionCooperationColCount(out iCooperationColCount);
            ////行名連動
            m_cRegInf.GetDefaultTextCrossOptionCooperationRowName(out iCooperationRowName);
            ////列名連動
            m_cRegInf.GetDefaultTextCrossOptionOptionCooperationColName(out iCooperationColName);
            ////タイトル名連動
            m_cRegInf.GetDefaultTextCrossOptionCooperationTitle(out iCooperationTitle);
            ////データ条件名連動
            m_cRegInf.GetDefaultTextCrossOptionCooperationDataInfo(out iCooperationDataInfo);

            int iFlag;
            m_cRegInf.GetDefaultTextCrossUseDefault(out iFlag);

            ////規定値_連続表示セルの重複省略
            if (CHECKED == iChecked)
            {
                etocOptions.chkbContinuousDisplayData.Checked = true;
            }
            //規定値_ダブルクォーテーション
            if (CHECKED == iQuoteFlag)
            {
                etocOptions.chkbDoubleQuotation.Checked = true;
            }
            //規定値_範囲
            if (CImportHelper.hsmCrossIsEnableExpandShow() )
            {
                // The default range is applied only when expanded display is available; otherwise
                // the whole-table setting from InitControl stays.
                if (CHECKED == iRange)
                {
                    etocOptions.HierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING;
                }
            }
            ////データ条件情報
            if (CHECKED == iInfo_DataInfo)
            {
                etocOptions.CrossOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
            ////クロス表名
            if (CHECKED == iInfo_Title)
            {
                etocOptions.CrossOptionControl.chkbAddInfo_Title.Checked = true;
            }
            ////単位情報
            if (CHECKED == iInfo_Unit)
            {
                etocOptions.CrossOptionControl.chkbAddInfo_Unit.Checked = true;
            }
        }

        /// <summary>
        /// UserConfigファイルからテキスト情報を取得
        /// </summary>
        public void ReadUserData_Text_Cross()
        {
            // Load calls this in per-user mode. It reads no cooperation flags, because btnOK_Click
            // always takes those from the defaults, and like the default reader it only sets
            // controls to true.
            int iContinuousDisplayData = NOT_CHECKED;
            int iInfo_DataInfo = NOT_CHECKED;
            int iInfo_Title = NOT_CHECKED;
            int iInfo_Unit = NOT_CHECKED;
            int iFlag = NOT_CHECKED;
            int iRange = NOT_CHECKED;

            //範囲
            this.m_cRegInf.GetUserTextCrossRange(out iRange);
            //連続表示データ
            m_cRegInf.GetUserTextCrossContinuousDisplayData(out iContinuousDisplayData);
            //データ条件情報
            m_cRegInf.GetUserTextCrossOptionDataInfo(out iInfo_DataInfo);
            //クロス表名
            m_cRegInf.GetUserTextCrossOptionTitle(out iInfo_Title);
            //単位情報
            m_cRegInf.GetUserTextCrossOptionUnit(out iInfo_Unit);
            //ダブルクォーテーション
            m_cRegInf.GetUserTextCrossDoubleQuotation(out iFlag);

            ////規定値_連続表示セルの重複省略
            if (iContinuousDisplayData == CHECKED)
            {
                etocOptions.chkbContinuousDisplayData.Checked = true;
            }
            //範囲
            if (CImportHelper.hsmCrossIsEnableExpandShow() && iRange == CHECKED)
            {
                // Both conditions must hold, so a stored 1 is ignored while expanded display is
                // unavailable.
                etocOptions.HierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING;
            }
            //規定値_ダブルクォーテーション
            if (iFlag == CHECKED)
            {
                etocOptions.chkbDoubleQuotation.Checked = true;
            }

            ////データ条件情報
            if (iInfo_DataInfo == CHECKED)
            {
                etocOptions.CrossOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }
            ////クロス表名
            if (iInfo_Title == CHECKED)
            {
                etocOptions.CrossOptionControl.chkbAddInfo_Title.Checked = true;
            }
            ////単位情報
            if (iInfo_Unit == CHECKED)
            {
                etocOptions.CrossOptionControl.chkbAddInfo_Unit.Checked = true;
            }
        }

        /// <summary>
        /// ヘルプボタンコールバック
        /// </summary>
        private void CExportCrossTextDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Area and element identifiers passed together to SCClientHelp.ShowHelp when the
            // title-bar help button is pressed.
            const int HELP_AREA_ID = 15;
            const int HELP_ELEMENT_ID = 387;

            // ヘルプの表示
            SCClientHelp.ShowHelp(HELP_AREA_ID, HELP_ELEMENT_ID);
        }
        /// <summary>
        /// 必要なコードは、IContainer コンポーネントを含みます。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where no component container was created;
            // base.Dispose then releases the form and its child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.etocOptions = new CExportCrossTextOptionControl();
            this.sfcPathText = new CSelectFileControl();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(173, 278);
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
            this.btnCancel.Location = new System.Drawing.Point(265, 279);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // etocOptions
            // 
            this.etocOptions.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.etocOptions.Location = new System.Drawing.Point(13, 55);
            this.etocOptions.Name = "etocOptions";
            this.etocOptions.Size = new System.Drawing.Size(338, 218);
            this.etocOptions.TabIndex = 1;
            // 
            // sfcPathText
            // 
            this.sfcPathText.FilePathText = "";
            this.sfcPathText.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sfcPathText.FunKind = CSelectFileControl.EFunKind.OUTPUT_TEXT;
            this.sfcPathText.Location = new System.Drawing.Point(8, 8);
            this.sfcPathText.Name = "sfcPathText";
            this.sfcPathText.OpenDialogMode = CSelectFileControl.EOpenDialogMode.OPEN;
            this.sfcPathText.Size = new System.Drawing.Size(350, 49);
            this.sfcPathText.TabIndex = 0;
            // 
            // CExportCrossTextDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 313);
            this.Controls.Add(this.etocOptions);
            this.Controls.Add(this.sfcPathText);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CExportCrossTextDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "テキストファイル出力";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CExportCrossTextDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CExportCrossTextDlg_Load);
            this.ResumeLayout(false);

        }

    }

}
