/*
 * Renders one original-file export job into a shared HTML page as an H2 title, a contents list, a
 * settings table, a per-template table and a footer. CreateHTML is the entry point. It calls
 * SetContentsList and then SetJobTable, and SetJobTable calls SetProcessDetailTable and then
 * SetTemplateSettingTable. Each step appends to the same CHtml in that order. Every step catches
 * its own exceptions and writes the message into the page, so a failing section leaves error text
 * while the later sections are still built. Anchor IDs built from the job ID tie the contents
 * links to the section headings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.ComponentModel;


namespace DRAVAVEX.DorriNia
{

	#region CHtmlExportDataNatureJob Class
	/// <summary>
	/// Holds one job info for its whole lifetime. SetTemplateSettingTable adds entries to that
	/// job's CheckTemplateInfo map, so building the page changes the job object.
	/// </summary>
	public class CHtmlExportDataNatureJob : VCJobBase
	{
		const string STR_INDEX_LIST_LINK = "オリジナルファイル出力設定一覧へ";

		#region member variable (Private)
		/// <summary>
		/// Shown in place of the template table when the theme loads but no template is marked for
		/// output.
		/// </summary>
		const string STR_ERROR_GET_CHECK_TEMPLATE = "チェック対象のテンプレートがありませんでした。";
		/// <summary>
		/// Suffixes for the section anchors. Headings and contents links both use
		/// "{JobID}-{suffix}", so JobID 12 gives "12-1" and "12-2".
		/// </summary>
		const int ID_DETAIL_LIST = 1;							// オリジナルファイル出力タグのＩＤ
		const int ID_TEMPLATE_SETTING = 2;						// テンプレート毎のタグのＩＤ
		const string STR_PATH_DATA_NATURE = "オリジナルファイル";
		const string STR_PASSWORD = "パスワード";

		/// <summary>
		/// Assigned only by the constructor and read by every section builder.
		/// </summary>
		CExportDataNatureInfo m_cJobInfo;
		#endregion

		#region member function (Public)
		#region CHtmlExportDataNatureJob :  Constractor/Deconstractor
		public CHtmlExportDataNatureJob(CExportDataNatureInfo cJobInfo)
		{
			m_cJobInfo = cJobInfo;
		}
		#endregion

		#region CreateHTML :  オリジナルファイルジョブのHTML作成
		// オリジナルファイルジョブのHTML作成
		public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
		{
			// The sub-steps catch their own exceptions and their results are not checked, so this
			// stays false only when a line in this method itself throws.
			bool IsSuccess = false;
			try
			{
				#region タイトル設定
				// The job name is wrapped in full-width angle brackets before encoding. The
				// heading ID is the job ID padded to four digits (JobID 7 gives "0007"), which is
				// the fragment the list page links to.
				CHeadLine cTitle = new CHeadLine(CHeadLine.EHeadLineType.H2, SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
				cTitle.SetID(String.Format("{0:D4}", m_cJobInfo.JobID));
				cTitle.SetClassName(String.Format("{0}", "Title"));
				cHtml.AddBody(cTitle);
				#endregion

				#region CreateContentsList :  見出しリスト作成処理
				SetContentsList(cHtml);
				#endregion

				#region CreateJobTable :  ジョブ処理ブロック作成処理
				SetJobTable(cHtml, cHtmlOption);
				#endregion

				#region フッター作成
				CList cFooterHref = new CList(CList.EListType.UL);
				cFooterHref.SetClassName("Footer");
				// The "back to top" link formats the job ID with the inherited STR_FORMAT_NO. That
				// text must match the {0:D4} heading ID above for the link to land.
				CAHref cJobLinkFooter = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");
				cFooterHref.Add(cJobLinkFooter.CreateHyperLink());
				CAHref cAHrefList = new CAHref("list.html", STR_INDEX_LIST_LINK);
				cFooterHref.Add(cAHrefList.CreateHyperLink());
				cHtml.AddBody(cFooterHref);
				#endregion

				IsSuccess = true;
			}
			catch (Exception exc)
			{
				// The error goes into the page itself, so the generated HTML shows where rendering
				// stopped.
				SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
			}
			return IsSuccess;
		}
		#endregion
		#endregion

		#region member function (Private)
		#region SetContentsList :  見出しリスト作成処理
		// 見出しリスト作成処理
		private bool SetContentsList(CHtml cHtml)
		{
			bool IsSuccess = false;
			try
			{
				#region 見出しリストを作成
				CList cHrefList = new CList(CList.EListType.UL);
				cHrefList.SetClassName("Contentslist");
				// Both links target the H3 IDs set in SetProcessDetailTable and
				// SetTemplateSettingTable, so the suffix constants must stay in step with those
				// headings.
				CAHref cJobLinkHeaderDataNatureDetail = new CAHref(String.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
				cHrefList.Add(cJobLinkHeaderDataNatureDetail.CreateHyperLink());
				CAHref cJobLinkHeaderTemplateSetting = new CAHref(String.Format("#{0}-{1}", m_cJobInfo.JobID, ID_TEMPLATE_SETTING), "テンプレート毎の設定");
				cHrefList.Add(cJobLinkHeaderTemplateSetting.CreateHyperLink());
				cHtml.AddBody(cHrefList);
				#endregion
				IsSuccess = true;
			}
			catch (Exception exc)
			{
				SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
			}
			return IsSuccess;
		}
		#endregion
		
		#region SetJobTable :  ジョブ処理ブロック作成処理
		// ジョブ処理ブロック作成処理
		private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption)
		{
			bool IsSuccess = false;
			try
			{
				// 処理内容詳細
				SetProcessDetailTable(cHtml, cHtmlOption);

				// テンプレート毎の設定
				SetTemplateSettingTable(cHtml);
				IsSuccess = true;
			}
			catch (Exception exc)
			{
				SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
			}
			return IsSuccess;
		}
		#endregion

		#region SetProcessDetailTable :  処理内容詳細作成
		// 処理内容詳細作成
		private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption)
		{
			bool IsSuccess = false;
			try
			{
				#region タイトル作成
				CHeadLine cSubTitle = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
				cSubTitle.SetClassName("Caption");
				// Uses the same "{JobID}-1" format as the first contents link, so that link
				// resolves here.
				cSubTitle.SetID(String.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
				cHtml.AddBody(cSubTitle);
				#endregion

				#region 出力テーブル作成
				// Maps each row label to a cell for SCHtmlDefine.CreateTable. Every label must be
				// distinct because Dictionary.Add throws on a repeated key, and that would send
				// control to the catch and drop the whole table. Values are inserted as HTML,
				// which is why text is encoded and hyperlinks are not.
				Dictionary<string, string> dicTrInfo = new Dictionary<string, string>();

				// 管理ID -> ジョブID
				dicTrInfo.Add("管理ID", SCHtmlDefine.HtmlEncode(m_cJobInfo.JobID.ToString()));
				// ジョブ名
				dicTrInfo.Add("ジョブ名", SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));
				// コメント
				dicTrInfo.Add("コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));
				// 属性
				dicTrInfo.Add("属性", SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));
				// 基ファイル -> ファイル情報定義（標準）ファイル
				CCreateCsvItemNameHTML cJobCsvItemNameHTML = new CCreateCsvItemNameHTML();
				// The generated item-name page is named after the job ID and the source file, so two
				// jobs sharing a source file name write to different html files.
				string strCsvItemNameHtmlFile = string.Format("{0}_{1}", m_cJobInfo.JobID, Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathSource), ".html"));
				// Writes the item-name page from the source file. On success the cell links to
				// that page through the relative link folder, and otherwise it shows the source
				// path as plain text. For example, JobID 5 with source C:\data\sales.csv gives
				// 5_sales.html.
				if (!cJobCsvItemNameHTML.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strCsvItemNameHtmlFile), m_cJobInfo.PathSource))
				{
					dicTrInfo.Add("基ファイル", m_cJobInfo.PathSource);
				}
				else
				{
					CAHref aHref = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strCsvItemNameHtmlFile)), m_cJobInfo.PathSource);
					dicTrInfo.Add("基ファイル", aHref.CreateHyperLink());
				}
				// テンプレートファイル
				dicTrInfo.Add("テンプレートファイル", SCHtmlDefine.HtmlEncode(m_cJobInfo.PathTheme));
				//オリジナルファイル
				dicTrInfo.Add(STR_PATH_DATA_NATURE, SCHtmlDefine.HtmlEncode(m_cJobInfo.PathExport));
				//パスワード
				if (!String.IsNullOrEmpty(m_cJobInfo.Password))
				{
					// Only whether a password exists is shown; the password text itself is not put
					// into the page here.
					dicTrInfo.Add(STR_PASSWORD, SCHtmlDefine.HtmlEncode("設定済"));

				}
				else
				{
					dicTrInfo.Add(STR_PASSWORD, SCHtmlDefine.HtmlEncode("未設定"));
				}
				
				// ジョブの動作
				dicTrInfo.Add("ジョブの動作", TypeDescriptor.GetConverter(m_cJobInfo.ActionType).ConvertToString(m_cJobInfo.ActionType));
				//ファイルバックアップオプション情報
				SetFileBackupOptionInfo(m_cJobInfo.FileBackupSettingInfo, dicTrInfo);
				// 実行モード
				dicTrInfo.Add("実行モード", TypeDescriptor.GetConverter(m_cJobInfo.ExecMode).ConvertToString(m_cJobInfo.ExecMode));
				// このジョブを使用するスケジュール
				StringBuilder strScheduleNames = new StringBuilder();
				// Schedule names come from the option map keyed by job ID, and a job with no
				// schedules gets an empty cell. With IsCreateSchedule set, each name links to
				// ../Schedule/detail.html#<unID>; otherwise it is plain encoded text. Every entry
				// ends with <br> and CRLF.
				if (cHtmlOption.ScheduleInfo.ContainsKey(m_cJobInfo.JobID))
				{
					List<SCHtmlDefine.SScheduleInfo> lstScheduleInfo = cHtmlOption.ScheduleInfo[m_cJobInfo.JobID];
					foreach (SCHtmlDefine.SScheduleInfo cScheduleInfo in lstScheduleInfo)
					{
						if (cHtmlOption.IsCreateSchedule)
						{
							string strLink = Path.Combine("..", "Schedule");
							string strRef = string.Format("detail.html#{0}", cScheduleInfo.unID);
							string strRefLink = SCHtmlDefine.ReplaceRelativePath(Path.Combine(strLink, strRef));
							CAHref aHref = new CAHref(strRefLink, cScheduleInfo.strName);
							strScheduleNames.Append(aHref.CreateHyperLink());
						}
						else
						{
							strScheduleNames.Append(SCHtmlDefine.HtmlEncode(cScheduleInfo.strName));
						}
						strScheduleNames.Append("<br>");
						strScheduleNames.Append("\r\n");
					}
				}
				dicTrInfo.Add("このジョブを使用するスケジュール", strScheduleNames.ToString());
				// 作成日
				dicTrInfo.Add("作成日", m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));
				// 更新日
				dicTrInfo.Add("更新日", m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

				CTable cTable;
				// CreateTable hands the table back through its out parameter; it is then styled
				// and appended.
				SCHtmlDefine.CreateTable(dicTrInfo, out cTable);
				cTable.SetClassName("DetailList");
				cHtml.AddBody(cTable);
				#endregion
				IsSuccess = true;
			}
			catch (Exception exc)
			{
				SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
			}
			return IsSuccess;
		}
		#endregion

		#region SetTemplateSettingTable :  テンプレート毎の設定作成
		// テンプレート毎の設定作成
		private bool SetTemplateSettingTable(CHtml cHtml)
		{
			bool IsSuccess = false;
			try
			{
				#region タイトル作成
				CHeadLine cSubTitle = new CHeadLine(CHeadLine.EHeadLineType.H3, "テンプレート毎の設定");
				cSubTitle.SetClassName("Caption");
				cSubTitle.SetID(String.Format("{0}-{1}", m_cJobInfo.JobID, ID_TEMPLATE_SETTING));
				cHtml.AddBody(cSubTitle);
				#endregion

				// A missing theme file is not treated as a failure: a notice replaces the table
				// and the method returns true early.
				if (!File.Exists(m_cJobInfo.PathTheme))
				{
					cHtml.AddBodyString(STR_NONE_TEMPLATE_FILE);
					return true;
				}

				#region チェックしたテンプレート、全テンプレート用の変数定義
				// LoadThemeFile fills all three collections, but only dicTemplates is read below.
				List<UInt32> lstPriority;
				Dictionary<UInt32, CTemplateInfo> dicTemplates;
				Dictionary<UInt32, CTemplateGroupInfo> dicGroup;
				lstPriority = new List<UInt32>();
				dicTemplates = new Dictionary<uint, CTemplateInfo>();
				dicGroup = new Dictionary<uint, CTemplateGroupInfo>();
				CTable cTable;
				cTable = new CTable();
				cTable.SetClassName("TemplateSetting");
				int IntChecked;
				IntChecked = 0;
				#endregion

				if (CTemplateMngr.LoadThemeFile(m_cJobInfo.PathTheme, 
												lstPriority, 
												dicTemplates, 
												dicGroup) == CTemplateMngr.ETemplateMngrError.SUCCESS)
				{
					// Counts every template that has an entry in the job's map, checked or not, so
					// the "No" cell keeps each template's position. With A checked, B unchecked
					// and C checked, the rows show 1 and 3.
					int intAllCount = 0;
					foreach (UInt32 ID in dicTemplates.Keys)
					{
						List<string> lstHead = new List<string>();
						List<string> lstRows = new List<string>();

						// Templates the job has no entry for are first filtered by the
						// original-file output mode. A template that fits is added to the job's
						// own map with ExecuteNewTemplate as its checked state.
						if (!m_cJobInfo.CheckTemplateInfo.ContainsKey(ID))
						{
							CTemplateInfo cTemplateInfo = dicTemplates[ID];
							if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.DATANATURE, cTemplateInfo.Type))
							{
								continue;
							}
							m_cJobInfo.CheckTemplateInfo.Add(ID, m_cJobInfo.ExecuteNewTemplate);
						}

						// At this point the ID is always in the map, either from the job or
						// because it was just added.
						if (m_cJobInfo.CheckTemplateInfo.ContainsKey(ID))
						{
							intAllCount++;
							#region テンプレート毎の設定への情報を追加
							// Only checked templates produce rows, but unchecked ones still
							// advance intAllCount.
							if (m_cJobInfo.CheckTemplateInfo[ID])
							{
								IntChecked++;
								#region 詳細情報を追加
								// A header row holds the template name, followed by one row per
								// label/value pair.
								CTableRow trCordinate = new CTableRow();
								CTableCell tdCordinate = new CTableCell(SCHtmlDefine.HtmlEncode(dicTemplates[ID].Name), 1, 2, CTableCell.ECellType.DATA);
								trCordinate.Add(tdCordinate);
								cTable.Add(trCordinate);
								lstHead.Add("No");
								lstRows.Add(SCHtmlDefine.HtmlEncode(string.Format(STR_FORMAT_NO, intAllCount)));
								lstHead.Add("種別");
								lstRows.Add(SCHtmlDefine.HtmlEncode(dicTemplates[ID].TypeString));
								lstHead.Add("テンプレート名");
								lstRows.Add(SCHtmlDefine.HtmlEncode(dicTemplates[ID].Name));
								// lstHead and lstRows are parallel, so index i pairs a label cell
								// of class Lhead with its value.
								for (int i = 0; i < lstHead.Count; i++)
								{
									CTableRow trData = new CTableRow();
									CTableCell tdRowsHead = new CTableCell(lstHead[i], 1 , 1, CTableCell.ECellType.DATA);
									tdRowsHead.SetClassName("Lhead");
									trData.Add(tdRowsHead);
									trData.AddData(lstRows[i]);
									cTable.Add(trData);
								}
								#endregion
							}
							#endregion
						}
					}
					// The table is appended only when at least one template was checked. Otherwise
					// the prepared table is dropped and a message is shown instead.
					if (0 < IntChecked)
					{
						cHtml.AddBody(cTable);
					}
					else
					{
						cHtml.AddBodyString(STR_ERROR_GET_CHECK_TEMPLATE);
					}
				}
				else
				{
					// Reached when the theme file exists but LoadThemeFile did not report success.
					cHtml.AddBodyString(STR_ERROR_READ_TEMPLATE);
				}
				IsSuccess = true;
			}
			catch (Exception exc)
			{
				SCHtmlDefine.SetErrorMessageOfHtml(cHtml, exc.Message);
			}
			return IsSuccess;
		}
		#endregion
		#endregion
	}
	#endregion
}
