/*
 * Holds the settings of a job that writes an output file: an export path, a password, an action
 * type, and a map from template ID to a boolean flag. These values travel through two XML
 * channels. LoadElement_Item and SaveElement_Item read and write this job's item in the settings
 * XML, each only after the base class has handled its own attributes successfully. CreateParamFile
 * writes a standalone parameter XML with absolute paths, and ReadParamFile reads that file back.
 * The password is encrypted and decrypted with the same fixed key in every channel, so writers and
 * readers must keep using that one key. Before a run, CheckValuesForExecute checks that the export
 * folder exists, and GetJobInfoString adds the file paths to the notification text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// オリジナルファイル取出し処理の設定情報要素クラス
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CExportDataNatureInfo : CExportFileInfo
    {
        /// <summary>
        /// ジョブ実行要素用パス文字列初期構文 (xPath用)
        /// </summary>
        public const string XPATH_FORMAT_Item_DataNature = "DNApp/DneJobMngr/JobList/Item_DataNature";

        #region XML属性：ルート要素名(XML_ELE_ROOT_DATANATURE), 中間要素名(XML_ELE_FOLDER_DATANATURE), 要素名(XML_ELE_ITEM_DATANATURE)
        /// <summary>
        /// XML属性：ルート要素名
        /// </summary>
        public const string XML_ELE_ROOT_DATANATURE = "Root_DataNature";
        /// <summary>
        /// XML属性：中間要素名
        /// </summary>
        public const string XML_ELE_FOLDER_DATANATURE = "Folder_DataNature";
        /// <summary>
        /// XML属性：ジョブ要素名
        /// </summary>
        public const string XML_ELE_ITEM_DATANATURE = "Item_DataNature";
        #endregion
        #region 固定値(暗号用キー)
        /// <summary>
        /// 固定値(暗号用キー)
        /// </summary>
        private const string ENCRYPTION_KEY_CExportDataNatureInfo = "DRAVAVEX.DorriNia.CExportDataNatureInfo";
        #endregion 固定値(暗号用キー)
        #region メンバー変数
        /// <summary>
        /// 格納用出力ファイル名
        /// </summary>
        private string m_strPathExport;
        /// <summary>
        /// オリジナルファイルの暗号化パスワード
        /// </summary>
        private string m_strPassword;
        /// <summary>
        /// オリジナルファイルの暗号化パスワード表示用
        /// </summary>
        private string m_strPasswordDisplay;
        /// <summary>
        /// ジョブの動作タイプ種別
        /// </summary>
        private EActionType m_eActionType;
        /// <summary>
        /// テンプレート識別ＩＤと確認要否を対としたDictionary
        /// </summary>
        private Dictionary<uint, bool> m_dicCheckTemplateInfo;
        #endregion メンバー変数

        #region プロパティ
        /// <summary>
        /// 格納用出力ファイル名
        /// </summary>
        [CPropertyDisplayName("オリジナルファイル")]
        [CPropertyOrder(20)]
        [Editor(typeof(CFileNameEditorDataNature), typeof(System.Drawing.Design.UITypeEditor))]
        public string PathExport
        {
            get 
            {
                // The stored path is passed through CCommonFile.CheckExtension with ".xdsf" and
                // the result is written back into the field. Reading this property can therefore
                // change m_strPathExport, and code that uses the field directly sees the checked
                // value only after this getter has run.
                m_strPathExport = CCommonFile.CheckExtension(m_strPathExport, ".xdsf");
                return m_strPathExport; 
            }
            set { m_strPathExport = value; }
        }
        /// <summary>
        /// 格納用出力ファイル名
        /// </summary>
        [Browsable(false)]
        public string PathExport_Absolute
        {
            get 
            {
                // A null or empty path gives an empty string instead of being resolved. This reads
                // the raw field rather than PathExport, so the extension check is not applied here
                // unless PathExport was read earlier.
                if (string.IsNullOrEmpty(m_strPathExport)) return string.Empty;
                // MakeAbsolutePath is given SystemInfo.FolderDataNature as the base folder, so
                // this getter depends on SystemInfo being set, which the constructor does.
                return CCommonFile.MakeAbsolutePath(m_strPathExport, SystemInfo.FolderDataNature);
            }
        }
        /// <summary>
        /// オリジナルファイルの暗号化パスワードを表示(暗号化表示用)
        /// </summary>
        [CPropertyDisplayName("パスワード")]
        [CPropertyOrder(21)]
        [Editor(typeof(CPasswordEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string PasswordDisplay
        {
            get
            {
                // Only whether a password is set is exposed for display, never its text. The
                // display field is overwritten on every read, so nothing else needs to keep it in
                // sync.
                if(!string.IsNullOrEmpty(m_strPassword))
                    m_strPasswordDisplay = "設定済";
                else
                    m_strPasswordDisplay = "未設定";
                return m_strPasswordDisplay; 
            }
        }
        /// <summary>
        /// オリジナルファイルの暗号化パスワード
        /// </summary>
        [Browsable(false)]
        public string Password
        {
            // This holds the decrypted value. Encryption is applied only when the value is written
            // to XML, in SaveElement_Item and CreateParamFile.
            get { return m_strPassword; }
            set { m_strPassword = value; }
        }
        /// <summary>
        /// ジョブの動作タイプ種別
        /// </summary>
        [CPropertyDisplayName("ジョブの動作")]
        [CPropertyOrder(22)]
        [DefaultValue(EActionType.FILE_OUTPUT)]
        public EActionType ActionType
        {
            get{return m_eActionType;}
            set{m_eActionType = value;}
        }
        /// <summary>
        /// テンプレート識別ＩＤと確認要否を対としたDictionary
        /// </summary>
        [Browsable(false)]
        public Dictionary<uint, bool> CheckTemplateInfo
        {
            // The setter replaces the dictionary reference. LoadElement_Item and ReadParamFile
            // clear and refill m_dicCheckTemplateInfo in place, so a dictionary assigned here is
            // the object they mutate.
            get { return m_dicCheckTemplateInfo; }
            set { m_dicCheckTemplateInfo = value; }
        }
        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cSystemInfo">システム情報を保持しているオブジェクト</param>
        public CExportDataNatureInfo(CSystemInfo cSystemInfo)
            : base(cSystemInfo)
        {
            // SystemInfo is the base folder source for PathExport_Absolute, so it must be set
            // before any absolute path is requested.
            SystemInfo = cSystemInfo;

            // This element name is also used for the job item in CreateParamFile, and it is the
            // last step of XPATH_FORMAT_Item_DataNature, which ReadParamFile looks up.
            Element = XML_ELE_ITEM_DATANATURE;
            FuncKind = EFuncKind.DATANATURE;
            FuncName = "オリジナルファイル出力設定";

            // The path starts as an empty string rather than null, so PathExport_Absolute returns
            // empty until a path is set.
            m_strPathExport = "";

            m_eActionType = EActionType.FILE_OUTPUT;
            // ExecuteNewTemplate starts false. It is read back from XML only in ReadParamFile, and
            // LoadElement_Item may force it to false again.
            m_dicCheckTemplateInfo = new Dictionary<uint, bool>();

            ExecuteNewTemplate = false;
        }

        #region ジョブ作成・更新

        ///**************************************************************************
        /// <summary>
        /// ジョブ新規作成
        /// </summary>
        /// <returns>bool      : 実行結果(true=成功、false=失敗)</returns>
        ///**************************************************************************/
        public override bool CreateJob()
        {
            // There is no extra step for this job type; the result is exactly the base class
            // result.
            bool bRet;

            bRet = base.CreateJob();

            return bRet;
        }
        ///**************************************************************************
        /// <summary>
        /// ジョブ更新
        /// </summary>
        /// <returns>bool      : 実行結果(true=成功、false=失敗)</returns>
        ///**************************************************************************/
        public override bool UpdateJob()
        {
            bool bRet;

            // As in CreateJob, this only delegates and returns the base result unchanged.
            bRet = base.UpdateJob();

            return bRet;
        }

        /**************************************************************************
         *      XML設定情報クラスへロード/セーブ
         **************************************************************************/
        #region XML：ロード

        /**********************************************************************
         * 機能    : （オーバーライド）項目要素からの設定値取得
         * 戻り値  : bool        : 実行結果(true=成功、false=失敗)
         * 備考     :
         **********************************************************************/
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            bool bRet = false;
            string strDecRet = "";

            // The base class reads the common attributes first. If it fails, none of this class's
            // fields are touched and false is returned.
            bRet = base.LoadElement_Item(xmlNode, treeNode);
            if (bRet)
            {
                // The value goes through the property setter unchanged; the extension check runs
                // only when PathExport is read later.
                PathExport = ((XmlElement)xmlNode).GetAttribute("pathExport");

                // Password is replaced only when DecryptStringOfAES reports success. If decryption
                // fails, Password keeps whatever it held before this load.
                if(CCommon.DecryptStringOfAES(((XmlElement)xmlNode).GetAttribute(XML_ATR_PASSWORD), ENCRYPTION_KEY_CExportDataNatureInfo, ref strDecRet))
                    Password = strDecRet;

                string strActionType = ((XmlElement)xmlNode).GetAttribute(XML_ATR_ACTION_TYPE);
                // FILE_OUTPUT is passed as the fallback, so a missing or unrecognized attribute is
                // meant to leave the job in output-only mode. The raw string is kept for the check
                // further down.
                ActionType = (EActionType)CCommon.ConvertString2Enum(strActionType, EActionType.FILE_OUTPUT);

                // The map is cleared first so reloading does not merge with old entries. A
                // repeated ID in the XML makes Dictionary.Add throw ArgumentException, and this
                // method does not catch it.
                m_dicCheckTemplateInfo.Clear();
                if (xmlNode.ChildNodes != null)
                {
                    foreach (XmlNode xInfoNode in xmlNode.ChildNodes)
                    {
                        // Only children named XML_ELE_TEMPLATE_INFO are scanned, and inside them
                        // only XML_ELE_TEMPLATE elements are used; any other nodes are ignored.
                        if (XML_ELE_TEMPLATE_INFO == xInfoNode.Name)
                        {
                            foreach (XmlNode xChildNode in xInfoNode.ChildNodes)
                            {
                                if (XML_ELE_TEMPLATE != xChildNode.Name)
                                    continue;

                                // uint.MaxValue is the fallback for a missing or unparseable ID,
                                // so it acts as a "no ID" marker. An element whose ID is literally
                                // 4294967295 is skipped in the same way.
                                uint unID = CCommon.ConvertString2uint(((XmlElement)xChildNode).GetAttribute(XML_ATR_ID), uint.MaxValue);
                                if (uint.MaxValue != unID)     //IDが存在する場合のみ取得する
                                {
                                    // The flag defaults to false when the attribute is absent, and
                                    // it is stored as the value for that template ID.
                                    bool bIgnore = CCommon.ConvertString2Bool(((XmlElement)xChildNode).GetAttribute(XML_ATR_IS_ALERT_CHECK), false);
                                    m_dicCheckTemplateInfo.Add(unID, bIgnore);
                                }
                            }
                        }
                    }
                }

                // When the XML has neither an action type attribute nor any template entries,
                // ExecuteNewTemplate is forced to false. Otherwise it keeps whatever value it had
                // before this load.
                if( string.IsNullOrEmpty(strActionType) &&
                    0 == m_dicCheckTemplateInfo.Count)
                    ExecuteNewTemplate = false;

                // The result is true whenever the base load succeeded, including when this item's
                // own attributes are missing.
                bRet = true;
            }

            return bRet;
        }
        #endregion : XML：ロード

        #region XML：セーブ

        /**********************************************************************
         * 機能    : （オーバーライド）項目要素への設定値取得
         * 戻り値  : bool        : 実行結果(true=成功、false=失敗)
         * 備考     :
         **********************************************************************/
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            bool bRet = false;
            string strEncRet = "";

            // The base class writes the common attributes first. This class's attributes are added
            // only if that step succeeds.
            bRet = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            if (bRet)
            {
                // Values are taken from jobInfo, not from this instance. The caller must pass a
                // CExportDataNatureInfo, or the cast throws InvalidCastException.
                CExportDataNatureInfo exportInfo = (CExportDataNatureInfo)jobInfo;

                //格納用出力ファイル名
                xmlElement.SetAttribute("pathExport", exportInfo.PathExport);

                // The password attribute is written only when encryption succeeds. If it fails,
                // the element has no password attribute, and a later load keeps the previous
                // Password.
                if (CCommon.EncryptStringOfAES(exportInfo.Password, ENCRYPTION_KEY_CExportDataNatureInfo, ref strEncRet))
                    xmlElement.SetAttribute(XML_ATR_PASSWORD, strEncRet);

                //ジョブの動作タイプ種別
                xmlElement.SetAttribute(XML_ATR_ACTION_TYPE, exportInfo.ActionType.ToString());

                // The container element is created only when there is at least one entry, and
                // LoadElement_Item treats a missing container as an empty map. The count attribute
                // is written here but is not read back by the loaders.
                if(0 < exportInfo.CheckTemplateInfo.Count)
                {
                    XmlElement xChildElement = xmlDoc.CreateElement(XML_ELE_TEMPLATE_INFO);
                    xChildElement.SetAttribute(XML_ATR_COUNT, exportInfo.CheckTemplateInfo.Count.ToString());
                    xmlElement.AppendChild(xChildElement);

                    foreach(KeyValuePair<uint, bool> kvp in exportInfo.CheckTemplateInfo)
                    {
                        XmlElement xFileElement = xmlDoc.CreateElement(XML_ELE_TEMPLATE);
                        //IDを属性として格納
                        xFileElement.SetAttribute(XML_ATR_ID, kvp.Key.ToString());
                        //有無情報を属性として格納
                        xFileElement.SetAttribute(XML_ATR_IS_ALERT_CHECK, kvp.Value.ToString());

                        xChildElement.AppendChild(xFileElement);
                    }
                }
                bRet = true;
            }

            return bRet;
        }
        #endregion : XML：セーブ
        #endregion ジョブ作成・更新

        #region 同期用XML(起動プロセス用パラメータ)　作成・読込

        /**********************************************************************
         * 機能     : xmlファイルの生成
         * 引数     : string  : パラメータXMLファイルのパス
         * 戻り値   : bool   : 実行結果(true=成功、false=失敗)
         * 備考     :
         **********************************************************************/
        public override bool CreateParamFile(string strPathParam, int nDataCount)
        {
            bool bRet = false;
            string strEncRet = "";

            try
            {
                // Builds the parameter document in memory. Nothing reaches disk until Save at the
                // end, so a failure partway through writes no file from this call.
                XmlDocument xIFSCDoc = new XmlDocument();
                XmlDeclaration xIFSCDecl = xIFSCDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xIFSCDoc.AppendChild(xIFSCDecl);
                // A newline is added after the declaration so the root element starts on its own
                // line.
                XmlWhitespace xIFSCElem0 = xIFSCDoc.CreateWhitespace(Environment.NewLine);
                xIFSCDoc.AppendChild(xIFSCElem0);

                // XMLの作成
                XmlElement elem1 = xIFSCDoc.CreateElement("DNApp");
                elem1.SetAttribute("version", "4.0");
                xIFSCDoc.AppendChild(elem1);

                // ReadParamFile requires each level of this chain, DNApp, DneJobMngr, the job list
                // and the item, and fails if any one of them is missing.
                XmlElement elemDneJobMngr = xIFSCDoc.CreateElement("DneJobMngr");
                elemDneJobMngr.SetAttribute("version", "1.0");
                elem1.AppendChild(elemDneJobMngr);

                XmlElement elemSchedularList = xIFSCDoc.CreateElement(XML_ELE_JOBLIST);
                elemDneJobMngr.AppendChild(elemSchedularList);

                XmlElement elemSchedular = xIFSCDoc.CreateElement(CExportDataNatureInfo.XML_ELE_ITEM_DATANATURE);
                elemSchedular.SetAttribute(XML_ATR_JOB_ID, JobID.ToString());
                // A positive JobID writes the job name. For parent types other than SvrMngr and
                // Invalid, the type name is added as a bracketed prefix, for example Name "Daily"
                // becomes "【<type>】Daily". Any other JobID writes STR_JOB_NEMAE_NOT_INSERT
                // instead.
                if (0 < JobID)
                {
                    if (EParentProcessType.SvrMngr == ParentProcessType || EParentProcessType.Invalid == ParentProcessType)
                        elemSchedular.SetAttribute(XML_ATR_NAME, Name);
                    else
                        elemSchedular.SetAttribute(XML_ATR_NAME, string.Format("【{0}】{1}", ParentProcessType.ToString(), Name));
                }
                else
                    elemSchedular.SetAttribute(XML_ATR_NAME, STR_JOB_NEMAE_NOT_INSERT);

                elemSchedular.SetAttribute(XML_ATR_JOB_EXECUTE_ID, JobExecuteID);
                elemSchedular.SetAttribute(XML_ATR_ACCOUNT_WINDOWS, AccountWindows);
                elemSchedular.SetAttribute(XML_ATR_ACCOUNT_DATANATURE, AccountDataNature);
                // Absolute paths are written so the reader does not need SystemInfo to resolve
                // them. ReadParamFile stores these strings unchanged back into PathSource,
                // PathTheme and m_strPathExport.
                elemSchedular.SetAttribute(XML_ATR_PATH_SOURCE, PathSource_Absolute);
                elemSchedular.SetAttribute(XML_ATR_PATH_THEME, PathTheme_Absolute);
                elemSchedular.SetAttribute("pathExport", PathExport_Absolute);

                // The password uses the same key and the same write-only-on-success rule as
                // SaveElement_Item, and ReadParamFile decrypts it with that key.
                if (CCommon.EncryptStringOfAES(Password, ENCRYPTION_KEY_CExportDataNatureInfo, ref strEncRet))
                    elemSchedular.SetAttribute(XML_ATR_PASSWORD, strEncRet);

                elemSchedular.SetAttribute(XML_ATR_EXEC_MODE, ExecMode.ToString());
                // The caller's nDataCount is written here, and ReadParamFile reads it back into
                // DataCount with 0 as the fallback.
                elemSchedular.SetAttribute(XML_ATR_DATA_COUNT, nDataCount.ToString());
                elemSchedular.SetAttribute(XML_ATR_PARENT_PROCESS_TYPE, ParentProcessType.ToString());
                elemSchedular.SetAttribute(XML_ATR_ACTION_TYPE, ActionType.ToString());
                // ExecuteNewTemplate is passed to the reader under XML_ATR_SEL_ALL_TEMPLATE, and
                // ReadParamFile restores it from that attribute.
                elemSchedular.SetAttribute(XML_ATR_SEL_ALL_TEMPLATE, ExecuteNewTemplate.ToString());

                //バックアップ設定をパラメータ情報に保持
                FileBackupSettingInfo.SaveElement(elemSchedular, xIFSCDoc);

                // The template map is written in the same layout as SaveElement_Item, but from
                // this instance's field. It follows the backup element, and ReadParamFile matches
                // both child elements by name, so their order does not matter.
                if (0 < m_dicCheckTemplateInfo.Count)
                {
                    XmlElement elemChildInfo = xIFSCDoc.CreateElement(XML_ELE_TEMPLATE_INFO);
                    elemChildInfo.SetAttribute(XML_ATR_COUNT, m_dicCheckTemplateInfo.Count.ToString());
                    elemSchedular.AppendChild(elemChildInfo);

                    foreach (KeyValuePair<uint, bool> kvp in m_dicCheckTemplateInfo)
                    {
                        XmlElement elemTemplte = xIFSCDoc.CreateElement(XML_ELE_TEMPLATE);
                        //IDを属性として格納
                        elemTemplte.SetAttribute(XML_ATR_ID, kvp.Key.ToString());
                        //有無情報を属性として格納
                        elemTemplte.SetAttribute(XML_ATR_IS_ALERT_CHECK, kvp.Value.ToString());

                        elemChildInfo.AppendChild(elemTemplte);
                    }
                }

                // ノードの追加
                elemSchedularList.AppendChild(elemSchedular);

                // Save overwrites strPathParam if the file exists. Any exception while building or
                // saving ends in the catch block below.
                xIFSCDoc.Save(strPathParam);
                bRet = true;
            }
            catch
            {
                // Every exception is swallowed, and the caller only sees false without any detail
                // about the cause.
                bRet = false;
            }

            return (bRet);
        }

        /**********************************************************************
         * 機能     : xmlファイルの読込
         * 引数     : string  : パラメータXMLファイルのパス
         * 戻り値   : bool   : 実行結果(true=成功、false=失敗)
         * 備考     :
         **********************************************************************/
        public bool ReadParamFile(string strPathParam)
        {
            bool bRet = false;
            string strDecRet = "";

            try
            {
                XmlDocument xIFSCDoc = new XmlDocument();

                // A missing or malformed file throws here, which the catch block turns into false.
                xIFSCDoc.Load(strPathParam);

                // DNApp
                XmlNode xNodToken;
                // Each level is checked before going deeper. If any level is missing, the method
                // returns false without changing any property.
                xNodToken = xIFSCDoc.SelectSingleNode("DNApp");
                if (null != xNodToken)
                {
                    //  /DNApp/DneJobMngr
                    xNodToken = xIFSCDoc.SelectSingleNode("DNApp/DneJobMngr");
                    if (null != xNodToken)
                    {
                        //  /DNApp/DneJobMngr/JobList
                        xNodToken = xIFSCDoc.SelectSingleNode(XPATH_FORMAT_JOBLIST);
                        if (null != xNodToken)
                        {
                            //  /DNApp/DneJobMngr/JobList/Item_DataNature
                            xNodToken = xIFSCDoc.SelectSingleNode(XPATH_FORMAT_Item_DataNature);
                            if (null != xNodToken)
                            {
                                // The parse fallbacks are: JobID 0, DataCount 0, ParentProcessType
                                // SvrMngr and ExecMode NORMAL, used when the corresponding
                                // attribute is absent or invalid.
                                JobID = CCommon.ConvertString2ulong(((XmlElement)xNodToken).GetAttribute(XML_ATR_JOB_ID), 0);
                                Name = ((XmlElement)xNodToken).GetAttribute(XML_ATR_NAME);
                                JobExecuteID = ((XmlElement)xNodToken).GetAttribute(XML_ATR_JOB_EXECUTE_ID);
                                AccountWindows = ((XmlElement)xNodToken).GetAttribute(XML_ATR_ACCOUNT_WINDOWS);
                                AccountDataNature = ((XmlElement)xNodToken).GetAttribute(XML_ATR_ACCOUNT_DATANATURE);
                                DataCount = CCommon.ConvertString2int(((XmlElement)xNodToken).GetAttribute(XML_ATR_DATA_COUNT), 0);
                                ParentProcessType = (EParentProcessType)CCommon.ConvertString2Enum(((XmlElement)xNodToken).GetAttribute(XML_ATR_PARENT_PROCESS_TYPE), EParentProcessType.SvrMngr);
                                PathSource = ((XmlElement)xNodToken).GetAttribute(XML_ATR_PATH_SOURCE);
                                PathTheme = ((XmlElement)xNodToken).GetAttribute(XML_ATR_PATH_THEME);
                                // The value is written straight to the field, bypassing the
                                // setter. After a CreateParamFile round trip, this holds an
                                // absolute path that PathExport_Absolute then passes to
                                // MakeAbsolutePath.
                                m_strPathExport = ((XmlElement)xNodToken).GetAttribute("pathExport");
                                ExecMode = (EExecMode)CCommon.ConvertString2Enum(((XmlElement)xNodToken).GetAttribute(XML_ATR_EXEC_MODE), EExecMode.NORMAL);

                                // As in LoadElement_Item, Password changes only when decryption
                                // succeeds.
                                if (CCommon.DecryptStringOfAES(((XmlElement)xNodToken).GetAttribute(XML_ATR_PASSWORD), ENCRYPTION_KEY_CExportDataNatureInfo, ref strDecRet))
                                    Password = strDecRet;

                                ActionType = (EActionType)CCommon.ConvertString2Enum(((XmlElement)xNodToken).GetAttribute(XML_ATR_ACTION_TYPE), EActionType.FILE_OUTPUT);

                                // Unlike LoadElement_Item, ExecuteNewTemplate is restored here
                                // from the attribute, with false as the fallback.
                                ExecuteNewTemplate = CCommon.ConvertString2Bool(((XmlElement)xNodToken).GetAttribute(XML_ATR_SEL_ALL_TEMPLATE), false);

                                // The map is cleared and refilled with the same rules as
                                // LoadElement_Item: the ID sentinel applies, and a duplicate ID
                                // throws, which here is caught and returns false.
                                m_dicCheckTemplateInfo.Clear();
                                if (xNodToken.ChildNodes != null)
                                {
                                    foreach (XmlNode xInfoNode in xNodToken.ChildNodes)
                                    {
                                        if(XML_ELE_TEMPLATE_INFO == xInfoNode.Name)
                                        {
                                            foreach(XmlNode xChildNode in xInfoNode.ChildNodes)
                                            {
                                                if (XML_ELE_TEMPLATE != xChildNode.Name)
                                                    continue;

                                                uint unID = CCommon.ConvertString2uint(((XmlElement)xChildNode).GetAttribute(XML_ATR_ID), uint.MaxValue);
                                                if (uint.MaxValue != unID)     //IDが存在する場合のみ取得する
                                                {
                                                    bool bIgnore = CCommon.ConvertString2Bool(((XmlElement)xChildNode).GetAttribute(XML_ATR_IS_ALERT_CHECK), false);
                                                    m_dicCheckTemplateInfo.Add(unID, bIgnore);
                                                }
                                            }
                                        }
                                        else if ("FileBackup" == xInfoNode.Name)
                                        {
                                            // バックアップ構成情報を保持する場合、ここで読み込み処理を行う
                                            // Processクラス内ではバックアップは行われるが、保持クラスへの読込は行われないので注意
                                            FileBackupSettingInfo.LoadElement(xInfoNode);
                                        }
                                    }
                                }

                                // True is returned only when the item element was found. If an
                                // exception occurs partway through, the properties assigned before
                                // it keep their new values while the method returns false.
                                bRet = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                bRet = false;
            }

            return (bRet);
        }
        #endregion : 同期用XML(起動プロセス用パラメータ)　作成・読込

        #region 実行確認

        /**********************************************************************
         * 機能    : （オーバーライド）実行前のチェック
         * 戻り値  : CJobInfo.EErrCode_Execute        : エラーコード
         * 備考    :
         **********************************************************************/
        public override CJobInfo.EErrCode_Execute CheckValuesForExecute()
        {
            CJobInfo.EErrCode_Execute eRetError;

            // The base checks run first, and any non-success code is returned unchanged.
            eRetError = base.CheckValuesForExecute();

            if (eRetError != CJobInfo.EErrCode_Execute.SUCCESS)
                return (eRetError);

            // Only ALERT_CHECK skips the folder check. FILE_OUTPUT and ALL require the parent
            // directory of PathExport_Absolute to exist.
            if (ActionType != EActionType.ALERT_CHECK &&
                !Directory.Exists(Path.GetDirectoryName(PathExport_Absolute)))
            {
                return (CJobInfo.EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY);
            }

            return (CJobInfo.EErrCode_Execute.SUCCESS);
        }
        #endregion : 実行確認

        #region 通知用テキスト作成
        /// <summary>
        /// 親クラスの情報に自身の情報を加えたテキスト情報を取得する
        /// </summary>
        /// <returns>合成されたジョブ情報テキスト</returns>
        public override string GetJobInfoString()
        {
            string strRetInfo = base.GetJobInfoString();

            // Three labelled sections are appended with CRLF line breaks, using absolute paths. An
            // empty export path gives an empty output-file section.
            strRetInfo += string.Format("\r\n■基ファイル\r\n{0}\r\n■テンプレートファイル\r\n{1}\r\n■出力ファイル\r\n{2}\r\n"
                , PathSource_Absolute
                , PathTheme_Absolute
                , PathExport_Absolute);

            return strRetInfo;
        }
        #endregion 通知用テキスト作成

        #region 列挙型、Structure

        /// <summary>
        /// ジョブ動作種類 :
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EActionType
        {
            /// <summary>
            /// ファイルの出力のみ行う
            /// </summary>
            [EnumDisplayName("ファイルの出力のみ行う")]
            FILE_OUTPUT,
            /// <summary>
            /// アラートのチェックのみ行う
            /// </summary>
            [EnumDisplayName("アラートのチェックのみ行う")]
            ALERT_CHECK,
            /// <summary>
            /// 両方とも行う
            /// </summary>
            [EnumDisplayName("両方とも行う")]
            ALL,
        }
        #endregion 列挙型、Structure
    }
}
