/*
 * Provides a file-name property editor that keeps the CSV editor base's behavior and only changes
 * how its open-file dialog starts. The dialog is filtered to .csv with an all-files fallback,
 * titled for a selection-condition file, and opens in the directory the base reports.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
 

namespace DRAVAVEX.DorriNia
{
	/// <summary>
    /// csvWebBtnMasterのファイル名を規定するプロパティエディタ クラス
	/// </summary>
    class CFileNameEditorCsvWebBtnMaster : CFileNameEditorCSV
	{
		/// <summary>
		/// 【コンストラクタ】
		/// </summary>
        private CFileNameEditorCsvWebBtnMaster()
		{
		}
		/// <summary>
		/// 【override】
		/// ダイアログ初期値設定処理
		/// </summary>
		/// <param name="openFileDialog">ダイアログオブジェクト</param>
		protected override void InitializeDialog( OpenFileDialog openFileDialog )
		{
			openFileDialog.AddExtension = true;
			openFileDialog.AutoUpgradeEnabled = true;
			// Both checks are off, so the user can enter a name for a file or folder that does not
			// exist yet.
			openFileDialog.CheckFileExists = false;		/* ファイルの存在確認   */
			openFileDialog.CheckPathExists = false;		/* パスの存在確認       */
			openFileDialog.FileName = "";
			openFileDialog.Filter = "選択条件ファイル(*.csv)|*.csv|"
									+ "すべてのファイル(*.*)|*.*";
			openFileDialog.DefaultExt = ".csv";
			openFileDialog.InitialDirectory = GetDefaultInitialDirectory();
			openFileDialog.Multiselect = false;         /* 複数ファイルの選択 */
			openFileDialog.RestoreDirectory = false;
			openFileDialog.Title = "選択条件ファイルの指定";
		}

		/// <summary>
		/// UITypeEditor
		/// プロパティウインドウから値を編集する場合の値
		/// </summary>
		public override object EditValue( ITypeDescriptorContext context,
							              IServiceProvider provider,
							              object value )
		{
			// Adds nothing, so editing runs entirely in the base class with the dialog set up
			// above.
			return base.EditValue( context, provider, value );
		}
	}
}
