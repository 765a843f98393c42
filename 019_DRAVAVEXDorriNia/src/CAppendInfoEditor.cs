/*
 * Provides two modal property-grid editors for a CAppendInfo instance: one chooses the export
 * columns and one chooses the relation columns between a source file and a master file. Each
 * editor first checks that both absolute paths exist, checking the source first. It then hands the
 * paths, the header flags and the current selection to a dialog through SetCsvData. The dialog is
 * shown only when SetCsvData returns SUCCESS, and its results are written back onto the instance
 * only when the user presses OK. EditValue returns the incoming value unchanged, so every edit
 * reaches the caller through side effects on context.Instance.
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
	#region 出力項目を指定するプロパティエディタ

	/// <summary>
	/// 出力項目を指定するプロパティエディタ
	/// </summary>
	public class CAppendSelectExportColumnEditor : UITypeEditor
	{
		private CAppendSelectExportColumnEditor(){}

		/// <summary>
		/// context.Instance must be a CAppendInfo; any other type makes the casts below throw
		/// InvalidCastException.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context,IServiceProvider provider,object value)
		{
			// The source is checked before the master, so if both files are missing only the
			// source warning is shown.
			if( File.Exists( ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathSource_Absolute ) ){
				
				if( File.Exists( ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathMaster_Absolute ) ){

					CAppendSelectExportColumnDlg dlg = new CAppendSelectExportColumnDlg();
					dlg.PathSource = ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathSource_Absolute;
					dlg.PathMaster = ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathMaster_Absolute;

					// SetCsvData receives both paths, their header flags and the current
					// ExportColumnProperty. SUCCESS opens the dialog, SOURCE_ERROR and
					// MASTER_ERROR show a read warning, and any other result does nothing.
					switch( dlg.SetCsvData( ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathSource_Absolute, ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).ColumnExists_PathSource,
											((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathMaster_Absolute, ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).ColumnExists_PathMaster, ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).ExportColumnProperty ) ){
						case CAppendSelectExportColumnDlg.EReadErrorType.SUCCESS:
							// Cancelling leaves ExportColumnProperty as it was.
							if( DialogResult.OK == dlg.ShowDialog() ){
								((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).ExportColumnProperty = dlg.ExportColumnProperty;
							}
							break;
						case CAppendSelectExportColumnDlg.EReadErrorType.SOURCE_ERROR:
							SCMessageBoxWrapper.ShowMsgBoxWarning( String.Format( "基ファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}", ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathSource_Absolute ), "データ連結設定のプロパティ" );
							break;
						case CAppendSelectExportColumnDlg.EReadErrorType.MASTER_ERROR:
							SCMessageBoxWrapper.ShowMsgBoxWarning( String.Format( "マスターファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\nマスターファイル：{0}", ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathMaster_Absolute ), "データ連結設定のプロパティ" );
							break;
						default:
							break;
					}

					// The dialog is disposed after whichever switch branch ran, including the
					// warning branches where it was never shown.
					dlg.Dispose();
				}else{
					SCMessageBoxWrapper.ShowMsgBoxWarning( String.Format( "マスターファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\nマスターファイル：{0}", ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathMaster_Absolute ), "データ連結設定のプロパティ" );
				}

			}else{
				SCMessageBoxWrapper.ShowMsgBoxWarning( String.Format( "基ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}", ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathSource_Absolute ), "データ連結設定のプロパティ" );
			}

			// The original value goes back to the grid because the result has already been
			// assigned to the instance.
			return value;
		}

		/// <summary>
		/// Modal gives the grid a button that opens EditValue. Without a context or an instance,
		/// the base class style is used and no button appears.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if( null != context && null != context.Instance ){
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle( context );
		}
	}

	/// <summary>
	/// 条件項目を指定するプロパティエディタ
	/// </summary>
	public class CAppendRelationColumnEditor : UITypeEditor
	{
		private CAppendRelationColumnEditor(){}

		/// <summary>
		/// Follows the same existence-check, load, show and write-back flow as the export-column
		/// editor, but edits the pair of relation indices.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context,IServiceProvider provider,object value)
		{
			if( File.Exists( ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathSource_Absolute ) ){
				
				if( File.Exists( ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathMaster_Absolute ) ){
					
					CAppendRelationColumnDlg dlg = new CAppendRelationColumnDlg();
					dlg.PathSource = ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathSource_Absolute;
					dlg.PathMaster = ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathMaster_Absolute;
					
					// The current RelationalIndex_PathSource and RelationalIndex_PathMaster values
					// are passed in together with the paths and header flags.
					switch( dlg.SetCsvData( ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathSource_Absolute, ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).ColumnExists_PathSource,
						((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathMaster_Absolute, ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).ColumnExists_PathMaster, ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).RelationalIndex_PathSource, ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).RelationalIndex_PathMaster ) ){
						case CAppendRelationColumnDlg.EReadErrorType.SUCCESS:
							// Both indices are written together only on OK, so a cancel never
							// leaves a mismatched pair.
							if( DialogResult.OK == dlg.ShowDialog() ){
								((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).RelationalIndex_PathSource = dlg.RelationIndex_Source;
								((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).RelationalIndex_PathMaster = dlg.RelationIndex_Master;
							}
							break;
						case CAppendRelationColumnDlg.EReadErrorType.SOURCE_ERROR:
							SCMessageBoxWrapper.ShowMsgBoxWarning( String.Format( "基ファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}", ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathSource_Absolute ), "データ連結設定のプロパティ" );
							break;
						case CAppendRelationColumnDlg.EReadErrorType.MASTER_ERROR:
							SCMessageBoxWrapper.ShowMsgBoxWarning( String.Format( "マスターファイルの読み込みができませんでした。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\nマスターファイル：{0}", ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathMaster_Absolute ), "データ連結設定のプロパティ" );
							break;
						default:
							break;
					}
					
					dlg.Dispose();
				}else{
					SCMessageBoxWrapper.ShowMsgBoxWarning( String.Format( "マスターファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\nマスターファイル：{0}", ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathMaster_Absolute ), "データ連結設定のプロパティ" );
				}
				
			}else{
				SCMessageBoxWrapper.ShowMsgBoxWarning( String.Format( "基ファイルが見つかりません。\r\nファイル名およびファイルの保管場所が正しいか確認してください。\r\n\r\n基ファイル：{0}", ((DRAVAVEX.DorriNia.CAppendInfo)context.Instance).PathSource_Absolute ), "データ連結設定のプロパティ" );
			}

			// Returned unchanged; the new indices already sit on the instance.
			return value;
		}
		
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if( null != context && null != context.Instance ){
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle( context );
		}
	}

	#endregion
} // namespace DRAVAVEX.DorriNia
