/*
 * Edits the cleansing setting PathCle of a CCleansingInfo in a modal dialog. A source CSV path is
 * needed first; if none is set, the user is asked whether to pick one and may choose it in a file
 * dialog. The source path, a result buffer pre-filled with the current PathCle, the job name and
 * an initial folder are then passed as StringBuilders to CImportHelper.cdshowMainSet. When that
 * call returns 0, the buffer's content becomes the new PathCle. The incoming value is returned
 * unchanged.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace DRAVAVEX.DorriNia
{
	#region クレンジング設定のプロパティエディタ

	/// <summary>
	/// クレンジング設定のプロパティエディタ
	/// </summary>
	public class CCleansingDlgEditor : UITypeEditor
	{
		private CCleansingDlgEditor(){}

		public override object EditValue(ITypeDescriptorContext context,IServiceProvider provider,object value)
		{
			string strSourcePath;

			// context.Instance is cast to both CCleansingInfo and CJobInfo in this method, so its
			// type must satisfy both casts.
			if( false == String.IsNullOrEmpty( ((DRAVAVEX.DorriNia.CCleansingInfo)context.Instance).PathSource ) ){
				strSourcePath = ((DRAVAVEX.DorriNia.CCleansingInfo)context.Instance).PathSource;
			}else{
				// Answering No returns at once with nothing changed. If the user answers Yes but
				// cancels the file dialog, an empty string is stored in PathSource and the flow
				// goes on with it.
				if( DialogResult.Yes == SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo( "基ファイルが設定されていません。\r\n指定しますか？", "CSVファイルの指定" ) ){
					strSourcePath = this.GetSourceDataFilePath( ((DRAVAVEX.DorriNia.CJobInfo)context.Instance).SystemInfo.FolderData );
					((DRAVAVEX.DorriNia.CCleansingInfo)context.Instance).PathSource = strSourcePath;
				}else{
					return value;
				}
			}

			System.Text.StringBuilder strbuf_SrcPath = new System.Text.StringBuilder( strSourcePath );
			// If Append below adds more than 261 characters, the capacity grows, and that grown
			// capacity is what gets passed as the size.
			System.Text.StringBuilder strbuf_Path = new System.Text.StringBuilder( 261 );
			System.Text.StringBuilder strbuf_Name = new System.Text.StringBuilder( ((DRAVAVEX.DorriNia.CJobInfo)context.Instance).Name );
			System.Text.StringBuilder strbuf_InitPath;

			// Only the parent of FolderCLE is used; for example "C:\a\cle" gives "C:\a". An empty
			// FolderCLE gives an empty initial path.
			if( false == String.IsNullOrEmpty( ((DRAVAVEX.DorriNia.CCleansingInfo)context.Instance).SystemInfo.FolderCLE ) ){
				strbuf_InitPath = new System.Text.StringBuilder( Path.GetDirectoryName( ((DRAVAVEX.DorriNia.CCleansingInfo)context.Instance).SystemInfo.FolderCLE ) );
			}else{
				strbuf_InitPath = new System.Text.StringBuilder();	
			}
			
			// The current PathCle goes into the same buffer the call writes its result into.
			strbuf_Path.Append( ((DRAVAVEX.DorriNia.CCleansingInfo)context.Instance).PathCle );

			// The capacity argument is the full buffer capacity of strbuf_Path; a return of 0
			// means the new path in strbuf_Path is accepted.
			int iRet = CImportHelper.cdshowMainSet( strbuf_SrcPath, strbuf_Path, strbuf_Name, strbuf_Name.Length, strbuf_InitPath, strbuf_Path.Capacity );
			if( 0 == iRet ){
				((DRAVAVEX.DorriNia.CCleansingInfo)context.Instance).PathCle = strbuf_Path.ToString();
			}

			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if( null != context && null != context.Instance ){
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle( context );
		}

		/// <summary>
		/// 基ファイルを指定する
		/// </summary>
		/// <param name="strInitialDirectory">ファイル選択ダイアログの初期値となるパス</param>
		/// <returns>ファイルパス</returns>
		private string GetSourceDataFilePath( string strInitialDirectory )
		{
			string strRet = "";

			OpenFileDialog dlg = new OpenFileDialog();

			dlg.AddExtension			= true;
			dlg.AutoUpgradeEnabled		= true;
			dlg.CheckFileExists			= false;	// ファイルが存在しないときに警告を表示しない。
			dlg.CheckPathExists			= false;	// パスが存在しないときに警告を表示しない。
			dlg.FileName				= "";
			dlg.Filter					= "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
			dlg.DefaultExt				= ".csv";
			dlg.InitialDirectory		= strInitialDirectory;
			dlg.Multiselect				= false;
			dlg.RestoreDirectory		= false;	// ダイアログを表示するたびに、現在のディレクトリを対象にする。
			dlg.Title					= "CSVファイルの指定";

			if( DialogResult.OK == dlg.ShowDialog() ){
				strRet = dlg.FileName;
			}

			return strRet;
		}
	}

	#endregion
} // namespace DRAVAVEX.DorriNia
