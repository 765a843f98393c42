/*
 * Renders one Excel export job into a shared HTML page in the same shape as the original-file job:
 * heading, contents list, settings table, per-template table and footer. CreateHTML calls
 * SetContentsList and SetJobTable, and SetJobTable calls SetProcessDetailTable and then
 * SetTemplateSettingTable. Each step catches its own exceptions and writes the message into the
 * page. The settings table adds the book output type, usage and password mode. The per-template
 * table lists the file, sheet and cross-tab options of each template marked for export. Building
 * the page also stores default per-template entries for templates the job has no entry for.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.ComponentModel;


namespace DRAVAVEX.DorriNia
{
	#region CHtmlExportExcelJob Class
	/// <summary>
	/// Bound to one CExportExcelInfo; its ExportExcelDetailedInfo map may gain entries while the
	/// page is built.
	/// </summary>
	class CHtmlExportExcelJob : VCJobBase
	{
		#region member variable (Private)

		/// <summary>
		/// Anchor suffixes: headings and contents links both use "{JobID}-{suffix}", so JobID 42
		/// gives "42-1" and "42-2".
		/// </summary>
		const int ID_DETAIL_LIST = 1;						// ExcelファイルタグのＩＤ
		const int ID_TEMPLATE_SETTING = 2;					// テンプレート毎のタグのＩＤ
		const string STR_INDEX_LIST_LINK = "Excelファイル出力設定一覧へ";
		const string STR_PASSWORD = "パスワード";
		CExportExcelInfo m_cJobInfo;
		#endregion

		#region member function (Public)
		#region CHtmlExportExcelJob :  Constractor/Deconstractor
		public CHtmlExportExcelJob(CExportExcelInfo cJobInfo)
		{
			m_cJobInfo = cJobInfo;
		}
		#endregion

		#region CreateHTML :  個別HTML作成
		// 個別HTML作成
		public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
		{
			bool IsSuccess = false;
			try
			{
				#region タイトル設定
				// The heading ID is the job ID padded to four digits, so 42 gives "0042".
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

				#region フッターの作成
				CList cFooterHref = new CList(CList.EListType.UL);
				cFooterHref.SetClassName("Footer");
				// The link reaches the heading only if STR_FORMAT_NO applied to the job ID yields
				// the same text as the {0:D4} ID above.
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
				// Section errors are written into the page rather than returned, so the caller
				// sees only the bool.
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
				// These fragments must match the H3 IDs set in SetProcessDetailTable and
				// SetTemplateSettingTable.
				CAHref cJobLinkHeaderDataExportExcelDetail = new CAHref(String.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
				cHrefList.Add(cJobLinkHeaderDataExportExcelDetail.CreateHyperLink());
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
				// Same "{JobID}-1" format as the first contents link.
				cSubTitle.SetID(String.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
				cHtml.AddBody(cSubTitle);
				#endregion
				#region 出力テーブル作成

				// Every label must be distinct because Dictionary.Add throws on a repeat, which
				// would drop the whole table into the catch. Text values are encoded and link
				// values are inserted as HTML.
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
				// The item-name page is named after the job ID and the source file name. For
				// example, JobID 3 with D:\in\stock.txt gives 3_stock.html.
				string strCsvItemNameHtmlFile = string.Format("{0}_{1}", m_cJobInfo.JobID, Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathSource), ".html"));
				// If the page cannot be created, the cell falls back to the plain source path
				// instead of a link.
				if (!cJobCsvItemNameHTML.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strCsvItemNameHtmlFile), m_cJobInfo.PathSource))
				{
					dicTrInfo.Add("基ファイル", m_cJobInfo.PathSource);
				}
				else
				{
					CAHref aHref = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strCsvItemNameHtmlFile)), m_cJobInfo.PathSource);
					dicTrInfo.Add("基ファイル", aHref.CreateHyperLink());
				}
				//テンプレートファイル
				dicTrInfo.Add("テンプレートファイル", SCHtmlDefine.HtmlEncode(m_cJobInfo.PathTheme));
				//出力タイプ
				dicTrInfo.Add("出力タイプ", TypeDescriptor.GetConverter(m_cJobInfo.ExportExcelBookInfo.ExportBook).ConvertToString(m_cJobInfo.ExportExcelBookInfo.ExportBook));
				//利用形態
				dicTrInfo.Add("利用形態", TypeDescriptor.GetConverter(m_cJobInfo.ExportExcelBookInfo.ExportKind).ConvertToString(m_cJobInfo.ExportExcelBookInfo.ExportKind));
				//出力ファイル
				switch (m_cJobInfo.ExportExcelBookInfo.ExportBook)
				{
					// Only the Mono book setting adds an output-file row; NOT_EXPORT and any other
					// value add none.
					case CExportExcelBookInfo.EExportBook.Mono:					
						dicTrInfo.Add("出力ファイル", SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportExcelBookInfo.ExcelBook));
						break;
					case CExportExcelBookInfo.EExportBook.NOT_EXPORT:
				    default:
						break;
				}
				//パスワードの設定方法
				dicTrInfo.Add("パスワードの設定方法", TypeDescriptor.GetConverter(m_cJobInfo.ExportExcelPasswordInfo.ApplyDefaultPassword).ConvertToString(m_cJobInfo.ExportExcelPasswordInfo.ApplyDefaultPassword));
				//パスワード
				if (!String.IsNullOrEmpty(m_cJobInfo.ExportExcelPasswordInfo.Password))
				{
					// Only whether a book password exists is shown, not its text.
					dicTrInfo.Add(STR_PASSWORD, SCHtmlDefine.HtmlEncode("設定済"));

				}
				else
				{
					dicTrInfo.Add(STR_PASSWORD, SCHtmlDefine.HtmlEncode("未設定"));
				}
				//ファイルバックアップオプション情報
				SetFileBackupOptionInfo(m_cJobInfo.FileBackupSettingInfo, dicTrInfo);
				// 実行モード
				dicTrInfo.Add("実行モード", TypeDescriptor.GetConverter(m_cJobInfo.ExecMode).ConvertToString(m_cJobInfo.ExecMode));
				// このジョブを使用するスケジュール
				StringBuilder strScheduleNames = new StringBuilder();
				// Schedule names come from the option map keyed by job ID, and a job with no
				// schedules gets an empty cell. With IsCreateSchedule set, each name links to
				// ../Schedule/detail.html#<unID>. Each entry ends with <br> and CRLF.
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
				// CreateTable returns the table through its out parameter; it is styled before
				// being appended.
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

				// A missing theme file gives a notice and returns true early instead of failing.
				if (!File.Exists(m_cJobInfo.PathTheme))
				{
					cHtml.AddBodyString(STR_NONE_TEMPLATE_FILE);
					return true;
				}

				#region テンプレートに関する情報定義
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

				// Of the three collections filled here, only dicTemplates is read below.
				if (CTemplateMngr.LoadThemeFile(m_cJobInfo.PathTheme, lstPriority, dicTemplates, dicGroup) == CTemplateMngr.ETemplateMngrError.SUCCESS)
				{
					// Counts every template that has an entry in the job's map, exported or not,
					// so the "No" cell keeps the template's position. With A exported, B not and C
					// exported, the rows show 1 and 3.
					int intAllCount = 0;
					foreach (UInt32 ID in dicTemplates.Keys)
					{
						List<string> lstHead = new List<string>();
						List<string> lstRows = new List<string>();

						// A template without an entry is checked against the Excel output mode,
						// and a fitting one gets a new entry stored in the job. That entry takes
						// its export flag from ExecuteNewTemplate, its output file from the
						// cleaned template name plus .xlsx, and a cleaned sheet name. For a name
						// that needs no cleaning, template Sales gives Sales.xlsx.
						if (!m_cJobInfo.ExportExcelDetailedInfo.ContainsKey(ID))
						{
							CTemplateInfo cTemplateInfo = dicTemplates[ID];
							if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.EXCEL, cTemplateInfo.Type))
							{
								continue;
							}
							CExportExcelDetailedInfo cInfo = new CExportExcelDetailedInfo();
							cInfo.TeikeiType = cTemplateInfo.Type;
							cInfo.ID = ID;
							cInfo.IsExport = m_cJobInfo.ExecuteNewTemplate;
							cInfo.PathExport = CExportFileInfo.GetValidFileName(cTemplateInfo.Name) + ".xlsx";
							cInfo.SheetName = CExportExcelDetailedInfo.GetValidSheetName(cTemplateInfo.Name);
							m_cJobInfo.ExportExcelDetailedInfo.Add(ID, cInfo);
						}

						// By now the ID is always present, either from the job or because it was
						// just added.
						if (m_cJobInfo.ExportExcelDetailedInfo.ContainsKey(ID))
						{
							intAllCount++;
							#region テンプレート毎の設定への情報を追加
							// Only entries marked IsExport produce rows, but the others still
							// advance intAllCount.
							if (m_cJobInfo.ExportExcelDetailedInfo[ID].IsExport)
							{
								IntChecked++;
								#region チェックしたもの情報を追加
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
								lstHead.Add("利用形態");
								// Usage text comes from CCommon.GetEnumMessage for the entry's
								// ExportKind.
								lstRows.Add(SCHtmlDefine.HtmlEncode(CCommon.GetEnumMessage(m_cJobInfo.ExportExcelDetailedInfo[ID].ExportKind, typeof(CExportExcelDetailedInfo.EExportKind))));
								lstHead.Add("出力ファイル");
								lstRows.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportExcelDetailedInfo[ID].PathExport));

								lstHead.Add("シート名");
								lstRows.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportExcelDetailedInfo[ID].SheetName));
								lstHead.Add(STR_PASSWORD);
								// The row shows the entry's PasswordDisplay value, not a stored
								// password.
								lstRows.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportExcelDetailedInfo[ID].PasswordDisplay));

								// Cross-tab templates add the output method row. Only NEW_SETTING
								// also adds the row and column range entries, labelled through the
								// inherited STR_COMBINE_FORMAT.
								if (dicTemplates[ID].Type == CImportHelper.ETeikeiType.TEIKEI_CROSS)
								{
									lstHead.Add("出力方法");
									lstRows.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportExcelDetailedInfo[ID].HierarchyKind).ConvertToString(m_cJobInfo.ExportExcelDetailedInfo[ID].HierarchyKind));
									switch (m_cJobInfo.ExportExcelDetailedInfo[ID].HierarchyKind)
									{
										case CExportFileInfo.EExportHierarchyKind.NEW_SETTING:
											lstHead.Add(string.Format(STR_COMBINE_FORMAT, "出力範囲", "行"));
											lstRows.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportExcelDetailedInfo[ID].HierarchyRange.Row.ToString()));
											lstHead.Add(string.Format(STR_COMBINE_FORMAT, "出力範囲", "列"));
											lstRows.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportExcelDetailedInfo[ID].HierarchyRange.Col.ToString()));
											break;
									    default:
										    break;
									}									
								}

								lstHead.Add("出力対象");
								lstRows.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportExcelDetailedInfo[ID].ExportExcelKind).ConvertToString(m_cJobInfo.ExportExcelDetailedInfo[ID].ExportExcelKind));

								lstHead.Add("Excelテンプレートファイル");
								lstRows.Add(m_cJobInfo.ExportExcelDetailedInfo[ID].PathTemplate);
								lstHead.Add("データ開始位置");
								lstRows.Add(m_cJobInfo.ExportExcelDetailedInfo[ID].StartCell);

								// Adds one flag row by template type: the continuous-display flag
								// for cross-tab, and the duplicate-omission flag for FREE,
								// COORDINATE and MASTER201. CSV, fixed-length and any other type
								// add nothing.
								switch (dicTemplates[ID].Type)
								{
									case CImportHelper.ETeikeiType.TEIKEI_CROSS:
										lstHead.Add("集計項目名を連続表示する");
										lstRows.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportExcelDetailedInfo[ID].ContinuousDisplayDataFlag).ConvertToString(m_cJobInfo.ExportExcelDetailedInfo[ID].ContinuousDisplayDataFlag));
										break;
									case CImportHelper.ETeikeiType.FREE:
									case CImportHelper.ETeikeiType.COORDINATE:
									case CImportHelper.ETeikeiType.MASTER201:
										lstHead.Add("列項目の重複データを省略する");
										lstRows.Add(TypeDescriptor.GetConverter(m_cJobInfo.ExportExcelDetailedInfo[ID].ExcludeSameDataFlag).ConvertToString(m_cJobInfo.ExportExcelDetailedInfo[ID].ExcludeSameDataFlag));
										break;
									case CImportHelper.ETeikeiType.CSV:
									case CImportHelper.ETeikeiType.FIXED_LENGTH:
									default:
										break;
								}

								// The inherited helper appends more label/value pairs. It must add
								// to both lists in step, because the loop below pairs them by
								// index.
								SetExportOptionInfo(m_cJobInfo.ExportExcelDetailedInfo[ID].ExportOption,
													m_cJobInfo.ExportExcelDetailedInfo[ID].ExportCrossOptionForCooperation,
													m_cJobInfo.ExportExcelDetailedInfo[ID].ExportListOptionForCooperation,
													dicTemplates[ID].Type,
													lstHead,
													lstRows);

								// Each label cell gets class Lhead and sits beside its value in
								// one row.
								for (int i = 0; i < lstHead.Count; i++)
								{
									CTableRow trData = new CTableRow();
									CTableCell tdRowsHead = new CTableCell(lstHead[i], 1, 1, CTableCell.ECellType.DATA);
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
					// The table is appended only if at least one template is exported. Otherwise
					// the inherited STR_ERROR_GET_TEMPLATE text is shown instead.
					if (0 < IntChecked)
					{
						cHtml.AddBody(cTable);
					}
					else
					{
						cHtml.AddBodyString(STR_ERROR_GET_TEMPLATE);
					}
				}
				else
				{
					// Reached when the theme exists but LoadThemeFile did not report success.
					cHtml.AddBodyString(STR_ERROR_READ_TEMPLATE);
				}
				// Also reached after either message case, so only an exception leaves this false.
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
