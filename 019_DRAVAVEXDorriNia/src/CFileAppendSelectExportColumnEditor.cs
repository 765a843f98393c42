/*
 * Lets the property window edit which columns a file-append setting exports. It first checks that
 * both the source file and the file to append exist, then opens a modal column-selection dialog
 * for that setting. On OK it writes the chosen columns onto the setting object itself.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;


namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// ファイル連結プロパティエディタの定義クラス
	/// </summary>
	public class CFileAppendSelectExportColumnEditor : UITypeEditor
	{
	    /// <summary>
		/// 【コンストラクタ】
		/// </summary>
		private CFileAppendSelectExportColumnEditor()
		{
		}

		/// <summary>
		/// 【UITypeEditor】
		/// プロパティウィンドウから値を編集する場合の処理
		/// </summary>
		/// <param name="context">現在位置を示す依存関係解決のための文脈を表すITypeDescriptorContextインターフェース</param>
		/// <param name="provider">プロパティに関するプロパティエディタが使用するサービスを検索するためのインターフェース（IServiceProvider）</param>
		/// <param name="value">編集中のプロパティの現在の値（Object）</param>
		/// <returns>（Object）</returns>
		public override object EditValue( ITypeDescriptorContext context,
		                                  IServiceProvider provider,
		                                  object value )
		{
			// context.Instance must be a CFileAppendInfo, since both path checks read its absolute
			// paths. A missing source file returns before the append file is checked, so at most
			// one warning shows.
			if ( CCommonFile.IsExistsPath( ((CFileAppendInfo)context.Instance).PathSource_Absolute ) == false ) {
                SCMessageBoxWrapper.ShowMsgBoxWarning( string.Format( "基ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}", ((CFileAppendInfo)context.Instance).PathSource_Absolute ),
				                   	                   "ファイル統合のプロパティ" );
				return value;
			}
			if ( CCommonFile.IsExistsPath( ((CFileAppendInfo)context.Instance).PathAppend_Absolute ) == false ) {
                SCMessageBoxWrapper.ShowMsgBoxWarning( string.Format( "連結用ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n連結用ファイル：{0}", ((CFileAppendInfo)context.Instance).PathAppend_Absolute ),
				                   "ファイル統合のプロパティ" );
				return value;
			}

			// The dialog is built from the same instance and disposed by the using block. Any
			// result other than OK leaves ExportColumnProperty unchanged.
			using ( CFileAppendSelectExportColumnDlg oDialog = new CFileAppendSelectExportColumnDlg( (CFileAppendInfo)context.Instance ) ) {
				if ( System.Windows.Forms.DialogResult.OK == oDialog.ShowDialog() ) {
					((CFileAppendInfo)context.Instance).ExportColumnProperty = oDialog.ExportColumnProperty;
				}
			}
			// The incoming value is returned unchanged on every path. The edit takes effect only
			// through the assignment to the instance above.
			return value;
		}

		/// <summary>
		/// 【UITypeEditor】
		/// プロパティウィンドウから値を編集する場合のスタイル設定
		/// </summary>
		/// <param name="context">現在位置を示す依存関係解決のための文脈を表すITypeDescriptorContextインターフェース</param>
		/// <returns>プロパティ変更に使用するダイアログ表示方法スタイル</returns>
		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			// Modal style makes the property window call EditValue through a dialog. Without a
			// context instance the base style applies, because EditValue needs that instance.
			if ( context != null && context.Instance != null ) {
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle( context );
		}
	}
}
