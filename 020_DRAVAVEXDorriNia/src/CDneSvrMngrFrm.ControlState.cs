/*
 * Works out the state of the server manager form's tree, menus and toolbars from the shared
 * m_SvrDataMngr object. Its System options and admin flag decide which job kinds may be created
 * and which tree nodes are grayed. Its UserSettingInfo holds window geometry, splitter positions
 * and toolbar layout: GetUserSettingInfo writes that record from the controls and
 * SetUserSettingInfo reads it back. Tree node texts set by SetFuncNodeText are the source for the
 * menu labels in SetMenuJobText, so that call must come first. PrepareCreateNewJob moves the tree
 * selection to the right function before a new job is created.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Xml.Serialization;

using System.Drawing.Imaging;
using System.Drawing.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// DNEシステム管理画面フォームクラス
    /// </summary>
    public partial class CDneSvrMngrFrm : System.Windows.Forms.Form
    {
        #region メニューのEnableプロパティを取得
        /// <summary>
        /// Returns true only when JobInfo is non-null, the admin flag is set, and the System option
        /// for the job's FuncKind is on. For example, an administrator with FuncKind CSV gets
        /// Option_OutputCSV. A non-administrator always gets false, whatever the options say.
        /// </summary>
        private bool IsEnabledCreateJobFolder(CJobInfo JobInfo)
        {
            // Starts as false, so a null job, a non-admin user or a FuncKind with no case below
            // all give false.
            bool bolRet = false;

            if (JobInfo != null)
            {
                // 管理者の場合のみ可視可能とする
                if (IsAdministrator())
                {
                    // There is no default branch, so a FuncKind missing from this switch stays
                    // disabled. A new job kind needs a case here and matching entries in
                    // SetFuncNodeText, SetMenuJobText and EnabledRootNode.
                    switch (JobInfo.FuncKind)
                    {
                        case CJobInfo.EFuncKind.EXTRACT:
                            bolRet = m_SvrDataMngr.System.Option_Extract;
                            break;

                        case CJobInfo.EFuncKind.CLEANSING:
                            bolRet = m_SvrDataMngr.System.Option_Cleansing;
                            break;

                        case CJobInfo.EFuncKind.SUMMARY:
                            bolRet = m_SvrDataMngr.System.Option_Summary;
                            break;

                        case CJobInfo.EFuncKind.ETL:
                            bolRet = m_SvrDataMngr.System.Option_ETL;
                            break;

                        case CJobInfo.EFuncKind.APPEND:
                            bolRet = m_SvrDataMngr.System.Option_Append;
                            break;

                        case CJobInfo.EFuncKind.DATA_MATCHING:
                            bolRet = m_SvrDataMngr.System.Option_DataMatching;
                            break;

                        case CJobInfo.EFuncKind.FILE_APPEND:
                            bolRet = m_SvrDataMngr.System.Option_FileAppend;
                            break;

                        case CJobInfo.EFuncKind.DATANATURE:
                            bolRet = m_SvrDataMngr.System.Option_OutputDataNature;
                            break;

                        case CJobInfo.EFuncKind.EXCEL:
                            bolRet = m_SvrDataMngr.System.Option_OutputExcel;
                            break;

                        case CJobInfo.EFuncKind.CSV:
                            bolRet = m_SvrDataMngr.System.Option_OutputCSV;
                            break;

                        case CJobInfo.EFuncKind.PDF:
                            bolRet = m_SvrDataMngr.System.Option_OutputPDF;
                            break;

                        case CJobInfo.EFuncKind.HTML:
                            bolRet = m_SvrDataMngr.System.Option_OutputHTML;
                            break;

                        case CJobInfo.EFuncKind.WEBREPORT:
                            bolRet = m_SvrDataMngr.System.Option_OutputWebReport;
                            break;

                        case CJobInfo.EFuncKind.EXAPP:
                            bolRet = m_SvrDataMngr.System.Option_ExApp;
                            break;
                    }
                }
            }

            return bolRet;
        }
        #endregion

        #region メニューのVisibleプロパティを取得
        /// <summary>
        /// Returns nothing: it sets the ETL version menu's visibility and the check marks of its
        /// two sub-items straight from the Waha settings.
        /// </summary>
        private void IsEnabledETLVersion()
        {
            // When the menu is hidden, the check states of the sub-items are left as they were.
            StripMenuETLVersion.Visible = m_SvrDataMngr.Waha.IsWahaVersionMenuVisible();

            if (m_SvrDataMngr.Waha.IsWahaVersionMenuVisible() == true)
            {
                // Only V3 marks the 3.1 item; any other ExecuteVersion marks the 5.0 item. The
                // active item is set to Indeterminate and the other to Unchecked, so one item is
                // marked at a time.
                if (m_SvrDataMngr.System.WahaInfo.ExecuteVersion == CWahaWrapper.EExecuteVersion.V3)
                {
                    StripMenuETLVersion31.CheckState = CheckState.Indeterminate;
                    StripMenuETLVersion50.CheckState = CheckState.Unchecked;
                }
                else
                {
                    StripMenuETLVersion50.CheckState = CheckState.Indeterminate;
                    StripMenuETLVersion31.CheckState = CheckState.Unchecked;
                }
            }
        }
        #endregion

        #region コントロール表示関連
        #region ツリーノード名用関数
        /// <summary>
        /// ツリーノードを設定
        /// </summary>
        private void SetFuncNodeText()
        {
            // Nodes are looked up by key. The string indexer of TreeNodeCollection returns null
            // for a missing key, so every key used here except Root_AutoFilter must exist in the
            // designer tree, or setting Text throws NullReferenceException.
            treeView1.Nodes["Root_UI"].Nodes["Security"].Text = "セキュリティ設定";
            treeView1.Nodes["Root_UI"].Nodes["Security"].Nodes["Root_User"].Text = "ユーザー";
            treeView1.Nodes["Root_UI"].Nodes["Security"].Nodes["Root_Group"].Text = "グループ";
            treeView1.Nodes["Root_UI"].Nodes["Security"].Nodes["Root_FuncButton"].Text = "機能ボタン";
            treeView1.Nodes["Root_UI"].Nodes["Security"].Nodes["Root_Filter"].Text = "データフィルター";
            // Root_AutoFilter is the only child that may be absent, so it alone is null-checked
            // before its text is set.
            if (treeView1.Nodes["Root_UI"].Nodes["Security"].Nodes["Root_AutoFilter"] != null)
            {
                treeView1.Nodes["Root_UI"].Nodes["Security"].Nodes["Root_AutoFilter"].Text = "テーブルフィルター";
            }
            // The JobSetting child texts below are also read back by SetMenuJobText. Renaming a
            // node here therefore renames the matching menu item as well.
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Text = "ジョブ設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Extract"].Text = "データ抽出設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Cleansing"].Text = "データ加工設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Summary"].Text = "ファイル加工設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Append"].Text = "データ連結設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_DataMatching"].Text = "データ結合設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_FileAppend"].Text = "ファイル統合設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Etl"].Text = "ETL機能";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_DataNature"].Text = "オリジナルファイル出力設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Excel"].Text = "Excelファイル出力設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Csv"].Text = "CSVファイル出力設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Pdf"].Text = "PDFファイル出力設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Html"].Text = "HTMLファイル出力設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_WebReport"].Text = "Webレポート設定";
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_ExApp"].Text = "外部アプリケーション設定";
            // Scheduling is a direct child of Root_UI, not of JobSetting, and its text also
            // becomes the Scheduling menu caption.
            treeView1.Nodes["Root_UI"].Nodes["Scheduling"].Text = "スケジュール運用設定";
        }
        #endregion

        #region メニュー用関数
        /// <summary>
        /// メニューを設定
        /// </summary>
        private void SetMenuJobText()
        {
            // Each create-job menu item gets its tree node's text plus this suffix. For example,
            // the Root_Csv text "CSVファイル出力設定" becomes "CSVファイル出力設定...".
            string strEllipsis = "...";

            // The top-level Job and Scheduling menus copy the node text without the ellipsis. All
            // of these reads assume SetFuncNodeText has already run; otherwise they copy whatever
            // text the designer gave the nodes.
            ToolStripMenuJob.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Text;
            StripMenuCreateExtract.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Extract"].Text + strEllipsis;
            StripMenuCreateCleansing.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Cleansing"].Text + strEllipsis;
            StripMenuCreateSummary.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Summary"].Text + strEllipsis;
            StripMenuCreateDataMatching.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_DataMatching"].Text + strEllipsis;
            StripMenuCreateFileAppend.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_FileAppend"].Text + strEllipsis;
            StripMenuCreateAppend.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Append"].Text + strEllipsis;
            StripMenuCreateETL.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Etl"].Text + strEllipsis;
            StripMenuCreateDataNature.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_DataNature"].Text + strEllipsis;
            StripMenuCreateExcel.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Excel"].Text + strEllipsis;
            StripMenuCreateCsv.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Csv"].Text + strEllipsis;
            StripMenuCreatePdf.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Pdf"].Text + strEllipsis;
            StripMenuCreateHtml.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Html"].Text + strEllipsis;
            StripMenuCreateWebReport.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_WebReport"].Text + strEllipsis;
            StripMenuCreateExApp.Text = treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_ExApp"].Text + strEllipsis;
            ToolStripMenuScheduling.Text = treeView1.Nodes["Root_UI"].Nodes["Scheduling"].Text;
        }
        #endregion

        #region Rootノード用関数
        /// <summary>
        /// Rootノードの設定
        /// </summary>
        private void EnabledRootNode()
        {
            // Only the colour changes: a node whose option is off is drawn gray, but it is not
            // removed or made unselectable here.
            Color clrDisabled = Color.Gray;
            Color clrDefault = SystemColors.WindowText;

            // The whole Security group is coloured from one option. The JobSetting parent node
            // itself is not recoloured; only its children are.
            treeView1.Nodes["Root_UI"].Nodes["Security"].ForeColor = m_SvrDataMngr.System.Option_Security ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Extract"].ForeColor = m_SvrDataMngr.System.Option_Extract ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Cleansing"].ForeColor = m_SvrDataMngr.System.Option_Cleansing ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Summary"].ForeColor = m_SvrDataMngr.System.Option_Summary ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_DataMatching"].ForeColor = m_SvrDataMngr.System.Option_DataMatching ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_FileAppend"].ForeColor = m_SvrDataMngr.System.Option_FileAppend ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Append"].ForeColor = m_SvrDataMngr.System.Option_Append ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Etl"].ForeColor = m_SvrDataMngr.System.Option_ETL ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_DataNature"].ForeColor = m_SvrDataMngr.System.Option_OutputDataNature ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Excel"].ForeColor = m_SvrDataMngr.System.Option_OutputExcel ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Csv"].ForeColor = m_SvrDataMngr.System.Option_OutputCSV ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Pdf"].ForeColor = m_SvrDataMngr.System.Option_OutputPDF ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Html"].ForeColor = m_SvrDataMngr.System.Option_OutputHTML ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_WebReport"].ForeColor = m_SvrDataMngr.System.Option_OutputWebReport ? clrDefault : clrDisabled;
            treeView1.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_ExApp"].ForeColor = m_SvrDataMngr.System.Option_ExApp ? clrDefault : clrDisabled;
            // Scheduling is coloured from its own option, separate from the job kinds above.
            treeView1.Nodes["Root_UI"].Nodes["Scheduling"].ForeColor = m_SvrDataMngr.System.Option_Scheduling ? clrDefault : clrDisabled;
        }
        #endregion
        #endregion

        #region フォームの位置とサイズを保存
        /// <summary>
        /// フォームの位置とサイズを保存
        /// </summary>
        private void GetUserSettingInfo()
        {
            // JasminReport の VS2010 対応版にすると Minimized と Maximized をサイズの初期値にする症状がある
            // そのため、正規状態の場合だけ Size と Location を取得する
            if (WindowState == FormWindowState.Normal)
            {
                // When the window is minimized or maximized, Location and Size are not
                // overwritten, so the last values saved in the normal state are kept.
                m_SvrDataMngr.UserSettingInfo.Location = this.Location;
                m_SvrDataMngr.UserSettingInfo.Size = this.Size;
            }
            // Splitter distances and the toolbar-group toggles are saved in every window state,
            // unlike the size and position above.
            m_SvrDataMngr.UserSettingInfo.SplitterDistance = splitContainerMain.SplitterDistance;
            m_SvrDataMngr.UserSettingInfo.SplitterDistance_RightPane = splitContainerRightPane.SplitterDistance;
            m_SvrDataMngr.UserSettingInfo.IsFileBtnGroup = FuncButtonMenuItemFile.Checked;
            m_SvrDataMngr.UserSettingInfo.IsSecurityBtnGroup = FuncButtonMenuItemSecurity.Checked;
            m_SvrDataMngr.UserSettingInfo.IsJobBtnGroup = FuncButtonMenuItemJob.Checked;
            m_SvrDataMngr.UserSettingInfo.IsSchedulingBtnGroup = FuncButtonMenuItemScheduling.Checked;
            m_SvrDataMngr.UserSettingInfo.IsExecuteBtnGroup = FuncButtonMenuItemExecute.Checked;
            m_SvrDataMngr.UserSettingInfo.IsEditBtnGroup = FuncButtonMenuItemEdit.Checked;
            m_SvrDataMngr.UserSettingInfo.IsDisplayBtnGroup = FuncButtonMenuItemDisplay.Checked;
            m_SvrDataMngr.UserSettingInfo.IsToolBtnGroup = FuncButtonMenuItemTool.Checked;
            m_SvrDataMngr.UserSettingInfo.IsHelpBtnGroup = FuncButtonMenuItemHelp.Checked;
            m_SvrDataMngr.UserSettingInfo.IsShowBtnName = FuncButtonMenuItemShowBtnName.Checked;
            m_SvrDataMngr.UserSettingInfo.IsFixedToolBar = FuncButtonMenuItemFixedToolBar.Checked;

            // A hidden group's position is stored as Point.Empty. SetUserSettingInfo also sets
            // hidden strips to Point.Empty and leaves them off the panel.
            if (m_SvrDataMngr.UserSettingInfo.IsFileBtnGroup)
            {
                m_SvrDataMngr.UserSettingInfo.Location_FileBtnGroup = toolStripFile.Location;
            }
            else
            {
                m_SvrDataMngr.UserSettingInfo.Location_FileBtnGroup = Point.Empty;
            }
            if (m_SvrDataMngr.UserSettingInfo.IsSecurityBtnGroup)
            {
                m_SvrDataMngr.UserSettingInfo.Location_SecurityBtnGroup = toolStripSecurity.Location;
            }
            else
            {
                m_SvrDataMngr.UserSettingInfo.Location_SecurityBtnGroup = Point.Empty;
            }
            if (m_SvrDataMngr.UserSettingInfo.IsJobBtnGroup)
            {
                m_SvrDataMngr.UserSettingInfo.Location_JobBtnGroup = toolStripJob.Location;
            }
            else
            {
                m_SvrDataMngr.UserSettingInfo.Location_JobBtnGroup = Point.Empty;
            }
            if (m_SvrDataMngr.UserSettingInfo.IsSchedulingBtnGroup)
            {
                m_SvrDataMngr.UserSettingInfo.Location_SchedulingBtnGroup = toolStripScheduling.Location;
            }
            else
            {
                m_SvrDataMngr.UserSettingInfo.Location_SchedulingBtnGroup = Point.Empty;
            }
            if (m_SvrDataMngr.UserSettingInfo.IsExecuteBtnGroup)
            {
                m_SvrDataMngr.UserSettingInfo.Location_ExecuteBtnGroup = toolStripExecute.Location;
            }
            else
            {
                m_SvrDataMngr.UserSettingInfo.Location_ExecuteBtnGroup = Point.Empty;
            }
            if (m_SvrDataMngr.UserSettingInfo.IsEditBtnGroup)
            {
                m_SvrDataMngr.UserSettingInfo.Location_EditBtnGroup = toolStripEdit.Location;
            }
            else
            {
                m_SvrDataMngr.UserSettingInfo.Location_EditBtnGroup = Point.Empty;
            }
            if (m_SvrDataMngr.UserSettingInfo.IsDisplayBtnGroup)
            {
                m_SvrDataMngr.UserSettingInfo.Location_DisplayBtnGroup = toolStripDisplay.Location;
            }
            else
            {
                m_SvrDataMngr.UserSettingInfo.Location_DisplayBtnGroup = Point.Empty;
            }
            if (m_SvrDataMngr.UserSettingInfo.IsToolBtnGroup)
            {
                m_SvrDataMngr.UserSettingInfo.Location_ToolBtnGroup = toolStripTool.Location;
            }
            else
            {
                m_SvrDataMngr.UserSettingInfo.Location_ToolBtnGroup = Point.Empty;
            }
            if (m_SvrDataMngr.UserSettingInfo.IsHelpBtnGroup)
            {
                m_SvrDataMngr.UserSettingInfo.Location_HelpBtnGroup = toolStripHelp.Location;
            }
            else
            {
                m_SvrDataMngr.UserSettingInfo.Location_HelpBtnGroup = Point.Empty;
            }
            // The Find strip has no visibility toggle, so its position is always saved and always
            // restored.
            m_SvrDataMngr.UserSettingInfo.Location_FindBtnGroup = toolStripFind.Location;
        }
        #endregion

        #region フォームの位置とサイズを復元
        /// <summary>
        /// フォームの位置とサイズを復元
        /// </summary>
        private void SetUserSettingInfo()
        {
            // サイズ復元
            if ((m_SvrDataMngr.UserSettingInfo.Size.Width > 0) && (m_SvrDataMngr.UserSettingInfo.Size.Height > 0))
            {
                // Both dimensions must be positive; a stored zero or negative width or height
                // falls back to 800x500.
                Size = m_SvrDataMngr.UserSettingInfo.Size;
            }
            else
            {
                Size = new Size(800, 500);
            }
            // 位置復元
            if ((m_SvrDataMngr.UserSettingInfo.Location.X > 0) && (m_SvrDataMngr.UserSettingInfo.Location.Y > 0))
            {
                // Both coordinates must be strictly positive. A window saved at X = 0, or at a
                // negative position on a monitor left of or above the primary one, is centred
                // instead.
                Location = m_SvrDataMngr.UserSettingInfo.Location;
            }
            else
            {
                // Centres the window on the primary screen's working area using integer division.
                // For example, a 1920x1040 working area and an 800x500 window give Left 560 and
                // Top 270.
                this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
                this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            }
            // The splitter distances are applied as stored, with no range check here.
            splitContainerMain.SplitterDistance = m_SvrDataMngr.UserSettingInfo.SplitterDistance;
            splitContainerRightPane.SplitterDistance = m_SvrDataMngr.UserSettingInfo.SplitterDistance_RightPane;
            // The menu check states are restored before the layout below, because the toolbar
            // branches read the same Is…BtnGroup flags.
            FuncButtonMenuItemFile.Checked = m_SvrDataMngr.UserSettingInfo.IsFileBtnGroup;
            FuncButtonMenuItemSecurity.Checked = m_SvrDataMngr.UserSettingInfo.IsSecurityBtnGroup;
            FuncButtonMenuItemJob.Checked = m_SvrDataMngr.UserSettingInfo.IsJobBtnGroup;
            FuncButtonMenuItemScheduling.Checked = m_SvrDataMngr.UserSettingInfo.IsSchedulingBtnGroup;
            FuncButtonMenuItemExecute.Checked = m_SvrDataMngr.UserSettingInfo.IsExecuteBtnGroup;
            FuncButtonMenuItemEdit.Checked = m_SvrDataMngr.UserSettingInfo.IsEditBtnGroup;
            FuncButtonMenuItemDisplay.Checked = m_SvrDataMngr.UserSettingInfo.IsDisplayBtnGroup;
            FuncButtonMenuItemTool.Checked = m_SvrDataMngr.UserSettingInfo.IsToolBtnGroup;
            FuncButtonMenuItemHelp.Checked = m_SvrDataMngr.UserSettingInfo.IsHelpBtnGroup;
            FuncButtonMenuItemShowBtnName.Checked = m_SvrDataMngr.UserSettingInfo.IsShowBtnName;
            FuncButtonMenuItemFixedToolBar.Checked = m_SvrDataMngr.UserSettingInfo.IsFixedToolBar;

            // With no stored toolbar positions, the fixed default layout is used and the
            // saved-location branch is skipped entirely.
            if (m_SvrDataMngr.UserSettingInfo.ContainsToolBarLocationInfo() == false)
            {
                SetDefaultToolBarLocation();
            }
            else
            {
                var objToolStripInfoList = new List<ToolStripInfo>();

                // The panel is emptied so that only the strips added to the list are joined back.
                // Hidden groups are not rejoined, so they stay off the panel.
                toolStripContainer.TopToolStripPanel.Controls.Clear();

                if (m_SvrDataMngr.UserSettingInfo.IsFileBtnGroup)
                {
                    // The stored Location is assigned before the strip is wrapped in
                    // ToolStripInfo. The Join call below places the strip at that info's Location.
                    toolStripFile.Location = m_SvrDataMngr.UserSettingInfo.Location_FileBtnGroup;
                    objToolStripInfoList.Add(new ToolStripInfo(toolStripFile));
                }
                else
                {
                    toolStripFile.Location = Point.Empty;
                }
                if (m_SvrDataMngr.UserSettingInfo.IsSecurityBtnGroup)
                {
                    toolStripSecurity.Location = m_SvrDataMngr.UserSettingInfo.Location_SecurityBtnGroup;
                    objToolStripInfoList.Add(new ToolStripInfo(toolStripSecurity));
                }
                else
                {
                    // A hidden group's strip is reset to the origin and is not added to the list.
                    toolStripSecurity.Location = Point.Empty;
                }
                if (m_SvrDataMngr.UserSettingInfo.IsJobBtnGroup)
                {
                    toolStripJob.Location = m_SvrDataMngr.UserSettingInfo.Location_JobBtnGroup;
                    objToolStripInfoList.Add(new ToolStripInfo(toolStripJob));
                }
                else
                {
                    toolStripJob.Location = Point.Empty;
                }
                if (m_SvrDataMngr.UserSettingInfo.IsSchedulingBtnGroup)
                {
                    toolStripScheduling.Location = m_SvrDataMngr.UserSettingInfo.Location_SchedulingBtnGroup;
                    objToolStripInfoList.Add(new ToolStripInfo(toolStripScheduling));
                }
                else
                {
                    toolStripScheduling.Location = Point.Empty;
                }
                if (m_SvrDataMngr.UserSettingInfo.IsExecuteBtnGroup)
                {
                    toolStripExecute.Location = m_SvrDataMngr.UserSettingInfo.Location_ExecuteBtnGroup;
                    objToolStripInfoList.Add(new ToolStripInfo(toolStripExecute));
                }
                else
                {
                    toolStripExecute.Location = Point.Empty;
                }
                if (m_SvrDataMngr.UserSettingInfo.IsEditBtnGroup)
                {
                    toolStripEdit.Location = m_SvrDataMngr.UserSettingInfo.Location_EditBtnGroup;
                    objToolStripInfoList.Add(new ToolStripInfo(toolStripEdit));
                }
                else
                {
                    toolStripEdit.Location = Point.Empty;
                }
                if (m_SvrDataMngr.UserSettingInfo.IsDisplayBtnGroup)
                {
                    toolStripDisplay.Location = m_SvrDataMngr.UserSettingInfo.Location_DisplayBtnGroup;
                    objToolStripInfoList.Add(new ToolStripInfo(toolStripDisplay));
                }
                else
                {
                    toolStripDisplay.Location = Point.Empty;
                }
                if (m_SvrDataMngr.UserSettingInfo.IsToolBtnGroup)
                {
                    toolStripTool.Location = m_SvrDataMngr.UserSettingInfo.Location_ToolBtnGroup;
                    objToolStripInfoList.Add(new ToolStripInfo(toolStripTool));
                }
                else
                {
                    toolStripTool.Location = Point.Empty;
                }
                if (m_SvrDataMngr.UserSettingInfo.IsHelpBtnGroup)
                {
                    toolStripHelp.Location = m_SvrDataMngr.UserSettingInfo.Location_HelpBtnGroup;
                    objToolStripInfoList.Add(new ToolStripInfo(toolStripHelp));
                }
                else
                {
                    toolStripHelp.Location = Point.Empty;
                }
                // The Find strip is always restored and joined, whatever the group toggles say.
                toolStripFind.Location = m_SvrDataMngr.UserSettingInfo.Location_FindBtnGroup;
                objToolStripInfoList.Add(new ToolStripInfo(toolStripFind));

                // The list is sorted with ToolStripInfo's own comparison. Strips are therefore
                // joined in that order, not in the fixed order in which they were added above.
                objToolStripInfoList.Sort();

                foreach (ToolStripInfo objToolStripInfo in objToolStripInfoList)
                {
                    // Each strip is joined to the top panel at its saved point.
                    toolStripContainer.TopToolStripPanel.Join(objToolStripInfo.tsTarget, objToolStripInfo.Location);
                }
            }

            // Called last, so the visibility of the function buttons follows the Checked values
            // restored above.
            VisibleFuncButton_ContextMenuFuncButton();
        }
        #endregion

        #region 機能ボタンの設定をデフォルト値に戻す
        /// <summary>
        /// 機能ボタンの設定をデフォルト値に戻す
        /// </summary>
        private void SetDefaultToolBarSetting()
        {
            // The stored settings are reset first, because the menu check states below are copied
            // from them.
            m_SvrDataMngr.UserSettingInfo.InitToolBarSettingInfo();

            // The menu items mirror the freshly reset UserSettingInfo flags, the same mapping that
            // SetUserSettingInfo uses.
            FuncButtonMenuItemFile.Checked = m_SvrDataMngr.UserSettingInfo.IsFileBtnGroup;
            FuncButtonMenuItemSecurity.Checked = m_SvrDataMngr.UserSettingInfo.IsSecurityBtnGroup;
            FuncButtonMenuItemJob.Checked = m_SvrDataMngr.UserSettingInfo.IsJobBtnGroup;
            FuncButtonMenuItemScheduling.Checked = m_SvrDataMngr.UserSettingInfo.IsSchedulingBtnGroup;
            FuncButtonMenuItemExecute.Checked = m_SvrDataMngr.UserSettingInfo.IsExecuteBtnGroup;
            FuncButtonMenuItemEdit.Checked = m_SvrDataMngr.UserSettingInfo.IsEditBtnGroup;
            FuncButtonMenuItemDisplay.Checked = m_SvrDataMngr.UserSettingInfo.IsDisplayBtnGroup;
            FuncButtonMenuItemTool.Checked = m_SvrDataMngr.UserSettingInfo.IsToolBtnGroup;
            FuncButtonMenuItemHelp.Checked = m_SvrDataMngr.UserSettingInfo.IsHelpBtnGroup;
            FuncButtonMenuItemShowBtnName.Checked = m_SvrDataMngr.UserSettingInfo.IsShowBtnName;
            FuncButtonMenuItemFixedToolBar.Checked = m_SvrDataMngr.UserSettingInfo.IsFixedToolBar;

            // The default layout is applied before visibility is refreshed, the same order
            // SetUserSettingInfo follows.
            SetDefaultToolBarLocation();
            VisibleFuncButton_ContextMenuFuncButton();
        }
        #endregion

        #region 機能ボタンの配置をデフォルト値に戻す
        /// <summary>
        /// 機能ボタンの配置をデフォルト値に戻す
        /// </summary>
        private void SetDefaultToolBarLocation()
        {
            // Clears the panel so that only the strips joined below remain. The File, Security and
            // Help strips are not joined in this layout.
            toolStripContainer.TopToolStripPanel.Controls.Clear();
            // The strips go on the first row (Y = 0). Each X position is taken from the Right edge
            // of a strip already joined, so the row is built from left to right.
            toolStripContainer.TopToolStripPanel.Join(toolStripJob, new Point(0, 0));
            toolStripContainer.TopToolStripPanel.Join(toolStripScheduling, new Point(toolStripJob.Right, 0));
            toolStripContainer.TopToolStripPanel.Join(toolStripExecute, new Point(toolStripScheduling.Right, 0));
            toolStripContainer.TopToolStripPanel.Join(toolStripEdit, new Point(toolStripExecute.Right, 0));
            toolStripContainer.TopToolStripPanel.Join(toolStripDisplay, new Point(toolStripEdit.Right, 0));
            toolStripContainer.TopToolStripPanel.Join(toolStripTool, new Point(toolStripDisplay.Right, 0));
            toolStripContainer.TopToolStripPanel.Join(toolStripFind, new Point(toolStripDisplay.Right, 0));
        }
        #endregion

        #region CJobInfo/CTreeView設定メソッド
        /// <summary>
        /// The admin state comes only from the System setting IsAdminDataNature; no per-user check
        /// is made here.
        /// </summary>
        private bool IsAdministrator()
        {
            return m_SvrDataMngr.System.IsAdminDataNature;
        }

        /// <summary>
        /// The read-only decision is left to the common helper, which looks the node up against the
        /// shared JobInfo.
        /// </summary>
        private bool IsReadOnlyItem(TreeNode nodeCurrent)
        {
            return SCDneSvrMngrCommon.GetReadonly(nodeCurrent, m_SvrDataMngr.JobInfo);
        }

        /// <summary>
        /// Returns false when the node maps to no job info. Otherwise the license is checked for
        /// that job against the System settings.
        /// </summary>
        private bool HasLicense(TreeNode nodeCurrent)
        {
            bool bolRet = false;
            var objJobInfo = SCDneSvrMngrCommon.GetItem(nodeCurrent, m_SvrDataMngr.JobInfo);

            if (objJobInfo != null)
            {
                bolRet = SCDneSvrMngrCommon.HasLicense(objJobInfo, m_SvrDataMngr.System);
            }

            return bolRet;
        }
        #endregion

        #region ステータスバーにバイト数表示
        /// <summary>
        /// ステータスバーにバイト数表示
        /// </summary>
        /// <param name="tnValue">TreeNode</param>
        private void ShowNodeInfo(TreeNode tnValue)
        {
            // Starts at 0 and is passed by reference, so the helper fills in the longest path
            // length found under tnValue.
            int intMaxChildrenFullPathLength = 0;

            SCDneSvrMngrCommon.GetMaxFullPathLength(tnValue, ref intMaxChildrenFullPathLength);

            // Shows the number of direct children only (Nodes.Count does not count grandchildren).
            // It also shows the byte count of this node's FullPath from CCommon.GetByteCount and
            // the maximum child length found above, which helps spot paths that are too long.
            tsLabel.Text = string.Format(
                "Nodes.Count:{0} FullPathLength:{1} ChildrenFullPathLength:{2}",
                tnValue.Nodes.Count,
                CCommon.GetByteCount(tnValue.FullPath),
                intMaxChildrenFullPathLength
            );
        }
        #endregion

        #region 新規ジョブ追加時の前準備
        /// <summary>
        /// 新規ジョブ追加時の前準備
        /// （フォルダがあればフォルダを、無ければデータなしを表示させる。
        /// 新規追加を行う機能にフォーカスをあわせた上で
        /// 新規追加ウインドウを呼び出す必要がある）
        /// </summary>
        /// <param name="eEFuncKind">機能区分</param>
        private void PrepareCreateNewJob(CJobInfo.EFuncKind eEFuncKind)
        {
            // The caller opens the new-job window after this returns, so the selection must
            // already be on the target function here.
            try
            {
                // Looks up the job info for the node that GetTargetNode returns. A null result
                // means the node has no job entry, and the function's root node is then selected.
                CJobInfo objJobInfo = SCDneSvrMngrCommon.GetItem(GetTargetNode(), m_SvrDataMngr.JobInfo);

                // 選択されているノードが新規登録する機能でなければ新規追加を行う機能にフォーカスをあわせる
                if (objJobInfo == null ||
                    objJobInfo.FuncKind != eEFuncKind)
                {
                    // When nothing usable is selected, or the selection belongs to another
                    // function, the ROOT_FUNC node for eEFuncKind is selected instead.
                    treeView1.SelectedNode =
                        SCDneSvrMngrCommon.GetNode(
                            CJobInfo.EElementType.ROOT_FUNC,
                            eEFuncKind,
                            treeView1.Nodes,
                            m_SvrDataMngr.JobInfo
                        );
                }
                else
                {
                    // 選択されているノードが新規登録する機能であればジョブのノードを選択する
                    if (objJobInfo.ElementType == CJobInfo.EElementType.ITEM)
                    {
                        // When a job item of the same function is selected, its parent is selected
                        // instead. This uses treeView1.SelectedNode, not the node GetTargetNode
                        // returned. A same-function node that is not an ITEM stays selected.
                        treeView1.SelectedNode = treeView1.SelectedNode.Parent;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged under code 60 with this method's name. The code then
                // falls back to selecting the function's root node, so the caller still ends up on
                // the right function. An exception thrown inside this catch block is not handled
                // here.
                WriteSystemLog(
                    60,
                    "PrepareCreateNewJob",
                    "エラー",
                    "ジョブ登録の前準備で例外が発生しました。",
                    "",
                    ex
                );

                treeView1.SelectedNode =
                    SCDneSvrMngrCommon.GetNode(
                        CJobInfo.EElementType.ROOT_FUNC,
                        eEFuncKind,
                        treeView1.Nodes,
                        m_SvrDataMngr.JobInfo
                    );
            }
        }
        #endregion
    }
}
