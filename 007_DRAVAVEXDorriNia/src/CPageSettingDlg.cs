/*
 * Shows a modal page-setup dialog that copies a CPrintSettingInfo into tabbed controls and, on OK,
 * writes the edited values back into that same object. The constructor runs InitControl to build
 * the choices and show either the cross or the list tab, takes the caller's object plus a
 * deep-copied snapshot, runs SetSettingData to load the controls, and selects the starting tab. OK
 * runs CheckSettingInfo, then writes the controls into a deep copy and tests that copy with
 * BlankCheck (margins against paper size) and ZoomCheck (fit-to-pages). Only when all three pass
 * does it write the controls into the caller's object and null the reference. Several list-tab
 * handlers, and CheckSettingInfo, write page-feed fields straight into the caller's object while
 * the dialog is open, so OnFormClosed puts those four fields back from the snapshot unless that
 * reference was nulled by a completed OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;


namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// CPageSettingDlg クラスの概要の説明です。
	/// </summary>
    public class CPageSettingDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Carries DialogResult.OK from the designer, so a click closes the dialog unless
        /// btnOK_Click resets DialogResult to None.
        /// </summary>
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private CSelOption selOption1;

        /// <summary>
        /// Starts as a fresh instance from this initializer and is replaced by the caller's object
        /// in the constructor; a completed OK sets it to null, which is the signal OnFormClosed
        /// uses to skip the restore.
        /// </summary>
        private CPrintSettingInfo m_PrintSettingInfo = new CPrintSettingInfo();
        // Copy of the caller's settings as passed in, used to put back handler writes when the
        // dialog closes without OK.
        private CPrintSettingInfo m_SavedPrintSettingInfo;
        /// <summary>
        /// The constructor casts the EPageKind argument to an int and uses it as this control's
        /// SelectedIndex, so the tab order added in InitializeComponent must match that enum's
        /// ordering.
        /// </summary>
        private CCustomTabControl tcPageSetting;
        private System.Windows.Forms.TabPage tpForm;
        private System.Windows.Forms.TabPage tpBlank;
        private System.Windows.Forms.TabPage tpTitle;
        private System.Windows.Forms.TabPage tpHeader;
        private System.Windows.Forms.TabPage tpFooter;
        private System.Windows.Forms.TabPage tpCross;
        private System.Windows.Forms.TabPage tpList;
        private CSelOption selOption2;
        private CSelOption cSelOption1;
        private CSelOption cSelOption2;
        private System.Windows.Forms.GroupBox gbZoom;
        private CSelOption cSelOption5;
        private CSelOption cSelOption6;
        /// <summary>
        /// Option value 0 selects the percentage mode and 1 the fit-to-pages mode;
        /// EnabledZoomSetting and GetSettingData both read this Value.
        /// </summary>
        private COptionPanel opnlZoom;
        private CSelOption opZoom2;
        private CSelOption opZoom1;
        /// <summary>
        /// Horizontal page count for the fit-to-pages mode; its Maximum is raised to int.MaxValue
        /// in InitControl.
        /// </summary>
        private CCustomNumericUpDown nudZoomWidth;
        /// <summary>
        /// Vertical page count for the fit-to-pages mode; GetSettingData stores it as SizeV.
        /// </summary>
        private CCustomNumericUpDown nudZoomHeight;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private CCustomNumericUpDown cCustomNumericUpDown4;
        private CCustomNumericUpDown cCustomNumericUpDown5;
        private CCustomNumericUpDown cCustomNumericUpDown6;
        private COptionPanel cOptionPanel2;
        private CSelOption cSelOption8;
        private CSelOption cSelOption7;
        private CSelOption cSelOption9;
        private CSelOption cSelOption10;
        private COptionPanel cOptionPanel3;
        private CSelOption cSelOption12;
        private CSelOption cSelOption11;
        private CSelOption cSelOption13;
        private CSelOption cSelOption14;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblZoomWidth;
        private System.Windows.Forms.Label lblZoomHeight;
        private System.Windows.Forms.Label lblTotalTablePosition;
        private System.Windows.Forms.CheckBox chkboxHorizontal;
        private System.Windows.Forms.CheckBox chkboxVertical;
        private System.Windows.Forms.FontDialog FontDialog;
        private System.Windows.Forms.Panel panelFormDirection;
        private System.Windows.Forms.PictureBox picboxFormDirection;
        private System.Windows.Forms.ComboBox cboxFormDirection;
        private System.Windows.Forms.Label labelFormDirection;
        private System.Windows.Forms.Label lblZoomPercent;
        /// <summary>
        /// Limited to 25..400 by InitControl; ZoomCheck overwrites it with the zoom returned by the
        /// drawing manager.
        /// </summary>
        private CCustomNumericUpDown nudZoomPercent;
        private System.Windows.Forms.Panel panelPrintDirection;
        private System.Windows.Forms.PictureBox picboxPrintDirection;
        private System.Windows.Forms.ComboBox cboxPrintDirection;
        private System.Windows.Forms.Label labelPrintDirection;
        private System.Windows.Forms.Panel pnlBlankBottom;
        private System.Windows.Forms.Label lblBlankBottom2;
        private System.Windows.Forms.Label lblBlankBottom1;
        private CCustomNumericUpDown nudBlankBottom;
        private System.Windows.Forms.Panel pnlBlankRight;
        private System.Windows.Forms.Panel pnlBlankTop;
        private System.Windows.Forms.Label lblBlankTop2;
        private System.Windows.Forms.Label lblBlankTop1;
        private CCustomNumericUpDown nudBlankTop;
        private System.Windows.Forms.Panel pnlBlankLeft;
        private System.Windows.Forms.Label lblBlankLeft2;
        private System.Windows.Forms.Label lblBlankLeft1;
        private CCustomNumericUpDown nudBlankLeft;
        private System.Windows.Forms.Label lblBlankRight2;
        private System.Windows.Forms.Label lblBlankRight1;
        private CCustomNumericUpDown nudBlankRight;
        private System.Windows.Forms.Panel pnlTitleHeight;
        private System.Windows.Forms.Label lblTitleHeight2;
        private System.Windows.Forms.Label lblTitleHeight1;
        private CCustomNumericUpDown nudTitleHeight;
        private System.Windows.Forms.Panel pnlFooterHeight;
        private System.Windows.Forms.Label lblFooterHeight1;
        private CCustomNumericUpDown nudFooterHeight;
        private System.Windows.Forms.Label lblFooterHeight2;
        private System.Windows.Forms.CheckBox chkboxFirstPageStartPosition;
        private CSelOption cSelOption3;
        private CSelOption cSelOption4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CSelOption cSelOption15;
        private CSelOption cSelOption16;
        private System.Windows.Forms.Label label1;
        private CTitleControl tcTitle;
        private CTitleControl tcSubTitle;
        private CHeaderSettingPanalControl hspcHeader;
        private CHeaderSettingPanalControl hspcFooter;
        private CSelOption cSelOption17;
        private CSelOption cSelOption18;
        private CSelOption cSelOption19;
        private CSelOption cSelOption20;
        private CSelOption cSelOption21;
        private CSelOption cSelOption22;
        private System.Windows.Forms.Label lblFixRowColumn_Cross;
        private COptionPanel opnlFixRowColumn_Cross;
        private CSelOption soFixRowColumn2_Cross;
        private CSelOption soFixRowColumn1_Cross;
        private COptionPanel opnlFixColColumn_Cross;
        private CSelOption soFixColColumn2_Cross;
        private CSelOption soFixColColumn1_Cross;
        private System.Windows.Forms.Label lblFixColColumn_Cross;
        private COptionPanel opnlExportChart_Cross;
        private CSelOption soExportChart2_Cross;
        private CSelOption soExportChart1_Cross;
        private System.Windows.Forms.Label lblExportChart_Cross;
        private CSelOption soExportChart3_Cross;
        private System.Windows.Forms.Label lblExportChart_List;
        private COptionPanel opnlExportChart_List;
        private CSelOption soExportChart3_List;
        private CSelOption soExportChart2_List;
        private CSelOption soExportChart1_List;
        private System.Windows.Forms.Label lblFeedPageColumnKind;
        private COptionPanel opnlFeedPageColumnKind;
        private CSelOption soFeedPageColumnKind2;
        private CSelOption soFeedPageColumnKind1;
        private CSelOption cSelOption25;
        private System.Windows.Forms.Label lblOmitRepeatedDataListKind;
        private COptionPanel opnlOmitRepeatedDataListKind;
        private CSelOption soOmitRepeatedDataListKind2;
        private CSelOption soOmitRepeatedDataListKind1;
        private CSelOption cSelOption26;
        private CSelOption soOmitRepeatedDataListKind3;
        private COptionPanel opnlFeedPageGroupKind;
        private CSelOption soFeedPageGroupKind2;
        private CSelOption soFeedPageGroupKind1;
        private System.Windows.Forms.Label lblFeedPageGroupKind;
        private System.Windows.Forms.ComboBox cboxFeedPageGroupKind;
        private System.Windows.Forms.ComboBox cboxFeedPageColumnKind;
        private System.Windows.Forms.Label lblColoringTotalCol_Cross;
        private System.Windows.Forms.Label lblColoringTotalRow_Cross;
        private COptionPanel opnlColoringTotalCol_Cross;
        private CSelOption soColoringTotalCol2_Cross;
        private CSelOption soColoringTotalCol1_Cross;
        private COptionPanel opnlColoringTotalRow_Cross;
        private CSelOption soColoringTotalRow2_Cross;
        private CSelOption soColoringTotalRow1_Cross;

        /// <summary>
        /// The steps must run in this order: InitControl fills combo items and sets tab visibility
        /// from the argument, the field is assigned next, and SetSettingData reads the field, so
        /// moving it before the assignment would load the controls from the blank initializer
        /// object.
        /// </summary>
        public CPageSettingDlg(SCPrintCommon.EPageKind eValue,
                               CPrintSettingInfo cPrintSettingInfo)
        {
            // デザイナ サポートに必要なメソッドです。
            InitializeComponent();

            // Sets the DPI scaling mode again after the designer code has run.
            InitForm();
            // Receives the argument directly because m_PrintSettingInfo still holds the
            // initializer object at this point; any panel handler fired here writes into that
            // object, not the caller's.
            InitControl(cPrintSettingInfo);
            // From here on, handler writes land on the caller's object itself, not on a copy.
            m_PrintSettingInfo = cPrintSettingInfo;
            // Snapshot taken before SetSettingData runs, so it holds the values as passed in;
            // OnFormClosed reads the four page-feed fields from it.
            m_SavedPrintSettingInfo = (CPrintSettingInfo)cPrintSettingInfo.DeepCopy();
            // 設定情報のセットをおこなう
            SetSettingData();

            //Tabの設定
            tcPageSetting.SelectedIndex = (int)eValue;
        }
        # region "OK、キャンセルボタンClickイベント"
        /// <summary>
        /// Control returns here before the form closes; every early return sets DialogResult to
        /// None, which cancels the close that btnOK's OK result would otherwise trigger.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Runs first because it only needs the list-tab controls; it also writes
            // FeedPageColumnKind and FeedPageGroupKind into the caller's object even when it
            // returns false.
            if (! CheckSettingInfo())
            {
                // DialogResult.None keeps the modal dialog open so the user can correct the input.
                DialogResult = DialogResult.None;	// 設定値にエラーがある時は閉じないで確認
                return;
            }

            // Validation works on a deep copy so a failed BlankCheck or ZoomCheck leaves the
            // caller's object without any values from GetSettingData.
            CPrintSettingInfo info = (CPrintSettingInfo)this.m_PrintSettingInfo.DeepCopy();
            // Fills the copy with every control value, including margins and the zoom mode that
            // the two checks below need.
            GetSettingData(info);

            // Shows its own message box on failure, so only the close is cancelled here.
            if (!BlankCheck(info))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.None;	// 設定値にエラーがある時は閉じないで確認
                return;
            }

            if (!ZoomCheck(info))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.None;	// 設定値にエラーがある時は閉じないで確認
                return;
            }

            // Reads the controls again rather than copying info, so any correction made by
            // ZoomCheck after info was filled is included.
            GetSettingData(m_PrintSettingInfo);
            // Nulling the reference tells OnFormClosed that OK finished, so the values just
            // written are not overwritten with the snapshot.
            m_PrintSettingInfo = null;
        }
        /// <summary>
        /// Also reached by pressing Escape, because the form's CancelButton is this button.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // btnCancel carries DialogResult.Cancel, so closing here ends ShowDialog with Cancel.
            // Handler writes made earlier are put back in OnFormClosed.
            Close();
        }

        /// <summary>
        /// Runs for every way the dialog closes, including the title bar, so the restore covers
        /// more than the Cancel button.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Unless OK completed, the list page-feed values written by the handlers are put
            // back to what the caller passed in.
            if ((m_PrintSettingInfo != null) && (m_SavedPrintSettingInfo != null))
            {
                // Only these four page-feed fields are restored: handlers and CheckSettingInfo can
                // write them while the dialog is open, while every other field reaches the
                // caller's object only through GetSettingData on a completed OK.
                m_PrintSettingInfo.FeedPageGroupKind = m_SavedPrintSettingInfo.FeedPageGroupKind;
                m_PrintSettingInfo.FeedPageGroupKindID = m_SavedPrintSettingInfo.FeedPageGroupKindID;
                m_PrintSettingInfo.FeedPageColumnKind = m_SavedPrintSettingInfo.FeedPageColumnKind;
                m_PrintSettingInfo.FeedPageColumnKindID = m_SavedPrintSettingInfo.FeedPageColumnKindID;
            }
            // Called after the restore so FormClosed subscribers see the restored values.
            base.OnFormClosed(e);
        }
        # endregion
 
        /// <summary>
        /// フォームの初期化処理
        /// </summary>
        #region "フォームの初期化処理"
        private void CPageSettingDlg_Load(object sender, System.EventArgs e)
        {
        }
        #endregion


        /// <summary>
        /// オプションClickイベント
        /// </summary>
        #region "オプションClickイベント"
        private void btnOption_Click(object sender, System.EventArgs e)
        {
            // The options dialog is shown modally and disposed by the using block; its result is
            // not read.
            using (CHeaderOptionDlg headerOptionDlg = new CHeaderOptionDlg())
            {
                headerOptionDlg.ShowDialog();
            }
        }
        #endregion


        /// <summary>
        /// 拡大・縮小率ValueChangedイベント
        /// </summary>
        #region "拡大・縮小率ValueChangedイベント"
        private void opnlZoom_ValueChanged(object sender, System.EventArgs e)
        {
            // Passes the panel's new value so the percent box and the page-count boxes swap their
            // enabled state.
            EnabledZoomSetting(this.opnlZoom.Value);
        }
        #endregion


        /// <summary>
        /// 縦横選択ValueChangedイベント
        /// </summary>
        #region "縦横選択ValueChangedイベント"
        private void cboxFormDirection_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Index 0 is the VERTICAL entry added first in InitControl; SetSettingData sets the
            // same image pair, since a programmatic SelectedIndex does not raise
            // SelectionChangeCommitted.
            if (0 == this.cboxFormDirection.SelectedIndex)
            {
                this.picboxFormDirection.Image = Properties.Resources.C97_16px;
            }
            else
            {
                this.picboxFormDirection.Image = Properties.Resources.C96_16px;
            }
        }
        #endregion


        /// <summary>
        /// 印刷順序ValueChangedイベント
        /// </summary>
        #region "印刷順序ValueChangedイベント"
        private void cboxPrintDirection_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Index 0 is the VERTICAL print-order entry; any other index gets the second icon,
            // matching SetSettingData.
            if (0 == this.cboxPrintDirection.SelectedIndex)
            {
                this.picboxPrintDirection.Image = Properties.Resources.C98_16px;
            }
            else
            {
                this.picboxPrintDirection.Image = Properties.Resources.C99_16px;
            }
        }
        #endregion


        //2008.11_ADD Start
        /// <summary>
        /// 　重複データしないなChanged
        /// </summary>
        #region "　重複データしないなChanged"
        private void opnlOmitRepeatedDataListKind_ValueChanged(object sender, System.EventArgs e)
        {
        }
        #endregion


        /// <summary>
        /// 集計ページ単位なChanged
        /// </summary>
        #region "集計ページ単位なChanged"
        private void opnlFeedPageColumnKind_ValueChanged(object sender, System.EventArgs e)
        {

            //集計項目単位で改ページするがしないだったらコンボボックスをディセーブルにする
            this.cboxFeedPageColumnKind.Enabled =
                (opnlFeedPageColumnKind.Value == (int)CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO)  //集計項目単位で改ページする
                    ? true
                    : false;

            // This writes straight to m_PrintSettingInfo on every change. Once the constructor has
            // run, that is the caller's object. If the dialog closes without OK, the value is put
            // back in OnFormClosed.
            m_PrintSettingInfo.FeedPageColumnKind = (CImportHelper.EFeedPageColumnKind)opnlFeedPageColumnKind.Value;
        }
        #endregion


        /// <summary>
        /// グループ項目をヘッダー出力Checked
        /// </summary>
        #region "グループ項目をヘッダー出力Checked"
        private void opnlFeedPageGroupKind_ValueChanged(object sender, System.EventArgs e)
        {

            //グループ項目をヘッダーにするがしないだったらコンボボックスをディセーブルにする
            this.cboxFeedPageGroupKind.Enabled =
                (opnlFeedPageGroupKind.Value == (int)CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO)  //グループ項目をヘッダーにする
                    ? true
                    : false;

            // Writes the caller's object on every change once the constructor has assigned the
            // field; OnFormClosed puts it back if OK does not complete.
            m_PrintSettingInfo.FeedPageGroupKind = (CImportHelper.EFeedPageGroupKind)opnlFeedPageGroupKind.Value;
        }
        #endregion

        //2008.11_ADD End

        //2009.01_ADD Start 42304 >>>
        /// <summary>
        /// グラフ出力ValueChangedイベント(リスト集計表)
        /// </summary>
        #region "グラフ出力ValueChangedイベント"
        private void opnlExportChart_List_ValueChanged(object sender, System.EventArgs e)
        {
        }
        #endregion
        //2009.01_ADD End <<<

        /// <summary>
        /// 繰り返しグループコンボボックス用の変更後イベント
        /// </summary>
        #region "繰り返しグループコンボボックス用の変更後イベント"
        private void cboxFeedPageGroupKind_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // イベントハンドラ
            // グループ項目コンボボックスでChageしたら・・・

            // IDを取得する
            m_PrintSettingInfo.FeedPageGroupKindID = SCPrintCommon.GetFeedPageColumnItemsID(cboxFeedPageGroupKind);
        }
        #endregion


        /// <summary>
        /// 改ページ項目コンボボックス用の変更後イベント
        /// </summary>
        #region "改ページ項目コンボボックス用の変更後イベント"
        private void cboxFeedPageColumnKind_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // イベントハンドラ
            // 改ページグループ項目コンボボックスでChageしたら・・・

            // IDを取得する
            m_PrintSettingInfo.FeedPageColumnKindID = SCPrintCommon.GetFeedPageColumnItemsID(cboxFeedPageColumnKind);
        }
        #endregion


        #region "ヘルプボタン"
        /// <summary>
        /// Maps the visible tab to a help context number; header and footer share one number.
        /// </summary>
        private void CPageSettingDlg_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Overwritten by every branch that reaches ShowHelp; the final else returns before it
            // is read.
            int helpIndex = 0;

            // Compares page objects by reference, so the result depends on which TabPage is
            // selected, not on its position.
            if (this.tpForm == this.tcPageSetting.SelectedTab)
            {
                helpIndex = 574;
            }
            else if (this.tpBlank == this.tcPageSetting.SelectedTab)
            {
                helpIndex = 575;
            }
            else if (this.tpHeader == this.tcPageSetting.SelectedTab)
            {
                helpIndex = 576;
            }
            else if (this.tpFooter == this.tcPageSetting.SelectedTab)
            {
                // Same context number as the header tab.
                helpIndex = 576;
            }
            else if (this.tpTitle == this.tcPageSetting.SelectedTab)
            {
                helpIndex = 577;
            }
            else if (this.tpCross == this.tcPageSetting.SelectedTab)
            {
                helpIndex = 396;
            }
            else if (this.tpList == this.tcPageSetting.SelectedTab)
            {
                helpIndex = 354;
            }
            else
            {
                // A selected tab matching none of the pages shows no help.
                return;
            }

            // Opens help by context id for the chosen page.
            SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, helpIndex);
        }
        #endregion //ヘルプボタン

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base call runs in
            // both cases.
            if (disposing)
            {
                // components is never assigned in this class, so this check keeps Dispose from
                // dereferencing null.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPageSettingDlg));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tcPageSetting = new DRAVAVEX.DorriNia.CCustomTabControl();
            this.tpForm = new System.Windows.Forms.TabPage();
            this.panelPrintDirection = new System.Windows.Forms.Panel();
            this.picboxPrintDirection = new System.Windows.Forms.PictureBox();
            this.cboxPrintDirection = new System.Windows.Forms.ComboBox();
            this.labelPrintDirection = new System.Windows.Forms.Label();
            this.panelFormDirection = new System.Windows.Forms.Panel();
            this.picboxFormDirection = new System.Windows.Forms.PictureBox();
            this.cboxFormDirection = new System.Windows.Forms.ComboBox();
            this.labelFormDirection = new System.Windows.Forms.Label();
            this.chkboxHorizontal = new System.Windows.Forms.CheckBox();
            this.chkboxVertical = new System.Windows.Forms.CheckBox();
            this.lblTotalTablePosition = new System.Windows.Forms.Label();
            this.gbZoom = new System.Windows.Forms.GroupBox();
            this.lblZoomWidth = new System.Windows.Forms.Label();
            this.lblZoomHeight = new System.Windows.Forms.Label();
            this.lblZoomPercent = new System.Windows.Forms.Label();
            this.nudZoomWidth = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.nudZoomHeight = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.nudZoomPercent = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.opnlZoom = new DRAVAVEX.DorriNia.COptionPanel();
            this.opZoom2 = new DRAVAVEX.DorriNia.CSelOption();
            this.opZoom1 = new DRAVAVEX.DorriNia.CSelOption();
            this.tpBlank = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlFooterHeight = new System.Windows.Forms.Panel();
            this.lblFooterHeight2 = new System.Windows.Forms.Label();
            this.lblFooterHeight1 = new System.Windows.Forms.Label();
            this.nudFooterHeight = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.pnlTitleHeight = new System.Windows.Forms.Panel();
            this.lblTitleHeight2 = new System.Windows.Forms.Label();
            this.lblTitleHeight1 = new System.Windows.Forms.Label();
            this.nudTitleHeight = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.pnlBlankBottom = new System.Windows.Forms.Panel();
            this.lblBlankBottom2 = new System.Windows.Forms.Label();
            this.lblBlankBottom1 = new System.Windows.Forms.Label();
            this.nudBlankBottom = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.pnlBlankRight = new System.Windows.Forms.Panel();
            this.lblBlankRight2 = new System.Windows.Forms.Label();
            this.lblBlankRight1 = new System.Windows.Forms.Label();
            this.nudBlankRight = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.pnlBlankTop = new System.Windows.Forms.Panel();
            this.lblBlankTop2 = new System.Windows.Forms.Label();
            this.lblBlankTop1 = new System.Windows.Forms.Label();
            this.nudBlankTop = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.pnlBlankLeft = new System.Windows.Forms.Panel();
            this.lblBlankLeft2 = new System.Windows.Forms.Label();
            this.lblBlankLeft1 = new System.Windows.Forms.Label();
            this.nudBlankLeft = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.tpHeader = new System.Windows.Forms.TabPage();
            this.tpFooter = new System.Windows.Forms.TabPage();
            this.tpTitle = new System.Windows.Forms.TabPage();
            this.chkboxFirstPageStartPosition = new System.Windows.Forms.CheckBox();
            this.tpCross = new System.Windows.Forms.TabPage();
            this.opnlColoringTotalCol_Cross = new DRAVAVEX.DorriNia.COptionPanel();
            this.soColoringTotalCol2_Cross = new DRAVAVEX.DorriNia.CSelOption();
            this.soColoringTotalCol1_Cross = new DRAVAVEX.DorriNia.CSelOption();
            this.opnlColoringTotalRow_Cross = new DRAVAVEX.DorriNia.COptionPanel();
            this.soColoringTotalRow2_Cross = new DRAVAVEX.DorriNia.CSelOption();
            this.soColoringTotalRow1_Cross = new DRAVAVEX.DorriNia.CSelOption();
            this.lblColoringTotalCol_Cross = new System.Windows.Forms.Label();
            this.lblColoringTotalRow_Cross = new System.Windows.Forms.Label();
            this.opnlExportChart_Cross = new DRAVAVEX.DorriNia.COptionPanel();
            this.soExportChart3_Cross = new DRAVAVEX.DorriNia.CSelOption();
            this.soExportChart2_Cross = new DRAVAVEX.DorriNia.CSelOption();
            this.soExportChart1_Cross = new DRAVAVEX.DorriNia.CSelOption();
            this.lblExportChart_Cross = new System.Windows.Forms.Label();
            this.opnlFixColColumn_Cross = new DRAVAVEX.DorriNia.COptionPanel();
            this.soFixColColumn2_Cross = new DRAVAVEX.DorriNia.CSelOption();
            this.soFixColColumn1_Cross = new DRAVAVEX.DorriNia.CSelOption();
            this.lblFixColColumn_Cross = new System.Windows.Forms.Label();
            this.opnlFixRowColumn_Cross = new DRAVAVEX.DorriNia.COptionPanel();
            this.soFixRowColumn2_Cross = new DRAVAVEX.DorriNia.CSelOption();
            this.soFixRowColumn1_Cross = new DRAVAVEX.DorriNia.CSelOption();
            this.lblFixRowColumn_Cross = new System.Windows.Forms.Label();
            this.tpList = new System.Windows.Forms.TabPage();
            this.cboxFeedPageGroupKind = new System.Windows.Forms.ComboBox();
            this.cboxFeedPageColumnKind = new System.Windows.Forms.ComboBox();
            this.opnlFeedPageGroupKind = new DRAVAVEX.DorriNia.COptionPanel();
            this.soFeedPageGroupKind2 = new DRAVAVEX.DorriNia.CSelOption();
            this.soFeedPageGroupKind1 = new DRAVAVEX.DorriNia.CSelOption();
            this.lblFeedPageGroupKind = new System.Windows.Forms.Label();
            this.opnlOmitRepeatedDataListKind = new DRAVAVEX.DorriNia.COptionPanel();
            this.soOmitRepeatedDataListKind2 = new DRAVAVEX.DorriNia.CSelOption();
            this.soOmitRepeatedDataListKind1 = new DRAVAVEX.DorriNia.CSelOption();
            this.lblOmitRepeatedDataListKind = new System.Windows.Forms.Label();
            this.lblFeedPageColumnKind = new System.Windows.Forms.Label();
            this.opnlFeedPageColumnKind = new DRAVAVEX.DorriNia.COptionPanel();
            this.soFeedPageColumnKind2 = new DRAVAVEX.DorriNia.CSelOption();
            this.soFeedPageColumnKind1 = new DRAVAVEX.DorriNia.CSelOption();
            this.lblExportChart_List = new System.Windows.Forms.Label();
            this.opnlExportChart_List = new DRAVAVEX.DorriNia.COptionPanel();
            this.soExportChart3_List = new DRAVAVEX.DorriNia.CSelOption();
            this.soExportChart2_List = new DRAVAVEX.DorriNia.CSelOption();
            this.soExportChart1_List = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption1 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption2 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption5 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption6 = new DRAVAVEX.DorriNia.CSelOption();
            this.selOption1 = new DRAVAVEX.DorriNia.CSelOption();
            this.selOption2 = new DRAVAVEX.DorriNia.CSelOption();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cCustomNumericUpDown4 = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.cCustomNumericUpDown5 = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.cCustomNumericUpDown6 = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.cOptionPanel2 = new DRAVAVEX.DorriNia.COptionPanel();
            this.cSelOption8 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption7 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption9 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption10 = new DRAVAVEX.DorriNia.CSelOption();
            this.cOptionPanel3 = new DRAVAVEX.DorriNia.COptionPanel();
            this.cSelOption12 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption11 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption13 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption14 = new DRAVAVEX.DorriNia.CSelOption();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.FontDialog = new System.Windows.Forms.FontDialog();
            this.cSelOption3 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption4 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption15 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption16 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption17 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption18 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption19 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption20 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption21 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption22 = new DRAVAVEX.DorriNia.CSelOption();
            this.label1 = new System.Windows.Forms.Label();
            this.cSelOption25 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption26 = new DRAVAVEX.DorriNia.CSelOption();
            this.soOmitRepeatedDataListKind3 = new DRAVAVEX.DorriNia.CSelOption();
            this.hspcHeader = new DRAVAVEX.DorriNia.CHeaderSettingPanalControl();
            this.hspcFooter = new DRAVAVEX.DorriNia.CHeaderSettingPanalControl();
            this.tcSubTitle = new DRAVAVEX.DorriNia.CTitleControl();
            this.tcTitle = new DRAVAVEX.DorriNia.CTitleControl();
            this.tcPageSetting.SuspendLayout();
            this.tpForm.SuspendLayout();
            this.panelPrintDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrintDirection)).BeginInit();
            this.panelFormDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxFormDirection)).BeginInit();
            this.gbZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opnlZoom)).BeginInit();
            this.opnlZoom.SuspendLayout();
            this.tpBlank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlFooterHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFooterHeight)).BeginInit();
            this.pnlTitleHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTitleHeight)).BeginInit();
            this.pnlBlankBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlankBottom)).BeginInit();
            this.pnlBlankRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlankRight)).BeginInit();
            this.pnlBlankTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlankTop)).BeginInit();
            this.pnlBlankLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlankLeft)).BeginInit();
            this.tpHeader.SuspendLayout();
            this.tpFooter.SuspendLayout();
            this.tpTitle.SuspendLayout();
            this.tpCross.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlColoringTotalCol_Cross)).BeginInit();
            this.opnlColoringTotalCol_Cross.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlColoringTotalRow_Cross)).BeginInit();
            this.opnlColoringTotalRow_Cross.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportChart_Cross)).BeginInit();
            this.opnlExportChart_Cross.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlFixColColumn_Cross)).BeginInit();
            this.opnlFixColColumn_Cross.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlFixRowColumn_Cross)).BeginInit();
            this.opnlFixRowColumn_Cross.SuspendLayout();
            this.tpList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlFeedPageGroupKind)).BeginInit();
            this.opnlFeedPageGroupKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlOmitRepeatedDataListKind)).BeginInit();
            this.opnlOmitRepeatedDataListKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlFeedPageColumnKind)).BeginInit();
            this.opnlFeedPageColumnKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportChart_List)).BeginInit();
            this.opnlExportChart_List.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cCustomNumericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCustomNumericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCustomNumericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel2)).BeginInit();
            this.cOptionPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel3)).BeginInit();
            this.cOptionPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(527, 437);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(619, 438);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tcPageSetting
            // 
            this.tcPageSetting.Controls.Add(this.tpForm);
            this.tcPageSetting.Controls.Add(this.tpBlank);
            this.tcPageSetting.Controls.Add(this.tpHeader);
            this.tcPageSetting.Controls.Add(this.tpFooter);
            this.tcPageSetting.Controls.Add(this.tpTitle);
            this.tcPageSetting.Controls.Add(this.tpCross);
            this.tcPageSetting.Controls.Add(this.tpList);
            this.tcPageSetting.Location = new System.Drawing.Point(10, 10);
            this.tcPageSetting.Name = "tcPageSetting";
            this.tcPageSetting.SelectedIndex = 0;
            this.tcPageSetting.Size = new System.Drawing.Size(695, 415);
            this.tcPageSetting.TabIndex = 0;
            // 
            // tpForm
            // 
            this.tpForm.Controls.Add(this.panelPrintDirection);
            this.tpForm.Controls.Add(this.panelFormDirection);
            this.tpForm.Controls.Add(this.chkboxHorizontal);
            this.tpForm.Controls.Add(this.chkboxVertical);
            this.tpForm.Controls.Add(this.lblTotalTablePosition);
            this.tpForm.Controls.Add(this.gbZoom);
            this.tpForm.Location = new System.Drawing.Point(4, 24);
            this.tpForm.Name = "tpForm";
            this.tpForm.Padding = new System.Windows.Forms.Padding(3);
            this.tpForm.Size = new System.Drawing.Size(687, 387);
            this.tpForm.TabIndex = 0;
            this.tpForm.Text = "用紙";
            this.tpForm.UseVisualStyleBackColor = true;
            // 
            // panelPrintDirection
            // 
            this.panelPrintDirection.Controls.Add(this.picboxPrintDirection);
            this.panelPrintDirection.Controls.Add(this.cboxPrintDirection);
            this.panelPrintDirection.Controls.Add(this.labelPrintDirection);
            this.panelPrintDirection.Location = new System.Drawing.Point(25, 51);
            this.panelPrintDirection.Name = "panelPrintDirection";
            this.panelPrintDirection.Size = new System.Drawing.Size(174, 30);
            this.panelPrintDirection.TabIndex = 1;
            // 
            // picboxPrintDirection
            // 
            this.picboxPrintDirection.Image = ((System.Drawing.Image)(resources.GetObject("picboxPrintDirection.Image")));
            this.picboxPrintDirection.Location = new System.Drawing.Point(6, 8);
            this.picboxPrintDirection.Name = "picboxPrintDirection";
            this.picboxPrintDirection.Size = new System.Drawing.Size(16, 16);
            this.picboxPrintDirection.TabIndex = 3;
            this.picboxPrintDirection.TabStop = false;
            // 
            // cboxPrintDirection
            // 
            this.cboxPrintDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxPrintDirection.FormattingEnabled = true;
            this.cboxPrintDirection.Location = new System.Drawing.Point(101, 7);
            this.cboxPrintDirection.Name = "cboxPrintDirection";
            this.cboxPrintDirection.Size = new System.Drawing.Size(73, 23);
            this.cboxPrintDirection.TabIndex = 1;
            this.cboxPrintDirection.SelectionChangeCommitted += new System.EventHandler(this.cboxPrintDirection_SelectionChangeCommitted);
            // 
            // labelPrintDirection
            // 
            this.labelPrintDirection.AutoSize = true;
            this.labelPrintDirection.Location = new System.Drawing.Point(25, 11);
            this.labelPrintDirection.Name = "labelPrintDirection";
            this.labelPrintDirection.Size = new System.Drawing.Size(55, 15);
            this.labelPrintDirection.TabIndex = 0;
            this.labelPrintDirection.Text = "印刷順序";
            // 
            // panelFormDirection
            // 
            this.panelFormDirection.Controls.Add(this.picboxFormDirection);
            this.panelFormDirection.Controls.Add(this.cboxFormDirection);
            this.panelFormDirection.Controls.Add(this.labelFormDirection);
            this.panelFormDirection.Location = new System.Drawing.Point(25, 15);
            this.panelFormDirection.Name = "panelFormDirection";
            this.panelFormDirection.Size = new System.Drawing.Size(174, 30);
            this.panelFormDirection.TabIndex = 0;
            // 
            // picboxFormDirection
            // 
            this.picboxFormDirection.Image = ((System.Drawing.Image)(resources.GetObject("picboxFormDirection.Image")));
            this.picboxFormDirection.Location = new System.Drawing.Point(6, 8);
            this.picboxFormDirection.Name = "picboxFormDirection";
            this.picboxFormDirection.Size = new System.Drawing.Size(16, 16);
            this.picboxFormDirection.TabIndex = 3;
            this.picboxFormDirection.TabStop = false;
            // 
            // cboxFormDirection
            // 
            this.cboxFormDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFormDirection.FormattingEnabled = true;
            this.cboxFormDirection.Location = new System.Drawing.Point(101, 7);
            this.cboxFormDirection.Name = "cboxFormDirection";
            this.cboxFormDirection.Size = new System.Drawing.Size(73, 23);
            this.cboxFormDirection.TabIndex = 1;
            this.cboxFormDirection.SelectionChangeCommitted += new System.EventHandler(this.cboxFormDirection_SelectionChangeCommitted);
            // 
            // labelFormDirection
            // 
            this.labelFormDirection.AutoSize = true;
            this.labelFormDirection.Location = new System.Drawing.Point(25, 11);
            this.labelFormDirection.Name = "labelFormDirection";
            this.labelFormDirection.Size = new System.Drawing.Size(62, 15);
            this.labelFormDirection.TabIndex = 0;
            this.labelFormDirection.Text = "用紙の向き";
            // 
            // chkboxHorizontal
            // 
            this.chkboxHorizontal.AutoSize = true;
            this.chkboxHorizontal.Location = new System.Drawing.Point(200, 191);
            this.chkboxHorizontal.Name = "chkboxHorizontal";
            this.chkboxHorizontal.Size = new System.Drawing.Size(50, 19);
            this.chkboxHorizontal.TabIndex = 5;
            this.chkboxHorizontal.Text = "水平";
            this.chkboxHorizontal.UseVisualStyleBackColor = true;
            // 
            // chkboxVertical
            // 
            this.chkboxVertical.AutoSize = true;
            this.chkboxVertical.Location = new System.Drawing.Point(140, 191);
            this.chkboxVertical.Name = "chkboxVertical";
            this.chkboxVertical.Size = new System.Drawing.Size(50, 19);
            this.chkboxVertical.TabIndex = 4;
            this.chkboxVertical.Text = "垂直";
            this.chkboxVertical.UseVisualStyleBackColor = true;
            // 
            // lblTotalTablePosition
            // 
            this.lblTotalTablePosition.AutoSize = true;
            this.lblTotalTablePosition.Location = new System.Drawing.Point(23, 192);
            this.lblTotalTablePosition.Name = "lblTotalTablePosition";
            this.lblTotalTablePosition.Size = new System.Drawing.Size(105, 15);
            this.lblTotalTablePosition.TabIndex = 3;
            this.lblTotalTablePosition.Text = "集計表のセンタリング";
            // 
            // gbZoom
            // 
            this.gbZoom.Controls.Add(this.lblZoomWidth);
            this.gbZoom.Controls.Add(this.lblZoomHeight);
            this.gbZoom.Controls.Add(this.lblZoomPercent);
            this.gbZoom.Controls.Add(this.nudZoomWidth);
            this.gbZoom.Controls.Add(this.nudZoomHeight);
            this.gbZoom.Controls.Add(this.nudZoomPercent);
            this.gbZoom.Controls.Add(this.opnlZoom);
            this.gbZoom.Location = new System.Drawing.Point(27, 98);
            this.gbZoom.Name = "gbZoom";
            this.gbZoom.Size = new System.Drawing.Size(482, 75);
            this.gbZoom.TabIndex = 2;
            this.gbZoom.TabStop = false;
            this.gbZoom.Text = "拡大縮小印刷";
            // 
            // lblZoomWidth
            // 
            this.lblZoomWidth.AutoSize = true;
            this.lblZoomWidth.Location = new System.Drawing.Point(313, 49);
            this.lblZoomWidth.Name = "lblZoomWidth";
            this.lblZoomWidth.Size = new System.Drawing.Size(33, 15);
            this.lblZoomWidth.TabIndex = 6;
            this.lblZoomWidth.Text = "× 横";
            // 
            // lblZoomHeight
            // 
            this.lblZoomHeight.AutoSize = true;
            this.lblZoomHeight.Location = new System.Drawing.Point(185, 50);
            this.lblZoomHeight.Name = "lblZoomHeight";
            this.lblZoomHeight.Size = new System.Drawing.Size(19, 15);
            this.lblZoomHeight.TabIndex = 4;
            this.lblZoomHeight.Text = "縦";
            // 
            // lblZoomPercent
            // 
            this.lblZoomPercent.AutoSize = true;
            this.lblZoomPercent.Location = new System.Drawing.Point(271, 22);
            this.lblZoomPercent.Name = "lblZoomPercent";
            this.lblZoomPercent.Size = new System.Drawing.Size(19, 15);
            this.lblZoomPercent.TabIndex = 3;
            this.lblZoomPercent.Text = "%";
            // 
            // nudZoomWidth
            // 
            this.nudZoomWidth.Location = new System.Drawing.Point(352, 47);
            this.nudZoomWidth.Name = "nudZoomWidth";
            this.nudZoomWidth.Size = new System.Drawing.Size(100, 23);
            this.nudZoomWidth.TabIndex = 7;
            this.nudZoomWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudZoomHeight
            // 
            this.nudZoomHeight.Location = new System.Drawing.Point(208, 47);
            this.nudZoomHeight.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.nudZoomHeight.Name = "nudZoomHeight";
            this.nudZoomHeight.Size = new System.Drawing.Size(100, 23);
            this.nudZoomHeight.TabIndex = 5;
            this.nudZoomHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudZoomPercent
            // 
            this.nudZoomPercent.Location = new System.Drawing.Point(208, 18);
            this.nudZoomPercent.Name = "nudZoomPercent";
            this.nudZoomPercent.Size = new System.Drawing.Size(60, 23);
            this.nudZoomPercent.TabIndex = 2;
            this.nudZoomPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // opnlZoom
            // 
            this.opnlZoom.Controls.Add(this.opZoom2);
            this.opnlZoom.Controls.Add(this.opZoom1);
            this.opnlZoom.Location = new System.Drawing.Point(17, 18);
            this.opnlZoom.Name = "opnlZoom";
            this.opnlZoom.Size = new System.Drawing.Size(148, 52);
            this.opnlZoom.TabIndex = 0;
            this.opnlZoom.Value = 0;
            this.opnlZoom.ValueChanged += new System.EventHandler(this.opnlZoom_ValueChanged);
            // 
            // opZoom2
            // 
            this.opZoom2.AutoSize = true;
            this.opZoom2.Location = new System.Drawing.Point(3, 31);
            this.opZoom2.Name = "opZoom2";
            this.opZoom2.Size = new System.Drawing.Size(129, 19);
            this.opZoom2.TabIndex = 1;
            this.opZoom2.Text = "ページに合わせて印刷";
            this.opZoom2.Value = 1;
            // 
            // opZoom1
            // 
            this.opZoom1.AutoSize = true;
            this.opZoom1.Checked = true;
            this.opZoom1.Location = new System.Drawing.Point(3, 2);
            this.opZoom1.Name = "opZoom1";
            this.opZoom1.Size = new System.Drawing.Size(91, 19);
            this.opZoom1.TabIndex = 0;
            this.opZoom1.TabStop = true;
            this.opZoom1.Text = "拡大・縮小率";
            this.opZoom1.Value = 0;
            // 
            // tpBlank
            // 
            this.tpBlank.Controls.Add(this.pictureBox1);
            this.tpBlank.Controls.Add(this.pnlFooterHeight);
            this.tpBlank.Controls.Add(this.pnlTitleHeight);
            this.tpBlank.Controls.Add(this.pnlBlankBottom);
            this.tpBlank.Controls.Add(this.pnlBlankRight);
            this.tpBlank.Controls.Add(this.pnlBlankTop);
            this.tpBlank.Controls.Add(this.pnlBlankLeft);
            this.tpBlank.Location = new System.Drawing.Point(4, 24);
            this.tpBlank.Name = "tpBlank";
            this.tpBlank.Padding = new System.Windows.Forms.Padding(3);
            this.tpBlank.Size = new System.Drawing.Size(687, 387);
            this.tpBlank.TabIndex = 3;
            this.tpBlank.Text = "余白";
            this.tpBlank.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DRAVAVEX.DorriNia.Properties.Resources.yohaku_img;
            this.pictureBox1.Location = new System.Drawing.Point(279, 99);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(105, 138);
            this.pictureBox1.TabIndex = 40;
            this.pictureBox1.TabStop = false;
            // 
            // pnlFooterHeight
            // 
            this.pnlFooterHeight.Controls.Add(this.lblFooterHeight2);
            this.pnlFooterHeight.Controls.Add(this.lblFooterHeight1);
            this.pnlFooterHeight.Controls.Add(this.nudFooterHeight);
            this.pnlFooterHeight.Location = new System.Drawing.Point(436, 212);
            this.pnlFooterHeight.Name = "pnlFooterHeight";
            this.pnlFooterHeight.Size = new System.Drawing.Size(181, 27);
            this.pnlFooterHeight.TabIndex = 39;
            this.pnlFooterHeight.Visible = false;
            // 
            // lblFooterHeight2
            // 
            this.lblFooterHeight2.AutoSize = true;
            this.lblFooterHeight2.Location = new System.Drawing.Point(148, 5);
            this.lblFooterHeight2.Name = "lblFooterHeight2";
            this.lblFooterHeight2.Size = new System.Drawing.Size(31, 15);
            this.lblFooterHeight2.TabIndex = 28;
            this.lblFooterHeight2.Text = "mm";
            // 
            // lblFooterHeight1
            // 
            this.lblFooterHeight1.AutoSize = true;
            this.lblFooterHeight1.Location = new System.Drawing.Point(5, 5);
            this.lblFooterHeight1.Name = "lblFooterHeight1";
            this.lblFooterHeight1.Size = new System.Drawing.Size(82, 15);
            this.lblFooterHeight1.TabIndex = 26;
            this.lblFooterHeight1.Text = "フッター行の高さ";
            // 
            // nudFooterHeight
            // 
            this.nudFooterHeight.DecimalPlaces = 1;
            this.nudFooterHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudFooterHeight.Location = new System.Drawing.Point(94, 3);
            this.nudFooterHeight.Name = "nudFooterHeight";
            this.nudFooterHeight.Size = new System.Drawing.Size(48, 23);
            this.nudFooterHeight.TabIndex = 27;
            this.nudFooterHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlTitleHeight
            // 
            this.pnlTitleHeight.Controls.Add(this.lblTitleHeight2);
            this.pnlTitleHeight.Controls.Add(this.lblTitleHeight1);
            this.pnlTitleHeight.Controls.Add(this.nudTitleHeight);
            this.pnlTitleHeight.Location = new System.Drawing.Point(436, 78);
            this.pnlTitleHeight.Name = "pnlTitleHeight";
            this.pnlTitleHeight.Size = new System.Drawing.Size(181, 27);
            this.pnlTitleHeight.TabIndex = 38;
            // 
            // lblTitleHeight2
            // 
            this.lblTitleHeight2.AutoSize = true;
            this.lblTitleHeight2.Location = new System.Drawing.Point(148, 5);
            this.lblTitleHeight2.Name = "lblTitleHeight2";
            this.lblTitleHeight2.Size = new System.Drawing.Size(31, 15);
            this.lblTitleHeight2.TabIndex = 28;
            this.lblTitleHeight2.Text = "mm";
            // 
            // lblTitleHeight1
            // 
            this.lblTitleHeight1.AutoSize = true;
            this.lblTitleHeight1.Location = new System.Drawing.Point(5, 5);
            this.lblTitleHeight1.Name = "lblTitleHeight1";
            this.lblTitleHeight1.Size = new System.Drawing.Size(84, 15);
            this.lblTitleHeight1.TabIndex = 26;
            this.lblTitleHeight1.Text = "タイトル行の高さ";
            // 
            // nudTitleHeight
            // 
            this.nudTitleHeight.DecimalPlaces = 1;
            this.nudTitleHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudTitleHeight.Location = new System.Drawing.Point(94, 3);
            this.nudTitleHeight.Name = "nudTitleHeight";
            this.nudTitleHeight.Size = new System.Drawing.Size(48, 23);
            this.nudTitleHeight.TabIndex = 27;
            this.nudTitleHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlBlankBottom
            // 
            this.pnlBlankBottom.Controls.Add(this.lblBlankBottom2);
            this.pnlBlankBottom.Controls.Add(this.lblBlankBottom1);
            this.pnlBlankBottom.Controls.Add(this.nudBlankBottom);
            this.pnlBlankBottom.Location = new System.Drawing.Point(268, 259);
            this.pnlBlankBottom.Name = "pnlBlankBottom";
            this.pnlBlankBottom.Size = new System.Drawing.Size(144, 27);
            this.pnlBlankBottom.TabIndex = 37;
            // 
            // lblBlankBottom2
            // 
            this.lblBlankBottom2.AutoSize = true;
            this.lblBlankBottom2.Location = new System.Drawing.Point(82, 5);
            this.lblBlankBottom2.Name = "lblBlankBottom2";
            this.lblBlankBottom2.Size = new System.Drawing.Size(31, 15);
            this.lblBlankBottom2.TabIndex = 31;
            this.lblBlankBottom2.Text = "mm";
            // 
            // lblBlankBottom1
            // 
            this.lblBlankBottom1.AutoSize = true;
            this.lblBlankBottom1.Location = new System.Drawing.Point(5, 5);
            this.lblBlankBottom1.Name = "lblBlankBottom1";
            this.lblBlankBottom1.Size = new System.Drawing.Size(19, 15);
            this.lblBlankBottom1.TabIndex = 29;
            this.lblBlankBottom1.Text = "下";
            // 
            // nudBlankBottom
            // 
            this.nudBlankBottom.DecimalPlaces = 1;
            this.nudBlankBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudBlankBottom.Location = new System.Drawing.Point(28, 3);
            this.nudBlankBottom.Name = "nudBlankBottom";
            this.nudBlankBottom.Size = new System.Drawing.Size(48, 23);
            this.nudBlankBottom.TabIndex = 30;
            this.nudBlankBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlBlankRight
            // 
            this.pnlBlankRight.Controls.Add(this.lblBlankRight2);
            this.pnlBlankRight.Controls.Add(this.lblBlankRight1);
            this.pnlBlankRight.Controls.Add(this.nudBlankRight);
            this.pnlBlankRight.Location = new System.Drawing.Point(436, 141);
            this.pnlBlankRight.Name = "pnlBlankRight";
            this.pnlBlankRight.Size = new System.Drawing.Size(144, 27);
            this.pnlBlankRight.TabIndex = 36;
            // 
            // lblBlankRight2
            // 
            this.lblBlankRight2.AutoSize = true;
            this.lblBlankRight2.Location = new System.Drawing.Point(82, 5);
            this.lblBlankRight2.Name = "lblBlankRight2";
            this.lblBlankRight2.Size = new System.Drawing.Size(31, 15);
            this.lblBlankRight2.TabIndex = 37;
            this.lblBlankRight2.Text = "mm";
            // 
            // lblBlankRight1
            // 
            this.lblBlankRight1.AutoSize = true;
            this.lblBlankRight1.Location = new System.Drawing.Point(5, 5);
            this.lblBlankRight1.Name = "lblBlankRight1";
            this.lblBlankRight1.Size = new System.Drawing.Size(19, 15);
            this.lblBlankRight1.TabIndex = 35;
            this.lblBlankRight1.Text = "右";
            // 
            // nudBlankRight
            // 
            this.nudBlankRight.DecimalPlaces = 1;
            this.nudBlankRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudBlankRight.Location = new System.Drawing.Point(28, 3);
            this.nudBlankRight.Name = "nudBlankRight";
            this.nudBlankRight.Size = new System.Drawing.Size(48, 23);
            this.nudBlankRight.TabIndex = 36;
            this.nudBlankRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlBlankTop
            // 
            this.pnlBlankTop.Controls.Add(this.lblBlankTop2);
            this.pnlBlankTop.Controls.Add(this.lblBlankTop1);
            this.pnlBlankTop.Controls.Add(this.nudBlankTop);
            this.pnlBlankTop.Location = new System.Drawing.Point(268, 47);
            this.pnlBlankTop.Name = "pnlBlankTop";
            this.pnlBlankTop.Size = new System.Drawing.Size(144, 27);
            this.pnlBlankTop.TabIndex = 36;
            // 
            // lblBlankTop2
            // 
            this.lblBlankTop2.AutoSize = true;
            this.lblBlankTop2.Location = new System.Drawing.Point(82, 5);
            this.lblBlankTop2.Name = "lblBlankTop2";
            this.lblBlankTop2.Size = new System.Drawing.Size(31, 15);
            this.lblBlankTop2.TabIndex = 28;
            this.lblBlankTop2.Text = "mm";
            // 
            // lblBlankTop1
            // 
            this.lblBlankTop1.AutoSize = true;
            this.lblBlankTop1.Location = new System.Drawing.Point(5, 5);
            this.lblBlankTop1.Name = "lblBlankTop1";
            this.lblBlankTop1.Size = new System.Drawing.Size(19, 15);
            this.lblBlankTop1.TabIndex = 26;
            this.lblBlankTop1.Text = "上";
            // 
            // nudBlankTop
            // 
            this.nudBlankTop.DecimalPlaces = 1;
            this.nudBlankTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudBlankTop.Location = new System.Drawing.Point(28, 3);
            this.nudBlankTop.Name = "nudBlankTop";
            this.nudBlankTop.Size = new System.Drawing.Size(48, 23);
            this.nudBlankTop.TabIndex = 27;
            this.nudBlankTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlBlankLeft
            // 
            this.pnlBlankLeft.Controls.Add(this.lblBlankLeft2);
            this.pnlBlankLeft.Controls.Add(this.lblBlankLeft1);
            this.pnlBlankLeft.Controls.Add(this.nudBlankLeft);
            this.pnlBlankLeft.Location = new System.Drawing.Point(87, 141);
            this.pnlBlankLeft.Name = "pnlBlankLeft";
            this.pnlBlankLeft.Size = new System.Drawing.Size(144, 27);
            this.pnlBlankLeft.TabIndex = 35;
            // 
            // lblBlankLeft2
            // 
            this.lblBlankLeft2.AutoSize = true;
            this.lblBlankLeft2.Location = new System.Drawing.Point(82, 5);
            this.lblBlankLeft2.Name = "lblBlankLeft2";
            this.lblBlankLeft2.Size = new System.Drawing.Size(31, 15);
            this.lblBlankLeft2.TabIndex = 34;
            this.lblBlankLeft2.Text = "mm";
            // 
            // lblBlankLeft1
            // 
            this.lblBlankLeft1.AutoSize = true;
            this.lblBlankLeft1.Location = new System.Drawing.Point(5, 5);
            this.lblBlankLeft1.Name = "lblBlankLeft1";
            this.lblBlankLeft1.Size = new System.Drawing.Size(19, 15);
            this.lblBlankLeft1.TabIndex = 32;
            this.lblBlankLeft1.Text = "左";
            // 
            // nudBlankLeft
            // 
            this.nudBlankLeft.DecimalPlaces = 1;
            this.nudBlankLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudBlankLeft.Location = new System.Drawing.Point(28, 3);
            this.nudBlankLeft.Name = "nudBlankLeft";
            this.nudBlankLeft.Size = new System.Drawing.Size(48, 23);
            this.nudBlankLeft.TabIndex = 33;
            this.nudBlankLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tpHeader
            // 
            this.tpHeader.Controls.Add(this.hspcHeader);
            this.tpHeader.Location = new System.Drawing.Point(4, 24);
            this.tpHeader.Name = "tpHeader";
            this.tpHeader.Padding = new System.Windows.Forms.Padding(3);
            this.tpHeader.Size = new System.Drawing.Size(687, 387);
            this.tpHeader.TabIndex = 4;
            this.tpHeader.Text = "ヘッダー";
            this.tpHeader.UseVisualStyleBackColor = true;
            // 
            // tpFooter
            // 
            this.tpFooter.Controls.Add(this.hspcFooter);
            this.tpFooter.Location = new System.Drawing.Point(4, 24);
            this.tpFooter.Name = "tpFooter";
            this.tpFooter.Padding = new System.Windows.Forms.Padding(3);
            this.tpFooter.Size = new System.Drawing.Size(687, 387);
            this.tpFooter.TabIndex = 5;
            this.tpFooter.Text = "フッター";
            this.tpFooter.UseVisualStyleBackColor = true;
            // 
            // tpTitle
            // 
            this.tpTitle.Controls.Add(this.tcSubTitle);
            this.tpTitle.Controls.Add(this.tcTitle);
            this.tpTitle.Controls.Add(this.chkboxFirstPageStartPosition);
            this.tpTitle.Location = new System.Drawing.Point(4, 24);
            this.tpTitle.Name = "tpTitle";
            this.tpTitle.Padding = new System.Windows.Forms.Padding(3);
            this.tpTitle.Size = new System.Drawing.Size(687, 387);
            this.tpTitle.TabIndex = 2;
            this.tpTitle.Text = "タイトル";
            this.tpTitle.UseVisualStyleBackColor = true;
            // 
            // chkboxFirstPageStartPosition
            // 
            this.chkboxFirstPageStartPosition.AutoSize = true;
            this.chkboxFirstPageStartPosition.Location = new System.Drawing.Point(17, 359);
            this.chkboxFirstPageStartPosition.Name = "chkboxFirstPageStartPosition";
            this.chkboxFirstPageStartPosition.Size = new System.Drawing.Size(282, 19);
            this.chkboxFirstPageStartPosition.TabIndex = 2;
            this.chkboxFirstPageStartPosition.Text = "2ページ以降の作表開始位置を先頭ページに合わせる";
            this.chkboxFirstPageStartPosition.UseVisualStyleBackColor = true;
            // 
            // tpCross
            // 
            this.tpCross.Controls.Add(this.opnlColoringTotalCol_Cross);
            this.tpCross.Controls.Add(this.opnlColoringTotalRow_Cross);
            this.tpCross.Controls.Add(this.lblColoringTotalCol_Cross);
            this.tpCross.Controls.Add(this.lblColoringTotalRow_Cross);
            this.tpCross.Controls.Add(this.opnlExportChart_Cross);
            this.tpCross.Controls.Add(this.lblExportChart_Cross);
            this.tpCross.Controls.Add(this.opnlFixColColumn_Cross);
            this.tpCross.Controls.Add(this.lblFixColColumn_Cross);
            this.tpCross.Controls.Add(this.opnlFixRowColumn_Cross);
            this.tpCross.Controls.Add(this.lblFixRowColumn_Cross);
            this.tpCross.Location = new System.Drawing.Point(4, 24);
            this.tpCross.Name = "tpCross";
            this.tpCross.Padding = new System.Windows.Forms.Padding(3);
            this.tpCross.Size = new System.Drawing.Size(687, 387);
            this.tpCross.TabIndex = 6;
            this.tpCross.Text = "クロス集計表";
            this.tpCross.UseVisualStyleBackColor = true;
            // 
            // opnlColoringTotalCol_Cross
            // 
            this.opnlColoringTotalCol_Cross.Controls.Add(this.soColoringTotalCol2_Cross);
            this.opnlColoringTotalCol_Cross.Controls.Add(this.soColoringTotalCol1_Cross);
            this.opnlColoringTotalCol_Cross.Location = new System.Drawing.Point(119, 124);
            this.opnlColoringTotalCol_Cross.Name = "opnlColoringTotalCol_Cross";
            this.opnlColoringTotalCol_Cross.Size = new System.Drawing.Size(345, 34);
            this.opnlColoringTotalCol_Cross.TabIndex = 9;
            this.opnlColoringTotalCol_Cross.Value = 0;
            // 
            // soColoringTotalCol2_Cross
            // 
            this.soColoringTotalCol2_Cross.AutoSize = true;
            this.soColoringTotalCol2_Cross.Location = new System.Drawing.Point(107, 12);
            this.soColoringTotalCol2_Cross.Name = "soColoringTotalCol2_Cross";
            this.soColoringTotalCol2_Cross.Size = new System.Drawing.Size(88, 19);
            this.soColoringTotalCol2_Cross.TabIndex = 1;
            this.soColoringTotalCol2_Cross.Text = "色付けしない";
            this.soColoringTotalCol2_Cross.Value = 2;
            // 
            // soColoringTotalCol1_Cross
            // 
            this.soColoringTotalCol1_Cross.AutoSize = true;
            this.soColoringTotalCol1_Cross.Location = new System.Drawing.Point(3, 12);
            this.soColoringTotalCol1_Cross.Name = "soColoringTotalCol1_Cross";
            this.soColoringTotalCol1_Cross.Size = new System.Drawing.Size(78, 19);
            this.soColoringTotalCol1_Cross.TabIndex = 0;
            this.soColoringTotalCol1_Cross.TabStop = true;
            this.soColoringTotalCol1_Cross.Text = "色付けする";
            this.soColoringTotalCol1_Cross.Value = 1;
            // 
            // opnlColoringTotalRow_Cross
            // 
            this.opnlColoringTotalRow_Cross.Controls.Add(this.soColoringTotalRow2_Cross);
            this.opnlColoringTotalRow_Cross.Controls.Add(this.soColoringTotalRow1_Cross);
            this.opnlColoringTotalRow_Cross.Location = new System.Drawing.Point(119, 84);
            this.opnlColoringTotalRow_Cross.Name = "opnlColoringTotalRow_Cross";
            this.opnlColoringTotalRow_Cross.Size = new System.Drawing.Size(345, 34);
            this.opnlColoringTotalRow_Cross.TabIndex = 8;
            this.opnlColoringTotalRow_Cross.Value = 0;
            // 
            // soColoringTotalRow2_Cross
            // 
            this.soColoringTotalRow2_Cross.AutoSize = true;
            this.soColoringTotalRow2_Cross.Location = new System.Drawing.Point(107, 12);
            this.soColoringTotalRow2_Cross.Name = "soColoringTotalRow2_Cross";
            this.soColoringTotalRow2_Cross.Size = new System.Drawing.Size(88, 19);
            this.soColoringTotalRow2_Cross.TabIndex = 1;
            this.soColoringTotalRow2_Cross.Text = "色付けしない";
            this.soColoringTotalRow2_Cross.Value = 2;
            // 
            // soColoringTotalRow1_Cross
            // 
            this.soColoringTotalRow1_Cross.AutoSize = true;
            this.soColoringTotalRow1_Cross.Location = new System.Drawing.Point(3, 12);
            this.soColoringTotalRow1_Cross.Name = "soColoringTotalRow1_Cross";
            this.soColoringTotalRow1_Cross.Size = new System.Drawing.Size(78, 19);
            this.soColoringTotalRow1_Cross.TabIndex = 0;
            this.soColoringTotalRow1_Cross.TabStop = true;
            this.soColoringTotalRow1_Cross.Text = "色付けする";
            this.soColoringTotalRow1_Cross.Value = 1;
            // 
            // lblColoringTotalCol_Cross
            // 
            this.lblColoringTotalCol_Cross.AutoSize = true;
            this.lblColoringTotalCol_Cross.Location = new System.Drawing.Point(17, 138);
            this.lblColoringTotalCol_Cross.Name = "lblColoringTotalCol_Cross";
            this.lblColoringTotalCol_Cross.Size = new System.Drawing.Size(89, 15);
            this.lblColoringTotalCol_Cross.TabIndex = 7;
            this.lblColoringTotalCol_Cross.Text = "合計列の背景色";
            // 
            // lblColoringTotalRow_Cross
            // 
            this.lblColoringTotalRow_Cross.AutoSize = true;
            this.lblColoringTotalRow_Cross.Location = new System.Drawing.Point(17, 98);
            this.lblColoringTotalRow_Cross.Name = "lblColoringTotalRow_Cross";
            this.lblColoringTotalRow_Cross.Size = new System.Drawing.Size(89, 15);
            this.lblColoringTotalRow_Cross.TabIndex = 6;
            this.lblColoringTotalRow_Cross.Text = "合計行の背景色";
            // 
            // opnlExportChart_Cross
            // 
            this.opnlExportChart_Cross.Controls.Add(this.soExportChart3_Cross);
            this.opnlExportChart_Cross.Controls.Add(this.soExportChart2_Cross);
            this.opnlExportChart_Cross.Controls.Add(this.soExportChart1_Cross);
            this.opnlExportChart_Cross.Location = new System.Drawing.Point(119, 164);
            this.opnlExportChart_Cross.Name = "opnlExportChart_Cross";
            this.opnlExportChart_Cross.Size = new System.Drawing.Size(411, 34);
            this.opnlExportChart_Cross.TabIndex = 5;
            this.opnlExportChart_Cross.Value = 0;
            // 
            // soExportChart3_Cross
            // 
            this.soExportChart3_Cross.AutoSize = true;
            this.soExportChart3_Cross.Location = new System.Drawing.Point(205, 12);
            this.soExportChart3_Cross.Name = "soExportChart3_Cross";
            this.soExportChart3_Cross.Size = new System.Drawing.Size(114, 19);
            this.soExportChart3_Cross.TabIndex = 2;
            this.soExportChart3_Cross.Text = "グラフのみ出力する";
            this.soExportChart3_Cross.Value = 3;
            // 
            // soExportChart2_Cross
            // 
            this.soExportChart2_Cross.AutoSize = true;
            this.soExportChart2_Cross.Location = new System.Drawing.Point(107, 12);
            this.soExportChart2_Cross.Name = "soExportChart2_Cross";
            this.soExportChart2_Cross.Size = new System.Drawing.Size(78, 19);
            this.soExportChart2_Cross.TabIndex = 1;
            this.soExportChart2_Cross.Text = "出力しない";
            this.soExportChart2_Cross.Value = 2;
            // 
            // soExportChart1_Cross
            // 
            this.soExportChart1_Cross.AutoSize = true;
            this.soExportChart1_Cross.Location = new System.Drawing.Point(3, 12);
            this.soExportChart1_Cross.Name = "soExportChart1_Cross";
            this.soExportChart1_Cross.Size = new System.Drawing.Size(68, 19);
            this.soExportChart1_Cross.TabIndex = 0;
            this.soExportChart1_Cross.TabStop = true;
            this.soExportChart1_Cross.Text = "出力する";
            this.soExportChart1_Cross.Value = 1;
            // 
            // lblExportChart_Cross
            // 
            this.lblExportChart_Cross.AutoSize = true;
            this.lblExportChart_Cross.Location = new System.Drawing.Point(17, 178);
            this.lblExportChart_Cross.Name = "lblExportChart_Cross";
            this.lblExportChart_Cross.Size = new System.Drawing.Size(56, 15);
            this.lblExportChart_Cross.TabIndex = 4;
            this.lblExportChart_Cross.Text = "グラフ出力";
            // 
            // opnlFixColColumn_Cross
            // 
            this.opnlFixColColumn_Cross.Controls.Add(this.soFixColColumn2_Cross);
            this.opnlFixColColumn_Cross.Controls.Add(this.soFixColColumn1_Cross);
            this.opnlFixColColumn_Cross.Location = new System.Drawing.Point(119, 44);
            this.opnlFixColColumn_Cross.Name = "opnlFixColColumn_Cross";
            this.opnlFixColColumn_Cross.Size = new System.Drawing.Size(200, 34);
            this.opnlFixColColumn_Cross.TabIndex = 3;
            this.opnlFixColColumn_Cross.Value = 0;
            // 
            // soFixColColumn2_Cross
            // 
            this.soFixColColumn2_Cross.AutoSize = true;
            this.soFixColColumn2_Cross.Location = new System.Drawing.Point(107, 12);
            this.soFixColColumn2_Cross.Name = "soFixColColumn2_Cross";
            this.soFixColColumn2_Cross.Size = new System.Drawing.Size(94, 19);
            this.soFixColColumn2_Cross.TabIndex = 1;
            this.soFixColColumn2_Cross.Text = "すべてのページ";
            this.soFixColColumn2_Cross.Value = 2;
            // 
            // soFixColColumn1_Cross
            // 
            this.soFixColColumn1_Cross.AutoSize = true;
            this.soFixColColumn1_Cross.Location = new System.Drawing.Point(3, 12);
            this.soFixColColumn1_Cross.Name = "soFixColColumn1_Cross";
            this.soFixColColumn1_Cross.Size = new System.Drawing.Size(100, 19);
            this.soFixColColumn1_Cross.TabIndex = 0;
            this.soFixColColumn1_Cross.TabStop = true;
            this.soFixColColumn1_Cross.Text = "先頭ページのみ";
            this.soFixColColumn1_Cross.Value = 1;
            // 
            // lblFixColColumn_Cross
            // 
            this.lblFixColColumn_Cross.AutoSize = true;
            this.lblFixColColumn_Cross.Location = new System.Drawing.Point(17, 58);
            this.lblFixColColumn_Cross.Name = "lblFixColColumn_Cross";
            this.lblFixColColumn_Cross.Size = new System.Drawing.Size(77, 15);
            this.lblFixColColumn_Cross.TabIndex = 2;
            this.lblFixColColumn_Cross.Text = "列項目の出力";
            // 
            // opnlFixRowColumn_Cross
            // 
            this.opnlFixRowColumn_Cross.Controls.Add(this.soFixRowColumn2_Cross);
            this.opnlFixRowColumn_Cross.Controls.Add(this.soFixRowColumn1_Cross);
            this.opnlFixRowColumn_Cross.Location = new System.Drawing.Point(119, 4);
            this.opnlFixRowColumn_Cross.Name = "opnlFixRowColumn_Cross";
            this.opnlFixRowColumn_Cross.Size = new System.Drawing.Size(200, 34);
            this.opnlFixRowColumn_Cross.TabIndex = 1;
            this.opnlFixRowColumn_Cross.Value = 0;
            // 
            // soFixRowColumn2_Cross
            // 
            this.soFixRowColumn2_Cross.AutoSize = true;
            this.soFixRowColumn2_Cross.Location = new System.Drawing.Point(107, 12);
            this.soFixRowColumn2_Cross.Name = "soFixRowColumn2_Cross";
            this.soFixRowColumn2_Cross.Size = new System.Drawing.Size(94, 19);
            this.soFixRowColumn2_Cross.TabIndex = 1;
            this.soFixRowColumn2_Cross.Text = "すべてのページ";
            this.soFixRowColumn2_Cross.Value = 2;
            // 
            // soFixRowColumn1_Cross
            // 
            this.soFixRowColumn1_Cross.AutoSize = true;
            this.soFixRowColumn1_Cross.Location = new System.Drawing.Point(3, 12);
            this.soFixRowColumn1_Cross.Name = "soFixRowColumn1_Cross";
            this.soFixRowColumn1_Cross.Size = new System.Drawing.Size(100, 19);
            this.soFixRowColumn1_Cross.TabIndex = 0;
            this.soFixRowColumn1_Cross.TabStop = true;
            this.soFixRowColumn1_Cross.Text = "先頭ページのみ";
            this.soFixRowColumn1_Cross.Value = 1;
            // 
            // lblFixRowColumn_Cross
            // 
            this.lblFixRowColumn_Cross.AutoSize = true;
            this.lblFixRowColumn_Cross.Location = new System.Drawing.Point(17, 18);
            this.lblFixRowColumn_Cross.Name = "lblFixRowColumn_Cross";
            this.lblFixRowColumn_Cross.Size = new System.Drawing.Size(77, 15);
            this.lblFixRowColumn_Cross.TabIndex = 0;
            this.lblFixRowColumn_Cross.Text = "行項目の出力";
            // 
            // tpList
            // 
            this.tpList.Controls.Add(this.cboxFeedPageGroupKind);
            this.tpList.Controls.Add(this.cboxFeedPageColumnKind);
            this.tpList.Controls.Add(this.opnlFeedPageGroupKind);
            this.tpList.Controls.Add(this.lblFeedPageGroupKind);
            this.tpList.Controls.Add(this.opnlOmitRepeatedDataListKind);
            this.tpList.Controls.Add(this.lblOmitRepeatedDataListKind);
            this.tpList.Controls.Add(this.lblFeedPageColumnKind);
            this.tpList.Controls.Add(this.opnlFeedPageColumnKind);
            this.tpList.Controls.Add(this.lblExportChart_List);
            this.tpList.Controls.Add(this.opnlExportChart_List);
            this.tpList.Location = new System.Drawing.Point(4, 24);
            this.tpList.Name = "tpList";
            this.tpList.Padding = new System.Windows.Forms.Padding(3);
            this.tpList.Size = new System.Drawing.Size(687, 387);
            this.tpList.TabIndex = 7;
            this.tpList.Text = "リスト集計表";
            this.tpList.UseVisualStyleBackColor = true;
            // 
            // cboxFeedPageGroupKind
            // 
            this.cboxFeedPageGroupKind.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cboxFeedPageGroupKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFeedPageGroupKind.FormattingEnabled = true;
            this.cboxFeedPageGroupKind.Location = new System.Drawing.Point(417, 62);
            this.cboxFeedPageGroupKind.Name = "cboxFeedPageGroupKind";
            this.cboxFeedPageGroupKind.Size = new System.Drawing.Size(180, 23);
            this.cboxFeedPageGroupKind.TabIndex = 4;
            this.cboxFeedPageGroupKind.SelectionChangeCommitted += new System.EventHandler(this.cboxFeedPageGroupKind_SelectionChangeCommitted);
            // 
            // cboxFeedPageColumnKind
            // 
            this.cboxFeedPageColumnKind.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cboxFeedPageColumnKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFeedPageColumnKind.FormattingEnabled = true;
            this.cboxFeedPageColumnKind.Location = new System.Drawing.Point(417, 102);
            this.cboxFeedPageColumnKind.Name = "cboxFeedPageColumnKind";
            this.cboxFeedPageColumnKind.Size = new System.Drawing.Size(180, 23);
            this.cboxFeedPageColumnKind.TabIndex = 7;
            this.cboxFeedPageColumnKind.SelectionChangeCommitted += new System.EventHandler(this.cboxFeedPageColumnKind_SelectionChangeCommitted);
            // 
            // opnlFeedPageGroupKind
            // 
            this.opnlFeedPageGroupKind.Controls.Add(this.soFeedPageGroupKind2);
            this.opnlFeedPageGroupKind.Controls.Add(this.soFeedPageGroupKind1);
            this.opnlFeedPageGroupKind.Location = new System.Drawing.Point(211, 50);
            this.opnlFeedPageGroupKind.Name = "opnlFeedPageGroupKind";
            this.opnlFeedPageGroupKind.Size = new System.Drawing.Size(200, 40);
            this.opnlFeedPageGroupKind.TabIndex = 3;
            this.opnlFeedPageGroupKind.Value = 0;
            this.opnlFeedPageGroupKind.ValueChanged += new System.EventHandler(this.opnlFeedPageGroupKind_ValueChanged);
            // 
            // soFeedPageGroupKind2
            // 
            this.soFeedPageGroupKind2.AutoSize = true;
            this.soFeedPageGroupKind2.Location = new System.Drawing.Point(85, 12);
            this.soFeedPageGroupKind2.Name = "soFeedPageGroupKind2";
            this.soFeedPageGroupKind2.Size = new System.Drawing.Size(44, 19);
            this.soFeedPageGroupKind2.TabIndex = 1;
            this.soFeedPageGroupKind2.Text = "する";
            this.soFeedPageGroupKind2.Value = 2;
            // 
            // soFeedPageGroupKind1
            // 
            this.soFeedPageGroupKind1.AutoSize = true;
            this.soFeedPageGroupKind1.Location = new System.Drawing.Point(3, 12);
            this.soFeedPageGroupKind1.Name = "soFeedPageGroupKind1";
            this.soFeedPageGroupKind1.Size = new System.Drawing.Size(54, 19);
            this.soFeedPageGroupKind1.TabIndex = 0;
            this.soFeedPageGroupKind1.TabStop = true;
            this.soFeedPageGroupKind1.Text = "しない";
            this.soFeedPageGroupKind1.Value = 1;
            // 
            // lblFeedPageGroupKind
            // 
            this.lblFeedPageGroupKind.AutoSize = true;
            this.lblFeedPageGroupKind.Location = new System.Drawing.Point(34, 65);
            this.lblFeedPageGroupKind.Name = "lblFeedPageGroupKind";
            this.lblFeedPageGroupKind.Size = new System.Drawing.Size(141, 15);
            this.lblFeedPageGroupKind.TabIndex = 2;
            this.lblFeedPageGroupKind.Text = "グループ項目をヘッダーとする";
            // 
            // opnlOmitRepeatedDataListKind
            // 
            this.opnlOmitRepeatedDataListKind.Controls.Add(this.soOmitRepeatedDataListKind2);
            this.opnlOmitRepeatedDataListKind.Controls.Add(this.soOmitRepeatedDataListKind1);
            this.opnlOmitRepeatedDataListKind.Location = new System.Drawing.Point(211, 13);
            this.opnlOmitRepeatedDataListKind.Name = "opnlOmitRepeatedDataListKind";
            this.opnlOmitRepeatedDataListKind.Size = new System.Drawing.Size(200, 40);
            this.opnlOmitRepeatedDataListKind.TabIndex = 1;
            this.opnlOmitRepeatedDataListKind.Value = 0;
            this.opnlOmitRepeatedDataListKind.ValueChanged += new System.EventHandler(this.opnlOmitRepeatedDataListKind_ValueChanged);
            // 
            // soOmitRepeatedDataListKind2
            // 
            this.soOmitRepeatedDataListKind2.AutoSize = true;
            this.soOmitRepeatedDataListKind2.Location = new System.Drawing.Point(85, 12);
            this.soOmitRepeatedDataListKind2.Name = "soOmitRepeatedDataListKind2";
            this.soOmitRepeatedDataListKind2.Size = new System.Drawing.Size(44, 19);
            this.soOmitRepeatedDataListKind2.TabIndex = 1;
            this.soOmitRepeatedDataListKind2.Text = "する";
            this.soOmitRepeatedDataListKind2.Value = 2;
            // 
            // soOmitRepeatedDataListKind1
            // 
            this.soOmitRepeatedDataListKind1.AutoSize = true;
            this.soOmitRepeatedDataListKind1.Location = new System.Drawing.Point(3, 12);
            this.soOmitRepeatedDataListKind1.Name = "soOmitRepeatedDataListKind1";
            this.soOmitRepeatedDataListKind1.Size = new System.Drawing.Size(54, 19);
            this.soOmitRepeatedDataListKind1.TabIndex = 0;
            this.soOmitRepeatedDataListKind1.TabStop = true;
            this.soOmitRepeatedDataListKind1.Text = "しない";
            this.soOmitRepeatedDataListKind1.Value = 1;
            // 
            // lblOmitRepeatedDataListKind
            // 
            this.lblOmitRepeatedDataListKind.AutoSize = true;
            this.lblOmitRepeatedDataListKind.Location = new System.Drawing.Point(18, 28);
            this.lblOmitRepeatedDataListKind.Name = "lblOmitRepeatedDataListKind";
            this.lblOmitRepeatedDataListKind.Size = new System.Drawing.Size(157, 15);
            this.lblOmitRepeatedDataListKind.TabIndex = 0;
            this.lblOmitRepeatedDataListKind.Text = "列項目の重複データを省略する";
            // 
            // lblFeedPageColumnKind
            // 
            this.lblFeedPageColumnKind.AutoSize = true;
            this.lblFeedPageColumnKind.Location = new System.Drawing.Point(25, 105);
            this.lblFeedPageColumnKind.Name = "lblFeedPageColumnKind";
            this.lblFeedPageColumnKind.Size = new System.Drawing.Size(150, 15);
            this.lblFeedPageColumnKind.TabIndex = 5;
            this.lblFeedPageColumnKind.Text = "集計項目単位で改ページする";
            // 
            // opnlFeedPageColumnKind
            // 
            this.opnlFeedPageColumnKind.Controls.Add(this.soFeedPageColumnKind2);
            this.opnlFeedPageColumnKind.Controls.Add(this.soFeedPageColumnKind1);
            this.opnlFeedPageColumnKind.Location = new System.Drawing.Point(211, 91);
            this.opnlFeedPageColumnKind.Name = "opnlFeedPageColumnKind";
            this.opnlFeedPageColumnKind.Size = new System.Drawing.Size(200, 34);
            this.opnlFeedPageColumnKind.TabIndex = 6;
            this.opnlFeedPageColumnKind.Value = 0;
            this.opnlFeedPageColumnKind.ValueChanged += new System.EventHandler(this.opnlFeedPageColumnKind_ValueChanged);
            // 
            // soFeedPageColumnKind2
            // 
            this.soFeedPageColumnKind2.AutoSize = true;
            this.soFeedPageColumnKind2.Location = new System.Drawing.Point(85, 12);
            this.soFeedPageColumnKind2.Name = "soFeedPageColumnKind2";
            this.soFeedPageColumnKind2.Size = new System.Drawing.Size(44, 19);
            this.soFeedPageColumnKind2.TabIndex = 1;
            this.soFeedPageColumnKind2.Text = "する";
            this.soFeedPageColumnKind2.Value = 2;
            // 
            // soFeedPageColumnKind1
            // 
            this.soFeedPageColumnKind1.AutoSize = true;
            this.soFeedPageColumnKind1.Location = new System.Drawing.Point(3, 12);
            this.soFeedPageColumnKind1.Name = "soFeedPageColumnKind1";
            this.soFeedPageColumnKind1.Size = new System.Drawing.Size(54, 19);
            this.soFeedPageColumnKind1.TabIndex = 0;
            this.soFeedPageColumnKind1.TabStop = true;
            this.soFeedPageColumnKind1.Text = "しない";
            this.soFeedPageColumnKind1.Value = 1;
            // 
            // lblExportChart_List
            // 
            this.lblExportChart_List.AutoSize = true;
            this.lblExportChart_List.Location = new System.Drawing.Point(119, 148);
            this.lblExportChart_List.Name = "lblExportChart_List";
            this.lblExportChart_List.Size = new System.Drawing.Size(56, 15);
            this.lblExportChart_List.TabIndex = 8;
            this.lblExportChart_List.Text = "グラフ出力";
            // 
            // opnlExportChart_List
            // 
            this.opnlExportChart_List.Controls.Add(this.soExportChart3_List);
            this.opnlExportChart_List.Controls.Add(this.soExportChart2_List);
            this.opnlExportChart_List.Controls.Add(this.soExportChart1_List);
            this.opnlExportChart_List.Location = new System.Drawing.Point(211, 132);
            this.opnlExportChart_List.Name = "opnlExportChart_List";
            this.opnlExportChart_List.Size = new System.Drawing.Size(308, 36);
            this.opnlExportChart_List.TabIndex = 9;
            this.opnlExportChart_List.Value = 0;
            this.opnlExportChart_List.ValueChanged += new System.EventHandler(this.opnlExportChart_List_ValueChanged);
            // 
            // soExportChart3_List
            // 
            this.soExportChart3_List.AutoSize = true;
            this.soExportChart3_List.Location = new System.Drawing.Point(175, 12);
            this.soExportChart3_List.Name = "soExportChart3_List";
            this.soExportChart3_List.Size = new System.Drawing.Size(114, 19);
            this.soExportChart3_List.TabIndex = 2;
            this.soExportChart3_List.Text = "グラフのみ出力する";
            this.soExportChart3_List.Value = 3;
            // 
            // soExportChart2_List
            // 
            this.soExportChart2_List.AutoSize = true;
            this.soExportChart2_List.Location = new System.Drawing.Point(85, 12);
            this.soExportChart2_List.Name = "soExportChart2_List";
            this.soExportChart2_List.Size = new System.Drawing.Size(68, 19);
            this.soExportChart2_List.TabIndex = 1;
            this.soExportChart2_List.Text = "出力する";
            this.soExportChart2_List.Value = 2;
            // 
            // soExportChart1_List
            // 
            this.soExportChart1_List.AutoSize = true;
            this.soExportChart1_List.Location = new System.Drawing.Point(3, 12);
            this.soExportChart1_List.Name = "soExportChart1_List";
            this.soExportChart1_List.Size = new System.Drawing.Size(78, 19);
            this.soExportChart1_List.TabIndex = 0;
            this.soExportChart1_List.TabStop = true;
            this.soExportChart1_List.Text = "出力しない";
            this.soExportChart1_List.Value = 1;
            // 
            // cSelOption1
            // 
            this.cSelOption1.AutoSize = true;
            this.cSelOption1.Location = new System.Drawing.Point(3, 12);
            this.cSelOption1.Name = "cSelOption1";
            this.cSelOption1.Size = new System.Drawing.Size(104, 24);
            this.cSelOption1.TabIndex = 0;
            this.cSelOption1.TabStop = true;
            this.cSelOption1.Text = "Option1";
            this.cSelOption1.Value = 1;
            // 
            // cSelOption2
            // 
            this.cSelOption2.AutoSize = true;
            this.cSelOption2.Location = new System.Drawing.Point(3, 39);
            this.cSelOption2.Name = "cSelOption2";
            this.cSelOption2.Size = new System.Drawing.Size(104, 24);
            this.cSelOption2.TabIndex = 1;
            this.cSelOption2.Text = "Option2";
            this.cSelOption2.Value = 2;
            // 
            // cSelOption5
            // 
            this.cSelOption5.AutoSize = true;
            this.cSelOption5.Location = new System.Drawing.Point(3, 12);
            this.cSelOption5.Name = "cSelOption5";
            this.cSelOption5.Size = new System.Drawing.Size(62, 16);
            this.cSelOption5.TabIndex = 0;
            this.cSelOption5.TabStop = true;
            this.cSelOption5.Text = "Option1";
            this.cSelOption5.Value = 1;
            // 
            // cSelOption6
            // 
            this.cSelOption6.AutoSize = true;
            this.cSelOption6.Location = new System.Drawing.Point(3, 31);
            this.cSelOption6.Name = "cSelOption6";
            this.cSelOption6.Size = new System.Drawing.Size(62, 16);
            this.cSelOption6.TabIndex = 1;
            this.cSelOption6.Text = "Option2";
            this.cSelOption6.Value = 1;
            // 
            // selOption1
            // 
            this.selOption1.AutoSize = true;
            this.selOption1.Location = new System.Drawing.Point(3, 12);
            this.selOption1.Name = "selOption1";
            this.selOption1.Size = new System.Drawing.Size(104, 24);
            this.selOption1.TabIndex = 0;
            this.selOption1.TabStop = true;
            this.selOption1.Text = "Option1";
            this.selOption1.Value = 1;
            // 
            // selOption2
            // 
            this.selOption2.AutoSize = true;
            this.selOption2.Location = new System.Drawing.Point(3, 39);
            this.selOption2.Name = "selOption2";
            this.selOption2.Size = new System.Drawing.Size(104, 24);
            this.selOption2.TabIndex = 1;
            this.selOption2.Text = "Option2";
            this.selOption2.Value = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "用紙の向き：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cCustomNumericUpDown4);
            this.groupBox2.Controls.Add(this.cCustomNumericUpDown5);
            this.groupBox2.Controls.Add(this.cCustomNumericUpDown6);
            this.groupBox2.Controls.Add(this.cOptionPanel2);
            this.groupBox2.Location = new System.Drawing.Point(27, 144);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(391, 100);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "拡大縮小印刷";
            // 
            // cCustomNumericUpDown4
            // 
            this.cCustomNumericUpDown4.Location = new System.Drawing.Point(302, 60);
            this.cCustomNumericUpDown4.Name = "cCustomNumericUpDown4";
            this.cCustomNumericUpDown4.Size = new System.Drawing.Size(57, 19);
            this.cCustomNumericUpDown4.TabIndex = 3;
            // 
            // cCustomNumericUpDown5
            // 
            this.cCustomNumericUpDown5.Location = new System.Drawing.Point(208, 60);
            this.cCustomNumericUpDown5.Name = "cCustomNumericUpDown5";
            this.cCustomNumericUpDown5.Size = new System.Drawing.Size(57, 19);
            this.cCustomNumericUpDown5.TabIndex = 2;
            // 
            // cCustomNumericUpDown6
            // 
            this.cCustomNumericUpDown6.Location = new System.Drawing.Point(208, 31);
            this.cCustomNumericUpDown6.Name = "cCustomNumericUpDown6";
            this.cCustomNumericUpDown6.Size = new System.Drawing.Size(57, 19);
            this.cCustomNumericUpDown6.TabIndex = 1;
            // 
            // cOptionPanel2
            // 
            this.cOptionPanel2.Controls.Add(this.cSelOption8);
            this.cOptionPanel2.Controls.Add(this.cSelOption7);
            this.cOptionPanel2.Controls.Add(this.cSelOption9);
            this.cOptionPanel2.Controls.Add(this.cSelOption10);
            this.cOptionPanel2.Location = new System.Drawing.Point(17, 32);
            this.cOptionPanel2.Name = "cOptionPanel2";
            this.cOptionPanel2.Size = new System.Drawing.Size(148, 52);
            this.cOptionPanel2.TabIndex = 0;
            this.cOptionPanel2.Value = 0;
            // 
            // cSelOption8
            // 
            this.cSelOption8.AutoSize = true;
            this.cSelOption8.Location = new System.Drawing.Point(3, 31);
            this.cSelOption8.Name = "cSelOption8";
            this.cSelOption8.Size = new System.Drawing.Size(62, 16);
            this.cSelOption8.TabIndex = 1;
            this.cSelOption8.Text = "Option2";
            this.cSelOption8.Value = 2;
            // 
            // cSelOption7
            // 
            this.cSelOption7.AutoSize = true;
            this.cSelOption7.Location = new System.Drawing.Point(3, 12);
            this.cSelOption7.Name = "cSelOption7";
            this.cSelOption7.Size = new System.Drawing.Size(62, 16);
            this.cSelOption7.TabIndex = 0;
            this.cSelOption7.Text = "Option1";
            this.cSelOption7.Value = 1;
            // 
            // cSelOption9
            // 
            this.cSelOption9.AutoSize = true;
            this.cSelOption9.Location = new System.Drawing.Point(3, 31);
            this.cSelOption9.Name = "cSelOption9";
            this.cSelOption9.Size = new System.Drawing.Size(127, 16);
            this.cSelOption9.TabIndex = 1;
            this.cSelOption9.Text = "ページに合わせて印刷";
            this.cSelOption9.Value = 1;
            // 
            // cSelOption10
            // 
            this.cSelOption10.AutoSize = true;
            this.cSelOption10.Checked = true;
            this.cSelOption10.Location = new System.Drawing.Point(3, 2);
            this.cSelOption10.Name = "cSelOption10";
            this.cSelOption10.Size = new System.Drawing.Size(77, 16);
            this.cSelOption10.TabIndex = 0;
            this.cSelOption10.TabStop = true;
            this.cSelOption10.Text = "拡大/縮小";
            this.cSelOption10.Value = 0;
            // 
            // cOptionPanel3
            // 
            this.cOptionPanel3.Controls.Add(this.cSelOption12);
            this.cOptionPanel3.Controls.Add(this.cSelOption11);
            this.cOptionPanel3.Controls.Add(this.cSelOption13);
            this.cOptionPanel3.Controls.Add(this.cSelOption14);
            this.cOptionPanel3.Location = new System.Drawing.Point(95, 100);
            this.cOptionPanel3.Name = "cOptionPanel3";
            this.cOptionPanel3.Size = new System.Drawing.Size(104, 29);
            this.cOptionPanel3.TabIndex = 6;
            this.cOptionPanel3.Value = 0;
            // 
            // cSelOption12
            // 
            this.cSelOption12.AutoSize = true;
            this.cSelOption12.Location = new System.Drawing.Point(3, 31);
            this.cSelOption12.Name = "cSelOption12";
            this.cSelOption12.Size = new System.Drawing.Size(62, 16);
            this.cSelOption12.TabIndex = 1;
            this.cSelOption12.Text = "Option2";
            this.cSelOption12.Value = 2;
            // 
            // cSelOption11
            // 
            this.cSelOption11.AutoSize = true;
            this.cSelOption11.Location = new System.Drawing.Point(3, 12);
            this.cSelOption11.Name = "cSelOption11";
            this.cSelOption11.Size = new System.Drawing.Size(62, 16);
            this.cSelOption11.TabIndex = 0;
            this.cSelOption11.TabStop = true;
            this.cSelOption11.Text = "Option1";
            this.cSelOption11.Value = 1;
            // 
            // cSelOption13
            // 
            this.cSelOption13.AutoSize = true;
            this.cSelOption13.Location = new System.Drawing.Point(62, 5);
            this.cSelOption13.Name = "cSelOption13";
            this.cSelOption13.Size = new System.Drawing.Size(35, 16);
            this.cSelOption13.TabIndex = 1;
            this.cSelOption13.Text = "横";
            this.cSelOption13.Value = 1;
            // 
            // cSelOption14
            // 
            this.cSelOption14.AutoSize = true;
            this.cSelOption14.Checked = true;
            this.cSelOption14.Location = new System.Drawing.Point(5, 5);
            this.cSelOption14.Name = "cSelOption14";
            this.cSelOption14.Size = new System.Drawing.Size(35, 16);
            this.cSelOption14.TabIndex = 0;
            this.cSelOption14.TabStop = true;
            this.cSelOption14.Text = "縦";
            this.cSelOption14.Value = 0;
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(95, 62);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(141, 20);
            this.comboBox3.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "用紙サイズ：";
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(95, 29);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(141, 20);
            this.comboBox4.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "出力先：";
            // 
            // cSelOption3
            // 
            this.cSelOption3.AutoSize = true;
            this.cSelOption3.Location = new System.Drawing.Point(9, 18);
            this.cSelOption3.Name = "cSelOption3";
            this.cSelOption3.Size = new System.Drawing.Size(104, 24);
            this.cSelOption3.TabIndex = 0;
            this.cSelOption3.TabStop = true;
            this.cSelOption3.Text = "Option1";
            this.cSelOption3.Value = 1;
            // 
            // cSelOption4
            // 
            this.cSelOption4.AutoSize = true;
            this.cSelOption4.Location = new System.Drawing.Point(9, 18);
            this.cSelOption4.Name = "cSelOption4";
            this.cSelOption4.Size = new System.Drawing.Size(104, 24);
            this.cSelOption4.TabIndex = 1;
            this.cSelOption4.Text = "Option2";
            this.cSelOption4.Value = 2;
            // 
            // cSelOption15
            // 
            this.cSelOption15.AutoSize = true;
            this.cSelOption15.Location = new System.Drawing.Point(9, 18);
            this.cSelOption15.Name = "cSelOption15";
            this.cSelOption15.Size = new System.Drawing.Size(104, 24);
            this.cSelOption15.TabIndex = 2;
            this.cSelOption15.Text = "Option3";
            this.cSelOption15.Value = 3;
            // 
            // cSelOption16
            // 
            this.cSelOption16.AutoSize = true;
            this.cSelOption16.Location = new System.Drawing.Point(9, 18);
            this.cSelOption16.Name = "cSelOption16";
            this.cSelOption16.Size = new System.Drawing.Size(104, 24);
            this.cSelOption16.TabIndex = 3;
            this.cSelOption16.Text = "Option4";
            this.cSelOption16.Value = 4;
            // 
            // cSelOption17
            // 
            this.cSelOption17.AutoSize = true;
            this.cSelOption17.Location = new System.Drawing.Point(3, 12);
            this.cSelOption17.Name = "cSelOption17";
            this.cSelOption17.Size = new System.Drawing.Size(62, 16);
            this.cSelOption17.TabIndex = 0;
            this.cSelOption17.TabStop = true;
            this.cSelOption17.Text = "Option1";
            this.cSelOption17.Value = 1;
            // 
            // cSelOption18
            // 
            this.cSelOption18.AutoSize = true;
            this.cSelOption18.Location = new System.Drawing.Point(3, 31);
            this.cSelOption18.Name = "cSelOption18";
            this.cSelOption18.Size = new System.Drawing.Size(62, 16);
            this.cSelOption18.TabIndex = 1;
            this.cSelOption18.Text = "Option2";
            this.cSelOption18.Value = 2;
            // 
            // cSelOption19
            // 
            this.cSelOption19.AutoSize = true;
            this.cSelOption19.Location = new System.Drawing.Point(3, 50);
            this.cSelOption19.Name = "cSelOption19";
            this.cSelOption19.Size = new System.Drawing.Size(62, 16);
            this.cSelOption19.TabIndex = 2;
            this.cSelOption19.Text = "Option3";
            this.cSelOption19.Value = 3;
            // 
            // cSelOption20
            // 
            this.cSelOption20.AutoSize = true;
            this.cSelOption20.Location = new System.Drawing.Point(3, 12);
            this.cSelOption20.Name = "cSelOption20";
            this.cSelOption20.Size = new System.Drawing.Size(62, 16);
            this.cSelOption20.TabIndex = 0;
            this.cSelOption20.TabStop = true;
            this.cSelOption20.Text = "Option1";
            this.cSelOption20.Value = 1;
            // 
            // cSelOption21
            // 
            this.cSelOption21.AutoSize = true;
            this.cSelOption21.Location = new System.Drawing.Point(3, 31);
            this.cSelOption21.Name = "cSelOption21";
            this.cSelOption21.Size = new System.Drawing.Size(62, 16);
            this.cSelOption21.TabIndex = 1;
            this.cSelOption21.Text = "Option2";
            this.cSelOption21.Value = 2;
            // 
            // cSelOption22
            // 
            this.cSelOption22.AutoSize = true;
            this.cSelOption22.Location = new System.Drawing.Point(3, 50);
            this.cSelOption22.Name = "cSelOption22";
            this.cSelOption22.Size = new System.Drawing.Size(62, 16);
            this.cSelOption22.TabIndex = 2;
            this.cSelOption22.Text = "Option3";
            this.cSelOption22.Value = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // cSelOption25
            // 
            this.cSelOption25.AutoSize = true;
            this.cSelOption25.Location = new System.Drawing.Point(71, 12);
            this.cSelOption25.Name = "cSelOption25";
            this.cSelOption25.Size = new System.Drawing.Size(62, 16);
            this.cSelOption25.TabIndex = 1;
            this.cSelOption25.Text = "Option2";
            this.cSelOption25.Value = 2;
            // 
            // cSelOption26
            // 
            this.cSelOption26.AutoSize = true;
            this.cSelOption26.Location = new System.Drawing.Point(71, 12);
            this.cSelOption26.Name = "cSelOption26";
            this.cSelOption26.Size = new System.Drawing.Size(62, 16);
            this.cSelOption26.TabIndex = 1;
            this.cSelOption26.Text = "Option2";
            this.cSelOption26.Value = 2;
            // 
            // soOmitRepeatedDataListKind3
            // 
            this.soOmitRepeatedDataListKind3.AutoSize = true;
            this.soOmitRepeatedDataListKind3.Location = new System.Drawing.Point(71, 12);
            this.soOmitRepeatedDataListKind3.Name = "soOmitRepeatedDataListKind3";
            this.soOmitRepeatedDataListKind3.Size = new System.Drawing.Size(62, 16);
            this.soOmitRepeatedDataListKind3.TabIndex = 1;
            this.soOmitRepeatedDataListKind3.Text = "Option2";
            this.soOmitRepeatedDataListKind3.Value = 2;
            // 
            // hspcHeader
            // 
            this.hspcHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hspcHeader.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hspcHeader.Location = new System.Drawing.Point(3, 3);
            this.hspcHeader.Name = "hspcHeader";
            this.hspcHeader.PrintDateType = DRAVAVEX.DorriNia.CImportHelper.EPrintDateType.PRINT_DATE_TYPE_YYYYMMDD_ENG;
            this.hspcHeader.PrintHeaderInfo = ((System.Collections.Generic.List<DRAVAVEX.DorriNia.CPrintHeaderPageInfo>)(resources.GetObject("hspcHeader.PrintHeaderInfo")));
            this.hspcHeader.PrintHeaderKind = DRAVAVEX.DorriNia.CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL;
            this.hspcHeader.PrintHeaderType = DRAVAVEX.DorriNia.CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER;
            this.hspcHeader.PrintTimeType = DRAVAVEX.DorriNia.CImportHelper.EPrintTimeType.PRINT_TIME_TYPE_HOUR_24;
            this.hspcHeader.Size = new System.Drawing.Size(681, 381);
            this.hspcHeader.TabIndex = 0;
            // 
            // hspcFooter
            // 
            this.hspcFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hspcFooter.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.hspcFooter.Location = new System.Drawing.Point(3, 3);
            this.hspcFooter.Name = "hspcFooter";
            this.hspcFooter.PrintDateType = DRAVAVEX.DorriNia.CImportHelper.EPrintDateType.PRINT_DATE_TYPE_YYYYMMDD_ENG;
            this.hspcFooter.PrintHeaderInfo = ((System.Collections.Generic.List<DRAVAVEX.DorriNia.CPrintHeaderPageInfo>)(resources.GetObject("hspcFooter.PrintHeaderInfo")));
            this.hspcFooter.PrintHeaderKind = DRAVAVEX.DorriNia.CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL;
            this.hspcFooter.PrintHeaderType = DRAVAVEX.DorriNia.CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER;
            this.hspcFooter.PrintTimeType = DRAVAVEX.DorriNia.CImportHelper.EPrintTimeType.PRINT_TIME_TYPE_HOUR_24;
            this.hspcFooter.Size = new System.Drawing.Size(681, 381);
            this.hspcFooter.TabIndex = 1;
            // 
            // tcSubTitle
            // 
            this.tcSubTitle.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tcSubTitle.FontName = "Meiryo UI";
            this.tcSubTitle.FontSize = 9D;
            this.tcSubTitle.Location = new System.Drawing.Point(17, 183);
            this.tcSubTitle.Name = "tcSubTitle";
            this.tcSubTitle.Size = new System.Drawing.Size(517, 170);
            this.tcSubTitle.TabIndex = 1;
            this.tcSubTitle.TextAlign = DRAVAVEX.DorriNia.CImportHelper.ETextAlign.TEXT_ALIGN_CENTER;
            this.tcSubTitle.TileControlType = DRAVAVEX.DorriNia.CTitleControl.ETileControlType.SUB_TITLE;
            this.tcSubTitle.Title = "";
            this.tcSubTitle.TitleFormat = DRAVAVEX.DorriNia.CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR;
            this.tcSubTitle.TitleKind = DRAVAVEX.DorriNia.CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL;
            // 
            // tcTitle
            // 
            this.tcTitle.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tcTitle.FontName = "Meiryo UI";
            this.tcTitle.FontSize = 9D;
            this.tcTitle.Location = new System.Drawing.Point(17, 7);
            this.tcTitle.Name = "tcTitle";
            this.tcTitle.Size = new System.Drawing.Size(517, 170);
            this.tcTitle.TabIndex = 0;
            this.tcTitle.TextAlign = DRAVAVEX.DorriNia.CImportHelper.ETextAlign.TEXT_ALIGN_CENTER;
            this.tcTitle.TileControlType = DRAVAVEX.DorriNia.CTitleControl.ETileControlType.TITLE;
            this.tcTitle.Title = "";
            this.tcTitle.TitleFormat = DRAVAVEX.DorriNia.CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR;
            this.tcTitle.TitleKind = DRAVAVEX.DorriNia.CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL;
            // 
            // CPageSettingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(714, 472);
            this.Controls.Add(this.tcPageSetting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPageSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ページ設定";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CPageSettingDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CPageSettingDlg_Load);
            this.tcPageSetting.ResumeLayout(false);
            this.tpForm.ResumeLayout(false);
            this.tpForm.PerformLayout();
            this.panelPrintDirection.ResumeLayout(false);
            this.panelPrintDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrintDirection)).EndInit();
            this.panelFormDirection.ResumeLayout(false);
            this.panelFormDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxFormDirection)).EndInit();
            this.gbZoom.ResumeLayout(false);
            this.gbZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opnlZoom)).EndInit();
            this.opnlZoom.ResumeLayout(false);
            this.opnlZoom.PerformLayout();
            this.tpBlank.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlFooterHeight.ResumeLayout(false);
            this.pnlFooterHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFooterHeight)).EndInit();
            this.pnlTitleHeight.ResumeLayout(false);
            this.pnlTitleHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTitleHeight)).EndInit();
            this.pnlBlankBottom.ResumeLayout(false);
            this.pnlBlankBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlankBottom)).EndInit();
            this.pnlBlankRight.ResumeLayout(false);
            this.pnlBlankRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlankRight)).EndInit();
            this.pnlBlankTop.ResumeLayout(false);
            this.pnlBlankTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlankTop)).EndInit();
            this.pnlBlankLeft.ResumeLayout(false);
            this.pnlBlankLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlankLeft)).EndInit();
            this.tpHeader.ResumeLayout(false);
            this.tpFooter.ResumeLayout(false);
            this.tpTitle.ResumeLayout(false);
            this.tpTitle.PerformLayout();
            this.tpCross.ResumeLayout(false);
            this.tpCross.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlColoringTotalCol_Cross)).EndInit();
            this.opnlColoringTotalCol_Cross.ResumeLayout(false);
            this.opnlColoringTotalCol_Cross.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlColoringTotalRow_Cross)).EndInit();
            this.opnlColoringTotalRow_Cross.ResumeLayout(false);
            this.opnlColoringTotalRow_Cross.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportChart_Cross)).EndInit();
            this.opnlExportChart_Cross.ResumeLayout(false);
            this.opnlExportChart_Cross.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlFixColColumn_Cross)).EndInit();
            this.opnlFixColColumn_Cross.ResumeLayout(false);
            this.opnlFixColColumn_Cross.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlFixRowColumn_Cross)).EndInit();
            this.opnlFixRowColumn_Cross.ResumeLayout(false);
            this.opnlFixRowColumn_Cross.PerformLayout();
            this.tpList.ResumeLayout(false);
            this.tpList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlFeedPageGroupKind)).EndInit();
            this.opnlFeedPageGroupKind.ResumeLayout(false);
            this.opnlFeedPageGroupKind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlOmitRepeatedDataListKind)).EndInit();
            this.opnlOmitRepeatedDataListKind.ResumeLayout(false);
            this.opnlOmitRepeatedDataListKind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlFeedPageColumnKind)).EndInit();
            this.opnlFeedPageColumnKind.ResumeLayout(false);
            this.opnlFeedPageColumnKind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportChart_List)).EndInit();
            this.opnlExportChart_List.ResumeLayout(false);
            this.opnlExportChart_List.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cCustomNumericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCustomNumericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cCustomNumericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel2)).EndInit();
            this.cOptionPanel2.ResumeLayout(false);
            this.cOptionPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel3)).EndInit();
            this.cOptionPanel3.ResumeLayout(false);
            this.cOptionPanel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region "　フォームの初期化処理　"

        /// <summary>
        /// フォームの初期化処理
        /// </summary>
        /// <param name="なし"></param>
        /// <returns>なし</returns>
        private void InitForm()
        {
            // Repeats the DPI mode that InitializeComponent sets alongside 96-DPI scale
            // dimensions.
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }
        #endregion
        #region　"コントロールの初期化処理"
        /// <summary>
        /// コントロールの初期化処理
        /// </summary>
        /// <param name="なし"></param>
        /// <returns>なし</returns>
        /// <since version 0.0.1.0</since>
        private void InitControl(CPrintSettingInfo cPrintSettingInfo)
        {
            // ページタブ
            //--用紙の向き
            this.labelFormDirection.Text = "用紙の向き";
            // AutoSize is turned off before DropDownWidth is copied from Width, so the drop-down
            // list matches the box.
            this.cboxFormDirection.AutoSize = false;
            this.cboxFormDirection.DropDownWidth = this.cboxFormDirection.Width;
            this.cboxFormDirection.DropDownStyle = ComboBoxStyle.DropDownList;
            // Clearing first leaves exactly two items; GetSettingData relies on that order,
            // reading index 0 as portrait and any other index as landscape.
            this.cboxFormDirection.Items.Clear();
            // Display text comes from the enum value through GetEnumMessage; the cast to int and
            // back leaves the value unchanged.
            this.cboxFormDirection.Items.Add(CCommon.GetEnumMessage((SCPrintCommon.EFormDirection)(int)SCPrintCommon.EFormDirection.VERTICAL,
                                                                                           typeof(SCPrintCommon.EFormDirection)));
            this.cboxFormDirection.Items.Add(CCommon.GetEnumMessage((SCPrintCommon.EFormDirection)(int)SCPrintCommon.EFormDirection.HORIZONTAL,
                                                                                           typeof(SCPrintCommon.EFormDirection)));
            // Placeholder selection; SetSettingData replaces it with the stored orientation.
            this.cboxFormDirection.SelectedIndex = 0;
            //--印刷順序
            this.labelPrintDirection.Text = "印刷順序";
            this.cboxPrintDirection.AutoSize = false;
            this.cboxPrintDirection.DropDownWidth = this.cboxPrintDirection.Width;
            this.cboxPrintDirection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboxPrintDirection.Items.Clear();
            this.cboxPrintDirection.Items.Add(CCommon.GetEnumMessage((SCPrintCommon.EPrintDirection)(int)SCPrintCommon.EPrintDirection.VERTICAL,
                                                                                           typeof(SCPrintCommon.EPrintDirection)));
            this.cboxPrintDirection.Items.Add(CCommon.GetEnumMessage((SCPrintCommon.EPrintDirection)(int)SCPrintCommon.EPrintDirection.HORIZONTAL,
                                                                                           typeof(SCPrintCommon.EPrintDirection)));
            // Placeholder; SetSettingData selects 0 or 1 from PrintDirection.
            this.cboxPrintDirection.SelectedIndex = 0;

            //--拡大縮小印刷
            this.gbZoom.Text="拡大・縮小印刷";
            // The option captions come from the EZoomKind values RATIO and PAGE.
            this.opZoom1.Text = CCommon.GetEnumMessage((SCPrintCommon.EZoomKind)(int)SCPrintCommon.EZoomKind.RATIO,
                                                                                           typeof(SCPrintCommon.EZoomKind));
            this.opZoom2.Text = CCommon.GetEnumMessage((SCPrintCommon.EZoomKind)(int)SCPrintCommon.EZoomKind.PAGE,
                                                                                           typeof(SCPrintCommon.EZoomKind));
            // These values must stay 0 and 1: EnabledZoomSetting treats 0 as the percent mode, and
            // GetSettingData casts the panel value straight to EZoomKind.
            this.opZoom1.Value = 0;
            this.opZoom2.Value = 1;
            this.opnlZoom.Value = 0;
            this.lblZoomPercent.Text = "%";
            this.lblZoomHeight.Text = "縦";
            this.lblZoomWidth.Text = "× 横";
            // With these bounds, SetSettingData and ZoomCheck must supply a PrintScale between 25
            // and 400.
            this.nudZoomPercent.Minimum = new decimal(25);
            this.nudZoomPercent.Maximum = new decimal(400);

            //--集計表のセンタリング
            this.lblTotalTablePosition.Text = "集計表のセンタリング";
            this.chkboxVertical.Text = "垂直";
            this.chkboxHorizontal.Text = "水平";
            // Raising the upper bound to int.MaxValue keeps the (int) casts in GetSettingData and
            // ZoomCheck within int range at the top end.
            this.nudZoomHeight.Maximum = int.MaxValue;
            this.nudZoomWidth.Maximum = int.MaxValue;

            //--余白ページ
            this.lblBlankTop1.Text = "上";
            this.lblBlankTop2.Text = "mm";
            this.lblBlankBottom1.Text = "下";
            this.lblBlankBottom2.Text = "mm";
            this.lblBlankLeft1.Text = "左";
            this.lblBlankLeft2.Text = "mm";
            this.lblBlankRight1.Text = "右";
            this.lblBlankRight2.Text = "mm";
            this.lblTitleHeight2.Text = "mm";
            this.lblFooterHeight2.Text = "mm";


            //ヘッダーなページのコントロール
            this.hspcHeader.PrintHeaderType = CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER;
            // PrintHeaderType is assigned before Init so the control is set up as a header.
            this.hspcHeader.Init();

            //フッターページのコントロール
            this.hspcFooter.PrintHeaderType = CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER;
            // Same order for the footer: type first, then Init.
            this.hspcFooter.Init();

            //タイトルページのコントロール
            this.tcTitle.TitleBroupBox = "主題の設定";
            // Captions for the main-title block; format and kind are reset to the same defaults
            // InitializeComponent uses, and SetSettingData then overwrites them.
            this.tcTitle.TitleLabel = "主題";
            this.tcTitle.TitleFormat = CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR;
            this.tcTitle.TitleKind = CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL;
            this.tcSubTitle.TitleBroupBox = "副題の設定";
            this.tcSubTitle.TitleLabel = "副題";
            this.tcSubTitle.TitleFormat = CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR;
            this.tcSubTitle.TitleKind = CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL;

            this.chkboxFirstPageStartPosition.Text = "2ページ目以降の作表開始位置を先頭ページに合わせる";

            ////クロス集計表なページのコントロール
            //--行項目の出力
            this.lblFixRowColumn_Cross.Text = "行項目の出力";
            // InitControl renumbers these options to 0 and 1, replacing the 1 and 2 from the
            // designer.
            this.soFixRowColumn1_Cross.Text = CCommon.GetEnumMessage((SCPrintCommon.EPrintFixColumnType)(int)SCPrintCommon.EPrintFixColumnType.START_PAGE,
                                                                                           typeof(SCPrintCommon.EPrintFixColumnType));
            this.soFixRowColumn1_Cross.Value = 0;
            this.soFixRowColumn2_Cross.Text = CCommon.GetEnumMessage((SCPrintCommon.EPrintFixColumnType)(int)SCPrintCommon.EPrintFixColumnType.ALL_PAGE,
                                                                                           typeof(SCPrintCommon.EPrintFixColumnType));
            // SetSettingData selects 1 when IsFixRowItemName is true, and GetSettingData compares
            // the panel value with (int)ALL_PAGE.
            this.soFixRowColumn2_Cross.Value = 1;
            this.opnlFixRowColumn_Cross.Value = 0;
            //--列項目の出力 
            this.lblFixColColumn_Cross.Text = "列項目の出力";
            this.soFixColColumn1_Cross.Text = CCommon.GetEnumMessage((SCPrintCommon.EPrintFixColumnType)(int)SCPrintCommon.EPrintFixColumnType.START_PAGE,
                                                                                           typeof(SCPrintCommon.EPrintFixColumnType));
            this.soFixColColumn1_Cross.Value = 0;
            this.soFixColColumn2_Cross.Text = CCommon.GetEnumMessage((SCPrintCommon.EPrintFixColumnType)(int)SCPrintCommon.EPrintFixColumnType.ALL_PAGE,
                                                                                           typeof(SCPrintCommon.EPrintFixColumnType));
            // The column panel uses the same 0/1 mapping as the row panel above.
            this.soFixColColumn2_Cross.Value = 1;
            this.opnlFixColColumn_Cross.Value = 0;
            //--合計行の背景色 
            this.lblColoringTotalRow_Cross.Text = "合計行の背景色";
            this.soColoringTotalRow1_Cross.Text = CCommon.GetEnumMessage((SCPrintCommon.ETotalColoringType)(int)SCPrintCommon.ETotalColoringType.COLORING_ON,
                                                                                           typeof(SCPrintCommon.ETotalColoringType));
            // In the coloring panels 0 is the COLORING_ON choice and 1 is COLORING_OFF;
            // SetSettingData maps true to 0, and GetSettingData compares with (int)COLORING_ON.
            this.soColoringTotalRow1_Cross.Value = 0;
            this.soColoringTotalRow2_Cross.Text = CCommon.GetEnumMessage((SCPrintCommon.ETotalColoringType)(int)SCPrintCommon.ETotalColoringType.COLORING_OFF,
                                                                                           typeof(SCPrintCommon.ETotalColoringType));
            this.soColoringTotalRow2_Cross.Value = 1;
            this.opnlColoringTotalRow_Cross.Value = 0;
            //--合計列の背景色 
            this.lblColoringTotalCol_Cross.Text = "合計列の背景色";
            this.soColoringTotalCol1_Cross.Text = CCommon.GetEnumMessage((SCPrintCommon.ETotalColoringType)(int)SCPrintCommon.ETotalColoringType.COLORING_ON,
                                                                                           typeof(SCPrintCommon.ETotalColoringType));
            this.soColoringTotalCol1_Cross.Value = 0;
            this.soColoringTotalCol2_Cross.Text = CCommon.GetEnumMessage((SCPrintCommon.ETotalColoringType)(int)SCPrintCommon.ETotalColoringType.COLORING_OFF,
                                                                                           typeof(SCPrintCommon.ETotalColoringType));
            this.soColoringTotalCol2_Cross.Value = 1;
            this.opnlColoringTotalCol_Cross.Value = 0;
            //--グラフ出力
            this.lblExportChart_Cross.Text = "グラフ出力";
            // Values 0, 1 and 2 carry the NONE, EXPORT and CHART_ONLY captions; GetSettingData
            // casts the panel value directly to CImportHelper.EPrintChartType.
            this.soExportChart1_Cross.Text = CCommon.GetEnumMessage((SCPrintCommon.EPrintChartType)(int)SCPrintCommon.EPrintChartType.NONE,
                                                                                           typeof(SCPrintCommon.EPrintChartType));
            this.soExportChart1_Cross.Value = 0;
            this.soExportChart2_Cross.Text = CCommon.GetEnumMessage((SCPrintCommon.EPrintChartType)(int)SCPrintCommon.EPrintChartType.EXPORT,
                                                                                           typeof(SCPrintCommon.EPrintChartType));
            this.soExportChart2_Cross.Value = 1;
            this.soExportChart3_Cross.Text = CCommon.GetEnumMessage((SCPrintCommon.EPrintChartType)(int)SCPrintCommon.EPrintChartType.CHART_ONLY,
                                                                                           typeof(SCPrintCommon.EPrintChartType));
            this.soExportChart3_Cross.Value = 2;
            this.opnlExportChart_Cross.Value = 0;
            //--重複データの省略する
            this.lblOmitRepeatedDataListKind.Text = "列項目の重複データを省略する";
            this.soOmitRepeatedDataListKind1.Text = CCommon.GetEnumMessage((CImportHelper.EOmitRepeatedDataListKind)(int)CImportHelper.EOmitRepeatedDataListKind.OMIT_REPEATED_DATA_LIST_KIND_NONE,
                                                                                           typeof(CImportHelper.EOmitRepeatedDataListKind));
            // The omit panel value is cast straight to EOmitRepeatedDataListKind in
            // GetSettingData, so 0 and 1 must line up with NONE and DO.
            this.soOmitRepeatedDataListKind1.Value = 0;
            this.soOmitRepeatedDataListKind2.Text = CCommon.GetEnumMessage((CImportHelper.EOmitRepeatedDataListKind)(int)CImportHelper.EOmitRepeatedDataListKind.OMIT_REPEATED_DATA_LIST_KIND_DO,
                                                                                           typeof(CImportHelper.EOmitRepeatedDataListKind));
            this.soOmitRepeatedDataListKind2.Value = 1;
            this.opnlOmitRepeatedDataListKind.Value = 0;
            //--グループ項目ヘッダー出力
            this.lblFeedPageGroupKind.Text = "グループ項目をヘッダーとする";
            this.soFeedPageGroupKind1.Text = CCommon.GetEnumMessage((CImportHelper.EFeedPageGroupKind)(int)CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_NONE,
                                                                                           typeof(CImportHelper.EFeedPageGroupKind));
            this.soFeedPageGroupKind1.Value = 0;
            this.soFeedPageGroupKind2.Text = CCommon.GetEnumMessage((CImportHelper.EFeedPageGroupKind)(int)CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO,
                                                                                           typeof(CImportHelper.EFeedPageGroupKind));
            this.soFeedPageGroupKind2.Value = 1;

            // Assigning 1 and then 0 makes the value actually change, so a ValueChanged raised on
            // change reaches opnlFeedPageGroupKind_ValueChanged and sets the combo's enabled
            // state; that handler's write lands on the initializer object, because the field has
            // not been assigned yet.
            this.opnlFeedPageGroupKind.Value = 1;
            this.opnlFeedPageGroupKind.Value = 0;

            // Same drop-down sizing steps as the direction combos.
            this.cboxFeedPageGroupKind.AutoSize = false;
            this.cboxFeedPageGroupKind.DropDownWidth = this.cboxFeedPageGroupKind.Width;
            this.cboxFeedPageGroupKind.DropDownStyle = ComboBoxStyle.DropDownList;
            // Fills the group combo's items from the passed settings; SetSettingData later finds
            // the stored ID among these items.
            SCPrintCommon.SetFeedPageColumnItems(cPrintSettingInfo, this.cboxFeedPageGroupKind);
            //--改ページ単位
            this.lblFeedPageColumnKind.Text = "集計項目単位で改ページする";
            this.soFeedPageColumnKind1.Text = CCommon.GetEnumMessage((CImportHelper.EFeedPageColumnKind)(int)CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_NONE,
                                                                                           typeof(CImportHelper.EFeedPageColumnKind));
            this.soFeedPageColumnKind1.Value = 0;
            this.soFeedPageColumnKind2.Text = CCommon.GetEnumMessage((CImportHelper.EFeedPageColumnKind)(int)CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO,
                                                                                           typeof(CImportHelper.EFeedPageColumnKind));
            this.soFeedPageColumnKind2.Value = 1;

            // Same 1-then-0 step as the group panel, for the page-feed column panel and its combo.
            this.opnlFeedPageColumnKind.Value = 1;
            this.opnlFeedPageColumnKind.Value = 0;

            this.cboxFeedPageColumnKind.AutoSize = false;
            this.cboxFeedPageColumnKind.DropDownWidth = this.cboxFeedPageColumnKind.Width;
            this.cboxFeedPageColumnKind.DropDownStyle = ComboBoxStyle.DropDownList;
            // Fills the page-feed column combo from the passed settings.
            SCPrintCommon.SetFeedPageColumnItems(cPrintSettingInfo, this.cboxFeedPageColumnKind);
            //--グラフ出力
            this.lblExportChart_List.Text = "グラフ出力";
            // The list-tab chart options use the same 0/1/2 mapping as the cross tab.
            this.soExportChart1_List.Text = CCommon.GetEnumMessage((SCPrintCommon.EPrintChartType)(int)SCPrintCommon.EPrintChartType.NONE,
                                                                                           typeof(SCPrintCommon.EPrintChartType));
            this.soExportChart1_List.Value = 0;
            this.soExportChart2_List.Text = CCommon.GetEnumMessage((SCPrintCommon.EPrintChartType)(int)SCPrintCommon.EPrintChartType.EXPORT,
                                                                                           typeof(SCPrintCommon.EPrintChartType));
            this.soExportChart2_List.Value = 1;
            this.soExportChart3_List.Text = CCommon.GetEnumMessage((SCPrintCommon.EPrintChartType)(int)SCPrintCommon.EPrintChartType.CHART_ONLY,
                                                                                           typeof(SCPrintCommon.EPrintChartType));
            this.soExportChart3_List.Value = 2;
            this.opnlExportChart_List.Value = 0;

            // Fills the column combo once more, after the chart options; SetSettingData searches
            // the list present after this call.
            SCPrintCommon.SetFeedPageColumnItems(cPrintSettingInfo, this.cboxFeedPageColumnKind);

            // InitItems runs before TabPageVisible; the pages are then found by their Name.
            this.tcPageSetting.InitItems();
            //Tabページの表示・非表示設定
            if(CImportHelper.EExpressKind.EXPRESS_KIND_CROSS == (cPrintSettingInfo.ExpressKind))
            {
                // A cross table shows the cross tab and hides the list tab.
                this.tcPageSetting.TabPageVisible(tpCross.Name, true);
                this.tcPageSetting.TabPageVisible(tpList.Name, false);
            }
            else
            {
                // Every ExpressKind other than CROSS shows the list tab, not only LIST.
                this.tcPageSetting.TabPageVisible(tpCross.Name, false);
                this.tcPageSetting.TabPageVisible(tpList.Name, true);
            }
        }
        #endregion

        #region"　設定情報の読込み処理　"
        /// <summary>
        /// ページ情報の設定および取得処理
        /// </summary>
        /// <param name="なし"></param>
        /// <returns>なし</returns>
        private void GetSettingData(CPrintSettingInfo cPrintSettingInfo)
        {
            // 用紙方向
            if (this.cboxFormDirection.SelectedIndex == 0)
            {
                // Index 0 means portrait, so Landscape is false; any other index sets true.
                cPrintSettingInfo.Landscape = false;
            }
            else
            {
                cPrintSettingInfo.Landscape = true;
            }

            // 印刷順序
            if (this.cboxPrintDirection.SelectedIndex == 0)
            {
                // Index 0 is the vertical order, stored as false.
                cPrintSettingInfo.PrintDirection = false;
            }
            else
            {
                cPrintSettingInfo.PrintDirection = true;
            }

            // ズーム印刷
            cPrintSettingInfo.ZoomKind = (CImportHelper.EZoomKind)this.opnlZoom.Value;	// 拡大率
            // The cast drops any fraction, so a value of 120.0 is stored as 120.
            cPrintSettingInfo.PrintScale = (int)this.nudZoomPercent.Value;			        // ％印刷の場合
            // The vertical page count comes from the height box and the horizontal count from the
            // width box.
            cPrintSettingInfo.SizeV = (int)this.nudZoomHeight.Value;						// ページに合わせて印刷の場合		
            cPrintSettingInfo.SizeH = (int)this.nudZoomWidth.Value;						    // ページに合わせて印刷の場合

            // センタリング設定
            cPrintSettingInfo.CenteringV = this.chkboxVertical.Checked;
            cPrintSettingInfo.CenteringH = this.chkboxHorizontal.Checked;

            // 余白を設定する
            cPrintSettingInfo.BlankTop = this.nudBlankTop.Value;
            cPrintSettingInfo.BlankBottom = this.nudBlankBottom.Value;
            cPrintSettingInfo.BlankLeft = this.nudBlankLeft.Value;
            cPrintSettingInfo.BlankRight = this.nudBlankRight.Value;
            //タイトル高さ
            cPrintSettingInfo.TitleHeight = this.nudTitleHeight.Value;

            //ヘッダー情報
            cPrintSettingInfo.HeaderKind = this.hspcHeader.PrintHeaderKind;
            // Header fields are read back from the header control in the same order SetSettingData
            // assigned them.
            cPrintSettingInfo.HeaderInfo = this.hspcHeader.PrintHeaderInfo;
            cPrintSettingInfo.HeaderDateType = this.hspcHeader.PrintDateType;
            cPrintSettingInfo.HeaderTimeType = this.hspcHeader.PrintTimeType;

            //フッター情報
            cPrintSettingInfo.FooterKind = this.hspcFooter.PrintHeaderKind;
            cPrintSettingInfo.FooterInfo = this.hspcFooter.PrintHeaderInfo;
            cPrintSettingInfo.FooterDateType = this.hspcFooter.PrintDateType;
            cPrintSettingInfo.FooterTimeType = this.hspcFooter.PrintTimeType;

            //タイトル情報
            cPrintSettingInfo.TitleInfo.Title = this.tcTitle.Title;
            // Each title property copies one to one from the main-title control.
            cPrintSettingInfo.TitleInfo.FontName = this.tcTitle.FontName;
            cPrintSettingInfo.TitleInfo.FontSize = this.tcTitle.FontSize;
            cPrintSettingInfo.TitleInfo.TextAlign = this.tcTitle.TextAlign;
            cPrintSettingInfo.TitleInfo.TitleKind = this.tcTitle.TitleKind;
            cPrintSettingInfo.TitleInfo.TitleFormat = this.tcTitle.TitleFormat;

            cPrintSettingInfo.SubTitleInfo.Title = this.tcSubTitle.Title;
            cPrintSettingInfo.SubTitleInfo.FontName = this.tcSubTitle.FontName;
            cPrintSettingInfo.SubTitleInfo.FontSize = this.tcSubTitle.FontSize;
            cPrintSettingInfo.SubTitleInfo.TextAlign = this.tcSubTitle.TextAlign;
            cPrintSettingInfo.SubTitleInfo.TitleKind = this.tcSubTitle.TitleKind;
            cPrintSettingInfo.SubTitleInfo.TitleFormat = this.tcSubTitle.TitleFormat;

            // Stores whether pages after the first start where the first page does.
            cPrintSettingInfo.PrintPosition = this.chkboxFirstPageStartPosition.Checked;

            //クロス集計表なページのコントロール
            cPrintSettingInfo.IsFixRowItemName
                = (this.opnlFixRowColumn_Cross.Value == (int)SCPrintCommon.EPrintFixColumnType.ALL_PAGE) ? true : false;                              
            // True only when the column panel holds the value of ALL_PAGE.
            cPrintSettingInfo.IsFixColItemName
                = (this.opnlFixColColumn_Cross.Value == (int)SCPrintCommon.EPrintFixColumnType.ALL_PAGE) ? true : false;                              

            // The panel value is cast directly to the enum, so the 0/1/2 option values decide the
            // stored chart type.
            cPrintSettingInfo.PrintChartType_Crosss = (CImportHelper.EPrintChartType)this.opnlExportChart_Cross.Value;

            // True only when the row panel holds the value of COLORING_ON.
            cPrintSettingInfo.IsColoringTotalRow
                = (this.opnlColoringTotalRow_Cross.Value == (int)SCPrintCommon.ETotalColoringType.COLORING_ON) ? true : false;                              
            cPrintSettingInfo.IsColoringTotalCol
                = (this.opnlColoringTotalCol_Cross.Value == (int)SCPrintCommon.ETotalColoringType.COLORING_ON) ? true : false;

            //リスト集計なページのコントロール
            //--重複データの省略する
            cPrintSettingInfo.OmitRepeatedDataListKind = (CImportHelper.EOmitRepeatedDataListKind)this.opnlOmitRepeatedDataListKind.Value;

            //--グループ項目をヘッダー出力
            cPrintSettingInfo.FeedPageGroupKind = (CImportHelper.EFeedPageGroupKind)this.opnlFeedPageGroupKind.Value;
            // The ID is read from the combo only when the option is DO; otherwise the target keeps
            // whatever ID it already had.
            if (cPrintSettingInfo.FeedPageGroupKind == CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO)
            {
                cPrintSettingInfo.FeedPageGroupKindID = SCPrintCommon.GetFeedPageColumnItemsID(this.cboxFeedPageGroupKind);
            }


            //--改ページ単位
            cPrintSettingInfo.FeedPageColumnKind = (CImportHelper.EFeedPageColumnKind)this.opnlFeedPageColumnKind.Value;
            // Same rule for the column ID: it is overwritten only in the DO case.
            if (cPrintSettingInfo.FeedPageColumnKind == CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO)
            {
                cPrintSettingInfo.FeedPageColumnKindID = SCPrintCommon.GetFeedPageColumnItemsID(this.cboxFeedPageColumnKind);
            }

            //--グラフ出力
            cPrintSettingInfo.PrintChartType_List = (CImportHelper.EPrintChartType)this.opnlExportChart_List.Value;

        }

        /// <summary>
        /// 設定情報のセット処理
        /// </summary>
        /// <param name="なし"></param>
        /// <returns>なし</returns>
        private void SetSettingData()
        {
            // ページ情報の設定
            // 方向
            if (!m_PrintSettingInfo.Landscape)
            {
                //「縦」を選択する
                this.cboxFormDirection.SelectedIndex = 0;
                // The icon is set here because a programmatic SelectedIndex does not raise
                // SelectionChangeCommitted.
                this.picboxFormDirection.Image = Properties.Resources.C97_16px;
            }
            else
            {
                //「横」を選択する
                this.cboxFormDirection.SelectedIndex = 1;                
                // The landscape icon matches the one the handler shows for index 1.
                this.picboxFormDirection.Image = Properties.Resources.C96_16px;
            }

            // 印刷順序
            if (!m_PrintSettingInfo.PrintDirection)
            {
                //「縦」を選択する
                this.cboxPrintDirection.SelectedIndex = 0;
                // Same reason as the orientation icon above.
                this.picboxPrintDirection.Image = Properties.Resources.C98_16px;
            }
            else
            {
                //「横」を選択する
                this.cboxPrintDirection.SelectedIndex = 1;
                this.picboxPrintDirection.Image = Properties.Resources.C99_16px;
            }

            // 拡大率
            this.opnlZoom.Value = (int)m_PrintSettingInfo.ZoomKind;
            // Called directly after the panel value is set, so the enabled state is correct
            // whether or not the panel raised its event.
            EnabledZoomSetting(this.opnlZoom.Value);
            // PrintScale must fall within the 25..400 range set in InitControl.
            this.nudZoomPercent.Value = m_PrintSettingInfo.PrintScale;		// ％印刷の場合
            // SizeV fills the vertical page-count box, and SizeH the horizontal one below.
            this.nudZoomHeight.Value = m_PrintSettingInfo.SizeV;			// ページに合わせて印刷の場合		
            this.nudZoomWidth.Value = m_PrintSettingInfo.SizeH;			// ページに合わせて印刷の場合
            // センタリング設定
            this.chkboxVertical.Checked = m_PrintSettingInfo.CenteringV;
            this.chkboxHorizontal.Checked = m_PrintSettingInfo.CenteringH;

            // 余白
            this.nudBlankTop.Value = (m_PrintSettingInfo.BlankTop > new decimal(100)) ? new decimal(100) : m_PrintSettingInfo.BlankTop;
            this.nudBlankBottom.Value = (m_PrintSettingInfo.BlankBottom > new decimal(100)) ? new decimal(100) : m_PrintSettingInfo.BlankBottom;
            this.nudBlankLeft.Value = (m_PrintSettingInfo.BlankLeft > new decimal(100)) ? new decimal(100) : m_PrintSettingInfo.BlankLeft;
            this.nudBlankRight.Value = (m_PrintSettingInfo.BlankRight > new decimal(100)) ? new decimal(100) : m_PrintSettingInfo.BlankRight;
            //タイトル高さ
            this.nudTitleHeight.Value = (m_PrintSettingInfo.TitleHeight > new decimal(100)) ? new decimal(100) : m_PrintSettingInfo.TitleHeight;

            //ヘッダー情報
            this.hspcHeader.PrintHeaderKind     = m_PrintSettingInfo.HeaderKind;
            // Each header field is pushed into the header control; GetSettingData reads the same
            // four back.
            this.hspcHeader.PrintHeaderInfo     = m_PrintSettingInfo.HeaderInfo;
            this.hspcHeader.PrintDateType       = m_PrintSettingInfo.HeaderDateType;
            this.hspcHeader.PrintTimeType       = m_PrintSettingInfo.HeaderTimeType;

            //フッター情報
            this.hspcFooter.PrintHeaderKind     = m_PrintSettingInfo.FooterKind;
            this.hspcFooter.PrintHeaderInfo     = m_PrintSettingInfo.FooterInfo;
            this.hspcFooter.PrintDateType       = m_PrintSettingInfo.FooterDateType;
            this.hspcFooter.PrintTimeType       = m_PrintSettingInfo.FooterTimeType;

            //タイトル情報
            this.tcTitle.Title                  = m_PrintSettingInfo.TitleInfo.Title;
            this.tcTitle.FontName               = m_PrintSettingInfo.TitleInfo.FontName;
            this.tcTitle.FontSize               = m_PrintSettingInfo.TitleInfo.FontSize;
            this.tcTitle.TextAlign              = m_PrintSettingInfo.TitleInfo.TextAlign;
            this.tcTitle.TitleKind              = m_PrintSettingInfo.TitleInfo.TitleKind;
            this.tcTitle.TitleFormat            = m_PrintSettingInfo.TitleInfo.TitleFormat;

            this.tcSubTitle.Title               = m_PrintSettingInfo.SubTitleInfo.Title;
            this.tcSubTitle.FontName            = m_PrintSettingInfo.SubTitleInfo.FontName;
            this.tcSubTitle.FontSize            = m_PrintSettingInfo.SubTitleInfo.FontSize;
            this.tcSubTitle.TextAlign           = m_PrintSettingInfo.SubTitleInfo.TextAlign;
            this.tcSubTitle.TitleKind           = m_PrintSettingInfo.SubTitleInfo.TitleKind;
            this.tcSubTitle.TitleFormat         = m_PrintSettingInfo.SubTitleInfo.TitleFormat;

            // Checkbox state for the first-page start position.
            this.chkboxFirstPageStartPosition.Checked = m_PrintSettingInfo.PrintPosition;

            //クロス集計表なページのコントロール
            this.opnlFixRowColumn_Cross.Value
                = (m_PrintSettingInfo.IsFixRowItemName == true) ? 1 : 0;                                      //行項目名固定            
            this.opnlFixColColumn_Cross.Value
                = (m_PrintSettingInfo.IsFixColItemName == true) ? 1 : 0;                                      //列項目名固定

            // Loaded first, then forced to 0 just below when charts cannot be shown.
            this.opnlExportChart_Cross.Value = (int)m_PrintSettingInfo.PrintChartType_Crosss;               //印刷タイプ
            //グラフ出力不可の場合はグラフ非表示のみ選択できるようにする
            if (CImportHelper.hsmIsShowChart(CImportHelper.ESumTable.SUMTABLE_CROSS) == false)
            {
                // When the cross table cannot show charts, the choice is reset to 0 (NONE) and the
                // other two options are disabled, so no chart option can be selected.
                opnlExportChart_Cross.Value = 0;
                this.soExportChart2_Cross.Enabled = false;
                this.soExportChart3_Cross.Enabled = false;
            }

            // true selects 0 (the coloring-on option) and false selects 1, the reverse of the
            // fix-column mapping.
            this.opnlColoringTotalRow_Cross.Value
                = (m_PrintSettingInfo.IsColoringTotalRow == true) ? 0 : 1;                                //合計を塗りつぶす行
            this.opnlColoringTotalCol_Cross.Value
                = (m_PrintSettingInfo.IsColoringTotalCol == true) ? 0 : 1;                                //合計を塗りつぶす列

            //リスト集計なページのコントロール
            CImportHelper.EViewMode eViewMode = CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_LIST);

            // The stored enum value is used directly as the panel value.
            this.opnlOmitRepeatedDataListKind.Value = (int)m_PrintSettingInfo.OmitRepeatedDataListKind;    //重複データを省略する

            // If this raises the panel handler, it writes the same FeedPageGroupKind back into the
            // caller's object.
            this.opnlFeedPageGroupKind.Value = (int)m_PrintSettingInfo.FeedPageGroupKind;                  //グループ項目ヘッダー出力

            // The combo is enabled and filled only for DO outside data-view mode; otherwise it is
            // disabled and left with no selection.
            if ((m_PrintSettingInfo.FeedPageGroupKind == CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO) &&
                (CImportHelper.EViewMode.HSM_MODE_DATAVIEW != eViewMode))
            {
                this.cboxFeedPageGroupKind.Enabled = true;
                // A programmatic SelectedIndex does not raise SelectionChangeCommitted, so the ID
                // is not written back here.
                this.cboxFeedPageGroupKind.SelectedIndex = SCPrintCommon.GetSelectedIndexFromFeedPageColumnItemsComboBox(m_PrintSettingInfo.FeedPageGroupKindID, this.cboxFeedPageGroupKind);
            }
            else
            {
                this.cboxFeedPageGroupKind.Enabled = false;
                // Leaving -1 means a later switch to DO with no item picked is caught by
                // CheckSettingInfo.
                this.cboxFeedPageGroupKind.SelectedIndex = -1;
            }

            // Same load-then-enable pattern for the page-feed column setting.
            this.opnlFeedPageColumnKind.Value = (int)m_PrintSettingInfo.FeedPageColumnKind;                  //集計項目単位で改ページする

            // Enabled only for DO outside data-view mode, like the group combo.
            if ((m_PrintSettingInfo.FeedPageColumnKind == CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO) &&
                (CImportHelper.EViewMode.HSM_MODE_DATAVIEW != eViewMode))
            {
                this.cboxFeedPageColumnKind.Enabled = true;
                // The selection is found from the stored ID among the items added in InitControl.
                this.cboxFeedPageColumnKind.SelectedIndex = SCPrintCommon.GetSelectedIndexFromFeedPageColumnItemsComboBox(m_PrintSettingInfo.FeedPageColumnKindID, this.cboxFeedPageColumnKind);
            }
            else
            {
                this.cboxFeedPageColumnKind.Enabled = false;
                // No selection when the option is off or in data-view mode.
                this.cboxFeedPageColumnKind.SelectedIndex = -1;
            }

            // In data-view mode the three list options are forced to 0 and disabled; this runs
            // after the combo setup above, so the forced values are what the dialog ends up
            // showing.
            if (CImportHelper.EViewMode.HSM_MODE_DATAVIEW == eViewMode)
            {
                this.opnlOmitRepeatedDataListKind.Value = 0;
                this.opnlOmitRepeatedDataListKind.Enabled = false;

                this.opnlFeedPageGroupKind.Value = 0;
                this.opnlFeedPageGroupKind.Enabled = false;
                this.opnlFeedPageColumnKind.Value = 0;
                this.opnlFeedPageColumnKind.Enabled = false;
            }

            // Loaded first, then forced to 0 below when list charts cannot be shown.
            this.opnlExportChart_List.Value = (int)m_PrintSettingInfo.PrintChartType_List;                  //印刷タイプ
            //グラフ出力不可の場合はグラフ非表示のみ選択できるようにする
            if (CImportHelper.hsmIsShowChart(CImportHelper.ESumTable.SUMTABLE_LIST) == false)
            {
                // Same restriction as the cross tab: only the NONE choice stays enabled.
                opnlExportChart_List.Value = 0;
                this.soExportChart2_List.Enabled = false;
                this.soExportChart3_List.Enabled = false;
            }

        }
        #endregion

        #region "入力された設定情報の整合性チェック"
        /// <summary>
        /// 入力された設定情報の整合性チェック
        /// </summary>
        /// <since version 0.0.1.0</since>
        private bool BlankCheck(CPrintSettingInfo cPrintSettingInfo)
        {
            // Both size tests below can clear this flag; the message chosen depends on it.
            bool ret = true;

            //用紙サイズ
            decimal fPaperWidth = SCdnaHOSCommon.ConvertPixcelToMilimeter(cPrintSettingInfo.PaperSize.Height);
            decimal fPaperHeight = SCdnaHOSCommon.ConvertPixcelToMilimeter(cPrintSettingInfo.PaperSize.Width);

            //余白考慮後のサイズを取得
            if (true == cPrintSettingInfo.Landscape)
            {
                //横向きの場合は入替え
                decimal fTemp = fPaperWidth;
                // For landscape the two extents are swapped, so the vertical test then uses the
                // paper's Width.
                fPaperWidth = fPaperHeight;
                fPaperHeight = fTemp;
            }


            //タイトル、項目名、セルの高さ、幅を求める
            decimal fCellWH = 0.0M;
            decimal fColumnProperty = 0.0M;
            if (CImportHelper.EExpressKind.EXPRESS_KIND_CROSS == (cPrintSettingInfo.ExpressKind))
            {
                // Column-item height plus cell height, in pixels, is converted to mm and then
                // scaled by PrintScale: 40 mm at scale 50 gives 20 mm.
                fCellWH = SCdnaHOSCommon.ConvertPixcelToMilimeter(cPrintSettingInfo.MaxColumnItemHeight + cPrintSettingInfo.MaxCellHeight);
                fCellWH = (fCellWH * (decimal)cPrintSettingInfo.PrintScale) / 100; //印刷サイズに合わせて拡大縮小
                if (!((cPrintSettingInfo.TitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_NONE) &&
                    (cPrintSettingInfo.SubTitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_NONE)))
                {
                    // Title height is added in mm without scaling, unless both the title and the
                    // subtitle kind are NONE.
                    fCellWH += cPrintSettingInfo.TitleHeight;
                }

                // Integer division truncates each scaled width on its own: MaxColumnWidth 301 at
                // scale 50 gives 150, and row widths 101 and 101 add 50 each, for a total of 250
                // px.
                int iAllWH = (cPrintSettingInfo.MaxColumnWidth * cPrintSettingInfo.PrintScale) / 100; //印刷サイズに合わせて拡大縮小
                foreach (int iTmp in cPrintSettingInfo.CrossRowWidthMngr.WidthList)
                {
                    iAllWH = iAllWH + (iTmp * cPrintSettingInfo.PrintScale) / 100;
                }
                // The summed pixel width is converted to mm for the horizontal test.
                fColumnProperty = SCdnaHOSCommon.ConvertPixcelToMilimeter(iAllWH);
            }
            else if ((CImportHelper.EExpressKind)(int)CImportHelper.EExpressKind.EXPRESS_KIND_LIST == (m_PrintSettingInfo.ExpressKind))
            {
                // The list branch reads ExpressKind from m_PrintSettingInfo instead of the
                // argument; on the OK path the argument is a deep copy of it, so both hold the
                // same kind.
                fCellWH = SCdnaHOSCommon.ConvertPixcelToMilimeter(cPrintSettingInfo.MaxColumnItemHeight + cPrintSettingInfo.MaxCellHeight);
                fCellWH = (fCellWH * (decimal)cPrintSettingInfo.PrintScale) / 100; //印刷サイズに合わせて拡大縮小
                if (!((cPrintSettingInfo.TitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_NONE) &&
                    (cPrintSettingInfo.SubTitleInfo.TitleKind == CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_NONE)))
                {
                    fCellWH += cPrintSettingInfo.TitleHeight;
                }

                // A list table's width is the scaled MaxColumnWidth alone, with no per-row widths.
                int iAllWH = cPrintSettingInfo.MaxColumnWidth;
                iAllWH = (iAllWH * cPrintSettingInfo.PrintScale) / 100; //印刷サイズに合わせて拡大縮小
                fColumnProperty = SCdnaHOSCommon.ConvertPixcelToMilimeter(iAllWH);
            }

            // Example: a 297 mm vertical extent with 20 mm top and bottom margins and 270 mm of
            // content gives 310 mm, more than 297, so the check fails.
            if ((fPaperWidth < (cPrintSettingInfo.BlankTop + cPrintSettingInfo.BlankBottom + fCellWH)))
            {
                ret = false;
            }

            // Left plus right margins plus the scaled content width must fit the horizontal
            // extent.
            if ((fPaperHeight < (cPrintSettingInfo.BlankLeft + cPrintSettingInfo.BlankRight + fColumnProperty)))
            {
                ret = false;
            }

            if (!ret)
            {
                // One message covers a failure in either direction.
                MessageBox.Show("用紙サイズに対して余白のサイズが大きすぎます。再設定をして下さい。"
                                         , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Reached only when the sizes fit; each margin is converted to pixels and must be
                // at least the printer's hard margin (X for left and right, Y for top and bottom).
                if ((SCdnaHOSCommon.ConvertMilimeterToPixcel(cPrintSettingInfo.BlankLeft) < cPrintSettingInfo.HardMarginX) ||
                    (SCdnaHOSCommon.ConvertMilimeterToPixcel(cPrintSettingInfo.BlankRight) < cPrintSettingInfo.HardMarginX) ||
                    (SCdnaHOSCommon.ConvertMilimeterToPixcel(cPrintSettingInfo.BlankTop) < cPrintSettingInfo.HardMarginY) ||
                    (SCdnaHOSCommon.ConvertMilimeterToPixcel(cPrintSettingInfo.BlankBottom) < cPrintSettingInfo.HardMarginY))
                {
                    MessageBox.Show("余白のサイズが小さすぎます。再設定をして下さい。"
                                         , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // A margin below the hard margin fails the check with a separate message.
                    ret = false;
                }
            }

            // true only if both size tests and the hard-margin test pass.
            return ret;
        }
        #endregion

        #region "拡大縮小印刷設定チェック"
        /// <summary>
        /// 拡大縮小印刷設定チェック
        /// </summary>
        /// <since version 4.0.1.1</since>
        private bool ZoomCheck(CPrintSettingInfo cPrintSettingInfo)
        {

            // Keeps 100 if neither drawing manager runs; otherwise the manager's out value
            // replaces it.
            int iHundredPerZoom = 100;

            //コントロールの値を反映
            int iVertical = 1;
            int iHorizontal = 1;
            bool bRet = true;
            // Checks the option control, not info.ZoomKind, so only fit-to-pages mode is tested
            // and percent mode passes unchanged.
            if (this.opZoom2.Checked)
            {
                // The table kind comes from m_PrintSettingInfo, while the manager is built from
                // the validated copy.
                if (this.m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                {
                    // The manager is set up at the current PrintScale and its widths are adjusted
                    // before it is asked to fit the layout into the requested vertical and
                    // horizontal page counts.
                    CDrawCrossMngr cDrawCrossMngr = new CDrawCrossMngr(cPrintSettingInfo);

                    cDrawCrossMngr.Initial(cPrintSettingInfo.PrintScale);
                    cDrawCrossMngr.AdjustWidth();
                    // A false return means the layout does not fit those counts; the out values
                    // then carry the counts and zoom percent shown in the message and applied
                    // below.
                    if (!cDrawCrossMngr.SetPrintPageCount((int)this.nudZoomHeight.Value, (int)this.nudZoomWidth.Value,
                                                      out iHundredPerZoom, out iVertical, out iHorizontal))
                    {
                        bRet = false;
                    }
                }
                else if (CImportHelper.EExpressKind.EXPRESS_KIND_LIST == this.m_PrintSettingInfo.ExpressKind)
                {
                    // The list manager goes through the same Initial, AdjustWidth and
                    // SetPrintPageCount sequence as the cross manager.
                    CDrawListMngr cDrawListMngr = new CDrawListMngr(cPrintSettingInfo);

                    cDrawListMngr.Initial(cPrintSettingInfo.PrintScale);
                    cDrawListMngr.AdjustWidth();
                    if (!cDrawListMngr.SetPrintPageCount((int)this.nudZoomHeight.Value, (int)this.nudZoomWidth.Value,
                                                           out iHundredPerZoom, out iVertical, out iHorizontal))
                    {
                        bRet = false;
                    }
                }

                //ページ設定値に収まらない（用紙サイズが足りない）場合
                if (!bRet)
                {
                    // The user is asked whether to switch to the suggested counts; No keeps the
                    // dialog open with the controls unchanged.
                    if (MessageBox.Show(string.Format("プレビュー内容が、「ページに合わせて印刷」の設定に収まらないため\r\n縦:{0} 横:{1} に補正します。\r\nよろしいですか？", iVertical, iHorizontal),
                                        this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        //補正＋メッセージOK ⇒ 補正後の値を設定
                        this.nudZoomHeight.Value = iVertical;
                        this.nudZoomWidth.Value = iHorizontal;
                        // Accepting the correction counts as a pass.
                        bRet = true;
                        
                    }
                    else
                    {
                        // Returns false before the percent box is touched.
                        return bRet;
                    }

                }
                //％印刷値を設定
                this.nudZoomPercent.Value = iHundredPerZoom;
            }
            // true in percent mode, when the layout fits, or after an accepted correction.
            return bRet;

        }
        #endregion

        #region "拡大縮小印刷入力項目の使用可否設定"
        /// <summary>
        /// Value 0 (percent mode) enables the percent box and disables the page-count boxes; any
        /// other value reverses that.
        /// </summary>
        private void EnabledZoomSetting(int nValue)
        {
            if (nValue == 0)
            {
                this.nudZoomPercent.Enabled = true;
                this.lblZoomPercent.Enabled = true;
                                                    
                this.lblZoomHeight.Enabled = false; 
                this.nudZoomHeight.Enabled = false; 
                this.lblZoomWidth.Enabled = false;  
                this.nudZoomWidth.Enabled = false;  
            }
            else
            {
                // Every non-zero value is treated as fit-to-pages.
                this.nudZoomPercent.Enabled = false;
                this.lblZoomPercent.Enabled = false;

                this.lblZoomHeight.Enabled = true;
                this.nudZoomHeight.Enabled = true;
                this.lblZoomWidth.Enabled = true;
                this.nudZoomWidth.Enabled = true;
            }
        }
        #endregion

        #region "入力された設定情報の整合性チェック"
        /// <summary>
        /// 入力された設定情報の整合性チェック
        /// </summary>
        /// <since version 4.0.5.0</since>
        private bool CheckSettingInfo()
        {
            //リスト集計ページ設定なのにグループ項目orボタンは【有】だけどグループ項目が【未設定】の場合
            if(CImportHelper.EExpressKind.EXPRESS_KIND_LIST == this.m_PrintSettingInfo.ExpressKind)
            {
                // For a list table, choosing DO while the group combo is still at -1 (no item
                // picked) blocks OK.
                if ( (opnlFeedPageGroupKind.Value == (int)CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO) &&
                     (-1 == cboxFeedPageGroupKind.SelectedIndex) )
                {
                    // Returns before any field is written, so the column-kind write below is
                    // skipped.
                    SCMessageBoxWrapper.ShowMsgBoxWarning("ヘッダーにするグループ項目を設定してください。", this.Text);
                    return false;
                }

                //リスト集計ページ設定なのに改ページ単位がボタンは【有】だけど集計項目が【未設定】の場合
                this.m_PrintSettingInfo.FeedPageColumnKind = (CImportHelper.EFeedPageColumnKind)this.opnlFeedPageColumnKind.Value;
                // The column kind has already been written to the caller's object at this point,
                // even if this check fails.
                if ((opnlFeedPageColumnKind.Value == (int)CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO) &&
                     (-1 == cboxFeedPageColumnKind.SelectedIndex))
                {
                    // A failed column check leaves FeedPageColumnKind written; OnFormClosed
                    // restores it unless a later OK completes.
                    SCMessageBoxWrapper.ShowMsgBoxWarning("改ページ対象にする集計項目を設定してください。", this.Text);
                    return false;
                }
                // Written only after both checks pass; OnFormClosed also restores this field if
                // the dialog closes without a completed OK.
                this.m_PrintSettingInfo.FeedPageGroupKind = (CImportHelper.EFeedPageGroupKind)this.opnlFeedPageGroupKind.Value;
            }

            // Non-list tables skip these checks and always pass.
            return true;
        }
        #endregion
    }
}
