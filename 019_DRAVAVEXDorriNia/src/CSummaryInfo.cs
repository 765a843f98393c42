/*
 * Holds the settings of one file-processing job and exposes them to a property grid with Japanese
 * display names and editors. The job either summarizes the records of a delimited source file into
 * one output file or splits that file into files in an output folder. LoadElement_Item and
 * SaveElement_Item map the settings to attributes of an XML item element, and CreateParamFile
 * writes them as an INI control file that ReadParamFile can read back. After the run, GetErrorInfo
 * decodes its exit code and GetOutputFileInfo reads its RESULT section. The summary kind steers
 * all of these: it picks the attribute group, the INI section, the grid properties IsAddProperty
 * keeps and the output location checked and reported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Design;
using System.ComponentModel;
using System.Text;
using System.Collections;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// The converter and DefaultProperty make PathSource the property the grid selects first. Which
    /// of the other properties appear depends on IsAddProperty, which hides the group that does not
    /// belong to the current summary kind.
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    [DefaultProperty("PathSource")]
    public class CSummaryInfo : CJobInfo
    {
        #region <PUBLIC-DEFINE>

        //デフォルトデータ開始位置
        private const int DEF_START_RECORD = 2;
        //制限なし
        private const string DEF_STR_MaxExportFiles = "制限なし";

        //XML-ELEMENT
        public const string XML_ELE_ROOT_SUMMARY  = "Root_Summary";     //ルート要素(集計)
        public const string XML_ELE_FOLDER_SUMMARY  = "Folder_Summary"; // フォルダー要素(集計)
        /// <summary>
        /// Item_Summary is the element name the constructor gives every instance, so saved jobs of
        /// this kind are written as Item_Summary elements.
        /// </summary>
        public const string XML_ELE_ITEM_SUMMARY = "Item_Summary";      //ファイル要素(集計)

        //ATTRIBUTE
        public const string XML_ATR_SummaryKind = "summaryKind";                    //ファイル加工種類
        /// <summary>
        /// These attribute names are used both for XML load and save and, upper-cased, by
        /// IsAddProperty to match property names. Renaming pathExport, exportSummaryCount,
        /// maxExportFiles, namingKind, defaultFileName or folderExport therefore also changes which
        /// grid property gets hidden.
        /// </summary>
        public const string XML_ATR_PathSource = "pathSource";                      //基ファイル
        public const string XML_ATR_ColumnRecordExists = "columnRecordExists";      //項目行の有無
        public const string XML_ATR_StartRecord = "startRecord";                    //データ開始位置
        public const string XML_ATR_DelimiterKind = "delimiterKind";                //区切り文字
        public const string XML_ATR_LineFeedCodeKind = "lineFeedCodeKind";          //改行コード
        /// <summary>
        /// procTargetColumns and the attributes above it are written for both summary kinds; the
        /// groups that follow are written for only one kind each.
        /// </summary>
        public const string XML_ATR_ProcTargetColumns = "procTargetColumns";        //処理対象項目
        /// <summary>
        /// calcTargetColumns, exportSummaryCount and pathExport are saved and loaded only when the
        /// kind is SUMMARY.
        /// </summary>
        public const string XML_ATR_CalcTargetColumns = "calcTargetColumns";        //集計対象項目
        public const string XML_ATR_ExportSummaryCount = "exportSummaryCount";      //集計結果レコード件数の出力
        public const string XML_ATR_PathExport = "pathExport";                      //出力ファイル
        /// <summary>
        /// maxExportFiles, namingKind, defaultFileName and folderExport are saved and loaded only
        /// when the kind is SPLIT.
        /// </summary>
        public const string XML_ATR_MaxExportFiles  = "maxExportFiles";             //最大出力ファイル数
        public const string XML_ATR_NamingKind = "namingKind";                      //出力ファイル作成方法
        public const string XML_ATR_DefaultFileName = "defaultFileName";            //出力ファイル基準文字列
        public const string XML_ATR_FolderExport = "folderExport";                  //出力フォルダ

        //プロパティ名
        public const string PROPERTY_NAME_CalcTargetColumnsDisplay = "CalcTargetColumnsDisplay";

        #endregion
        #region <PUBLIC-ENUMURATION>

        /// <summary>
        /// The numeric values are not what goes into the INI file: CreateParamFile writes TYPE 1
        /// for SUMMARY and 2 for SPLIT.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ESummaryKind
        {
            [EnumDisplayNameAttribute("レコード集計")]
            SUMMARY = 0,
            [EnumDisplayNameAttribute("ファイル分割")]
            SPLIT = 1
        }

        /// <summary>
        /// CreateParamFile writes COMMA as "2c" and TAB as "09" under FLDDELIMITER, and
        /// Separator_PathSource turns them into ',' and '\t'.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDelimiterKind
        {
            [EnumDisplayNameAttribute("カンマ")]
            COMMA = 0,
            [EnumDisplayNameAttribute("タブ")]
            TAB = 1
        }

        /// <summary>
        /// Each member has a matching LINEDELIMITER string in CreateParamFile and a matching
        /// ENewLineCode in ConvertToNewLineCode.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ELineFeedCodeKind
        {
            [EnumDisplayNameAttribute("CRLF")]
            CRLF = 0,
            [EnumDisplayNameAttribute("LF")]
            LF = 1,
            [EnumDisplayNameAttribute("CR")]
            CR = 2
        }

        /// <summary>
        /// EXPORT is written as SUMMARY COUNT=1 and NOT_EXPORT as 0; ReadParamFile treats any
        /// nonzero COUNT as EXPORT.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportSummaryCount
        {
            [EnumDisplayNameAttribute("する")]
            EXPORT = 0,
            [EnumDisplayNameAttribute("しない")]
            NOT_EXPORT = 1
        }

        /// <summary>
        /// CONSECUTIVE sends DefaultFileName as SELECTION BASE, while REFERENCE sends an empty
        /// BASE.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ENamingKind
        {
            [EnumDisplayNameAttribute("連番形式")]
            CONSECUTIVE = 0,
            [EnumDisplayNameAttribute("参照形式")]
            REFERENCE = 1
        }

        /// <summary>
        /// The values 1 and 2 equal the TYPE numbers CreateParamFile writes. ReadParamFile maps
        /// only TYPE_SELECT_EXEC to SPLIT, so TYPE_MERGE is read as SUMMARY.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum FileProcType
        {
            [EnumDisplayNameAttribute("レコード集計")]
            TYPE_SUMMARIZE_EXEC = 1,
            [EnumDisplayNameAttribute("レコード選別")]
            TYPE_SELECT_EXEC = 2,
            [EnumDisplayNameAttribute("連結・結合")]
            TYPE_MERGE = 3
        }

        #endregion
        #region <PRIVATE-MEMBER-VARIABLE>

        //ファイル加工種類
        private ESummaryKind m_eSummaryKind;
        //基ファイル
        private string m_strPathSource;
        //項目行の有無
        private EColumnRecordExists m_eColumnRecordExists;
        //データ開始位置
        private int m_nStartRecord;
        //区切り文字
        private EDelimiterKind m_eDelimiterKind;
        //改行コード
        private ELineFeedCodeKind m_eLineFeedCodeKind;
        //処理対象項目
        private string m_strProcTargetColumns;
        //集計対象項目
        private string m_strCalcTargetColumns;
        //集計結果レコード件数の出力
        private EExportSummaryCount m_eExportSummaryCount;
        //出力ファイル
        private string m_strPathExport;
        //最大出力ファイル数
        private int m_nMaxExportFiles;
        //出力ファイル作成方法
        private ENamingKind m_eNamingKind;
        //出力ファイル基準文字列
        private string m_strDefaultFileName;
        //出力フォルダー
        private string m_strFolderExport;
        //出力ファイルリスト
        private List<string> m_lstOutputFile;

        #endregion
        #region <PROPERTY-METHOD>

        /// <summary>
        /// ファイル加工種類プロパティ
        /// </summary>
        [Browsable(false)]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter(typeof(EnumDisplayNameAttribute))]
        [System.ComponentModel.DefaultValue(ESummaryKind.SUMMARY)]
        public ESummaryKind SummaryKind
        {
            get { return m_eSummaryKind; }
            set { m_eSummaryKind = value; }
        }

        /// <summary>
        /// 基ファイルプロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("基ファイル")]
        [Editor(typeof(CFileNameEditorCsvTxtSource), typeof(UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string PathSource
        {
            get 
            {
                // The getter normalizes the stored path through CheckExtension with ".csv" and
                // writes the result back into the field, so reading the property can change the
                // field.
                m_strPathSource = CCommonFile.CheckExtension(m_strPathSource, ".csv", CCommonFile.ECheckExtensionKind.EMPTY);
                return m_strPathSource;
            }
            set { m_strPathSource = value; }
        }

        /// <summary>
        /// 基ファイル 絶対パスプロパティ
        /// </summary>
        [Browsable(false)] 
        public string PathSource_Absolute
        {
            // The raw field is resolved, not the PathSource getter, so the absolute path reflects
            // the extension check only if PathSource was read before.
            get { return CCommonFile.MakeAbsolutePath(m_strPathSource, SystemInfo.FolderData); }
        }

        /// <summary>
        /// 改行コード プロパティ
        /// </summary>
        [Browsable(false)]
        public SCFileDifine.ENewLineCode NewLineCode_PathSource
        {
            // Derived from the line feed setting through ConvertToNewLineCode and never stored
            // separately.
            get { return ConvertToNewLineCode(m_eLineFeedCodeKind); }
        }

        /// <summary>
        /// デリミタ プロパティ
        /// </summary>
        [Browsable(false)]
        public char Separator_PathSource
        {
            get
            {
                // Only TAB gives a tab; COMMA and any value outside the enum give a comma.
                if (m_eDelimiterKind == EDelimiterKind.TAB)
                {
                    return '\t';
                }
                else
                {
                    return ',';
                }
            }
        }

        /// <summary>
        /// 項目行の有無プロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("項目行の有無")]
        [TypeConverter(typeof(EnumDisplayNameAttribute))]
        [System.ComponentModel.DefaultValue(EColumnRecordExists.EXISTS)]
        public EColumnRecordExists ColumnRecordExists
        {
            get { return m_eColumnRecordExists; }
            set { m_eColumnRecordExists = value; }
        }

        /// <summary>
        /// データ開始位置プロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("データ開始位置")]
        [TypeConverter(typeof(EnumDisplayNameAttribute))]
        [System.ComponentModel.DefaultValue(DEF_START_RECORD)]
        public int StartRecord
        {
            get { return m_nStartRecord; }
            set { m_nStartRecord = value; }
        }

        /// <summary>
        /// 区切り文字プロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("区切り文字")]
        [TypeConverter(typeof(EnumDisplayNameAttribute))]
        [System.ComponentModel.DefaultValue(EDelimiterKind.COMMA)]
        public EDelimiterKind DelimiterKind
        {
            get { return m_eDelimiterKind; }
            set { m_eDelimiterKind = value; }
        }

        /// <summary>
        /// 改行コードプロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("改行コード")]
        [TypeConverter(typeof(EnumDisplayNameAttribute))]
        [System.ComponentModel.DefaultValue(ELineFeedCodeKind.CRLF)]
        public ELineFeedCodeKind LineFeedCodeKind
        {
            get { return m_eLineFeedCodeKind; }
            set { m_eLineFeedCodeKind = value; }
        }

        /// <summary>
        /// 処理対象項目プロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("処理対象項目")]
        [Editor(typeof(CSummarySelectProcTargetColumnEditor), typeof(UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string ProcTargetColumnsDisplay
        {
            get
            {
                // The grid shows only whether columns are set; the column string itself stays in
                // ProcTargetColumns, which is hidden from the grid.
                if(!string.IsNullOrEmpty(m_strProcTargetColumns))
                {
                    return "設定済";
                }
                return "未設定";
            }
        }

        /// <summary>
        /// 処理対象項目プロパティ
        /// </summary>
        [Browsable(false)]
        public string ProcTargetColumns
        {
            get { return m_strProcTargetColumns; }
            set { m_strProcTargetColumns = value; }
        }

        /// <summary>
        /// 集計対象項目プロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("集計対象項目")]
        [Editor(typeof(CSummarySelectCalcTargetColumnEditor), typeof(UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string CalcTargetColumnsDisplay
        {
            get
            {
                // Same pattern as ProcTargetColumnsDisplay: "設定済" when CalcTargetColumns holds
                // text, "未設定" when it is null or empty.
                if (!string.IsNullOrEmpty(m_strCalcTargetColumns))
                {
                    return "設定済";
                }
                return "未設定";
            }
        }

        /// <summary>
        /// 集計対象項目プロパティ
        /// </summary>
        [Browsable(false)]
        public string CalcTargetColumns
        {
            get { return m_strCalcTargetColumns; }
            set { m_strCalcTargetColumns = value; }
        }

        /// <summary>
        /// 集計結果レコード件数の出力プロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("集計結果レコード件数の出力")]
        [TypeConverter(typeof(EnumDisplayNameAttribute))]
        [System.ComponentModel.DefaultValue(EExportSummaryCount.EXPORT)]
        public EExportSummaryCount ExportSummaryCount
        {
            get { return m_eExportSummaryCount; }
            set { m_eExportSummaryCount = value; }
        }

        /// <summary>
        /// 出力ファイルプロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("出力ファイル")]
        [Editor(typeof(CFileNameEditorCsvExport), typeof(UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string PathExport
        {
            get 
            { 
                // Like PathSource, the getter writes the extension-checked path back into the
                // field; PathExport_Absolute then uses the field as it stands.
                m_strPathExport = CCommonFile.CheckExtension(m_strPathExport, ".csv", CCommonFile.ECheckExtensionKind.EMPTY);
                return m_strPathExport; 
            }
            set { m_strPathExport = value; }
        }

        /// <summary>
        /// 出力ファイル 絶対パスプロパティ
        /// </summary>
        [Browsable (false)]
        public string PathExport_Absolute 
        {
            // Resolved against SystemInfo.FolderData; CheckValuesForExecute tests the folder of
            // this path and CreateParamFile sends it as SUMMARY OUTPUT.
            get { return CCommonFile.MakeAbsolutePath(m_strPathExport, SystemInfo.FolderData); }
        }

        /// <summary>
        /// 最大出力ファイル数プロパティ int型
        /// </summary>
        [Browsable(false)]
        public int MaxExportFiles
        {
            get { return m_nMaxExportFiles; }
            set { m_nMaxExportFiles = value; }
        }

        /// <summary>
        /// 最大出力ファイル数プロパティ 表示用文字列型
        /// </summary>
        [CPropertyDisplayNameAttribute("最大出力ファイル数")]
        [TypeConverter(typeof(EnumDisplayNameAttribute))]
        [System.ComponentModel.DefaultValue(DEF_STR_MaxExportFiles)]
        public string MaxExportFilesDispaly
        { 
            get 
            {
                // Zero or any negative count means no limit. For example, 0 or -3 shows "制限なし" and
                // 5 shows "5".
                if (0 >= m_nMaxExportFiles)
                {
                    return DEF_STR_MaxExportFiles;
                }
                return m_nMaxExportFiles.ToString();
            }
            set 
            {
                // The text is converted with 0 as the fallback, so the field is always an int.
                // Typing the "制限なし" label back or a negative number leads back to the unlimited
                // display, and CreateParamFile then writes that value as LIMIT.
                m_nMaxExportFiles = CCommon.ConvertString2int(value, 0);
            }
        }

        /// <summary>
        /// 出力ファイル作成方法プロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("出力ファイル作成方法")]
        [TypeConverter(typeof(EnumDisplayNameAttribute))]
        [System.ComponentModel.DefaultValue(ENamingKind.CONSECUTIVE)]
        public ENamingKind NamingKind
        {
            get { return m_eNamingKind; }
            set { m_eNamingKind = value; }
        }

        /// <summary>
        /// 出力ファイル基準文字列プロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("出力ファイル基準文字列")]
        [System.ComponentModel.DefaultValue("")]
        public string DefaultFileName
        {
            get { return m_strDefaultFileName; }
            set { m_strDefaultFileName = value; }
        }

        /// <summary>
        /// 出力フォルダプロパティ
        /// </summary>
        [CPropertyDisplayNameAttribute("出力フォルダ")]
        [Editor(typeof(CFolderNameEditor), typeof(UITypeEditor))]
        [System.ComponentModel.DefaultValue("")]
        public string FolderExport
        {
            get 
            {
                // CheckYenMark's result replaces the stored folder, so as with the path getters a
                // read can rewrite the field.
                string strFolder = m_strFolderExport;
                m_strFolderExport = CCommonFile.CheckYenMark(strFolder);
                return m_strFolderExport;
            }
            set { m_strFolderExport = value; }
        }

        /// <summary>
        /// 出力フォルダ 絶対パスプロパティ
        /// </summary>
        [Browsable (false)]
        public string FolderExport_Absolute
        {
            // Uses the raw field; CheckValuesForExecute requires this folder to exist before a
            // SPLIT run, and CreateParamFile sends it as SELECTION FOLDER.
            get { return CCommonFile.MakeAbsolutePath(m_strFolderExport, SystemInfo.FolderData); }
        }

        /// <summary>
        /// 出力ファイルリスト
        /// </summary>
        [Browsable(false)]
        public List<string> OutputFile
        {
            // Filled by GetOutputFileInfo from the RESULT section of a finished SPLIT run; it
            // starts empty from the constructor.
            get { return m_lstOutputFile; }
            set { m_lstOutputFile = value; }
        }

        /// <summary>
        /// 出力ファイルのバックアッププロパティ（読み取り専用）
        /// </summary>
        [CPropertyDisplayNameAttribute("出力ファイルのバックアップ")]
        [Editor(typeof(CFileBackupSettingInfoEditor), typeof(UITypeEditor))]
        public string FileBackupSettingInfoDisplay
        {
            get
            {
                // Read-only text for the grid, built from the IsFileBackupExecute setting of the
                // inherited FileBackupSettingInfo; the editor attribute is how the backup settings
                // themselves are changed.
                return CCommon.GetEnumMessage(FileBackupSettingInfo.IsFileBackupExecute,
                    typeof(CFileBackupSettingInfo.EIsFileBackupExecute));
            }
        }

        #endregion
        #region <INIT-METHOD>

        //---------------------------------------------------------------------
        // <summary>
        //      コンストラクタ(CSummaryInfoクラス)</summary>
        // <param name="systemInfo">
        //      システム設定情報クラスののインスタンスを格納した変数</param>
        // <returns>
        //      なし</returns>
        //---------------------------------------------------------------------
        public CSummaryInfo(CSystemInfo cSystemInfo)
        {
            //システム情報設定
            SystemInfo = cSystemInfo;
            //XML-ELEMENT
            Element = XML_ELE_ITEM_SUMMARY;
            // The defaults set below match the DefaultValue attributes on the properties, so a
            // fresh object shows no value as changed in the grid. For example, MaxExportFiles 0
            // displays as "制限なし", which is that property's DefaultValue.
            ElementType = EElementType.ITEM;
            //ジョブ種類
            FuncKind = EFuncKind.SUMMARY;
            //機能名
            FuncName = "ファイル加工設定";

            //ファイル加工方法
            m_eSummaryKind = ESummaryKind.SUMMARY;
            //基ファイル
            m_strPathSource = "";
            //項目行の有無
            m_eColumnRecordExists = EColumnRecordExists.EXISTS;
            //データ開始位置
            m_nStartRecord = DEF_START_RECORD;
            //区切り文字
            m_eDelimiterKind = EDelimiterKind.COMMA;
            //改行コード
            m_eLineFeedCodeKind = ELineFeedCodeKind.CRLF;
            //処理対象項目
            m_strProcTargetColumns = "";
            //集計対象項目
            m_strCalcTargetColumns = "";
            //集計結果レコード件数の出力
            m_eExportSummaryCount = EExportSummaryCount.EXPORT;
            //出力ファイル
            m_strPathExport = "";
            //最大出力ファイル数
            m_nMaxExportFiles = 0;
            //出力ファイル作成方法
            m_eNamingKind = ENamingKind.CONSECUTIVE;
            //出力ファイル基準文字列
            m_strDefaultFileName = "";
            //出力フォルダー
            m_strFolderExport = "";
            //出力ファイルリスト
            m_lstOutputFile = new List<string>();
        }

        #endregion
        #region <PUBLIC-VIRTUAL-METHOD>

        //---------------------------------------------------------------------
        // <summary>
        //      ファイル加工設定情報オブジェクトのディストリビュート生成処理</summary>
        // <param name="">
        //      なし</param>
        // <returns>
        //      newSummaryInfo  = 生成対象のファイル加工設定情報オブジェクト</returns>
        //---------------------------------------------------------------------
        public override object DeepCopy()
        {
            //新規ファイル加工設定情報オブジェクトのインスタンス生成
            CSummaryInfo newSummaryInfo = (CSummaryInfo)this.MemberwiseClone();
            // The copy starts with every setting of this job, including the summary kind that
            // later decides which attributes and INI keys it writes.
            return newSummaryInfo;
        }

        /// <summary>
        /// Runs the base job creation first and sets the local fields only when that succeeds.
        /// </summary>
        public override bool CreateJob()
        {
            bool bResult = base.CreateJob();
            if (bResult == true)
            {
                // Expand is cleared and both dates get the same DateTime.Now value, so a new job's
                // update time equals its creation time.
                Expand = false;
                DateCreate = DateTime.Now;
                DateUpdate = DateCreate;
            }
            return bResult;
        }

        //---------------------------------------------------------------------
        // <summary>
        //      ファイル加工設定更新処理</summary>
        // <param name="">
        //      なし</param>
        // <returns>
        //      true  = 処理成功
        //      false = 処理失敗</returns>
        //---------------------------------------------------------------------
        public override bool UpdateJob()
        {
            // Nothing is added to the base update; the kind-specific settings reach storage
            // through SaveElement_Item.
            bool bResult = base.UpdateJob();
            return bResult;
        }

        /// <summary>
        /// Reads the common attributes and then the group for the kind just parsed. GetAttribute
        /// returns an empty string for a missing attribute, so Enum.Parse or int.Parse then throws,
        /// and the exception leaves this method instead of producing false.
        /// </summary>
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            // The base part must load first; if it fails, none of this class's fields are touched
            // and false is returned.
            bool bResult = base.LoadElement_Item(xmlNode, treeNode);
            if (bResult == true)
            {
                // ファイル加工種類
                m_eSummaryKind = (ESummaryKind)Enum.Parse(typeof(ESummaryKind), ((XmlElement)xmlNode).GetAttribute(XML_ATR_SummaryKind));
                // 基ファイル
                m_strPathSource = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PathSource);
                // 項目行の有無
                m_eColumnRecordExists = (EColumnRecordExists)Enum.Parse(typeof(EColumnRecordExists), ((XmlElement)xmlNode).GetAttribute(XML_ATR_ColumnRecordExists));
                // データ開始位置
                m_nStartRecord = int.Parse(((XmlElement)xmlNode).GetAttribute(XML_ATR_StartRecord));
                // 区切り文字
                m_eDelimiterKind = (EDelimiterKind)Enum.Parse(typeof(EDelimiterKind), ((XmlElement)xmlNode).GetAttribute(XML_ATR_DelimiterKind));
                // 改行コード
                m_eLineFeedCodeKind = (ELineFeedCodeKind)Enum.Parse(typeof(ELineFeedCodeKind), ((XmlElement)xmlNode).GetAttribute(XML_ATR_LineFeedCodeKind));
                // 処理対象項目
                m_strProcTargetColumns = ((XmlElement)xmlNode).GetAttribute(XML_ATR_ProcTargetColumns);
                // The group of the other kind is not read, so its fields keep their constructor
                // defaults or earlier values.
                if (m_eSummaryKind == ESummaryKind.SUMMARY)
                {
                    // 集計対象項目
                    m_strCalcTargetColumns = ((XmlElement)xmlNode).GetAttribute(XML_ATR_CalcTargetColumns);
                    // 集計結果レコード件数の出力
                    m_eExportSummaryCount = (EExportSummaryCount)Enum.Parse(typeof(EExportSummaryCount), ((XmlElement)xmlNode).GetAttribute(XML_ATR_ExportSummaryCount));
                    // 出力ファイル
                    m_strPathExport = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PathExport);
                }
                else if (ESummaryKind.SPLIT == m_eSummaryKind)
                {
                    // 最大出力ファイル数
                    m_nMaxExportFiles = int.Parse(((XmlElement)xmlNode).GetAttribute(XML_ATR_MaxExportFiles));
                    // 出力ファイル作成方法
                    m_eNamingKind = (ENamingKind)Enum.Parse(typeof(ENamingKind), ((XmlElement)xmlNode).GetAttribute(XML_ATR_NamingKind));
                    // 出力ファイル基準文字列
                    m_strDefaultFileName = ((XmlElement)xmlNode).GetAttribute(XML_ATR_DefaultFileName);
                    // 出力フォルダ
                    m_strFolderExport = ((XmlElement)xmlNode).GetAttribute(XML_ATR_FolderExport);
                }

                // Once the base load succeeded, the result is true; any parse failure above has
                // already thrown.
                bResult = true;
            }
            return bResult;
        }

        //---------------------------------------------------------------------
        // <summary>
        //      SaveElement_Itemオーバーライドメソッド</summary>
        // <param name="jobInfo">
        //      保存元のジョブ情報クラスを格納した変数</param>
        // <param name="treeNode">
        //      +ツリーへ登録するアイテムデータを格納した変数</param>
        // <param name="xmlElement">
        //      保存対象のxml要素ノードを格納した変数</param>
        // <param name="xmlDoc">
        //      保存対象のxmlドキュメントを格納した変数</param>
        // <returns>
        //      true  = 処理成功
        //      false = 処理失敗</returns>
        //---------------------------------------------------------------------
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            // Saves the base part first; the attributes below are added only if that succeeded.
            bool bResult = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            if(bResult == true)
            {
                // The values come from jobInfo, which must be a CSummaryInfo or this cast throws
                // InvalidCastException.
                CSummaryInfo cSummaryInfo = (CSummaryInfo)jobInfo;
                // ファイル加工種類
                xmlElement.SetAttribute(XML_ATR_SummaryKind, 
                    string.Format("{0}", cSummaryInfo.SummaryKind.ToString()));
                // 基ファイル
                xmlElement.SetAttribute(XML_ATR_PathSource, 
                    cSummaryInfo.PathSource);
                // 項目行の有無
                xmlElement.SetAttribute(XML_ATR_ColumnRecordExists, 
                   string.Format("{0}", cSummaryInfo.ColumnRecordExists.ToString()));
                // データ開始位置
                xmlElement.SetAttribute(XML_ATR_StartRecord, 
                    string.Format("{0}", cSummaryInfo.StartRecord));
                // 区切り文字
                xmlElement.SetAttribute(XML_ATR_DelimiterKind, 
                    string.Format("{0}", cSummaryInfo.DelimiterKind.ToString()));
                // 改行コード
                xmlElement.SetAttribute(XML_ATR_LineFeedCodeKind, 
                    string.Format("{0}", cSummaryInfo.LineFeedCodeKind.ToString()));
                // 処理対象項目
                xmlElement.SetAttribute(XML_ATR_ProcTargetColumns, 
                    cSummaryInfo.ProcTargetColumns);

                // The branch is chosen by this object's kind while the values are read from
                // cSummaryInfo; both are the same object when a job saves itself.
                if (ESummaryKind.SUMMARY == this.m_eSummaryKind)
                {
                    // 集計対象項目
                    xmlElement.SetAttribute(XML_ATR_CalcTargetColumns, 
                        cSummaryInfo.CalcTargetColumns);
                    // 集計結果レコード件数の出力
                    xmlElement.SetAttribute(XML_ATR_ExportSummaryCount, 
                        string.Format("{0}", cSummaryInfo.ExportSummaryCount.ToString()));
                    // 出力ファイル
                    xmlElement.SetAttribute(XML_ATR_PathExport, 
                        cSummaryInfo.PathExport);
                }
                else if (ESummaryKind.SPLIT == this.m_eSummaryKind)
                {
                    // 最大出力ファイル数
                    xmlElement.SetAttribute(XML_ATR_MaxExportFiles, 
                        string.Format("{0}", cSummaryInfo.MaxExportFiles));
                    // 出力ファイル作成方法
                    xmlElement.SetAttribute(XML_ATR_NamingKind, 
                        string.Format("{0}", cSummaryInfo.NamingKind.ToString()));
                    // 出力ファイル基準文字列
                    xmlElement.SetAttribute(XML_ATR_DefaultFileName, 
                        cSummaryInfo.DefaultFileName);
                    // 出力フォルダ
                    xmlElement.SetAttribute(XML_ATR_FolderExport, 
                        cSummaryInfo.FolderExport);
                }

                // Exactly one group is written per element, which LoadElement_Item relies on when
                // it parses the group named by summaryKind.
                bResult = true;
            }
            return bResult;
        }

        //---------------------------------------------------------------------
        // <summary>
        //      IsAddPropertyメソッド</summary>
        // <param name="desc">
        //      判定対象のプロパティ情報クラスのインスタンスを格納した変数</param>
        // <returns>
        //      true  = 追加対象のプロパティ
        //      false = 追加対象外のプロパティ</returns>
        //---------------------------------------------------------------------
        public bool IsAddProperty(PropertyDescriptor desc)
        {
            // Returns false only for a property that belongs to the inactive kind. In SUMMARY mode
            // MaxExportFilesDispaly, NamingKind, DefaultFileName and FolderExport are dropped. In
            // SPLIT mode CalcTargetColumnsDisplay, ExportSummaryCount and PathExport are dropped.
            bool bResult = false;
            // Matching is case-insensitive by upper-casing both sides, which lets camel-case XML
            // attribute names match property names. For example, "pathExport" and "PathExport"
            // both become "PATHEXPORT".
            string strName = desc.Name.ToUpper();
            if (
                (strName.Equals(PROPERTY_NAME_CalcTargetColumnsDisplay.ToUpper()) == true
                    && ESummaryKind.SUMMARY != this.m_eSummaryKind)
                || (strName.Equals(XML_ATR_ExportSummaryCount.ToUpper()) == true
                    && ESummaryKind.SUMMARY != this.m_eSummaryKind)
                || (strName.Equals(XML_ATR_PathExport.ToUpper()) == true
                    && ESummaryKind.SUMMARY != this.m_eSummaryKind)
                || (strName.Equals(XML_ATR_MaxExportFiles.ToUpper()) == true
                    && ESummaryKind.SPLIT != this.m_eSummaryKind)
                || (strName.Equals("MaxExportFilesDispaly".ToUpper()) == true
                    && ESummaryKind.SPLIT != this.m_eSummaryKind)
                || (strName.Equals(XML_ATR_NamingKind.ToUpper()) == true
                    && ESummaryKind.SPLIT != this.m_eSummaryKind)
                || (strName.Equals(XML_ATR_DefaultFileName.ToUpper()) == true
                    && ESummaryKind.SPLIT != this.m_eSummaryKind)
                || (strName.Equals(XML_ATR_FolderExport.ToUpper()) == true
                    && ESummaryKind.SPLIT != this.m_eSummaryKind)
                )
            {
                // The property belongs to the inactive kind and is left out of the grid.
                bResult = false;
            }
            else
            {
                // Every other name, including all common properties, is kept regardless of kind.
                bResult = true;
            }

            return bResult;
        }

        #endregion
        #region <PUBLIC-METHOD>

        //---------------------------------------------------------------------
        // <summary>
        //      制御情報ファイル生成処理</summary>
        // <param name="strPathParam">
        //      制御情報ファイルのインスタンスを格納した変数</param>
        // <param name="nDataCount">
        //      基ファイルのデータ総件数を格納した変数</param>
        // <returns>
        //      true  = 処理成功
        //      false = 処理失敗</returns>
        //---------------------------------------------------------------------
        public override bool CreateParamFile(string strPathParam, int nDataCount)
        {
            bool bRes = true;
            string strTemp = "";

            // Writes the COMMON keys for both kinds and then a SUMMARY or SELECTION section.
            // GetErrorInfo and GetOutputFileInfo later read the same file for the keys the run
            // adds.
            CIniFile ini = new CIniFile(strPathParam);

            //[COMMON]ジョブID, ジョブ名
            if (JobID > 0)
            {
                //ジョブが保存されている場合
                if (ParentProcessType == EParentProcessType.SvrMngr || ParentProcessType == EParentProcessType.Invalid)
                {
                    //フォルダの場合
                    ini.WriteValue("COMMON", "NAME", Name);
                }
                else
                {
                    //ジョブの場合
                    ini.WriteValue("COMMON", "NAME", string.Format("【{0}】{1}", ParentProcessType.ToString(), Name));
                }
            }
            else
            {
                //ジョブが保存されていない場合
                ini.WriteValue("COMMON", "NAME", STR_JOB_NEMAE_NOT_INSERT);
            }

            // The NAME rules above: a saved job whose parent is SvrMngr or Invalid gets its plain
            // name, a saved job under another parent gets the parent type in brackets (Task and
            // "A" give "【Task】A"), and an unsaved job (JobID 0) gets STR_JOB_NEMAE_NOT_INSERT.
            ini.WriteValue("COMMON", "JOB_EXECUTE_ID", JobExecuteID);

            //[COMMON]タイプ
            if (ESummaryKind.SUMMARY == m_eSummaryKind)
            {
                // 1 equals FileProcType.TYPE_SUMMARIZE_EXEC, the value ReadParamFile maps back to
                // SUMMARY.
                ini.WriteValue("COMMON", "TYPE", 1);
            }
            else
            {
                // 2 equals FileProcType.TYPE_SELECT_EXEC, the only TYPE that ReadParamFile maps to
                // SPLIT.
                ini.WriteValue("COMMON", "TYPE", 2);
            }

            //[COMMON]ユーザーアカウント
            ini.WriteValue("COMMON", "ACCOUNT_DATANATURE", AccountDataNature);
            // The source path is sent absolute and ITEM is 1 when the column row exists and 0
            // otherwise; ReadParamFile treats any nonzero ITEM as EXISTS.
            ini.WriteValue("COMMON", "ACCOUNT_WINDOWS", AccountWindows);

            //[COMMON]SOURCE
            ini.WriteValue("COMMON", "SOURCE", PathSource_Absolute);

            //[COMMON]ITEM
            ini.WriteValue("COMMON", "ITEM", m_eColumnRecordExists == EColumnRecordExists.EXISTS ? 1 : 0);

            //[COMMON]FLDDELIMITER
            switch (m_eDelimiterKind)
            {
                // These strings are what ReadParamFile compares against: only "09" reads back as
                // TAB.
                case EDelimiterKind.COMMA:  strTemp = "2c";	break;
                case EDelimiterKind.TAB:	strTemp = "09";	break;
                // A value outside the enum is written like COMMA.
                default:                    strTemp = "2c";	break;
            }
            ini.WriteValue("COMMON", "FLDDELIMITER", strTemp);

            //[COMMON]LINEDELIMITER
            switch (m_eLineFeedCodeKind)
            {
                // ReadParamFile reads "0a" as LF, "0d" as CR and anything else, including "0d,0a",
                // as CRLF.
                case ELineFeedCodeKind.CRLF:    strTemp = "0d,0a";	break;
                case ELineFeedCodeKind.LF:      strTemp = "0a";	    break;
                case ELineFeedCodeKind.CR:      strTemp = "0d";     break;
                // A value outside the enum is written like CRLF.
                default:				        strTemp = "0d,0a";	break;
            }
            ini.WriteValue("COMMON", "LINEDELIMITER", strTemp);

            //[COMMON]DATASTART
            ini.WriteValue("COMMON", "DATASTART", m_nStartRecord);

            //[COMMON]TARGET
            ini.WriteValue("COMMON", "TARGET", m_strProcTargetColumns);

            //[COMMON]CALLER
            if (EParentProcessType.Task == ParentProcessType)
            {
                // CALLER is 2 only when the parent process is a Task and 1 for every other parent
                // type.
                strTemp = "2";
            }
            else
            {
                strTemp = "1";
            }
            ini.WriteValue("COMMON", "CALLER", strTemp);

            //[COMMON]TARGETCOUNT
            ini.WriteValue("COMMON", "TARGETCOUNT", nDataCount);

            // nDataCount is passed through unchanged as TARGETCOUNT. Only one of the SUMMARY and
            // SELECTION sections is written, chosen by the current kind.
            if (m_eSummaryKind == ESummaryKind.SUMMARY)
            {
                //[SUMMARY]OUTPUT
                ini.WriteValue("SUMMARY", "OUTPUT", PathExport_Absolute);

                //[SUMMARY]TARGET
                ini.WriteValue("SUMMARY", "TARGET", m_strCalcTargetColumns);

                //[SUMMARY]COUNT
                ini.WriteValue("SUMMARY", "COUNT", m_eExportSummaryCount == EExportSummaryCount.EXPORT ? 1 : 0);
            }
            else
            {
                //[SELECTION]FOLDER
                ini.WriteValue("SELECTION", "FOLDER", FolderExport_Absolute);

                //[SELECTION]LIMIT
                ini.WriteValue("SELECTION", "LIMIT", m_nMaxExportFiles);

                //[SELECTION]BASE
                switch (m_eNamingKind)
                {
                    // With consecutive naming the base string goes out as BASE.
                    case ENamingKind.CONSECUTIVE: strTemp = m_strDefaultFileName;	break;
                    // Reference naming sends an empty BASE. ReadParamFile reads any empty BASE
                    // back as REFERENCE, so consecutive naming with an empty base string also
                    // returns as REFERENCE.
                    case ENamingKind.REFERENCE:	  strTemp = "";	                    break;
                    default:				      strTemp = "";	                    break;
                }
                ini.WriteValue("SELECTION", "BASE", strTemp);

            }
           

            // Always true; failures inside CIniFile are not turned into a false result here.
            return bRes;
        }

        //---------------------------------------------------------------------
        // <summary>
        //      エラー情報を取得する</summary>
        // <param name="strPathParam">
        //      制御情報ファイル名を格納した変数</param>
        //  <paream name="nExitCode">
        //      エラーコードを格納した変数</param>
        // <returns>
        //      null = エラーなし
        //      strTemp= エラー情報の文字列配列</returns>
        //---------------------------------------------------------------------
        public static string[] GetErrorInfo(string strPathParam, int nExitCode)
        {
            string buf;
            string strResult;
            string strTarget;
            //ArrayListの可変用配列を用意
            ArrayList arr = new ArrayList();
            //ファイル名
            string strFileName = "";

            // Exit code 0 means no error and gives null instead of an array; any other code gives
            // an array with one formatted message.
            if (nExitCode == 0)
            {
                return null;
            }
            //処理タイプ
            short typ = CCommonBit.HiWord(nExitCode);

            // The HiWord value picks what the error concerns. For 0x2000, 0x3000 and 0x4000 the
            // path is read back from the control file: COMMON SOURCE, SUMMARY OUTPUT or SELECTION
            // FOLDER as CreateParamFile wrote them.
            switch (typ)
            {
                case 0x0000:
                    strTarget = "ファイル操作以外";
                    break;
                case 0x1000:
                    strTarget = string.Format("条件設定ファイル：{0}", strPathParam);
                    break;
                case 0x2000:
                    // If the key cannot be read, strFileName stays empty and the label is shown
                    // with no path after it.
                    if (SCDneDataMngrCommon.GetIniString(strPathParam, "COMMON", "SOURCE", "", out buf))
                    {
                        strFileName = buf;
                    }
                    strTarget = string.Format("基ファイル：{0}", strFileName);
                    break;
                case 0x3000:
                    if (SCDneDataMngrCommon.GetIniString(strPathParam, "SUMMARY", "OUTPUT", "", out buf))
                    {
                        strFileName= buf;
                    }
                    strTarget = string.Format("レコード集計出力ファイル：{0}", strFileName);
                    break;
                case 0x4000:
                    if (SCDneDataMngrCommon.GetIniString(strPathParam, "SELECTION", "FOLDER", "", out buf))
                    {
                        strFileName = buf;
                    }
                    strTarget = string.Format("ファイル分割出力ファイル：{0}", strFileName);
                    break;
                case 0x5000:
                    // The remaining targets carry no path, so strFileName is reset to empty for
                    // them.
                    strTarget = "一時作業ファイル";
                    strFileName = "";
                    break;
                case 0x6000:
                    strTarget = "マスターファイル";
                    strFileName = "";
                    break;
                case 0x7000:
                    strTarget = "連結用ファイル";
                    strFileName = "";
                    break;
                default:
                    strTarget = "未定義ファイル";
                    strFileName = "";
                    break;
            }

            // The LoWord value picks the cause text. For example, HiWord 0x3000 with LoWord 0x0007
            // gives the target "レコード集計出力ファイル：" plus the OUTPUT path and the cause "書き込みに失敗しました。".
            short lw = CCommonBit.LoWord(nExitCode);
            switch (lw)
            {
                case 0x0001:
                    strResult = "パラメータが指定されていません。";
                    break;
                case 0x0002:
                    strResult = "ファイルが存在しません。";
                    break;
                case 0x0003:
                    strResult = "ファイル名が不正です。";
                    break;
                case 0x0004:
                    strResult = "読み取り専用ファイルです。";
                    break;
                case 0x0005:
                    strResult = "読み込みに失敗しました。";
                    break;
                case 0x0006:
                    strResult = "ファイルオープンに失敗しました。";
                    break;
                case 0x0007:
                    strResult = "書き込みに失敗しました。";
                    break;
                case 0x000A:
                    strResult = "ウィンドウ作成に失敗しました。";
                    break;
                case 0x000B:
                    strResult = "メモリが不足しています。";
                    break;
                case 0x0014:
                    strResult = "CSVファイルに項目がありません。";
                    break;
                case 0x0015:
                    strResult = "CSVファイルにデータレコードがありません。";
                    break;
                case 0x001E:
                    strResult = "パラメータが不正です。";
                    break;
                case 0x001F:
                    strResult = "テンポラリフォルダの取得に失敗しました。";
                    break;
                case 0x0028:
                    strResult = "[中止]ボタン等のユーザー操作により中断されました。";
                    break;
                default:
                    strResult = "未定義のエラーです。";
                    break;
            }
            string strErrno;

            // ERRNO, FUNC and ERRMSG come from the ERROR section of the same control file. Each
            // one that cannot be read is shown as "取得に失敗" instead of stopping the message.
            if(false == SCDneDataMngrCommon.GetIniString(strPathParam, "ERROR", "ERRNO", "", out strErrno))
            {
                strErrno = "取得に失敗";
            }
            string strErrMsg;
            if (false == SCDneDataMngrCommon.GetIniString(strPathParam, "ERROR", "ERRMSG", "", out strErrMsg))
            {
                strErrMsg = "取得に失敗";
            }
            string strFunc;
            if (false == SCDneDataMngrCommon.GetIniString(strPathParam, "ERROR", "FUNC", "", out strFunc))
            {
                strFunc = "取得に失敗";
            }
            // エラー情報を作成
            strResult = string.Format("■対象\r\n{0}\r\n■原因\r\n{1}\r\n■エラーコード\r\n{2}\r\n■発生箇所\r\n{3}\r\n■詳細\r\n{4}",
        strTarget, strResult, strErrno, strFunc, strErrMsg);
            //戻り用配列へ追加
            arr.Add(strResult);

            //戻り用を返す
	        return (string[])arr.ToArray(typeof(string));
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned: the source file must
        /// exist, then the output location of the current kind.
        /// </summary>
        public EErrCode_Execute CheckValuesForExecute()
        {
            //ファイルの存在チェック
            if(File.Exists(PathSource_Absolute) == false)
            {
                // The source is tested by its absolute path, so a relative PathSource depends on
                // SystemInfo.FolderData.
                return EErrCode_Execute.NOT_FOUND_SOURCE;
            }

            // SUMMARY needs the folder that will hold PathExport; SPLIT needs FolderExport itself.
            // The output file does not have to exist yet.
            if (m_eSummaryKind == ESummaryKind.SUMMARY)
            {
                //出力フォルダーの存在チェック
                if (Directory.Exists(Path.GetDirectoryName(PathExport_Absolute)) == false)
                {
                    // Only the folder part of the export path is checked, so a missing file name
                    // in an existing folder still passes this check.
                    return EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
                }
            }
            else
            {
                //出力フォルダーの存在チェック
                if (Directory.Exists(FolderExport_Absolute) == false)
                {
                    return EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
                }
            }

            // Returned only after both checks passed.
            return EErrCode_Execute.SUCCESS;
        }
        //---------------------------------------------------------------------
        // <summary>
        //      制御パラメータファイルから設定を読み込み、値を設定します(外部用)</summary>
        // <param name="strPathParam">
        //      制御パラメータファイル名</param>
        // <returns>
        //      true  = 処理成功
        //      false = 処理失敗</returns>
        //---------------------------------------------------------------------
        public bool ReadParamFile(string strPathParam)
        {
            // Reads a control file in the format CreateParamFile writes and overwrites the
            // matching fields; missing keys take the defaults given to each read. Always returns
            // true.
            bool bRes = true;
            string strTemp = "";
            FileProcType eFileProcType = FileProcType.TYPE_SUMMARIZE_EXEC;

            CIniFile ini = new CIniFile(strPathParam);
            //ジョブID・ジョブ名
            JobID = CCommon.ConvertString2ulong(ini.GetString("COMMON", "JOB_ID", ""), 0);
            // JOB_ID is parsed with 0 as the fallback and NAME defaults to empty; CreateParamFile
            // writes NAME but no JOB_ID key.
            Name = ini.GetString("COMMON", "NAME", "");
            //種類
            strTemp = ini.GetString("COMMON", "TYPE",FileProcType.TYPE_SUMMARIZE_EXEC.ToString());
            // Any TYPE that does not convert to TYPE_SELECT_EXEC, including a missing key, leaves
            // the kind SUMMARY.
            eFileProcType = (FileProcType)CCommon.ConvertString2Enum(strTemp, FileProcType.TYPE_SUMMARIZE_EXEC);
            if (FileProcType.TYPE_SELECT_EXEC == eFileProcType)
            {
                m_eSummaryKind = CSummaryInfo.ESummaryKind.SPLIT;
            }
            else
            {
                m_eSummaryKind = CSummaryInfo.ESummaryKind.SUMMARY;
            }

            //基ファイル
            m_strPathSource = ini.GetString("COMMON", "SOURCE", "");
            // Any nonzero ITEM means a column row exists; a missing key defaults to 1, so it does
            // as well.
            m_eColumnRecordExists = ini.GetInt32("COMMON", "ITEM", 1) != 0 ? EColumnRecordExists.EXISTS : EColumnRecordExists.NOT_EXISTS;
            // Only an exact "09" selects TAB; every other string, including a missing key, gives
            // COMMA.
            m_eDelimiterKind = ini.GetString("COMMON", "FLDDELIMITER", "2c") == "09" ? EDelimiterKind.TAB : EDelimiterKind.COMMA;
            strTemp = ini.GetString("COMMON", "LINEDELIMITER", "0d,0a");
            // For example, "0a" gives LF, "0d" gives CR, and "0d,0a", a missing key or an unknown
            // string give CRLF.
            m_eLineFeedCodeKind = strTemp == "0a" ? ELineFeedCodeKind.LF : (strTemp == "0d" ? ELineFeedCodeKind.CR : ELineFeedCodeKind.CRLF);
            // A missing DATASTART falls back to the same start row of 2 the constructor uses.
            m_nStartRecord = ini.GetInt32("COMMON", "DATASTART", DEF_START_RECORD);
            m_strProcTargetColumns = ini.GetString("COMMON", "TARGET", "");
            // Only the settings of the active kind are read; the other kind's keep their current
            // values.
            if (m_eSummaryKind == CSummaryInfo.ESummaryKind.SUMMARY)
            {
                // OUTPUT is stored as given, relative or absolute; PathExport_Absolute resolves it
                // later against SystemInfo.FolderData.
                m_strPathExport = ini.GetString("SUMMARY", "OUTPUT", "");
                m_strCalcTargetColumns = ini.GetString("SUMMARY", "TARGET", "");
                // A missing COUNT defaults to 1 and so to EXPORT, the same as the constructor
                // default.
                m_eExportSummaryCount = ini.GetInt32("SUMMARY", "COUNT", 1) != 0 ? EExportSummaryCount.EXPORT : EExportSummaryCount.NOT_EXPORT;
            }
            else
            {
                m_strFolderExport = ini.GetString("SELECTION", "FOLDER", "");
                // A missing LIMIT gives 0, which MaxExportFilesDispaly shows as "制限なし".
                m_nMaxExportFiles = ini.GetInt32("SELECTION", "LIMIT", 0);
                // An empty BASE is what reference naming writes.
                m_strDefaultFileName = ini.GetString("SELECTION", "BASE", "");
                // Naming kind is not stored in the file; it is inferred from whether BASE has
                // text.
                m_eNamingKind = m_strDefaultFileName == "" ? ENamingKind.REFERENCE : ENamingKind.CONSECUTIVE;
            }

            return bRes;
        }

        //---------------------------------------------------------------------
        // <summary>
        //      ジョブ情報(詳細情報)取得処理</summary>
        // <param name="">なし</param>
        // <returns>
        //      ジョブ情報(文字列)</returns>
        //---------------------------------------------------------------------
        public override string GetJobInfoString()
        {
            //ベースとなる文字列情報を取得
            string strResult = base.GetJobInfoString();
            // Appends to the base text the processing method, the absolute source path and either
            // the output file (SUMMARY) or the output folder (SPLIT).
            if (m_eSummaryKind == ESummaryKind.SUMMARY)
            {
                // GetEnumMessage turns the kind into display text; ESummaryKind's display names
                // are given by its EnumDisplayNameAttribute values.
                strResult += string.Format("\r\n■処理方法\r\n{0}\r\n■基ファイル\r\n{1}\r\n■出力ファイル\r\n{2}\r\n",
                CCommon.GetEnumMessage(m_eSummaryKind, typeof(ESummaryKind)),
                PathSource_Absolute,
                PathExport_Absolute);
            }
            else
            {
                strResult += string.Format("\r\n■処理方法\r\n{0}\r\n■基ファイル\r\n{1}\r\n■出力フォルダー\r\n{2}\r\n",
                CCommon.GetEnumMessage(m_eSummaryKind, typeof(ESummaryKind)),
                PathSource_Absolute,
                FolderExport_Absolute);
            }

            return strResult;
        }

        //---------------------------------------------------------------------
        // <summary>
        //      ジョブ出力情報取得処理</summary>
        // <param name="strPathParam">
        //      制御情報ファイルのパスを格納した変数</param>
        // <returns>
        //       文字列リスト</returns>
        //---------------------------------------------------------------------
        public List<string> GetOutputFileInfo(string strPathParam)
        {
            // Fills the OutputFile list from the RESULT section for a SPLIT run. The returned list
            // is created here and nothing is added to it, so callers get the names through
            // OutputFile.
            List<string> listResult = new List<string>();
            string strName;
            string strBuf;
            // Cleared first, so names from an earlier run never remain; for a SUMMARY job the list
            // simply ends up empty.
            m_lstOutputFile.Clear();
            //ファイル分割
            if (ESummaryKind.SPLIT == m_eSummaryKind)
            {
                // A missing OutputCount gives "0", and a count that does not convert falls back to
                // 0, so no entries are read.
                if (false != SCDneDataMngrCommon.GetIniString(strPathParam, "RESULT",
                                                 "OutputCount", "0", out strBuf))
                {
                    int nCount = CCommon.ConvertString2int(strBuf, 0);
                    for (int nCnt = 0; nCnt < nCount; nCnt++)
                    {
                        // Keys are numbered from 1. With OutputCount=3 this reads OutputFile1,
                        // OutputFile2 and OutputFile3.
                        strName = string.Format("OutputFile{0}", nCnt + 1);
                        if (false != SCDneDataMngrCommon.GetIniString(strPathParam, "RESULT", strName, "", out strBuf))
                        {
                            // Empty or unreadable entries are skipped, so the list can be shorter
                            // than OutputCount. If OutputFile2 is empty, only entries 1 and 3 are
                            // kept.
                            if (!string.IsNullOrEmpty(strBuf))
                            {
                                m_lstOutputFile.Add(strBuf);
                            }
                        }
                    }
                }
            }
            
            return (listResult);
        }
        #endregion
        #region <PRIVATE-METHOD>


        /// <summary>
        /// Maps the job's line feed setting to the file-layer new line code and backs
        /// NewLineCode_PathSource.
        /// </summary>
        public static SCFileDifine.ENewLineCode ConvertToNewLineCode(ELineFeedCodeKind eCodeKind)
        {
            // AUTO stays as the result for any value that is not one of the three named members,
            // such as an integer cast to the enum.
            SCFileDifine.ENewLineCode eNewLineCode = SCFileDifine.ENewLineCode.AUTO;
            switch (eCodeKind)
            {
                case ELineFeedCodeKind.CRLF:
                    eNewLineCode = SCFileDifine.ENewLineCode.CRLF;
                    break;
                case ELineFeedCodeKind.LF:
                    eNewLineCode = SCFileDifine.ENewLineCode.LF;
                    break;
                case ELineFeedCodeKind.CR:
                    eNewLineCode = SCFileDifine.ENewLineCode.CR;
                    break;
            }

            // For example, LF gives ENewLineCode.LF and (ELineFeedCodeKind)7 gives AUTO.
            return eNewLineCode;
        }

        #endregion
    }
}
