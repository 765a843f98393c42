/*
 * Shows the property grid's modal button whenever a context and an instance exist, but EditValue
 * returns the incoming value as is and opens no dialog.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace DRAVAVEX.DorriNia
{
	#region 抜出しの抜出し方法指定のプロパティエディタ

	/// <summary>
	/// 抜出しの抜出し方法指定のプロパティエディタ
	/// </summary>
	public class CExtractSettingEditor : UITypeEditor
	{
		private CExtractSettingEditor(){}

		public override object EditValue(ITypeDescriptorContext context,IServiceProvider provider,object value)
		{
            // The value comes back unchanged and nothing on the instance is modified.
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
