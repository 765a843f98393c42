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
			ConvertDne3Folder(fbd.SelectedPath);
		}

		/// <summary>Ver3のシステムフォルダーの各ジョブを読み、変換し、ライセンスで許可されている機能のものを登録する（各段はすべての種類を通すので、段の結果で止めない）</summary>
		internal bool ConvertDne3Folder(string strSystemFolder)
		{
			CDne3ConvertMngr cMngr = new CDne3ConvertMngr(strSystemFolder, m_SvrDataMngr, treeView1);
			cMngr.Load();
			cMngr.Convert();
			// a converted job is a new item: the licence gate of CreateItem (a kind left with no job gets no folder)
			int nRefused = 0;
			foreach (VCDne3JobMngr JobMngr in cMngr.JobMngrs) nRefused += JobMngr.JobTo.RemoveAll(JobInfo => !SCDneSvrMngrCommon.HasLicense(JobInfo, m_SvrDataMngr.System));
			if (nRefused > 0) SCMessageBoxWrapper.ShowMsgBoxWarning("この機能はライセンスで許可されていません。", Text);
			bool fRet = cMngr.Register();
			cMngr.CloseLog();
			WriteOperationLog(fRet, CLogInfo.EOpeLogCategory.TOOL, CLogInfo.EOpeLogActionCode.CONVERT_FROM_DNE3_2, strSystemFolder, cMngr.PathLog, "");
			SortTreeViewNode();
			return fRet;
		}
	}
}
