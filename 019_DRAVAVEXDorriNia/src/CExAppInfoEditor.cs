/*
 * Provides two modal property-grid editors for a CExAppInfo: one edits ExecuteProgram.PathApp and
 * ExecuteProgram.Parameter, the other the success and error return codes. Each editor copies the
 * current values into its dialog and shows it. Only on OK are the values copied back onto the
 * instance, and the dialog is disposed either way. The incoming value is returned unchanged, so
 * the edit reaches the caller only through the instance.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace DRAVAVEX.DorriNia
{
	#region 外部アプリケーションの実行プロパティエディタ

	#region 実行プログラム情報を設定するプロパティエディタ

	/// <summary>
	/// 実行プログラム情報を設定するプロパティエディタ
	/// </summary>
	public class CExAppExcecuteProgramEditor : UITypeEditor
	{
		private CExAppExcecuteProgramEditor(){}

		public override object EditValue(ITypeDescriptorContext context,IServiceProvider provider,object value)
		{
			DRAVAVEX.DorriNia.CExAppExecuteProgramSettingDlg dlg = new DRAVAVEX.DorriNia.CExAppExecuteProgramSettingDlg();

			// context.Instance must be a CExAppInfo whose ExecuteProgram is not null; otherwise
			// these reads throw.
			dlg.PathApp = ((DRAVAVEX.DorriNia.CExAppInfo)context.Instance).ExecuteProgram.PathApp;
			dlg.Parameter = ((DRAVAVEX.DorriNia.CExAppInfo)context.Instance).ExecuteProgram.Parameter;
			// On OK, PathApp and Parameter are written back together; cancelling leaves both
			// untouched.
			if( DialogResult.OK == dlg.ShowDialog() ){
				((DRAVAVEX.DorriNia.CExAppInfo)context.Instance).ExecuteProgram.PathApp = dlg.PathApp;
				((DRAVAVEX.DorriNia.CExAppInfo)context.Instance).ExecuteProgram.Parameter = dlg.Parameter;
			}
			dlg.Dispose();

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

	#region 実行終了時リターンコード情報を設定するプロパティエディタ

	/// <summary>
	/// 実行終了時リターンコード情報を設定するプロパティエディタ
	/// </summary>
	public class CExAppReturnCodeSettingEditor : UITypeEditor
	{
		private CExAppReturnCodeSettingEditor(){}

		public override object EditValue(ITypeDescriptorContext context,IServiceProvider provider,object value)
		{
			DRAVAVEX.DorriNia.CExAppReturnCodeSettingDlg dlg = new DRAVAVEX.DorriNia.CExAppReturnCodeSettingDlg();

			// Both return codes are loaded into the dialog and, on OK, written back as a pair.
			dlg.RetuenCodeSuccess = ((DRAVAVEX.DorriNia.CExAppInfo)context.Instance).RetuenCodeSuccess;
			dlg.RetuenCodeError = ((DRAVAVEX.DorriNia.CExAppInfo)context.Instance).RetuenCodeError;
			if( DialogResult.OK == dlg.ShowDialog() ){
				((DRAVAVEX.DorriNia.CExAppInfo)context.Instance).RetuenCodeSuccess = dlg.RetuenCodeSuccess;
				((DRAVAVEX.DorriNia.CExAppInfo)context.Instance).RetuenCodeError = dlg.RetuenCodeError;
			}
			dlg.Dispose();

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

	#endregion
} // namespace DRAVAVEX.DorriNia
