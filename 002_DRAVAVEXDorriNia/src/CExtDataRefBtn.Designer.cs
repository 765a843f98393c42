using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
		partial class CExtDataRefBtn
		{
				/// <summary> 
				/// 必要なデザイナ変数です。
				/// </summary>
				private IContainer components = null;

				/// <summary> 
				/// 使用中のリソースをすべてクリーンアップします。
				/// </summary>
				/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
				protected override void Dispose(bool disposing)
				{
						if (disposing && components != null)
						{
								components.Dispose();
						}
						base.Dispose(disposing);
				}

				#region コンポーネント デザイナで生成されたコード

				/// <summary> 
				/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
				/// コード エディタで変更しないでください。
				/// </summary>
				private void InitializeComponent()
				{
						this.ofdExtFileDlg = new System.Windows.Forms.OpenFileDialog();
						this.SuspendLayout();
						// 
						// ofdExtFileDlg
						// 
						this.ofdExtFileDlg.FileName = "ofdExtFileDlg";
						this.ResumeLayout(false);

				}

				#endregion

				private System.Windows.Forms.OpenFileDialog ofdExtFileDlg;
		}
}
