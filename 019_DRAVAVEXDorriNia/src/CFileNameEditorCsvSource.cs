/*
 * Adapts the inherited CSV picker for source files by swapping only the dialog filter and title.
 * CFileNameEditorCSV.EditValue invokes this InitializeDialog override when it first creates the
 * shared dialog. Path resolution by instance type and property name, and the edit style, are
 * inherited unchanged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    class CFileNameEditorCsvSource : CFileNameEditorCSV
    {
        /// <summary>
        /// Private, so no other code can construct it with new.
        /// </summary>
        private CFileNameEditorCsvSource()
        {
        }

        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            openFileDialog.AddExtension = true;
            openFileDialog.AutoUpgradeEnabled = true;
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = false;
            openFileDialog.FileName = "";
            openFileDialog.Filter = "基ファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            openFileDialog.DefaultExt = ".csv";
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "基ファイルの指定";
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Delegates entirely to the base, which shows the dialog configured by this class.
            return base.EditValue(context, provider, value);
        }
    }
}
