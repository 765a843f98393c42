/*
 * Collects original-file export jobs and writes two pages from them. The detail page holds every
 * job's block in the order the jobs were added. The list page has one row per job, each linking
 * into the detail page. Jobs must be added with SetExportDataNatureInfo before either Create
 * method runs, and the list is cleared only in the constructor. Both Create methods rethrow any
 * exception instead of returning false.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace DRAVAVEX.DorriNia
{
	class CHtmlExportDataNatureMngr
	{
		#region member variable (Private)
		const string STR_HEADER = "オリジナルファイル出力設定登録リスト一覧";
		const string STR_HTML_TITLE = "オリジナルファイル出力設定";
		const string STR_BODY_CLASS_NAME = "ExportDataNature";
		const string STR_PATH_DEFAULT = "DataNatureの管理\\ジョブ設定\\オリジナルファイル出力設定\\";
		const string STR_FUNC_NAME = "オリジナルファイル出力設定";
		
		/// <summary>
		/// Jobs in insertion order; both pages iterate it, so rows and blocks appear in the same
		/// sequence.
		/// </summary>
		List<CExportDataNatureInfo> m_lstJobInfo = new List<CExportDataNatureInfo>();
		#endregion

		#region member function (Public)
		#region CHtmlExportDataNatureMngr :  Contractor/Deconstractor
		public CHtmlExportDataNatureMngr()
		{
			m_lstJobInfo.Clear();
		}
		#endregion
		#region SetExportDataNatureInfo : 
		/// <summary>
		/// オリジナルファイル情報を保存
		/// </summary>
		/// <param name="cJobInfo">オリジナルファイル情報</param>
		public void SetExportDataNatureInfo(CExportDataNatureInfo cJobInfo)
		{
			m_lstJobInfo.Add(cJobInfo);
		}
		#endregion

		#region CreateDetailHTML :  オリジナルファイル定義の詳細HTML作成
		// オリジナルファイル定義の詳細HTML作成
		public bool CreateDetailHTML(string strHTMLPath, CHtmlOption cHtmlOption)
		{
			bool IsSuccess = false;
			try
			{
				CHtml cHtml = new CHtml();
				cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
				// Item-name pages are written to a csv folder beside the output page, and links
				// use the matching relative name "csv". The detail page and its csv folder must
				// therefore stay together.
				cHtml.CsvItemNameHtmFolder = Path.Combine(Path.GetDirectoryName(strHTMLPath), "csv");
				cHtml.CsvItemNameHtmlLinkFolder = "csv";
				cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);
				cHtml.SetTitle(STR_HTML_TITLE);

				#region ヘッダー作成
				CHeadLine cHeader = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_HEADER));
				cHeader.SetClassName("Title");
				cHtml.AddBody(cHeader);
				#endregion

				#region 詳細情報を追加
				// Each job's block is followed by a horizontal rule. The job's CreateHTML result
				// is not checked because the job writes its own errors into the page.
				foreach (CExportDataNatureInfo cJobInfo in m_lstJobInfo)
				{
					CHtmlExportDataNatureJob cHtmlExportDataNatureJob = new CHtmlExportDataNatureJob(cJobInfo);
					cHtmlExportDataNatureJob.CreateHTML(cHtml, cHtmlOption);
					CHorizontalRule cHorizontalRuleOne = new CHorizontalRule();
					cHtml.AddBody(cHorizontalRuleOne);
				}
				#endregion

				#region CopyRight :  CopyRight追加
				// CopyRight追加
				CSpan cCopyRight = new CSpan("Copyright &copy 2012 Sample Software Ltd.");
				cCopyRight.SetClassName("CopyRight");
				cHtml.AddBody(cCopyRight);
				#endregion
				#region HTML作成
				// Nothing reaches disk until every job has been rendered into the in-memory page.
				cHtml.WriteHTML(strHTMLPath);
				IsSuccess = true;
				#endregion
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
			}
			// IsSuccess is set to true once the page
			// is written; failures are thrown instead.
			return IsSuccess;
		}
		#endregion

		#region CreateListHtml :  オリジナルファイル定義一覧HTMLを作成する
		public bool CreateListHtml(string strHTMLPath, Dictionary<CHtmlAllJobList.EJobKind, CTable> dicAllJobListTable)
		{
			bool IsSuccess = false;
			try
			{
				#region 見出し作成
				List<string> lstHead = new List<string>();
				List<List<string>> lstRows = new List<List<string>>();
				lstHead.Add("No");
				lstHead.Add("フォルダ名");
				lstHead.Add("ジョブ名");
				lstHead.Add("コメント");
				lstHead.Add("基ファイル");
				lstHead.Add("更新日");
				#endregion

				#region リストに詳細情報追加
				// Rows are numbered by position, so the first row is 0001 whatever its job ID is.
				int IntNo = 0;
				foreach (CExportDataNatureInfo cJobInfo in m_lstJobInfo)
				{
					List<string> lstBodyData = new List<string>();
					IntNo++;

					lstBodyData.Add(String.Format("{0:D4}", IntNo));
					lstBodyData.Add(SCHtmlDefine.CreateJobFolderName(cJobInfo.FullPath, STR_PATH_DEFAULT));
					// Links to ExportDataNature/detail.html#<JobID in four digits>, which matches
					// the H2 ID that CHtmlExportDataNatureJob sets, so JobID 7 targets #0007.
					CAHref cDetailLink = new CAHref(SCHtmlDefine.GetRelativePath(Path.Combine(STR_BODY_CLASS_NAME, string.Format("{0}#{1}", "detail.html", string.Format("{0:D4}", cJobInfo.JobID))), 1), cJobInfo.Name);
					lstBodyData.Add(cDetailLink.CreateHyperLink());
					lstBodyData.Add(SCHtmlDefine.HtmlEncode(cJobInfo.Comment));
					// Only the source file name is listed; the detail page shows the full path.
					lstBodyData.Add(Path.GetFileName(cJobInfo.PathSource));
					lstBodyData.Add(cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

					lstRows.Add(lstBodyData);
				}
				#endregion

				CCreateListHTML cCreateListHtml = new CCreateListHTML(STR_BODY_CLASS_NAME, STR_HTML_TITLE, STR_FUNC_NAME, CHtmlAllJobList.EJobKind.DSF);
				cCreateListHtml.CreateHTML(strHTMLPath, lstHead, lstRows, dicAllJobListTable);
				IsSuccess = true;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
			}
			return IsSuccess;
		}
		#endregion
		#endregion
	}
}
