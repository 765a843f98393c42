/*
 * Property-grid editor that does not edit the passed value but the ProcTargetColumns string of the
 * CSummaryInfo being edited. The input box starts with that string and writes the typed text back
 * to the object only on OK. The passed value is returned on every path, so the change reaches the
 * grid through the object itself. With no context, or an instance that is not a CSummaryInfo, no
 * box opens.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ファイル加工の処理対象項目のプロパティエディター（項目をカンマ区切りで入力し、OKのとき ProcTargetColumns に戻す）
    /// </summary>
    public class CSummarySelectProcTargetColumnEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            CSummaryInfo info = context == null ? null : context.Instance as CSummaryInfo;
            if (info == null)
            {
                return value;
            }
            using (CInputBox dlg = new CInputBox())
            {
                dlg.Text = "処理対象項目（カンマ区切り）";
                dlg.InputString = info.ProcTargetColumns ?? "";
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    info.ProcTargetColumns = dlg.InputString;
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
