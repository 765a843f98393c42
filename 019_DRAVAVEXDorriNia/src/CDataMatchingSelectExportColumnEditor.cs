/*
 * Lets the property grid pick a data-matching setting's output columns in a modal dialog. The
 * setting is read from the grid context's instance, and a missing source file ends the edit with a
 * warning. Otherwise CDataMatchingSelectExportColumnDlg is shown, and on OK its
 * ExportColumnProperty replaces the setting's own.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ結合の出力項目のプロパティエディター（基ファイルがあるときだけ CDataMatchingSelectExportColumnDlg を開き、OKのとき出力項目を戻す）
    /// </summary>
    public class CDataMatchingSelectExportColumnEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            CDataMatchingInfo info = context == null ? null : context.Instance as CDataMatchingInfo;
            if (info == null)
            {
                return value;
            }
            // The column dialog is opened only when this path exists, so a wrong source path never
            // reaches it.
            if (!CCommonFile.IsExistsPath(info.PathSource_Absolute))
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning(string.Format("基ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}", info.PathSource_Absolute),
                                                      "データ結合のプロパティ");
                return value;
            }
            using (CDataMatchingSelectExportColumnDlg dlg = new CDataMatchingSelectExportColumnDlg(info))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    info.ExportColumnProperty = dlg.ExportColumnProperty;
                }
            }
            // Returned as is, because the chosen columns reach the grid through the instance and
            // not through this value.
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
