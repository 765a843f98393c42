/*
 * Supplies the open-file dialog settings for choosing a master CSV file name from a property grid.
 * InitializeDialog overrides the base hook that prepares the OpenFileDialog, and EditValue only
 * passes through to the base.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// マスターCSVファイル名を選ぶファイルダイアログのエディタ。
    /// </summary>
    internal class CFileNameEditorCsvMaster : CFileNameEditorCSV
    {
        // ------------------------------
        // コンストラクタ
        // ------------------------------
        private CFileNameEditorCsvMaster()
        {
        }

        // ------------------------------
        // メソッド
        // ------------------------------
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            openFileDialog.AddExtension = true;
            openFileDialog.AutoUpgradeEnabled = true;
            // Both existence checks are off, so the dialog can return a file or folder name that
            // does not exist yet.
            openFileDialog.CheckFileExists = false;
            openFileDialog.CheckPathExists = false;
            openFileDialog.FileName = "";
            openFileDialog.Filter = "マスターファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            // With AddExtension on, a name typed without an extension gets one added, which is
            // .csv under the first filter.
            openFileDialog.DefaultExt = ".csv";
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = false;
            openFileDialog.Title = "マスターファイルの指定";
        }

        // -----------------------
        // フォームデザイナで使用
        // -----------------------
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            return base.EditValue(context, provider, value);
        }
    }
}
