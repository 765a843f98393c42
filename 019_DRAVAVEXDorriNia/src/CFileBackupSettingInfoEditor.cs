/*
 * Drop-down property editor for file backup settings. It edits a deep copy inside
 * CFileBackupSettingConrtol and waits while DropDownControl shows it. It then returns the
 * control's settings as the new property value. Without an editor service or a
 * CFileBackupSettingInfo value, it returns the value untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ファイルバックアップ設定のプロパティエディター（CFileBackupSettingConrtol をドロップダウンで開く）
    /// </summary>
    public class CFileBackupSettingInfoEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            CFileBackupSettingInfo info = value as CFileBackupSettingInfo;
            IWindowsFormsEditorService service = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (info == null || service == null)
            {
                return value;
            }
            using (CFileBackupSettingConrtol control = new CFileBackupSettingConrtol())
            {
                control.Mode = info.Mode;
                // Mode and a copy are set before InitControl, so the control starts from the
                // current settings while the original stays untouched until the grid stores the
                // result.
                control.FileBackupSettingInfo = (CFileBackupSettingInfo)info.DeepCopy();
                control.InitControl();
                service.DropDownControl(control);
                return control.FileBackupSettingInfo;
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null && context.Instance != null)
            {
                return UITypeEditorEditStyle.DropDown;
            }
            return base.GetEditStyle(context);
        }
    }
}
