/*
 * Renders one data-filter job as a section of a shared HTML page, and supplies the
 * parenthesis-count conversions that page uses. CreateHTML adds the job heading and reads the
 * job's filter-condition XML. It then adds a contents list and the detail table, and the
 * target-file and condition-template tables only when the read succeeded. A footer comes last. The
 * target-file table must come before the template table, because it loads the CSV item names that
 * label the template's columns. Each builder reports its own exceptions into the page, and no
 * caller checks the results.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;


namespace DRAVAVEX.DorriNia
{

    /// <summary>
    /// データフィルター設定ジョブHTML生成クラス
    /// </summary>
    public class CHtmlFilterJob : VCJobBase
    {
        /// <summary>
        /// 一覧へのリンク文
        /// </summary>
        private const string STR_INDEX_LIST_LINK = "データフィルター設定一覧へ";
        #region クラス名[string]
        /// <summary>
        /// クラス名-対象ファイル名一覧
        /// </summary>
        private const string STR_CLASSNAME_TARGET_DATE_FILE = "TargetDataFile";
        /// <summary>
        /// クラス名-フィルターひな形
        /// </summary>
        private const string STR_CLASSNAME_TEMPLATE_FILTER = "TemplateFilter";
        #endregion
        #region エラーメッセージ[string]
        /// <summary>
        /// エラーメッセージ-フィルタ条件ファイルの読み込みに出来なかったときのエラーメッセージ
        /// </summary>
        private const string STR_ERROR_READ_XML = "フィルター条件ファイルを読み込むことが出来ませんでした。";
        #endregion
        #region 文字列の置き換え用[string]
        /// <summary>
        /// 項目名に連番をつけるときのフォーマット文字列
        /// </summary>
        private const string STR_FORMAT_ITEM_NAME = "項目{0}";
        /// <summary>
        /// 項目名の連番とその項目名をつける時のフォーマット文字列
        /// </summary>
        private const string STR_FORMAT_CSV_ITEM_NAME = "{0}:{1}";
        #endregion
        #region 目次リンク用ID [int]
        /// <summary>
        /// 詳細処理に飛ぶための目次リンクID
        /// </summary>
        private const int ID_DETAIL_LIST = 1;
        /// <summary>
        /// ファイル対象に飛ぶための目次リンクID
        /// </summary>
        private const int ID_TARGET_DATE_FILE = 2;
        /// <summary>
        /// ひな形に飛ぶための目次リンク
        /// </summary>
        private const int ID_TEMPLATE_FILTER = 3;
        #endregion
        #region ジョブ詳細の項目名に利用される文字列[string]
        /// <summary>
        /// ジョブ詳細-ジョブ名
        /// </summary>
        private const string STR_FILTER_NAME = "データフィルター名";
        /// <summary>
        /// ジョブ詳細-有効・無効
        /// </summary>
        private const string STR_DISABLE_ENABLE = "有効/無効";
        /// <summary>
        /// ジョブ詳細-無効
        /// </summary>
        private const string STR_DISABLE = "無効";
        /// <summary>
        /// ジョブ詳細-有効
        /// </summary>
        private const string STR_ENABLE = "有効";
        /// <summary>
        /// 対象ファイル名一覧表題
        /// </summary>
        private const string STR_TITLE_TARGET_DATE_FILE = "対象となるデータファイル";
        /// <summary>
        /// データファイルの項目名-和英
        /// </summary>
        private const string STR_PATH_DATA_FILE = "データファイル";
        /// <summary>
        /// ひな形表題
        /// </summary>
        private const string STR_TITLE_TEMPLATE_FILTER = "フィルター条件のひな形";
        /// <summary>
        /// 開括弧の項目名
        /// </summary>
        private const string STR_OPEN_PARENTHESES = "開括弧";
        /// <summary>
        /// ターゲットファイル名の項目名
        /// </summary>
        private const string STR_TARGET_ITEM = "対象項目名";
        /// <summary>
        /// データ型の項目名
        /// </summary>
        private const string STR_DATE_TYPE = "データ型";
        /// <summary>
        /// 選択方法の項目名
        /// </summary>
        private const string STR_CND_APP_METHOD = "指定方法";
        /// <summary>
        /// 参照ファイルパスの項目名
        /// </summary>
        private const string STR_PATH_SPEC = "選択条件ファイル";
        /// <summary>
        /// 列番号の項目名
        /// </summary>
        private const string STR_FLD_NUM = "列番号";
        /// <summary>
        /// 開始行の項目名
        /// </summary>
        private const string STR_START_REC_NUM = "データ<br>開始行";
        /// <summary>
        /// 全件条件禁止の項目名
        /// </summary>
        private const string STR_FORBID_ALL_DATA = "フィルター条件の<br>指定なしを禁止する";
        /// <summary>
        /// 閉じ括弧の文字列
        /// </summary>
        private const string STR_CLOSE_PARENTHESES = "閉括弧";
        /// <summary>
        /// 演算子の項目名
        /// </summary>
        private const string STR_OPERATER = "演算子";
        #endregion
        /// <summary>
        /// フィルタ情報
        /// </summary>
        private CFilterInfo m_cJobInfo;
        /// <summary>
        /// csv項目名の格納用リスト
        /// </summary>
        private List<string> m_lsCsvItemName;
        /// <summary>
        /// CHtmlJobFilterコンストラクタ
        /// </summary>
        /// <param name="cFilterInfo">フィルタジョブ</param>
        public CHtmlFilterJob(CFilterInfo cFilterInfo)
        {
            // The job whose settings every builder method reads; one instance renders exactly one
            // job's section.
            m_cJobInfo = cFilterInfo;

            // Starts empty and is filled at most once, by SetTargetDateFileTable. While it stays
            // empty, the template table falls back to the numbered item labels.
            m_lsCsvItemName = new List<string>();
        }
        /// <summary>
        /// データフィルター設定ジョブHTML作成処理
        /// </summary>
        /// <param name="cHtml">HTML</param>
        /// <param name="cHtmlOption">Htmlオブション</param>
        public bool CreateHTML(CHtml cHtml,CHtmlOption cHtmlOption)
        {
            // Stays false unless every step below ran without an exception reaching the catch.
            bool fRet = false;

            try
            {
                // The job name is wrapped in full-width angle brackets before encoding, so the
                // brackets and the name are encoded together.
                CHeadLine cJobName = new CHeadLine(CHeadLine.EHeadLineType.H2, SCHtmlDefine.HtmlEncode(string.Format("＜{0}＞", m_cJobInfo.Name)));
                // The heading id is the job ID padded to four digits, e.g. JobID 7 gives "0007".
                // The footer's top link targets an anchor built from the job ID with
                // STR_FORMAT_NO.
                cJobName.SetID(string.Format("{0:0000}", m_cJobInfo.JobID)); // ジョブ名
                cJobName.SetClassName(string.Format("{0}", "Title")); // ジョブ名
                cHtml.AddBody(cJobName);

                //指定されたファイルパスを元に、処理内容を作成する
                CManagedNarrowCndTmp cManagedNarrowCndTmp = new CManagedNarrowCndTmp();
                // Loads the filter-condition definition from the job's setting path. Only
                // MRRX_ERR_NONE counts as success; any other result leaves out the file and
                // template sections and their contents links.
                CImportHelper.EMthRetOfReadXML eErr = cManagedNarrowCndTmp.ReadSpecByXML( m_cJobInfo.PathFilterSetting);

                bool fReadXML = false;
                if (eErr == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE)
                {
                    // XML読込み成功
                    fReadXML = true;
                }

                //ジョブの目次処理
                SetContantsList(cHtml, fReadXML);

                // The filter name shown in the detail table comes from the loaded definition
                // rather than from the job info. The job info supplies the list of target data
                // files.
                SetJobTable(cHtml, cHtmlOption, fReadXML, cManagedNarrowCndTmp, m_cJobInfo.TargetDataFile);

                //ページトップやインデックスリストに戻る処理
                CList cJobFooter = new CList(CList.EListType.UL);
                cJobFooter.SetClassName("Footer");
                CAHref cHyperLink_Top = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");     // リンク(先頭)
                cJobFooter.Add(cHyperLink_Top.CreateHyperLink());
                // The list link is a bare relative file name, so it resolves against the folder
                // that holds the generated page.
                CAHref cHyperLink_List = new CAHref("list.html", STR_INDEX_LIST_LINK);     // リンク(一覧へ)
                cJobFooter.Add(cHyperLink_List.CreateHyperLink());
                cHtml.AddBody(cJobFooter);

                fRet = true;
            }
            catch (Exception ex)
            {
                // Only the message text is written into the page and the exception is not
                // rethrown, so the caller just sees false.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }
        /// <summary>
        /// フィルター情報に対する指定内容へのリンク集(目次)セット処理
        /// </summary>
        /// <param name="cHtml">HTML</param>
        /// <param name="fReadXML">XML読込み成否</param>
        /// <returns>作成成否</returns>
        private bool SetContantsList(CHtml cHtml, bool fReadXML)
        {
            bool fRet = false;

            try
            {
                CList cContents = new CList(CList.EListType.UL);
                cContents.SetClassName("Contentslist");
                // 制御情報設定
                CAHref cJobProcCtlAHrf = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");     // 制御情報設定詳細リンク
                // Contents anchors have the form "#<JobID>-<n>", e.g. "#7-1". They match the
                // caption ids that the three table builders set, with n being 1, 2 or 3.
                cContents.Add(cJobProcCtlAHrf.CreateHyperLink());
                //XMLが読み込めたなら、リンクを作る
                if (fReadXML)
                {
                    // 対象となるファイル一覧
                    CAHref cTargetDateFile = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_TARGET_DATE_FILE), STR_TITLE_TARGET_DATE_FILE);
                    // The file and template links are added under the same condition under which
                    // SetJobTable emits those sections, so no contents link points to a missing
                    // caption.
                    cContents.Add(cTargetDateFile.CreateHyperLink());
                    // ひな形のリンク集
                    CAHref cTemplateFilter = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_TEMPLATE_FILTER), STR_TITLE_TEMPLATE_FILTER);
                    cContents.Add(cTemplateFilter.CreateHyperLink());
                }
                cHtml.AddBody(cContents);

                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }
        /// <summary>
        /// 制御情報テーブルセット処理
        /// </summary>
        /// <param name="cHtml">HTML</param>
        /// <param name="fReadXML">XML</param>
        /// <param name="cManagedNarrorCndTmp">詳細条件クラス</param>
        /// <param name="lsTargetDataFile">対象ファイル名</param>
        /// <returns>制御情報設定テーブル作成成否</returns>
        private bool SetJobTable(CHtml cHtml,CHtmlOption cHtmlOption, bool fReadXML,CManagedNarrowCndTmp cManagedNarrorCndTmp, List<CNarrowCndTmpDefDlg.STargetDataFile> lsTargetDataFile)
        {
            // Becomes true even when the XML could not be read, because the error paragraph counts
            // as normal output.
            bool fRet = false;

            try
            {
                //詳細処理
                SetProcessDetailTable(cHtml,cHtmlOption, cManagedNarrorCndTmp.Name);
                //XMLが読み込めたら、処理内容を出力する
                if (fReadXML)
                {
                    // 項番名の作成
                    List<string> lsName = new List<string>();
                    // Builds the 255 fallback labels "項目1" to "項目255". Index k holds the label for
                    // zero-based column k, so only column numbers 0 to 254 have a label.
                    for (int fnCount = 0; fnCount < 255; fnCount++)
                    {
                        lsName.Add(string.Format(STR_FORMAT_ITEM_NAME, fnCount + 1));
                    }
                    // 対象ファイルテーブル
                    SetTargetDateFileTable(cHtml,cHtmlOption,lsTargetDataFile);
                    // 詳細条件テーブル
                    SetTemplateFilterTable(cHtml, cManagedNarrorCndTmp.NarrowCndPartList, lsName);
                }
                else
                {
                    // When the XML could not be read, this fixed paragraph replaces both the
                    // target-file and the template sections.
                    CParagraph cErrMsg = new CParagraph(STR_ERROR_READ_XML);
                    cHtml.AddBody(cErrMsg);
                }

                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }
        /// <summary>
        /// データフィルターの詳細テーブル作成処理
        /// </summary>
        /// <param name="cHtml">HTML</param>
        /// <param name="cHtmlOption">Htmlバイナリパス</param>
        /// <returns>作成成否</returns>
        private bool SetProcessDetailTable(CHtml cHtml,CHtmlOption cHtmlOption, string strFilterName)
        {
            bool fRet = false;

            try
            {
                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, "処理内容詳細");    // 表題：概要
                cCaption.SetClassName("Caption");
                // Caption id "<JobID>-1" is the target of the first contents link.
                cCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cCaption);

                // Each key becomes a row header and each value its cell. All keys here are
                // distinct, so none of the Add calls collide.
                Dictionary<string, string> dicParam = new Dictionary<string, string>();

                dicParam.Add("管理ID", SCHtmlDefine.HtmlEncode(m_cJobInfo.JobID.ToString()));                // 管理ID
                dicParam.Add(STR_FILTER_NAME, SCHtmlDefine.HtmlEncode(strFilterName)); // ジョブ名
                dicParam.Add("コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));                       // コメント
                // GetAttribute turns the read-only flag into its display text.
                dicParam.Add("属性", SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));                      // 属性
                // FilterEffective false shows 無効 and true shows 有効, both under the same row
                // header.
                if (m_cJobInfo.FilterEffective == false)
                {
                    dicParam.Add(STR_DISABLE_ENABLE, STR_DISABLE);  // 初期値: 無効
                }
                else
                {
                    dicParam.Add(STR_DISABLE_ENABLE, STR_ENABLE);                                                   // 有効: 無効(有効無効)
                }
                // Dates are shown as year/month/day followed by a 24-hour time with seconds.
                dicParam.Add("作成日", m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));                       // 作成日
                dicParam.Add("更新日", m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));                       // 更新日

                CTable cDetailList;
                // CreateTable builds the table from the dictionary and hands it back through the
                // out parameter; the class name is set on it afterwards.
                SCHtmlDefine.CreateTable(dicParam, out cDetailList);
                cDetailList.SetClassName("DetailList");
                cHtml.AddBody(cDetailList);

                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }

        /// <summary>
        /// データフィルター情報の対象ファイルテーブルセット処理
        /// </summary>
        /// <param name="cHtml">HTML</param>
        /// <param name="cHtmlOption">Htmlオブション</param>
        /// <param name="lsTargetDataFile">対象データファイル</param>
        /// <returns>データフィルター情報の対象ファイルテーブル設定成否</returns>
        private bool SetTargetDateFileTable(CHtml cHtml, CHtmlOption cHtmlOption, List<CNarrowCndTmpDefDlg.STargetDataFile> lsTargetDataFile)
        {
            bool fRet = false;

            try
            {
                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_TARGET_DATE_FILE);  // テーブル名
                cCaption.SetClassName("Caption");
                // Caption id "<JobID>-2" is the target of the second contents link.
                cCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_TARGET_DATE_FILE));
                cHtml.AddBody(cCaption);                    // テーブル名(文字要素)設定

                CTable cSQLFuncBtnCallParamTable = new CTable();
                // The table is built in full first and added to the page only after the loop,
                // depending on whether any row was produced.
                cSQLFuncBtnCallParamTable.SetClassName(STR_CLASSNAME_TARGET_DATE_FILE);


                //項目名の設定
                CTableRow cItemNameRow = new CTableRow();
                cItemNameRow.AddHeader("No");
                cItemNameRow.AddHeader("グループ名");
                cItemNameRow.AddHeader(STR_PATH_DATA_FILE);
                cSQLFuncBtnCallParamTable.Add(cItemNameRow);

                // fCnt numbers every row shown. fCntCsv counts only the CSV files whose item-name
                // page was created.
                int fCnt = 0;
                int fCntCsv = 0;





                foreach (CNarrowCndTmpDefDlg.STargetDataFile targetDataFile in lsTargetDataFile)
                {
                    // データ行
                    CTableRow dataRow = new CTableRow();
                    // fnCnt番目の検索条件
                    dataRow.AddData(string.Format(STR_FORMAT_NO, ++fCnt));

                    //ファイル名とリンクを作成する
                    int nSt = targetDataFile.strFilePath.IndexOf('\\') + 1;
                    // nSt is the position just after the first backslash, so the group name is the
                    // path's first segment. For "Sales\data\a.csv", IndexOf gives 5, nSt is 6 and
                    // the group is "Sales". A path without a backslash gives nSt 0 and a length of
                    // -1 here, which throws and is reported by the catch.
                    string strGroupName = targetDataFile.strFilePath.Substring(0, nSt - 1);

                    StringBuilder strGroupLink = new StringBuilder();
                    // With group pages enabled, the name links to the group's anchor in
                    // ../Group/detail.html. That anchor is formatted from the group ID with
                    // STR_FORMAT_NO. Otherwise the name is shown as encoded text.
                    if (cHtmlOption.IsCreateGroup)
                    {
                        string strPath = Path.Combine("..", "Group");
                        string strQS = string.Format("detail.html#{0}", string.Format(STR_FORMAT_NO, targetDataFile.ullGroupID));
                        string strRelativePath = SCHtmlDefine.ReplaceRelativePath(Path.Combine(strPath, strQS));
                        CAHref cGroupLink = new CAHref(strRelativePath, strGroupName);
                        strGroupLink.Append(cGroupLink.CreateHyperLink());
                    }
                    else
                    {
                        strGroupLink.Append(SCHtmlDefine.HtmlEncode(strGroupName));
                    }
                    dataRow.AddData(strGroupLink.ToString());







                    //CSVファイルならリンクを作成
                    if (targetDataFile.fFileExist && Path.GetExtension(targetDataFile.strFilePath).ToLower() == ".csv")
                    {
                        //元々のファイルパスを検証
                        string strOriCsvFilePath = Path.Combine(cHtmlOption.GroupInfo[targetDataFile.ullGroupID].FolderPublic, targetDataFile.strFilePath.Substring(nSt));

                        // Reached only for a file flagged as existing whose extension is .csv in
                        // any letter case. The original path joins the public folder of the group,
                        // found in GroupInfo by group ID, with the rest of the path after the
                        // first backslash, e.g. "data\a.csv".
                        StringBuilder strLinkCSVFilePath = new StringBuilder();

                        // csv項目名のhtml化
                        string fileName = Path.ChangeExtension(Path.GetFileName(strOriCsvFilePath), ".html");
                        // The item-name page is named after the CSV with its extension changed,
                        // e.g. a.csv becomes a.html. It is written into the page's CSV output
                        // folder.
                        CCreateCsvItemNameHTML cCreateCsvItemHtml = new CCreateCsvItemNameHTML();



                        // If the page cannot be created, the cell falls back to the plain encoded
                        // path and the file is not counted in fCntCsv.
                        if (cCreateCsvItemHtml.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, fileName), strOriCsvFilePath) == false)
                        {
                            // 失敗
                            dataRow.AddData(SCHtmlDefine.HtmlEncode(targetDataFile.strFilePath));
                        }
                        else
                        {
                            // Item names are loaded only from the first CSV whose page was
                            // created. Later CSVs of the same job never change m_lsCsvItemName.
                            ++fCntCsv;
                            if (fCntCsv == 1)
                            {
                                CCsvItemNameMngr cCsvItemNameMngr = CCsvItemNameMngr.GetInstance();
                                cCsvItemNameMngr.GetCsvItemName(strOriCsvFilePath, m_lsCsvItemName);
                            }

                            // The link uses the relative CSV link folder rather than the folder
                            // the page was written to, so it resolves from the generated page.
                            CAHref cCSVFilePathLink = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, fileName)), targetDataFile.strFilePath);
                            dataRow.AddData(cCSVFilePathLink.CreateHyperLink());
                        }
                    }
                    else
                    {
                        dataRow.AddData(SCHtmlDefine.HtmlEncode(targetDataFile.strFilePath));
                    }

                    cSQLFuncBtnCallParamTable.Add(dataRow);
                }

                // テーブル設定
                if (fCnt > 0)
                {
                    // With no target files, the whole table, header row included, is dropped and a
                    // sentence saying no data file is set is written instead.
                    cHtml.AddBody(cSQLFuncBtnCallParamTable);
                }
                else
                {
                    // データがない
                    cHtml.AddBodyString("データファイルが設定されていません。");
                }

                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }

        /// <summary>
        /// ジョブ実行内容テーブルセット処理
        /// </summary>
        /// <param name="cHtml">HTML</param>
        /// <param name="lsNarrowCndPartList">詳細条件</param>
        /// <param name="lsDataFileName">連番の項目名</param>
        /// <returns>ジョブ実行内容[list/start]テーブル設定成否</returns>
        private bool SetTemplateFilterTable(CHtml cHtml, List<CManagedNarrowCndTmp.SNarrowCndPart> lsNarrowCndPartList, List<string> lsDataFileName)
        {
            bool fRet = false;

            try
            {
                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_TEMPLATE_FILTER);  // テーブル名
                cCaption.SetClassName("Caption");
                // Caption id "<JobID>-3" is the target of the third contents link.
                cCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_TEMPLATE_FILTER));
                cHtml.AddBody(cCaption);                    // テーブル名(文字要素)設定

                CTable cSQLFuncBtnCallParamTable = new CTable();
                cSQLFuncBtnCallParamTable.SetClassName(STR_CLASSNAME_TARGET_DATE_FILE);


                //項目名の設定
                CTableRow cItemNameRow = new CTableRow();
                cItemNameRow.AddHeader("No");
                cItemNameRow.AddHeader(STR_OPEN_PARENTHESES);
                cItemNameRow.AddHeader(STR_TARGET_ITEM);
                cItemNameRow.AddHeader(STR_DATE_TYPE);
                cItemNameRow.AddHeader(STR_CND_APP_METHOD);
                cItemNameRow.AddHeader(STR_PATH_SPEC);
                cItemNameRow.AddHeader(STR_FLD_NUM);
                cItemNameRow.AddHeader(STR_START_REC_NUM);
                cItemNameRow.AddHeader(STR_FORBID_ALL_DATA);
                cItemNameRow.AddHeader(STR_CLOSE_PARENTHESES);
                cItemNameRow.AddHeader(STR_OPERATER);
                cSQLFuncBtnCallParamTable.Add(cItemNameRow);

                int nCnt = 0;
                // Unlike the target-file table, this table is added even when there are no
                // condition parts, leaving only its header row.
                foreach (CManagedNarrowCndTmp.SNarrowCndPart pPart in lsNarrowCndPartList)
                {
                    // データ行
                    CTableRow cDataRow = new CTableRow();
                    // nCnt番目の実行
                    cDataRow.AddData(string.Format(STR_FORMAT_NO, ++nCnt));

                    //変換
                    cDataRow.AddData(ExtendClassOfFilter.ConvertOpenParenthesisCntString(pPart.ulOpenParenthesisCnt));
                    //no,項目名の:に対応
                    if (m_lsCsvItemName.Count == 0 || m_lsCsvItemName.Count <= (int)pPart.fnTargetFldNum)
                    {
                        // Falls back to the numbered label when no CSV item names were loaded or
                        // the column index is past them. With three names, column index 5 shows
                        // "項目6". The fallback list ends at index 254, so a higher column index
                        // throws and the catch reports it.
                        cDataRow.AddData(lsDataFileName[(int)pPart.fnTargetFldNum]);
                    }
                    else
                    {
                        // Otherwise shows the one-based column number and the CSV item name.
                        // Column index 2 with names ["id","name","price"] gives "3:price".
                        cDataRow.AddData(string.Format(STR_FORMAT_CSV_ITEM_NAME, (int)pPart.fnTargetFldNum + 1, m_lsCsvItemName[(int)pPart.fnTargetFldNum]));
                    }
                    cDataRow.AddData(pPart.pstrDataType);
                    cDataRow.AddData(pPart.pstrCndAppMethod);

                    // csv項目名のhtml化
                    string fileName = Path.ChangeExtension(Path.GetFileName(pPart.pstrMasterFilePath), ".html");
                    CCreateCsvItemNameHTML cCreateCsvItemHtml = new CCreateCsvItemNameHTML();


                    // An item-name page is attempted for the master file of every part. On failure
                    // the encoded path is shown; on success a link is built the same way as in the
                    // target-file table.
                    if (cCreateCsvItemHtml.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, fileName), SCHtmlDefine.HtmlEncode(pPart.pstrMasterFilePath)) == false)
                    {
                        // 失敗
                        cDataRow.AddData(SCHtmlDefine.HtmlEncode(pPart.pstrMasterFilePath));
                    }
                    else
                    {
                        CAHref cCSVFilePathLink = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, fileName)), pPart.pstrMasterFilePath);
                        cDataRow.AddData(cCSVFilePathLink.CreateHyperLink());
                    }

                    //選択ファイルがある場合はﾌｧｲﾙの列、開始行が記入されています。未設定の場合は空欄です。
                    bool fmasterPath = !string.IsNullOrEmpty(pPart.pstrMasterFilePath);
                    // Column and start row are stored zero-based and shown one-based, e.g. a
                    // stored 0 is shown as 1. Both cells stay empty when the part has no master
                    // file path.
                    cDataRow.AddData(fmasterPath ? (pPart.fnMasterFileFldNum + 1).ToString() : String.Empty);
                    cDataRow.AddData(fmasterPath ? (pPart.rnMasterFileStartRecNum + 1).ToString() : String.Empty);


                    // The forbid-all-data flag is shown as する when set and しない otherwise.
                    cDataRow.AddData(pPart.fForbidAllData ? "する" : "しない");


                    // Counts of 1 or 2 become one or two parentheses; any other count leaves the
                    // cell empty.
                    cDataRow.AddData(ExtendClassOfFilter.ConvertCloseParenthesisCntString(pPart.ulCloseParenthesisCnt));
                    cDataRow.AddData(pPart.pstrBoolOperator);

                    cSQLFuncBtnCallParamTable.Add(cDataRow);
                }

                // テーブル設定
                cHtml.AddBody(cSQLFuncBtnCallParamTable);

                fRet = true;
            }
            catch (Exception ex)
            {
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }
    }

    /// <summary>
    /// データフィルター用拡張メソッドクラス
    /// </summary>
    public static class ExtendClassOfFilter
    {
        /// <summary>
        /// Display strings exist only for one or two parentheses; counts of 0 and above 2 have no
        /// string of their own.
        /// </summary>
        public  const string STR_OPEN_PARENTHESES_ONE = "(";
        public const string STR_OPEN_PARENTHESES_TWO = "((";
        public const string STR_CLOSE_PARENTHESES_ONE = ")";
        public const string STR_CLOSE_PARENTHESES_TWO = "))";

        /// <summary>
        /// uint型の値を開始括弧に変換
        /// </summary>
        /// <param name="ulOpenParenthesisCnt">変換する値</param>
        /// <returns>開始括弧</returns>
        public static string ConvertOpenParenthesisCntString(this uint ulOpenParenthesisCnt)
        {
            string strOpenParenthesisCnt = "";
            // Extension method on uint. Case 0 and default both keep the initial empty string, so
            // e.g. 3 yields an empty result rather than three parentheses.
            switch (ulOpenParenthesisCnt)
            {
                case 1:
                    strOpenParenthesisCnt = STR_OPEN_PARENTHESES_ONE;
                    break;
                case 2:
                    strOpenParenthesisCnt = STR_OPEN_PARENTHESES_TWO;
                    break;
                case 0:
                default:
                    break;
            }
            return strOpenParenthesisCnt;
        }


        /// <summary>
        /// uint型の値を閉じ括弧に変換
        /// </summary>
        /// <param name="ulCloseParenthesisCnt">変換する値</param>
        /// <returns>閉じ括弧</returns>
        public static string ConvertCloseParenthesisCntString(this uint ulCloseParenthesisCnt)
        {
            string strCloseParenthesisCnt = "";
            // Mirrors the open-parenthesis conversion: 1 gives ")", 2 gives "))", and anything
            // else an empty string.
            switch (ulCloseParenthesisCnt)
            {
                case 1:
                    strCloseParenthesisCnt = STR_CLOSE_PARENTHESES_ONE;
                    break;
                case 2:
                    strCloseParenthesisCnt = STR_CLOSE_PARENTHESES_TWO;
                    break;
                case 0:
                default:
                    break;
            }
            return strCloseParenthesisCnt;
        }
    }
}
