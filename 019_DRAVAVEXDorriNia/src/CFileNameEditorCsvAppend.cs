/*
 * Sets up the file-open dialog used to choose the CSV file to be appended, by overriding the base
 * editor's InitializeDialog step; the editing itself is left to CFileNameEditorCSV.EditValue.
 */
using System.ComponentModel;
using System;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 連結用ファイル設定用FileNameEditorCSVクラス
    /// </summary>
    class CFileNameEditorCsvAppend : CFileNameEditorCSV
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CFileNameEditorCsvAppend()
        {
        }

        /// <summary>
        /// ダイアログの初期化
        /// </summary>
        /// <remarks>ファイル単位の文字列置換時（連結用）に使用するダイアログを初期化する</remarks>
        /// <param name="openFileDialog"></param>
        protected override void InitializeDialog( OpenFileDialog openFileDialog )
        {
            // ダイアログの初期化
            openFileDialog.AddExtension = true;                    // 存在しないファイルを指定された場合、既定拡張子を自動的に追加時の振舞い指定
            openFileDialog.AutoUpgradeEnabled = true;              // AutoUpgradeEnabled プロパティを設定します。
            // With false, the dialog accepts the name of a file that does not exist and shows no
            // error.
            openFileDialog.CheckFileExists = false;                // 存在しないファイルを指定するとエラーダイアログを表示
            // Likewise, a path that does not exist is accepted without an error.
            openFileDialog.CheckPathExists = false;                // 存在しないパスを指定するとエラーダイアログを表示
            openFileDialog.FileName = "";                        // デフォルトで選択表示するファイル名
            // There are two filter entries, with the CSV one listed first.
            openFileDialog.Filter = "連結用ファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";  // 選択可能なファイルの種類
            openFileDialog.DefaultExt = ".csv";                    // 既定の拡張子
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
            openFileDialog.Multiselect = false;                    // 複数ファイル選択の可否
            // With false, the process's current directory is not put back after the dialog closes.
            openFileDialog.RestoreDirectory = false;               // 最後に指定したディレクトリを復元
            openFileDialog.Title = "連結用ファイルの指定";            // ダイアログタイトル
        }

        public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
        {
            // Passes straight through to the base editor, so any change to how the value is edited
            // belongs there.
            return base.EditValue( context, provider, value );
        }
    }
}
