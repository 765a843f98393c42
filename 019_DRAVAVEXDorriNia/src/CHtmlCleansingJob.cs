/*
 * Renders one data-processing job as HTML: CreateHTML adds a title, a contents list, the job's
 * detail and settings sections and a footer to the CHtml page it is given. Job settings come from
 * m_cJobInfo. The processing definition is loaded once into m_cDataProcessingInfo, either
 * converted from a ".cle" file or read directly, and the load result decides whether the settings
 * sections appear at all. SetProcessDetailTable has to run first, because it fills
 * m_lsCsvItemName, which the generated-column renderers later use to name source columns. The
 * section-level methods catch their own exceptions and write the message into the page instead of
 * rethrowing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Html data cleanse function class
    /// </summary>
    internal class CHtmlCleansingJob : VCJobBase
    {

        #region  define for fomatting string

        /// <summary>
        /// Data processing is setting list link string
        /// </summary>
        private const string STR_INDEX_LIST_LINK = "データ加工設定一覧へ";

        #endregion // define for fomatting string

        #region define for div class name

        /// <summary>
        /// Data cleansing setting section
        /// </summary>
        private const string STR_CLASSNAME_CLEANSINGSETTING = "CleansingSetting";
        /// <summary>
        /// Generated section of column
        /// </summary>
        private const string STR_CLASSNAME_MAKECOL = "MakeCol";
        /// <summary>
        /// output column position data section
        /// </summary>
        private const string STR_CLASSNAME_OUTPUTCOL = "OutputCol";
        /// <summary>
        /// Sort condition setting section
        /// </summary>
        private const string STR_CLASSNAME_FILESORT = "FileSort";
        /// <summary>
        /// priotiry setting section
        /// </summary>
        private const string STR_CLASSNAME_PRIORITY = "Priority";

        #endregion // define for div class name

        #region const

        /// <summary>
        /// no output item list error message string
        /// </summary>
        private const string STR_ERR_SELECT_ITEM_NOTHING = "出力項目が選択されていません";
        /// <summary>
        ///  project name string.
        /// </summary>
        private const string STR_SELECT_CLENASING_ITEM = "項目名称行を指定して加工する";
        /// <summary>
        /// Data processing condition file file failure to read string
        /// </summary>
        private const string STR_ERROR_CREATE_INI_FILE = "データ加工条件ファイルの読み込みに失敗しました。";

        #endregion // const

        #region Data

        /// <summary>
        /// detail list table
        /// </summary>
        private const int ID_DETAIL_LIST = 1;
        /// <summary>
        /// cleansing setting section table id
        /// </summary>
        private const int ID_CLEANSINGSETTING = 2;
        /// <summary>
        /// make column section table id
        /// </summary>
        private const int ID_MAKECOL = 3;
        /// <summary>
        /// output column section table id
        /// </summary>
        private const int ID_OUTPUTCOL = 4;
        /// <summary>
        /// Data processing condition file create failure information
        /// </summary>
        private const int ERROR_CREATE_INI_FILE = 2;
        /// <summary>
        /// CSV file  record length
        /// </summary>
        private const int CSV_RECORD_SIZE = 32 * 1000;

        #endregion // Data

        #region Type

        /// <summary>
        /// Date base item list
        /// </summary>
        private readonly string[] STR_BASE_DATE_ITEMS = new string[]
        {
			"yyyymmdd",
			"yyyyddmm",
			"mmyyyydd",
			"mmddyyyy",
			"ddyyyymm",
			"ddmmyyyy",
			"yymmdd",
			"yyddmm",
			"mmyydd",
			"mmddyy",
			"ddyymm",
			"ddmmyy",
			"yyyymm",
			"mmyyyy",
			"yymm",
			"mmyy",
			"mmdd",
			"ddmm",
			"yyyy",
			"yy",
			"mm",
			"dd",
			"yyyy/mm/dd",
			"yyyy/mm",
			"yy/mm/dd",
			"yy/mm",
			"ge/mm/dd",
			"ge/mm",
			"ge",
			"gee/mm/dd",
			"gee/mm",
			"gee",
			"yyyy年",
			"yy年"
		};

        /// <summary>
        /// days of the week item list
        /// </summary>
        private readonly string[] STR_DAYS_OF_WEEK = new string[]
        {
			"日曜日",
			"月曜日",
			"火曜日",
			"水曜日",
			"木曜日",
			"金曜日",
			"土曜日",
			"日曜日"
		};

        #endregion // Type

        #region Parameters
        /// <summary>
        /// Job information
        /// </summary>
        private CCleansingInfo m_cJobInfo;
        /// <summary>
        /// CSV item list
        /// </summary>
        private List<string> m_lsCsvItemName;
        /// <summary>
        /// Data processing information
        /// </summary>
        private CDataProcessingInfo m_cDataProcessingInfo;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cJobInfo">job information</param>
        public CHtmlCleansingJob(CCleansingInfo cJobInfo)
        {
            // Job information
            m_cJobInfo = cJobInfo;
        }

        #endregion

        #region Methods 

        /// <summary>
        /// creates a data processing HTML page
        /// </summary>
        /// <param name="cHtml">object of CHtml</param>
        /// <param name="cHtmlOption">CHtmlOption</param>
        /// <param name="strTmpFilePath">temporary file path for cleansing exe</param>
        public bool CreateHTML(CHtml cHtml, CHtmlOption cHtmlOption, string strTmpFilePath)
        {
            // bRet becomes true only when the whole try block completes. The section methods
            // called below catch their own errors, so only failures raised directly here (title,
            // loading or footer) make this method return false.
            bool bRet = false; // Execution result

            try
            {
                // Create title
                CHeadLine cCaption = new CHeadLine(CHeadLine.EHeadLineType.H1, SCHtmlDefine.HtmlEncode((string.Format("＜{0}＞", m_cJobInfo.Name))));
                // The job ID is zero-padded to four digits to form the H1 element ID, so JobID 42
                // gives "0042" and JobID 12345 gives "12345".
                cCaption.SetID(m_cJobInfo.JobID.ToString("0000"));
                // Formatting "{0}" with "Title" yields just "Title", the CSS class of the job
                // caption.
                cCaption.SetClassName(string.Format("{0}", "Title"));
                // The caption is added before the contents list and every section, so it is always
                // the first element this job contributes to the body.
                cHtml.AddBody(cCaption);

                // The flag is true only when the processing definition loaded successfully. It
                // decides whether the contents list links the settings sections and whether
                // SetJobTable renders them or an error paragraph.
                bool bCreateTmpFileFlag = false;
                // A new instance is created on every call, so nothing from an earlier CreateHTML
                // call on this object carries over. In the ".cle" branch this instance is replaced
                // by the converter's out parameter.
                m_cDataProcessingInfo = new CDataProcessingInfo();
                // The extension is lower-cased before the comparison, so "JOB.CLE" and "job.cle"
                // both take the conversion branch; any other extension is read directly as a
                // processing file.
                if (".cle" == Path.GetExtension(m_cJobInfo.PathCle_Absolute).ToLower())
                {
                    CConvertCleansingFile cConvert = new CConvertCleansingFile();

                    // The converter's input is the cleaning info held by the job object itself,
                    // not a file read from the path, and it is passed by ref.
                    CDataCleaningInfo cDataProcessingInfo = m_cJobInfo.GetDataCleaningInfoInstance();

                    // The converter's return value becomes the load flag, and its out parameter
                    // replaces m_cDataProcessingInfo, which every later section reads.
                    bCreateTmpFileFlag = cConvert.ConvertDataProcessingInfo(ref cDataProcessingInfo, out m_cDataProcessingInfo);

                }
                else
                {
                    // Read's return value is the load flag. When it is false the settings sections
                    // are skipped and SetJobTable shows the read-failure paragraph instead.
                    bCreateTmpFileFlag = m_cDataProcessingInfo.Read(m_cJobInfo.PathCle_Absolute);

                }
                // Generate contents list table
                SetContentsList(cHtml, bCreateTmpFileFlag);

                // Job information creation
                SetJobTable(cHtml, cHtmlOption, strTmpFilePath, bCreateTmpFileFlag);

                // footer generation
                CList cFooter = new CList(CList.EListType.UL);
                // The footer is a UL list with class "Footer" holding two links.
                cFooter.SetClassName("Footer");

                // Top of page link
                CAHref cLink = new CAHref(string.Format("#{0}", string.Format(STR_FORMAT_NO, m_cJobInfo.JobID)), "先頭へ");
                // The first footer link points back to an anchor built from the job ID, so a
                // reader can jump back to the start of this job's content.
                cFooter.Add(cLink.CreateHyperLink());

                // Link to the index page
                CAHref cLinkIndex = new CAHref("list.html", STR_INDEX_LIST_LINK);
                // The index link is a bare relative file name, so it resolves only when list.html
                // sits in the same folder as the generated page.
                cFooter.Add(cLinkIndex.CreateHyperLink());

                //  Add footer
                cHtml.AddBody(cFooter);

                // Reaching this line means no exception escaped the steps above. Errors caught
                // inside the section methods do not clear this result.
                bRet = true;
            }
            catch (Exception ex)
            {
                // Set the error message to html
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            // The caller sees false only when the title, the loading step or the footer threw.
            return bRet;
        }

        /// <summary>
        /// Generates content list
        /// </summary>
        /// <param name="cHtml">CHtml Object</param>
        /// <param name="fCreateTmpFileFlag">Data processing configuration file creation flag</param>
        private bool SetContentsList(CHtml cHtml, bool fCreateTmpFileFlag)
        {
            // The result stays false if building the list throws; CreateHTML does not check it.
            bool bRet = false; // Execution result

            try
            {
                // Create table of contents
                CList cmakeList = new CList(CList.EListType.UL);
                // The table of contents is a UL list with class "Contentslist".
                cmakeList.SetClassName("Contentslist");

                // Process detail
                CAHref cDetailDataList = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST), "処理内容詳細");
                // The detail link is always present. Its anchor "#JobID-1" matches the ID that
                // SetProcessDetailTable sets on its caption, so JobID 7 links to "#7-1".
                cmakeList.Add(cDetailDataList.CreateHyperLink());

                // The settings links are added only when the definition loaded. This matches
                // SetJobTable, which renders those sections only in the same case, so no link
                // points to an anchor that does not exist.
                if (fCreateTmpFileFlag)
                {
                    // Base file information
                    CAHref cMakeRow = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_CLEANSINGSETTING), "基ファイル情報");
                    // The anchor "#JobID-2" matches the caption ID set in
                    // SetCleansingSettingTable.
                    cmakeList.Add(cMakeRow.CreateHyperLink());
                    CAHref cMakeCol = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_MAKECOL), "生成列");
                    // The anchor "#JobID-3" matches the generated-column caption ID set in
                    // SetMakeColTable.
                    cmakeList.Add(cMakeCol.CreateHyperLink());
                    //  Output column information
                    CAHref cOutputCol = new CAHref(string.Format("#{0}-{1}", m_cJobInfo.JobID, ID_OUTPUTCOL), "出力列");
                    // The anchor "#JobID-4" matches the caption ID set in SetOutPutColTable. With
                    // JobID 7 the three settings links are "#7-2", "#7-3" and "#7-4".
                    cmakeList.Add(cOutputCol.CreateHyperLink());
                }

                //Added to body
                cHtml.AddBody(cmakeList);

                // The list has been added to the body by this point.
                bRet = true;
            }
            catch (Exception ex)
            {
                //Set the error message to html
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return bRet;
        }

        /// <summary>
        /// Generates job information.
        /// </summary>
        /// <param name="cHtml">CHtml Object</param>
        /// <param name="cHtmlOption">Options</param>
        /// <param name="strTmpFilePath">Temporary file path for cleansing exe</param>
        /// <param name="fCreateTmpFileFlag">Cleansing file creation flag</param>
        private bool SetJobTable(CHtml cHtml, CHtmlOption cHtmlOption, string strTmpFilePath, bool fCreateTmpFileFlag)
        {
            // This becomes true only in the loaded branch, after all four settings sections have
            // run.
            bool fRet = false;  // Execution result
            try
            {
                // Starts empty and is filled by SetProcessDetailTable through ref, either with the
                // base file path or with hyperlink markup, then handed to the settings section.
                string strBasefile = "";

                //Job detail tables
                SetProcessDetailTable(cHtml, cHtmlOption, ref strBasefile);

                // The order matters. SetProcessDetailTable has already filled m_lsCsvItemName,
                // which SetMakeColTable needs to name source columns, and the sections appear in
                // the page in exactly this call order.
                if (fCreateTmpFileFlag)
                {
                    // Cleansing setting section
                    SetCleansingSettingTable(cHtml, strTmpFilePath, strBasefile);

                    //Make column section
                    SetMakeColTable(cHtml, strTmpFilePath);

                    //Output column section
                    SetOutPutColTable(cHtml, strTmpFilePath);

                    // The sort section comes last and adds nothing when sorting is off. After it
                    // the temporary file at strTmpFilePath is deleted, while the sections
                    // themselves read their settings from m_cDataProcessingInfo.
                    SetFileSortTable(cHtml, strTmpFilePath);

                    // Temporary files delete
                    File.Delete(strTmpFilePath);
                    // The section methods' return values are not checked, so a section that failed
                    // and wrote an error message still leaves this true.
                    fRet = true;
                }
                else
                {
                    //Add body
                    CParagraph cParagraph = new CParagraph(STR_ERROR_CREATE_INI_FILE);
                    // When the definition could not be loaded, this paragraph replaces all four
                    // settings sections and the method returns false.
                    cHtml.AddBody(cParagraph);
                }
            }
            catch (Exception ex)
            {
                // Set the error message to html
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            // CreateHTML ignores this result; the page content itself shows what happened.
            return fRet;
        }

        /// <summary>
        /// Job detail tables
        /// </summary>
        /// <param name="cHtml">CHtml Object</param>
        /// <param name="cHtmlOption">CHtml option</param> 
        /// <param name="strSourceLinkData">source link file path</param>
        private bool SetProcessDetailTable(CHtml cHtml, CHtmlOption cHtmlOption, ref string strSourceLinkData)
        {
            // Stays false when any step below throws; the exception message is written into the
            // page instead.
            bool fRet = false;  // Execution result
            try
            {
                // Process detail
                CHeadLine cProcessDetail = new CHeadLine(CHeadLine.EHeadLineType.H2, "処理内容詳細");
                // The "Caption" class is shared by every H2 section heading this class creates.
                cProcessDetail.SetClassName("Caption");
                // The ID "JobID-1" is the target of the first contents-list link.
                cProcessDetail.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_DETAIL_LIST));
                cHtml.AddBody(cProcessDetail);

                // Data set
                Dictionary<string, string> dicSetDetailRow = new Dictionary<string, string>();
                // The keys are fixed labels. Dictionary.Add throws on a duplicate key, so every
                // label must be added exactly once along each branch below, or the whole detail
                // table is lost to the catch.
                dicSetDetailRow.Add("管理ID", SCHtmlDefine.HtmlEncode(m_cJobInfo.JobID.ToString()));      // Job ID
                dicSetDetailRow.Add("ジョブ名", SCHtmlDefine.HtmlEncode(m_cJobInfo.Name));               // Job name
                dicSetDetailRow.Add("コメント", SCHtmlDefine.HtmlEncode(m_cJobInfo.Comment));        // comment
                // The attribute value comes from GetAttribute and is not passed through
                // HtmlEncode, unlike the neighbouring values.
                dicSetDetailRow.Add("属性", SCHtmlDefine.GetAttribute(m_cJobInfo.Readonly));     // attribute

                // The builder's initial capacity is CSV_RECORD_SIZE, that is 32 × 1000 = 32,000
                // characters.
                StringBuilder sb = new StringBuilder(CSV_RECORD_SIZE);
                // base file
                strSourceLinkData = m_cJobInfo.PathSource;

                // This call fills m_lsCsvItemName. GetTargetItemName and SetCalcNumberTable read
                // that field later, so it must run before the generated-column section.
                if (CCleansingInfo.GetCSVItemNameOfDataCleaning(m_cJobInfo, out m_lsCsvItemName))
                {
                    // create csv file item name html
                    CCreateCsvItemNameHTML cCreateItemNameHtml = new CCreateCsvItemNameHTML();
                    // The item-name page takes the base file's name with an .html extension, so a
                    // base file "C:\data\sales.csv" gives "sales.html" inside the item-name
                    // folder.
                    string strItemNameHtmlFileName = Path.ChangeExtension(Path.GetFileName(strSourceLinkData), ".html");
                    // When the item-name page cannot be created, the base file is shown as plain
                    // encoded text rather than as a link.
                    if (!cCreateItemNameHtml.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strItemNameHtmlFileName), strSourceLinkData))
                    {
                        // Encoded here because the value is plain text, not markup.
                        dicSetDetailRow.Add("基ファイル", SCHtmlDefine.HtmlEncode(strSourceLinkData));     // base file
                    }
                    else
                    {
                        // create link
                        CAHref cHrefCsvInfo = new CAHref(
                            SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strItemNameHtmlFileName)), strSourceLinkData);
                        // strSourceLinkData is the ref parameter, so overwriting it with anchor
                        // markup hands the link back to SetJobTable, which passes it to
                        // SetCleansingSettingTable to show as-is.
                        strSourceLinkData = cHrefCsvInfo.CreateHyperLink();

                        // Not encoded a second time, because the value is already markup built by
                        // CreateHyperLink.
                        dicSetDetailRow.Add("基ファイル", strSourceLinkData);
                    }
                }
                else
                {
                    // When the base file's item names cannot be read, no item-name page is
                    // attempted and the path is shown as encoded text.
                    dicSetDetailRow.Add("基ファイル", SCHtmlDefine.HtmlEncode(strSourceLinkData));     // base file
                }

                // Add information to list
                dicSetDetailRow.Add("加工条件ファイル", SCHtmlDefine.HtmlEncode(m_cJobInfo.PathCle));
                // create link
                CCreateCsvItemNameHTML cCreateItemNameHtmlLink = new CCreateCsvItemNameHTML();
                // The output file follows the same pattern: its item-name page is attempted
                // whether or not the base file's item names were read, named after the export file
                // with an .html extension.
                string strItemNameHtmlLinkFileName = Path.ChangeExtension(Path.GetFileName(m_cJobInfo.PathExport), ".html");
                // If page creation fails, the export path is shown as plain encoded text.
                if (!cCreateItemNameHtmlLink.CreateHTML(Path.Combine(cHtml.CsvItemNameHtmFolder, strItemNameHtmlLinkFileName), m_cJobInfo.PathExport))
                {
                    // Output file
                    dicSetDetailRow.Add("出力ファイル", SCHtmlDefine.HtmlEncode(m_cJobInfo.PathExport));
                }
                else
                {
                    // create link
                    CAHref cHrefCsvInfoLink = new CAHref(
                        SCHtmlDefine.ReplaceRelativePath(Path.Combine(cHtml.CsvItemNameHtmlLinkFolder, strItemNameHtmlLinkFileName)),
                        m_cJobInfo.PathExport);
                    // On success the cell holds a hyperlink to the generated item-name page, with
                    // the export path as its text.
                    dicSetDetailRow.Add("出力ファイル", cHrefCsvInfoLink.CreateHyperLink());
                }

                //Backup setting
                SetFileBackupOptionInfo(m_cJobInfo.FileBackupSettingInfo, dicSetDetailRow);

                //Schedule
                StringBuilder sbSchedule = new StringBuilder();
                // A job with no schedule entry still gets this row, with an empty string as its
                // value.
                if (cHtmlOption.ScheduleInfo.ContainsKey(m_cJobInfo.JobID))
                {
                    // Each schedule that uses this job contributes one line to the cell, in list
                    // order.
                    foreach (SCHtmlDefine.SScheduleInfo Data in cHtmlOption.ScheduleInfo[m_cJobInfo.JobID])
                    {
                        // Schedule pages are created
                        if (cHtmlOption.IsCreateSchedule)
                        {
                            // Schedule folder path
                            string strShchedulePath = Path.Combine("..", "Schedule");
                            // Relative path of the schedule details page
                            string strRelativePath = string.Format("detail.html#{0}", Data.unID);
                            // Relative path from the job detail to the schedule detail
                            string strLinkPath = SCHtmlDefine.ReplaceRelativePath(Path.Combine(strShchedulePath, strRelativePath));
                            // Link creating
                            CAHref cHrefPath = new CAHref(strLinkPath, Data.strName);
                            // The link goes to "../Schedule/detail.html#" plus the schedule's ID,
                            // after ReplaceRelativePath, so it only works when schedule pages are
                            // generated next to the job pages.
                            sbSchedule.Append(cHrefPath.CreateHyperLink());
                        }
                        else
                        {
                            // If not, simply write the schedule name.
                            sbSchedule.Append(SCHtmlDefine.HtmlEncode(Data.strName));
                        }

                        // Row wrap 
                        sbSchedule.Append("<br>");
                        // Each name ends with "<br>" plus CRLF, so the cell lists one schedule per
                        // line and also has a break after the last one.
                        sbSchedule.Append("\r\n");
                    }
                }
                // This value is raw markup and is not encoded again, since it may contain links
                // and line breaks.
                dicSetDetailRow.Add("このジョブを使用するスケジュール", sbSchedule.ToString());

                // Job creation date
                dicSetDetailRow.Add("作成日", m_cJobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss"));
                // Job update date
                dicSetDetailRow.Add("更新日", m_cJobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss"));

                // Create a detail table
                CTable cTblDetail;
                // CreateTable turns the dictionary's label/value pairs into the detail table.
                SCHtmlDefine.CreateTable(dicSetDetailRow, out cTblDetail);
                // The class "DetailList" distinguishes this table from the other section tables.
                cTblDetail.SetClassName("DetailList");

                // Detail table added to body
                cHtml.AddBody(cTblDetail);

                // True only if every row and the table were added without an exception.
                fRet = true;
            }
            catch (Exception ex)
            {
                // Set the error message to html
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            return fRet;
        }

        /// <summary>
        /// Cleansing setting section
        /// </summary>
        /// <param name="cHtml">CHtml Object</param>
        /// <param name="strTmpFilePath">Temporary file path for cleansing tool</param>
        /// <param name="strSourceLinkData">source link file path</param>
        private bool SetCleansingSettingTable(CHtml cHtml, string strTmpFilePath, string strSourceLinkData)
        {
            // Stays false when building the section throws.
            bool fRet = false;  // Execution result

            try
            {
                //Cleansing setting section
                CHeadLine cCleansingSettingCaption = new CHeadLine(CHeadLine.EHeadLineType.H2, "基ファイル情報");
                // The H2 heading uses the shared "Caption" class.
                cCleansingSettingCaption.SetClassName("Caption");
                // The ID "JobID-2" is the target of the base-file-information contents link.
                cCleansingSettingCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_CLEANSINGSETTING));
                cHtml.AddBody(cCleansingSettingCaption);

                // Item data list List
                List<string> lstField = new List<string>();
                // The two lists run in parallel: lstField[n] labels lstData[n]. Every Add must
                // come in pairs, because the loop below reads both lists with the same index.
                List<string> lstData = new List<string>();

                // Base file
                lstField.Add("基ファイル");
                // Added unencoded, because SetProcessDetailTable may have replaced this value with
                // hyperlink markup.
                lstData.Add(strSourceLinkData);

                // Cleansing  file
                lstField.Add("加工条件ファイル");
                // Shows the absolute path of the processing file, while the detail table shows
                // PathCle as stored.
                lstData.Add(m_cJobInfo.PathCle_Absolute);

                // character code
                lstField.Add("文字コード");
                // The character encoding is shown as the enum's display message rather than its
                // raw value.
                lstData.Add(CCommon.GetEnumMessage(m_cJobInfo.CleansingBaseFileInfo.EncodeType, typeof(SCFileDifine.EEncodeType)));

                // End of line
                lstField.Add("改行コード");
                // The line-ending code is also shown through its enum message.
                lstData.Add(CCommon.GetEnumMessage(m_cJobInfo.CleansingBaseFileInfo.NewLineCode, typeof(SCFileDifine.ENewLineCode)));

                // Item name
                lstField.Add("項目名称行の扱い");
                // Shows how the item-name header row is treated.
                lstData.Add(CCommon.GetEnumMessage(m_cJobInfo.CleansingBaseFileInfo.ItemHeaderType, typeof(SCDefine.EItemHeaderType)));

                // Item name line is specified
                if (SCDefine.EItemHeaderType.ORDER == m_cJobInfo.CleansingBaseFileInfo.ItemHeaderType)
                {
                    // The row number is added only for ORDER, so ItemHeaderRowNo 3 adds the row
                    // "3行目"; other header types produce one row fewer.
                    lstField.Add("項目名称行");
                    lstData.Add(string.Format("{0}行目", m_cJobInfo.CleansingBaseFileInfo.ItemHeaderRowNo));
                }

                // Cleansing setting table
                CTable cTblCleansingSetting = new CTable();
                // The class constant marks the base-file-information table.
                cTblCleansingSetting.SetClassName(STR_CLASSNAME_CLEANSINGSETTING);

                // Add a data
                for (int nIndex = 0; nIndex < lstField.Count; nIndex++)
                {
                    // Each pair becomes one row with a header cell and a data cell. The values are
                    // not HtmlEncoded here, so paths appear as stored.
                    CTableRow cRow = new CTableRow();
                    cRow.AddHeader(lstField[nIndex]);
                    cRow.AddData(lstData[nIndex]);

                    // Rows are added in the order the pairs were collected.
                    cTblCleansingSetting.Add(cRow);
                }

                // Add table to body
                cHtml.AddBody(cTblCleansingSetting);

                // True once the table has been added to the body.
                fRet = true;
            }
            catch (Exception ex)
            {
                // Set the error message to html
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            // SetJobTable does not check this value.
            return fRet;
        }

        /// <summary>
        /// Generated section of column
        /// </summary>
        /// <param name="cHtml">object of CHtml</param>
        /// <param name="strTmpFilePath">Temporary file path for cleansing tool. character code is UTF-8</param>
        private bool SetMakeColTable(CHtml cHtml, string strTmpFilePath)
        {
            // If a processing handler throws, for example on an out-of-range pattern index, the
            // catch below runs and the generated-column table is not added at all.
            bool fRet = false;  // Execution result

            try
            {
                // Generated section of column
                CHeadLine cMakeColCaption = new CHeadLine(CHeadLine.EHeadLineType.H2, "生成列");
                cMakeColCaption.SetClassName("Caption");
                // The ID "JobID-3" is the target of the generated-column contents link.
                cMakeColCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_MAKECOL));
                cHtml.AddBody(cMakeColCaption);

                // Generate generate column table
                CTable cTblMakeCol = new CTable();
                // One table holds every generated column and all of its processings.
                cTblMakeCol.SetClassName(STR_CLASSNAME_MAKECOL);

                // The loop has no bound and ends only when GetColumnData fails. The counter is
                // incremented first, so labels are 1-based while lookups are 0-based: the first
                // pass is labelled "001列目" and reads index 0.
                for (int nMakeRowIndex = 0; ;)
                {
                    // The value is always one more than the index passed to GetColumnData.
                    nMakeRowIndex++;
                    // column section name
                    string strMakeRowSectionName = string.Format("{0:D3}列目", nMakeRowIndex);

                    // generate row table
                    CTableRow cMakeRow = new CTableRow();
                    // The three rows are created before the lookup and are simply discarded on the
                    // pass where the lookup fails.
                    CTableRow cRowRow = new CTableRow();
                    CTableRow cMakeRowTargetRow = new CTableRow();

                    CColumnData cMakeColumnData = null;
                    // The first failed lookup ends the section. With no generated columns at all,
                    // only the caption and an empty table are added.
                    if (!m_cDataProcessingInfo.GetColumnData(nMakeRowIndex - 1, out cMakeColumnData))
                    {
                        break;
                    }

                    // Generated column
                    cMakeRow.AddHeader(strMakeRowSectionName, 1, 3);
                    // The column's section header row is added before its name row and target row.
                    cTblMakeCol.Add(cMakeRow);

                    // Items name
                    CTableCell cColNameCell = new CTableCell("項目名称", 1, 2, CTableCell.ECellType.HEADER, false);
                    // "Lhead" marks the left-hand label cell, as in the processing rows.
                    cColNameCell.SetClassName("Lhead");
                    cRowRow.Add(cColNameCell);
                    // The column name is added as given, without HtmlEncode.
                    cRowRow.AddData(cMakeColumnData.Name);
                    cTblMakeCol.Add(cRowRow);

                    //Processed item
                    CTableCell cTargetItemCell = new CTableCell("処理対象項目", 1, 2, CTableCell.ECellType.HEADER, false);
                    cTargetItemCell.SetClassName("Lhead");
                    cMakeRowTargetRow.Add(cTargetItemCell);
                    // GetTargetItemName turns the column type and index into readable text. For
                    // source columns it reads m_lsCsvItemName, which SetProcessDetailTable filled.
                    cMakeRowTargetRow.AddData(GetTargetItemName(cMakeColumnData.TargetColumnType, cMakeColumnData.TargetColumnIndex));
                    // The target row is the last fixed row; one row per processing follows.
                    cTblMakeCol.Add(cMakeRowTargetRow);

                    // process items
                    for (int nProcessIndex = 0; ;)
                    {
                        // Uses the same 1-based pattern, giving labels "処理01", "処理02" and so on,
                        // while GetProcessing receives a 0-based index.
                        nProcessIndex++;
                        // process section name
                        string strProcessSectionName = string.Format("処理{0:D2}", nProcessIndex);
                        // For example, column 2 with processing 3 gives "Data002_03". It is passed
                        // to every handler.
                        string strDataSectionName = string.Format("Data{0:D3}_{1:D2}", nMakeRowIndex, nProcessIndex);

                        // Processing information
                        VCProcessing cProcess = null;
                        // A failed lookup ends this column's processings; the outer loop then
                        // moves to the next column.
                        if (!cMakeColumnData.GetProcessing(nProcessIndex - 1, out cProcess))
                        {
                            //  Move to the next column
                            break;
                        }

                        // Processing type
                        switch (cProcess.ProcessType)
                        {
                            // Each handler checks the runtime type of cProcess, and a mismatch
                            // returns false without adding a row. Return values are ignored here,
                            // so nothing distinguishes that case in the page.
                            case SCDefine.EProcessType.CLEANSING:      //  Cleansing
                                SetCleansingTable(cTblMakeCol, cProcess, strProcessSectionName, strDataSectionName);
                                break;

                            case SCDefine.EProcessType.NUMERIC_CALCULATION:    // Numeral arithmetic
                                SetCalcNumberTable(cTblMakeCol, cProcess, strProcessSectionName, strDataSectionName);
                                break;

                            case SCDefine.EProcessType.DATE_CALCULATION:        // Calculation day 
                                SetCalcDayTable(cTblMakeCol, cProcess, strProcessSectionName, strDataSectionName);
                                break;

                            case SCDefine.EProcessType.TIME_CALCULATION:       // time calculation
                                SetCalcTimeTable(cTblMakeCol, cProcess, strProcessSectionName, strDataSectionName);
                                break;

                            case SCDefine.EProcessType.QUOTE:      // Partial data extraction 
                                SetPartisionTable(cTblMakeCol, cProcess, strProcessSectionName, strDataSectionName);
                                break;

                            case SCDefine.EProcessType.COMBINE:        // string connect
                                SetConnectTable(cTblMakeCol, cProcess, strProcessSectionName, strDataSectionName);
                                break;

                            case SCDefine.EProcessType.RANK:           // rank
                                SetRankTable(cTblMakeCol, cProcess, strProcessSectionName, strDataSectionName);
                                break;

                            case SCDefine.EProcessType.ASSIST:         //auxiliary item 
                                SetAssistTable(cTblMakeCol, cProcess, strProcessSectionName, strDataSectionName);
                                break;

                            case SCDefine.EProcessType.PERIOD:         // period 
                                SetPeriodTable(cTblMakeCol, cProcess, strProcessSectionName, strDataSectionName);
                                break;

                            case SCDefine.EProcessType.REPLACE:        //  data replacement
                                SetDataReplaceTable(cTblMakeCol, cProcess, strProcessSectionName, strDataSectionName);
                                break;
                            // An unknown processing type adds nothing, but its counter value is
                            // still used up, so the following processing keeps its higher number.
                            default:
                                break;
                        }
                    }
                }

                // Add to body
                cHtml.AddBody(cTblMakeCol);

                // True once the whole generated-column table has been added.
                fRet = true;
            }
            catch (Exception ex)
            {
                // Set the error message to html
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            // SetJobTable does not check this value.
            return fRet;
        }

        /// <summary>
        /// data replacement
        /// </summary>
        /// <param name="cMakeRowTable"></param>
        /// <param name="cProcessing"></param>
        /// <param name="strColSectionName"></param>
        /// <param name="strDataSectionName"></param>
        /// <returns></returns>
        private bool SetDataReplaceTable(CTable cMakeRowTable, VCProcessing cProcessing,
                                string strColSectionName, string strDataSectionName)
        {
            // A null processing or one of a different type returns false and adds nothing to the
            // table.
            if (cProcessing == null || !(cProcessing is CReplace))
            {
                return false;
            }
            // The cast cannot fail after the type check above.
            CReplace cDataReplace = (CReplace)cProcessing;

            // Set to true only after the row has been added.
            bool blnRet = false;

            List<string> lstField = new List<string>();
            // Paired with lstField by index; every Add below must come in pairs.
            List<string> lstData = new List<string>();

            //type of data replacement.
            lstField.Add("処理内容");
            // The first row of every processing is its name from ToProcessingName.
            lstData.Add(SCExtend.ToProcessingName(cProcessing));

            //Replacement of data
            lstField.Add("データ置換の種類");
            // Shows the replacement kind as its enum message.
            lstData.Add(CCommon.GetEnumMessage(cDataReplace.ReplaceKind, typeof(SCDefine.EReplaceKind)));

            // The settings-file row appears only for the FILE replacement kind.
            if (SCDefine.EReplaceKind.FILE == cDataReplace.ReplaceKind)
            {
                //Data replacement setting file
                lstField.Add("データ置換設定ファイル");
                // The file path is encoded later along with every other value.
                lstData.Add(cDataReplace.ReplaceFile);
            }

            //Identifier condition.
            lstField.Add("一致条件");
            // Shows the matching condition as its enum message.
            lstData.Add(CCommon.GetEnumMessage(cDataReplace.SameCondition, typeof(SCDefine.ESameCondition)));
            //Replacement method.
            lstField.Add("置換方法");
            // Shows the replacement method as its enum message.
            lstData.Add(CCommon.GetEnumMessage(cDataReplace.ReplaceType, typeof(SCDefine.EReplaceType)));
            //If this item does not match
            lstField.Add("一致しなかった時の処理");
            // Shows what happens to values that do not match.
            lstData.Add(CCommon.GetEnumMessage(cDataReplace.NotSame, typeof(SCDefine.ENotSame)));

            // The specific-string row appears only when unmatched values are replaced by a
            // specified string.
            if (SCDefine.ENotSame.SPECIFY == cDataReplace.NotSame)
            {
                string strSpecifyString = cDataReplace.SpecifyString;
                //special character
                lstField.Add("特定文字");
                // The specified string may be empty; it is still shown as a row.
                lstData.Add(strSpecifyString);
            }

            // Both counters always equal nRepIndex + 1 on each pass and number the search and
            // replacement labels.
            int nReplaceIndex = 0;
            int nReplaceStringIndex = 0;
            //Search character and replacement character
            for (int nRepIndex = 0; nRepIndex < cDataReplace.ReplaceCount; nRepIndex++)
            {
                // Incremented before the lookup, so the first pair is numbered 01.
                nReplaceIndex++;
                nReplaceStringIndex++;

                CReplaceString repData = null;
                // The loop stops at the first failed lookup, even if ReplaceCount is larger.
                if (!cDataReplace.GetReplaceList(nRepIndex, out repData))
                {
                    break;
                }

                // D2 pads to two digits, so 9 becomes "検索文字09" while 100 stays "検索文字100".
                string strSearch = string.Format("{0}{1:D2}", "検索文字", nReplaceIndex);
                string strReplace = string.Format("{0}{1:D2}", "置換文字", nReplaceStringIndex);
                string strSearchWord = repData.Target;
                string strReplaceWord = repData.Replace;
                // Each replacement pair adds two rows, so three pairs add six rows after the
                // settings rows.
                lstField.Add(strSearch);
                lstData.Add(strSearchWord);
                lstField.Add(strReplace);
                lstData.Add(strReplaceWord);
            }

            // Process N row
            CTableRow alldataRow = new CTableRow();
            // column N section
            CTableCell cFucntionname = new CTableCell(strColSectionName, lstField.Count, 1, CTableCell.ECellType.HEADER, false);
            // The label cell is given lstField.Count, the same number of field/value pairs the
            // loop below emits.
            cFucntionname.SetClassName("Lhead");

            // The label cell is added once, ahead of all field cells in the same row object.
            alldataRow.Add(cFucntionname);

            // Each pair adds an "Rhead" label cell and an HtmlEncoded value, then AddReturn closes
            // that line before the next pair.
            for (int nIndex = 0; nIndex < lstData.Count; nIndex++)
            {
                //project name
                CTableCell cParameterName = new CTableCell(lstField[nIndex], 1, 1, CTableCell.ECellType.HEADER, false);
                cParameterName.SetClassName("Rhead");

                //Add column
                alldataRow.Add(cParameterName);
                //Add cell 
                alldataRow.AddData(SCHtmlDefine.HtmlEncode(lstData[nIndex]));
                //Return
                alldataRow.AddReturn();
            }

            // Add row(add column)
            cMakeRowTable.Add(alldataRow);

            // Result is success.
            blnRet = true;

            // Always true once the guard has passed; callers ignore it.
            return blnRet;
        }

        /// <summary>
        /// Ranking value
        /// </summary>
        /// <param name="cMakeRowTable"></param>
        /// <param name="cProcessing"></param>
        /// <param name="strColSectionName"></param>
        /// <param name="strDataSectionName"></param>
        /// <returns></returns>
        private bool SetRankTable(CTable cMakeRowTable, VCProcessing cProcessing,
                                string strColSectionName, string strDataSectionName)
        {
            // A null processing or one that is not a ranking returns false without adding
            // anything.
            if (cProcessing == null || !(cProcessing is CRanking))
            {
                return false;
            }
            // The cast is guarded by the type check above.
            CRanking cRank = (CRanking)cProcessing;

            // Set to true after the row has been appended.
            bool blnRet = false;

            List<string> lstField = new List<string>();
            List<string> lstData = new List<string>();

            // rank name
            lstField.Add("処理内容");
            // The processing name is always the first row.
            lstData.Add(SCExtend.ToProcessingName(cProcessing));

            //Type of rank
            lstField.Add("ランクの種類");
            // The rank type decides which extra rows follow.
            lstData.Add(CCommon.GetEnumMessage(cRank.RankType, typeof(SCDefine.ERankType)));

            // AUTO adds minimum, less-than flag, maximum, more-than flag and division count; FILE
            // adds only the settings file; any other type adds neither.
            if (cRank.RankType == SCDefine.ERankType.AUTO)
            {
                //minimum
                string strMinRank = cRank.AutoRankInfo.MinValue.ToString();
                lstField.Add("最小値");
                // The number is formatted with the current culture's ToString.
                lstData.Add(strMinRank);

                //Add a value that is less than
                string strMinRankLess = cRank.AutoRankInfo.AddLessThan ? "加える" : "加えない";
                lstField.Add("未満の項目を加える");
                // The flag is shown as "加える" when true and "加えない" when false.
                lstData.Add(strMinRankLess);

                //Maximum value
                string strMaxRank = cRank.AutoRankInfo.MaxValue.ToString();
                lstField.Add("最大値");
                // The maximum is formatted the same way as the minimum.
                lstData.Add(strMaxRank);

                //Add a larger value
                string strMaxRankMore = cRank.AutoRankInfo.AddMoreThan ? "加える" : "加えない";
                lstField.Add("以上の項目を加える");
                // Mirrors the less-than flag, for values above the maximum.
                lstData.Add(strMaxRankMore);

                //Number of divisions
                string strDiviTime = cRank.AutoRankInfo.DividCount.ToString();
                lstField.Add("分割数");
                // The division count is shown as plain text.
                lstData.Add(strDiviTime);
            }
            else if (SCDefine.ERankType.FILE == cRank.RankType)
            {
                //Rank setting file
                lstField.Add("ランク設定ファイル");
                // The rank file path is encoded later like every other value.
                lstData.Add(cRank.RankFile);
            }

            // All three counters move together, so the second rank produces "ランク名称02", "以上02" and
            // "未満02".
            int nIndex = 0;
            int nRankIndex = 0;
            int nIndexLess = 0;
            
            //Ranking information
            for (int nRankcount = 0; nRankcount < cRank.RankCount; nRankcount++)
            {
                //ranking column target
                nIndex++;
                // Incremented before the lookup, so numbering starts at 01.
                nRankIndex++;
                nIndexLess++;
                
                // D2 pads to two digits; rank 10 gives "ランク名称10".
                string strRankName = string.Format("{0}{1:D2}", "ランク名称", nRankIndex);
                string strRankMore = string.Format("{0}{1:D2}", "以上", nRankIndex);
                string strRankLess = string.Format("{0}{1:D2}", "未満", nIndexLess);

                string strRank = "";
                // Both bounds start at zero and are overwritten by GetRankInfo.
                double dMoreValue = 0, dLessValue = 0;
                //Ranking information
                if (!cRank.GetRankInfo(nRankcount, out strRank, out dMoreValue, out dLessValue))
                {
                    // The first failed lookup ends the list, even if RankCount is larger.
                    break;
                }
                // Each rank adds three rows. With AUTO and 5 ranks that is 2 + 5 + 15 = 22 rows in
                // total.
                lstField.Add(strRankName);
                lstData.Add(strRank);
                lstField.Add(strRankMore);
                // Doubles use the current culture's default formatting, so 1.5 may appear with a
                // different decimal separator.
                lstData.Add(dMoreValue.ToString());
                lstField.Add(strRankLess);
                lstData.Add(dLessValue.ToString());
            }

            //  Data row
            CTableRow alldataRow = new CTableRow();
            //column section
            CTableCell cFucntionname = new CTableCell(strColSectionName, lstField.Count, 1, CTableCell.ECellType.HEADER, false);
            // The label cell is given the final field count.
            cFucntionname.SetClassName("Lhead");

            // Added once, before the field cells.
            alldataRow.Add(cFucntionname);

            // Same pairwise output as the other processing handlers.
            for (int nAllIndex = 0; nAllIndex < lstData.Count; nAllIndex++)
            {
                // Each field label becomes an "Rhead" header cell.
                CTableCell cParameterName = new CTableCell(lstField[nAllIndex], 1, 1, CTableCell.ECellType.HEADER, false);
                cParameterName.SetClassName("Rhead");

                //Set column
                alldataRow.Add(cParameterName);
                //Add  cell
                alldataRow.AddData(SCHtmlDefine.HtmlEncode(lstData[nAllIndex]));
                //Return
                alldataRow.AddReturn();
            }

            // Add line(Add column)
            cMakeRowTable.Add(alldataRow);

            // Result is success.
            blnRet = true;

            // Always true once the guard has passed.
            return blnRet;
        }

        /// <summary>
        ///period
        /// </summary>
        /// <param name="cMakeRowTable"></param>
        /// <param name="cProcessing"></param>
        /// <param name="strColSectionName"></param>
        /// <param name="strDataSectionName"></param>
        /// <returns></returns>
        private bool SetPeriodTable(CTable cMakeRowTable, VCProcessing cProcessing,
                                    string strColSectionName, string strDataSectionName)
        {
            // A null processing or one that is not a period returns false and adds nothing.
            if (cProcessing == null || !(cProcessing is CPeriod))
            {
                return false;
            }
            // Safe to cast after the type check above.
            CPeriod cPeriod = (CPeriod)cProcessing;

            // Set to true only after the row has been added.
            bool fRet = false;

            //  name of columns, column data lists
            List<string> lstField = new List<string>();
            List<string> lstData = new List<string>();

            //while processing
            lstField.Add("処理内容");
            // The processing name is the first row.
            lstData.Add(SCExtend.ToProcessingName(cProcessing));

            //Period type
            lstField.Add("期間の種類");
            // Shows the period type as its enum message.
            lstData.Add(CCommon.GetEnumMessage(cPeriod.PeriodType, typeof(SCDefine.EPeriodType)));

            // Target column data format
            String strType = "";
            // Types other than DATE and NUMERIC leave the format cell empty.
            switch (cPeriod.DateItem.DataType)
            {
                // Automatic judgment
                case CDateItem.EDataType.DATE:
                    // DATE is shown by the display message of the DATE enum member itself.
                    strType = CCommon.GetEnumMessage(CDateItem.EDataType.DATE, typeof(CDateItem.EDataType));
                    break;
                // Numeral 
                case CDateItem.EDataType.NUMERIC:
                    // NUMERIC uses the integer value of NumericType as a position in
                    // STR_BASE_DATE_ITEMS, so the enum's order must match the array's order: 0
                    // gives "yyyymmdd" and 6 gives "yymmdd". A value outside 0–33 throws and ends
                    // the whole generated-column section.
                    strType = string.Format("{0} の形式とみなす", STR_BASE_DATE_ITEMS[(int)cPeriod.DateItem.NumericType]);
                    break;
                default:
                    break;
            }
            // Data set 
            lstField.Add("対象列のデータ形式");
            lstData.Add(strType);

            // fiscal year beginning month
            lstField.Add("年度開始月");
            // StartMonth 4 is shown as "4月".
            lstData.Add(string.Format("{0}月", cPeriod.StartMonth));

            // closing day
            lstField.Add("締め日");
            // MONTH_LAST_DAY is shown as "末日"; any other value is shown as a day, so 20 becomes
            // "20日".
            lstData.Add(cPeriod.CloseDay == CPeriod.MONTH_LAST_DAY ? "末日" : string.Format("{0}日", cPeriod.CloseDay));

            // reflect closing day
            lstField.Add("締め日を反映させる");
            // The flag is shown as "させる" when true and "させない" when false.
            lstData.Add(cPeriod.UseCloseDay ? "させる" : "させない");

            //Display dormat
            string strFormat = CCommon.GetEnumMessage(cPeriod.WeekFormat, typeof(SCDefine.EWeekFormat));
            lstField.Add("表示形式の指定");
            // Shows the week display format as its enum message.
            lstData.Add(strFormat);

            // Start Day
            string strStartWeek = STR_DAYS_OF_WEEK[(int)cPeriod.StartWeek];
            lstField.Add("開始曜日の指定");
            // StartWeek's integer value indexes STR_DAYS_OF_WEEK, which has eight entries (0 to
            // 7): 1 gives "月曜日", and 0 and 7 both give "日曜日".
            lstData.Add(strStartWeek);

            //First week
            string strFirstWeek = CCommon.GetEnumMessage(cPeriod.FirstWeek, typeof(SCDefine.EFirstWeekType));
            lstField.Add("第1週目の指定");
            // Shows how the first week is chosen, as its enum message.
            lstData.Add(strFirstWeek);

            //  Data row list
            CTableRow alldataRow = new CTableRow();
            // column section
            CTableCell cFucntionname = new CTableCell(strColSectionName, lstField.Count, 1, CTableCell.ECellType.HEADER, false);
            // The label cell is given the number of collected fields.
            cFucntionname.SetClassName("Lhead");

            // Added once, ahead of the field cells.
            alldataRow.Add(cFucntionname);

            // Writes each pair with the value HtmlEncoded.
            for (int n = 0; n < lstData.Count; n++)
            {
                // Each field label becomes an "Rhead" header cell.
                CTableCell cParameterName = new CTableCell(lstField[n], 1, 1, CTableCell.ECellType.HEADER, false);
                cParameterName.SetClassName("Rhead");

                // List added to row
                alldataRow.Add(cParameterName);
                // Add Cell 
                alldataRow.AddData(SCHtmlDefine.HtmlEncode(lstData[n]));
                //Return in
                alldataRow.AddReturn();
            }

            //Add row(add list)
            cMakeRowTable.Add(alldataRow);

            // Always true once the guard has passed.
            fRet = true;
            return fRet;
        }

        /// <summary>
        /// Auxiliary Item
        /// </summary>
        /// <param name="cMakeRowTable"></param>
        /// <param name="cProcessing"></param>
        /// <param name="strColSectionName"></param>
        /// <param name="strDataSectionName"></param>
        /// <returns></returns>
        private bool SetAssistTable(CTable cMakeRowTable, VCProcessing cProcessing,
                                string strColSectionName, string strDataSectionName)
        {
            // A null processing or one that is not an auxiliary item returns false without adding
            // a row.
            if (cProcessing == null || !(cProcessing is CAssist))
            {
                return false;
            }
            // The cast is guarded by the type check above.
            CAssist cAssist = (CAssist)cProcessing;
            // Set to true after the row has been added.
            bool fRet = false;

            //  name of columns, column data List
            List<string> lstField = new List<string>();
            List<string> lstData = new List<string>();

            //  processing type
            lstField.Add("処理内容");
            // The processing name is always the first row.
            lstData.Add(SCExtend.ToProcessingName(cProcessing));

            // support designation
            lstField.Add("補助項目設定");
            // Shows the auxiliary item type as its enum message.
            lstData.Add(CCommon.GetEnumMessage(cAssist.AssistType, typeof(SCDefine.EAssistType)));

            // SPECIFY adds the string to write and DATE adds the date kind; any other type leaves
            // only the two rows above.
            if (SCDefine.EAssistType.SPECIFY == cAssist.AssistType)
            {
                string strWriteString = cAssist.SpecifyString;

                lstField.Add("書き込みデータ");
                // The string is encoded later with the other values.
                lstData.Add(strWriteString);

            }
            else if (SCDefine.EAssistType.DATE == cAssist.AssistType)
            {
                lstField.Add("指定日");
                // Shows the date kind as its enum message.
                lstData.Add(CCommon.GetEnumMessage(cAssist.TargetDateType, typeof(SCDefine.ETargetDateType)));

            }

            //Data row list
            CTableRow alldataRow = new CTableRow();
            // column section
            CTableCell cFucntionname = new CTableCell(strColSectionName, lstField.Count, 1, CTableCell.ECellType.HEADER, false);
            // The label cell is given lstField.Count, which is 2 or 3 here.
            cFucntionname.SetClassName("Lhead");

            // Added once, before the field cells.
            alldataRow.Add(cFucntionname);

            // Same pairwise output as the other handlers.
            for (int n = 0; n < lstData.Count; n++)
            {
                CTableCell cParameterName = new CTableCell(lstField[n], 1, 1, CTableCell.ECellType.HEADER, false);
                cParameterName.SetClassName("Rhead");

                //Add to row list
                alldataRow.Add(cParameterName);
                //Add cell 
                alldataRow.AddData(SCHtmlDefine.HtmlEncode(lstData[n]));
                // Return 
                alldataRow.AddReturn();
            }

            // Add line(add list)
            cMakeRowTable.Add(alldataRow);

            // Result is success.
            fRet = true;

            // Always true once the guard has passed.
            return fRet;
        }

        /// <summary>
        /// Extraction
        /// </summary>
        /// <param name="cMakeRowTable"></param>
        /// <param name="cProcessing"></param>
        /// <param name="strColSectionName"></param>
        /// <param name="strDataSectionName"></param>
        /// <returns></returns>
        private bool SetPartisionTable(CTable cMakeRowTable, VCProcessing cProcessing,
                                        string strColSectionName, string strDataSectionName)
        {
            // A null processing or one that is not a quotation returns false and adds nothing.
            if (cProcessing == null || !(cProcessing is CQuotation))
            {
                return false;
            }
            // Safe after the type check above.
            CQuotation cPartision = (CQuotation)cProcessing;

            // Set to true after the row is added.
            bool fRet = false;

            //  name of columns, column data list
            List<string> lstField = new List<string>();
            List<string> lstData = new List<string>();

            //type of process
            lstField.Add("処理内容");
            // The processing name is the first row.
            lstData.Add(SCExtend.ToProcessingName(cProcessing));

            //partitioning type
            string strPartType = CCommon.GetEnumMessage(cPartision.DivisionType, typeof(SCDefine.EDivisionType));
            lstField.Add("分割の種類");
            // Shows the division type as its enum message.
            lstData.Add(strPartType);

            // DIGIT shows the start position, width and split handling; every other division type
            // takes the delimiter branch.
            if (cPartision.DivisionType == SCDefine.EDivisionType.DIGIT)
            {
                //Partition digits
                string strPartDigits = string.Format("開始位置：{0} 幅：{1}", cPartision.DividDigit.StartIndex, cPartision.DividDigit.Length);
                // StartIndex 3 with Length 5 is shown as "開始位置：3 幅：5".
                lstField.Add("分割する桁数");
                lstData.Add(strPartDigits);
                //If an error occurs
                string strPartErr = CCommon.GetEnumMessage(cPartision.DividDigit.PartTearType, typeof(SCDefine.EPartTearType));
                lstField.Add("泣き別れが発生した場合の処理");
                // Shows how a split character that straddles the boundary is handled, as its enum
                // message.
                lstData.Add(strPartErr);
            }
            else
            {
                // Each delimiter is followed by a space, so "," and "/" give ", / ", including a
                // trailing space.
                string divideChars = "";
                foreach (var divideChar in cPartision.DividString.GetDividStringList())
                {
                    // Concatenation in list order; an empty list leaves the cell empty.
                    divideChars += string.Format("{0} ", divideChar);
                }
                //Partitioning character
                lstField.Add("分割文字");
                // Encoded later, so delimiters such as "<" appear as text.
                lstData.Add(divideChars);
                //Number of characters divided
                string strPartDigits = cPartision.DividString.DividCount.ToString();
                lstField.Add("分割列数");
                // The number of split columns is shown as plain text.
                lstData.Add(strPartDigits);
                //Correspondence when a divided character is insufficient
                string strPartErr = CCommon.GetEnumMessage(cPartision.DividString.PartCharType, typeof(SCDefine.EPartCharType));
                lstField.Add("分割文字の対応");
                // Shows how a shortage of split characters is handled.
                lstData.Add(strPartErr);
                //Used position
                string strUserIndex = cPartision.DividString.UseIndex.ToString();
                lstField.Add("使用する位置");
                // The position used is shown as stored; nothing here converts it to 1-based.
                lstData.Add(strUserIndex);

            }

            //Data row list
            CTableRow alldataRow = new CTableRow();
            //column section
            CTableCell cFucntionname = new CTableCell(strColSectionName, lstField.Count, 1, CTableCell.ECellType.HEADER, false);
            // The label cell is given the final field count of 4 or 6.
            cFucntionname.SetClassName("Lhead");

            // Added once, before the field cells.
            alldataRow.Add(cFucntionname);

            // Pairs are written with the values HtmlEncoded.
            for (int n = 0; n < lstData.Count; n++)
            {
                CTableCell cParameterName = new CTableCell(lstField[n], 1, 1, CTableCell.ECellType.HEADER, false);
                cParameterName.SetClassName("Rhead");

                //Set to row list
                alldataRow.Add(cParameterName);
                //Add Cell 
                alldataRow.AddData(SCHtmlDefine.HtmlEncode(lstData[n]));
                //  Return
                alldataRow.AddReturn();
            }

            //Add row(add list)
            cMakeRowTable.Add(alldataRow);

            // Always true once the guard has passed.
            fRet = true;
            return fRet;
        }

        /// <summary>
        ///String connect
        /// </summary>
        /// <param name="cMakeRowTable"></param>
        /// <param name="cProcessing"></param>
        /// <param name="strColSectionName"></param>
        /// <param name="strDataSectionName"></param>
        /// <returns></returns>
        private bool SetConnectTable(CTable cMakeRowTable, VCProcessing cProcessing,
                                            string strColSectionName, string strDataSectionName)
        {
            // A null processing or one that is not a combine returns false without output.
            if (cProcessing == null || !(cProcessing is CCombine))
            {
                return false;
            }
            // The cast is guarded by the type check above.
            CCombine cConnect = (CCombine)cProcessing;
            // Set to true after the row is added.
            bool fRet = false;

            //  name of columns, column data list
            List<string> lstField = new List<string>();
            List<string> lstData = new List<string>();

            //processing type
            lstField.Add("処理内容");
            // The processing name is the first of exactly two rows.
            lstData.Add(SCExtend.ToProcessingName(cProcessing));

            //Join content
            lstField.Add("結合内容");
            // The combine method is shown as stored text and encoded at output.
            lstData.Add(cConnect.ItemCombineMethod);

            //Data row list
            CTableRow alldataRow = new CTableRow();
            //column section
            CTableCell cFucntionname = new CTableCell(strColSectionName, lstField.Count, 1, CTableCell.ECellType.HEADER, false);
            // The label cell is given lstField.Count, which is always 2 here.
            cFucntionname.SetClassName("Lhead");

            // Added once, ahead of the field cells.
            alldataRow.Add(cFucntionname);

            // Same pairwise output as the other handlers.
            for (int nIndex = 0; nIndex < lstData.Count; nIndex++)
            {
                CTableCell cParameterName = new CTableCell(lstField[nIndex], 1, 1, CTableCell.ECellType.HEADER, false);
                cParameterName.SetClassName("Rhead");

                //Add to row list
                alldataRow.Add(cParameterName);
                //add Cell
                alldataRow.AddData(SCHtmlDefine.HtmlEncode(lstData[nIndex]));
                //  Return
                alldataRow.AddReturn();
            }

            //Add row(add list)
            cMakeRowTable.Add(alldataRow);

            // Always true once the guard has passed.
            fRet = true;
            return fRet;
        }

        /// <summary>
        /// Calculation day
        /// </summary>
        private bool SetCalcDayTable(CTable cMakeRowTable, VCProcessing cProcessing,
                                         string strColSectionName, string strDataSectionName)
        {
            // A null processing or one that is not a date calculation returns false and adds
            // nothing.
            if (cProcessing == null || !(cProcessing is CDateCalculation))
            {
                return false;
            }
            // Safe after the type check above.
            CDateCalculation cCalcDay = (CDateCalculation)cProcessing;

            // Set to true after the row is added.
            bool fRet = false;

            // Assigned on every switch path before each use, which keeps the compiler's
            // definite-assignment check satisfied.
            string strConvertString;

            //  name of columns, column data list
            List<string> lstField = new List<string>();
            List<string> lstData = new List<string>();

            //  processing type
            lstField.Add("処理内容");
            // The processing name is the first row.
            lstData.Add(SCExtend.ToProcessingName(cProcessing));

            //  calculation method
            lstField.Add("計算方法");
            // Any type other than BOTH is shown as the date-and-number calculation.
            lstData.Add(cCalcDay.DateCalculationType == SCDefine.EDateCalculationType.BOTH ?
                "日付項目同士の計算" : "日付項目と数値の計算");

            // item A target column
            lstField.Add("項目A対象列");
            // Item A is resolved through GetTargetItemName, so a source column shows its item name
            // and 1-based column number.
            lstData.Add(GetTargetItemName(cCalcDay.LeftDateItem.ColumunType, cCalcDay.LeftDateItem.ItemIndex));

            // Data type specification
            lstField.Add("数値データA");
            // Describes how item A's value is interpreted.
            switch (cCalcDay.LeftDateItem.DataType)
            {
                // automatic judgment
                case CDateItem.EDataType.DATE:
                    // DATE is shown by the enum message of DataType itself. The NUMERIC case
                    // shows the NumericType as an EDateType message, not from STR_BASE_DATE_ITEMS.
                    strConvertString = CCommon.GetEnumMessage(cCalcDay.LeftDateItem.DataType, typeof(CDateItem.EDataType));
                    break;

                // express mode
                case CDateItem.EDataType.NUMERIC:
                    // NumericType is shown as its enum message, so 0 need not map to "yyyymmdd"
                    // here.
                    strConvertString = string.Format("{0} の形式とみなす", CCommon.GetEnumMessage(cCalcDay.LeftDateItem.NumericType, typeof(SCDefine.EDateType)));
                    break;
                default:
                    // Any other data type leaves this cell empty.
                    strConvertString = "";
                    break;
            }
            // The matching label was added before the switch.
            lstData.Add(strConvertString);

            // ANOTHER adds operator, method and unit rows. Every other type, including
            // BOTH, takes the item B branch.
            if (cCalcDay.DateCalculationType == SCDefine.EDateCalculationType.ANOTHER)  //'value
            {
                // operator
                lstField.Add("演算子");
                // PLUS is shown as "+"; any other operator is shown as "-".
                lstData.Add(cCalcDay.Operator == SCDefine.EOperator.PLUS ? "+" : "-");

                //  designation method
                lstField.Add("指定方法");
                switch (cCalcDay.DateCalculationItemType)
                {
                    // Add  date
                    case SCDefine.EDateCalculationItemType.YEAR_MONTH_DAY:
                        // YEAR_MONTH_DAY adds the method text and a "値" row holding the fixed
                        // DateCalculationValue.
                        lstData.Add("年月日数を指定する");
                        lstField.Add("値");
                        lstData.Add(cCalcDay.DateCalculationValue.ToString());
                        break;

                    // numerical value specification
                    case SCDefine.EDateCalculationItemType.NUMERIC:
                        // NUMERIC adds the method text and a row for item B's column.
                        lstData.Add("数値項目を指定する");
                        lstField.Add("項目B対象列");
                        // Item B is resolved the same way as item A.
                        lstData.Add(GetTargetItemName(cCalcDay.RightDateItem.ColumunType, cCalcDay.RightDateItem.ItemIndex));
                        break;
                    default:
                        break;
                }

                // unit specification
                lstField.Add("単位");
                switch (cCalcDay.DateUnitType)
                {
                    // Year
                    case SCDefine.EDateUnitType.YEAR:
                        // Unit year is shown as "年".
                        lstData.Add("年");
                        break;

                    // month
                    case SCDefine.EDateUnitType.MONTH:
                        // Unit month is shown as "月".
                        lstData.Add("月");
                        break;

                    // day
                    case SCDefine.EDateUnitType.DAY:
                        // Unit day is shown as "日".
                        lstData.Add("日");
                        break;
                    default:
                        break;
                }
            }
            else // date
            {
                // item B target column
                lstField.Add("項目B対象列");
                // In this branch item B is another date column.
                lstData.Add(GetTargetItemName(cCalcDay.RightDateItem.ColumunType, cCalcDay.RightDateItem.ItemIndex));

                //Data B
                lstField.Add("数値データB");
                // Mirrors item A's interpretation switch.
                switch (cCalcDay.RightDateItem.DataType)
                {
                    // automatic judgment
                    case CDateItem.EDataType.DATE:
                        strConvertString = CCommon.GetEnumMessage(cCalcDay.RightDateItem.DataType, typeof(CDateItem.EDataType));
                        break;

                    // express mode
                    case CDateItem.EDataType.NUMERIC:
                        // NumericType is shown as its enum message.
                        strConvertString = string.Format("{0} の形式とみなす", CCommon.GetEnumMessage(cCalcDay.RightDateItem.NumericType, typeof(SCDefine.EDateType)));
                        break;
                    default:
                        strConvertString = "";
                        break;
                }
                // Empty when item B has any other data type.
                lstData.Add(strConvertString);
            }

            //  same day calculations
            lstField.Add("同日の計算");
            // Every calculation type ends with these two rows.
            lstData.Add(CCommon.GetEnumMessage(cCalcDay.SameDate, typeof(SCDefine.ESameDate)));

            // during non-calculated
            lstField.Add("計算できない時");
            // Shows what happens when the value cannot be calculated.
            lstData.Add(CCommon.GetEnumMessage(cCalcDay.DisableCalculation, typeof(SCDefine.EDisableCalculation)));

            //Data row list
            CTableRow alldataRow = new CTableRow();
            //column section
            CTableCell cFucntionname = new CTableCell(strColSectionName, lstField.Count, 1, CTableCell.ECellType.HEADER, false);
            // The label cell is given the final field count.
            cFucntionname.SetClassName("Lhead");

            // Added once, before the field cells.
            alldataRow.Add(cFucntionname);

            // Same pairwise output as the other handlers.
            for (int n = 0; n < lstData.Count; n++)
            {
                CTableCell cParameterName = new CTableCell(lstField[n], 1, 1, CTableCell.ECellType.HEADER, false);
                cParameterName.SetClassName("Rhead");

                //Add to row list
                alldataRow.Add(cParameterName);
                //Add cell
                alldataRow.AddData(SCHtmlDefine.HtmlEncode(lstData[n]));
                //Return 
                alldataRow.AddReturn();
            }

            //  add row
            cMakeRowTable.Add(alldataRow);

            // Always true once the guard has passed.
            fRet = true;
            return fRet;
        }

        /// <summary>
        ///hours calculation
        /// </summary>
        /// <param name="cMakeRowTable"> </param>
        /// <param name="cProcessing"> </param>
        /// <param name="strColSectionName"> </param>
        /// <param name="strDataSectionName"> </param>
        /// <returns>  </returns>
        private bool SetCalcTimeTable(CTable cMakeRowTable, VCProcessing cProcessing,
                                        string strColSectionName, string strDataSectionName)
        {
            // A null processing or one that is not a time calculation returns false without
            // output.
            if (cProcessing == null || !(cProcessing is CTimeCalculation))
            {
                return false;
            }
            // The cast is guarded by the type check above.
            CTimeCalculation cCalcTime = (CTimeCalculation)cProcessing;

            // Set to true after the row is added.
            bool fRet = false;

            // Holds the result-format message.
            string strConvertString;

            //  name of columns, column data list
            List<string> lstField = new List<string>();
            List<string> lstData = new List<string>();

            // type of item
            lstField.Add("処理内容");
            // The processing name is the first of five rows.
            lstData.Add(SCExtend.ToProcessingName(cProcessing));

            //Item A targeted title.
            lstField.Add("項目A対象列");
            // Item A's column is resolved to readable text.
            lstData.Add(GetTargetItemName(cCalcTime.LeftTimeItem.ColumunType, cCalcTime.LeftTimeItem.ItemIndex));
            //Item B targeted title.
            lstField.Add("項目B対象列");
            // Item B's column is resolved the same way.
            lstData.Add(GetTargetItemName(cCalcTime.RightTimeItem.ColumunType, cCalcTime.RightTimeItem.ItemIndex));

            //Result format
            lstField.Add("計算結果形式");
            // Shows the result format as its enum message.
            strConvertString = CCommon.GetEnumMessage(cCalcTime.TimeFormat, typeof(SCDefine.ETimeFormat));
            lstData.Add(strConvertString);
            //During non-calculated
            lstField.Add("計算できない時");
            // Shows what happens when the time cannot be calculated.
            lstData.Add(CCommon.GetEnumMessage(cCalcTime.DisableCalculation, typeof(SCDefine.EDisableCalculation)));

            //  Data row list
            CTableRow alldataRow = new CTableRow();
            // column area
            CTableCell cFucntionname = new CTableCell(strColSectionName, lstField.Count, 1, CTableCell.ECellType.HEADER, false);
            // The label cell is given lstField.Count, which is always 5.
            cFucntionname.SetClassName("Lhead");

            // Added once, before the field cells.
            alldataRow.Add(cFucntionname);

            // Same pairwise output as the other handlers.
            for (int n = 0; n < lstData.Count; n++)
            {
                CTableCell cParameterName = new CTableCell(lstField[n], 1, 1, CTableCell.ECellType.HEADER, false);
                cParameterName.SetClassName("Rhead");

                // List added to row
                alldataRow.Add(cParameterName);
                // Add cell
                alldataRow.AddData(SCHtmlDefine.HtmlEncode(lstData[n]));
                // Return
                alldataRow.AddReturn();
            }

            //Add row
            cMakeRowTable.Add(alldataRow);

            // Always true once the guard has passed.
            fRet = true;
            return fRet;
        }

        /// <summary>
        /// Numeral arithmetic calculation
        /// </summary>
        /// <param name="cMakeRowTable"> </param>
        /// <param name="cProcessing"> </param>
        /// <param name="strColSectionName"> </param>
        /// <param name="strDataSectionName"> </param>
        /// <returns> </returns>
        private bool SetCalcNumberTable(CTable cMakeRowTable, VCProcessing cProcessing,
                                                string strColSectionName, string strDataSectionName)
        {
            // A null processing or one that is not a numeric calculation returns false and adds
            // nothing.
            if (cProcessing == null || !(cProcessing is CNumericCalculation))
            {
                return false;
            }
            // Safe after the type check above.
            CNumericCalculation cCalcNum = (CNumericCalculation)cProcessing;

            // Set to true after the row is added.
            bool fRet = false;

            //  name of columns, column data list
            List<string> lstField = new List<string>();
            List<string> lstData = new List<string>();

            lstField.Add("処理内容");
            // The processing name is the first row.
            lstData.Add(SCExtend.ToProcessingName(cProcessing));

            // calculation formula
            lstField.Add("計算式");
            // Acquisition column information
            List<CColumnData> cCreateColumunList = null;
            // The list of generated columns provides the names used to turn item references in the
            // formula into readable text.
            m_cDataProcessingInfo.GetCreateColumnDataList(out cCreateColumunList);
            // List of column names
            var lsColumnNameList = new List<string>();
            // Names are collected in list order, so position i in lsColumnNameList matches
            // cCreateColumunList[i]. The formula is then converted together with m_lsCsvItemName,
            // which SetProcessDetailTable filled.
            foreach (var columnData in cCreateColumunList)
            {
                lsColumnNameList.Add(columnData.Name);
            }
            // Convert item names
            lstData.Add(SCProcessing.ConvertItemName(cCalcNum.CalculationFormula, m_lsCsvItemName, lsColumnNameList, cCreateColumunList.Count));

            // during non-calculated
            lstField.Add("計算できない時");
            // The closing row shows what happens when the value cannot be calculated.
            lstData.Add(CCommon.GetEnumMessage(cCalcNum.DisableCalculation, typeof(SCDefine.EDisableCalculation)));

            //Data row list
            CTableRow alldataRow = new CTableRow();
            //column section
            CTableCell cFucntionname = new CTableCell(strColSectionName, lstField.Count, 1, CTableCell.ECellType.HEADER, false);
            // The label cell is given lstField.Count, which is always 3.
            cFucntionname.SetClassName("Lhead");

            // Added once, before the field cells.
            alldataRow.Add(cFucntionname);

            // Same pairwise output as the other handlers.
            for (int n = 0; n < lstData.Count; n++)
            {
                CTableCell cParameterName = new CTableCell(lstField[n], 1, 1, CTableCell.ECellType.HEADER, false);
                cParameterName.SetClassName("Rhead");

                // Add to row list
                alldataRow.Add(cParameterName);
                // Add cell 
                alldataRow.AddData(SCHtmlDefine.HtmlEncode(lstData[n]));
                // Return
                alldataRow.AddReturn();
            }

            // Add row
            cMakeRowTable.Add(alldataRow);

            // Always true once the guard has passed.
            fRet = true;
            return fRet;
        }

        /// <summary>
        ///Cleansing
        /// </summary>
        /// <param name="cMakeRowTable"></param>
        /// <param name="cProcessing"></param>
        /// <param name="strColSectionName"></param>
        /// <param name="strDataSectionName"></param>
        /// <returns></returns>
        private bool SetCleansingTable(CTable cMakeRowTable, VCProcessing cProcessing,
                                       string strColSectionName, string strDataSectionName)
        {
            // A null processing or one that is not a cleansing returns false without output.
            if (cProcessing == null || !(cProcessing is CCleansing))
            {
                return false;
            }
            // The cast is guarded by the type check above.
            CCleansing cCleansing = (CCleansing)cProcessing;

            // Set to true after the row is added.
            bool fRet = false;

            //  name of columns, column data lists
            List<string> lstField = new List<string>();
            List<string> lstData = new List<string>();

            //processing type
            lstField.Add("処理内容");
            // The processing name is the first row.
            lstData.Add(SCExtend.ToProcessingName(cProcessing));

            // data is date
            if (cCleansing.ConvertDate.IsConvertDate)
            {
                //  convert date definition
                string strConvertWordDef = "";
                // DATE indexes STR_BASE_DATE_ITEMS with ComboBoxIndex, so 22 gives "yyyy/mm/dd".
                // Other data types use NumericType's integer value instead; either index must lie
                // in 0–33.
                if (cCleansing.ConvertDate.DateItem.DataType == CDateItem.EDataType.DATE)
                {
                    // The text takes the form "source を target に変換する", with the target shown as
                    // its EDateType message.
                    strConvertWordDef = string.Format("{0} を {1} に変換する",
                                                                            STR_BASE_DATE_ITEMS[cCleansing.ConvertDate.DateItem.ComboBoxIndex],
                                                                            CCommon.GetEnumMessage(cCleansing.ConvertDate.ConvertDateType, typeof(SCDefine.EDateType)));
                }
                else
                {
                    // Same sentence, with the source pattern chosen through the enum's position in
                    // the array.
                    strConvertWordDef = string.Format("{0} を {1} に変換する",
                                                                           STR_BASE_DATE_ITEMS[(int)cCleansing.ConvertDate.DateItem.NumericType],
                                                                           CCommon.GetEnumMessage(cCleansing.ConvertDate.ConvertDateType, typeof(SCDefine.EDateType)));
                }
                // The date branch adds exactly two rows after the processing name.
                lstField.Add("日付項目の変換");
                lstData.Add(strConvertWordDef);
                string strConvertDateSeparator = CCommon.GetEnumMessage(cCleansing.ConvertDate.AddDateSeparator, typeof(SCDefine.EAddDateSeparator));
                lstField.Add("区切り文字の追加");
                // Shows whether a date separator is added, as its enum message.
                lstData.Add(strConvertDateSeparator);
            }
            else
            {
                //  trimming
                string strTrim = CCommon.GetEnumMessage(cCleansing.AdjustExpress.Trim, typeof(SCDefine.ETrim));
                // The non-date branch always starts with trimming.
                lstField.Add("トリミング");
                lstData.Add(strTrim);
                //  full  character / half-width character
                string strCharPOverC = CCommon.GetEnumMessage(cCleansing.AdjustExpress.CharConvert, typeof(SCDefine.ECharConvert));
                lstField.Add("全角文字/半角文字変換");
                // Shows the full-width/half-width conversion as its enum message.
                lstData.Add(strCharPOverC);
                //hiragana katakana conversion
                string strTransLated = CCommon.GetEnumMessage(cCleansing.AdjustExpress.AngularJapaneseConvert, typeof(SCDefine.EAngularJapaneseConvert));
                // The hiragana/katakana row is left out whenever the message equals the literal
                // "取得できませんでした。", so that text never appears in this row.
                if ("取得できませんでした。" != strTransLated)
                {
                    lstField.Add("ひらがな/カタカナ変換");
                    lstData.Add(strTransLated);
                }

                //  capital letters/lowercase conversion.
                string strCap = CCommon.GetEnumMessage(cCleansing.AdjustExpress.LetterConvert, typeof(SCDefine.ELetterConvert));
                lstField.Add("大文字/小文字変換");
                // Shows the upper/lower-case conversion as its enum message.
                lstData.Add(strCap);
                //invalid data
                string strErrData = CCommon.GetEnumMessage(cCleansing.InvalidData.InvalidData, typeof(SCDefine.EInvalidData));
                lstField.Add("無効データの排除");
                // Shows how invalid data is removed.
                lstData.Add(strErrData);
                //  special character
                string strSkipString = cCleansing.InvalidData.InvalidString;
                lstField.Add("特定文字");
                // The specific-string row is always added in this branch, even when the string is
                // empty.
                lstData.Add(strSkipString);
                // Digits adjusted
                if (cCleansing.AdjustDigit.AdjustDigit)
                {
                    //number of digits
                    string strDigits = cCleansing.AdjustDigit.DigitNumber.ToString();
                    // The three digit-adjustment rows appear only when digit adjustment is on.
                    lstField.Add("桁数");
                    lstData.Add(strDigits);
                    //Added direction
                    string strWay = CCommon.GetEnumMessage(cCleansing.AdjustDigit.InsertPosition, typeof(SCDefine.EInsertPosition));
                    lstField.Add("追加する方向");
                    // Shows the direction in which characters are added.
                    lstData.Add(strWay);
                    // Characters to add
                    string strChar = CCommon.GetEnumMessage(cCleansing.AdjustDigit.InsertChar, typeof(SCDefine.EInsertChar));
                    // For SPECIFY, the enum text is replaced by the character to insert, with a
                    // leading space, so "0" is shown as " 0".
                    if (cCleansing.AdjustDigit.InsertChar == SCDefine.EInsertChar.SPECIFY)
                    {
                        strChar = string.Format(" {0}", cCleansing.AdjustDigit.DigitInsert);
                    }
                    lstField.Add("追加する文字");
                    // The chosen text becomes the last row of the non-date branch.
                    lstData.Add(strChar);
                }
            }

            //  Data row list
            CTableRow alldataRow = new CTableRow();
            // column area
            CTableCell cFucntionname = new CTableCell(strColSectionName, lstField.Count, 1, CTableCell.ECellType.HEADER, false);
            // The label cell is given the final field count.
            cFucntionname.SetClassName("Lhead");

            // Added once, before the field cells.
            alldataRow.Add(cFucntionname);

            // Same pairwise output as the other handlers.
            for (int n = 0; n < lstData.Count; n++)
            {
                CTableCell cParameterName = new CTableCell(lstField[n], 1, 1, CTableCell.ECellType.HEADER, false);
                cParameterName.SetClassName("Rhead");

                //Add to row list
                alldataRow.Add(cParameterName);
                // Add cell
                alldataRow.AddData(SCHtmlDefine.HtmlEncode(lstData[n]));
                // Return 
                alldataRow.AddReturn();
            }

            //Add row
            cMakeRowTable.Add(alldataRow);

            // Always true once the guard has passed.
            fRet = true;
            return fRet;
        }

        /// <summary>
        /// output column section
        /// </summary>
        /// <param name="cHtml">CHtml Object</param>
        /// <param name="strTmpFilePath">Temporary file path for cleansing</param>
        private bool SetOutPutColTable(CHtml cHtml, string strTmpFilePath)
        {
            // Stays false when building the table throws.
            bool fRet = false;  // Execution result

            try
            {
                // output column section
                CHeadLine cOutPutCaption = new CHeadLine(CHeadLine.EHeadLineType.H2, "出力列");
                cOutPutCaption.SetClassName("Caption");
                // The ID "JobID-4" is the target of the output-column contents link.
                cOutPutCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_OUTPUTCOL));
                cHtml.AddBody(cOutPutCaption);

                // Generate output column table
                CTable cTblOutPutCol = new CTable();
                // The class constant marks the output-column table.
                cTblOutPutCol.SetClassName(STR_CLASSNAME_OUTPUTCOL);

                // Generate output column table
                CTableRow cOutputColHead = new CTableRow();
                // The header row labels two columns: output position and item name.
                cOutputColHead.AddHeader("列番号");
                cOutputColHead.AddHeader("項目名");
                // The header row goes in before any data rows.
                cTblOutPutCol.Add(cOutputColHead);

                // Number of output columns
                int nOutputColCount = m_cDataProcessingInfo.OutputColumnCount;
                // output order List
                List<int> nOutputOrderList;
                // The order list is read with the same index as the output columns below.
                m_cDataProcessingInfo.GetOutputOrderList(out nOutputOrderList);

                // Positions run from 0 up to OutputColumnCount - 1.
                for (int nOutputColIndex = 0; nOutputColIndex < nOutputColCount; nOutputColIndex++)
                {
                    // Output item name
                    string strOutputColName;
                    // A position whose name cannot be resolved is skipped, so its number is
                    // missing from the table, while later rows keep their own numbers.
                    if (!m_cDataProcessingInfo.GetOutputItemName(nOutputColIndex, out strOutputColName))
                    {
                        continue;
                    }

                    // Position 0 whose order value is 4 is shown as "1" and "name(005列目)", with
                    // both numbers turned 1-based.
                    CTableRow cOutputColRow = new CTableRow();
                    // output position
                    cOutputColRow.AddData((nOutputColIndex + 1).ToString());
                    // Output item name
                    cOutputColRow.AddData(string.Format("{0}({1:D3}列目)", strOutputColName, nOutputOrderList[nOutputColIndex] + 1));

                    // Add row(add column)
                    cTblOutPutCol.Add(cOutputColRow);
                }

                // Add a table
                cHtml.AddBody(cTblOutPutCol);

                // True once the table has been added.
                fRet = true;
            }
            catch (Exception ex)
            {
                // Set the error message to html
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            // SetJobTable does not check this value.
            return fRet;
        }

        /// <summary>
        /// Create sort setting section. 
        /// </summary>
        /// <param name="cHtml">CHtml Object</param>
        /// <param name="strTmpFilePath">Temporary file path for cleansing tool</param>
        /// <returns>success true : fail false</returns>
        private bool SetFileSortTable(CHtml cHtml, string strTmpFilePath)
        {
            // Stays false when anything below throws.
            bool fRet = false;  // Execution result

            try
            {
                // With sorting off, the method adds nothing and still returns true. The contents
                // list never links this section in either case.
                if (!m_cDataProcessingInfo.IsUseSort)
                {
                    // The early return skips the catch path, so nothing is written to the page.
                    return true;
                }
                // Sort conditions
                CHeadLine cFileSortCaption = new CHeadLine(CHeadLine.EHeadLineType.H2, "並び替え設定");
                cFileSortCaption.SetClassName("Caption");
                cFileSortCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_OUTPUTCOL));
                cHtml.AddBody(cFileSortCaption);

                // Sort conditions
                List<string> lstField = new List<string>();
                // Paired with lstField by index, as in the other tables.
                List<string> lstData = new List<string>();

                //Sorting method
                lstField.Add("並べ替え方式");
                // ITEM is shown as "方式1(少)" and SIZE as "方式1(多)"; any other value gives an empty
                // cell, which keeps the lists paired.
                switch (m_cDataProcessingInfo.DividType)
                {
                    // method 1 (small)
                    case CFileSortCondition.EDividType.ITEM:
                        lstData.Add("方式1(少)");
                        break;

                    // method 1 (na lot)
                    case CFileSortCondition.EDividType.SIZE:
                        lstData.Add("方式1(多)");
                        break;

                    default:
                        // The empty string keeps lstData the same length as lstField.
                        lstData.Add(string.Empty);
                        break;
                }

                //Allocation memory
                lstField.Add("割当メモリ量");
                // UseMemorySize 256 is shown as "256MB".
                lstData.Add(string.Format("{0}MB", m_cDataProcessingInfo.UseMemorySize));

                //Add serial number
                lstField.Add("連番を出力する");
                // The flag is shown as "する" when true and "しない" when false.
                lstData.Add(m_cDataProcessingInfo.UseKeyBreak ? "する" : "しない");

                // The name and reset rows appear only when serial numbers are output; the reset
                // priority row also needs reset to be on.
                if (m_cDataProcessingInfo.UseKeyBreak)
                {
                    //column name
                    lstField.Add("連番名称");
                    // The serial-number column name is shown as stored.
                    lstData.Add(m_cDataProcessingInfo.KeyBreakName);

                    //Specify an item to reset
                    lstField.Add("リセットする項目を指定する");
                    // Uses the same "する"/"しない" wording.
                    lstData.Add(m_cDataProcessingInfo.UseResetKeyBreak ? "する" : "しない");

                    if (m_cDataProcessingInfo.UseResetKeyBreak)
                    {
                        //priority
                        lstField.Add("リセットする優先順");
                        // The priority index is shown as stored, with no conversion to 1-based.
                        lstData.Add(m_cDataProcessingInfo.ResetKeyBreakIndex.ToString());
                    }
                }

                //  Table of sort rules
                CTable cTblFileSort = new CTable();
                // The class constant marks the sort-settings table.
                cTblFileSort.SetClassName(STR_CLASSNAME_FILESORT);
                // These values are added without HtmlEncode, unlike the processing rows.
                for (int nIndex = 0; nIndex < lstField.Count; nIndex++)
                {
                    CTableRow cRow = new CTableRow();
                    // Each row has a header cell for the label and a data cell for the value.
                    cRow.AddHeader(lstField[nIndex]);
                    cRow.AddData(lstData[nIndex]);

                    cTblFileSort.Add(cRow);
                }

                // Add a table
                cHtml.AddBody(cTblFileSort);

                //priority caption
                CHeadLine cPriorityCaption = new CHeadLine(CHeadLine.EHeadLineType.H2, "優先順");
                // The priority heading uses the shared "Caption" class.
                cPriorityCaption.SetClassName("Caption");
                cPriorityCaption.SetID(string.Format("{0}-{1}", m_cJobInfo.JobID, ID_OUTPUTCOL));
                cHtml.AddBody(cPriorityCaption);

                //Sorting column
                CTable cTblPriority = new CTable();
                // The class constant marks the priority table.
                cTblPriority.SetClassName(STR_CLASSNAME_PRIORITY);

                // Sorting column item name
                CTableRow cTitleRow = new CTableRow();
                // Four header cells: priority, item name, data type and sort order.
                cTitleRow.AddHeader("優先順");
                cTitleRow.AddHeader("項目名");
                cTitleRow.AddHeader("データ型");
                cTitleRow.AddHeader("ソート指定");
                // The header row goes in before the sort entries.
                cTblPriority.Add(cTitleRow);

                //Output column order
                List<int> lstOutputOrder;
                // The same order list as the output section, so column numbers match that table.
                m_cDataProcessingInfo.GetOutputOrderList(out lstOutputOrder);
                // One row per sort entry, in list order, numbered from 1.
                for (int nIndex = 0; nIndex < m_cDataProcessingInfo.SortInfoList.Count; nIndex++)
                {
                    // OutputIndex links the entry to an output column position.
                    CProcessingSortInfo cSortInfo = m_cDataProcessingInfo.SortInfoList[nIndex];

                    CTableRow cRow = new CTableRow();
                    cRow.AddData((nIndex + 1).ToString());

                    string strOutputColName = string.Empty;
                    // The name cell is added only when OutputIndex resolves to a name; otherwise
                    // the row has three cells.
                    if (m_cDataProcessingInfo.GetOutputItemName(cSortInfo.OutputIndex, out strOutputColName))
                    {
                        // OutputIndex 2 whose order value is 0 is shown as "name(001列目)".
                        cRow.AddData(string.Format("{0}({1:D3}列目)", strOutputColName, lstOutputOrder[cSortInfo.OutputIndex] + 1));
                    }
                    // String is shown as "文字型"; any other data type is shown as "数値型".
                    cRow.AddData(cSortInfo.DataType == SCFileSortDefine.EDataType.String ? "文字型" : "数値型");         // Data type
                    // Ascending is shown as "昇順"; anything else is shown as "降順".
                    cRow.AddData(cSortInfo.Order == SCFileSortDefine.EOrder.Ascending ? "昇順" : "降順");            // Sort type

                    cTblPriority.Add(cRow);
                }

                // Add a table
                cHtml.AddBody(cTblPriority);

                // True once both tables have been added.
                fRet = true;
            }
            catch (Exception ex)
            {
                // Set the error message to html
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }

            // SetJobTable does not check this value.
            return fRet;
        }

        /// <summary>
        /// Gets Target item names
        /// </summary>
        /// <param name="eTargetColumunType">column type</param>
        /// <param name="nTargetColumnIndex">target location</param>
        /// <returns>target item name</returns>
        private string GetTargetItemName(SCDefine.EColumnType eTargetColumunType, int nTargetColumnIndex)
        {
            // Column types not handled in the switch return this empty string.
            string strTargetItemName = "";

            // Each case produces display text for one kind of column reference.
            switch (eTargetColumunType)
            {
                // base file section
                case SCDefine.EColumnType.SOURCE:
                    // Source columns read m_lsCsvItemName, which SetProcessDetailTable must have
                    // filled first. Index 2 named "price" gives "price(label-3列目)", where label is
                    // the enum message for SOURCE.
                    strTargetItemName = string.Format("{0}({1}-{2}列目)",
                        m_lsCsvItemName[nTargetColumnIndex],
                        CCommon.GetEnumMessage(eTargetColumunType, typeof(SCDefine.EColumnType)),
                        nTargetColumnIndex + 1);
                    break;

                // Generation column section
                case SCDefine.EColumnType.CREATOR:
                    // Generated columns are looked up by index; a failed lookup shows the fixed
                    // text "取得出来ませんでした".
                    if (!m_cDataProcessingInfo.GetCreateColumnItemName(nTargetColumnIndex, out strTargetItemName))
                    {
                        strTargetItemName = "取得出来ませんでした";
                    }
                    break;

                // while making column section
                case SCDefine.EColumnType.MYSELF:
                    // The column currently being built is shown as fixed text, not by name.
                    strTargetItemName = "作成中の列";
                    break;

                // none option
                case SCDefine.EColumnType.NONE:
                    // NONE is shown as "なし".
                    strTargetItemName = "なし";
                    break;
            }

            // The text goes straight into a table cell; callers that pass it through the
            // processing loop HtmlEncode it there.
            return strTargetItemName;
        }

        #endregion // Methods 
    }
}
