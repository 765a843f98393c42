/*
 * Holds the settings of one CSV append or join job and carries them between a property grid, an
 * XML job tree and an INI parameter file. The kind in AppendKind decides which of the base, master
 * and append file settings each step uses: IsAddProperty shows them, SaveElement_Item and
 * LoadElement_Item save and load them, CheckValuesForExecute checks them and CreateParamFile
 * writes them. The chosen export columns live in a list, and ExportColumnPropertyString converts
 * it to and from a comma string such as "0,-2"; that string is what goes into XML and into the
 * ITEMLIST key. Paths are stored as entered and made absolute against the system data folder only
 * when checked, written to parameters or shown.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;              //2014.10.22 障害対応 add
using System.IO;
using System.Runtime.Serialization;      //2013.08.29 add
using System.Drawing.Design;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Job settings for the append and join function. The constructor sets the element name,
    /// element type, function kind and display name inherited from CJobInfo, and gives every field
    /// a starting value. A new object can therefore be shown in the grid or saved before anything
    /// has been loaded into it.
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    [DefaultProperty("PathSource")]
    public class CAppendInfo : CJobInfo
    {
        /// <summary>
        /// Processing kinds as shown in the grid. In the display names A is the base file, B the
        /// master file and C the file to append, matching the A, B and C property categories. +
        /// joins records end to end and x matches them on the key columns. So JOIN_PLUS first
        /// appends C to A and then matches that result against B, while APPEND_PLUS puts the
        /// matched result after C.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EAppendKind
        {
            [EnumDisplayName("データ連結(アペンド)　　　　　　　A+C")]
            APPEND
          , [EnumDisplayName("データ結合(マッチング)　　　　　　AxB")]
            JOIN
          , [EnumDisplayName("結合結果に連結用ファイルを連結　　(AxB)+C")]
            PLUS_APPEND
          , [EnumDisplayName("連結用ファイルに結合結果を連結　　C+(AxB)")]
            APPEND_PLUS
          , [EnumDisplayName("連結結果とマスターファイルの結合　　(A+C)xB")]
            JOIN_PLUS
        }

        /// <summary>
        /// Tells which input an export column comes from. ExportColumnPropertyString writes a
        /// MASTER column with a leading minus sign and a SOURCE column without one, and its setter
        /// uses that sign to restore the kind.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportFileColumnKind
        {
            [EnumDisplayName("基ファイルの項目")]
            SOURCE
          , [EnumDisplayName("マスターファイルの項目")]
            MASTER
        }

        /// <summary>
        /// Output record order. CreateParamFile_Relation writes it to ORDER as 0 for MATCHING, 1
        /// for SOURCE and 2 for MASTER, and ReadParamFile maps those codes back, treating any other
        /// code as MATCHING.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportOrder
        {
            [EnumDisplayName("関連付け項目データ順")]
            MATCHING
          , [EnumDisplayName("基ファイルレコード順")]
            SOURCE
          , [EnumDisplayName("マスターファイルレコード順")]
            MASTER
        }

        /// <summary>
        /// How base and master records are matched. CreateParamFile_Relation writes the member name
        /// itself as the MATCHING value, which lets ReadParamFile turn the text straight back into
        /// the enum, with EQUAL as the fallback.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EMatchingKind
        {
            [EnumDisplayName("左結合")]
            LEFT
          , [EnumDisplayName("等結合")]
            EQUAL
          , [EnumDisplayName("不一致")]
            NOTEQ
        }

        /// <summary>
        /// Default first data record of the append file. It is used by the constructor, by the
        /// DefaultValue of StartDataRecord_Append, and by ReadParamFile when TOPDATA is absent.
        /// </summary>
        public const int DEF_START_RECORD = 2;
        #region メンバ変数
        /// <summary>
        /// Selected kind. It decides which fields LoadElement_Item and SaveElement_Item handle,
        /// which properties IsAddProperty shows, which files CheckValuesForExecute requires and
        /// which sections CreateParamFile writes.
        /// </summary>
        private EAppendKind m_eAppendKind;         //2013.02.17 add
        /// <summary>
        /// Paths are kept as entered and may be relative. The *_Absolute properties resolve them
        /// against SystemInfo.FolderData every time they are read.
        /// </summary>
        private string m_strPathSource;
        /// <summary>
        /// Whether the base file's first line holds column names. GetFieldLine uses it to choose
        /// between real and generated names, and CreateParamFile writes it as ITEM 1 or 0.
        /// </summary>
        private EColumnRecordExists m_eColumnExists_PathSource;
        private string m_strPathMaster;
        private EColumnRecordExists m_eColumnExists_PathMaster;
        private string m_strPathAppend;
        private int m_nStartDataRecord_Append;
        private string m_strPathExport;
        /// <summary>
        /// Zero-based key column in each file. The constructor's -1 means no column is chosen:
        /// AppendRelationColumn then leaves the name alone and CreateParamFile_Relation writes 0
        /// for it in KEYITEM.
        /// </summary>
        private int m_nRelationalIndex_PathSource;
        private int m_nRelationalIndex_PathMaster;
        /// <summary>
        /// Display object for the key columns. AppendRelationColumn refreshes its two column names
        /// from the files each time the property is read.
        /// </summary>
        private CRelationColumnProperty m_clsAppendRelationColumn;     //2014.01.23 add
        private EMatchingKind m_eMatchingKind;
        private EExportOrder m_eExportOrder;
        /// <summary>
        /// Chosen output columns in output order. ExportColumnPropertyString converts the list to
        /// and from the stored comma form, and DeepCopy gives each copy its own list.
        /// </summary>
        private List<CExportColumnProperty> m_listExportColumnProperty;
        /// <summary>
        /// Last comma string passed to or produced for the export columns. The getter of
        /// ExportColumnPropertyString always rebuilds the string from the list, so the list is what
        /// counts.
        /// </summary>
        private string m_strExportColumns;      //2014.01.21 add
        #endregion メンバ変数

        #region XMLタグ
        //2014.01.22 updated Start
        public const string XML_ELE_ROOT_APPEND = "Root_Append";
        /// <summary>
        /// Element names for the job tree. The constructor sets Element to the item name, so each
        /// job saves as an Item_Append element.
        /// </summary>
        public const string XML_ELE_FOLDER_APPEND = "Folder_Append";
        public const string XML_ELE_ITEM_APPEND = "Item_Append";

        /// <summary>
        /// Attribute names read by LoadElement_Item and written by SaveElement_Item. IsAddProperty
        /// also compares them, upper-cased, with property names, so "pathMaster" matches the
        /// PathMaster property. Renaming either side breaks the property hiding.
        /// </summary>
        public const string XML_ATR_APPEND_KIND = "appendKind";
        public const string XML_ATR_COLUMN_EXISTS_SOURCE = "columnExists_PathSource";
        public const string XML_ATR_PATH_MASTER = "pathMaster";
        public const string XML_ATR_COLUMN_EXISTS_MASTER = "columnExists_PathMaster";
        public const string XML_ATR_PATH_APPEND = "pathAppend";
        public const string XML_ATR_START_DATA_REC_APPEND = "startDataRecord_Append";
        public const string XML_ATR_RELATION_IDX_SOURCE = "relationalIndex_PathSource";
        public const string XML_ATR_RELATION_IDX_MASTER = "relationalIndex_PathMaster";
        public const string XML_ATR_MATCHING_KIND = "matchingKind";
        public const string XML_ATR_EXPORT_ORDER = "exportOrder";
        public const string XML_ATR_EXPORT_COLUMNS = "exportColumns";
        //2014.01.22 updated End
        #endregion XMLタグ

        #region プロパティ名
        //2014.01.23 add Start
        public const string PROP_NAME_AppendRelationColumn = "AppendRelationColumn";
        /// <summary>
        /// Names of the two grid properties that have no XML attribute, so that IsAddProperty can
        /// hide them for a plain APPEND job.
        /// </summary>
        public const string PROP_NAME_ExportColumnsDisplay = "ExportColumnsDisplay";
        //2014.01.23 add End
        #endregion プロパティ名

        //2013.02.17 add
        [Browsable(false)]
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue(EAppendKind.APPEND)]
        public EAppendKind AppendKind
        {
            // RefreshProperties.All makes the property grid query all properties again whenever
            // this value changes, so the set chosen by IsAddProperty follows the new kind.
            get { return m_eAppendKind; }
            set { m_eAppendKind = value; }
        }

        [Category("A. 基ファイルの設定")]
        [CPropertyDisplayName("基ファイル")]
        [CPropertyOrder(11)]
        [Editor(typeof(CFileNameEditorCsvSource), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathSource
        {
            get
            {
                // The getter writes the result of CheckExtension back into the field, so each read
                // leaves the stored path in its checked form. PathSource_Absolute reads the field
                // directly and sees that form only after this getter has run.
                m_strPathSource = CCommonFile.CheckExtension(m_strPathSource, ".csv", CCommonFile.ECheckExtensionKind.EMPTY);
                return m_strPathSource;
            }
            set
            {
                m_strPathSource = value;
            }
        }

        [Browsable(false)]        //2014.06.25 add
        public string PathSource_Absolute
        {
            // Resolves the stored path against the data folder. This and the other *_Absolute
            // properties are what the existence checks, the parameter file and GetJobInfoString
            // use.
            get { return CCommonFile.MakeAbsolutePath(m_strPathSource, SystemInfo.FolderData); }
        }
        
        [Category("A. 基ファイルの設定")]
        [CPropertyDisplayName("項目行の有無")]
        [CPropertyOrder(12)]
        [DefaultValue(EColumnRecordExists.EXISTS)]
        public EColumnRecordExists ColumnExists_PathSource
        {
            get { return m_eColumnExists_PathSource; }
            set { m_eColumnExists_PathSource = value; }
        }

        [Category("B. マスターファイルの設定")]
        [CPropertyDisplayName("マスターファイル")]
        [CPropertyOrder(20)]
        [Editor(typeof(CFileNameEditorCsvMaster), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathMaster
        {
            get
            {
                // Same write-back extension check as PathSource, applied to the master path.
                m_strPathMaster = CCommonFile.CheckExtension(m_strPathMaster, ".csv", CCommonFile.ECheckExtensionKind.EMPTY);
                return m_strPathMaster;
            }
            set
            {
                m_strPathMaster = value;
            }
        }

        [Browsable(false)]        //2014.06.25 add
        public string PathMaster_Absolute
        {
            get { return CCommonFile.MakeAbsolutePath(m_strPathMaster, SystemInfo.FolderData); }
        }

        [Category("B. マスターファイルの設定")]
        [CPropertyDisplayName("項目行の有無")]
        [CPropertyOrder(21)]
        [DefaultValue(EColumnRecordExists.EXISTS)]
        public EColumnRecordExists ColumnExists_PathMaster
        {
            get { return m_eColumnExists_PathMaster; }
            set { m_eColumnExists_PathMaster = value; }
        }

        [Category("C. 連結用ファイルの設定")]
        [CPropertyDisplayName("連結用ファイル")]
        [CPropertyOrder(30)]
        [Editor(typeof(CFileNameEditorCsvAppend), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathAppend
        {
            get
            {
                // An empty path is returned as is, and so is a path that IsLastYenMark reports as
                // ending like a folder, because CheckValuesForExecute accepts a folder for the
                // append file. Only file paths go through the extension check.
                if (!string.IsNullOrEmpty(m_strPathAppend) && !CCommonFile.IsLastYenMark(m_strPathAppend))
                {
                    m_strPathAppend = CCommonFile.CheckExtension(m_strPathAppend, ".csv", CCommonFile.ECheckExtensionKind.EMPTY) ;
                }
                return m_strPathAppend;
            }
            set
            {
                m_strPathAppend = value;
            }
        }

        [Browsable(false)]        //2014.06.25 add
        public string PathAppend_Absolute
        {
            get { return CCommonFile.MakeAbsolutePath(m_strPathAppend, SystemInfo.FolderData); }
        }

        [Category("C. 連結用ファイルの設定")]
        [CPropertyDisplayName("データ開始位置")]
        [CPropertyOrder(31)]
        [DefaultValue(DEF_START_RECORD)]
        public int StartDataRecord_Append
        {
            // Stored and written to TOPDATA unchanged; nothing here checks the range.
            get { return m_nStartDataRecord_Append; }
            set { m_nStartDataRecord_Append = value; }
        }

        [Browsable(false)]
        [Category("関連付け")]
        [CPropertyDisplayName("基ファイルの項目")]
        [DefaultValue(0)]
        public int RelationalIndex_PathSource
        {
            // Hidden from the grid. AppendRelationColumn shows the chosen key columns by name
            // instead, and the index is what gets saved.
            get { return m_nRelationalIndex_PathSource; }
            set { m_nRelationalIndex_PathSource = value; }
        }

        [Browsable(false)]
        [Category("関連付け")]
        [CPropertyDisplayName("マスターファイルの項目")]
        [DefaultValue(0)]
        public int RelationalIndex_PathMaster
        {
            get { return m_nRelationalIndex_PathMaster; }
            set { m_nRelationalIndex_PathMaster = value; }
        }

        [ReadOnly(true)]
        [Category("関連付け")]
        [CPropertyDisplayName("関連付け項目")]
        [Editor(typeof(CAppendRelationColumnEditor), typeof(UITypeEditor))]
        [CPropertyOrder(40)]
        public CRelationColumnProperty AppendRelationColumn  //2014.01.23 add
        {
            get 
            {

                // Each read opens the base file, reads its first record and turns the stored index
                // into a column name. A negative index skips the lookup and leaves the earlier
                // name in place.
                if (m_nRelationalIndex_PathSource >= 0)
                {
                    List<string> listItemNames = new List<string>();
                    // If the file cannot be read, the name from an earlier read stays.
                    if (GetFieldLine(PathSource_Absolute, m_eColumnExists_PathSource, listItemNames))
                    {
                        // An index past the last column, such as 5 in a three-column file, blanks
                        // the name instead of failing.
                        if (m_nRelationalIndex_PathSource < listItemNames.Count)
                        {
                            m_clsAppendRelationColumn.RelationalColumnName_PathSource = listItemNames[m_nRelationalIndex_PathSource];
                        }
                        else
                        {
                            m_clsAppendRelationColumn.RelationalColumnName_PathSource = "";
                        }
                    }
                }

                // The same lookup for the master file, using the master's own header setting.
                if (m_nRelationalIndex_PathMaster >= 0)
                {
                    List<string> listItemNames = new List<string>();
                    if (GetFieldLine(PathMaster_Absolute, m_eColumnExists_PathMaster, listItemNames))
                    {
                        if (m_nRelationalIndex_PathMaster < listItemNames.Count)
                        {
                            m_clsAppendRelationColumn.RelationalColumnName_PathMaster = listItemNames[m_nRelationalIndex_PathMaster];
                        }
                        else
                        {
                            m_clsAppendRelationColumn.RelationalColumnName_PathMaster = "";
                        }
                    }
                }

                // Returns the held instance itself, so anything a caller or editor changes on it
                // changes this job.
                return m_clsAppendRelationColumn; 
            }
            set { m_clsAppendRelationColumn = value; }
        }

        [Category("関連付け")]
        [CPropertyDisplayName("処理方法")]
        [CPropertyOrder(41)]
        [DefaultValue(EMatchingKind.EQUAL)]
        public EMatchingKind MatchingKind
        {
            get { return m_eMatchingKind; }
            set { m_eMatchingKind = value; }
        }

        [Category("関連付け")]
        [CPropertyDisplayName("並び替え")]
        [CPropertyOrder(42)]
        [DefaultValue(EExportOrder.MATCHING)]
        public EExportOrder ExportOrder
        {
            get { return m_eExportOrder; }
            set { m_eExportOrder = value; }
        }

        [Category("出力ファイルの設定")]
        [CPropertyDisplayName("出力ファイル")]
        [CPropertyOrder(50)]
        [Editor(typeof(CFileNameEditorCsvExport), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string PathExport
        {
            get 
            {
                // Same write-back extension check as PathSource, applied to the output path.
                m_strPathExport = CCommonFile.CheckExtension(m_strPathExport, ".csv", CCommonFile.ECheckExtensionKind.EMPTY);
                return m_strPathExport;
            }
            set
            {
                m_strPathExport = value;
            }
        }

        [Browsable(false)]        //2014.06.25 add
        public string PathExport_Absolute
        {
            get { return CCommonFile.MakeAbsolutePath(m_strPathExport, SystemInfo.FolderData); }
        }

        [Category("出力ファイルの設定")]
        [CPropertyDisplayName("出力項目")]
        [CPropertyOrder(51)]
        [Editor(typeof(CAppendSelectExportColumnEditor), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string ExportColumnsDisplay
        {
            get 
            {
                // Shows only whether any column has been chosen. The list itself is edited through
                // CAppendSelectExportColumnEditor and kept in ExportColumnProperty.
                if (m_listExportColumnProperty.Count > 0)
                {
                    return "設定済";
                }
                else
                {
                    return "未設定";
                }
            }
        }

        [Browsable(false)]
        public List<CExportColumnProperty> ExportColumnProperty
        {
            // The setter keeps the list object it is given, so later changes the caller makes to
            // that list also change this job.
            get { return m_listExportColumnProperty; }
            set { m_listExportColumnProperty = value; }
        }

        [Browsable(false)]
        public string ExportColumnPropertyString
        {
            get 
            {
                string strResult = "";

                // An empty list gives an empty string, which SaveElement_Item and
                // CreateParamFile_Relation then write as an empty value.
                if (m_listExportColumnProperty.Count > 0)
                {
                    //---------------------
                    // パラメータ文字列化
                    //---------------------
                    foreach (CExportColumnProperty column in m_listExportColumnProperty)
                    {
                        // For example, the columns source 0, master 2 and source 3 give "0,-2,3".
                        // Master column 0 gives "-0", which is why the setter checks the sign as
                        // text.
                        if (column.ExportFileColumnKind == EExportFileColumnKind.SOURCE)
                        {
                            strResult += string.Format("{0}", column.RelationalIndex);
                        }
                        else
                        {
                            strResult += string.Format("-{0}", column.RelationalIndex);
                        }

                        strResult += ",";
                    }
                    // Removes the comma added after the last entry, so "0,-2," becomes "0,-2".
                    strResult = strResult.Remove(strResult.Length - 1);
                }
                return strResult; 
            }

            set 
            {
                //------------------------
                // パラメータからリストへ
                //------------------------
                m_strExportColumns = value;
                // Empty elements are dropped, so an empty parameter yields an empty list.
                string[] cArray = m_strExportColumns.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                int nValue = 0;
                // The list is cleared before parsing, so the string fully replaces any earlier
                // selection instead of adding to it.
                m_listExportColumnProperty.Clear();

                foreach (string strValue in cArray)
                {
                    CExportColumnProperty column = new CExportColumnProperty();
                    // Any entry that does not parse becomes -1 and is then read as master column
                    // 1, so a malformed entry still adds a column rather than being skipped.
                    nValue = CCommon.ConvertString2int(strValue, -1);
                    // The leading minus marks a master column, so "-0" (master column 0) is told
                    // apart from source column 0 although both parse to 0.
                    if (nValue >= 0 && !strValue.StartsWith("-"))
                    {
                        column.ExportFileColumnKind = EExportFileColumnKind.SOURCE;
                        column.RelationalIndex = nValue;
                    }
                    else
                    {
                        column.ExportFileColumnKind = EExportFileColumnKind.MASTER;
                        // Turns the parsed value back into a positive index, so "-2" parses to -2
                        // and is stored as master column 2.
                        column.RelationalIndex = nValue * -1;
                    }
                    m_listExportColumnProperty.Add(column);
                }
            }
        }


        [Category("出力ファイルの設定")]
        [CPropertyDisplayName("出力ファイルのバックアップ")]
        [CPropertyOrder(52)]
        [Editor(typeof(CFileBackupSettingInfoEditor), typeof(UITypeEditor))]
        public string FileBackupSettingInfoDisplay
        {
            get
            {
                // Shows the on or off state of the inherited FileBackupSettingInfo as that enum's
                // display message. The editor changes the setting itself, and this string only
                // reflects it.
                return CCommon.GetEnumMessage(FileBackupSettingInfo.IsFileBackupExecute, typeof(CFileBackupSettingInfo.EIsFileBackupExecute));
            }
        }

        #region コンストラクタ
        public CAppendInfo(CSystemInfo cSystemInfo)
        {
            // SystemInfo is set first because every *_Absolute property resolves paths against its
            // data folder.
            this.SystemInfo = cSystemInfo;
            //2014.01.22 updated Start
            this.Element = XML_ELE_ITEM_APPEND;
            //2014.01.22 updated End
            this.ElementType = EElementType.ITEM;
            this.FuncKind = EFuncKind.APPEND;
            this.FuncName = "データ連結設定";

            m_eAppendKind = EAppendKind.APPEND;      //2013.02.17 add 
            m_strPathSource = "";
            m_eColumnExists_PathSource = EColumnRecordExists.EXISTS;
            m_strPathMaster = "";
            m_eColumnExists_PathMaster = EColumnRecordExists.EXISTS;
            m_strPathAppend = "";
            m_nStartDataRecord_Append = DEF_START_RECORD;
            m_strPathExport = "";
            // -1 marks that no key column has been chosen for either file.
            m_nRelationalIndex_PathSource = -1;
            m_nRelationalIndex_PathMaster = -1;
            m_eMatchingKind = EMatchingKind.EQUAL;
            m_eExportOrder = EExportOrder.MATCHING;
            m_listExportColumnProperty = new List<CExportColumnProperty>();
            m_clsAppendRelationColumn = new CRelationColumnProperty();       //2014.01.23 add

        }
        #endregion コンストラクタ
        //------------------
        // 新規ディープコピー
        //------------------
        public override object DeepCopy()
        {
            // MemberwiseClone copies every field as it is. Only the export-column list is rebuilt
            // below, so the copy's list can be changed without affecting the original, while the
            // relation column object stays shared between the two.
            CAppendInfo Ret = (CAppendInfo)MemberwiseClone();

            if (Ret != null)
            {
                //-------------------------
                // リストのディープコピー
                //-------------------------
                Ret.ExportColumnProperty = new List<CExportColumnProperty>();
                foreach (CExportColumnProperty column in m_listExportColumnProperty)
                {
                    // Each column is copied through its own Clone, so the columns are not shared
                    // either.
                    Ret.ExportColumnProperty.Add((CExportColumnProperty)column.Clone());
                }
            }
            return Ret;
        }
        //-------------------
        // ジョブ情報作成
        //-------------------
        /// <summary>
        /// ジョブ情報作成
        /// </summary>
        /// <returns>作成の成否(成功：true)</returns>
        public override bool CreateJob()
        {
            // The creation stamps are set only when the base creation succeeds, and the update
            // time starts equal to the creation time.
            bool bRet = base.CreateJob();
            if (bRet)
            {
                Expand = false;
                DateCreate = DateTime.Now;
                DateUpdate = DateCreate;
            }
            return bRet;
        }
        //-------------------
        // ジョブ情報更新
        //-------------------
        /// <summary>
        /// ジョブ情報更新
        /// </summary>
        /// <returns>作成の成否(成功：true)</returns>
        public override bool UpdateJob()
        {
            bool bRet = base.UpdateJob();
            return bRet;
        }
        //----------------------
        // 項目情報XMLエレメント読み込み
        //----------------------
        /// <summary>
        /// 項目情報XMLエレメント読み込み
        /// </summary>
        /// <param name="xmlNode">XMLノード</param>
        /// <param name="treeNode">TreeNode</param>
        /// <returns>読み込みの成否(成功：true)</returns>
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            // Attributes are read only after the base item load succeeds. GetAttribute returns an
            // empty string for a missing attribute, and Enum.Parse and int.Parse reject that with
            // an exception. Every attribute the kind saves must therefore be present.
            bool bRet = base.LoadElement_Item(xmlNode, treeNode);
            if (bRet)
            {
                XmlElement xmlElement = (XmlElement)xmlNode;

                //2014.01.22 updated start
                m_eAppendKind = (EAppendKind)Enum.Parse(typeof(EAppendKind), xmlElement.GetAttribute(XML_ATR_APPEND_KIND));      //2013.02.17 add 
                m_strPathSource = xmlElement.GetAttribute(XML_ATR_PATH_SOURCE);
                m_eColumnExists_PathSource = (EColumnRecordExists)Enum.Parse(typeof(EColumnRecordExists), xmlElement.GetAttribute(XML_ATR_COLUMN_EXISTS_SOURCE));
                m_strPathExport = xmlElement.GetAttribute(XML_ATR_PATH_EXPORT);
                //2014.01.22 updated end


                switch (m_eAppendKind)
                {
                    case EAppendKind.APPEND:   //2013.02.17 add
                        m_strPathAppend = xmlElement.GetAttribute(XML_ATR_PATH_APPEND);
                        m_nStartDataRecord_Append = int.Parse(xmlElement.GetAttribute(XML_ATR_START_DATA_REC_APPEND));
                        break;
                    case EAppendKind.JOIN:   //2013.02.17 add
                        PathMaster = xmlElement.GetAttribute(XML_ATR_PATH_MASTER);
                        m_eColumnExists_PathMaster = (EColumnRecordExists)Enum.Parse(typeof(EColumnRecordExists), xmlElement.GetAttribute(XML_ATR_COLUMN_EXISTS_MASTER));
                        m_nRelationalIndex_PathSource = int.Parse(xmlElement.GetAttribute(XML_ATR_RELATION_IDX_SOURCE));
                        m_nRelationalIndex_PathMaster = int.Parse(xmlElement.GetAttribute(XML_ATR_RELATION_IDX_MASTER));
                        m_eMatchingKind = (EMatchingKind)Enum.Parse(typeof(EMatchingKind), xmlElement.GetAttribute(XML_ATR_MATCHING_KIND));
                        m_eExportOrder = (EExportOrder)Enum.Parse(typeof(EExportOrder), xmlElement.GetAttribute(XML_ATR_EXPORT_ORDER));
                        m_strExportColumns = xmlElement.GetAttribute(XML_ATR_EXPORT_COLUMNS);      //2014.01.21 add
                        // Assigning through the property setter rebuilds the export-column list
                        // from the stored string.
                        ExportColumnPropertyString = m_strExportColumns;
                        break;
                    case EAppendKind.PLUS_APPEND:   //2013.02.17 add
                    // The three combined kinds use both the append and the master settings, so
                    // they read all the attributes of APPEND and JOIN together.
                    case EAppendKind.APPEND_PLUS:   //2013.02.17 add
                    case EAppendKind.JOIN_PLUS:     //2013.02.17 add
                        m_strPathAppend = xmlElement.GetAttribute(XML_ATR_PATH_APPEND);
                        m_nStartDataRecord_Append = int.Parse(xmlElement.GetAttribute(XML_ATR_START_DATA_REC_APPEND));
                        PathMaster = xmlElement.GetAttribute(XML_ATR_PATH_MASTER);
                        m_eColumnExists_PathMaster = (EColumnRecordExists)Enum.Parse(typeof(EColumnRecordExists), xmlElement.GetAttribute(XML_ATR_COLUMN_EXISTS_MASTER));
                        m_nRelationalIndex_PathSource = int.Parse(xmlElement.GetAttribute(XML_ATR_RELATION_IDX_SOURCE));
                        m_nRelationalIndex_PathMaster = int.Parse(xmlElement.GetAttribute(XML_ATR_RELATION_IDX_MASTER));
                        m_eMatchingKind = (EMatchingKind)Enum.Parse(typeof(EMatchingKind), xmlElement.GetAttribute(XML_ATR_MATCHING_KIND));
                        m_eExportOrder = (EExportOrder)Enum.Parse(typeof(EExportOrder), xmlElement.GetAttribute(XML_ATR_EXPORT_ORDER));
                        m_strExportColumns = xmlElement.GetAttribute(XML_ATR_EXPORT_COLUMNS);      //2014.01.21 add
                        ExportColumnPropertyString = m_strExportColumns;
                        break;
                    default:
                        break;
                }
            }
            return bRet;
        }
        //----------------------
        // 項目情報XMLエレメント書き込み
        //----------------------
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            string strTmp = "";  //2014.01.21 add
            // The base attributes are written first, and the kind-specific ones follow only if
            // that succeeds.
            bool bRet = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            if (bRet)
            {
                // Values come from the job passed in, which must be a CAppendInfo or the cast
                // throws InvalidCastException.
                CAppendInfo append = (CAppendInfo)jobInfo;
                xmlElement.SetAttribute(XML_ATR_APPEND_KIND, append.AppendKind.ToString());      //2013.02.17 add
                xmlElement.SetAttribute(XML_ATR_PATH_SOURCE, append.PathSource);
                xmlElement.SetAttribute(XML_ATR_COLUMN_EXISTS_SOURCE, append.ColumnExists_PathSource.ToString());
                xmlElement.SetAttribute(XML_ATR_PATH_EXPORT, append.PathExport);
                // An APPEND job saves no master, key, matching, order or column attributes, and a
                // JOIN job saves no append path or data start. This matches what LoadElement_Item
                // expects for each kind.
                switch (append.AppendKind)
                {
                    case EAppendKind.APPEND:   //2013.02.17 add
                        xmlElement.SetAttribute(XML_ATR_PATH_APPEND, append.PathAppend);
                        xmlElement.SetAttribute(XML_ATR_START_DATA_REC_APPEND, append.StartDataRecord_Append.ToString());
                        break;
                    case EAppendKind.JOIN:   //2013.02.17 add
                        xmlElement.SetAttribute(XML_ATR_PATH_MASTER, append.PathMaster);
                        xmlElement.SetAttribute(XML_ATR_COLUMN_EXISTS_MASTER, append.ColumnExists_PathMaster.ToString());
                        xmlElement.SetAttribute(XML_ATR_RELATION_IDX_SOURCE, append.RelationalIndex_PathSource.ToString());
                        xmlElement.SetAttribute(XML_ATR_RELATION_IDX_MASTER, append.RelationalIndex_PathMaster.ToString());
                        xmlElement.SetAttribute(XML_ATR_MATCHING_KIND, append.MatchingKind.ToString());
                        xmlElement.SetAttribute(XML_ATR_EXPORT_ORDER, append.ExportOrder.ToString());
                        //2014.01.21 add Start
                        strTmp = ExportColumnPropertyString;
                        xmlElement.SetAttribute(XML_ATR_EXPORT_COLUMNS, strTmp);
                        //2014.01.21 add End
                        break;
                    case EAppendKind.PLUS_APPEND:   //2013.02.17 add
                    case EAppendKind.APPEND_PLUS:   //2013.02.17 add
                    case EAppendKind.JOIN_PLUS:     //2013.02.17 add
                        xmlElement.SetAttribute(XML_ATR_PATH_APPEND, append.PathAppend);
                        xmlElement.SetAttribute(XML_ATR_START_DATA_REC_APPEND, append.StartDataRecord_Append.ToString());
                        xmlElement.SetAttribute(XML_ATR_PATH_MASTER, append.PathMaster);
                        xmlElement.SetAttribute(XML_ATR_COLUMN_EXISTS_MASTER, append.ColumnExists_PathMaster.ToString());
                        xmlElement.SetAttribute(XML_ATR_RELATION_IDX_SOURCE, append.RelationalIndex_PathSource.ToString());
                        xmlElement.SetAttribute(XML_ATR_RELATION_IDX_MASTER, append.RelationalIndex_PathMaster.ToString());
                        xmlElement.SetAttribute(XML_ATR_MATCHING_KIND, append.MatchingKind.ToString());
                        xmlElement.SetAttribute(XML_ATR_EXPORT_ORDER, append.ExportOrder.ToString());
                        //2014.01.21 add Start
                        strTmp = ExportColumnPropertyString;
                        xmlElement.SetAttribute(XML_ATR_EXPORT_COLUMNS, strTmp);
                        //2014.01.21 add End
                        break;     
                    default:
                        break;
                }
            }
            return bRet;
        }
        //-------------------------
        // プロパティを追加するか判定する
        //-------------------------
        public bool IsAddProperty(PropertyDescriptor desc)
        {
            // Decides for one property descriptor whether it belongs in the grid for the current
            // kind. An unknown kind hides every property.
            bool bRet = false;
            // Names are compared upper-cased, so the attribute constant "columnExists_PathMaster"
            // matches the property ColumnExists_PathMaster.
            string strName = desc.Name.ToUpper();
            switch (m_eAppendKind)
            {
                case EAppendKind.APPEND:
                    // A plain APPEND job has no master file, so the master, key, matching, order
                    // and export-column properties are hidden.
                    if (strName.Equals(XML_ATR_PATH_MASTER.ToUpper())  //2014.01.22 updated
                        || strName.Equals(XML_ATR_COLUMN_EXISTS_MASTER.ToUpper())  //2014.01.22 updated
                        || strName.Equals(XML_ATR_RELATION_IDX_SOURCE.ToUpper())   //2014.01.22 updated
                        || strName.Equals(XML_ATR_RELATION_IDX_MASTER.ToUpper())   //2014.01.22 updated
                        || strName.Equals(XML_ATR_MATCHING_KIND.ToUpper())         //2014.01.22 updated
                        || strName.Equals(XML_ATR_EXPORT_ORDER.ToUpper())          //2014.01.22 updated
                        || strName.Equals(PROP_NAME_ExportColumnsDisplay.ToUpper())         //2014.01.23 add 
                        || strName.Equals(PROP_NAME_AppendRelationColumn.ToUpper())         //2014.01.23 add 
                        )
                    {
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                    break;
                case EAppendKind.JOIN:
                    // A JOIN job has no append file, so the append path and its data start are
                    // hidden.
                    if (strName.Equals(XML_ATR_PATH_APPEND.ToUpper())      //2014.01.22 updated
                        || strName.Equals(XML_ATR_START_DATA_REC_APPEND.ToUpper())  //2014.01.22 updated
                       )
                    {
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                    break;
                // The combined kinds use all three files and show every property.
                case EAppendKind.PLUS_APPEND:
                    bRet = true;
                    break;
                case EAppendKind.APPEND_PLUS:
                    bRet = true;
                    break;
                case EAppendKind.JOIN_PLUS:
                    bRet = true;
                    break;
                default:
                    break;
            }
            return bRet;
        }
        //-----------------------
        // 連結するファイルの項目を取得する
        //-----------------------
        public static bool GetFieldLine(string strPathSource, EColumnRecordExists eColumnRecordExists, List<string> listItemNames)
        {
            bool bRet = true;

            // Upper limit on the number of fields read. It is passed by ref, and the value it
            // holds after the call sets how many names are generated below.
            uint nCount_Source = 255; //扱う最大項目数

            // Reads record 0, the first line, as CSV with ',' between fields and '\r' and '\n' at
            // the line end, and fills listItemNames with its fields.
            bRet = CSourceDataManipulation.GetFieldItemsOfTargetRecord(
                CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV, ',', '\r', '\n',
                strPathSource, 0, listItemNames, ref nCount_Source);
            // Without a header line the first record is data, so its values are replaced by
            // generated names. A count of 3 gives 項目001, 項目002 and 項目003.
            if (bRet && eColumnRecordExists == EColumnRecordExists.NOT_EXISTS)
            {
                listItemNames.Clear();
                for (int nIdx = 1; nIdx <= nCount_Source; nIdx++)
                {
                    listItemNames.Add(string.Format("項目{0:D3}", nIdx));
                }
            }

            return bRet;
        }
        //--------------
        // パラメタファイル作成
        //--------------
        public override bool CreateParamFile(string strPathParam, int nDataCount)
        {
            bool bRet = true;
            string strTmp = "";

            // Builds the INI parameters for the merge run. ReadParamFile reads the same sections
            // and keys back.
            var iniFile = new CIniFile(strPathParam);
            iniFile.WriteValue("COMMON", "JOB_ID", (float)(JobID));
            // A saved job with an ID above 0 gets its name, prefixed with the parent process type
            // in 【】 unless the parent is SvrMngr or Invalid. A job with ID 0 gets
            // STR_JOB_NEMAE_NOT_INSERT instead.
            if (JobID > 0)
            {
                if (ParentProcessType == EParentProcessType.SvrMngr || ParentProcessType == EParentProcessType.Invalid)
                {
                    iniFile.WriteValue("COMMON", "NAME", Name);
                }
                else
                {
                    iniFile.WriteValue("COMMON", "NAME", string.Format("【{0}】{1}", ParentProcessType.ToString(), Name));
                }
            }
            else
            {
                iniFile.WriteValue("COMMON", "NAME", STR_JOB_NEMAE_NOT_INSERT);
            }
            iniFile.WriteValue("COMMON", "JOB_EXECUTE_ID", JobExecuteID);
            // TYPE_MERGE is the value ReadParamFile requires before it accepts the parameters.
            iniFile.WriteValue("COMMON", "TYPE", (int)CSummaryInfo.FileProcType.TYPE_MERGE);
            iniFile.WriteValue("COMMON", "SOURCE", PathSource_Absolute);       //2014.01.23 update
            // Header flags are written as 1 for EXISTS and 0 otherwise. ReadParamFile treats any
            // nonzero value as EXISTS.
            iniFile.WriteValue("COMMON", "ITEM", m_eColumnExists_PathSource == EColumnRecordExists.EXISTS ? 1 : 0);
            iniFile.WriteValue("COMMON", "TARGETCOUNT", nDataCount);
            iniFile.WriteValue("COMMON", "ACCOUNT_DATANATURE", AccountDataNature);
            iniFile.WriteValue("COMMON", "ACCOUNT_WINDOWS", AccountWindows);
            iniFile.WriteValue("JOIN_APPEND", "OUTPUT", PathExport_Absolute);    //2014.01.23 update

            // 呼出元
            if (EParentProcessType.Task == ParentProcessType)
            {
                // CALLER is TASK for runs started from a task and MAINTE for every other parent
                // type.
                strTmp = ((int)EParentKind.TASK).ToString();
            }
            else
            {
                strTmp = ((int)EParentKind.MAINTE).ToString();
            }
            iniFile.WriteValue("COMMON", "CALLER", strTmp);

            // 処理方法
            switch (m_eAppendKind)
            {
                // Each kind writes its OPERATION code and then only the sections it needs. The
                // codes are the same strings ReadParamFile switches on.
                case EAppendKind.APPEND:
                    iniFile.WriteValue("JOIN_APPEND", "OPERATION", "APPEND");

                    CreateParamFile_Append(iniFile);

                    break;
                case EAppendKind.JOIN:
                    iniFile.WriteValue("JOIN_APPEND", "OPERATION", "JOIN");

                    CreateParamFile_Master(iniFile);
                    CreateParamFile_Relation(iniFile);

                    break;
                case EAppendKind.PLUS_APPEND:
                    iniFile.WriteValue("JOIN_APPEND", "OPERATION", "+APPEND");

                    CreateParamFile_Append(iniFile);
                    CreateParamFile_Master(iniFile);
                    CreateParamFile_Relation(iniFile);

                    break;
                case EAppendKind.APPEND_PLUS:
                    iniFile.WriteValue("JOIN_APPEND", "OPERATION", "APPEND+");

                    CreateParamFile_Append(iniFile);
                    CreateParamFile_Master(iniFile);
                    CreateParamFile_Relation(iniFile);

                    break;
                case EAppendKind.JOIN_PLUS:
                    iniFile.WriteValue("JOIN_APPEND", "OPERATION", "JOIN+");

                    CreateParamFile_Append(iniFile);
                    CreateParamFile_Master(iniFile);
                    CreateParamFile_Relation(iniFile);

                    break;
                default:
                    // An unknown kind fails after the common keys are already in the INI.
                    return false;
            }
            return bRet;
        }

        private bool CreateParamFile_Append(CIniFile IniFile)
        {
            bool bRet = true;
            IniFile.WriteValue("JOIN_APPEND", "APPEND", PathAppend_Absolute);
            // TOPDATA takes the stored start record as it is.
            IniFile.WriteValue("JOIN_APPEND", "TOPDATA", m_nStartDataRecord_Append );

            return bRet;
        }

        private bool CreateParamFile_Master(CIniFile IniFile)
        {
            bool bRet = true;
            IniFile.WriteValue("JOIN_APPEND", "MASTER", PathMaster_Absolute);
            // MF_ITEM uses the same 1 or 0 encoding as ITEM.
            IniFile.WriteValue("JOIN_APPEND", "MF_ITEM", m_eColumnExists_PathMaster == EColumnRecordExists.EXISTS ? 1 : 0);

            return bRet;
        }

        private bool CreateParamFile_Relation(CIniFile IniFile)
        {
            bool bRet = true;
            string strTmp = "";

            //--------------------
            // 処理方法
            //--------------------
            switch (m_eMatchingKind)
            {
                case EMatchingKind.EQUAL:
                    strTmp = "EQUAL";
                    break;
                case EMatchingKind.LEFT:
                    strTmp = "LEFT";
                    break;
                case EMatchingKind.NOTEQ:
                    strTmp = "NOTEQ";
                    break;
                default:
                    return false;
            }
            // Any other matching kind returns false before MATCHING is written.
            IniFile.WriteValue("JOIN_APPEND", "MATCHING", strTmp);
            //--------------------
            // 並び替え
            //--------------------
            switch (m_eExportOrder)
            {
                case EExportOrder.SOURCE:
                    strTmp = "1";
                    break;
                case EExportOrder.MASTER:
                    strTmp = "2";
                    break;
                case EExportOrder.MATCHING:
                    strTmp = "0";
                    break;
                default:
                    return false;
            }
            IniFile.WriteValue("JOIN_APPEND", "ORDER", strTmp);
            //--------------------
            // 関連付け
            //--------------------
            strTmp = string.Format("{0}-{1}", (m_nRelationalIndex_PathSource + 1), (m_nRelationalIndex_PathMaster + 1));
            // KEYITEM holds the two key columns one-based, as source-master. Indexes 0 and 2 give
            // "1-3", and an unset -1 gives 0.
            IniFile.WriteValue("JOIN_APPEND", "KEYITEM", strTmp);
            //--------------------
            // 出力項目パラメータ文字列
            //--------------------
            m_strExportColumns = ExportColumnPropertyString;
            // ITEMLIST keeps the zero-based, minus-marked form from ExportColumnPropertyString,
            // unlike the one-based KEYITEM. Reading the property also refreshes m_strExportColumns
            // here.
            IniFile.WriteValue("JOIN_APPEND", "ITEMLIST", m_strExportColumns);

            return bRet;
        }

        //-------------------
        // UI実行するための値チェック
        //-------------------
        public CJobInfo.EErrCode_Execute CheckValuesForExecute()
        {
            //-------------------
            // 基ファイルが存在するか
            //-------------------
            //2014.06.25 updated
            if (!File.Exists(PathSource_Absolute))
            {
                // The checks run in a fixed order and the first failure is returned: base file,
                // output folder, then the files the kind needs.
                return EErrCode_Execute.NOT_FOUND_SOURCE;
            }
                 
            //-------------------
            // 出力ディレクトリが存在するか
            //-------------------
            //2014.06.25 updated
            var exportDir = Path.GetDirectoryName(PathExport_Absolute);
            // Only the folder of the output path must exist. The output file itself may be
            // missing.
            if (!Directory.Exists(exportDir))
            { 
                return EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
            }

            //-------------------
            // 連結用ファイルが存在するか
            //-------------------            
            //2014.06.25 updated
            switch (m_eAppendKind)
            {
                case EAppendKind.APPEND:
                    // A path that IsLastYenMark marks as ending like a folder must exist as a
                    // directory, and any other path must exist as a file.
                    if (!CCommonFile.IsLastYenMark(PathAppend_Absolute))    // ファイルだった場合
                    {
                        if (!File.Exists(PathAppend_Absolute))
                        {
                            return EErrCode_Execute.NOT_FOUND_APPEND;
                        }
                    }
                    else     // ディレクトリだった場合
                    {
                        if (!Directory.Exists(PathAppend_Absolute))
                        {
                            return EErrCode_Execute.NOT_FOUND_APPEND;
                        }
                    }
                    break;
                case EAppendKind.JOIN:
                    //-------------------
                    // マスターファイルが存在するか
                    //-------------------
                    //2014.06.25 updated
                    if (!File.Exists(PathMaster_Absolute))
                    {
                        return EErrCode_Execute.NOT_FOUND_MASTER;
                    }
                    break;
                case EAppendKind.PLUS_APPEND:
                case EAppendKind.APPEND_PLUS:
                case EAppendKind.JOIN_PLUS:
                    // The combined kinds need an existing append target, checked the same way as
                    // for APPEND, and also an existing master file.
                    if (!CCommonFile.IsLastYenMark(PathAppend_Absolute))   // ファイルだった場合
                    {
                        if (!File.Exists(PathAppend_Absolute))
                        {
                            return EErrCode_Execute.NOT_FOUND_APPEND;
                        }
                    }
                    else     // ディレクトリだった場合
                    {
                        if (!Directory.Exists(PathAppend_Absolute))
                        {
                            return EErrCode_Execute.NOT_FOUND_APPEND;
                        }
                    }
                    if (!File.Exists(PathMaster_Absolute))
                    {
                        return EErrCode_Execute.NOT_FOUND_MASTER;
                    }
                    break;
            }

            // Kinds outside the switch pass once the base file and output folder checks succeed.
            return EErrCode_Execute.SUCCESS;
        }
        //--------------
        // パラメタファイル読み込み
        //--------------
        public bool ReadParamFile(string strPathParam)
        {
            string strTmp = "";
            CSummaryInfo.FileProcType type = CSummaryInfo.FileProcType.TYPE_MERGE;

            var iniFile = new CIniFile(strPathParam);

            // JobID and Name are assigned before the TYPE check, so they change even when the
            // parameters are then rejected.
            JobID = CCommon.ConvertString2ulong(iniFile.GetString("COMMON", "JOB_ID", ""), 0);
            Name = iniFile.GetString("COMMON", "NAME", "");
            // A missing TYPE falls back to TYPE_SUMMARIZE_EXEC, which fails the check below.
            strTmp = iniFile.GetString("COMMON", "TYPE", CSummaryInfo.FileProcType.TYPE_SUMMARIZE_EXEC.ToString());
            type = (CSummaryInfo.FileProcType)CCommon.ConvertString2Enum(strTmp, CSummaryInfo.FileProcType.TYPE_SUMMARIZE_EXEC);
            if (CSummaryInfo.FileProcType.TYPE_MERGE != type)       // 検索結果から呼ばれなかった場合はスルー。
            {
                return false;
            }
            // These are the absolute paths CreateParamFile wrote, stored into the same fields that
            // normally hold the entered paths.
            m_strPathSource = iniFile.GetString("COMMON", "SOURCE", "");
            m_eColumnExists_PathSource = iniFile.GetInt32("COMMON", "ITEM", 1) != 0 ? EColumnRecordExists.EXISTS : EColumnRecordExists.NOT_EXISTS;
            m_strPathExport = iniFile.GetString("JOIN_APPEND", "OUTPUT", ""); 
            m_nStartDataRecord_Append = iniFile.GetInt32("JOIN_APPEND", "TOPDATA", DEF_START_RECORD);
            m_eColumnExists_PathMaster = iniFile.GetInt32("JOIN_APPEND", "MF_ITEM", 1) != 0 ? EColumnRecordExists.EXISTS : EColumnRecordExists.NOT_EXISTS;
            m_eMatchingKind = (EMatchingKind)CCommon.ConvertString2Enum(iniFile.GetString("JOIN_APPEND", "MATCHING", "EQUAL"), EMatchingKind.EQUAL);
            // ORDER is written as the order codes 0 (key order), 1 (base file) and 2 (master file).
            strTmp = iniFile.GetString("JOIN_APPEND", "ORDER", "0");
            m_eExportOrder = strTmp == "1" ? EExportOrder.SOURCE : (strTmp == "2" ? EExportOrder.MASTER : EExportOrder.MATCHING);
            // KEYITEM is split on the minus sign and each part made zero-based. "1-3" gives 0 and
            // 2, the default "0-0" gives -1 and -1, and a value without a minus such as "4" sets
            // both to 3.
            string[] keyItem = iniFile.GetString("JOIN_APPEND", "KEYITEM", "0-0").Split('-');
            m_nRelationalIndex_PathSource = CCommon.ConvertString2int(keyItem[0], 0) - 1;
            m_nRelationalIndex_PathMaster = CCommon.ConvertString2int(keyItem[keyItem.Length - 1], 0) - 1;
            // An empty ITEMLIST (plain APPEND writes none) keeps the export columns as they are.
            strTmp = iniFile.GetString("JOIN_APPEND", "ITEMLIST", "");
            if (strTmp != "") ExportColumnPropertyString = strTmp;
            strTmp = iniFile.GetString("JOIN_APPEND", "OPERATION", "");
            // An unknown OPERATION leaves the kind unchanged.
            switch (strTmp)
            {
                // Each operation code reads only the paths its kind uses, and the other paths keep
                // their current values.
                case "APPEND":
                    m_eAppendKind = EAppendKind.APPEND;
                    m_strPathAppend = iniFile.GetString("JOIN_APPEND", "APPEND", "");
                    break;
                case "JOIN":
                    m_eAppendKind = EAppendKind.JOIN;
                    m_strPathMaster = iniFile.GetString("JOIN_APPEND", "MASTER", "");
                    break;
                case "+APPEND":
                    m_eAppendKind = EAppendKind.PLUS_APPEND;
                    m_strPathAppend = iniFile.GetString("JOIN_APPEND", "APPEND", "");
                    m_strPathMaster = iniFile.GetString("JOIN_APPEND", "MASTER", "");
                    break;
                case "APPEND+":
                    m_eAppendKind = EAppendKind.APPEND_PLUS;
                    m_strPathAppend = iniFile.GetString("JOIN_APPEND", "APPEND", "");
                    m_strPathMaster = iniFile.GetString("JOIN_APPEND", "MASTER", "");
                    break;
                case "JOIN+":
                    m_eAppendKind = EAppendKind.JOIN_PLUS;
                    m_strPathAppend = iniFile.GetString("JOIN_APPEND", "APPEND", "");
                    m_strPathMaster = iniFile.GetString("JOIN_APPEND", "MASTER", "");
                    break;
                default:
                    break;
            }
            // Returns true for any TYPE_MERGE parameters, including ones with an unknown
            // operation.
            return true;
        }

        //--------------------
        // ジョブ情報の表示用文字列取得
        //--------------------
        public override string GetJobInfoString()
        {
            // Adds a block of ■ headings after the base text, showing the kind's display name and
            // the resolved absolute paths. The combined kinds list the master file before the
            // append file, and an unknown kind adds nothing.
            string strJobInfo = base.GetJobInfoString();

            switch (m_eAppendKind)
            {
                case EAppendKind.APPEND:
                    strJobInfo += string.Format("\r\n■処理方法\r\n{0}\r\n■基ファイル\r\n{1}\r\n■連結用ファイル\r\n{2}\r\n■出力ファイル\r\n{3}\r\n"
                        , CCommon.GetEnumMessage(m_eAppendKind, typeof(EAppendKind)), PathSource_Absolute, PathAppend_Absolute, PathExport_Absolute);
                    break;
                case EAppendKind.JOIN:
                    strJobInfo += string.Format("\r\n■処理方法\r\n{0}\r\n■基ファイル\r\n{1}\r\n■マスターファイル\r\n{2}\r\n■出力ファイル\r\n{3}\r\n"
                        , CCommon.GetEnumMessage(m_eAppendKind, typeof(EAppendKind)), PathSource_Absolute, PathMaster_Absolute, PathExport_Absolute);
                    break;
                case EAppendKind.PLUS_APPEND:
                case EAppendKind.APPEND_PLUS:
                case EAppendKind.JOIN_PLUS:
                    strJobInfo += string.Format("\r\n■処理方法\r\n{0}\r\n■基ファイル\r\n{1}\r\n■マスターファイル\r\n{2}\r\n■連結用ファイル\r\n{3}\r\n■出力ファイル\r\n{4}\r\n"
                        , CCommon.GetEnumMessage(m_eAppendKind, typeof(EAppendKind)), PathSource_Absolute, PathMaster_Absolute, PathAppend_Absolute, PathExport_Absolute);
                    break;
                default:
                    break;
            }
            return strJobInfo;
        }
    }
}
