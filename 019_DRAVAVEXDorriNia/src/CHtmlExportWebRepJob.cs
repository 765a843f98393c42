/*
 * Renders one job's web-report settings as an HTML fragment appended to a caller-supplied CHtml
 * page. CreateHTML writes a title, then a contents list and a job table whose sections depend on
 * the utilization form. Web-button forms read column and button-group data through the
 * CImportHelper helper object, which LoadTemplateInfo creates and CreateHTML destroys when it
 * ends. Other forms read the theme file through CTemplateMngr and list each exported template.
 * LoadTemplateInfo caches its results in the member fields, so SetWebBtnSettingTable reuses what
 * SetProcessDetailTable loaded earlier in the same CreateHTML call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// One instance is bound to a single job's settings object, whose detailed-info dictionaries it
    /// reads and may add to. The helper-created flag ties the CImportHelper object's lifetime to
    /// this instance, so ReleaseHelper and the finalizer check it before destroying.
    /// </summary>
    class CHtmlExportWebRepJob : VCJobBase
    {
        #region 定数
        /// <summary>テンプレート設定一覧へのリンク文字列</summary>
        private const string STR_INDEX_LIST_LINK = "Webレポート設定一覧へ";
        /// <summary>詳細情報ID</summary>
        private const int ID_DETAIL_LIST = 1;
        /// <summary>テンプレート毎の設定ID</summary>
        private const int ID_TEMPLATE_SETTING = 2;
        /// <summary>Webボタンの設定ID</summary>
        private const int ID_WEBBTN_SETTING = 3;
        /// <summary>テンプレートに該当がないエラー文言</summary>
        private const string STR_ERROR_GET_TARGET_TEMPLATE = "対象のテンプレートがありませんでした。";
        /// <summary>出力対象の列がないエラー文言</summary>
        private const string STR_ERROR_GET_FIELD = "出力対象の列がありませんでした。";
        #endregion

        #region メンバー変数
        /// <summary>Webレポートジョブ情報へのアクセサ</summary>
        private CExportWebReportInfo m_cJobInfo;
        /// <summary>テンプレートファイルの読込状態</summary>
        private bool m_fLoadTemplate;
        /// <summary>対象のテンプレートが存在するかの状態</summary>
        private bool m_fExistTemplate;
        /// <summary>テンプレート名</summary>
        private string m_strTemplateName;
        /// <summary>ボタンクラスグループ名</summary>
        private string m_strBtnClsGrpName;
        /// <summary>フィールド名アクセサ</summary>
        private Dictionary<uint, string> m_dicFldName;
        /// <summary>ヘルパーオブジェクトの生成状態</summary>
        private bool m_fHelperCreated;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// The job info is kept by reference, not copied, so entries that SetTemplateSettingTable
        /// adds to its detailed-info dictionary are visible to the caller. m_fHelperCreated keeps
        /// its default of false here.
        /// </summary>
        public CHtmlExportWebRepJob(CExportWebReportInfo cJobInfo)
        {
            m_cJobInfo = cJobInfo;
            m_fLoadTemplate = false;
            m_fExistTemplate = false;
            m_strTemplateName = string.Empty;
            m_strBtnClsGrpName = string.Empty;
            // m_dicFldName stays null until CreateHTML or LoadTemplateInfo assigns a new
            // dictionary, so the private table methods expect CreateHTML to run first.
            m_dicFldName = null;
        }
        #endregion

        #region デストラクタ
        /// <summary>
        /// The helper object is created in LoadTemplateInfo and destroyed when CreateHTML ends,
        /// so this finalizer only destroys one that is still marked as created.
        /// </summary>
        ~CHtmlExportWebRepJob()
        {
            if (m_fHelperCreated)
            {
                CImportHelper.DestoryHelperLeaderObject();
            }
        }
        #endregion

        #region メソッド
        #region Privateメソッド
        /// <summary>
        /// 目次リンク作成
        /// </summary>
        /// <param name="cHtml">CHtml構造体</param>
        /// <returns>成否</returns>
        private bool SetContentsList(CHtml cHtml)
        {
            // Each list entry links to the ID that a later section heading receives, so the
            // anchors resolve only when SetJobTable writes those headings.
            bool fRet = false;

            try{
                // 目次リスト作成
                CList cList = new CList(CList.EListType.UL);
                cList.SetClassName("Contentslist");

                // 処理内容詳細
                CAHref cARef = new CAHref(string.Format("#{0}-{1}",
                                        m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
                // For job 12 the anchor is "#12-1", which matches the heading ID "12-1" that
                // SetProcessDetailTable sets.
                cList.Add(cARef.CreateHyperLink());

                // The test for WEBBTN_HIGH or WEBBTN_LOW is repeated in SetJobTable, so the linked
                // section and the written section always agree.
                if((CWebBtnInfo.EUtilizationForm.WEBBTN_HIGH == m_cJobInfo.UtilizationForm)
                    || (CWebBtnInfo.EUtilizationForm.WEBBTN_LOW == m_cJobInfo.UtilizationForm)){
                    // Webボタンの設定
                    CAHref cARef2 = new CAHref(string.Format("#{0}-{1}",
                                            m_cJobInfo.JobID, ID_WEBBTN_SETTING), "Webボタンの設定");
                    cList.Add(cARef2.CreateHyperLink());
                }else{
                    // テンプレート毎の設定
                    CAHref cARef2 = new CAHref(string.Format("#{0}-{1}",
                                            m_cJobInfo.JobID, ID_TEMPLATE_SETTING), "テンプレート毎の設定");
                    cList.Add(cARef2.CreateHyperLink());
                }

                cHtml.AddBody(cList);

                fRet = true;
            }
            catch (Exception ex)
            {
                // After an exception the list is not added to the body, the error text is written
                // into the page instead, and false is returned.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return (fRet);
        }

        /// <summary>
        /// ジョブテーブルを作成
        /// </summary>
        /// <param name="cHtml">CHtml構造体</param>
        /// <param name="cHtmlOption">出力情報管理クラス</param>
        /// <returns>成否</returns>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            // The return value reflects only the second table, because SetProcessDetailTable's
            // result is ignored. The detail table therefore comes first and is written even when
            // the later table fails.
            bool fRet = false;

            try
            {
                SetProcessDetailTable(cHtml, cHtmlOption);

                if ((CWebBtnInfo.EUtilizationForm.WEBBTN_HIGH == m_cJobInfo.UtilizationForm)
                    || (CWebBtnInfo.EUtilizationForm.WEBBTN_LOW == m_cJobInfo.UtilizationForm))
                {
                    fRet = SetWebBtnSettingTable(cHtml);
                }
                else
                {
                    fRet = SetTemplateSettingTable(cHtml);
                }

            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return (fRet);
        }

        /// <summary>
        /// 処理内容詳細テーブル作成
        /// </summary>
        /// <param name="cHtml">CHtml構造体</param>
        /// <param name="cHtmlOption"> 出力オプションの情報を持つクラス</param>
        /// <returns>成否</returns>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool fRet = false;
            // Keys are the row labels, so adding the same label twice would throw. The exception
            // would be caught below, and the finally block would still emit the rows gathered up
            // to that point.
            Dictionary<string, string> cDetailList = new Dictionary<string, string>();

            try
            {
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");
                cHeadLine.SetClassName("Caption");
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cHeadLine);

                // 管理ID
                cDetailList.Add("管理ID", SCHtmlDefine.HtmlEncode(m_cJobInfo.JobID.ToString()));

                // ジョブ名
                cDetailList.Add("ジョブ名", SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));

                // コメント
                cDetailList.Add("コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));

                // 属性
                cDetailList.Add("属性", SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));

                // 基ファイルURLリンク作成
                CCreateCsvItemNameHTML cCreateCsvItemNameHTML = new CCreateCsvItemNameHTML();
                // The item-name page is named after the job ID and the source file, e.g. job 12
                // with "data.csv" becomes "12_data.html".
                string strAliasName = string.Format("{0}_{1}", m_cJobInfo.JobID,
                                        Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathSource), ".html"));
                // When building the item-name page fails, the row shows the source path as plain
                // text without HTML encoding. Otherwise the row shows a link to the page.
                if (!cCreateCsvItemNameHTML.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strAliasName), m_cJobInfo.PathSource))
                {
                    cDetailList.Add("基ファイル", m_cJobInfo.PathSource);
                }
                else
                {
                    // The page is written under CsvItemNameHtmFolder, but the link is built from
                    // CsvItemNameHtmlLinkFolder with the same alias name, so both folders must
                    // correspond.
                    CAHref cHref = new CAHref(SCHtmlDefine.ReplaceRelativePath(
                                                Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strAliasName)),
                                                m_cJobInfo.PathSource);
                    cDetailList.Add("基ファイル", cHref.CreateHyperLink());
                }
                
                // テンプレートファイル
                cDetailList.Add("テンプレートファイル", SCHtmlDefine.HtmlEncode(m_cJobInfo.PathTheme));
                // The display text comes from the enum's TypeDescriptor converter, not from
                // ToString directly.
                cDetailList.Add("利用形態", TypeDescriptor.GetConverter(m_cJobInfo.UtilizationForm).ConvertToString(m_cJobInfo.UtilizationForm));
                // テンプレートに依存しない設定
                if ((CWebBtnInfo.EUtilizationForm.WEBBTN_HIGH == m_cJobInfo.UtilizationForm)
                    || (CWebBtnInfo.EUtilizationForm.WEBBTN_LOW == m_cJobInfo.UtilizationForm))
                {
                    // テンプレートファイルのロード
                    if (LoadTemplateInfo())
                    {
                        // 条件入力領域の配置
                        string strCndInputArea = string.Empty;
                        // The web-button rows below appear only when LoadTemplateInfo completes
                        // its load during this call. That load also fills the field names and
                        // template state that SetWebBtnSettingTable reads later. A CndInputArea
                        // value other than TOP or BOTTOM leaves the cell text empty.
                        switch (m_cJobInfo.CndInputArea)
                        {
                            case CWebBtnInfo.ECndInputArea.CNDINPUTAREA_TOP:
                                strCndInputArea = "ボタン領域の上に表示する";
                                break;
                            case CWebBtnInfo.ECndInputArea.CNDINPUTAREA_BOTTOM:
                                strCndInputArea = "ボタン領域の下に表示する";
                                break;
                        }
                        
                        // 使用するテンプレート
                        cDetailList.Add("使用するテンプレート", m_strTemplateName);

                        // 使用するグループ
                        cDetailList.Add("使用するグループ", m_strBtnClsGrpName);

                        // 条件入力領域の配置
                        cDetailList.Add("条件入力領域の配置", strCndInputArea);

                        // 条件入力領域を展開した状態をデフォルトとする
                        cDetailList.Add("条件入力領域を展開した状態をデフォルトとする", m_cJobInfo.CndInputArea_DefaultDisp
                                        ? "する"
                                        : "しない");

                        // テーブルフィルター領域を展開した状態をデフォルトとする
                        cDetailList.Add("テーブルフィルター領域を展開した状態をデフォルトとする", m_cJobInfo.AutoFilter_DefaultDisp
                                        ? "する"
                                        : "しない");
                    }
                }

                // 実行モード
                cDetailList.Add("実行モード", TypeDescriptor.GetConverter(m_cJobInfo.ExecMode).ConvertToString(m_cJobInfo.ExecMode));

                // このジョブを使用するスケジュール
                // このファイルを使用しているスケジュール名を列挙
                StringBuilder cStr = new StringBuilder();

                // A job with no entry in ScheduleInfo still gets this row, with an empty value.
                if (cHtmlOption.ScheduleInfo.ContainsKey(m_cJobInfo.JobID))
                {
                    foreach (SCHtmlDefine.SScheduleInfo stSch in cHtmlOption.ScheduleInfo[m_cJobInfo.JobID])
                    {
                        if (cHtmlOption.IsCreateSchedule)
                        {
                            // For a schedule with unID 5, the link is ..\Schedule\detail.html#5
                            // passed through ReplaceRelativePath. Only the encoded name is shown
                            // when schedule pages are not being generated.
                            string strSchFolder = Path.Combine("..", "Schedule");
                            string strSchHtml = string.Format("detail.html#{0}", stSch.unID);
                            string strLinkPath = SCHtmlDefine.ReplaceRelativePath(Path.Combine(strSchFolder, strSchHtml));
                            CAHref cSchLinkPath = new CAHref(strLinkPath, stSch.strName);
                            cStr.Append(cSchLinkPath.CreateHyperLink());
                        }
                        else
                        {
                            cStr.Append(SCHtmlDefine.HtmlEncode(stSch.strName));
                        }

                        // Every name, including the last one, is followed by a line break tag and
                        // CRLF.
                        cStr.Append("<br>");
                        cStr.Append("\r\n");
                    }
                }

                cDetailList.Add("このジョブを使用するスケジュール", cStr.ToString());
                
                // 作成日
                cDetailList.Add("作成日", m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));

                // 更新日
                cDetailList.Add("更新日", m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            finally
            {
                // 処理内容詳細テーブル作成
                CTable cTable;
                // The finally block adds the table even after an exception, holding only the rows
                // gathered before the failure. In that case the method still returns false.
                SCHtmlDefine.CreateTable(cDetailList, out cTable);
                cTable.SetClassName("DetailList");
                cHtml.AddBody(cTable);
            }

            return (fRet);
        }

        /// <summary>
        /// Lists every template from the theme file that has a detailed-info entry and is marked
        /// for export. Each such template produces a name header row followed by label/value rows.
        /// A missing theme file, an unreadable file, and zero exported templates each produce a
        /// message instead of the table, yet all three return true. Only an exception returns
        /// false.
        /// </summary>
        private bool SetTemplateSettingTable(CHtml cHtml)
        {
            bool fRet = false;

            try
            {
                CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "テンプレート毎の設定");
                cHeadLine.SetClassName("Caption");
                cHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_TEMPLATE_SETTING));
                cHtml.AddBody(cHeadLine);

                // These three collections start empty and are filled by LoadThemeFile. Only the
                // template dictionary is used afterwards.
                List<uint> cRowID = new List<uint>();
                Dictionary<uint, CTemplateInfo> cTemplateInfo = new Dictionary<uint, CTemplateInfo>();
                Dictionary<uint, CTemplateGroupInfo> cTemplateGroupInfo = new Dictionary<uint, CTemplateGroupInfo>();

                CTable cTable = new CTable();
                cTable.SetClassName("TemplateSetting");
                // The number of exported templates decides at the end whether the table or the "no
                // target template" message is written.
                int nExportTargetCount = 0;

                // テンプレートファイルが存在しない場合はパス
                if (!File.Exists(m_cJobInfo.PathTheme))
                {
                    // Only the heading and a message are emitted, and the method reports success.
                    cHtml.AddBodyString(STR_NONE_TEMPLATE_FILE);
                    return (true);
                }

                // テンプレートファイルを読み込む
                if (CTemplateMngr.ETemplateMngrError.SUCCESS == CTemplateMngr.LoadThemeFile(m_cJobInfo.PathTheme, cRowID, cTemplateInfo, cTemplateGroupInfo))
                {
                    // テンプレート数分ループ
                    int nTemplateCount = 0;
                    foreach (uint unTemplateID in cTemplateInfo.Keys)
                    {
                        List<string> strName   = new List<string>();   // 項目名
                        List<string> strValue  = new List<string>();   // 値

                        #region EXPORTWEBBTNのEXPORTWEBBTNDETAILEDINFOにアクセサがない場合
                        // For a template the job has not saved yet, a detail entry is created only
                        // if its type is a web-report target. That entry's export flag defaults to
                        // the job's ExecuteNewTemplate value. The entry is added to the job info
                        // itself, so it persists beyond this call.
                        if (!m_cJobInfo.ExportWebReportDetailedInfo.ContainsKey(unTemplateID))
                        {
                            CTemplateInfo cTmpInfo = cTemplateInfo[unTemplateID];
                            // サブテーブル以外の場合は次のループへ
                            if (!CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.WEBREPORT, cTmpInfo.Type))
                            {
                                continue;
                            }

                            CExportWebReportDetailedInfo cExpRptDtld = new CExportWebReportDetailedInfo();

                            cExpRptDtld.TeikeiType = cTmpInfo.Type;
                            cExpRptDtld.ID         = unTemplateID;
                            cExpRptDtld.IsExport   = m_cJobInfo.ExecuteNewTemplate;
                            
                            // EXPORTWEBBTNDETAILEDINFOの構築
                            m_cJobInfo.ExportWebReportDetailedInfo.Add(unTemplateID, cExpRptDtld);
                        }
                        #endregion

                        // nTemplateCount also counts templates that are not exported, so the No
                        // column can have gaps. For example, if template 2 of three is not
                        // exported, the rows show No 1 and No 3.
                        if (m_cJobInfo.ExportWebReportDetailedInfo.ContainsKey(unTemplateID))
                        {
                            // 対象のテンプレート数増加
                            nTemplateCount++;

                            // 出力対象チェックがONの場合のみ、出力
                            if (m_cJobInfo.ExportWebReportDetailedInfo[unTemplateID].IsExport)
                            {
                                nExportTargetCount++;

                                // テンプレート名
                                CTableRow cRowName = new CTableRow();
                                // This header row carries the template name above the label/value
                                // rows that follow.
                                CTableCell cCellName = new CTableCell(SCHtmlDefine.HtmlEncode(cTemplateInfo[unTemplateID].Name), 
                                                                        1, 2, CTableCell.ECellType.HEADER, false);
                                cRowName.Add(cCellName);
                                cTable.Add(cRowName);


                                // No出力
                                strName.Add("No");
                                strValue.Add(SCHtmlDefine.HtmlEncode(string.Format(STR_FORMAT_NO, nTemplateCount)));

                                // 種別出力
                                strName.Add("種別");
                                strValue.Add(SCHtmlDefine.HtmlEncode(cTemplateInfo[unTemplateID].TypeString));

                                // テンプレート名出力
                                strName.Add("テンプレート名");
                                strValue.Add(SCHtmlDefine.HtmlEncode(cTemplateInfo[unTemplateID].Name));

                                // 上下表テンプレートのみの場合、行範囲と列範囲を出力
                                switch(cTemplateInfo[unTemplateID].Type)
                                {
                                    // 上表形 : 上下表形は階層方向に直接取得
                                    case CImportHelper.ETeikeiType.TYPE_UPPER_TABLE :
                                    // The row and column output ranges are shown only for
                                    // upper-table, upper-lower-table and multi-TD
                                    // upper-lower-table types. All other types get no range rows.
                                    case CImportHelper.ETeikeiType.TYPE_UPPERLOWER_TABLE :
                                    case CImportHelper.ETeikeiType.TYPE_MULTITD_UPPERLOWER_TABLE :
                                        // 行範囲
                                        strName.Add(string.Format(STR_COMBINE_FORMAT, "出力範囲", "行"));
                                        strValue.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportWebReportDetailedInfo[unTemplateID].HierarchyRange.Row.ToString()));

                                        // 列範囲
                                        strName.Add(string.Format(STR_COMBINE_FORMAT, "出力範囲", "列"));
                                        strValue.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportWebReportDetailedInfo[unTemplateID].HierarchyRange.Col.ToString()));
                                        break;
                                    default:
                                        break;
                                }

                                // データセレクター出力
                                strName.Add("データセレクター");
                                strValue.Add(SCHtmlDefine.HtmlEncode(m_cJobInfo.ExportWebReportDetailedInfo[unTemplateID].UseDataSelectorDisplay));
                                

                                // The two lists grow in step, so index nRow pairs each label with
                                // its value.
                                for(int nRow = 0; nRow < strName.Count; ++nRow)
                                {
                                    CTableRow cRow       = new CTableRow();
                                    CTableCell  cLeadCell = new CTableCell(strName[nRow], 1, 1, CTableCell.ECellType.HEADER, false);
                                    cLeadCell.SetClassName("Lhead");

                                    cRow.Add(cLeadCell);
                                    cRow.AddData(strValue[nRow]);

                                    cTable.Add(cRow);
                                }
                            }
                        }
                    }

                    if (0 < nExportTargetCount)
                    {
                        cHtml.AddBody(cTable);
                    }
                    else 
                    {
                        // 対象のテンプレートがありませんでした
                        cHtml.AddBodyString(STR_ERROR_GET_TEMPLATE);
                    }
                }
                else
                {
                    // テンプレートファイルの読み込みが出来ませんでした
                    cHtml.AddBodyString(STR_ERROR_READ_TEMPLATE);
                }

                // Success is reported even when the file could not be read or nothing was
                // exported. Those cases are already described in the page text.
                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return (fRet);
        }

        /// <summary>
        /// Webボタンの設定
        /// </summary>
        /// <param name="cHtml">CHtml構造体</param>
        /// <returns>成否</returns>
        private bool SetWebBtnSettingTable(CHtml cHtml)
        {
            // Lists the source columns in output order with their condition settings. It relies on
            // the CImportHelper state that LoadTemplateInfo set up, because field IDs, column
            // numbers and data types are read from the helper here. It returns true only when that
            // output block is reached, whether it writes a table or a message.
            bool bResult = false;
            try
            {
                CHeadLine objHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H3, "Webボタンの設定");
                objHeadLine.SetClassName("Caption");
                objHeadLine.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_WEBBTN_SETTING));
                cHtml.AddBody(objHeadLine);

                // テンプレートファイルが存在しない場合はパス
                if (!File.Exists(m_cJobInfo.PathTheme))
                {
                    cHtml.AddBodyString(STR_NONE_TEMPLATE_FILE);
                    return true;
                }

                uint unFldIdx = 0;
                uint unFld = 0;
                uint unOutputCol = 0;
                // unNumber is both the displayed sequence number and the count of written fields
                // plus one.
                uint unNumber = 1;
                string strFldName = null;
                CImportHelper.EDataType eDataType = CImportHelper.EDataType.DATA_TYPE_STRING;
                CExportWebBtnDetailedInfo oExpWebBtnDtlInfo = null;
                CTable cTable = new CTable();   // HTMLのテーブル関係
                SortedDictionary<uint, uint> sdOutColOrder = new SortedDictionary<uint, uint>();
                cTable.SetClassName("WebBtnSetting");

                // 各種テンプレート情報読み込み
                LoadTemplateInfo();
                // LoadTemplateInfo's result is ignored. If SetProcessDetailTable already loaded
                // the template, the call returns false but m_dicFldName still holds the fields. If
                // loading failed, the dictionary is empty, the loop below does not run, and the
                // page gets a message instead.
                uint unUnsavedBase = (m_cJobInfo.ExportWebBtnDetailedInfo.Count == 0) ? 0u
                                    : m_cJobInfo.ExportWebBtnDetailedInfo.Values.Max(o => o.OrderNum) + 1;

                /* 出力順序と列番号の取得 */
                for (unFldIdx = 0; unFldIdx < m_dicFldName.Count; ++unFldIdx)
                {
                    // A failed lookup leaves unFldIdx below the field count. The check at the end
                    // of the loop then skips all output, so only the heading is written and the
                    // method returns false.
                    if (!CImportHelper.GetFLDID(unFldIdx, ref unFld))
                    {
                        break;
                    }
                    if (m_cJobInfo.ExportWebBtnDetailedInfo.TryGetValue(unFld, out oExpWebBtnDtlInfo))
                    {
                        // The SortedDictionary makes iteration follow the saved order numbers. If
                        // two saved entries share an OrderNum, Add throws and the exception is
                        // caught below.
                        sdOutColOrder.Add(oExpWebBtnDtlInfo.OrderNum, unFld);
                    }
                    else
                    {
                        // Unsaved fields are ordered after the saved ones by the highest saved
                        // order plus one plus index, e.g. highest order 3 and index 5 give key 9.
                        sdOutColOrder.Add(unUnsavedBase + unFldIdx, unFld);
                    }
                }
                // This check is true only when every index mapped to a field ID. With zero fields
                // it is also true, because 0 <= 0, and the message branch follows.
                if( m_dicFldName.Count <= unFldIdx)
                {
                    foreach (uint unFldID in sdOutColOrder.Values)
                    {
                        List<string> strName   = new List<string>();   // 項目名
                        List<string> strValue  = new List<string>();   // 値

                        // The first field whose column number cannot be read ends the listing.
                        // Rows already added remain in the table.
                        if (!CImportHelper.GetFieldNumber(unFldID, ref unOutputCol))
                        {
                            break;
                        }
                        if (!m_dicFldName.TryGetValue(unFldID, out strFldName))
                        {
                            strFldName = string.Empty;
                        }
                        // An unsaved field gets defaults that are only displayed, never stored in
                        // the job info. A string column defaults to item selection, and any other
                        // data type defaults to item input. Its OrderNum is the display number.
                        if (!m_cJobInfo.ExportWebBtnDetailedInfo.TryGetValue(unFldID, out oExpWebBtnDtlInfo))
                        {
                            oExpWebBtnDtlInfo = new CExportWebBtnDetailedInfo();
                            eDataType = CImportHelper.GetDataType(unOutputCol);
                            oExpWebBtnDtlInfo.FieldID = unFldID;
                            oExpWebBtnDtlInfo.OrderNum = unNumber;
                            oExpWebBtnDtlInfo.ColumnDisplay = CWebBtnFldInfo.EColumnDisplay.COLDISP_NO;
                            oExpWebBtnDtlInfo.CndAppMethod = (eDataType == CImportHelper.EDataType.DATA_TYPE_STRING) 
                                                            ? CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_ITEM_SELECT
                                                            : CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_ITEM_INPUT;
                        }
                        CTableRow objRowName = new CTableRow();
                        CTableCell objCellName = new CTableCell(SCHtmlDefine.HtmlEncode(strFldName), 
                                                                1, 2, CTableCell.ECellType.HEADER, false);
                        objRowName.Add(objCellName);
                        cTable.Add(objRowName);

                        strName.Add("No");       // 出力順
                        strValue.Add(SCHtmlDefine.HtmlEncode(string.Format(STR_FORMAT_NO, unNumber)));

                        strName.Add("列番号");   // 列番号
                        // The helper's column number is zero-based and is shown one-based, so
                        // column 0 displays as 1.
                        strValue.Add(SCHtmlDefine.HtmlEncode(string.Format(STR_FORMAT_NO, unOutputCol + 1)));

                        strName.Add("項目名称");  // 項目名
                        strValue.Add(SCHtmlDefine.HtmlEncode(strFldName));

                        strName.Add("条件入力欄を表示する");  // 条件入力欄を表示する
                        strValue.Add(SCHtmlDefine.HtmlEncode(
                                        TypeDescriptor.GetConverter(oExpWebBtnDtlInfo.ColumnDisplay).ConvertToString(oExpWebBtnDtlInfo.ColumnDisplay)));

                        strName.Add("条件指定方法");  // 条件指定方法
                        strValue.Add(SCHtmlDefine.HtmlEncode(
                                        TypeDescriptor.GetConverter(oExpWebBtnDtlInfo.CndAppMethod).ConvertToString(oExpWebBtnDtlInfo.CndAppMethod)));

                        // A selection-file row is added only for item-select and range-select
                        // methods, which are the methods that use a master file.
                        if ((oExpWebBtnDtlInfo.CndAppMethod == CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_ITEM_SELECT) ||
                            (oExpWebBtnDtlInfo.CndAppMethod == CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_RANGE_SELECT))
                        {
                            strName.Add("選択条件ファイル");  // 選択条件ファイル
                            strValue.Add(SCHtmlDefine.HtmlEncode(oExpWebBtnDtlInfo.MasterFilePath));
                        }

                        for (int nRow = 0; nRow < strName.Count; ++nRow)
                        {
                            CTableRow objRow = new CTableRow();
                            CTableCell objLeadCell = new CTableCell(strName[nRow], 1, 1, CTableCell.ECellType.HEADER, false);
                            objLeadCell.SetClassName("Lhead");

                            objRow.Add(objLeadCell);
                            objRow.AddData(strValue[nRow]);

                            cTable.Add(objRow);
                        }
                        ++unNumber;
                    }
                    // With two fields written, unNumber is 3 and the table is added. With none
                    // written, it stays 1 and a message is shown instead.
                    if (1 < unNumber)
                    {
                        cHtml.AddBody(cTable);
                    }
                    else
                    {
                        // 対象のテンプレートがありませんでした : テンプレートに列が存在しない
                        cHtml.AddBodyString((!m_fExistTemplate) ? STR_ERROR_GET_TARGET_TEMPLATE : STR_ERROR_GET_FIELD);
                    }
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// テンプレートファイルとフィルターボタングループ情報の取得
        /// </summary>
        /// <returns>成否</returns>
        private bool LoadTemplateInfo()
        {
            // Runs the load only once per CreateHTML call and returns true only on the call that
            // completes it. Any later call returns false without touching the cached name, group
            // name or field dictionary. A load that stops partway leaves m_fLoadTemplate false, so
            // the next call retries from a new helper object.
            bool bResult = false;
            if (!m_fLoadTemplate)
            {
                uint unFldIdx = 0;
                uint unFldID = 0;
                CImportHelper.EStageErr eStageErr = CImportHelper.EStageErr.STAGE_ErrNone;
                StringBuilder objTmpNameBuilder = new StringBuilder(128);
                StringBuilder objFldNameBuilder = new StringBuilder(CImportHelper.CELLDATA_MAXLEN);
                IntPtr pTmpObj = IntPtr.Zero;

                // Any earlier helper object is destroyed before a new one is created, so this
                // instance owns at most one at a time.
                ReleaseHelper();
                m_dicFldName = new Dictionary<uint, string>();

                // The created flag is stored before the later steps run. Because of that,
                // ReleaseHelper destroys the object even if opening the theme file or building the
                // button info fails.
                if ((m_fHelperCreated = CImportHelper.CreateHelperLeaderObject(0x00989680))// 10,000,000
                    && CImportHelper.ThemeFileOpen(m_cJobInfo.PathTheme_Absolute, out eStageErr)
                    && CImportHelper.BuildBtnInfo(false))
                {
                    uint unSrcCols = CImportHelper.GetFldCountOfSrcData();

                    if (CImportHelper.GetTeikeiName(m_cJobInfo.TemplateID, objTmpNameBuilder)
                        && CImportHelper.ExecTeikei(m_cJobInfo.TemplateID, out eStageErr))
                    {
                        // The template is marked as existing as soon as it executes, even if the
                        // group lookup or column reads fail afterwards. SetWebBtnSettingTable uses
                        // this flag to choose its message.
                        m_fExistTemplate = true;
                        if (CImportHelper.GetNameOfBtnClassGrp(m_cJobInfo.BtnClassGrpID, out pTmpObj))
                        {
                            for (unFldIdx = 0; unFldIdx < unSrcCols; ++unFldIdx)
                            {
                                // A failed ID or name lookup stops the loop early. unFldIdx then
                                // stays below unSrcCols and the load is not marked complete.
                                if (!CImportHelper.GetFLDID(unFldIdx, ref unFldID)
                                    || !CImportHelper.GetColumnName(unFldIdx, objFldNameBuilder))
                                {
                                    break;
                                }
                                // There is no try block here, so a repeated field ID makes Add
                                // throw into the calling method's catch.
                                m_dicFldName.Add(unFldID, objFldNameBuilder.ToString());
                            }
                            if (unSrcCols <= unFldIdx)
                            {
                                m_fLoadTemplate = true;
                                m_strTemplateName = objTmpNameBuilder.ToString();
                                // PtrToStringAnsi copies the native null-terminated ANSI string
                                // into a managed string and returns null for IntPtr.Zero.
                                m_strBtnClsGrpName = Marshal.PtrToStringAnsi(pTmpObj);
                                bResult = true;
                            }
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 生成済みのヘルパーオブジェクトを破棄
        /// </summary>
        private void ReleaseHelper()
        {
            // Clearing the flag stops the finalizer and later calls from destroying the same
            // object a second time.
            if (m_fHelperCreated)
            {
                CImportHelper.DestoryHelperLeaderObject();
                m_fHelperCreated = false;
            }
        }

        #endregion
        #region Publicメソッド
        /// <summary>
        /// HTML作成
        /// </summary>
        /// <param name="cHtml">パスを含めたCHtml構造体</param>
        /// <param name="cHtmlOption">出力情報管理クラス</param>
        /// <returns>成功/失敗</returns>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption)
        {
            bool bResult = false;
            // State is reset so one instance can build several pages. The helper object is
            // destroyed when each call ends.
            m_fLoadTemplate = false;
            m_fExistTemplate = false;
            m_strTemplateName = string.Empty;
            m_strBtnClsGrpName = string.Empty;
            m_dicFldName = new Dictionary<uint, string>();

            try
            {
                CHeadLine objHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H2,
                                            SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
                // The heading ID pads the job ID to four digits, so job 12 becomes "0012".
                objHeadLine.SetID(m_cJobInfo.JobID.ToString("0000"));
                objHeadLine.SetClassName(string.Format("{0}", "Title"));
                cHtml.AddBody(objHeadLine);

                // 目次
                SetContentsList(cHtml);

                // ジョブ共通部
                SetJobTable(cHtml,cHtmlOption);

                // 目次リスト作成
                CList cList = new CList(CList.EListType.UL);
                cList.SetClassName("Footer");

                // 先頭へリンク
                CAHref cARef = new CAHref("#" + string.Format(STR_FORMAT_NO, m_cJobInfo.JobID), "先頭へ");
                // The top link's target is built from the job ID with STR_FORMAT_NO.
                cList.Add(cARef.CreateHyperLink());

                // 一覧へリンク
                CAHref cARef2 = new CAHref("list.html", STR_INDEX_LIST_LINK);
                cList.Add(cARef2.CreateHyperLink());

                cHtml.AddBody(cList);

                // True means only that no exception reached this method. SetContentsList and
                // SetJobTable report their failures in the page text, and their return values are
                // ignored here.
                bResult = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            finally
            {
                // The helper is released only here, after every section is written, because
                // SetWebBtnSettingTable reads the helper state that LoadTemplateInfo left open.
                ReleaseHelper();
            }
            return bResult;
        }
        #endregion
        #endregion
    }
}
