/*
 * Sets up and opens the form's right-click menus for the job tree. Which shared menu opens, and
 * each item's text, icon, enabled state and visibility, depend on the clicked node's function kind
 * and on whether IsAdministrator returns true. ShowContextMenuRoot serves a kind's root node and
 * needs both administrator rights and that kind's option flag in m_SvrDataMngr.System.
 * ShowContextMenuFolder serves folders, and ShowContextMenuItem serves leaf entries of job,
 * scheduling and security kinds. The menus are form fields reused on every click, so each branch
 * sets the Enabled and Visible values its kind needs before calling Show instead of relying on the
 * previous click's state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace DRAVAVEX.DorriNia
{
    public partial class CDneSvrMngrFrm : Form
    {
        /// <summary>
        /// Opens ContextMenuJobSetting for a kind's root node, but only when the user is an
        /// administrator and the system option for that kind is switched on. In every other case it
        /// returns without showing anything.
        /// </summary>
        private void ShowContextMenuRoot(Point Point, CJobInfo.EFuncKind eFuncKind)
        {
            // A non-administrator gets no root menu at all and no message. Folder and item menus
            // differ: they still open, with the administrator-only items disabled.
            if (IsAdministrator())
            {
                // Each kind is tied to one option flag, and a flag that is off ends the call. For
                // example, with eFuncKind = PDF and Option_OutputPDF false, the method returns
                // here and no menu appears. With that flag true, it falls through to the icon
                // choice.
                switch (eFuncKind)
                {
                    case CJobInfo.EFuncKind.EXTRACT:
                        if (!m_SvrDataMngr.System.Option_Extract) return;
                        break;
                    case CJobInfo.EFuncKind.CLEANSING:
                        if (!m_SvrDataMngr.System.Option_Cleansing) return;
                        break;
                    case CJobInfo.EFuncKind.SUMMARY:
                        if (!m_SvrDataMngr.System.Option_Summary) return;
                        break;
                    case CJobInfo.EFuncKind.ETL:
                        if (!m_SvrDataMngr.System.Option_ETL) return;
                        break;
                    case CJobInfo.EFuncKind.APPEND:
                        if (!m_SvrDataMngr.System.Option_Append) return;
                        break;
                    case CJobInfo.EFuncKind.DATA_MATCHING:
                        if (!m_SvrDataMngr.System.Option_DataMatching) return;
                        break;
                    case CJobInfo.EFuncKind.FILE_APPEND:
                        if (!m_SvrDataMngr.System.Option_FileAppend) return;
                        break;
                    case CJobInfo.EFuncKind.EXAPP:
                        if (!m_SvrDataMngr.System.Option_ExApp) return;
                        break;
                    case CJobInfo.EFuncKind.DATANATURE:
                        if (!m_SvrDataMngr.System.Option_OutputDataNature) return;
                        break;
                    case CJobInfo.EFuncKind.EXCEL:
                        if (!m_SvrDataMngr.System.Option_OutputExcel) return;
                        break;
                    case CJobInfo.EFuncKind.CSV:
                        if (!m_SvrDataMngr.System.Option_OutputCSV) return;
                        break;
                    case CJobInfo.EFuncKind.PDF:
                        if (!m_SvrDataMngr.System.Option_OutputPDF) return;
                        break;
                    case CJobInfo.EFuncKind.HTML:
                        if (!m_SvrDataMngr.System.Option_OutputHTML) return;
                        break;
                    case CJobInfo.EFuncKind.WEBREPORT:
                        if (!m_SvrDataMngr.System.Option_OutputWebReport) return;
                        break;
                    // Kinds with no option flag in this list, such as SCHEDULING or USER, never
                    // get a root menu.
                    default:
                        return;
                }

                // Picks the icon for the "new job" item from the kind's group. The item is shared
                // by every kind, so it is set on each call rather than once.
                switch (eFuncKind)
                {
                    case CJobInfo.EFuncKind.EXTRACT:
                    case CJobInfo.EFuncKind.CLEANSING:
                    case CJobInfo.EFuncKind.DATA_MATCHING:
                    case CJobInfo.EFuncKind.SUMMARY:
                    case CJobInfo.EFuncKind.FILE_APPEND:
                    case CJobInfo.EFuncKind.ETL:
                    case CJobInfo.EFuncKind.APPEND:
                    case CJobInfo.EFuncKind.EXAPP:
                        // The processing kinds, from EXTRACT to EXAPP, all use the k09_16px image.
                        // The folder menu below gives its create-job item the same image for the
                        // same kinds.
                        RootMenuItemNewJob.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k09_16px;
                        break;
                    case CJobInfo.EFuncKind.DATANATURE:
                    case CJobInfo.EFuncKind.EXCEL:
                    case CJobInfo.EFuncKind.CSV:
                    case CJobInfo.EFuncKind.PDF:
                    case CJobInfo.EFuncKind.HTML:
                    case CJobInfo.EFuncKind.WEBREPORT:
                        // The output kinds, from DATANATURE to WEBREPORT, use k16_16px. This
                        // matches the folder menu's grouping.
                        RootMenuItemNewJob.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k16_16px;
                        break;
                    default:
                        return;
                }

                // Show is called last so the menu opens with the icon just assigned. The point is
                // given relative to this form.
                ContextMenuJobSetting.Show(this, Point);
            }
        }
        /// <summary>
        /// Opens ContextMenuFolder for a folder node. It is not gated on administrator rights:
        /// everyone sees the menu, but for non-administrators every create, transfer, clipboard,
        /// rename and delete item is disabled. eElementType is not read here.
        /// </summary>
        private void ShowContextMenuFolder(CJobInfo.EFuncKind eFuncKind, CJobInfo.EElementType eElementType, Point Point)
        {
            // Read once and reused for every Enabled assignment below, so all items in one menu
            // reflect the same answer.
            Boolean fIsAdministrator = IsAdministrator();
            switch (eFuncKind)
            {
                case CJobInfo.EFuncKind.EXTRACT:
                case CJobInfo.EFuncKind.CLEANSING:
                case CJobInfo.EFuncKind.DATA_MATCHING:
                case CJobInfo.EFuncKind.SUMMARY:
                case CJobInfo.EFuncKind.FILE_APPEND:
                case CJobInfo.EFuncKind.ETL:
                case CJobInfo.EFuncKind.APPEND:
                case CJobInfo.EFuncKind.EXAPP:
                    // The create item's caption is set on every call because the SCHEDULING branch
                    // changes it to its own text. Without this line, a job folder opened after a
                    // schedule folder would keep the schedule caption.
                    FolderMenuItemCreateJob.Text = "新しいジョブ...";
                    FolderMenuItemCreateJob.Enabled = fIsAdministrator;
                    // The folder icon k23_16px is set again here because the SCHEDULING branch
                    // replaces it with k25_16px.
                    FolderMenuItemCreateJob.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k09_16px;
                    FolderMenuItemCreateFolder.Enabled = fIsAdministrator;
                    FolderMenuItemCreateFolder.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k23_16px;
                    FolderMenuItemImport.Enabled = fIsAdministrator;
                    FolderMenuItemExport.Enabled = fIsAdministrator;
                    FolderMenuItemCut.Enabled = fIsAdministrator;
                    FolderMenuItemCopy.Enabled = fIsAdministrator;
                    FolderMenuItemPaste.Enabled = fIsAdministrator;
                    FolderMenuItemEditName.Enabled = fIsAdministrator;
                    FolderMenuItemDelete.Enabled = fIsAdministrator;
                    // Every item this menu uses has been assigned above, so no value from an
                    // earlier folder click survives into this one.
                    ContextMenuFolder.Show(this, Point);
                    
                    break;

                case CJobInfo.EFuncKind.DATANATURE:
                case CJobInfo.EFuncKind.EXCEL:
                case CJobInfo.EFuncKind.CSV:
                case CJobInfo.EFuncKind.PDF:
                case CJobInfo.EFuncKind.HTML:
                case CJobInfo.EFuncKind.WEBREPORT:
                    // Same settings as the processing-kind branch above; only the create-job icon
                    // differs, using k16_16px.
                    FolderMenuItemCreateJob.Text = "新しいジョブ...";
                    FolderMenuItemCreateJob.Enabled = fIsAdministrator;
                    FolderMenuItemCreateJob.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k16_16px;
                    FolderMenuItemCreateFolder.Enabled = fIsAdministrator;
                    FolderMenuItemCreateFolder.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k23_16px;
                    FolderMenuItemImport.Enabled = fIsAdministrator;
                    FolderMenuItemExport.Enabled = fIsAdministrator;
                    FolderMenuItemCut.Enabled = fIsAdministrator;
                    FolderMenuItemCopy.Enabled = fIsAdministrator;
                    FolderMenuItemPaste.Enabled = fIsAdministrator;
                    FolderMenuItemEditName.Enabled = fIsAdministrator;
                    FolderMenuItemDelete.Enabled = fIsAdministrator;
                    ContextMenuFolder.Show(this, Point);
                    break;

                // Schedule folders reuse the same folder menu with a schedule caption and their
                // own pair of icons, k24_16px and k25_16px.
                case CJobInfo.EFuncKind.SCHEDULING:
                    FolderMenuItemCreateJob.Text = "新しいスケジュール...";
                    FolderMenuItemCreateJob.Enabled = fIsAdministrator;
                    FolderMenuItemCreateJob.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k24_16px;
                    FolderMenuItemCreateFolder.Enabled = fIsAdministrator;
                    FolderMenuItemCreateFolder.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k25_16px;
                    FolderMenuItemImport.Enabled = fIsAdministrator;
                    FolderMenuItemExport.Enabled = fIsAdministrator;
                    FolderMenuItemCut.Enabled = fIsAdministrator;
                    // Copy is disabled for schedule folders even for administrators, while Cut and
                    // Paste still follow administrator rights.
                    FolderMenuItemCopy.Enabled = false;
                    FolderMenuItemPaste.Enabled = fIsAdministrator;
                    FolderMenuItemEditName.Enabled = fIsAdministrator;
                    FolderMenuItemDelete.Enabled = fIsAdministrator;
                    ContextMenuFolder.Show(this, Point);
                    break;
                // Kinds not listed, such as USER or GROUP, open no folder menu.
                default:
                    break;
            }
        }
        /// <summary>
        /// Opens the context menu for a single leaf node, choosing the security, job or scheduling
        /// menu by kind. fReadonly is consulted only for the security kinds, where it disables
        /// delete and rename.
        /// </summary>
        private void ShowContextMenuItem(CJobInfo.EFuncKind eFuncKind, CJobInfo.EElementType eElementType, Point Point, Boolean fReadonly)
        {
            Boolean fIsAdministrator = IsAdministrator();
            switch (eFuncKind)
            {
                case CJobInfo.EFuncKind.USER:
                case CJobInfo.EFuncKind.GROUP:
                case CJobInfo.EFuncKind.FUNCBUTTON:
                case CJobInfo.EFuncKind.FILTER:
                case CJobInfo.EFuncKind.AUTOFILTER:
                    // Security entries are hidden from non-administrators entirely: the method
                    // returns before any menu is shown.
                    if (fIsAdministrator == false) return;

                    // A read-only entry can still be opened for its properties, but it cannot be
                    // deleted or renamed, even by an administrator.
                    SecurityMenuItemDelete.Enabled = !fReadonly;
                    SecurityMenuItemEditName.Enabled = !fReadonly;
                    if (CJobInfo.EFuncKind.USER == eFuncKind)
                    {
                        // fIsAdministrator is always true at this point, because
                        // non-administrators returned above, so the item is enabled whenever it is
                        // visible.
                        SecurityMenuItemClearPassword.Enabled = fIsAdministrator;
                        // Clearing a password is offered only under the WelroRio authentication
                        // kind. Under any other kind the item is hidden rather than disabled.
                        if (m_SvrDataMngr.Option.AuthenticationKind == COptionInfo.EAuthenticationKind.DATANATURE)
                        {
                            SecurityMenuItemClearPassword.Visible = true;
                        }
                        else
                        {
                            SecurityMenuItemClearPassword.Visible = false;
                        }
                        // Member maintenance belongs to groups only, so users hide it. The second
                        // separator stays visible because the clear-password item may follow it.
                        SecurityMenuItemMemberMaintanance.Visible = false;
                        tsSeparator2_ContextMenuSecurityItem.Visible = true;
                    }
                    else if (CJobInfo.EFuncKind.GROUP == eFuncKind)
                    {
                        SecurityMenuItemClearPassword.Visible = false;
                        // Groups show member maintenance in place of clear-password, keeping the
                        // separator before it.
                        SecurityMenuItemMemberMaintanance.Enabled = fIsAdministrator;
                        SecurityMenuItemMemberMaintanance.Visible = true;
                        tsSeparator2_ContextMenuSecurityItem.Visible = true;
                    }
                    else
                    {
                        // Function buttons, filters and auto-filters have neither extra item, so
                        // the separator is hidden too; otherwise it would sit with nothing after
                        // it.
                        SecurityMenuItemClearPassword.Visible = false;
                        SecurityMenuItemMemberMaintanance.Visible = false;
                        tsSeparator2_ContextMenuSecurityItem.Visible = false;
                    }
                    // Properties are always available for security entries, whatever the read-only
                    // state.
                    SecurityMenuItemProperty.Enabled = true;
                    ContextMenuSecurityItem.Show(this, Point);
                    break;
                                    

                // Each job kind below opens the shared ContextMenuJob. They differ only in which
                // one extra item is shown after the tssExtra separator; here, for ETL, that item
                // is the designer.
                case CJobInfo.EFuncKind.ETL:
                    JobMenuItemRun.Enabled = true;
                    // The locals are plain aliases for the menu item fields, so setting Enabled
                    // through them changes the shared menu items themselves.
                    ToolStripMenuItem pETLItem1 = JobMenuItemExport;
                    ToolStripMenuItem pETLItem2 = JobMenuItemCut;
                    ToolStripMenuItem pETLItem3 = JobMenuItemCopy;
                    ToolStripMenuItem pETLItem4 = JobMenuItemDelete;
                    ToolStripMenuItem pETLItem5 = JobMenuItemEditName;
                    ToolStripMenuItem pETLItem6 = JobMenuItemExecuteDBAMngr;
                    ToolStripMenuItem pETLItem7 = JobMenuItemExecuteCleansing;
                    ToolStripMenuItem pETLItem8 = JobMenuItemExecuteDesigner;
                    JobMenuItemExecuteWebReportEnvironment.Enabled = JobMenuItemParamFile.Enabled = fIsAdministrator;
                    // A chained assignment evaluates from the right, and its value is
                    // fIsAdministrator, so all three items get that same value.
                    pETLItem8.Enabled = pETLItem7.Enabled = pETLItem6.Enabled = fIsAdministrator;
                    // Export, cut, copy, delete and rename are administrator-only for every job
                    // kind. Run and Property stay enabled for all users, so non-administrators can
                    // still run and inspect jobs.
                    pETLItem5.Enabled = pETLItem4.Enabled = pETLItem3.Enabled = pETLItem2.Enabled = pETLItem1.Enabled = fIsAdministrator;
                    JobMenuItemProperty.Enabled = true;
                    // The separator is shown because one extra item follows it in this branch.
                    tssExtra.Visible = true;
                    JobMenuItemExecuteDBAMngr.Visible = false;
                    JobMenuItemExecuteCleansing.Visible = false;
                    // Every extra item's Visible is set explicitly, so an item shown for a
                    // previous kind, such as the parameter-file item after a DATANATURE job, does
                    // not reappear here.
                    JobMenuItemExecuteDesigner.Visible = true;
                    JobMenuItemParamFile.Visible = false;
                    JobMenuItemExecuteWebReportEnvironment.Visible = false;
                    ContextMenuJob.Show(this, Point);
                    break;

                // DATANATURE jobs show the parameter-file item as their extra entry.
                case CJobInfo.EFuncKind.DATANATURE:
                    JobMenuItemRun.Enabled = true;
                    ToolStripMenuItem pOutputItem1 = JobMenuItemExport;
                    ToolStripMenuItem pOutputItem2 = JobMenuItemCut;
                    ToolStripMenuItem pOutputItem3 = JobMenuItemCopy;
                    ToolStripMenuItem pOutputItem4 = JobMenuItemDelete;
                    ToolStripMenuItem pOutputItem5 = JobMenuItemEditName;
                    ToolStripMenuItem pOutputItem6 = JobMenuItemExecuteDBAMngr;
                    ToolStripMenuItem pOutputItem7 = JobMenuItemExecuteCleansing;
                    ToolStripMenuItem pOutputItem8 = JobMenuItemExecuteDesigner;
                    JobMenuItemExecuteWebReportEnvironment.Enabled = JobMenuItemParamFile.Enabled = fIsAdministrator;
                    pOutputItem8.Enabled = pOutputItem7.Enabled = pOutputItem6.Enabled = fIsAdministrator;
                    pOutputItem5.Enabled = pOutputItem4.Enabled = pOutputItem3.Enabled = pOutputItem2.Enabled = pOutputItem1.Enabled = fIsAdministrator;
                    JobMenuItemProperty.Enabled = true;
                    tssExtra.Visible = true;
                    JobMenuItemExecuteDBAMngr.Visible = false;
                    JobMenuItemExecuteCleansing.Visible = false;
                    JobMenuItemExecuteDesigner.Visible = false;
                    JobMenuItemParamFile.Visible = true;
                    JobMenuItemExecuteWebReportEnvironment.Visible = false;
                    ContextMenuJob.Show(this, Point);
                    break;

                // EXTRACT jobs show the DBA manager item as their extra entry.
                case CJobInfo.EFuncKind.EXTRACT:
                    JobMenuItemRun.Enabled = true;
                    ToolStripMenuItem pExtractItem1 = JobMenuItemExport;
                    ToolStripMenuItem pExtractItem2 = JobMenuItemCut;
                    ToolStripMenuItem pExtractItem3 = JobMenuItemCopy;
                    ToolStripMenuItem pExtractItem4 = JobMenuItemDelete;
                    ToolStripMenuItem pExtractItem5 = JobMenuItemEditName;
                    ToolStripMenuItem pExtractItem6 = JobMenuItemExecuteDBAMngr;
                    ToolStripMenuItem pExtractItem7 = JobMenuItemExecuteCleansing;
                    ToolStripMenuItem pExtractItem8 = JobMenuItemExecuteDesigner;
                    JobMenuItemExecuteWebReportEnvironment.Enabled = JobMenuItemParamFile.Enabled = fIsAdministrator;
                    pExtractItem8.Enabled = pExtractItem7.Enabled = pExtractItem6.Enabled = fIsAdministrator;
                    pExtractItem5.Enabled = pExtractItem4.Enabled = pExtractItem3.Enabled = pExtractItem2.Enabled = pExtractItem1.Enabled = fIsAdministrator;
                    JobMenuItemProperty.Enabled = true;
                    tssExtra.Visible = true;
                    JobMenuItemExecuteDBAMngr.Visible = true;
                    JobMenuItemExecuteCleansing.Visible = false;
                    JobMenuItemExecuteDesigner.Visible = false;
                    JobMenuItemParamFile.Visible = false;
                    JobMenuItemExecuteWebReportEnvironment.Visible = false;
                    ContextMenuJob.Show(this, Point);
                    break;

                // CLEANSING jobs show the cleansing item as their extra entry.
                case CJobInfo.EFuncKind.CLEANSING:
                    JobMenuItemRun.Enabled = true;
                    ToolStripMenuItem pCleansingItem1 = JobMenuItemExport;
                    ToolStripMenuItem pCleansingItem2 = JobMenuItemCut;
                    ToolStripMenuItem pCleansingItem3 = JobMenuItemCopy;
                    ToolStripMenuItem pCleansingItem4 = JobMenuItemDelete;
                    ToolStripMenuItem pCleansingItem5 = JobMenuItemEditName;
                    ToolStripMenuItem pCleansingItem6 = JobMenuItemExecuteDBAMngr;
                    ToolStripMenuItem pCleansingItem7 = JobMenuItemExecuteCleansing;
                    ToolStripMenuItem pCleansingItem8 = JobMenuItemExecuteDesigner;
                    JobMenuItemExecuteWebReportEnvironment.Enabled = JobMenuItemParamFile.Enabled = fIsAdministrator;
                    pCleansingItem8.Enabled = pCleansingItem7.Enabled = pCleansingItem6.Enabled = fIsAdministrator;
                    pCleansingItem5.Enabled = pCleansingItem4.Enabled = pCleansingItem3.Enabled = pCleansingItem2.Enabled = pCleansingItem1.Enabled = fIsAdministrator;
                    JobMenuItemProperty.Enabled = true;
                    tssExtra.Visible = true;
                    JobMenuItemExecuteDBAMngr.Visible = false;
                    JobMenuItemExecuteCleansing.Visible = true;
                    JobMenuItemExecuteDesigner.Visible = false;
                    JobMenuItemParamFile.Visible = false;
                    JobMenuItemExecuteWebReportEnvironment.Visible = false;
                    ContextMenuJob.Show(this, Point);
                    break;

                // These kinds have no extra item. For example, an administrator right-clicking a
                // CSV job gets Run, Property and the five administrator items enabled, with the
                // separator and all five extra items hidden.
                case CJobInfo.EFuncKind.DATA_MATCHING:
                case CJobInfo.EFuncKind.SUMMARY:
                case CJobInfo.EFuncKind.FILE_APPEND:
                case CJobInfo.EFuncKind.APPEND:
                case CJobInfo.EFuncKind.EXCEL:
                case CJobInfo.EFuncKind.CSV:
                case CJobInfo.EFuncKind.PDF:
                case CJobInfo.EFuncKind.HTML:
                case CJobInfo.EFuncKind.EXAPP:
                    JobMenuItemRun.Enabled = true;
                    ToolStripMenuItem pMatchingItem1 = JobMenuItemExport;
                    ToolStripMenuItem pMatchingItem2 = JobMenuItemCut;
                    ToolStripMenuItem pMatchingItem3 = JobMenuItemCopy;
                    ToolStripMenuItem pMatchingItem4 = JobMenuItemDelete;
                    ToolStripMenuItem pMatchingItem5 = JobMenuItemEditName;
                    ToolStripMenuItem pMatchingItem6 = JobMenuItemExecuteDBAMngr;
                    ToolStripMenuItem pMatchingItem7 = JobMenuItemExecuteCleansing;
                    ToolStripMenuItem pMatchingItem8 = JobMenuItemExecuteDesigner;
                    // The web-report environment item's Enabled is not assigned in this branch; it
                    // is hidden below, so its leftover value has no visible effect.
                    JobMenuItemParamFile.Enabled = fIsAdministrator;
                    pMatchingItem8.Enabled = pMatchingItem7.Enabled = pMatchingItem6.Enabled = fIsAdministrator;
                    pMatchingItem5.Enabled = pMatchingItem4.Enabled = pMatchingItem3.Enabled = pMatchingItem2.Enabled = pMatchingItem1.Enabled = fIsAdministrator;
                    JobMenuItemProperty.Enabled = true;
                    // The separator is hidden because nothing follows it for these kinds.
                    tssExtra.Visible = false;
                    JobMenuItemExecuteDBAMngr.Visible = false;
                    JobMenuItemExecuteCleansing.Visible = false;
                    JobMenuItemExecuteDesigner.Visible = false;
                    JobMenuItemParamFile.Visible = false;
                    JobMenuItemExecuteWebReportEnvironment.Visible = false;
                    ContextMenuJob.Show(this, Point);
                    break;

                // WEBREPORT jobs show the web-report environment item as their extra entry.
                case CJobInfo.EFuncKind.WEBREPORT:
                    JobMenuItemRun.Enabled = true;
                    ToolStripMenuItem pOutput_WebReportItem1 = JobMenuItemExport;
                    ToolStripMenuItem pOutput_WebReportItem2 = JobMenuItemCut;
                    ToolStripMenuItem pOutput_WebReportItem3 = JobMenuItemCopy;
                    ToolStripMenuItem pOutput_WebReportItem4 = JobMenuItemDelete;
                    ToolStripMenuItem pOutput_WebReportItem5 = JobMenuItemEditName;
                    ToolStripMenuItem pOutput_WebReportItem6 = JobMenuItemExecuteDBAMngr;
                    ToolStripMenuItem pOutput_WebReportItem7 = JobMenuItemExecuteCleansing;
                    ToolStripMenuItem pOutput_WebReportItem8 = JobMenuItemExecuteDesigner;
                    JobMenuItemExecuteWebReportEnvironment.Enabled = JobMenuItemParamFile.Enabled = fIsAdministrator;
                    pOutput_WebReportItem8.Enabled = pOutput_WebReportItem7.Enabled = pOutput_WebReportItem6.Enabled = fIsAdministrator;
                    pOutput_WebReportItem5.Enabled = pOutput_WebReportItem4.Enabled = pOutput_WebReportItem3.Enabled = pOutput_WebReportItem2.Enabled = pOutput_WebReportItem1.Enabled = fIsAdministrator;
                    JobMenuItemProperty.Enabled = true;
                    tssExtra.Visible = true;
                    JobMenuItemExecuteDBAMngr.Visible = false;
                    JobMenuItemExecuteCleansing.Visible = false;
                    JobMenuItemExecuteDesigner.Visible = false;
                    JobMenuItemParamFile.Visible = false;
                    JobMenuItemExecuteWebReportEnvironment.Visible = true;
                    ContextMenuJob.Show(this, Point);
                    break;

                // Schedule entries use their own ContextMenuSchedulingItem. Run and Property are
                // enabled for everyone; edit, export, cut, copy, delete and task delete follow
                // administrator rights.
                case CJobInfo.EFuncKind.SCHEDULING:
                    SchedulingMenuItemRun.Enabled = true;
                    ToolStripMenuItem pPlanningItem1 = SchedulingMenuItemExportItem;
                    ToolStripMenuItem pPlanningItem2 = SchedulingMenuItemCut;
                    ToolStripMenuItem pPlanningItem3 = SchedulingMenuItemCopy;
                    ToolStripMenuItem pPlanningItem4 = SchedulingMenuItemDelete;
                    ToolStripMenuItem pPlanningItem5 = SchedulingMenuTaskDelete;
                    // Unlike the schedule folder menu, copying a single schedule entry is allowed
                    // for administrators.
                    SchedulingMenuItemEditItem.Enabled = fIsAdministrator;
                    pPlanningItem5.Enabled = fIsAdministrator;
                    pPlanningItem4.Enabled = fIsAdministrator;
                    pPlanningItem3.Enabled = fIsAdministrator;
                    pPlanningItem2.Enabled = fIsAdministrator;
                    pPlanningItem1.Enabled = fIsAdministrator;
                    SchedulingMenuItemProperty.Enabled = true;
                    ContextMenuSchedulingItem.Show(this, Point);
                    break;

                // Any other kind opens no item menu.
                default:
                    break;
            }
        }
    }
}
