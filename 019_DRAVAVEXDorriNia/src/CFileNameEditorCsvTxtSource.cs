/*
 * Open-file property editor for the source file that changes only the dialog setup of its base
 * editor. It filters csv and txt files, defaults to .csv and titles the dialog for the source
 * file. It starts in the base editor's default directory and turns off both existence checks, so a
 * file name that does not exist yet is accepted.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// csvとTxtのみ対象とした　ファイル指定エディター
    /// </summary>
    class CFileNameEditorCsvTxtSource : CFileNameEditorCSV
    {
        #region 構築、破棄

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CFileNameEditorCsvTxtSource()
        {
        }

        #endregion

        #region オーバーライド関数

        /// <summary>
        /// ダイアログ初期化
        /// </summary>
        /// <param name="openFileDialog">オープンファイル コントロール</param>
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            // 拡張子を自動付加
            openFileDialog.AddExtension = true;

            // アップグレード自動実行
            openFileDialog.AutoUpgradeEnabled = true;

            // ファイル存在確認
            openFileDialog.CheckFileExists = false;

            // パス存在確認
            openFileDialog.CheckPathExists = false;

            // ファイル名
            openFileDialog.FileName = "";

            //フィルター
            openFileDialog.Filter = "基ファイル(*.csv)|*.csv|TXTファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*";

            // デフォルトの拡張子
            openFileDialog.DefaultExt = ".csv";

            // 初期ディレクトリ
            openFileDialog.InitialDirectory = GetDefaultInitialDirectory();

            //複数指定の可否
            openFileDialog.Multiselect = false;

            // 初回に選択したディレクトリ指定
            openFileDialog.RestoreDirectory = false;

            //タイトル
            openFileDialog.Title = "基ファイルの指定";
        }

        // ファイル指定
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Passes straight to the base editor; the behaviour differs only through the
            // InitializeDialog override above.
            return base.EditValue(context, provider, value);
        }
        #endregion
    }
}
