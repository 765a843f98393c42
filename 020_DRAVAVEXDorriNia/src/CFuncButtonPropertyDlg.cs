/*
 * Edits a function-button record (CFuncButtonInfo) in a modal property dialog built on
 * CPropertyDlg. The caller must set FuncButtonInfo before the form loads, because the Load handler
 * reads the name, comment and four toolbar-setting strings from it without a null check. On load,
 * any empty toolbar setting is filled with a fixed default, and each screen's setting is
 * registered in the shared static state of BravoNorBarSettingDataClass. The settings button opens
 * BravoNorBarSettingDlg and copies its per-screen strings back into the record. OK copies the text
 * boxes into the record, runs CheckValues and then creates or updates the job according to Mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class CFuncButtonPropertyDlg : CPropertyDlg
    {
        private CFuncButtonInfo m_FuncButtonInfo;
        public CFuncButtonInfo FuncButtonInfo
        {
            get
            {
                return m_FuncButtonInfo;
            }
            set
            {
                // 継承元用に登録
                if (value != null)
                {
                    // The same object is handed to the base dialog as JobInfo. A null value clears
                    // only the local field and leaves the base's earlier JobInfo in place.
                    JobInfo = value;
                }
                m_FuncButtonInfo = value;
            }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="eMode">プロパティダイアログの動作モード</param>
        /// <param name="strCaption">プロパティダイアログのブロック名</param>
        /// <param name="LogClient">ログ管理クライアント</param>
        public CFuncButtonPropertyDlg(EJobPropertyMode eMode, string strCaption, CLogClient LogClient) : base(eMode, strCaption, LogClient)
        {
            InitializeComponent();
            // Mode decides in btnOK_Click whether the record is created or updated.
            Mode = eMode;
            this.LogClient = LogClient;
        }

        /// <summary>
        /// 下記イベントハンドラです。
        /// ・ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CGroupPropertyDlg_Load(object sender, EventArgs e)
        {
            this.Text = Caption;
            labelJobName.Text = "機能ボタン名：";
            // m_FuncButtonInfo must already be set at this point; a null record throws here.
            textboxJobName.Text = m_FuncButtonInfo.Name;
            textboxComment.Text = m_FuncButtonInfo.Comment;
            // The inherited property grid and execute button are hidden, because this dialog edits
            // only the name, the comment and the toolbar settings.
            PropertyGrid.Visible = false;
            btnExecute.Visible = false;

            btnToolBar.Text = "設定...";

            //リサイズしたときの座標Fix
            PropertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom
                        | AnchorStyles.Left | AnchorStyles.Right;
            // Right-aligns Cancel with the comment box and puts OK just to its left. For example,
            // with the box ending at 484, 75-pixel buttons and a 3-pixel right margin, Cancel
            // starts at 409 and OK at 331.
            btnCancel.Left = textboxComment.Right - btnCancel.Width;
            btnOK.Left = btnCancel.Left - btnOK.Width - Margin.Right;

            // ダイアログサイズ修正
            Height = Size.Height - toolStrip1.Height;

            this.SetUserData();

            // Runs during load, before the user can press the settings button. By then every empty
            // setting in the record has been filled, and each screen's string has been registered
            // with BravoNorBarSettingDataClass.
            this.SetDefaultFuncButtonData();
        }

        private void BtnToolButton_Click(object sender, EventArgs e)
        {
            // The settings dialog opens on the data-structure screen in server mode. The using
            // block disposes it whether or not the user confirms.
            using (BravoNorBarSettingDlg oSetDlg = new BravoNorBarSettingDlg(BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_DATA_STRUCT, BravoNorBarSettingDataClass.m_lstClientSettingBtnIndex, BravoNorBarSettingDataClass.EExecuteMode.EEXECUTE_MODE_SERVER))
            {
                oSetDlg.StartPosition = FormStartPosition.CenterParent;

                // Results are copied back only on OK; cancelling leaves all four settings in the
                // record unchanged.
                if (System.Windows.Forms.DialogResult.OK == oSetDlg.ShowDialog())
                {
                    // シート単位ループ
                    foreach (BravoNorBarSettingDataClass.ESelScreen SelScreen in Enum.GetValues(typeof(BravoNorBarSettingDataClass.ESelScreen)))
                    {
                        // Each screen value maps to one record property; a value with no case is
                        // ignored.
                        switch (SelScreen)
                        {
                            case BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_DATA_STRUCT:
                                m_FuncButtonInfo.ToolBarSetting_Struct = oSetDlg.GetSetFuncBtnString(SelScreen);
                                break;
                            case BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_BUTTON:
                                m_FuncButtonInfo.ToolBarSetting_Button = oSetDlg.GetSetFuncBtnString(SelScreen);
                                break;
                            case BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_CROSS:
                                m_FuncButtonInfo.ToolBarSetting_Cross = oSetDlg.GetSetFuncBtnString(SelScreen);
                                break;
                            case BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_LIST:
                                m_FuncButtonInfo.ToolBarSetting_List = oSetDlg.GetSetFuncBtnString(SelScreen);
                                break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 下記イベントハンドラです。
        /// ・ＯＫボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The record is updated before validation. If the check fails, the edited name and
            // comment stay on the shared object while the dialog remains open.
            m_FuncButtonInfo.FuncName = FuncName;
            m_FuncButtonInfo.Name = textboxJobName.Text;
            m_FuncButtonInfo.Comment = textboxComment.Text;

            if (!CheckValues())
            {
                // None stops the dialog from closing, so the user can correct the input.
                DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            // Any other mode saves nothing but still closes the dialog with OK.
            switch (Mode)
            {
                case EJobPropertyMode.JOB_PROPERTY_MODE_CREATE:
                    m_FuncButtonInfo.CreateJob();
                    break;
                case EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE:
                    m_FuncButtonInfo.UpdateJob();
                    break;
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// ヘルプボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFuncButtonPropertyDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            //ヘルプ表示
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Security_FuncBtnprop);
        }

        /// <summary>
        /// 入力チェックを行います。
        /// </summary>
        protected override bool CheckValues()
        {
            // Validation consists entirely of the base check; this class adds no rule of its own.
            if (!base.CheckValues())
            {
                return false;
            }

            return true;
        }

        private void SetUserData()
        {

        }

        private void chkbControlFuncButton_CheckedChanged(object sender, EventArgs e)
        {
            // The settings button can be used only while this checkbox is ticked.
            btnToolBar.Enabled = chkbControlFuncButton.Checked;
        }

        private void SetDefaultFuncButtonData()
        {
            // Icons are initialised once before the loop. SetDefaultIcon then runs for each screen
            // before that screen's index string is registered.
            BravoNorBarSettingDataClass.InitToolBarIcon();

            foreach (BravoNorBarSettingDataClass.ESelScreen SelScreen in Enum.GetValues(typeof(BravoNorBarSettingDataClass.ESelScreen)))
            {
                BravoNorBarSettingDataClass.SetDefaultIcon(SelScreen);

                // Every handled case assigns strIndex, so the empty initial value is never
                // registered.
                string strIndex = "";

                switch (SelScreen)
                {
                    case BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_DATA_STRUCT:
                        if (string.IsNullOrEmpty(m_FuncButtonInfo.ToolBarSetting_Struct))
                        {
                            // The chained assignment stores the default both on the record, so it
                            // is saved on OK, and in strIndex for registration below. A null or
                            // empty setting counts as missing.
                            m_FuncButtonInfo.ToolBarSetting_Struct = strIndex = "0,1,3,4,11 100,101,102,103,104,105,106 200,201 300   614,615  800,801,802";
                        }
                        else
                        {
                            strIndex = m_FuncButtonInfo.ToolBarSetting_Struct;
                        }
                        break;
                    case BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_BUTTON:
                        if (string.IsNullOrEmpty(m_FuncButtonInfo.ToolBarSetting_Button))
                        {
                            // Same fallback as the data-structure screen, using this screen's own
                            // default list.
                            m_FuncButtonInfo.ToolBarSetting_Button = strIndex = "0,2,3,4,11 100,107,108,109 202,203,204,205,206 301,302,303 400,401,402 500,501,502,503 600,601,602,603,604,613,614,615  800,801,802";
                        }
                        else
                        {
                            strIndex = m_FuncButtonInfo.ToolBarSetting_Button;
                        }
                        break;
                    case BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_CROSS:
                        if (string.IsNullOrEmpty(m_FuncButtonInfo.ToolBarSetting_Cross))
                        {
                            m_FuncButtonInfo.ToolBarSetting_Cross = strIndex = "0,2,3,4,12,5,6,7,8,9,10,11 100,110 207,208,209,210,211,212,219,205,206 302,303 403,400,404 500,501,502,503 605,606,607,608,609,610,611,612,617,616,613,614,615 700 800,801,802";
                        }
                        else
                        {
                            strIndex = m_FuncButtonInfo.ToolBarSetting_Cross;
                        }
                        break;
                    case BravoNorBarSettingDataClass.ESelScreen.ESEL_SCREEN_LIST:
                        if (string.IsNullOrEmpty(m_FuncButtonInfo.ToolBarSetting_List))
                        {
                            m_FuncButtonInfo.ToolBarSetting_List = strIndex = "0,2,3,4,12,5,6,7,8,9,10,11 100,110 207,213,208,214,215,218,212,219,205,206 303 403,400,404 500,501,502,503 605,606,607,608,609,610,611,613,614,615 700 800,801,802";
                        }
                        else
                        {
                            strIndex = m_FuncButtonInfo.ToolBarSetting_List;
                        }
                        break;
                    default:
                        // A screen value with no case skips registration entirely.
                        continue;
                }
                // 設定ファイルの情報を登録
                BravoNorBarSettingDataClass.SetFuncBtnIndex(SelScreen, strIndex);
            }
        }
    }
}
