/*
 * Holds the settings of one data-cleansing job: the source CSV, the CLE processing-condition file,
 * the output file, the source file's format and the position and size of the settings form. It
 * moves these settings between four places. LoadElement_Item and SaveElement_Item read and write
 * the job-list XML. CreateParamFile writes an execution parameter file and ReadParamFile reads it
 * back along the same DNApp/DneJobMngr/JobList/Item_Cleansing path. GetDataCleaningInfoInstance
 * fills a CDataCleaningInfo argument object, and GetJobInfoString builds a readable summary.
 * Stored paths are passed with a SystemInfo folder to CCommonFile.MakeAbsolutePath by the
 * *_Absolute properties, and those resolved paths feed the parameter file, the argument object and
 * the pre-run existence checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Principal;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;



namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ加工クラス
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    [DefaultProperty("Name")]
    public class CCleansingInfo : CJobInfo
    {
        #region 列挙型
        /// <summary>
        /// キャッシュテーブルを利用するかどうか
        /// EUseCashTable列挙型を定義。
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EUseCashTable
        {
            /// <summary>
            /// Display text comes from EnumDisplayName through EnumDisplayNameConverter, while code
            /// compares against the member names.
            /// </summary>
            [EnumDisplayName("使用しない")]
            NO,

            /// <summary>
            /// The only member for which IsUseCashTable reports true.
            /// </summary>
            [EnumDisplayName("使用する")]
            YES,
        }
        #endregion
        #region "定数"

        //// エラー文字列格納バッファ最大数
        private const Int32 MAX_LEN_ERROR_MESSAGE = 1024;

        // ジョブ情報ファイルで使用する
        public const string XML_ELE_ROOT_CLEANSING      = "Root_Cleansing";
        public const string XML_ELE_FOLDER_CLEANSING    = "Folder_Cleansing";
        /// <summary>
        /// Element name for a cleansing job item; the constructor assigns it to Element, and
        /// CreateParamFile uses it as the job node under JobList, which XPATH_FORMAT_Item_Cleansing
        /// then selects.
        /// </summary>
        public const string XML_ELE_ITEM_CLEANSING      = "Item_Cleansing";

        // CLEファイルパス
        public const string XML_ATR_PATH_CLE             = "pathCle";

        // 区切り文字
        public const string XML_ATR_SeparatorCode        = "separatorCode";

        // 文字コード
        public const string XML_ATR_EncodeType           = "encodeType";

        // 改行コード
        public const string XML_ATR_NewLineCode          = "newLineCode";

        // 項目行種類
        public const string XML_ATR_ItemHeaderType       = "itemHeaderType";

        // 項目名称の行位置
        public const string XML_ATR_ItemHeaderRowNo      = "itemHeaderRowNo";

        // キャッシュテーブルを利用するか？
        public const string XML_ATR_UseCashTable         = "useCashTable";

        // 設定フォームの表示位置および大きさの保存（2015/09/30）


        // 設定フォームの表示位置
        public const string XML_ATR_LOCATION_X_SettingForm = "locationX_SettingForm";
        /// <summary>
        /// Attribute names for the settings form position; LoadElement_Item parses them with 0 as
        /// the fallback and SaveElement_Item writes them, while the parameter file carries neither.
        /// </summary>
        public const string XML_ATR_LOCATION_Y_SettingForm = "locationY_SettingForm";


        // 設定フォームの大きさ
        public const string XML_ATR_WIDTH_SettingForm = "width_SettingForm";
        /// <summary>
        /// Width and height are handled the same way, so a missing size loads as 0 by 0.
        /// </summary>
        public const string XML_ATR_HEIGHT_SettingForm = "height_SettingForm";



        // ジョブ情報ファイルで使用する XPath
        public const string XPATH_FORMAT_Item_Cleansing =
            "DNApp/DneJobMngr/JobList/Item_Cleansing";

        #endregion

        #region "変数"
        // JOB実行情報 データ加工パス

        // 基ファイル
        private string              m_strPathSource;

        // CLEファイルパス
        private string              m_strPathCle;

        // 出力ファイルパス
        private string              m_strPathExport;

        // キャッシュテーブル利用
        private EUseCashTable       m_eUseCashTable;

        // 出力情報設定フォームの大きさ（2015/09/30）
        private Size m_Size_SettingForm;


        // 出力情報設定フォームの位置
        private Point m_Location_SettingForm;




        /// <summary>
        /// 基ファイル
        /// </summary>
        [CPropertyDisplayName("基ファイル"),
        CPropertyOrder(1),
        Editor(typeof(CFileNameEditorCsvTxtSource), typeof(System.Drawing.Design.UITypeEditor)),
        DefaultValue("")]
        public string PathSource
        {
            // The value returned by CCommonFile.CheckExtension with ".csv" is written back into
            // m_strPathSource, so a get changes the stored value. PathSource_Absolute reads the
            // field directly and sees that normalized form only if this getter has run since the
            // last assignment.
            get
            {
                // ファイルの拡張子を確認し、無い場合は付ける
                m_strPathSource     = CCommonFile.CheckExtension(m_strPathSource, ".csv");

                return m_strPathSource;
            }
            // Stores the value as given; normalization waits for the next get, and ReadParamFile
            // skips this setter by assigning the field directly.
            set { m_strPathSource = value; }
        }

        /// <summary>
        /// 基ファイル絶対指定時のファイル名文字列取得
        /// </summary>
        [Browsable(false)]
        public string PathSource_Absolute
        {
            // Resolves the raw field, not the PathSource getter, against SystemInfo.FolderData;
            // CreateParamFile, CheckValuesForExecute, GetCSVItemNameOfDataCleaning and
            // GetDataCleaningInfoInstance all use this result.
            get
            {
                // 基ファイルパスを取得
                return CCommonFile.MakeAbsolutePath(m_strPathSource, SystemInfo.FolderData);
            }
        }

        /// <summary>
        /// CLEファイルパス
        /// </summary>
        [CPropertyDisplayName("加工条件ファイル"),
        CPropertyOrder(2),
        Editor(typeof(CFileNameEditorCLE), typeof(System.Drawing.Design.UITypeEditor)),
        DefaultValue("")]
        public string PathCle
        {
            // Same write-back as PathSource, here with ".cle", so reading this property also
            // updates m_strPathCle.
            get
            {
                // ファイルの拡張子を確認し、無い場合は付ける
                m_strPathCle        = CCommonFile.CheckExtension(m_strPathCle, ".cle");

                return m_strPathCle;
            }
            set { m_strPathCle = value; }
        }

        /// <summary>
        /// CLEファイルパス絶対指定時のファイル名文字列取得
        /// </summary>
        [Browsable(false)]
        public string PathCle_Absolute
        {
            // Resolved against SystemInfo.FolderCLE rather than the data folder, so a relative CLE
            // name refers to the CLE storage folder, which GetDataCleaningInfoInstance also passes
            // separately as SpecFolderPath.
            get
            {
                // CLEファイルのパスを取得
                return CCommonFile.MakeAbsolutePath(m_strPathCle, SystemInfo.FolderCLE);
            }
        }



        /// <summary>
        /// 出力ファイル
        /// </summary>
        [CPropertyDisplayName("出力ファイル"),
        CPropertyOrder(3),
        Editor(typeof(CFileNameEditorCsvExport), typeof(System.Drawing.Design.UITypeEditor)),
        DefaultValue("")]
        public string PathExport
        {
            // Same write-back with ".csv"; SaveElement_Item reads through this getter, so the
            // saved value is the normalized one.
            get
            {
                // ファイルの拡張子を確認し、無い場合は付ける
                m_strPathExport = CCommonFile.CheckExtension(m_strPathExport, ".csv");

                return m_strPathExport;
            }
            set { m_strPathExport = value; }
        }

        /// <summary>
        /// 出力ファイル絶対指定時のファイル名文字列取得
        /// </summary>
        [Browsable(false)]
        public string PathExport_Absolute
        {
            // Uses the same data folder as the source path, so relative source and output names
            // resolve into one folder.
            get
            {
                // 出力ファイルパスを取得
                return CCommonFile.MakeAbsolutePath(m_strPathExport, SystemInfo.FolderData);
            }
        }



        /// <summary>
        /// 基ファイル情報
        /// </summary>
        private CCleansingBaseFileInfo m_cCleansingBaseFileInfo = new CCleansingBaseFileInfo();



        /// <summary>
        /// 基ファイル情報
        /// </summary>
        [CPropertyDisplayName("基ファイル情報設定"),
        CPropertyOrder(4)]
        public CCleansingBaseFileInfo CleansingBaseFileInfo
        {
            // Format settings of the source file; DeepCopy gives each clone its own instance so
            // clones do not share it.
            get { return m_cCleansingBaseFileInfo; }
            // Assigning swaps the reference; LoadElement_Item and ReadParamFile then write into
            // whichever instance is set, through m_cCleansingBaseFileInfo.
            set { m_cCleansingBaseFileInfo = value; }
        }

        /// <summary>
        /// キャッシュテーブルを利用するか取得
        /// </summary>
        [Browsable(false)]
        public bool IsUseCashTable
        {
            get
            {
                // Only YES yields true; NO, which the constructor sets, and any other numeric
                // value of the enum yield false.
                if( m_eUseCashTable != EUseCashTable.YES )
                {
                    return false;
                }
                return true;
            }
        }



        /// <summary>
        /// データ編集ウィンドウの位置（2015/09/30）
        /// </summary>
        [Browsable(false)]
        public Point Location_SettingForm
        {
            // Point (0,0) results when the job-list attributes are missing; the value is passed on
            // to CDataCleaningInfo.
            get { return m_Location_SettingForm; }
            set { m_Location_SettingForm = value; }
        }


        /// <summary>
        /// データ編集ウィンドウの大きさ（2015/09/30）
        /// </summary>
        [Browsable(false)]
        public Size Size_SettingForm
        {
            get { return m_Size_SettingForm; }
            set { m_Size_SettingForm = value; }
        }


        /// <summary>
        /// 出力ファイルのバックアップ設定表示
        /// </summary>
        [CPropertyDisplayName("出力ファイルのバックアップ"),
        CPropertyOrder(5),
        Editor(typeof(CFileBackupSettingInfoEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string FileBackupSettingInfoDisplay
        {
            get
            {
                // Shows the text for FileBackupSettingInfo.IsFileBackupExecute, looked up by
                // CCommon.GetEnumMessage with the EIsFileBackupExecute enum type; there is no
                // setter, so changes are made through CFileBackupSettingInfoEditor.
                return CCommon.GetEnumMessage(
                    FileBackupSettingInfo.IsFileBackupExecute,
                    typeof(CFileBackupSettingInfo.EIsFileBackupExecute)
                );
            }
        }


        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cSystemInfo">システム情報クラス</param>
        public CCleansingInfo(CSystemInfo cSystemInfo)
        {
            // The supplied system info provides the data, CLE and temp folders that the *_Absolute
            // properties and GetDataCleaningInfoInstance read.
            SystemInfo = cSystemInfo;

            // Element, ElementType and FuncKind identify this object to the base CJobInfo as a
            // cleansing item.
            Element = XML_ELE_ITEM_CLEANSING;
            ElementType = EElementType.ITEM;
            FuncKind = EFuncKind.CLEANSING;
            // FuncName is fixed display text for this job kind; unlike CEtlInfo, no default Name
            // is assigned here.
            FuncName = "データ加工設定";

            // Paths start as empty strings, not null, so the getters and *_Absolute properties
            // receive a string even for a new job; the cache table starts off.
            m_strPathSource = "";
            m_strPathCle = "";
            m_strPathExport = "";
            m_eUseCashTable = EUseCashTable.NO;
        }



        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <remarks>
        /// MemberwiseClone() の後ろで、基ファイル情報をディープコピーしています。
        /// </remarks>
        /// <returns>ディープコピーされたインスタンス</returns>
        public override object DeepCopy()
        {
            // 文字列などの参照型データメンバのもコピーする処理を書く
            CCleansingInfo _DeepCopy = (CCleansingInfo)this.MemberwiseClone();

            // After MemberwiseClone the clone shares the base-file-info reference with this
            // instance; strings need no copying because they are immutable, and Point and Size are
            // value types.
            if ( _DeepCopy != null )
            {
                _DeepCopy.CleansingBaseFileInfo = new CCleansingBaseFileInfo();
                // This assignment gives the copy its own base-file settings, so edits made through
                // the copy leave the original's untouched.
                _DeepCopy.CleansingBaseFileInfo = (CCleansingBaseFileInfo)this.CleansingBaseFileInfo.DeepCopy();
            }

            return _DeepCopy;
        }


        #region "関数"

        /// <summary>
        /// ジョブを作成する
        /// </summary>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public override bool CreateJob()
        {
            // ジョブ作成
            bool bRet = base.CreateJob();
            // The tree state and timestamps are set only when the base class succeeded; on failure
            // its result is passed on unchanged.
            if( bRet == true )
            {
                // ジョブ構成値設定
                Expand = false;
                DateCreate = DateTime.Now;
                // Copying DateCreate instead of calling DateTime.Now again makes creation and
                // update time identical for a new job.
                DateUpdate = DateCreate;
            }

            return bRet;
        }

        /// <summary>
        /// ジョブを更新する
        /// </summary>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public override bool UpdateJob()
        {
            // ジョブ更新
            bool bRet = base.UpdateJob();

            // Nothing cleansing-specific happens on update; the base result is returned as is.
            return bRet;
        }

        /// <summary>
        /// データ加工要素を読み込む
        /// </summary>
        /// <param name="xmlNode">読込XMLノード</param>
        /// <param name="treeNode">ツリーノード</param>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            // Attributes are read only after the base class has loaded its part; if it fails, no
            // settings change and false is returned. XmlElement.GetAttribute returns an empty
            // string for a missing attribute, so absent paths load as empty, and each cast
            // requires xmlNode to be an element.
            bool bRet = base.LoadElement_Item(xmlNode, treeNode);
            if (bRet == true)
            {
                // データ加工情報設定
                PathSource = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_SOURCE);
                PathCle = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_CLE);
                PathExport = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_EXPORT);

                // 基ファイル情報
                m_cCleansingBaseFileInfo.SeparatorCode
                    = (SCFileDifine.ESeparatorCode)CCommon.ConvertString2Enum(
                        ((XmlElement)xmlNode).GetAttribute(XML_ATR_SeparatorCode),
                        SCFileDifine.ESeparatorCode.COMMA);

                // Like the separator above, each format value goes through
                // CCommon.ConvertString2Enum with its own default: COMMA, SHIFT_JIS, CRLF and
                // NONE.
                m_cCleansingBaseFileInfo.EncodeType
                    = (SCFileDifine.EEncodeType)CCommon.ConvertString2Enum(
                        ((XmlElement)xmlNode).GetAttribute(XML_ATR_EncodeType),
                        SCFileDifine.EEncodeType.SHIFT_JIS);

                m_cCleansingBaseFileInfo.NewLineCode
                    = (SCFileDifine.ENewLineCode)CCommon.ConvertString2Enum(
                        ((XmlElement)xmlNode).GetAttribute(XML_ATR_NewLineCode),
                        SCFileDifine.ENewLineCode.CRLF);

                m_cCleansingBaseFileInfo.ItemHeaderType
                    = (SCDefine.EItemHeaderType)CCommon.ConvertString2Enum(
                        ((XmlElement)xmlNode).GetAttribute(XML_ATR_ItemHeaderType),
                        SCDefine.EItemHeaderType.NONE);

                // The header row number defaults to 1, matching the 1-based row counter in
                // GetCSVItemNameOfDataCleaning, where row 1 is the first line of the file.
                m_cCleansingBaseFileInfo.ItemHeaderRowNo
                    = CCommon.ConvertString2uint(
                        ((XmlElement)xmlNode).GetAttribute(XML_ATR_ItemHeaderRowNo),
                        1);


                // 出力情報設定フォームの表示位置（2015/09/30）
                m_Location_SettingForm   
                    = new Point(

                        CCommon.ConvertString2int(
                            ((XmlElement)xmlNode).GetAttribute(XML_ATR_LOCATION_X_SettingForm), 
                            0
                        ),
                    
                        CCommon.ConvertString2int(
                            ((XmlElement)xmlNode).GetAttribute(XML_ATR_LOCATION_Y_SettingForm), 
                            0
                        )
                    );



                // 出力情報設定フォームの大きさ（2015/09/30）
                m_Size_SettingForm 
                    = new Size(

                        CCommon.ConvertString2int(
                             ((XmlElement)xmlNode).GetAttribute(XML_ATR_WIDTH_SettingForm), 
                            0
                        ),
                    
                        CCommon.ConvertString2int(
                            ((XmlElement)xmlNode).GetAttribute(XML_ATR_HEIGHT_SettingForm),
                            0
                        )
                    );

                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// データ加工要素を保存する
        /// </summary>
        /// <param name="jobInfo">ジョブ情報クラス</param>
        /// <param name="treeNode">ツリーノード</param>
        /// <param name="xmlElement">保存XMLエレメント</param>
        /// <param name="xmlDoc">XMLドキュメント</param>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            // Values come from the jobInfo argument, not from this instance; the cast needs it to
            // be a CCleansingInfo and throws otherwise. Nothing is written when the base save
            // fails.
            bool bRet = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            if(bRet == true)
            {
                // データ加工情報設定
                CCleansingInfo stClnsInfo = (CCleansingInfo)jobInfo;

                // Paths go through the public getters, so they carry the extension normalization,
                // and they are saved as stored, possibly relative, not in absolute form.
                xmlElement.SetAttribute(XML_ATR_PATH_SOURCE, stClnsInfo.PathSource);
                xmlElement.SetAttribute(XML_ATR_PATH_CLE,    stClnsInfo.PathCle);
                xmlElement.SetAttribute(XML_ATR_PATH_EXPORT, stClnsInfo.PathExport);

                // 基ファイル
                xmlElement.SetAttribute(
                    XML_ATR_SeparatorCode,
                    stClnsInfo.CleansingBaseFileInfo.SeparatorCode.ToString());

                // Enum values are written by name through ToString, the form LoadElement_Item
                // converts back; the row number is written as a decimal number.
                xmlElement.SetAttribute(
                    XML_ATR_EncodeType, 
                    stClnsInfo.CleansingBaseFileInfo.EncodeType.ToString());

                xmlElement.SetAttribute(
                    XML_ATR_NewLineCode,
                    stClnsInfo.CleansingBaseFileInfo.NewLineCode.ToString());

                xmlElement.SetAttribute(
                    XML_ATR_ItemHeaderType, 
                    stClnsInfo.CleansingBaseFileInfo.ItemHeaderType.ToString());

                xmlElement.SetAttribute(
                    XML_ATR_ItemHeaderRowNo, 
                    stClnsInfo.CleansingBaseFileInfo.ItemHeaderRowNo.ToString());


                // 出力情報設定フォームの表示位置（2015/09/30）
                xmlElement.SetAttribute(
                    XML_ATR_LOCATION_X_SettingForm, 
                    stClnsInfo.Location_SettingForm.X.ToString());

                xmlElement.SetAttribute(
                    XML_ATR_LOCATION_Y_SettingForm, 
                    stClnsInfo.Location_SettingForm.Y.ToString());


                // 出力情報設定フォームの大きさ（2015/09/30）
                xmlElement.SetAttribute(
                    XML_ATR_WIDTH_SettingForm,
                    stClnsInfo.Size_SettingForm.Width.ToString());

                xmlElement.SetAttribute(
                    XML_ATR_HEIGHT_SettingForm,
                    stClnsInfo.Size_SettingForm.Height.ToString());



                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// データ加工実行パラメータファイルを作成する
        /// </summary>
        /// <param name="strPathParam">パラメータファイルパス</param>
        /// <param name="nDataCount">処理対象件数</param>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public override bool CreateParamFile(string strPathParam,int nDataCount)
        {
            bool bRet = false;

            try
            {
                // Builds a fresh document with the fixed nesting DNApp, DneJobMngr, JobList,
                // Item_Cleansing, the path ReadParamFile walks, and saves it to strPathParam.
                XmlDocument xmlDocument = new XmlDocument();

                // XML宣言の追加
                XmlDeclaration xd = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmlDocument.AppendChild(xd);

                // 改行を入れる
                XmlWhitespace cXmlNewLine = xmlDocument.CreateWhitespace(Environment.NewLine);
                // A whitespace node after the declaration puts the root element on its own line in
                // the saved file.
                xmlDocument.AppendChild(cXmlNewLine);

                // ルートエレメント
                const string STR_ROOT_ELEMNENT = "DNApp";
                XmlElement rootElement = xmlDocument.CreateElement(STR_ROOT_ELEMNENT);
                // The root and DneJobMngr elements carry fixed version attributes on every
                // parameter file written here.
                rootElement.SetAttribute("version", "4.0");
                xmlDocument.AppendChild(rootElement);

                // DneJobMngr
                const string STR_DNEJOB_MANAGER = "DneJobMngr";
                XmlElement xmlDBJobMNG = xmlDocument.CreateElement(STR_DNEJOB_MANAGER);
                xmlDBJobMNG.SetAttribute("version", "1.0");
                rootElement.AppendChild(xmlDBJobMNG);

                XmlElement xmlJobList = xmlDocument.CreateElement(XML_ELE_JOBLIST);
                xmlDBJobMNG.AppendChild(xmlJobList);

                XmlElement xmlItem = xmlDocument.CreateElement(XML_ELE_ITEM_CLEANSING);
                xmlItem.SetAttribute(XML_ATR_JOB_ID, this.JobID.ToString());
                // A JobID of 0 writes STR_JOB_NEMAE_NOT_INSERT. Otherwise Task and Invalid parents
                // write the plain name, and any other parent type prefixes it; for example, type X
                // and name Daily give 【X】Daily.
                if (this.JobID > 0)
                {
                    //メインスレッドからの通常実行ではParentProcessType=Invalid;で登録されている
                    if (ParentProcessType == EParentProcessType.Task || ParentProcessType == EParentProcessType.Invalid)
                        xmlItem.SetAttribute(XML_ATR_NAME, this.Name);
                    else
                        xmlItem.SetAttribute(XML_ATR_NAME, string.Format("【{0}】{1}", ParentProcessType.ToString(), this.Name));
                }
                else
                    xmlItem.SetAttribute(XML_ATR_NAME, STR_JOB_NEMAE_NOT_INSERT);
                // Execution ID and account names are copied as they stand; ReadParamFile reads
                // them back under the same attribute names.
                xmlItem.SetAttribute(XML_ATR_JOB_EXECUTE_ID, JobExecuteID);
                xmlItem.SetAttribute(XML_ATR_ACCOUNT_WINDOWS, AccountWindows);
                xmlItem.SetAttribute(XML_ATR_ACCOUNT_DATANATURE, AccountDataNature);

                // Unlike SaveElement_Item, the resolved absolute paths are written, together with
                // nDataCount and the parent type, which ReadParamFile restores.
                xmlItem.SetAttribute(XML_ATR_PATH_SOURCE, PathSource_Absolute);
                xmlItem.SetAttribute(XML_ATR_PATH_CLE, PathCle_Absolute);
                xmlItem.SetAttribute(XML_ATR_PATH_EXPORT, PathExport_Absolute);
                xmlItem.SetAttribute(XML_ATR_DATA_COUNT, nDataCount.ToString());

                xmlItem.SetAttribute(XML_ATR_PARENT_PROCESS_TYPE, ParentProcessType.ToString());

               // Attributes added after this append still reach the saved file, because the
               // element is attached by reference and Save runs last.
               xmlJobList.AppendChild(xmlItem);

                // 基ファイル
                xmlItem.SetAttribute(
                    XML_ATR_SeparatorCode,
                    CleansingBaseFileInfo.SeparatorCode.ToString());

                xmlItem.SetAttribute(
                    XML_ATR_EncodeType,
                    CleansingBaseFileInfo.EncodeType.ToString());

                xmlItem.SetAttribute(
                    XML_ATR_NewLineCode,
                    CleansingBaseFileInfo.NewLineCode.ToString());

                xmlItem.SetAttribute(
                    XML_ATR_ItemHeaderType,
                    CleansingBaseFileInfo.ItemHeaderType.ToString());

                xmlItem.SetAttribute(
                    XML_ATR_ItemHeaderRowNo,
                    CleansingBaseFileInfo.ItemHeaderRowNo.ToString());

                // 作成したXMLを保存
                xmlDocument.Save(strPathParam);
                bRet = true;
            }
            catch
            {
                // Any exception while building or saving the document yields false instead of
                // propagating.
                return false;
            }
            return bRet;
        }

        /// <summary>
        /// データ加工実行パラメータファイルを読み込む
        /// </summary>
        /// <param name="strPathParam">パラメータファイルパス</param>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public bool ReadParamFile(string strPathParam)
        {
            bool bRet = false;

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With XmlResolver set to null, the loader does not resolve external resources
                // such as DTDs referenced by the file.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(strPathParam);

                XmlNode xmlNode = xmlDocument.SelectSingleNode("DNApp");
                // Each level of the path is checked in turn; if any is missing, false is returned
                // before this object is changed.
                if (xmlNode != null)
                {
                    xmlNode = xmlDocument.SelectSingleNode("DNApp/DneJobMngr");
                    if (xmlNode != null)
                    {
                        xmlNode = xmlDocument.SelectSingleNode(XPATH_FORMAT_JOBLIST);
                        if (xmlNode != null)
                        {
                            // SelectSingleNode returns the first matching Item_Cleansing, so any
                            // further job items in the file are ignored.
                            xmlNode = xmlDocument.SelectSingleNode(XPATH_FORMAT_Item_Cleansing);
                            if (xmlNode != null)
                            {
                                // The job ID and data count fall back to 0, and the parent type
                                // falls back to Task, through the CCommon converters; missing
                                // strings become empty.
                                JobID = CCommon.ConvertString2ulong(((XmlElement)xmlNode).GetAttribute(XML_ATR_JOB_ID), 0);
                                Name = ((XmlElement)xmlNode).GetAttribute(XML_ATR_NAME);

                                JobExecuteID = ((XmlElement)xmlNode).GetAttribute(XML_ATR_JOB_EXECUTE_ID);
                                AccountWindows = ((XmlElement)xmlNode).GetAttribute(XML_ATR_ACCOUNT_WINDOWS);
                                AccountDataNature = ((XmlElement)xmlNode).GetAttribute(XML_ATR_ACCOUNT_DATANATURE);

                                // Fields are assigned directly, skipping the setters; the paths
                                // read here are the absolute ones CreateParamFile wrote.
                                m_strPathSource = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_SOURCE);
                                m_strPathCle = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_CLE);
                                m_strPathExport = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_EXPORT);
                                DataCount = CCommon.ConvertString2int(((XmlElement)xmlNode).GetAttribute(XML_ATR_DATA_COUNT), 0);
                                ParentProcessType = (EParentProcessType)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(XML_ATR_PARENT_PROCESS_TYPE), EParentProcessType.Task);

                                // 基ファイル情報
                                m_cCleansingBaseFileInfo.SeparatorCode
                                    = (SCFileDifine.ESeparatorCode)CCommon.ConvertString2Enum(
                                        ((XmlElement)xmlNode).GetAttribute(XML_ATR_SeparatorCode),
                                        SCFileDifine.ESeparatorCode.COMMA);

                                m_cCleansingBaseFileInfo.EncodeType
                                    = (SCFileDifine.EEncodeType)CCommon.ConvertString2Enum(
                                        ((XmlElement)xmlNode).GetAttribute(XML_ATR_EncodeType),
                                        SCFileDifine.EEncodeType.SHIFT_JIS);

                                m_cCleansingBaseFileInfo.NewLineCode
                                    = (SCFileDifine.ENewLineCode)CCommon.ConvertString2Enum(
                                        ((XmlElement)xmlNode).GetAttribute(XML_ATR_NewLineCode),
                                        SCFileDifine.ENewLineCode.CRLF);

                                m_cCleansingBaseFileInfo.ItemHeaderType
                                    = (SCDefine.EItemHeaderType)CCommon.ConvertString2Enum(
                                        ((XmlElement)xmlNode).GetAttribute(XML_ATR_ItemHeaderType),
                                        SCDefine.EItemHeaderType.NONE);
                                
                                m_cCleansingBaseFileInfo.ItemHeaderRowNo
                                    = CCommon.ConvertString2uint(
                                        ((XmlElement)xmlNode).GetAttribute(XML_ATR_ItemHeaderRowNo),
                                        1);
                                
                                // Base-file values use the same defaults as LoadElement_Item; this
                                // file holds no window position or size, so those keep their
                                // current values.
                                bRet = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Values assigned before an exception stay in place, although false is returned.
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// データ加工エラー情報取得
        /// </summary>
        /// <returns>エラー情報配列</returns>
        public static string[] GetErrorInfo()
        {
            // The buffer starts with MAX_LEN_ERROR_MESSAGE characters of capacity and is filled by
            // CImportHelper.cdGetErrorMessage.
            StringBuilder sbMessage = new StringBuilder(MAX_LEN_ERROR_MESSAGE);
            Int32 nErrCode = 0;
            string strErrMessage;
            System.Collections.ArrayList listEM = new System.Collections.ArrayList();

            try
            {
                // データ加工情報取得
                nErrCode = CImportHelper.cdGetErrorMessage(sbMessage);
                // A return of 0 means the text was obtained, and only then is the stored message
                // deleted, after it has been copied out. Any other code is embedded in a fallback
                // message just before its closing full stop.
                if(nErrCode == 0)
                {
                    strErrMessage = sbMessage.ToString();
                    CImportHelper.cdDeleteErrorMessage();
                }
                else
                {
                    strErrMessage = string.Format("データ加工処理でエラーが発生しましたが、エラーメッセージの取得に失敗しました{0}。", nErrCode);
                }
                listEM.Add(strErrMessage);
            }
            catch (Exception ex)
            {
                // Exceptions from the helper calls become a message with ex.Message after a blank
                // line, so callers receive text rather than an exception.
                strErrMessage = string.Format("データ加工処理のエラーメッセージ取得で例外が発生しました。\r\n\r\n{0}", ex.Message);
                listEM.Add(strErrMessage);
            }
            // Every path adds exactly one message, so the returned array holds one element.
            return (string[])listEM.ToArray(typeof(string));
        }

        /// <summary>
        /// 実行する前の入力チェック
        /// </summary>
        /// <returns>エラーコード</returns>
        public CJobInfo.EErrCode_Execute CheckValuesForExecute()
        {
            // Checks run in a fixed order and the first failure wins: with both the source and the
            // CLE file missing, NOT_FOUND_SOURCE is returned.
            if (File.Exists(this.PathSource_Absolute) == false)
            {
                return EErrCode_Execute.NOT_FOUND_SOURCE;
            }

            if (File.Exists(this.PathCle_Absolute) == false)
            {
                return EErrCode_Execute.NOT_FOUND_CLE;
            }

            // Only the output directory has to exist, not the file. Path.GetDirectoryName returns
            // null for a root path and Directory.Exists(null) is false, so that case reports
            // NOT_FOUND_EXPORT_DIRECTORY.
            if (Directory.Exists(Path.GetDirectoryName(this.PathExport_Absolute)) == false)
            {
                return EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
            }

            return EErrCode_Execute.SUCCESS;
        }

        /// <summary>
        /// ジョブ情報を文字列で取得する。
        /// </summary>
        /// <returns>ジョブ情報文字列</returns>
        public override string GetJobInfoString()
        {
            string strRet = base.GetJobInfoString();
            // The appended sections list the resolved paths and the base-file settings; enum
            // values print by name because string.Format calls their ToString.
            strRet += string.Format("\r\n■基ファイル\r\n{0}\r\n■加工条件ファイル\r\n{1}\r\n■出力ファイル\r\n{2}\r\n■基ファイル情報設定\r\n　□区切り文字\r\n　{3}\r\n　□文字コード\r\n　{4}\r\n　□改行コード\r\n　{5}\r\n　□項目名称行の取り扱い\r\n　{6}\r\n　□項目名称行\r\n　{7}",
                                    PathSource_Absolute,
                                    PathCle_Absolute,
                                    PathExport_Absolute,
                                    CleansingBaseFileInfo.SeparatorCode,
                                    CleansingBaseFileInfo.EncodeType,
                                    CleansingBaseFileInfo.NewLineCode,
                                    CleansingBaseFileInfo.ItemHeaderType,
                                    CleansingBaseFileInfo.ItemHeaderRowNo);
            return strRet;
        }

        /// <summary>
        /// データ加工用基CSVファイルの項目名称を取得する
        /// </summary>
        /// <param name="cCleansingInfo">データ加工情報クラス</param>
        /// <param name="listItemName">CSVファイルの項目名称行の値リスト</param>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public static bool GetCSVItemNameOfDataCleaning(CCleansingInfo cCleansingInfo, out List<string> listItemName)
        {
            // listItemName stays null unless the header row is reached, so callers must check the
            // return value before using it.
            bool bRet = false;
            listItemName = null;

            CReadFileInfo cReadFileInfo = new CReadFileInfo();

            // 読込ファイルパス
            cReadFileInfo.FilePath = cCleansingInfo.PathSource_Absolute;

            // 読込ファイルフォーマット情報
            cReadFileInfo.EncodeType = cCleansingInfo.CleansingBaseFileInfo.EncodeType;
            cReadFileInfo.NewLineCode = cCleansingInfo.CleansingBaseFileInfo.NewLineCode;
            // The reader takes the separator as a character from SeparatorCodeChar, while encoding
            // and line break are passed as enums.
            cReadFileInfo.Separator = cCleansingInfo.CleansingBaseFileInfo.SeparatorCodeChar;

            // Rows are counted from 1 up to ItemHeaderRowNo; with 3, rows 1 and 2 are read and
            // discarded and row 3 is copied into a new list, separate from the one used for
            // reading. A value of 0, or one beyond the last row, reads the whole file and returns
            // false. The using block disposes the reader after the break as well.
            using (CCsvRead cCsvRead = new CCsvRead(cReadFileInfo))
            {
                // ファイルの読込行
                uint rowno = 1;

                // 最終行に達するまで、CSVファイルを行単位に読込
                while (cCsvRead.Peek)
                {
                    // 1行の値リスト
                    List<string> list = new List<string>();

                    // 1行データ取込
                    cCsvRead.GetCellData(ref list);

                    // 取得する項目名称行の場合
                    if (rowno == cCleansingInfo.CleansingBaseFileInfo.ItemHeaderRowNo)
                    {
                        // 項目名称行の値を取得
                        listItemName = new List<string>(list);

                        // 処理結果(true:成功, false:失敗)
                        bRet = true;

                        // 処理を抜ける
                        break;
                    }

                    // 次の行
                    rowno++;
                }
            }

            return bRet;
        }

        /// <summary>
        /// データ加工情報クラスをデータクリーニングDLLの引数用クラスに変換する
        /// </summary>
        /// <returns>引数用クラス</returns>
        public CDataCleaningInfo GetDataCleaningInfoInstance()
        {
            // Each call returns a new argument object; all file paths are absolute, and the CLE
            // and temp folders come from SystemInfo.
            CDataCleaningInfo cDataCleaningInfo = new CDataCleaningInfo();

            //============================================
            // 共通(全て必須)
            //============================================
            cDataCleaningInfo.JobName = Name;  // ジョブ名称

            //============================================
            // 必須
            //============================================
            // ファイル
            cDataCleaningInfo.SourceFilePath = this.PathSource_Absolute; // 基ファイルパス
            cDataCleaningInfo.SpecFilePath = this.PathCle_Absolute;  // 加工ファイルパス
            // SpecFolderPath is the CLE storage folder itself, separate from the resolved CLE file
            // path above it.
            cDataCleaningInfo.SpecFolderPath = this.SystemInfo.FolderCLE; // Cle格納フォルダパス
            cDataCleaningInfo.OutPutFilePath = this.PathExport_Absolute; // 加工後出力ファイルパス
            cDataCleaningInfo.TmpFolderPath = this.SystemInfo.FolderTemp;    // 作業フォルダパス

            // 初期値
            cDataCleaningInfo.SeparatorCode = this.CleansingBaseFileInfo.SeparatorCode; // 区切り文字
            // Format settings are copied one by one, so the argument object holds the values
            // current at this call.
            cDataCleaningInfo.EncodeType = this.CleansingBaseFileInfo.EncodeType; // 文字コード
            cDataCleaningInfo.NewLineCode = this.CleansingBaseFileInfo.NewLineCode; // 改行コード
            cDataCleaningInfo.ItemHeaderType = this.CleansingBaseFileInfo.ItemHeaderType; // 項目名称行の扱い
            cDataCleaningInfo.ItemHeaderRowNo = this.CleansingBaseFileInfo.ItemHeaderRowNo;  // 項目名称行番号
            
            //============================================
            // 任意
            //============================================
            cDataCleaningInfo.UseCashTable = this.IsUseCashTable; // キャッシュテーブルを利用するか否か
            // Threading is fixed off and the progress dialog fixed on in this method; the cache
            // flag comes from IsUseCashTable.
            cDataCleaningInfo.UseThread = false; // マルチスレッドを利用するか否か
            cDataCleaningInfo.ShowProgressDialog = true; // プログレスダイアログを表示するか否か
            // DataCount is the base-class value, which ReadParamFile sets from the parameter file.
            cDataCleaningInfo.DataCount = this.DataCount;    // 処理対象件数

            // The variable manager is handed over together with the saved settings-form position
            // and size.
            cDataCleaningInfo.VariableMngr = this.SystemInfo.VariableMngr; // 変数管理クラス
            cDataCleaningInfo.Location_SettingForm = this.Location_SettingForm; // データ編集ウィンドウの位置（2015/09/30）
            cDataCleaningInfo.Size_SettingForm = this.Size_SettingForm; // データ編集ウィンドウの大きさ（2015/09/30）

            return cDataCleaningInfo;
        }


        #endregion
    }
}
