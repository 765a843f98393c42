/*
 * Lets the property grid edit a Web report's data selector settings in a modal dialog. Unlike the
 * data-matching editors there is no file check: any CExportWebReportDetailedInfo instance opens
 * CDataSelectorSettingDlg. The incoming value is returned unchanged, since the results are written
 * onto the instance.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Webレポートのデータセレクター設定のプロパティエディター（CDataSelectorSettingDlg を開き、OKのとき設定を戻す）
    /// </summary>
    public class CDataSelectorEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            CExportWebReportDetailedInfo info = context == null ? null : context.Instance as CExportWebReportDetailedInfo;
            if (info == null)
            {
                return value;
            }
            using (CDataSelectorSettingDlg dlg = new CDataSelectorSettingDlg(info))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    // On OK exactly these four fields are copied from the dialog's settings onto
                    // the grid instance, and nothing else is taken over.
                    info.UseDataSelector = dlg.ExportWebReportDetailedInfo.UseDataSelector;
                    info.BtnClsId = dlg.ExportWebReportDetailedInfo.BtnClsId;
                    info.BtnClsName = dlg.ExportWebReportDetailedInfo.BtnClsName;
                    info.PartsId = dlg.ExportWebReportDetailedInfo.PartsId;
                }
            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null && context.Instance != null)
            {
                return UITypeEditorEditStyle.Modal;
            }
            return base.GetEditStyle(context);
        }
    }
}
