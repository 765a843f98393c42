/*
 * Modal options dialog that edits the stored default export settings for clipboard, text, Excel,
 * HTML and PDF output. Every format except PDF is split into a cross-table page and a list-table
 * page. The caller passes a CRegistryParameterInf; the constructor builds the controls and
 * InitControl sets captions and initial save modes. The Load event then runs LoadSetting, whose
 * ReadDefData_* methods copy stored 0/1 flags, strings and enum integers into the controls. On OK,
 * CheckSetting validates the PDF passwords and any chosen Excel template path; only if every check
 * passes does SaveSetting run the SaveData_* methods, which write each control back through the
 * matching SetDefault* call. Cancel writes nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;



namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// All editable state lives in the child controls. Values move between the controls and
    /// m_cRegInf at only two points: Load, and a successful OK. Edits made between those points
    /// exist only in the controls, and they are lost if the dialog is cancelled.
    /// </summary>
    public class CExportOptionDlg : Form
    {
        private enum ETargetKind
        {
            INVALID = 0,
            CROSS,
            LIST
        }

        /// <summary>
        /// Integer code for an unticked box or a false flag in the parameter store. Readers compare
        /// only against CHECKED, so any stored value other than 1, such as 0, 2 or -1, counts as
        /// off when loaded.
        /// </summary>
        private const int NOT_CHECKED = 0;
        /// <summary>
        /// Integer code written for a ticked box. When read back, it is the only value that ticks a
        /// box, selects NEW_SETTING for a range, or selects NONE for a page's save mode.
        /// </summary>
        private const int CHECKED = 1;

        /// <summary>
        /// Parameter store supplied by the caller. The dialog keeps the reference but neither
        /// creates nor disposes it. It is read in CExportOptionDlg_Load through LoadSetting and
        /// written in btnOK_Click through SaveSetting, and nowhere else.
        /// </summary>
        CRegistryParameterInf m_cRegInf;

        /// <summary>
        /// Designer component container. It stays null unless non-control components are added to
        /// the designer, which is why Dispose tests it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private CSelOption cSelOption1;
        private CSelOption cSelOption2;
        private System.Windows.Forms.TabPage tpHtml;
        private System.Windows.Forms.TabControl tcHtml;
        private System.Windows.Forms.TabPage tpHtmlCross;
        private System.Windows.Forms.Panel pnlHtmlCross;
        /// <summary>
        /// Each edsc* control holds one page's save mode. SaveData_* stores NONE as UseDefault =
        /// CHECKED and any other mode as NOT_CHECKED. ReadDefData_* reverses this, turning 1 into
        /// NONE and anything else into SAVE.
        /// </summary>
        private CExportDefaultSettingControl edscHtmlCross;
        private CExportCrossHtmlOptionControl echocHtmlCross;
        /// <summary>
        /// Each cofcc* control holds the six cross-table cooperation boxes: row count, column
        /// count, row name, column name, title and data info. Each box is saved as its own 0/1 flag
        /// under the page's SetDefault*CrossOptionCooperation* keys.
        /// </summary>
        private CCrossOptionForCooperationControl cofccHtmlCross;
        private System.Windows.Forms.TabPage tpHtmlList;
        private System.Windows.Forms.Panel pnlHtmlList;
        private CExportDefaultSettingControl edscHtmlList;
        /// <summary>
        /// Each lofcc* control holds the five list-table cooperation boxes: mode, key count, key
        /// position, title and data info. They are saved and loaded one flag per box, like the
        /// cross-table set.
        /// </summary>
        private CListOptionForCooperationControl lofccHtmlList;
        private CExportListHtmlOptionControl elhocHtmlList;
        private System.Windows.Forms.TabPage tpExcel;
        private System.Windows.Forms.TabControl tcExcel;
        private System.Windows.Forms.TabPage tpExcelCross;
        private System.Windows.Forms.Panel pnlExcelCross;
        /// <summary>
        /// The Excel cross page keeps its range setting in this separate control. Clipboard and
        /// text read the range from the HierarkySettingControl nested inside their option controls,
        /// and the HTML cross page stores no range at all.
        /// </summary>
        private CHierarkySettingControl HierarkySettingControlExcelCross;
        private CExportDefaultSettingControl edscExcelCross;
        /// <summary>
        /// Holds the Excel cross-table options. opnlExportKind.Value selects the output target (0,
        /// 1 or 2, with 2 meaning template), sfcPathExcelTemplate holds the template path, and
        /// txtStartCell holds the start cell.
        /// </summary>
        private CExportCrossExcelOptionControl eceocExcelCross;
        private CCrossOptionForCooperationControl cofccExcelCross;
        private System.Windows.Forms.TabPage tpExcelList;
        private System.Windows.Forms.Panel pnlExcelList;
        private CExportDefaultSettingControl edscExcelList;
        private CListOptionForCooperationControl lofccExcelList;
        private CExportListExcelOptionControl eleocExcelList;
        private System.Windows.Forms.TabPage tpText;
        private System.Windows.Forms.TabControl tcText;
        private System.Windows.Forms.TabPage tpTextCross;
        private System.Windows.Forms.Panel pnlTextCross;
        private CExportDefaultSettingControl edscTextCross;
        private CCrossOptionForCooperationControl cofccTextCross;
        private CExportCrossTextOptionControl ectocTextCross;
        private System.Windows.Forms.TabPage tpTextList;
        private System.Windows.Forms.Panel pnlTextList;
        private CExportDefaultSettingControl edscTextList;
        private CListOptionForCooperationControl lofccTextList;
        private CExportListTextOptionControl eltocTextList;
        private System.Windows.Forms.TabPage tpClipboard;
        private System.Windows.Forms.TabControl tcClipboard;
        private System.Windows.Forms.TabPage tpClipboardCross;
        private System.Windows.Forms.Panel pnlClipboardCross;
        private CExportDefaultSettingControl edscClipboardCross;
        private CCrossOptionForCooperationControl cofccClipboardCross;
        private CExportCrossClipboardOptionControl ectocClipboardCross;
        private System.Windows.Forms.TabPage tpClipboardList;
        private System.Windows.Forms.Panel pnlClipboardList;
        private CExportDefaultSettingControl edscClipboardList;
        private CListOptionForCooperationControl lofccClipboardList;
        private CExportListClipboardOptionControl eltocClipboardList;
        /// <summary>
        /// Outer tab control with one page per output format. CheckSetting sets its SelectedTab to
        /// point at an invalid field, and the help handler compares SelectedTab with the page
        /// fields.
        /// </summary>
        private System.Windows.Forms.TabControl tcMain;
        /// <summary>
        /// A TabPage, the PDF page inside tcMain. Unlike the other format pages, it has no inner
        /// tab control, so CheckSetting and the help handler need only this one page.
        /// </summary>
        private System.Windows.Forms.TabPage tcPDF;
        /// <summary>
        /// PDF options exposed as typed properties (enums, bools and strings) rather than
        /// checkboxes. SaveData_Pdf converts the bools to 0/1 and the enums to integers, and
        /// ReadDefData_Pdf converts them back.
        /// </summary>
        private CExportPdfOptionControl epocPDF;
        private CExportDefaultSettingControl edscPdf;

        /// <summary>
        /// Only stores the parameter reference and builds the form. Nothing is read from the store
        /// until the Load event, so a dialog that is constructed but never shown touches neither
        /// the store nor the saved values.
        /// </summary>
        public CExportOptionDlg(CRegistryParameterInf cRegistryParameterInf)
        {
            m_cRegInf = cRegistryParameterInf;

            // Must run before InitControl, because InitControl dereferences child controls that
            // are created only here; calling them in the other order would throw a
            // NullReferenceException.
            InitializeComponent();

            // Sets every non-PDF page to SAVE and fixes the captions. These save modes last only
            // until Load, where each ReadDefData_* method assigns the page's mode again from its
            // stored UseDefault flag.
            InitControl();
        }

        /// <summary>
        /// ロード時の処理をします
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void CExportOptionDlg_Load(object sender, EventArgs e)
        {
            // Load is raised once, before the form is first shown, so the stored values replace
            // the InitControl and designer defaults before the user sees any control.
            LoadSetting();
        }
        
        /// <summary>
        /// 確定クリック時の処理をします
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failure, CheckSetting has already shown its own warning and selected the tab
            // holding the offending field, so nothing more is shown here.
            if (!CheckSetting())
            {
                // The dialog stays open, so the user can correct the setting that CheckSetting
                // just reported: only a saved setting closes it (btnOK has no DialogResult of its
                // own: Mono closes a dialog once a button set OK).
                DialogResult = DialogResult.None;
                return;
            }

            // Reached only after every check has passed, so a rejected password or template path
            // leaves the whole store untouched; no section is saved partially.
            SaveSetting();
            // Assigning DialogResult on a modal form ends its modal loop, and the caller's
            // ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// コンテンツ初期化
        /// </summary>
        private void InitControl()
        {
            /// クリップボード
            tpClipboard.Text = "クリップボード";

            // The designer gives the inner pages placeholder texts such as "tabPage1"; the
            // captions assigned here replace them. The PDF page is not handled in this method and
            // keeps its designer caption.
            tpClipboardCross.Text = "クロス集計表";
            // SAVE is a provisional value. ReadDefData_Clip_Cross assigns NONE or SAVE again at
            // Load, according to the stored UseDefault flag.
            edscClipboardCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;

            tpClipboardList.Text = "リスト集計表";
            edscClipboardList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;

            // Hides only the panel. SaveData_Clip_Cross and ReadDefData_Clip_Cross still read and
            // set ExportHierarkyKind on this nested control, so the clipboard range is saved and
            // loaded even while it cannot be seen.
            ectocClipboardCross.HierarkySettingControl.VisiblePanelHierarkySetting = false;

            /// テキスト
            tpText.Text = "テキストファイル";

            tpTextCross.Text = "クロス集計表";
            edscTextCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;

            tpTextList.Text = "リスト集計表";
            edscTextList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;

            // Same as for the clipboard: the text cross range is hidden from view, but it is still
            // stored and loaded through ectocTextCross.HierarkySettingControl.
            ectocTextCross.HierarkySettingControl.VisiblePanelHierarkySetting = false;
            
            /// Excel
            tpExcel.Text = "Excelファイル";

            tpExcelCross.Text = "クロス集計表";
            edscExcelCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;

            tpExcelList.Text = "リスト集計表";
            edscExcelList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;

            // For Excel, the hiding is applied to the separate HierarkySettingControlExcelCross,
            // which is the control SaveData_Excel_Cross reads the range from.
            HierarkySettingControlExcelCross.VisiblePanelHierarkySetting = false;
            
            /// HTML
            tpHtml.Text = "HTMLファイル";

            // The HTML pages have no hierarchy control, so only the captions and save modes are
            // set here, and no range is ever stored for HTML.
            tpHtmlCross.Text = "クロス集計表";
            edscHtmlCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;

            tpHtmlList.Text = "リスト集計表";
            edscHtmlList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
        }

        /// <summary>
        /// 設定値のチェックをします
        /// </summary>
        /// <returns>情報に問題が無い時 : true 情報に問題があり処理を続けられない時 : false</returns>
        private bool CheckSetting()
        {
            // PDFのパスワードを使うにチェックが入っている場合
            if (epocPDF.IsSecurity)
            {
                // オーナーパスワードが入力されていない場合
                if (string.IsNullOrEmpty(epocPDF.PasswordOwner))
                {
                    // An owner password is required only while IsSecurity is on. With security
                    // off, both password fields pass unchecked, and SaveData_Pdf still stores
                    // whatever text they hold.
                    SCMessageBoxWrapper.ShowMsgBoxWarning("オーナーパスワードを設定してください。", Text);

                    // The warning appears while the user's current tab is still selected.
                    // Switching to the PDF page afterwards puts the password fields in view when
                    // the user returns to the dialog.
                    tcMain.SelectedTab = tcPDF;

                    // Keeps the modal loop running. btnOK_Click assigns None again on a false
                    // return, so both places agree on leaving the dialog open.
                    DialogResult = DialogResult.None;
                    // Returns at the first failure. The Excel template checks below are skipped,
                    // so only one warning appears per OK click.
                    return false;
                }
                    // オーナーパスワードとユーザーパスワードが同じ場合
                else if (epocPDF.PasswordOwner.CompareTo(epocPDF.PasswordUser) == 0)
                {
                    // Reached only with a non-empty owner password. String.CompareTo is
                    // culture-sensitive and returns a positive value for a null argument, so an
                    // empty or null user password never matches. For example, owner "abc" with
                    // user "abc" gives 0 and is rejected, while owner "abc" with user "" passes.
                    SCMessageBoxWrapper.ShowMsgBoxWarning("オーナーパスワードとユーザーパスワードは異なるパスワードを設定してください。", Text);

                    tcMain.SelectedTab = tcPDF;

                    DialogResult = DialogResult.None;
                    return false;
                }
            }

            //エクセルクロス集計表
            if (eceocExcelCross.opnlExportKind.Value == 2)
            {
                // Value 2 on opnlExportKind is the template choice; SaveData_Excel_Cross stores a
                // path only for 2. For values 0 and 1 the template path box is not validated at
                // all, whatever it contains.
                string strPath = eceocExcelCross.sfcPathExcelTemplate.FilePathText;

                // Three cases are rejected: an empty path; a path with no directory part, because
                // Path.GetDirectoryName returns "" for a bare name such as "book.xlsx", so even a
                // file in the working directory is refused; and a path naming no existing file. A
                // root such as "C:\" yields null, not "", and then fails File.Exists.
                if (String.IsNullOrEmpty(strPath) || string.Empty == Path.GetDirectoryName(strPath) || !File.Exists(strPath))
                {
                    SCMessageBoxWrapper.ShowMsgBoxWarning("指定されたExcelテンプレートファイルが見つかりません。\r\n" +
                                              "ファイル名とその保管場所を確認してください。", Text);

                    // Both tab levels are switched, the outer one to Excel and the inner one to
                    // the cross page, so the template box is visible once the warning is
                    // dismissed.
                    tcMain.SelectedTab = tpExcel;
                    tcExcel.SelectedTab = tpExcelCross;

                    DialogResult = DialogResult.None;
                    return false;
                }
            }

            //エクセルリスト集計表
            if (eleocExcelList.opnlExportKind.Value == 2)
            {
                // Same three rejections as for the cross page, applied to the list page's own
                // template path. The list page is checked only after the cross page has passed.
                string strPath = eleocExcelList.sfcPathExcelTemplate.FilePathText;

                if (String.IsNullOrEmpty(strPath) || string.Empty == Path.GetDirectoryName(strPath) || !File.Exists(strPath))
                {
                    SCMessageBoxWrapper.ShowMsgBoxWarning("指定されたExcelテンプレートファイルが見つかりません。\r\n" +
                                              "ファイル名とその保管場所を確認してください。", Text);

                    tcMain.SelectedTab = tpExcel;
                    // Selects the list page inside the Excel tab, so the user lands on the list
                    // template box rather than the cross one.
                    tcExcel.SelectedTab = tpExcelList;

                    DialogResult = DialogResult.None;
                    return false;
                }
            }

            // Reached only when no check failed. The checks run in a fixed order: owner password
            // present, passwords different, Excel cross template, Excel list template.
            return true;
        }

        /// <summary>
        /// 設定保存
        /// </summary>
        private void SaveSetting()
        {
            // All nine sections are written on every successful OK, whether or not their pages
            // were opened. Every key handled by this dialog is therefore overwritten with what the
            // controls show, including values Load put there unchanged.
            SaveData_Clip_Cross();
            SaveData_Clip_List();
            SaveData_Text_Cross();
            SaveData_Text_List();
            SaveData_Excel_Cross();
            SaveData_Excel_List();
            SaveData_Html_Cross();
            SaveData_Html_List();
            SaveData_Pdf();
        }

        /// <summary>
        /// Converts each clipboard cross-table control to 0 or 1 and writes it with the matching
        /// SetDefaultClipCross* call. Every local is assigned in both branches before use, so the
        /// initial zeros are never what gets written.
        /// </summary>
        private void SaveData_Clip_Cross()
        {
            int nCheck = NOT_CHECKED;
            int nRange = 0;
            int nOption_TItle = 0;
            int nOption_DataInfo = 0;
            int nOption_Unit = 0;
            int nOption_Kyodo_ColCount = 0;
            int nOption_Kyodo_ColName = 0;
            int nOption_Kyodo_RowCount = 0;
            int nOption_Kyodo_RowName = 0;
            int nOption_Kyodo_Title = 0;
            int nOption_Kyodo_DataInfo = 0;
            int nUseDefault = 0;

            /// レンジ
			if (ectocClipboardCross.HierarkySettingControl.ExportHierarkyKind == CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE)
			{
                // The range is stored as 0 only for BELONGTO_TOTAL_TABLE and as 1 for any other
                // kind. ReadDefData_Clip_Cross turns a 1 into NEW_SETTING, so a non-total kind
                // always comes back as NEW_SETTING after a save and load.
                nRange = NOT_CHECKED;
			}
			else
			{
                nRange = CHECKED;
			}
            m_cRegInf.SetDefaultClipCrossRange(nRange);

            /// 連続表示する
            if (!ectocClipboardCross.chkbContinuousDisplayData.Checked)
            {
                // Flag rule shared by every box below: Checked true writes CHECKED (1), false
                // writes NOT_CHECKED (0). For example, a ticked continuous-display box stores 1
                // and is ticked again on the next Load.
                nCheck = NOT_CHECKED;
            }
            else
            {
                nCheck = CHECKED;
            }
            m_cRegInf.SetDefaultClipCrossContinuousDisplayData(nCheck);

            /// タイトル・フッターを付加する
            if (!ectocClipboardCross.CrossOptionControl.chkbAddInfo_Title.Checked)
            {
                // Title, data info and unit come from the CrossOptionControl nested in
                // ectocClipboardCross. They are distinct from the title and data-info boxes of
                // cofccClipboardCross written further down, and each set goes to its own key.
                nOption_TItle = NOT_CHECKED;
            }
            else
            {
                nOption_TItle = CHECKED;
            }
            m_cRegInf.SetDefaultClipCrossOptionTitle(nOption_TItle);

            /// データ情報
            if (!ectocClipboardCross.CrossOptionControl.chkbAddInfo_DataInfo.Checked)
            {
                nOption_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultClipCrossOptionDataInfo(nOption_DataInfo);

            /// 単位を出力する
            if (!ectocClipboardCross.CrossOptionControl.chkbAddInfo_Unit.Checked)
            {
                nOption_Unit = NOT_CHECKED;
            }
            else
            {
                nOption_Unit = CHECKED;
            }
            m_cRegInf.SetDefaultClipCrossOptionUnit(nOption_Unit);
            
            /// 縦件数
            if (!cofccClipboardCross.chkbAddInfo_RowCount.Checked)
            {
                // The cooperation flags are read from cofccClipboardCross, a separate control on
                // the same panel, and written under SetDefaultClipCrossOptionCooperation* keys.
                nOption_Kyodo_RowCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_RowCount = CHECKED;
            }
            m_cRegInf.SetDefaultClipCrossOptionCooperationRowCount(nOption_Kyodo_RowCount);
            
            /// 横件数
            if (!cofccClipboardCross.chkbAddInfo_ColCount.Checked)
            {
                nOption_Kyodo_ColCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_ColCount = CHECKED;
            }
            m_cRegInf.SetDefaultClipCrossOptionCooperationColCount(nOption_Kyodo_ColCount);
            
            /// 縦名
            if (!cofccClipboardCross.chkbAddInfo_RowName.Checked)
            {
                nOption_Kyodo_RowName = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_RowName = CHECKED;
            }
            m_cRegInf.SetDefaultClipCrossOptionCooperationRowName(nOption_Kyodo_RowName);
            
            /// 横名
            if (!cofccClipboardCross.chkbAddInfo_ColName.Checked)
            {
                nOption_Kyodo_ColName = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_ColName = CHECKED;
            }
            m_cRegInf.SetDefaultClipCrossOptionCooperationColName(nOption_Kyodo_ColName);
            
            /// タイトル
            if (!cofccClipboardCross.chkbAddInfo_Title.Checked)
            {
                nOption_Kyodo_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Title = CHECKED;
            }
            m_cRegInf.SetDefaultClipCrossOptionCooperationTitle(nOption_Kyodo_Title);
            
            /// データ情報
            if (!cofccClipboardCross.chkbAddInfo_DataInfo.Checked)
            {
                nOption_Kyodo_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultClipCrossOptionCooperationDataInfo(nOption_Kyodo_DataInfo);

            // UseDefault is the inverse of the save mode: NONE is stored as 1, and SAVE or any
            // other mode as 0. For example, a page left on SAVE writes 0, which
            // ReadDefData_Clip_Cross turns back into SAVE.
            if (edscClipboardCross.ExportSaveUserSetting == SCOutputCommon.EExportSaveUserSetting.NONE)
            {
                nUseDefault = CHECKED;
            }
            else
            {
                nUseDefault = NOT_CHECKED;
            }
            m_cRegInf.SetDefaultClipCrossUseDefault(nUseDefault);
        }

        /// <summary>
        /// リスト出力設定保存
        /// </summary>
        private void SaveData_Clip_List()
        {
            // List-table counterpart. It writes exclude-same-data, the three ListOptionControl
            // flags, the five lofccClipboardList cooperation flags and UseDefault, each as 0 or 1
            // under SetDefaultClipList* keys. It stores no range and no continuous-display flag.
            int nCheck = NOT_CHECKED;
            int nOption_Title = 0;
            int nOption_DataInfo = 0;
            int nOption_Unit = 0;
            int nOption_Kyodo_Mode = 0;
            int nOption_Kyodo_KeyCount = 0;
            int nOption_Kyodo_KeyPos = 0;
            int nOption_Kyodo_Title = 0;
            int nOption_Kyodo_DataInfo = 0;
            int nUseDefault = 0;

            /// 集計対象外データを除外する
            if (!eltocClipboardList.chkbExcludeSameData.Checked)
            {
                nCheck = NOT_CHECKED;
            }
            else
            {
                nCheck = CHECKED;
            }
            // Read from eltocClipboardList itself, not from its nested ListOptionControl, and
            // written before the option flags.
            m_cRegInf.SetDefaultClipListExcludeSameData(nCheck);

            // タイトル・フッターを付加する
            if (!eltocClipboardList.ListOptionControl.chkbAddInfo_Title.Checked)
            {
                nOption_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Title = CHECKED;
            }
            // Title, data info and unit come from ListOptionControl inside eltocClipboardList, and
            // use the same 1-for-ticked rule.
            m_cRegInf.SetDefaultClipListOptionTitle(nOption_Title);
            
            // データ情報
            if (!eltocClipboardList.ListOptionControl.chkbAddInfo_DataInfo.Checked)
            {
                nOption_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultClipListOptionDataInfo(nOption_DataInfo);

            /// 単位を出力する
            if (!eltocClipboardList.ListOptionControl.chkbAddInfo_Unit.Checked)
            {
                nOption_Unit = NOT_CHECKED;
            }
            else
            {
                nOption_Unit = CHECKED;
            }
            m_cRegInf.SetDefaultClipListOptionUnit(nOption_Unit);
            
            // モード
            if (!lofccClipboardList.chkbAddInfo_Mode.Checked)
            {
                nOption_Kyodo_Mode = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Mode = CHECKED;
            }
            // Mode and key count/position exist only on list pages; cross pages store row and
            // column counts and names instead.
            m_cRegInf.SetDefaultClipListOptionCooperationMode(nOption_Kyodo_Mode);
            
            // キー件数
            if (!lofccClipboardList.chkbAddInfo_KeyCount.Checked)
            {
                nOption_Kyodo_KeyCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_KeyCount = CHECKED;
            }
            m_cRegInf.SetDefaultClipListOptionCooperationKeyCount(nOption_Kyodo_KeyCount);
            
            // キー位置
            if (!lofccClipboardList.chkbAddInfo_KeyPos.Checked)
            {
                nOption_Kyodo_KeyPos = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_KeyPos = CHECKED;
            }
            m_cRegInf.SetDefaultClipListOptionCooperationKeyPos(nOption_Kyodo_KeyPos);
            
            // タイトル
            if (!lofccClipboardList.chkbAddInfo_Title.Checked)
            {
                nOption_Kyodo_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Title = CHECKED;
            }
            m_cRegInf.SetDefaultClipListOptionCooperationTitle(nOption_Kyodo_Title);

            // データ情報
            if (!lofccClipboardList.chkbAddInfo_DataInfo.Checked)
            {
                nOption_Kyodo_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultClipListOptionCooperationDataInfo(nOption_Kyodo_DataInfo);

            // Same inversion as on the cross page: NONE writes 1 and SAVE writes 0 to
            // SetDefaultClipListUseDefault.
            if (edscClipboardList.ExportSaveUserSetting == SCOutputCommon.EExportSaveUserSetting.NONE)
            {
                nUseDefault = CHECKED;
            }
            else
            {
                nUseDefault = NOT_CHECKED;
            }
            m_cRegInf.SetDefaultClipListUseDefault(nUseDefault);
        }

        /// <summary>
        /// 出力設定保存
        /// </summary>
        private void SaveData_Text_Cross()
        {
            // Same flags as the clipboard cross page plus a double-quotation flag. The range is
            // read from the HierarkySettingControl nested in ectocTextCross, and all keys use the
            // SetDefaultTextCross* family.
            int nCheck = NOT_CHECKED;
            int nRange = 0;
            int nDoubleQuotation = 0;
            int nOption_TItle = 0;
            int nOption_DataInfo = 0;
            int nOption_Unit = 0;
            int nOption_Kyodo_ColCount = 0;
            int nOption_Kyodo_ColName = 0;
            int nOption_Kyodo_RowCount = 0;
            int nOption_Kyodo_RowName = 0;
            int nOption_Kyodo_Title = 0;
            int nOption_Kyodo_DataInfo = 0;
            int nUseDefault = 0;

            /// レンジ
			if (ectocTextCross.HierarkySettingControl.ExportHierarkyKind == CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE)
			{
                nRange = NOT_CHECKED;
			}
			else
			{
                nRange = CHECKED;
			}
            // Stored as 0 only for BELONGTO_TOTAL_TABLE and as 1 otherwise. ReadDefData_Text_Cross
            // restores 1 as NEW_SETTING.
            m_cRegInf.SetDefaultTextCrossRange(nRange);

            /// 連続表示する
            if (!ectocTextCross.chkbContinuousDisplayData.Checked)
            {
                nCheck = NOT_CHECKED;
            }
            else
            {
                nCheck = CHECKED;
            }
            m_cRegInf.SetDefaultTextCrossContinuousDisplayData(nCheck);

            // ダブルクォーテーション付加する
            if (!ectocTextCross.chkbDoubleQuotation.Checked)
            {
                nDoubleQuotation = NOT_CHECKED;
            }
            else
            {
                nDoubleQuotation = CHECKED;
            }
            // The double-quotation flag exists only on text and Excel pages; the clipboard and
            // HTML writers have no counterpart.
            m_cRegInf.SetDefaultTextCrossDoubleQuotation(nDoubleQuotation);

            /// タイトル・フッターを付加する
            if (!ectocTextCross.CrossOptionControl.chkbAddInfo_Title.Checked)
            {
                nOption_TItle = NOT_CHECKED;
            }
            else
            {
                nOption_TItle = CHECKED;
            }
            // Title, data info and unit come from ectocTextCross.CrossOptionControl; the
            // cooperation title and data info from cofccTextCross are stored separately below.
            m_cRegInf.SetDefaultTextCrossOptionTitle(nOption_TItle);

            /// データ情報
            if (!ectocTextCross.CrossOptionControl.chkbAddInfo_DataInfo.Checked)
            {
                nOption_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultTextCrossOptionDataInfo(nOption_DataInfo);

            /// 単位を出力する
            if (!ectocTextCross.CrossOptionControl.chkbAddInfo_Unit.Checked)
            {
                nOption_Unit = NOT_CHECKED;
            }
            else
            {
                nOption_Unit = CHECKED;
            }
            m_cRegInf.SetDefaultTextCrossOptionUnit(nOption_Unit);
            
            /// 縦件数
            if (!cofccTextCross.chkbAddInfo_RowCount.Checked)
            {
                nOption_Kyodo_RowCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_RowCount = CHECKED;
            }
            // The six cooperation flags come from cofccTextCross and follow the same 1-for-ticked
            // rule.
            m_cRegInf.SetDefaultTextCrossOptionCooperationRowCount(nOption_Kyodo_RowCount);
            
            /// 横件数
            if (!cofccTextCross.chkbAddInfo_ColCount.Checked)
            {
                nOption_Kyodo_ColCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_ColCount = CHECKED;
            }
            m_cRegInf.SetDefaultTextCrossOptionCooperationColCount(nOption_Kyodo_ColCount);
            
            /// 縦名
            if (!cofccTextCross.chkbAddInfo_RowName.Checked)
            {
                nOption_Kyodo_RowName = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_RowName = CHECKED;
            }
            m_cRegInf.SetDefaultTextCrossOptionCooperationRowName(nOption_Kyodo_RowName);
            
            /// 横名
            if (!cofccTextCross.chkbAddInfo_ColName.Checked)
            {
                nOption_Kyodo_ColName = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_ColName = CHECKED;
            }
            m_cRegInf.SetDefaultTextCrossOptionCooperationColName(nOption_Kyodo_ColName);
            
            /// タイトル
            if (!cofccTextCross.chkbAddInfo_Title.Checked)
            {
                nOption_Kyodo_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Title = CHECKED;
            }
            m_cRegInf.SetDefaultTextCrossOptionCooperationTitle(nOption_Kyodo_Title);
            
            /// データ情報
            if (!cofccTextCross.chkbAddInfo_DataInfo.Checked)
            {
                nOption_Kyodo_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultTextCrossOptionCooperationDataInfo(nOption_Kyodo_DataInfo);

            // NONE is stored as 1, anything else as 0. ReadDefData_Text_Cross reverses this when
            // the dialog next loads.
            if (edscTextCross.ExportSaveUserSetting == SCOutputCommon.EExportSaveUserSetting.NONE)
            {
                nUseDefault = CHECKED;
            }
            else
            {
                nUseDefault = NOT_CHECKED;
            }
            m_cRegInf.SetDefaultTextCrossUseDefault(nUseDefault);
        }

        /// <summary>
        /// リスト出力設定保存
        /// </summary>
        private void SaveData_Text_List()
        {
            // Text list writer. It stores exclude-same-data, double quotation, three list options,
            // five cooperation flags and UseDefault under SetDefaultTextList* keys.
            int nCheck = NOT_CHECKED;
            int nOption_Title = 0;
            int nOption_DataInfo = 0;
            int nOption_Unit = 0;
            int nOption_Kyodo_Mode = 0;
            int nOption_Kyodo_KeyCount = 0;
            int nOption_Kyodo_KeyPos = 0;
            int nOption_Kyodo_Title = 0;
            int nOption_Kyodo_DataInfo = 0;
            int nDoubleQuotation = 0;
            int nUseDefault = 0;

            /// 集計対象外データを除外する
            if (!eltocTextList.chkbExcludeSameData.Checked)
            {
                nCheck = NOT_CHECKED;
            }
            else
            {
                nCheck = CHECKED;
            }
            // Read from eltocTextList. Like every flag here, an unticked box writes 0 rather than
            // leaving the old stored value in place.
            m_cRegInf.SetDefaultTextListExcludeSameData(nCheck);

            // ダブルクォーテーション付加する
            if (!eltocTextList.chkbDoubleQuotation.Checked)
            {
                nDoubleQuotation = NOT_CHECKED;
            }
            else
            {
                nDoubleQuotation = CHECKED;
            }
            // The double-quotation box belongs to eltocTextList itself, not to its nested
            // ListOptionControl.
            m_cRegInf.SetDefaultTextListDoubleQuotation(nDoubleQuotation);

            // タイトル・フッターを付加する
            if (!eltocTextList.ListOptionControl.chkbAddInfo_Title.Checked)
            {
                nOption_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Title = CHECKED;
            }
            m_cRegInf.SetDefaultTextListOptionTitle(nOption_Title);

            
            // データ情報
            if (!eltocTextList.ListOptionControl.chkbAddInfo_DataInfo.Checked)
            {
                nOption_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultTextListOptionDataInfo(nOption_DataInfo);

            /// 単位を出力する
            if (!eltocTextList.ListOptionControl.chkbAddInfo_Unit.Checked)
            {
                nOption_Unit = NOT_CHECKED;
            }
            else
            {
                nOption_Unit = CHECKED;
            }
            m_cRegInf.SetDefaultTextListOptionUnit(nOption_Unit);
            
            // モード
            if (!lofccTextList.chkbAddInfo_Mode.Checked)
            {
                nOption_Kyodo_Mode = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Mode = CHECKED;
            }
            // Cooperation flags come from lofccTextList and are written after the list options,
            // one key per box.
            m_cRegInf.SetDefaultTextListOptionCooperationMode(nOption_Kyodo_Mode);
            
            // キー件数
            if (!lofccTextList.chkbAddInfo_KeyCount.Checked)
            {
                nOption_Kyodo_KeyCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_KeyCount = CHECKED;
            }
            m_cRegInf.SetDefaultTextListOptionCooperationKeyCount(nOption_Kyodo_KeyCount);
            
            // キー位置
            if (!lofccTextList.chkbAddInfo_KeyPos.Checked)
            {
                nOption_Kyodo_KeyPos = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_KeyPos = CHECKED;
            }
            m_cRegInf.SetDefaultTextListOptionCooperationKeyPos(nOption_Kyodo_KeyPos);
            
            // タイトル
            if (!lofccTextList.chkbAddInfo_Title.Checked)
            {
                nOption_Kyodo_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Title = CHECKED;
            }
            m_cRegInf.SetDefaultTextListOptionCooperationTitle(nOption_Kyodo_Title);

            // データ情報
            if (!lofccTextList.chkbAddInfo_DataInfo.Checked)
            {
                nOption_Kyodo_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultTextListOptionCooperationDataInfo(nOption_Kyodo_DataInfo);

            // UseDefault for the text list page: NONE writes 1, SAVE writes 0.
            if (edscTextList.ExportSaveUserSetting == SCOutputCommon.EExportSaveUserSetting.NONE)
            {
                nUseDefault = CHECKED;
            }
            else
            {
                nUseDefault = NOT_CHECKED;
            }
            m_cRegInf.SetDefaultTextListUseDefault(nUseDefault);
        }

        /// <summary>
        /// 出力設定保存
        /// </summary>
        private void SaveData_Excel_Cross()
        {
            // The Excel cross writer stores more than any other cross page: range, continuous
            // display, double quotation, column name, export kind, template path, start cell,
            // option flags, cooperation flags and UseDefault.
            int nCheck = NOT_CHECKED;
            int nRange = 0;
            int nOption_TItle = 0;
            int nOption_DataInfo = 0;
            int nOption_Unit = 0;
            int nOption_Kyodo_ColCount = 0;
            int nOption_Kyodo_ColName = 0;
            int nOption_Kyodo_RowCount = 0;
            int nOption_Kyodo_RowName = 0;
            int nOption_Kyodo_Title = 0;
            int nOption_Kyodo_DataInfo = 0;
            int nUseDefault = 0;
            int nExportKind = 0;
            string strFilePath = "";
            string strStartCell = "";
            int nDoubleQuotation = 0;
            int nSetColumnName = 0;

            /// レンジ
			if (HierarkySettingControlExcelCross.ExportHierarkyKind == CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE)
			{
                nRange = NOT_CHECKED;
			}
			else
			{
                nRange = CHECKED;
			}
            // The range comes from the separate HierarkySettingControlExcelCross, whose designer
            // value is BELONGTO_TOTAL_TABLE, so an untouched control stores 0.
            m_cRegInf.SetDefaultExcelCrossRange(nRange);

            /// 連続表示する
            if (!eceocExcelCross.chkbContinuousDisplayData.Checked)
            {
                nCheck = NOT_CHECKED;
            }
            else
            {
                nCheck = CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossContinuousDisplayData(nCheck);

            /// ダブルクォーテーション付加する
            if (!eceocExcelCross.chkbDoubleQuotation.Checked)
            {
                nDoubleQuotation = NOT_CHECKED;
            }
            else
            {
                nDoubleQuotation = CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossDoubleQuotation(nDoubleQuotation);

            /// 列名付加する
            if (!eceocExcelCross.chkbColumnName.Checked)
            {
                nSetColumnName = NOT_CHECKED;
            }
            else
            {
                nSetColumnName = CHECKED;
            }
            // The column-name flag is written with SetDefaultExcelColumnName, a key without Cross
            // in its name. ReadDefData_Excel_Cross reads it back with the matching
            // GetDefaultExcelColumnName.
            m_cRegInf.SetDefaultExcelColumnName(nSetColumnName);

            // Excel出力の設定を保存する
            switch (eceocExcelCross.opnlExportKind.Value)
            {
                // Values 0, 1 and 2 are stored unchanged, and any other Value falls to the default
                // and is stored as 0 with an empty path. For example, Value 2 stores kind 2 plus
                // the template path, and Value 5 stores kind 0 and "".
                case 0: //新規ブック
                    nExportKind = 0;
                    break;
                case 1: //アクティブブック
                    nExportKind = 1;
                    break;
                case 2: //テンプレートに出力
                    nExportKind = 2;
                    // The path is taken as it stands. On this route CheckSetting has already
                    // confirmed it names an existing file with a directory part.
                    strFilePath = eceocExcelCross.sfcPathExcelTemplate.FilePathText; //ファイル名取得
                    break;
                default : //新規ブック
                    nExportKind = 0;
                    break;
            }

            // The template path is written before the kind. For kinds 0 and 1 the empty string is
            // stored, replacing any previously saved template path.
            m_cRegInf.SetDefaultExcelCrossExcelTemplate(strFilePath);
            m_cRegInf.SetDefaultExcelCrossExportKind(nExportKind);

            // The start cell is stored exactly as typed, including an empty string; it is written
            // for every export kind, not only for templates.
            strStartCell = eceocExcelCross.txtStartCell.Text;
            m_cRegInf.SetDefaultExcelCrossStartCell(strStartCell);

            /// タイトル・フッターを付加する
            if (!eceocExcelCross.cCrossOptionControl1.chkbAddInfo_Title.Checked)
            {
                // On the Excel page the nested cross options control is cCrossOptionControl1, not
                // CrossOptionControl as on the clipboard, text and HTML pages.
                nOption_TItle = NOT_CHECKED;
            }
            else
            {
                nOption_TItle = CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossOptionTitle(nOption_TItle);

            /// データ情報
            if (!eceocExcelCross.cCrossOptionControl1.chkbAddInfo_DataInfo.Checked)
            {
                nOption_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossOptionDataInfo(nOption_DataInfo);

            /// 単位を出力する
            if (!eceocExcelCross.cCrossOptionControl1.chkbAddInfo_Unit.Checked)
            {
                nOption_Unit = NOT_CHECKED;
            }
            else
            {
                nOption_Unit = CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossOptionUnit(nOption_Unit);
            
            /// 縦件数
            if (!cofccExcelCross.chkbAddInfo_RowCount.Checked)
            {
                // The cooperation flags come from cofccExcelCross, on the same panel as the export
                // options.
                nOption_Kyodo_RowCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_RowCount = CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossOptionCooperationRowCount(nOption_Kyodo_RowCount);
            
            /// 横件数
            if (!cofccExcelCross.chkbAddInfo_ColCount.Checked)
            {
                nOption_Kyodo_ColCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_ColCount = CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossOptionCooperationColCount(nOption_Kyodo_ColCount);
            
            /// 縦名
            if (!cofccExcelCross.chkbAddInfo_RowName.Checked)
            {
                nOption_Kyodo_RowName = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_RowName = CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossOptionCooperationRowName(nOption_Kyodo_RowName);
            
            /// 横名
            if (!cofccExcelCross.chkbAddInfo_ColName.Checked)
            {
                nOption_Kyodo_ColName = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_ColName = CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossOptionCooperationColName(nOption_Kyodo_ColName);
            
            /// タイトル
            if (!cofccExcelCross.chkbAddInfo_Title.Checked)
            {
                nOption_Kyodo_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Title = CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossOptionCooperationTitle(nOption_Kyodo_Title);
            
            /// データ情報
            if (!cofccExcelCross.chkbAddInfo_DataInfo.Checked)
            {
                nOption_Kyodo_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossOptionCooperationDataInfo(nOption_Kyodo_DataInfo);

            // NONE writes 1 to SetDefaultExcelCrossUseDefault, and any other mode writes 0.
            if (edscExcelCross.ExportSaveUserSetting == SCOutputCommon.EExportSaveUserSetting.NONE)
            {
                nUseDefault = CHECKED;
            }
            else
            {
                nUseDefault = NOT_CHECKED;
            }
            m_cRegInf.SetDefaultExcelCrossUseDefault(nUseDefault);
        }

        /// <summary>
        /// 出力設定保存
        /// </summary>
        private void SaveData_Excel_List()
        {
            // Excel list writer. It stores exclude-same-data, double quotation, export kind,
            // template path, start cell, list options, cooperation flags and UseDefault. Unlike
            // the cross writer, it stores no range and no column-name flag.
            int nCheck = NOT_CHECKED;
            int nOption_Title = 0;
            int nOption_DataInfo = 0;
            int nOption_Unit = 0;
            int nOption_Kyodo_Mode = 0;
            int nOption_Kyodo_KeyCount = 0;
            int nOption_Kyodo_KeyPos = 0;
            int nOption_Kyodo_Title = 0;
            int nOption_Kyodo_DataInfo = 0;
            int nUseDefault = 0;
            int nExportKind = 0;
            string strFilePath = "";
            string strStartCell = "";
            int nDoubleQuotation = 0;

            /// 集計対象外データを除外する
            if (!eleocExcelList.chkbExcludeSameData.Checked)
            {
                nCheck = NOT_CHECKED;
            }
            else
            {
                nCheck = CHECKED;
            }
            // Read from eleocExcelList and written as 0 or 1.
            m_cRegInf.SetDefaultExcelListExcludeSameData(nCheck);

            /// ダブルクォーテーション付加する
            if (!eleocExcelList.chkbDoubleQuotation.Checked)
            {
                nDoubleQuotation = NOT_CHECKED;
            }
            else
            {
                nDoubleQuotation = CHECKED;
            }
            // Double quotation for the list page has its own key, separate from the cross page's.
            m_cRegInf.SetDefaultExcelListDoubleQuotation(nDoubleQuotation);

            // Excel出力の設定を保存する
            switch (eleocExcelList.opnlExportKind.Value)
            {
                // Same mapping as the cross page: 0, 1 and 2 pass through, any other Value is
                // stored as 0, and only 2 captures a path.
                case 0: //新規ブック
                    nExportKind = 0;
                    break;
                case 1: //アクティブブック
                    nExportKind = 1;
                    break;
                case 2: //テンプレートに出力
                    nExportKind = 2;
                    strFilePath = eleocExcelList.sfcPathExcelTemplate.FilePathText; //ファイル名取得
                    break;
                default : //新規ブック
                    nExportKind = 0;
                    break;
            }

            // The path is written before the kind. Any kind other than 2 stores "", clearing an
            // earlier list template path.
            m_cRegInf.SetDefaultExcelListExcelTemplate(strFilePath);
            m_cRegInf.SetDefaultExcelListExportKind(nExportKind);

            // The start cell text is stored unvalidated and for every kind.
            strStartCell = eleocExcelList.txtStartCell.Text;
            m_cRegInf.SetDefaultExcelListStartCell(strStartCell);

            // タイトル・フッターを付加する
            if (!eleocExcelList.cListOptionControl1.chkbAddInfo_Title.Checked)
            {
                // The nested list options control is cListOptionControl1 on the Excel page, where
                // clipboard, text and HTML use ListOptionControl.
                nOption_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Title = CHECKED;
            }
            m_cRegInf.SetDefaultExcelListOptionTitle(nOption_Title);

            // データ情報
            if (!eleocExcelList.cListOptionControl1.chkbAddInfo_DataInfo.Checked)
            {
                nOption_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultExcelListOptionDataInfo(nOption_DataInfo);

            /// 単位を出力する
            if (!eleocExcelList.cListOptionControl1.chkbAddInfo_Unit.Checked)
            {
                nOption_Unit = NOT_CHECKED;
            }
            else
            {
                nOption_Unit = CHECKED;
            }
            m_cRegInf.SetDefaultExcelListOptionUnit(nOption_Unit);
            
            // モード
            if (!lofccExcelList.chkbAddInfo_Mode.Checked)
            {
                // Mode, key count, key position, title and data info come from lofccExcelList.
                nOption_Kyodo_Mode = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Mode = CHECKED;
            }
            m_cRegInf.SetDefaultExcelListOptionCooperationMode(nOption_Kyodo_Mode);
            
            // キー件数
            if (!lofccExcelList.chkbAddInfo_KeyCount.Checked)
            {
                nOption_Kyodo_KeyCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_KeyCount = CHECKED;
            }
            m_cRegInf.SetDefaultExcelListOptionCooperationKeyCount(nOption_Kyodo_KeyCount);
            
            // キー位置
            if (!lofccExcelList.chkbAddInfo_KeyPos.Checked)
            {
                nOption_Kyodo_KeyPos = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_KeyPos = CHECKED;
            }
            m_cRegInf.SetDefaultExcelListOptionCooperationKeyPos(nOption_Kyodo_KeyPos);
            
            // タイトル
            if (!lofccExcelList.chkbAddInfo_Title.Checked)
            {
                nOption_Kyodo_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Title = CHECKED;
            }
            m_cRegInf.SetDefaultExcelListOptionCooperationTitle(nOption_Kyodo_Title);

            // データ情報
            if (!lofccExcelList.chkbAddInfo_DataInfo.Checked)
            {
                nOption_Kyodo_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultExcelListOptionCooperationDataInfo(nOption_Kyodo_DataInfo);

            // NONE writes 1 to SetDefaultExcelListUseDefault, and any other mode writes 0.
            if (edscExcelList.ExportSaveUserSetting == SCOutputCommon.EExportSaveUserSetting.NONE)
            {
                nUseDefault = CHECKED;
            }
            else
            {
                nUseDefault = NOT_CHECKED;
            }
            m_cRegInf.SetDefaultExcelListUseDefault(nUseDefault);
        }

        /// <summary>
        /// 出力設定保存
        /// </summary>
        private void SaveData_Html_Cross()
        {
            // HTML cross writer. It stores continuous display, the three cross options, the six
            // cooperation flags and UseDefault. It stores no range and no double quotation.
            int nCheck = NOT_CHECKED;
            int nOption_TItle = 0;
            int nOption_DataInfo = 0;
            int nOption_Unit = 0;
            int nOption_Kyodo_ColCount = 0;
            int nOption_Kyodo_ColName = 0;
            int nOption_Kyodo_RowCount = 0;
            int nOption_Kyodo_RowName = 0;
            int nOption_Kyodo_Title = 0;
            int nOption_Kyodo_DataInfo = 0;
            int nUseDefault = 0;

            /// 連続表示する
            if (!echocHtmlCross.chkbContinuousDisplayData.Checked)
            {
                nCheck = NOT_CHECKED;
            }
            else
            {
                nCheck = CHECKED;
            }
            // Continuous display is the only page-specific box read from echocHtmlCross itself.
            m_cRegInf.SetDefaultHtmlCrossContinuousDisplayData(nCheck);

            /// タイトル・フッターを付加する
            if (!echocHtmlCross.CrossOptionControl.chkbAddInfo_Title.Checked)
            {
                // Title, data info and unit come from echocHtmlCross.CrossOptionControl.
                nOption_TItle = NOT_CHECKED;
            }
            else
            {
                nOption_TItle = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlCrossOptionTitle(nOption_TItle);

            /// データ情報
            if (!echocHtmlCross.CrossOptionControl.chkbAddInfo_DataInfo.Checked)
            {
                nOption_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlCrossOptionDataInfo(nOption_DataInfo);

            /// 単位を出力する
            if (!echocHtmlCross.CrossOptionControl.chkbAddInfo_Unit.Checked)
            {
                nOption_Unit = NOT_CHECKED;
            }
            else
            {
                nOption_Unit = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlCrossOptionUnit(nOption_Unit);
            
            /// 縦件数
            if (!cofccHtmlCross.chkbAddInfo_RowCount.Checked)
            {
                // The cooperation flags come from cofccHtmlCross, one
                // SetDefaultHtmlCrossOptionCooperation* key per box.
                nOption_Kyodo_RowCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_RowCount = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlCrossOptionCooperationRowCount(nOption_Kyodo_RowCount);
            
            /// 横件数
            if (!cofccHtmlCross.chkbAddInfo_ColCount.Checked)
            {
                nOption_Kyodo_ColCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_ColCount = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlCrossOptionCooperationColCount(nOption_Kyodo_ColCount);
            
            /// 縦名
            if (!cofccHtmlCross.chkbAddInfo_RowName.Checked)
            {
                nOption_Kyodo_RowName = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_RowName = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlCrossOptionCooperationRowName(nOption_Kyodo_RowName);
            
            /// 横名
            if (!cofccHtmlCross.chkbAddInfo_ColName.Checked)
            {
                nOption_Kyodo_ColName = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_ColName = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlCrossOptionCooperationColName(nOption_Kyodo_ColName);
            
            /// タイトル
            if (!cofccHtmlCross.chkbAddInfo_Title.Checked)
            {
                nOption_Kyodo_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Title = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlCrossOptionCooperationTitle(nOption_Kyodo_Title);
            
            /// データ情報
            if (!cofccHtmlCross.chkbAddInfo_DataInfo.Checked)
            {
                nOption_Kyodo_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlCrossOptionCooperationDataInfo(nOption_Kyodo_DataInfo);

            // NONE writes 1 and any other mode writes 0, restored by ReadDefData_Html_Cross.
            if (edscHtmlCross.ExportSaveUserSetting == SCOutputCommon.EExportSaveUserSetting.NONE)
            {
                nUseDefault = CHECKED;
            }
            else
            {
                nUseDefault = NOT_CHECKED;
            }
            m_cRegInf.SetDefaultHtmlCrossUseDefault(nUseDefault);
        }

        /// <summary>
        /// リスト出力設定保存
        /// </summary>
        private void SaveData_Html_List()
        {
            // HTML list writer. It adds a table-scroll flag to the usual list set of
            // exclude-same-data, three options, five cooperation flags and UseDefault.
            int nCheck = NOT_CHECKED;
            int nOption_Title = 0;
            int nOption_DataInfo = 0;
            int nOption_Unit = 0;
            int nOption_Kyodo_Mode = 0;
            int nOption_Kyodo_KeyCount = 0;
            int nOption_Kyodo_KeyPos = 0;
            int nOption_Kyodo_Title = 0;
            int nOption_Kyodo_DataInfo = 0;
            int nUseDefault = 0;
            int nTableScroll = 0;

            /// 集計対象外データを除外する
            if (!elhocHtmlList.chkbExcludeSameData.Checked)
            {
                nCheck = NOT_CHECKED;
            }
            else
            {
                nCheck = CHECKED;
            }
            // Exclude-same-data is read from elhocHtmlList.
            m_cRegInf.SetDefaultHtmlListExcludeSameData(nCheck);

            /// テーブルスクロールを行う
            if (!elhocHtmlList.chkbTableScroll.Checked)
            {
                nTableScroll = NOT_CHECKED;
            }
            else
            {
                nTableScroll = CHECKED;
            }
            // The table-scroll flag exists only on the HTML list page.
            m_cRegInf.SetDefaultHtmlListTableScroll(nTableScroll);

            // タイトル・フッターを付加する
            if (!elhocHtmlList.ListOptionControl.chkbAddInfo_Title.Checked)
            {
                nOption_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Title = CHECKED;
            }
            // Title, data info and unit come from elhocHtmlList.ListOptionControl.
            m_cRegInf.SetDefaultHtmlListOptionTitle(nOption_Title);

            // データ情報
            if (!elhocHtmlList.ListOptionControl.chkbAddInfo_DataInfo.Checked)
            {
                nOption_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlListOptionDataInfo(nOption_DataInfo);

            /// 単位を出力する
            if (!elhocHtmlList.ListOptionControl.chkbAddInfo_Unit.Checked)
            {
                nOption_Unit = NOT_CHECKED;
            }
            else
            {
                nOption_Unit = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlListOptionUnit(nOption_Unit);
            
            // モード
            if (!lofccHtmlList.chkbAddInfo_Mode.Checked)
            {
                nOption_Kyodo_Mode = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Mode = CHECKED;
            }
            // The cooperation flags come from lofccHtmlList.
            m_cRegInf.SetDefaultHtmlListOptionCooperationMode(nOption_Kyodo_Mode);
            
            // キー件数
            if (!lofccHtmlList.chkbAddInfo_KeyCount.Checked)
            {
                nOption_Kyodo_KeyCount = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_KeyCount = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlListOptionCooperationKeyCount(nOption_Kyodo_KeyCount);
            
            // キー位置
            if (!lofccHtmlList.chkbAddInfo_KeyPos.Checked)
            {
                nOption_Kyodo_KeyPos = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_KeyPos = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlListOptionCooperationKeyPos(nOption_Kyodo_KeyPos);
            
            // タイトル
            if (!lofccHtmlList.chkbAddInfo_Title.Checked)
            {
                nOption_Kyodo_Title = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_Title = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlListOptionCooperationTitle(nOption_Kyodo_Title);

            // データ情報
            if (!lofccHtmlList.chkbAddInfo_DataInfo.Checked)
            {
                nOption_Kyodo_DataInfo = NOT_CHECKED;
            }
            else
            {
                nOption_Kyodo_DataInfo = CHECKED;
            }
            m_cRegInf.SetDefaultHtmlListOptionCooperationDataInfo(nOption_Kyodo_DataInfo);

            // NONE writes 1 to SetDefaultHtmlListUseDefault, and any other mode writes 0.
            if (edscHtmlList.ExportSaveUserSetting == SCOutputCommon.EExportSaveUserSetting.NONE)
            {
                nUseDefault = CHECKED;
            }
            else
            {
                nUseDefault = NOT_CHECKED;
            }
            m_cRegInf.SetDefaultHtmlListUseDefault(nUseDefault);
        }

        /// <summary>
        /// 出力設定保存
        /// </summary>
        private void SaveData_Pdf()
        {
            // PaperSize and EncryptionKind are stored as their underlying integers and cast back
            // in ReadDefData_Pdf, so renumbering either enum would change the meaning of values
            // already stored.
            m_cRegInf.SetDefaultPdfPaperSize((int)epocPDF.PaperSize);
            // The boolean properties are written as CHECKED or NOT_CHECKED through the ternary
            // operator; for example, IsPrint true stores 1.
            m_cRegInf.SetDefaultPdfIsSecurity(epocPDF.IsSecurity ? CHECKED : NOT_CHECKED);
            // Both passwords are written whether or not IsSecurity is on, as the strings the
            // control holds.
            m_cRegInf.SetDefaultPdfPasswordOwner(epocPDF.PasswordOwner);
            m_cRegInf.SetDefaultPdfPasswordUser(epocPDF.PasswordUser);
            m_cRegInf.SetDefaultPdfEncryptionKind((int)epocPDF.EncryptionKind);
            m_cRegInf.SetDefaultPdfIsPrint(epocPDF.IsPrint ? CHECKED : NOT_CHECKED);
            m_cRegInf.SetDefaultPdfIsPrintLow(epocPDF.IsPrintLow ? CHECKED : NOT_CHECKED);
            m_cRegInf.SetDefaultPdfIsPrintHigh(epocPDF.IsPrintHigh ? CHECKED : NOT_CHECKED);
            m_cRegInf.SetDefaultPdfIsEdit(epocPDF.IsEdit ? CHECKED : NOT_CHECKED);
            m_cRegInf.SetDefaultPdfIsClipboard(epocPDF.IsClipboard ? CHECKED : NOT_CHECKED);

            // The document properties are stored as plain strings; an empty field stores "".
            m_cRegInf.SetDefaultPdfTitle(epocPDF.Title);
            m_cRegInf.SetDefaultPdfCreator(epocPDF.Creator);
            m_cRegInf.SetDefaultPdfSubject(epocPDF.Subject);
            m_cRegInf.SetDefaultPdfKeyword(epocPDF.Keyword);

            // Same save-mode rule as the other pages: NONE writes CHECKED, and any other mode
            // writes NOT_CHECKED.
            m_cRegInf.SetDefaultPdfUseDefault(edscPdf.ExportSaveUserSetting == SCOutputCommon.EExportSaveUserSetting.NONE ? CHECKED : NOT_CHECKED);
        }

        /// <summary>
        /// 設定読込
        /// </summary>
        private void LoadSetting()
        {
            // Sections are filled in the same order SaveSetting writes them. The ReadDefData_*
            // methods take no arguments and fetch every value themselves, UseDefault included.
            int nCheck = 0;

            m_cRegInf.GetDefaultClipCrossUseDefault(out nCheck);
            ReadDefData_Clip_Cross();

            m_cRegInf.GetDefaultClipListUseDefault(out nCheck);
            ReadDefData_Clip_List();

            m_cRegInf.GetDefaultTextCrossUseDefault(out nCheck);
            ReadDefData_Text_Cross();

            m_cRegInf.GetDefaultTextListUseDefault(out nCheck);
            ReadDefData_Text_List();

            m_cRegInf.GetDefaultExcelCrossUseDefault(out nCheck);
            ReadDefData_Excel_Cross();

            m_cRegInf.GetDefaultExcelListUseDefault(out nCheck);
            ReadDefData_Excel_List();

            m_cRegInf.GetDefaultHtmlCrossUseDefault(out nCheck);
            ReadDefData_Html_Cross();

            m_cRegInf.GetDefaultHtmlListUseDefault(out nCheck);
            ReadDefData_Html_List();

            // The PDF reader tests each getter's boolean result and substitutes a fallback when no
            // value is found. The other readers use the out values directly.
            ReadDefData_Pdf();
        }

        /// <summary>
        /// デフォルト設定定義値読込み(クロス集計)
        /// </summary>
        private void ReadDefData_Clip_Cross()
        {
            // Reads every value first, then applies them. Boxes are only ever set to true, so a
            // stored 0 or any value other than 1 leaves a control as InitializeComponent built it.
            // This works once, on a fresh dialog; it would not untick boxes on a dialog already
            // edited.
            int nCheck;
            int nRange;
            int nOptionTitle;
            int nOptionDataInfo;
            int nOptionUnit;
            int nOptionkyodoColCount;
            int nOptionkyodoColName;
            int nOptionkyodoRowCount;
            int nOptionkyodoRowName;
            int nOptionkyodoTitle;
            int nOptionkyodoDataInfo;
            int nUseDef;

            // The getters fill the out locals, which are then compared only with CHECKED; no other
            // value has any effect.
            m_cRegInf.GetDefaultClipCrossRange(out nRange);
            m_cRegInf.GetDefaultClipCrossContinuousDisplayData(out nCheck);
            m_cRegInf.GetDefaultClipCrossOptionTitle(out nOptionTitle);
            m_cRegInf.GetDefaultClipCrossOptionDataInfo(out nOptionDataInfo);
            m_cRegInf.GetDefaultClipCrossOptionUnit(out nOptionUnit);
            m_cRegInf.GetDefaultClipCrossOptionCooperationRowCount(out nOptionkyodoRowCount);
            m_cRegInf.GetDefaultClipCrossOptionCooperationColCount(out nOptionkyodoColCount);
            m_cRegInf.GetDefaultClipCrossOptionCooperationRowName(out nOptionkyodoRowName);
            m_cRegInf.GetDefaultClipCrossOptionOptionCooperationColName(out nOptionkyodoColName);
            m_cRegInf.GetDefaultClipCrossOptionCooperationTitle(out nOptionkyodoTitle);
            m_cRegInf.GetDefaultClipCrossOptionCooperationDataInfo(out nOptionkyodoDataInfo);
            m_cRegInf.GetDefaultClipCrossUseDefault(out nUseDef);

            // 1 ticks continuous display; any other value leaves the box in its initial state.
            if (nCheck == CHECKED)
            {
                ectocClipboardCross.chkbContinuousDisplayData.Checked = true;
            }

            // 1 selects NEW_SETTING. Any other value leaves ExportHierarkyKind at whatever the
            // nested control starts with, since this branch never sets BELONGTO_TOTAL_TABLE
            // itself.
            if (nRange == CHECKED)
            {
                ectocClipboardCross.HierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING;
            }

            if (nOptionDataInfo == CHECKED)
            {
                ectocClipboardCross.CrossOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }

            if (nOptionTitle == CHECKED)
            {
                ectocClipboardCross.CrossOptionControl.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionUnit == CHECKED)
            {
                ectocClipboardCross.CrossOptionControl.chkbAddInfo_Unit.Checked = true;
            }

            // The cooperation boxes on cofccClipboardCross are ticked one by one, each only when
            // its own flag is 1.
            if (nOptionkyodoColCount == CHECKED)
            {
                cofccClipboardCross.chkbAddInfo_ColCount.Checked = true;
            }

            if (nOptionkyodoColName == CHECKED)
            {
                cofccClipboardCross.chkbAddInfo_ColName.Checked = true;
            }

            if (nOptionkyodoRowCount == CHECKED)
            {
                cofccClipboardCross.chkbAddInfo_RowCount.Checked = true;
            }

            if (nOptionkyodoRowName == CHECKED)
            {
                cofccClipboardCross.chkbAddInfo_RowName.Checked = true;
            }

            if (nOptionkyodoTitle == CHECKED)
            {
                cofccClipboardCross.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionkyodoDataInfo == CHECKED)
            {
                cofccClipboardCross.chkbAddInfo_DataInfo.Checked = true;
            }

            // Unlike the checkboxes, this branch always assigns: 1 gives NONE, and anything else
            // gives SAVE, replacing the SAVE InitControl set.
            if (nUseDef == CHECKED)
            {
                edscClipboardCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.NONE;
            }
            else
            {
                edscClipboardCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
        }

        /// <summary>
        /// デフォルト設定定義値読込み(リスト集計)
        /// </summary>
        private void ReadDefData_Clip_List()
        {
            // Clipboard list reader. It reads exclude-same-data, three list options, five
            // cooperation flags and UseDefault, then ticks only those stored as 1.
            int nCheck;
            int nOptionTitle;
            int nOptionDataInfo;
            int nOptionUnit;
            int nOptionkyodoMode;
            int nOptionkyodoKeycount;
            int nOptionkyodoKeyPos;
            int nOptionkyodoTitle;
            int nOptionkyodoDataInfo;
            int nUseDef;

            m_cRegInf.GetDefaultClipListExcludeSameData(out nCheck);
            m_cRegInf.GetDefaultClipListOptionTitle(out nOptionTitle);
            m_cRegInf.GetDefaultClipListOptionDataInfo(out nOptionDataInfo);
            m_cRegInf.GetDefaultClipListOptionUnit(out nOptionUnit);
            m_cRegInf.GetDefaultClipListOptionCooperationMode(out nOptionkyodoMode);
            m_cRegInf.GetDefaultClipListOptionCooperationKeyCount(out nOptionkyodoKeycount);
            m_cRegInf.GetDefaultClipListOptionCooperationKeyPos(out nOptionkyodoKeyPos);
            m_cRegInf.GetDefaultClipListOptionCooperationTitle(out nOptionkyodoTitle);
            m_cRegInf.GetDefaultClipListOptionCooperationDataInfo(out nOptionkyodoDataInfo);
            m_cRegInf.GetDefaultClipListUseDefault(out nUseDef);

            // A stored 1 ticks exclude-same-data on eltocClipboardList; otherwise the box stays as
            // built.
            if (nCheck == CHECKED)
            {
                eltocClipboardList.chkbExcludeSameData.Checked = true;
            }

            if (nOptionTitle == CHECKED)
            {
                eltocClipboardList.ListOptionControl.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionUnit == CHECKED)
            {
                eltocClipboardList.ListOptionControl.chkbAddInfo_Unit.Checked = true;
            }

            if (nOptionDataInfo == CHECKED)
            {
                eltocClipboardList.ListOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }

            // The cooperation boxes on lofccClipboardList are ticked individually for each flag
            // equal to 1.
            if (nOptionkyodoMode == CHECKED)
            {
                lofccClipboardList.chkbAddInfo_Mode.Checked = true;
            }

            if (nOptionkyodoKeycount == CHECKED)
            {
                lofccClipboardList.chkbAddInfo_KeyCount.Checked = true;
            }

            if (nOptionkyodoKeyPos == CHECKED)
            {
                lofccClipboardList.chkbAddInfo_KeyPos.Checked = true;
            }

            if (nOptionkyodoTitle == CHECKED)
            {
                lofccClipboardList.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionkyodoDataInfo == CHECKED)
            {
                lofccClipboardList.chkbAddInfo_DataInfo.Checked = true;
            }

            // 1 becomes NONE, and anything else becomes SAVE, always overwriting the InitControl
            // value.
            if (nUseDef == CHECKED)
            {
                edscClipboardList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.NONE;
            }
            else
            {
                edscClipboardList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
        }

        /// <summary>
        /// デフォルト設定定義値読込み(クロス集計)
        /// </summary>
        private void ReadDefData_Text_Cross()
        {
            // Text cross reader. It reads the same values as the clipboard cross reader plus
            // double quotation, and the range goes to ectocTextCross.HierarkySettingControl.
            int nCheck;
            int nRange;
            int nOptionTitle;
            int nOptionDataInfo;
            int nOptionUnit;
            int nOptionkyodoColCount;
            int nOptionkyodoColName;
            int nOptionkyodoRowCount;
            int nOptionkyodoRowName;
            int nOptionkyodoTitle;
            int nOptionkyodoDataInfo;
            int nUseDef;
            int nDoubleQuotation;

            m_cRegInf.GetDefaultTextCrossRange(out nRange);
            m_cRegInf.GetDefaultTextCrossContinuousDisplayData(out nCheck);
            m_cRegInf.GetDefaultTextCrossDoubleQuotation(out nDoubleQuotation);
            m_cRegInf.GetDefaultTextCrossOptionTitle(out nOptionTitle);
            m_cRegInf.GetDefaultTextCrossOptionDataInfo(out nOptionDataInfo);
            m_cRegInf.GetDefaultTextCrossOptionUnit(out nOptionUnit);
            m_cRegInf.GetDefaultTextCrossOptionCooperationRowCount(out nOptionkyodoRowCount);
            m_cRegInf.GetDefaultTextCrossOptionCooperationColCount(out nOptionkyodoColCount);
            m_cRegInf.GetDefaultTextCrossOptionCooperationRowName(out nOptionkyodoRowName);
            m_cRegInf.GetDefaultTextCrossOptionOptionCooperationColName(out nOptionkyodoColName);
            m_cRegInf.GetDefaultTextCrossOptionCooperationTitle(out nOptionkyodoTitle);
            m_cRegInf.GetDefaultTextCrossOptionCooperationDataInfo(out nOptionkyodoDataInfo);
            m_cRegInf.GetDefaultTextCrossUseDefault(out nUseDef);

            if (nCheck == CHECKED)
            {
                ectocTextCross.chkbContinuousDisplayData.Checked = true;
            }

            // A stored 1 ticks double quotation; a stored 0 leaves it as built.
            if (nDoubleQuotation == CHECKED)
            {
                ectocTextCross.chkbDoubleQuotation.Checked = true;
            }

            // 1 selects NEW_SETTING; any other value keeps the nested control's starting kind.
            if (nRange == CHECKED)
            {
                ectocTextCross.HierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING;
            }

            if (nOptionDataInfo == CHECKED)
            {
                ectocTextCross.CrossOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }

            if (nOptionTitle == CHECKED)
            {
                ectocTextCross.CrossOptionControl.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionUnit == CHECKED)
            {
                ectocTextCross.CrossOptionControl.chkbAddInfo_Unit.Checked = true;
            }

            if (nOptionkyodoColCount == CHECKED)
            {
                cofccTextCross.chkbAddInfo_ColCount.Checked = true;
            }

            if (nOptionkyodoColName == CHECKED)
            {
                cofccTextCross.chkbAddInfo_ColName.Checked = true;
            }

            if (nOptionkyodoRowCount == CHECKED)
            {
                cofccTextCross.chkbAddInfo_RowCount.Checked = true;
            }

            if (nOptionkyodoRowName == CHECKED)
            {
                cofccTextCross.chkbAddInfo_RowName.Checked = true;
            }

            if (nOptionkyodoTitle == CHECKED)
            {
                cofccTextCross.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionkyodoDataInfo == CHECKED)
            {
                cofccTextCross.chkbAddInfo_DataInfo.Checked = true;
            }

            // 1 gives NONE, and any other value gives SAVE.
            if (nUseDef == CHECKED)
            {
                edscTextCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.NONE;
            }
            else
            {
                edscTextCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
        }

        /// <summary>
        /// デフォルト設定定義値読込み(リスト集計)
        /// </summary>
        private void ReadDefData_Text_List()
        {
            // Text list reader. It reads the list set plus double quotation and ticks only boxes
            // stored as 1.
            int nCheck;
            int nOptionTitle;
            int nOptionDataInfo;
            int nOptionUnit;
            int nOptionkyodoMode;
            int nOptionkyodoKeycount;
            int nOptionkyodoKeyPos;
            int nOptionkyodoTitle;
            int nOptionkyodoDataInfo;
            int nUseDef;
            int nDoubleQuotation;

            m_cRegInf.GetDefaultTextListExcludeSameData(out nCheck);
            m_cRegInf.GetDefaultTextListOptionTitle(out nOptionTitle);
            m_cRegInf.GetDefaultTextListOptionDataInfo(out nOptionDataInfo);
            m_cRegInf.GetDefaultTextListOptionUnit(out nOptionUnit);
            m_cRegInf.GetDefaultTextListOptionCooperationMode(out nOptionkyodoMode);
            m_cRegInf.GetDefaultTextListOptionCooperationKeyCount(out nOptionkyodoKeycount);
            m_cRegInf.GetDefaultTextListOptionCooperationKeyPos(out nOptionkyodoKeyPos);
            m_cRegInf.GetDefaultTextListOptionCooperationTitle(out nOptionkyodoTitle);
            m_cRegInf.GetDefaultTextListOptionCooperationDataInfo(out nOptionkyodoDataInfo);
            m_cRegInf.GetDefaultTextListDoubleQuotation(out nDoubleQuotation);
            m_cRegInf.GetDefaultTextListUseDefault(out nUseDef);

            if (nCheck == CHECKED)
            {
                eltocTextList.chkbExcludeSameData.Checked = true;
            }

            // Double quotation is applied straight after exclude-same-data, both on eltocTextList
            // itself.
            if (nDoubleQuotation == CHECKED)
            {
                eltocTextList.chkbDoubleQuotation.Checked = true;
            }

            if (nOptionTitle == CHECKED)
            {
                eltocTextList.ListOptionControl.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionUnit == CHECKED)
            {
                eltocTextList.ListOptionControl.chkbAddInfo_Unit.Checked = true;
            }

            if (nOptionDataInfo == CHECKED)
            {
                eltocTextList.ListOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }

            if (nOptionkyodoMode == CHECKED)
            {
                lofccTextList.chkbAddInfo_Mode.Checked = true;
            }

            if (nOptionkyodoKeycount == CHECKED)
            {
                lofccTextList.chkbAddInfo_KeyCount.Checked = true;
            }

            if (nOptionkyodoKeyPos == CHECKED)
            {
                lofccTextList.chkbAddInfo_KeyPos.Checked = true;
            }

            if (nOptionkyodoTitle == CHECKED)
            {
                lofccTextList.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionkyodoDataInfo == CHECKED)
            {
                lofccTextList.chkbAddInfo_DataInfo.Checked = true;
            }

            // Always assigns the save mode: 1 gives NONE, and any other value gives SAVE.
            if (nUseDef == CHECKED)
            {
                edscTextList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.NONE;
            }
            else
            {
                edscTextList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
        }

        /// <summary>
        /// デフォルト設定定義値読込み(クロス集計)
        /// </summary>
        private void ReadDefData_Excel_Cross()
        {
            // Export kind, template path and start cell are read and applied before the remaining
            // flags, so the export-target controls are populated first.
            int nCheck;
            int nRange;
            int nOptionTitle;
            int nOptionDataInfo;
            int nOptionUnit;
            int nOptionkyodoColCount;
            int nOptionkyodoColName;
            int nOptionkyodoRowCount;
            int nOptionkyodoRowName;
            int nOptionkyodoTitle;
            int nOptionkyodoDataInfo;
            int nUseDef;
            int nExportKind;
            string strFilePath;
            string strStartCell;
            int nDoubleQuotation;
            int nColumnName;

            m_cRegInf.GetDefaultExcelCrossExportKind(out nExportKind);
            m_cRegInf.GetDefaultExcelCrossExcelTemplate(out strFilePath);
            m_cRegInf.GetDefaultExcelCrossStartCell(out strStartCell);

            //Excelへの出力設定初期値
            //出力形式と出力対象ファイル
            eceocExcelCross.opnlExportKind.Value = nExportKind;
            // The control already holds the raw stored kind from the line above; the switch then
            // assigns 0, 1 or 2 again and maps any other number to 0. For example, a stored 7
            // first sets Value 7, then 0.
            switch (nExportKind)
            {
                case 0 :
                    //新規ブックを作成
                    eceocExcelCross.opnlExportKind.Value = 0;
                    break;
                case 1 :
                    //アクティブブックに出力
                    eceocExcelCross.opnlExportKind.Value = 1;
                    break;
                case 2 :
                    //テンプレートに出力
                    eceocExcelCross.opnlExportKind.Value = 2;
                    break;
                default:
                    //新規ブックを作成
                    eceocExcelCross.opnlExportKind.Value = 0;
                    break;
	        }

            //テンプレートのファイルパス
            if (nExportKind == 2)
            {
                // The template path is loaded only when the raw kind is 2; for a stored 7 the
                // switch chose 0 and no path is loaded. The start cell is copied into txtStartCell
                // for every kind.
                eceocExcelCross.sfcPathExcelTemplate.FilePathText = strFilePath;
            }
            //開始セル番地
            eceocExcelCross.txtStartCell.Text = strStartCell;

            m_cRegInf.GetDefaultExcelCrossDoubleQuotation(out nDoubleQuotation);
            m_cRegInf.GetDefaultExcelCrossRange(out nRange);
            m_cRegInf.GetDefaultExcelCrossContinuousDisplayData(out nCheck);
            // The column-name flag is read from the key without Cross in its name, the same one
            // SaveData_Excel_Cross writes.
            m_cRegInf.GetDefaultExcelColumnName(out nColumnName);
            m_cRegInf.GetDefaultExcelCrossOptionTitle(out nOptionTitle);
            m_cRegInf.GetDefaultExcelCrossOptionDataInfo(out nOptionDataInfo);
            m_cRegInf.GetDefaultExcelCrossOptionUnit(out nOptionUnit);
            m_cRegInf.GetDefaultExcelCrossOptionCooperationRowCount(out nOptionkyodoRowCount);
            m_cRegInf.GetDefaultExcelCrossOptionCooperationColCount(out nOptionkyodoColCount);
            m_cRegInf.GetDefaultExcelCrossOptionCooperationRowName(out nOptionkyodoRowName);
            m_cRegInf.GetDefaultExcelCrossOptionOptionCooperationColName(out nOptionkyodoColName);
            m_cRegInf.GetDefaultExcelCrossOptionCooperationTitle(out nOptionkyodoTitle);
            m_cRegInf.GetDefaultExcelCrossOptionCooperationDataInfo(out nOptionkyodoDataInfo);
            m_cRegInf.GetDefaultExcelCrossUseDefault(out nUseDef);

            if (nCheck == CHECKED)
            {
                eceocExcelCross.chkbContinuousDisplayData.Checked = true;
            }

            if (nDoubleQuotation == CHECKED)
            {
                eceocExcelCross.chkbDoubleQuotation.Checked = true;
            }

            if (nColumnName == CHECKED)
            {
                eceocExcelCross.chkbColumnName.Checked = true;
            }

            // 1 selects NEW_SETTING on the separate control; otherwise it keeps the
            // BELONGTO_TOTAL_TABLE given in InitializeComponent.
            if (nRange == CHECKED)
            {
                HierarkySettingControlExcelCross.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.NEW_SETTING;
            }

            if (nOptionDataInfo == CHECKED)
            {
                // The Excel cross options are reached through cCrossOptionControl1 and ticked only
                // for stored 1s.
                eceocExcelCross.cCrossOptionControl1.chkbAddInfo_DataInfo.Checked = true;
            }

            if (nOptionTitle == CHECKED)
            {
                eceocExcelCross.cCrossOptionControl1.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionUnit == CHECKED)
            {
                eceocExcelCross.cCrossOptionControl1.chkbAddInfo_Unit.Checked = true;
            }

            if (nOptionkyodoColCount == CHECKED)
            {
                cofccExcelCross.chkbAddInfo_ColCount.Checked = true;
            }

            if (nOptionkyodoColName == CHECKED)
            {
                cofccExcelCross.chkbAddInfo_ColName.Checked = true;
            }

            if (nOptionkyodoRowCount == CHECKED)
            {
                cofccExcelCross.chkbAddInfo_RowCount.Checked = true;
            }

            if (nOptionkyodoRowName == CHECKED)
            {
                cofccExcelCross.chkbAddInfo_RowName.Checked = true;
            }

            if (nOptionkyodoTitle == CHECKED)
            {
                cofccExcelCross.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionkyodoDataInfo == CHECKED)
            {
                cofccExcelCross.chkbAddInfo_DataInfo.Checked = true;
            }

            // 1 gives NONE, and any other value gives SAVE.
            if (nUseDef == CHECKED)
            {
                edscExcelCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.NONE;
            }
            else
            {
                edscExcelCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
        }

        /// <summary>
        /// デフォルト設定定義値読込み(リスト集計)
        /// </summary>
        private void ReadDefData_Excel_List()
        {
            // Excel list reader. Export kind, template and start cell are handled first, then the
            // exclude, double-quotation, option and cooperation flags and UseDefault.
            int nCheck;
            int nOptionTitle;
            int nOptionDataInfo;
            int nOptionUnit;
            int nOptionkyodoMode;
            int nOptionkyodoKeycount;
            int nOptionkyodoKeyPos;
            int nOptionkyodoTitle;
            int nOptionkyodoDataInfo;
            int nUseDef;
            int nExportKind;
            string strFilePath;
            string strStartCell;
            int nDoubleQuotation;

            m_cRegInf.GetDefaultExcelListExportKind(out nExportKind);
            m_cRegInf.GetDefaultExcelListExcelTemplate(out strFilePath);
            m_cRegInf.GetDefaultExcelListStartCell(out strStartCell);

            //Excelへの出力設定初期値
            //出力形式と出力対象ファイル
            switch (nExportKind)
            {
                // Unlike the cross reader, opnlExportKind is not preset with the raw kind, and the
                // default branch only resets nExportKind to 0. A stored 7 therefore leaves the
                // option group as the control built it and skips the template path.
                case 0 :
                    //新規ブックを作成
                    eleocExcelList.opnlExportKind.Value = 0;
                    break;
                case 1 :
                    //アクティブブックに出力
                    eleocExcelList.opnlExportKind.Value = 1;
                    break;
                case 2 :
                    //テンプレートに出力
                    eleocExcelList.opnlExportKind.Value = 2;
                    break;
                default:
                    //新規ブックを作成
                    nExportKind = 0;
                    break;
	        }

            //テンプレートのファイルパス
            if (nExportKind == 2)
            {
                // The path is loaded only for kind 2. The start cell is copied for every kind, as
                // typed when it was saved.
                eleocExcelList.sfcPathExcelTemplate.FilePathText = strFilePath;
            }
            //開始セル番地
            eleocExcelList.txtStartCell.Text = strStartCell;

            m_cRegInf.GetDefaultExcelListExcludeSameData(out nCheck);
            m_cRegInf.GetDefaultExcelListDoubleQuotation(out nDoubleQuotation);
            m_cRegInf.GetDefaultExcelListOptionTitle(out nOptionTitle);
            m_cRegInf.GetDefaultExcelListOptionDataInfo(out nOptionDataInfo);
            m_cRegInf.GetDefaultExcelListOptionUnit(out nOptionUnit);
            m_cRegInf.GetDefaultExcelListOptionCooperationMode(out nOptionkyodoMode);
            m_cRegInf.GetDefaultExcelListOptionCooperationKeyCount(out nOptionkyodoKeycount);
            m_cRegInf.GetDefaultExcelListOptionCooperationKeyPos(out nOptionkyodoKeyPos);
            m_cRegInf.GetDefaultExcelListOptionCooperationTitle(out nOptionkyodoTitle);
            m_cRegInf.GetDefaultExcelListOptionCooperationDataInfo(out nOptionkyodoDataInfo);
            m_cRegInf.GetDefaultExcelListUseDefault(out nUseDef);

            if (nCheck == CHECKED)
            {
                eleocExcelList.chkbExcludeSameData.Checked = true;
            }

            if (nDoubleQuotation == CHECKED)
            {
                eleocExcelList.chkbDoubleQuotation.Checked = true;
            }

            // The list options are reached through cListOptionControl1 and ticked only when stored
            // as 1.
            if (nOptionTitle == CHECKED)
            {
                eleocExcelList.cListOptionControl1.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionUnit == CHECKED)
            {
                eleocExcelList.cListOptionControl1.chkbAddInfo_Unit.Checked = true;
            }

            if (nOptionDataInfo == CHECKED)
            {
                eleocExcelList.cListOptionControl1.chkbAddInfo_DataInfo.Checked = true;
            }

            if (nOptionkyodoMode == CHECKED)
            {
                lofccExcelList.chkbAddInfo_Mode.Checked = true;
            }

            if (nOptionkyodoKeycount == CHECKED)
            {
                lofccExcelList.chkbAddInfo_KeyCount.Checked = true;
            }

            if (nOptionkyodoKeyPos == CHECKED)
            {
                lofccExcelList.chkbAddInfo_KeyPos.Checked = true;
            }

            if (nOptionkyodoTitle == CHECKED)
            {
                lofccExcelList.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionkyodoDataInfo == CHECKED)
            {
                lofccExcelList.chkbAddInfo_DataInfo.Checked = true;
            }

            // Always assigns the save mode: 1 gives NONE, and anything else gives SAVE.
            if (nUseDef == CHECKED)
            {
                edscExcelList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.NONE;
            }
            else
            {
                edscExcelList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
        }

        /// <summary>
        /// デフォルト設定定義値読込み(クロス集計)
        /// </summary>
        private void ReadDefData_Html_Cross()
        {
            // HTML cross reader. It reads continuous display, three cross options, six cooperation
            // flags and UseDefault; there is no range to restore.
            int nCheck;
            int nOptionTitle;
            int nOptionDataInfo;
            int nOptionUnit;
            int nOptionkyodoColCount;
            int nOptionkyodoColName;
            int nOptionkyodoRowCount;
            int nOptionkyodoRowName;
            int nOptionkyodoTitle;
            int nOptionkyodoDataInfo;
            int nUseDef;

            m_cRegInf.GetDefaultHtmlCrossContinuousDisplayData(out nCheck);
            m_cRegInf.GetDefaultHtmlCrossOptionTitle(out nOptionTitle);
            m_cRegInf.GetDefaultHtmlCrossOptionDataInfo(out nOptionDataInfo);
            m_cRegInf.GetDefaultHtmlCrossOptionUnit(out nOptionUnit);
            m_cRegInf.GetDefaultHtmlCrossOptionCooperationRowCount(out nOptionkyodoRowCount);
            m_cRegInf.GetDefaultHtmlCrossOptionCooperationColCount(out nOptionkyodoColCount);
            m_cRegInf.GetDefaultHtmlCrossOptionCooperationRowName(out nOptionkyodoRowName);
            m_cRegInf.GetDefaultHtmlCrossOptionOptionCooperationColName(out nOptionkyodoColName);
            m_cRegInf.GetDefaultHtmlCrossOptionCooperationTitle(out nOptionkyodoTitle);
            m_cRegInf.GetDefaultHtmlCrossOptionCooperationDataInfo(out nOptionkyodoDataInfo);
            m_cRegInf.GetDefaultHtmlCrossUseDefault(out nUseDef);

            // Continuous display is ticked on echocHtmlCross only for a stored 1.
            if (nCheck == CHECKED)
            {
                echocHtmlCross.chkbContinuousDisplayData.Checked = true;
            }

            if (nOptionDataInfo == CHECKED)
            {
                echocHtmlCross.CrossOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }

            if (nOptionTitle == CHECKED)
            {
                echocHtmlCross.CrossOptionControl.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionUnit == CHECKED)
            {
                echocHtmlCross.CrossOptionControl.chkbAddInfo_Unit.Checked = true;
            }

            // The cooperation boxes on cofccHtmlCross are ticked one by one.
            if (nOptionkyodoColCount == CHECKED)
            {
                cofccHtmlCross.chkbAddInfo_ColCount.Checked = true;
            }

            if (nOptionkyodoColName == CHECKED)
            {
                cofccHtmlCross.chkbAddInfo_ColName.Checked = true;
            }

            if (nOptionkyodoRowCount == CHECKED)
            {
                cofccHtmlCross.chkbAddInfo_RowCount.Checked = true;
            }

            if (nOptionkyodoRowName == CHECKED)
            {
                cofccHtmlCross.chkbAddInfo_RowName.Checked = true;
            }

            if (nOptionkyodoTitle == CHECKED)
            {
                cofccHtmlCross.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionkyodoDataInfo == CHECKED)
            {
                cofccHtmlCross.chkbAddInfo_DataInfo.Checked = true;
            }

            // 1 gives NONE, and any other value gives SAVE.
            if (nUseDef == CHECKED)
            {
                edscHtmlCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.NONE;
            }
            else
            {
                edscHtmlCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
        }

        /// <summary>
        /// デフォルト設定定義値読込み(リスト集計)
        /// </summary>
        private void ReadDefData_Html_List()
        {
            // HTML list reader. It reads the list set plus table scroll and ticks only boxes
            // stored as 1.
            int nCheck;
            int nOptionTitle;
            int nOptionDataInfo;
            int nOptionUnit;
            int nOptionkyodoMode;
            int nOptionkyodoKeycount;
            int nOptionkyodoKeyPos;
            int nOptionkyodoTitle;
            int nOptionkyodoDataInfo;
            int nUseDef;
            int nTableScroll;

            m_cRegInf.GetDefaultHtmlListExcludeSameData(out nCheck);
            m_cRegInf.GetDefaultHtmlListTableScroll(out nTableScroll);
            m_cRegInf.GetDefaultHtmlListOptionTitle(out nOptionTitle);
            m_cRegInf.GetDefaultHtmlListOptionDataInfo(out nOptionDataInfo);
            m_cRegInf.GetDefaultHtmlListOptionUnit(out nOptionUnit);
            m_cRegInf.GetDefaultHtmlListOptionCooperationMode(out nOptionkyodoMode);
            m_cRegInf.GetDefaultHtmlListOptionCooperationKeyCount(out nOptionkyodoKeycount);
            m_cRegInf.GetDefaultHtmlListOptionCooperationKeyPos(out nOptionkyodoKeyPos);
            m_cRegInf.GetDefaultHtmlListOptionCooperationTitle(out nOptionkyodoTitle);
            m_cRegInf.GetDefaultHtmlListOptionCooperationDataInfo(out nOptionkyodoDataInfo);
            m_cRegInf.GetDefaultHtmlListUseDefault(out nUseDef);

            if (nCheck == CHECKED)
            {
                elhocHtmlList.chkbExcludeSameData.Checked = true;
            }

            // Table scroll is applied on elhocHtmlList only for a stored 1.
            if (nTableScroll == CHECKED)
            {
                elhocHtmlList.chkbTableScroll.Checked = true;
            }

            if (nOptionTitle == CHECKED)
            {
                elhocHtmlList.ListOptionControl.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionUnit == CHECKED)
            {
                elhocHtmlList.ListOptionControl.chkbAddInfo_Unit.Checked = true;
            }

            if (nOptionDataInfo == CHECKED)
            {
                elhocHtmlList.ListOptionControl.chkbAddInfo_DataInfo.Checked = true;
            }

            if (nOptionkyodoMode == CHECKED)
            {
                lofccHtmlList.chkbAddInfo_Mode.Checked = true;
            }

            if (nOptionkyodoKeycount == CHECKED)
            {
                lofccHtmlList.chkbAddInfo_KeyCount.Checked = true;
            }

            if (nOptionkyodoKeyPos == CHECKED)
            {
                lofccHtmlList.chkbAddInfo_KeyPos.Checked = true;
            }
            if (nOptionkyodoTitle == CHECKED)
            {
                lofccHtmlList.chkbAddInfo_Title.Checked = true;
            }

            if (nOptionkyodoDataInfo == CHECKED)
            {
                lofccHtmlList.chkbAddInfo_DataInfo.Checked = true;
            }

            // Always assigns the save mode: 1 gives NONE, and anything else gives SAVE.
            if (nUseDef == CHECKED)
            {
                edscHtmlList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.NONE;
            }
            else
            {
                edscHtmlList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            }
        }

        /// <summary>
        /// デフォルト設定定義値読込み(PDF)
        /// </summary>
        private void ReadDefData_Pdf()
        {
            // Each getter reports whether a value was found. On false, the option property
            // receives the value InitializeComponent gave it (A4, false, "" or DEFAULT), so a
            // missing key resets that property rather than keeping what the control held. strPath
            // holds every string value read here, not only paths.
            int nValue;
            string strPath;

            if (m_cRegInf.GetDefaultPdfPaperSize(out nValue))
            {
                // A cast from int to an enum does not check that the number names a defined
                // member, so the stored integer reaches PaperSize unchanged.
                epocPDF.PaperSize = (CExportPdfOptionControl.EPaperSize)nValue;
            }
            else
            {
                epocPDF.PaperSize = CExportPdfOptionControl.EPaperSize.A4;
            }

            if (m_cRegInf.GetDefaultPdfIsSecurity(out nValue))
            {
                // Only 1 turns security on; 0 or any other stored number gives false.
                epocPDF.IsSecurity = (nValue == CHECKED);
            }
            else
            {
                epocPDF.IsSecurity = false;
            }

            if (m_cRegInf.GetDefaultPdfPasswordOwner(out strPath))
            {
                // Passwords are loaded even while security is off, so an OK click with security
                // turned on checks whatever text was stored.
                epocPDF.PasswordOwner = strPath;
            }
            else
            {
                epocPDF.PasswordOwner = "";
            }

            if (m_cRegInf.GetDefaultPdfPasswordUser(out strPath))
            {
                epocPDF.PasswordUser = strPath;
            }
            else
            {
                epocPDF.PasswordUser = "";
            }

            if (m_cRegInf.GetDefaultPdfEncryptionKind(out nValue))
            {
                // Same unchecked cast as PaperSize, applied to the encryption kind.
                epocPDF.EncryptionKind = (CExportPdfOptionControl.EEncryptionKind)nValue;
            }
            else
            {
                epocPDF.EncryptionKind = CExportPdfOptionControl.EEncryptionKind.DEFAULT;
            }

            if (m_cRegInf.GetDefaultPdfIsPrint(out nValue))
            {
                // Each permission flag follows the same pattern: 1 gives true, any other stored
                // number gives false, and a missing value gives false.
                epocPDF.IsPrint = (nValue == CHECKED);
            }
            else
            {
                epocPDF.IsPrint = false;
            }

            if (m_cRegInf.GetDefaultPdfIsPrintLow(out nValue))
            {
                epocPDF.IsPrintLow = (nValue == CHECKED);
            }
            else
            {
                epocPDF.IsPrintLow = false;
            }

            if (m_cRegInf.GetDefaultPdfIsPrintHigh(out nValue))
            {
                epocPDF.IsPrintHigh = (nValue == CHECKED);
            }
            else
            {
                epocPDF.IsPrintHigh = false;
            }

            if (m_cRegInf.GetDefaultPdfIsEdit(out nValue))
            {
                epocPDF.IsEdit = (nValue == CHECKED);
            }
            else
            {
                epocPDF.IsEdit = false;
            }

            if (m_cRegInf.GetDefaultPdfIsClipboard(out nValue))
            {
                epocPDF.IsClipboard = (nValue == CHECKED);
            }
            else
            {
                epocPDF.IsClipboard = false;
            }



            if (m_cRegInf.GetDefaultPdfTitle(out strPath))
            {
                // The document properties fall back to "" when no value is stored.
                epocPDF.Title = strPath;
            }
            else
            {
                epocPDF.Title = "";
            }

            if (m_cRegInf.GetDefaultPdfCreator(out strPath))
            {
                epocPDF.Creator = strPath;
            }
            else
            {
                epocPDF.Creator = "";
            }

            if (m_cRegInf.GetDefaultPdfSubject(out strPath))
            {
                epocPDF.Subject = strPath;
            }
            else
            {
                epocPDF.Subject = "";
            }

            if (m_cRegInf.GetDefaultPdfKeyword(out strPath))
            {
                epocPDF.Keyword = strPath;
            }
            else
            {
                epocPDF.Keyword = "";
            }

            if (m_cRegInf.GetDefaultPdfUseDefault(out nValue))
            {
                // The stored integer is cast straight to EExportSaveUserSetting. A missing value
                // gives NONE, not the SAVE the designer set.
                edscPdf.ExportSaveUserSetting = (SCOutputCommon.EExportSaveUserSetting)nValue;
            }
            else
            {
                edscPdf.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.NONE;
            }
        }

        /// <summary>
        /// ヘルプ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void CExportOptionDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // nSubId stays 0 only on the path that returns early; every handled tab assigns a
            // fixed context id.
            int nSubId = 0;

            if (tcMain.SelectedTab == tpClipboard)
            {
                // All four cross-table pages share one id, while each list page has its own; the
                // inner tab control decides which applies.
                if (tcClipboard.SelectedTab == tpClipboardCross)
                {
                    nSubId = 391;
                }
                else
                {
                    nSubId = 348;
                }
            }
            else if (tcMain.SelectedTab == tpText)
            {
                if (tcText.SelectedTab == tpTextCross)
                {
                    nSubId = 391;
                }
                else
                {
                    nSubId = 349;
                }
            }
            else if (tcMain.SelectedTab == tpExcel)
            {
                if (tcExcel.SelectedTab == tpExcelCross)
                {
                    nSubId = 391;
                }
                else
                {
                    nSubId = 350;
                }
            }
            else if (tcMain.SelectedTab == tpHtml)
            {
                if (tcHtml.SelectedTab == tpHtmlCross)
                {
                    nSubId = 391;
                }
                else
                {
                    nSubId = 351;
                }
            }
            else if (tcMain.SelectedTab == tcPDF)
            {
                // The PDF page has no inner tabs, so one id covers it.
                nSubId = 581;
            }
            else
            {
                // Returns without calling ShowHelp when the selected outer page is not one of the
                // five handled.
                return;
            }

            // Opens help by context, passing HH_HELP_CONTEXT and the id chosen above.
            SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, nSubId);

        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose() and the container
            // exists. The child controls are disposed by base.Dispose through the form's Controls
            // collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tcMain receives its pages in the order Clipboard, PDF, Text, Excel, HTML, and that is
        /// the order shown. btnOK_Click sets DialogResult.OK once the checks pass and the
        /// setting is saved. CancelButton is btnCancel, so Esc closes without saving. Load and
        /// HelpButtonClicked are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cSelOption1 = new CSelOption();
            this.cSelOption2 = new CSelOption();
            this.tpHtml = new System.Windows.Forms.TabPage();
            this.tcHtml = new System.Windows.Forms.TabControl();
            this.tpHtmlCross = new System.Windows.Forms.TabPage();
            this.pnlHtmlCross = new System.Windows.Forms.Panel();
            this.edscHtmlCross = new CExportDefaultSettingControl();
            this.echocHtmlCross = new CExportCrossHtmlOptionControl();
            this.cofccHtmlCross = new CCrossOptionForCooperationControl();
            this.tpHtmlList = new System.Windows.Forms.TabPage();
            this.pnlHtmlList = new System.Windows.Forms.Panel();
            this.edscHtmlList = new CExportDefaultSettingControl();
            this.lofccHtmlList = new CListOptionForCooperationControl();
            this.elhocHtmlList = new CExportListHtmlOptionControl();
            this.tpExcel = new System.Windows.Forms.TabPage();
            this.tcExcel = new System.Windows.Forms.TabControl();
            this.tpExcelCross = new System.Windows.Forms.TabPage();
            this.pnlExcelCross = new System.Windows.Forms.Panel();
            this.HierarkySettingControlExcelCross = new CHierarkySettingControl();
            this.edscExcelCross = new CExportDefaultSettingControl();
            this.eceocExcelCross = new CExportCrossExcelOptionControl();
            this.cofccExcelCross = new CCrossOptionForCooperationControl();
            this.tpExcelList = new System.Windows.Forms.TabPage();
            this.pnlExcelList = new System.Windows.Forms.Panel();
            this.edscExcelList = new CExportDefaultSettingControl();
            this.lofccExcelList = new CListOptionForCooperationControl();
            this.eleocExcelList = new CExportListExcelOptionControl();
            this.tpText = new System.Windows.Forms.TabPage();
            this.tcText = new System.Windows.Forms.TabControl();
            this.tpTextCross = new System.Windows.Forms.TabPage();
            this.pnlTextCross = new System.Windows.Forms.Panel();
            this.edscTextCross = new CExportDefaultSettingControl();
            this.cofccTextCross = new CCrossOptionForCooperationControl();
            this.ectocTextCross = new CExportCrossTextOptionControl();
            this.tpTextList = new System.Windows.Forms.TabPage();
            this.pnlTextList = new System.Windows.Forms.Panel();
            this.edscTextList = new CExportDefaultSettingControl();
            this.lofccTextList = new CListOptionForCooperationControl();
            this.eltocTextList = new CExportListTextOptionControl();
            this.tpClipboard = new System.Windows.Forms.TabPage();
            this.tcClipboard = new System.Windows.Forms.TabControl();
            this.tpClipboardCross = new System.Windows.Forms.TabPage();
            this.pnlClipboardCross = new System.Windows.Forms.Panel();
            this.edscClipboardCross = new CExportDefaultSettingControl();
            this.cofccClipboardCross = new CCrossOptionForCooperationControl();
            this.ectocClipboardCross = new CExportCrossClipboardOptionControl();
            this.tpClipboardList = new System.Windows.Forms.TabPage();
            this.pnlClipboardList = new System.Windows.Forms.Panel();
            this.edscClipboardList = new CExportDefaultSettingControl();
            this.lofccClipboardList = new CListOptionForCooperationControl();
            this.eltocClipboardList = new CExportListClipboardOptionControl();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tcPDF = new System.Windows.Forms.TabPage();
            this.edscPdf = new CExportDefaultSettingControl();
            this.epocPDF = new CExportPdfOptionControl();
            this.tpHtml.SuspendLayout();
            this.tcHtml.SuspendLayout();
            this.tpHtmlCross.SuspendLayout();
            this.pnlHtmlCross.SuspendLayout();
            this.tpHtmlList.SuspendLayout();
            this.pnlHtmlList.SuspendLayout();
            this.tpExcel.SuspendLayout();
            this.tcExcel.SuspendLayout();
            this.tpExcelCross.SuspendLayout();
            this.pnlExcelCross.SuspendLayout();
            this.tpExcelList.SuspendLayout();
            this.pnlExcelList.SuspendLayout();
            this.tpText.SuspendLayout();
            this.tcText.SuspendLayout();
            this.tpTextCross.SuspendLayout();
            this.pnlTextCross.SuspendLayout();
            this.tpTextList.SuspendLayout();
            this.pnlTextList.SuspendLayout();
            this.tpClipboard.SuspendLayout();
            this.tcClipboard.SuspendLayout();
            this.tpClipboardCross.SuspendLayout();
            this.pnlClipboardCross.SuspendLayout();
            this.tpClipboardList.SuspendLayout();
            this.pnlClipboardList.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tcPDF.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(396, 537);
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
            this.btnCancel.Location = new System.Drawing.Point(488, 538);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cSelOption1
            // 
            this.cSelOption1.AutoSize = true;
            this.cSelOption1.Location = new System.Drawing.Point(3, 12);
            this.cSelOption1.Name = "cSelOption1";
            this.cSelOption1.Size = new System.Drawing.Size(62, 16);
            this.cSelOption1.TabIndex = 0;
            this.cSelOption1.TabStop = true;
            this.cSelOption1.Text = "Option1";
            this.cSelOption1.Value = 1;
            // 
            // cSelOption2
            // 
            this.cSelOption2.AutoSize = true;
            this.cSelOption2.Location = new System.Drawing.Point(3, 31);
            this.cSelOption2.Name = "cSelOption2";
            this.cSelOption2.Size = new System.Drawing.Size(62, 16);
            this.cSelOption2.TabIndex = 1;
            this.cSelOption2.Text = "Option2";
            this.cSelOption2.Value = 2;
            // 
            // tpHtml
            // 
            this.tpHtml.Controls.Add(this.tcHtml);
            this.tpHtml.Location = new System.Drawing.Point(4, 24);
            this.tpHtml.Name = "tpHtml";
            this.tpHtml.Padding = new System.Windows.Forms.Padding(3);
            this.tpHtml.Size = new System.Drawing.Size(557, 492);
            this.tpHtml.TabIndex = 3;
            this.tpHtml.Text = "HTMLファイル";
            this.tpHtml.UseVisualStyleBackColor = true;
            // 
            // tcHtml
            // 
            this.tcHtml.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcHtml.Controls.Add(this.tpHtmlCross);
            this.tcHtml.Controls.Add(this.tpHtmlList);
            this.tcHtml.Location = new System.Drawing.Point(6, 6);
            this.tcHtml.Name = "tcHtml";
            this.tcHtml.SelectedIndex = 0;
            this.tcHtml.Size = new System.Drawing.Size(548, 483);
            this.tcHtml.TabIndex = 0;
            // 
            // tpHtmlCross
            // 
            this.tpHtmlCross.Controls.Add(this.pnlHtmlCross);
            this.tpHtmlCross.Location = new System.Drawing.Point(4, 24);
            this.tpHtmlCross.Name = "tpHtmlCross";
            this.tpHtmlCross.Padding = new System.Windows.Forms.Padding(3);
            this.tpHtmlCross.Size = new System.Drawing.Size(540, 455);
            this.tpHtmlCross.TabIndex = 0;
            this.tpHtmlCross.Text = "tabPage5";
            this.tpHtmlCross.UseVisualStyleBackColor = true;
            // 
            // pnlHtmlCross
            // 
            this.pnlHtmlCross.Controls.Add(this.edscHtmlCross);
            this.pnlHtmlCross.Controls.Add(this.echocHtmlCross);
            this.pnlHtmlCross.Controls.Add(this.cofccHtmlCross);
            this.pnlHtmlCross.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHtmlCross.Location = new System.Drawing.Point(3, 3);
            this.pnlHtmlCross.Name = "pnlHtmlCross";
            this.pnlHtmlCross.Size = new System.Drawing.Size(534, 449);
            this.pnlHtmlCross.TabIndex = 0;
            // 
            // edscHtmlCross
            // 
            this.edscHtmlCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            this.edscHtmlCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.edscHtmlCross.Location = new System.Drawing.Point(10, 130);
            this.edscHtmlCross.Name = "edscHtmlCross";
            this.edscHtmlCross.Size = new System.Drawing.Size(324, 70);
            this.edscHtmlCross.TabIndex = 1;
            // 
            // echocHtmlCross
            // 
            this.echocHtmlCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.echocHtmlCross.Location = new System.Drawing.Point(10, 10);
            this.echocHtmlCross.Name = "echocHtmlCross";
            this.echocHtmlCross.Size = new System.Drawing.Size(322, 117);
            this.echocHtmlCross.TabIndex = 0;
            // 
            // cofccHtmlCross
            // 
            this.cofccHtmlCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cofccHtmlCross.Location = new System.Drawing.Point(340, 10);
            this.cofccHtmlCross.Name = "cofccHtmlCross";
            this.cofccHtmlCross.Size = new System.Drawing.Size(190, 156);
            this.cofccHtmlCross.TabIndex = 2;
            // 
            // tpHtmlList
            // 
            this.tpHtmlList.Controls.Add(this.pnlHtmlList);
            this.tpHtmlList.Location = new System.Drawing.Point(4, 22);
            this.tpHtmlList.Name = "tpHtmlList";
            this.tpHtmlList.Padding = new System.Windows.Forms.Padding(3);
            this.tpHtmlList.Size = new System.Drawing.Size(172, 25);
            this.tpHtmlList.TabIndex = 1;
            this.tpHtmlList.Text = "tabPage6";
            this.tpHtmlList.UseVisualStyleBackColor = true;
            // 
            // pnlHtmlList
            // 
            this.pnlHtmlList.Controls.Add(this.edscHtmlList);
            this.pnlHtmlList.Controls.Add(this.lofccHtmlList);
            this.pnlHtmlList.Controls.Add(this.elhocHtmlList);
            this.pnlHtmlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHtmlList.Location = new System.Drawing.Point(3, 3);
            this.pnlHtmlList.Name = "pnlHtmlList";
            this.pnlHtmlList.Size = new System.Drawing.Size(166, 19);
            this.pnlHtmlList.TabIndex = 0;
            // 
            // edscHtmlList
            // 
            this.edscHtmlList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            this.edscHtmlList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.edscHtmlList.Location = new System.Drawing.Point(10, 150);
            this.edscHtmlList.Name = "edscHtmlList";
            this.edscHtmlList.Size = new System.Drawing.Size(324, 70);
            this.edscHtmlList.TabIndex = 1;
            // 
            // lofccHtmlList
            // 
            this.lofccHtmlList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lofccHtmlList.Location = new System.Drawing.Point(340, 10);
            this.lofccHtmlList.Name = "lofccHtmlList";
            this.lofccHtmlList.Size = new System.Drawing.Size(190, 134);
            this.lofccHtmlList.TabIndex = 2;
            // 
            // elhocHtmlList
            // 
            this.elhocHtmlList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.elhocHtmlList.Location = new System.Drawing.Point(10, 10);
            this.elhocHtmlList.Name = "elhocHtmlList";
            this.elhocHtmlList.Size = new System.Drawing.Size(322, 138);
            this.elhocHtmlList.TabIndex = 0;
            // 
            // tpExcel
            // 
            this.tpExcel.Controls.Add(this.tcExcel);
            this.tpExcel.Location = new System.Drawing.Point(4, 24);
            this.tpExcel.Name = "tpExcel";
            this.tpExcel.Padding = new System.Windows.Forms.Padding(3);
            this.tpExcel.Size = new System.Drawing.Size(557, 492);
            this.tpExcel.TabIndex = 2;
            this.tpExcel.Text = "Excelファイル";
            this.tpExcel.UseVisualStyleBackColor = true;
            // 
            // tcExcel
            // 
            this.tcExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcExcel.Controls.Add(this.tpExcelCross);
            this.tcExcel.Controls.Add(this.tpExcelList);
            this.tcExcel.Location = new System.Drawing.Point(6, 6);
            this.tcExcel.Name = "tcExcel";
            this.tcExcel.SelectedIndex = 0;
            this.tcExcel.Size = new System.Drawing.Size(534, 480);
            this.tcExcel.TabIndex = 0;
            // 
            // tpExcelCross
            // 
            this.tpExcelCross.Controls.Add(this.pnlExcelCross);
            this.tpExcelCross.Location = new System.Drawing.Point(4, 24);
            this.tpExcelCross.Name = "tpExcelCross";
            this.tpExcelCross.Padding = new System.Windows.Forms.Padding(3);
            this.tpExcelCross.Size = new System.Drawing.Size(526, 452);
            this.tpExcelCross.TabIndex = 0;
            this.tpExcelCross.Text = "tabPage3";
            this.tpExcelCross.UseVisualStyleBackColor = true;
            // 
            // pnlExcelCross
            // 
            this.pnlExcelCross.Controls.Add(this.HierarkySettingControlExcelCross);
            this.pnlExcelCross.Controls.Add(this.edscExcelCross);
            this.pnlExcelCross.Controls.Add(this.eceocExcelCross);
            this.pnlExcelCross.Controls.Add(this.cofccExcelCross);
            this.pnlExcelCross.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExcelCross.Location = new System.Drawing.Point(3, 3);
            this.pnlExcelCross.Name = "pnlExcelCross";
            this.pnlExcelCross.Size = new System.Drawing.Size(520, 446);
            this.pnlExcelCross.TabIndex = 0;
            // 
            // HierarkySettingControlExcelCross
            // 
            this.HierarkySettingControlExcelCross.Col = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HierarkySettingControlExcelCross.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
            this.HierarkySettingControlExcelCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HierarkySettingControlExcelCross.Location = new System.Drawing.Point(10, 10);
            this.HierarkySettingControlExcelCross.MaximumCol = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.HierarkySettingControlExcelCross.MaximumRow = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.HierarkySettingControlExcelCross.MinimumCol = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HierarkySettingControlExcelCross.MinimumRow = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HierarkySettingControlExcelCross.Name = "HierarkySettingControlExcelCross";
            this.HierarkySettingControlExcelCross.Row = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HierarkySettingControlExcelCross.Size = new System.Drawing.Size(324, 70);
            this.HierarkySettingControlExcelCross.TabIndex = 0;
            // 
            // edscExcelCross
            // 
            this.edscExcelCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            this.edscExcelCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.edscExcelCross.Location = new System.Drawing.Point(10, 375);
            this.edscExcelCross.Name = "edscExcelCross";
            this.edscExcelCross.Size = new System.Drawing.Size(324, 70);
            this.edscExcelCross.TabIndex = 2;
            // 
            // eceocExcelCross
            // 
            this.eceocExcelCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.eceocExcelCross.Location = new System.Drawing.Point(10, 86);
            this.eceocExcelCross.Name = "eceocExcelCross";
            this.eceocExcelCross.Size = new System.Drawing.Size(325, 288);
            this.eceocExcelCross.TabIndex = 1;
            // 
            // cofccExcelCross
            // 
            this.cofccExcelCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cofccExcelCross.Location = new System.Drawing.Point(340, 10);
            this.cofccExcelCross.Name = "cofccExcelCross";
            this.cofccExcelCross.Size = new System.Drawing.Size(177, 156);
            this.cofccExcelCross.TabIndex = 3;
            // 
            // tpExcelList
            // 
            this.tpExcelList.Controls.Add(this.pnlExcelList);
            this.tpExcelList.Location = new System.Drawing.Point(4, 22);
            this.tpExcelList.Name = "tpExcelList";
            this.tpExcelList.Padding = new System.Windows.Forms.Padding(3);
            this.tpExcelList.Size = new System.Drawing.Size(172, 36);
            this.tpExcelList.TabIndex = 1;
            this.tpExcelList.Text = "tabPage4";
            this.tpExcelList.UseVisualStyleBackColor = true;
            // 
            // pnlExcelList
            // 
            this.pnlExcelList.Controls.Add(this.edscExcelList);
            this.pnlExcelList.Controls.Add(this.lofccExcelList);
            this.pnlExcelList.Controls.Add(this.eleocExcelList);
            this.pnlExcelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExcelList.Location = new System.Drawing.Point(3, 3);
            this.pnlExcelList.Name = "pnlExcelList";
            this.pnlExcelList.Size = new System.Drawing.Size(166, 30);
            this.pnlExcelList.TabIndex = 0;
            // 
            // edscExcelList
            // 
            this.edscExcelList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            this.edscExcelList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.edscExcelList.Location = new System.Drawing.Point(10, 279);
            this.edscExcelList.Name = "edscExcelList";
            this.edscExcelList.Size = new System.Drawing.Size(324, 70);
            this.edscExcelList.TabIndex = 1;
            // 
            // lofccExcelList
            // 
            this.lofccExcelList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lofccExcelList.Location = new System.Drawing.Point(340, 10);
            this.lofccExcelList.Name = "lofccExcelList";
            this.lofccExcelList.Size = new System.Drawing.Size(190, 134);
            this.lofccExcelList.TabIndex = 2;
            // 
            // eleocExcelList
            // 
            this.eleocExcelList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.eleocExcelList.Location = new System.Drawing.Point(10, 10);
            this.eleocExcelList.Name = "eleocExcelList";
            this.eleocExcelList.Size = new System.Drawing.Size(325, 270);
            this.eleocExcelList.TabIndex = 0;
            // 
            // tpText
            // 
            this.tpText.Controls.Add(this.tcText);
            this.tpText.Location = new System.Drawing.Point(4, 24);
            this.tpText.Name = "tpText";
            this.tpText.Padding = new System.Windows.Forms.Padding(3);
            this.tpText.Size = new System.Drawing.Size(557, 492);
            this.tpText.TabIndex = 1;
            this.tpText.Text = "テキストファイル";
            this.tpText.UseVisualStyleBackColor = true;
            // 
            // tcText
            // 
            this.tcText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcText.Controls.Add(this.tpTextCross);
            this.tcText.Controls.Add(this.tpTextList);
            this.tcText.Location = new System.Drawing.Point(6, 6);
            this.tcText.Name = "tcText";
            this.tcText.SelectedIndex = 0;
            this.tcText.Size = new System.Drawing.Size(545, 480);
            this.tcText.TabIndex = 0;
            // 
            // tpTextCross
            // 
            this.tpTextCross.Controls.Add(this.pnlTextCross);
            this.tpTextCross.Location = new System.Drawing.Point(4, 24);
            this.tpTextCross.Name = "tpTextCross";
            this.tpTextCross.Padding = new System.Windows.Forms.Padding(3);
            this.tpTextCross.Size = new System.Drawing.Size(537, 452);
            this.tpTextCross.TabIndex = 0;
            this.tpTextCross.Text = "tabPage1";
            this.tpTextCross.UseVisualStyleBackColor = true;
            // 
            // pnlTextCross
            // 
            this.pnlTextCross.Controls.Add(this.edscTextCross);
            this.pnlTextCross.Controls.Add(this.cofccTextCross);
            this.pnlTextCross.Controls.Add(this.ectocTextCross);
            this.pnlTextCross.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTextCross.Location = new System.Drawing.Point(3, 3);
            this.pnlTextCross.Name = "pnlTextCross";
            this.pnlTextCross.Size = new System.Drawing.Size(531, 446);
            this.pnlTextCross.TabIndex = 0;
            // 
            // edscTextCross
            // 
            this.edscTextCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            this.edscTextCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.edscTextCross.Location = new System.Drawing.Point(10, 224);
            this.edscTextCross.Name = "edscTextCross";
            this.edscTextCross.Size = new System.Drawing.Size(324, 70);
            this.edscTextCross.TabIndex = 1;
            // 
            // cofccTextCross
            // 
            this.cofccTextCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cofccTextCross.Location = new System.Drawing.Point(340, 10);
            this.cofccTextCross.Name = "cofccTextCross";
            this.cofccTextCross.Size = new System.Drawing.Size(190, 156);
            this.cofccTextCross.TabIndex = 2;
            // 
            // ectocTextCross
            // 
            this.ectocTextCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ectocTextCross.Location = new System.Drawing.Point(10, 10);
            this.ectocTextCross.Name = "ectocTextCross";
            this.ectocTextCross.Size = new System.Drawing.Size(322, 221);
            this.ectocTextCross.TabIndex = 0;
            // 
            // tpTextList
            // 
            this.tpTextList.Controls.Add(this.pnlTextList);
            this.tpTextList.Location = new System.Drawing.Point(4, 24);
            this.tpTextList.Name = "tpTextList";
            this.tpTextList.Padding = new System.Windows.Forms.Padding(3);
            this.tpTextList.Size = new System.Drawing.Size(537, 452);
            this.tpTextList.TabIndex = 1;
            this.tpTextList.Text = "tabPage2";
            this.tpTextList.UseVisualStyleBackColor = true;
            // 
            // pnlTextList
            // 
            this.pnlTextList.Controls.Add(this.edscTextList);
            this.pnlTextList.Controls.Add(this.lofccTextList);
            this.pnlTextList.Controls.Add(this.eltocTextList);
            this.pnlTextList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTextList.Location = new System.Drawing.Point(3, 3);
            this.pnlTextList.Name = "pnlTextList";
            this.pnlTextList.Size = new System.Drawing.Size(531, 446);
            this.pnlTextList.TabIndex = 0;
            // 
            // edscTextList
            // 
            this.edscTextList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            this.edscTextList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.edscTextList.Location = new System.Drawing.Point(10, 151);
            this.edscTextList.Name = "edscTextList";
            this.edscTextList.Size = new System.Drawing.Size(324, 70);
            this.edscTextList.TabIndex = 1;
            // 
            // lofccTextList
            // 
            this.lofccTextList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lofccTextList.Location = new System.Drawing.Point(340, 10);
            this.lofccTextList.Name = "lofccTextList";
            this.lofccTextList.Size = new System.Drawing.Size(190, 134);
            this.lofccTextList.TabIndex = 2;
            // 
            // eltocTextList
            // 
            this.eltocTextList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.eltocTextList.Location = new System.Drawing.Point(10, 10);
            this.eltocTextList.Name = "eltocTextList";
            this.eltocTextList.Size = new System.Drawing.Size(328, 135);
            this.eltocTextList.TabIndex = 0;
            // 
            // tpClipboard
            // 
            this.tpClipboard.Controls.Add(this.tcClipboard);
            this.tpClipboard.Location = new System.Drawing.Point(4, 24);
            this.tpClipboard.Name = "tpClipboard";
            this.tpClipboard.Padding = new System.Windows.Forms.Padding(3);
            this.tpClipboard.Size = new System.Drawing.Size(557, 492);
            this.tpClipboard.TabIndex = 0;
            this.tpClipboard.Text = "クリップボード";
            this.tpClipboard.UseVisualStyleBackColor = true;
            // 
            // tcClipboard
            // 
            this.tcClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcClipboard.Controls.Add(this.tpClipboardCross);
            this.tcClipboard.Controls.Add(this.tpClipboardList);
            this.tcClipboard.Location = new System.Drawing.Point(6, 6);
            this.tcClipboard.Name = "tcClipboard";
            this.tcClipboard.SelectedIndex = 0;
            this.tcClipboard.Size = new System.Drawing.Size(545, 476);
            this.tcClipboard.TabIndex = 2;
            // 
            // tpClipboardCross
            // 
            this.tpClipboardCross.Controls.Add(this.pnlClipboardCross);
            this.tpClipboardCross.Location = new System.Drawing.Point(4, 24);
            this.tpClipboardCross.Name = "tpClipboardCross";
            this.tpClipboardCross.Padding = new System.Windows.Forms.Padding(3);
            this.tpClipboardCross.Size = new System.Drawing.Size(537, 448);
            this.tpClipboardCross.TabIndex = 0;
            this.tpClipboardCross.Text = "tabPage1";
            this.tpClipboardCross.UseVisualStyleBackColor = true;
            // 
            // pnlClipboardCross
            // 
            this.pnlClipboardCross.Controls.Add(this.edscClipboardCross);
            this.pnlClipboardCross.Controls.Add(this.cofccClipboardCross);
            this.pnlClipboardCross.Controls.Add(this.ectocClipboardCross);
            this.pnlClipboardCross.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClipboardCross.Location = new System.Drawing.Point(3, 3);
            this.pnlClipboardCross.Name = "pnlClipboardCross";
            this.pnlClipboardCross.Size = new System.Drawing.Size(531, 442);
            this.pnlClipboardCross.TabIndex = 0;
            // 
            // edscClipboardCross
            // 
            this.edscClipboardCross.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            this.edscClipboardCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.edscClipboardCross.Location = new System.Drawing.Point(10, 224);
            this.edscClipboardCross.Name = "edscClipboardCross";
            this.edscClipboardCross.Size = new System.Drawing.Size(324, 70);
            this.edscClipboardCross.TabIndex = 1;
            // 
            // cofccClipboardCross
            // 
            this.cofccClipboardCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cofccClipboardCross.Location = new System.Drawing.Point(340, 10);
            this.cofccClipboardCross.Name = "cofccClipboardCross";
            this.cofccClipboardCross.Size = new System.Drawing.Size(190, 156);
            this.cofccClipboardCross.TabIndex = 2;
            // 
            // ectocClipboardCross
            // 
            this.ectocClipboardCross.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ectocClipboardCross.Location = new System.Drawing.Point(10, 10);
            this.ectocClipboardCross.Name = "ectocClipboardCross";
            this.ectocClipboardCross.Size = new System.Drawing.Size(322, 221);
            this.ectocClipboardCross.TabIndex = 0;
            // 
            // tpClipboardList
            // 
            this.tpClipboardList.Controls.Add(this.pnlClipboardList);
            this.tpClipboardList.Location = new System.Drawing.Point(4, 24);
            this.tpClipboardList.Name = "tpClipboardList";
            this.tpClipboardList.Padding = new System.Windows.Forms.Padding(3);
            this.tpClipboardList.Size = new System.Drawing.Size(537, 448);
            this.tpClipboardList.TabIndex = 1;
            this.tpClipboardList.Text = "tabPage2";
            this.tpClipboardList.UseVisualStyleBackColor = true;
            // 
            // pnlClipboardList
            // 
            this.pnlClipboardList.Controls.Add(this.edscClipboardList);
            this.pnlClipboardList.Controls.Add(this.lofccClipboardList);
            this.pnlClipboardList.Controls.Add(this.eltocClipboardList);
            this.pnlClipboardList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClipboardList.Location = new System.Drawing.Point(3, 3);
            this.pnlClipboardList.Name = "pnlClipboardList";
            this.pnlClipboardList.Size = new System.Drawing.Size(531, 442);
            this.pnlClipboardList.TabIndex = 0;
            // 
            // edscClipboardList
            // 
            this.edscClipboardList.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            this.edscClipboardList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.edscClipboardList.Location = new System.Drawing.Point(10, 151);
            this.edscClipboardList.Name = "edscClipboardList";
            this.edscClipboardList.Size = new System.Drawing.Size(324, 70);
            this.edscClipboardList.TabIndex = 1;
            // 
            // lofccClipboardList
            // 
            this.lofccClipboardList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lofccClipboardList.Location = new System.Drawing.Point(340, 10);
            this.lofccClipboardList.Name = "lofccClipboardList";
            this.lofccClipboardList.Size = new System.Drawing.Size(190, 134);
            this.lofccClipboardList.TabIndex = 2;
            // 
            // eltocClipboardList
            // 
            this.eltocClipboardList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.eltocClipboardList.Location = new System.Drawing.Point(10, 10);
            this.eltocClipboardList.Name = "eltocClipboardList";
            this.eltocClipboardList.Size = new System.Drawing.Size(328, 135);
            this.eltocClipboardList.TabIndex = 0;
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpClipboard);
            this.tcMain.Controls.Add(this.tcPDF);
            this.tcMain.Controls.Add(this.tpText);
            this.tcMain.Controls.Add(this.tpExcel);
            this.tcMain.Controls.Add(this.tpHtml);
            this.tcMain.Location = new System.Drawing.Point(10, 10);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(565, 520);
            this.tcMain.TabIndex = 0;
            // 
            // tcPDF
            // 
            this.tcPDF.Controls.Add(this.edscPdf);
            this.tcPDF.Controls.Add(this.epocPDF);
            this.tcPDF.Location = new System.Drawing.Point(4, 24);
            this.tcPDF.Name = "tcPDF";
            this.tcPDF.Padding = new System.Windows.Forms.Padding(3);
            this.tcPDF.Size = new System.Drawing.Size(557, 492);
            this.tcPDF.TabIndex = 4;
            this.tcPDF.Text = "PDFファイル";
            this.tcPDF.UseVisualStyleBackColor = true;
            // 
            // edscPdf
            // 
            this.edscPdf.ExportSaveUserSetting = SCOutputCommon.EExportSaveUserSetting.SAVE;
            this.edscPdf.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.edscPdf.Location = new System.Drawing.Point(14, 392);
            this.edscPdf.Name = "edscPdf";
            this.edscPdf.Size = new System.Drawing.Size(324, 70);
            this.edscPdf.TabIndex = 2;
            // 
            // epocPDF
            // 
            this.epocPDF.Creator = "";
            this.epocPDF.EncryptionKind = CExportPdfOptionControl.EEncryptionKind.DEFAULT;
            this.epocPDF.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.epocPDF.IsClipboard = false;
            this.epocPDF.IsEdit = false;
            this.epocPDF.IsPrint = false;
            this.epocPDF.IsPrintHigh = false;
            this.epocPDF.IsPrintLow = false;
            this.epocPDF.IsSecurity = false;
            this.epocPDF.Keyword = "";
            this.epocPDF.Location = new System.Drawing.Point(10, 10);
            this.epocPDF.Name = "epocPDF";
            this.epocPDF.PaperSize = CExportPdfOptionControl.EPaperSize.A4;
            this.epocPDF.PasswordOwner = "";
            this.epocPDF.PasswordUser = "";
            this.epocPDF.Producer = "";
            this.epocPDF.Size = new System.Drawing.Size(399, 376);
            this.epocPDF.Subject = "";
            this.epocPDF.TabIndex = 0;
            this.epocPDF.Title = "";
            // 
            // CExportOptionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(583, 572);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CExportOptionDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ出力オプション";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CExportOptionDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CExportOptionDlg_Load);
            this.tpHtml.ResumeLayout(false);
            this.tcHtml.ResumeLayout(false);
            this.tpHtmlCross.ResumeLayout(false);
            this.pnlHtmlCross.ResumeLayout(false);
            this.tpHtmlList.ResumeLayout(false);
            this.pnlHtmlList.ResumeLayout(false);
            this.tpExcel.ResumeLayout(false);
            this.tcExcel.ResumeLayout(false);
            this.tpExcelCross.ResumeLayout(false);
            this.pnlExcelCross.ResumeLayout(false);
            this.tpExcelList.ResumeLayout(false);
            this.pnlExcelList.ResumeLayout(false);
            this.tpText.ResumeLayout(false);
            this.tcText.ResumeLayout(false);
            this.tpTextCross.ResumeLayout(false);
            this.pnlTextCross.ResumeLayout(false);
            this.tpTextList.ResumeLayout(false);
            this.pnlTextList.ResumeLayout(false);
            this.tpClipboard.ResumeLayout(false);
            this.tcClipboard.ResumeLayout(false);
            this.tpClipboardCross.ResumeLayout(false);
            this.pnlClipboardCross.ResumeLayout(false);
            this.tpClipboardList.ResumeLayout(false);
            this.pnlClipboardList.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tcPDF.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
