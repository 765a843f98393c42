/*
 * Lets the property grid edit a data-matching setting's relation columns in a modal dialog.
 * EditValue takes the setting from the grid context's instance, not from value. When the source
 * file path is not found, it stops with a warning. Otherwise it shows
 * CDataMatchingRelationColumnDlg, and on OK it writes the dialog's relations into that instance.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ結合の関連付け項目のプロパティエディター（基ファイルがあるときだけ CDataMatchingRelationColumnDlg を開き、OKのときリレーションを戻す）
    /// </summary>
    public class CDataMatchingRelationColumnEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            CDataMatchingInfo info = context == null ? null : context.Instance as CDataMatchingInfo;
            if (info == null)
            {
                return value;
            }
            if (!CCommonFile.IsExistsPath(info.PathSource_Absolute))
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning(string.Format("基ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}", info.PathSource_Absolute),
                                                      "データ結合のプロパティ");
                return value;
            }
            using (CDataMatchingRelationColumnDlg dlg = new CDataMatchingRelationColumnDlg(info))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    info.DataMatchingRelations = dlg.DataMatchingRelations;
                }
            }
            // The incoming value is returned unchanged even after OK, because the edit was already
            // applied to info.
            return value;
        }

        /// <summary>
        /// The style is modal only when the grid supplies an instance; otherwise the base style
        /// applies, which offers no editor.
        /// </summary>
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
