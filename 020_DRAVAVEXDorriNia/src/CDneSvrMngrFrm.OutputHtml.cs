using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 登録情報の出力とVer3ジョブのコンバート：019 の CHtmlMngr／CDne3ConvertMngr と共にビルドに入る
	/// </summary>
	public partial class CDneSvrMngrFrm
	{
		partial void ShowOutputHtmlDlg()
		{
			using (COutputHtmlDlg dlg = new COutputHtmlDlg(m_SvrDataMngr)) dlg.ShowDialog(this);
		}

		partial void ConvertDne3Jobs()
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog() { Description = "DataNature/E ver 3.2 のシステムフォルダーを選択してください" };
			if (fbd.ShowDialog(this) != DialogResult.OK) return;
			CDne3ConvertMngr cMngr = new CDne3ConvertMngr(fbd.SelectedPath, m_SvrDataMngr, treeView1);
			bool fRet = cMngr.Load() && cMngr.Convert() && cMngr.Register();
			cMngr.CloseLog();
			WriteOperationLog(fRet, CLogInfo.EOpeLogCategory.TOOL, CLogInfo.EOpeLogActionCode.CONVERT_FROM_DNE3_2, fbd.SelectedPath, cMngr.PathLog, "");
			SortTreeViewNode();
		}
	}
}
