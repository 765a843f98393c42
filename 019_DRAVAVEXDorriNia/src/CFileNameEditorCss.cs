/*
 * Lets the user pick a CSS file in the property grid. The editor creates one OpenFileDialog the
 * first time it is used and keeps it in a field for later edits. Before each showing, FileName and
 * InitialDirectory are set from the current value or the owning object. The chosen path is
 * returned on OK, and the original value on cancel.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace DRAVAVEX.DorriNia
{
	#region ファイル名を入力するプロパティ編集クラス

	/// <summary>
	/// ファイル名を入力するプロパティエディタ（CSS用）
	/// </summary>
	internal class CFileNameEditorCss : System.Windows.Forms.Design.FileNameEditor
	{
		/// <summary>ファイル選択ダイアログ</summary>
		OpenFileDialog m_OpenFileDialog = null;

		/// <summary>コンストラクタは使用不可。</summary>
		private CFileNameEditorCss()
		{
		}

		/// <summary>
		/// The user's Personal (documents) folder serves as the fallback start folder.
		/// </summary>
		private string GetDefaultInitialDirectory()
		{
			return Environment.GetFolderPath( Environment.SpecialFolder.Personal );
		}

		/// <summary>
		/// Runs only once, when EditValue first creates the dialog; later edits reuse these
		/// settings and change only FileName and InitialDirectory.
		/// </summary>
		protected override void InitializeDialog(OpenFileDialog openFileDialog)
		{
			openFileDialog.AddExtension			= true;
			openFileDialog.AutoUpgradeEnabled	= true;
			openFileDialog.CheckFileExists		= false;	// ファイルが存在しないときに警告を表示しない。
			openFileDialog.CheckPathExists		= false;	// パスが存在しないときに警告を表示しない。
			openFileDialog.FileName				= "";
			openFileDialog.Filter				= "スタイルシート(*.css)|*.css|すべてのファイル(*.*)|*.*";
			openFileDialog.DefaultExt			= ".css";
			openFileDialog.InitialDirectory		= this.GetDefaultInitialDirectory();
			openFileDialog.Multiselect			= false;
			openFileDialog.RestoreDirectory		= false;	// ダイアログを表示するたびに、現在のディレクトリを対象にする。
			openFileDialog.Title				= "スタイルシートの指定";
		}

		public override object EditValue(ITypeDescriptorContext context,IServiceProvider provider,object value)
		{
			if( m_OpenFileDialog == null ){
				m_OpenFileDialog = new OpenFileDialog();
				this.InitializeDialog( m_OpenFileDialog );
			}

			// For a non-string value, including null, FileName and InitialDirectory keep whatever
			// the previous edit left in them.
			if( value is System.String ){
				if( true == String.IsNullOrEmpty( value.ToString() ) ){
					m_OpenFileDialog.FileName = "";
					// CJobInfo is tested before CExportHtmlDetailedInfo, so an instance of both
					// types takes the CJobInfo branch.
					if( context.Instance is DRAVAVEX.DorriNia.CJobInfo ){
						m_OpenFileDialog.InitialDirectory = ((DRAVAVEX.DorriNia.CJobInfo)(context.Instance)).SystemInfo.FolderWEB;
					}else if( context.Instance is DRAVAVEX.DorriNia.CExportHtmlDetailedInfo ){
						m_OpenFileDialog.InitialDirectory = ((DRAVAVEX.DorriNia.CExportHtmlDetailedInfo)(context.Instance)).SystemInfo.FolderWEB;
					}else{
						m_OpenFileDialog.InitialDirectory = this.GetDefaultInitialDirectory();
					}
				}else{
					string strAbsPath_CssPath = String.Empty;
					string strDirPath = String.Empty;

					// For CExportHtmlDetailedInfo, the instance's PathCss_Absolute is used rather
					// than the stored value.
					if( context.Instance is DRAVAVEX.DorriNia.CExportHtmlDetailedInfo ){
						strAbsPath_CssPath = ((DRAVAVEX.DorriNia.CExportHtmlDetailedInfo)(context.Instance)).PathCss_Absolute;
					}else{
						strAbsPath_CssPath = value.ToString();
					}

					// For example, "C:\web\s.css" gives FileName "s.css" and InitialDirectory
					// "C:\web". A bare "s.css" has an empty directory, so the Personal folder is
					// used instead.
					m_OpenFileDialog.FileName = Path.GetFileName( strAbsPath_CssPath );
					string strDirectoryName = Path.GetDirectoryName( strAbsPath_CssPath );
					if( null == strDirectoryName || 0 >= strDirectoryName.Length ){
						m_OpenFileDialog.InitialDirectory = this.GetDefaultInitialDirectory();
					}else{
						m_OpenFileDialog.InitialDirectory = strDirectoryName;
					}
				}
			}

			// Cancel keeps the original value; OK returns the full selected path.
			if( DialogResult.OK != m_OpenFileDialog.ShowDialog() ){
				return value;
			}

			return m_OpenFileDialog.FileName;
		}
	}

	#endregion
} // namespace DRAVAVEX.DorriNia
