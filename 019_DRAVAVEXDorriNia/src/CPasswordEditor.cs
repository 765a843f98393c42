/*
 * Property-grid editor that opens a masked input box preloaded with the current string, where null
 * or a non-string value starts as empty text. The typed text is returned only when the box closes
 * with OK; on cancel the original value comes back unchanged. The modal style is used only when
 * the grid supplies a context with an instance; otherwise the base style applies.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// パスワードのプロパティエディター（伏せ字で入力、OKのときだけ値を替える）
    /// </summary>
    public class CPasswordEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (CInputBox dlg = new CInputBox())
            {
                dlg.Text = "パスワードの入力";
                dlg.UseSystemPasswordChar = true;
                dlg.InputString = value as string ?? "";
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    value = dlg.InputString;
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
