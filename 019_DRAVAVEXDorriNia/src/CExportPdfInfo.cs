/*
 * Holds the settings for one PDF export job and moves them between three forms: the job command
 * XML (LoadElement_Item and SaveElement_Item), a standalone parameter file (CreateParamFile and
 * ReadParamFile), and in-memory deep copies. The shared state is a default-password object plus a
 * dictionary of per-template detail objects keyed by template ID. Each save path writes that
 * dictionary as Template children under a template-info element, and each load path rebuilds it
 * from them. Owner and user passwords, both default and per template, are AES-encrypted with one
 * class-level key when written and decrypted with it when read. In the XML element overrides the
 * base call runs first, and the PDF-specific work only happens when it reports success.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Collections.Generic;

using static DRAVAVEX.DorriNia.SCPrintCommon;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ジョブ PDFファイル出力情報
    /// </summary>
    [TypeConverterAttribute(typeof(CPropertyDisplayConverter))]
    public class CExportPdfInfo : CExportFileInfo
    {
        #region 定数宣言

        /// <summary>
        /// XmlXPath形式(Item_Pdf)
        /// </summary>
        public const string XPATH_FORMAT_Item_Pdf = "DNApp/DneJobMngr/JobList/" + XML_ELE_ITEM_PDF;

        // ジョブ情報(PDF)
        public const string XML_ELE_ROOT_PDF            = "Root_Pdf";                       //Xml:Root
        public const string XML_ELE_FOLDER_PDF          = "Folder_Pdf";                     //Xml:Folder
        /// <summary>
        /// Item_Pdf is the element name of a PDF job; the constructor assigns it to Element and
        /// CreateParamFile creates the item node with it, which is what lets ReadParamFile's fixed
        /// XPath DNApp/DneJobMngr/JobList/Item_Pdf find the node again.
        /// </summary>
        public const string XML_ELE_ITEM_PDF            = "Item_Pdf";                       //Xml:Item

        /// <summary>
        /// exportKind is written on each Template child and parsed back into
        /// CExportPdfDetailedInfo.EExportKind with PDF as the fallback; in CreateParamFile its
        /// value also decides which path property fills the pathExport attribute.
        /// </summary>
        public const string XML_ATR_EXPORT_KIND         = "exportKind";                     //出力形式
        /// <summary>
        /// Written on the job item as the enum name; LoadElement_Item reads it with Enum.Parse and
        /// falls back to NONE when empty, while ReadParamFile reads it with ConvertString2Enum and
        /// passes DO as its fallback.
        /// </summary>
        public const string XML_ATR_APPLY_DEF_PASSWORD  = "applyDefaultPassword";           //デフォルトパスワード適用
        /// <summary>
        /// The attribute holds ciphertext, not plain text: every writer here stores the output of
        /// EncryptStringOfAES and every reader passes it through DecryptStringOfAES with the same
        /// key.
        /// </summary>
        public const string XML_ATR_DEF_PASSWORD_OWNER  = "defaultPassworddOwner";          //デフォルトパスワード:オーナー
        /// <summary>
        /// Same handling as the owner attribute above: encrypted on write, decrypted on read, and
        /// only assigned when decryption reports success.
        /// </summary>
        public const string XML_ATR_DEF_PASSWORD_USER   = "defaultPasswordUser";            //デフォルトパスワード:ユーザー

        /// <summary>
        /// From here on the attributes belong to each Template child rather than the job item;
        /// paperForm falls back to EPaperForm.A4 when read.
        /// </summary>
        public const string XML_ATR_PAPER_FORM          = "paperForm";                      //用紙
        /// <summary>
        /// settingSecure is read back into CExportPdfDetailedInfo.ESettingSecure with DO as the
        /// fallback.
        /// </summary>
        public const string XML_ATR_SETTING_SECURE      = "settingSecure";                  //セキュリティ
        /// <summary>
        /// Per-template passwords follow the same encrypt-on-write and decrypt-on-read rule as the
        /// default passwords, with the same key.
        /// </summary>
        public const string XML_ATR_OWNER_PASSWORD      = "ownerPassword";                  //オーナー パスワード
        public const string XML_ATR_USER_PASSWORD       = "userPassword";                   //ユーザー パスワード
        /// <summary>
        /// encryptionKind is read into CExportPdfOptionControl.EEncryptionKind, with DEFAULT as the
        /// fallback.
        /// </summary>
        public const string XML_ATR_EncryptionKind      = "encryptionKind";                 //暗号化
        /// <summary>
        /// canCopy, canEdit and canPrint are each read into CExportPdfDetailedInfo.EPermit with NO
        /// as the fallback.
        /// </summary>
        public const string XML_ATR_CanCopy             = "canCopy";                        //コピー
        public const string XML_ATR_CanEdit             = "canEdit";                        //変更
        public const string XML_ATR_CanPrint            = "canPrint";                       //印刷
        public const string XML_ATR_CanHighResolutionPrint = "canHighResolutionPrint";      //高解像度で印刷
        public const string XML_ATR_CanLowResolutionPrint = "canLowResolutionPrint";        //低解像度で印刷
        /// <summary>
        /// title, creator, subject and keyword are copied as raw strings with no conversion; an
        /// absent attribute reads back as an empty string, because XmlElement.GetAttribute returns
        /// String.Empty when the attribute is not found.
        /// </summary>
        public const string XML_ATR_Title               = "title";                          //タイトル
        public const string XML_ATR_Creator             = "creator";                        //作成者
        public const string XML_ATR_Subject             = "subject";                        //サブジェクト
        public const string XML_ATR_Keyword             = "keyword";                        //キーワード

        /// <summary>
        /// 暗号化用キー(暗号化する/復号化する場合のみ使用する)
        /// </summary>
        private const string ENCRYPTION_KEY_CExportPdfInfo = "DRAVAVEX.DorriNia.CExportPdfInfo";
        public const string PROPERTY_NAME_DefaultOwnerPasswordDisplay = "DefaultOwnerPasswordDisplay";     //パスワードの初期化用プロパティ名
        public const string PROPERTY_NAME_DefaultUserPasswordDisplay = "DefaultUserPasswordDisplay";       //パスワードの初期化用プロパティ名

        public const string PROPERTY_NAME_DefaultOwnerPassword = "DefaultOwnerPassword";     //パスワードの初期化用プロパティ名
        public const string PROPERTY_NAME_DefaultUserPassword = "DefaultUserPassword";       //パスワードの初期化用プロパティ名
        #endregion

        /// <summary>
        /// PDFパスワード設定情報
        /// </summary>
        private CExportPdfPasswordInfo m_cExportPdfPasswordInfo;

        /// <summary>
        /// PDF詳細設定情報
        /// </summary>
        private Dictionary<uint, CExportPdfDetailedInfo> m_dicExportPdfDetailedInfo;

        #region プロパティ
        /// <summary>
        /// PDF詳細設定情報
        /// </summary>
        [Browsable(false)]
        public Dictionary<uint, CExportPdfDetailedInfo> ExportPdfDetailedInfo
        {
            // The dictionary is keyed by template ID, matching the ID attribute of each Template
            // child; the setter stores the given reference, so the caller and this object then
            // share one dictionary.
            get { return m_dicExportPdfDetailedInfo; }
            set { m_dicExportPdfDetailedInfo = value; }
        }


        /// <summary>
        /// PDFパスワードの設定
        /// </summary>
        [CPropertyDisplayName("パスワードの設定")]
        [CPropertyOrder(20)]
        public CExportPdfPasswordInfo PasswordInfo
        {
            // The setter stores the given reference as is; DeepCopy uses it to give a clone its
            // own deep-copied password object.
            get { return m_cExportPdfPasswordInfo; }
            set { m_cExportPdfPasswordInfo = value; }
        }
        #endregion

        /// <summary>
        /// CExportPdfInfoコンストラクタ
        /// </summary>
        /// <param name="cSystemInfo">CSystemInfoクラスのインスタンス</param>
        public CExportPdfInfo(CSystemInfo cSystemInfo)
            : base(cSystemInfo)
        {
            // システム情報情報
            SystemInfo = cSystemInfo;

            // 要素
            Element                 = XML_ELE_ITEM_PDF;
            // FuncKind and FuncName identify this job type; CheckPassword uses the same
            // EFuncKind.PDF value to build the title of its message boxes.
            FuncKind                = CJobInfo.EFuncKind.PDF;
            FuncName                = "PDFファイル出力設定";

            // Both containers are created here so that the load, save and copy methods can use
            // them without null checks; DeepCopy and the loaders dereference both directly.
            m_cExportPdfPasswordInfo = new CExportPdfPasswordInfo();
            m_dicExportPdfDetailedInfo = new Dictionary<uint, CExportPdfDetailedInfo>();
        }

        #region 複製

        /// <summary>
        /// 複製を作成します
        /// </summary>
        /// <returns>複製を作成したオブジェクト</returns>
        public override object DeepCopy()
        {
            // MemberwiseClone copies fields shallowly, so without the steps below the clone would
            // share the password object and the dictionary with this instance, and an edit through
            // one would show up in the other.
            CExportPdfInfo jobInfo = (CExportPdfInfo)this.MemberwiseClone();
            if (jobInfo != null)
            {
                // Replaces the shared password reference in the clone with a deep copy of this
                // instance's password object.
                jobInfo.PasswordInfo = (CExportPdfPasswordInfo)m_cExportPdfPasswordInfo.DeepCopy();
                jobInfo.ExportPdfDetailedInfo = new Dictionary<uint, CExportPdfDetailedInfo>();
                foreach(KeyValuePair<uint, CExportPdfDetailedInfo> item in m_dicExportPdfDetailedInfo)
                {
                    // Each detail object is deep-copied under the same uint key, so the clone's
                    // dictionary holds the same IDs but separate objects.
                    jobInfo.ExportPdfDetailedInfo.Add(item.Key, (CExportPdfDetailedInfo)item.Value.DeepCopy());
                }
            }
            return jobInfo;
        }
        #endregion
        #region OverrideToGUI - ジョブ情報編集用

        /// <summary>
        /// ジョブを作成する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public override bool CreateJob()
        {
            // Only the base class's job creation runs; there is no PDF-specific step, and its
            // result is returned unchanged.
            bool bRet = base.CreateJob();
            return bRet;
        }

        /// <summary>
        /// ジョブを更新する
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        public override bool UpdateJob()
        {
            //** 親の処理を実行
            bool bRet = base.UpdateJob();
            return bRet;
        }
        #endregion

        #region OverrideToXMLElement - コマンドXMLファイル用プロパティ保存・読込

        /// <summary>
        /// コマンドXMLファイルの項目から、当クラスのプロパティに読み込む
        /// ※使用しているRefrence:System.Xmlクラス
        /// </summary>
        /// <param name="xmlNode">XmlNode</param>
        /// <param name="treeNode">JobItemTreeNode</param>
        /// <returns>成功：TRUE、失敗：FALSE</returns>
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            //復号用の変数
            string strResult = "";
            // The base reads the attributes common to all jobs first; when it returns false,
            // nothing below runs and that false is returned to the caller.
            bool bRet = base.LoadElement_Item(xmlNode, treeNode);
            if(bRet)
            {
                // The node is cast to XmlElement on every attribute read, so a node that is not an
                // element makes the cast throw, and nothing in this method catches it.
                if(!string.IsNullOrEmpty(((XmlElement)xmlNode).GetAttribute(XML_ATR_APPLY_DEF_PASSWORD)))
                {
                    // Enum.Parse is case-sensitive and throws on a name that is not a member of
                    // EApplyDefaultPassword; with no catch here, such a value ends the load with
                    // an exception.
                    PasswordInfo.ApplyDefaultPassword = (EApplyDefaultPassword)Enum.Parse(typeof(EApplyDefaultPassword), ((XmlElement)xmlNode).GetAttribute(XML_ATR_APPLY_DEF_PASSWORD));
                }
                else
                {
                    // An absent or empty attribute maps to NONE here.
                    PasswordInfo.ApplyDefaultPassword = EApplyDefaultPassword.NONE;
                }
               
                //復号化する
                if(CCommon.DecryptStringOfAES(((XmlElement)xmlNode).GetAttribute(XML_ATR_DEF_PASSWORD_OWNER), ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                {
                    // The password is only assigned when decryption reports success; otherwise it
                    // keeps whatever value it already held. strResult is one variable reused by
                    // every decrypt call in this method.
                    PasswordInfo.DefaultOwnerPassword = strResult;
                }
                //復号化する
                if (CCommon.DecryptStringOfAES(((XmlElement)xmlNode).GetAttribute(XML_ATR_DEF_PASSWORD_USER), ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                {
                    PasswordInfo.DefaultUserPassword = strResult;
                }

                // Only direct children of the item are walked; Template grandchildren of the
                // template-info element become dictionary entries, and children with any other
                // name are ignored here.
                if (xmlNode.ChildNodes != null)
                {
                    foreach (XmlNode xNextElement in xmlNode.ChildNodes)
                    {
                        if (XML_ELE_TEMPLATE_INFO == xNextElement.Name)
                        {
                            foreach (XmlNode xTargetElement in xNextElement.ChildNodes)
                            {
                                if (XML_ELE_TEMPLATE == xTargetElement.Name)
                                {
                                    //各テンプレートの情報を保存する
                                    CExportPdfDetailedInfo tempInfo = new CExportPdfDetailedInfo();
                                    tempInfo.SystemInfo = this.SystemInfo;

                                    // uint.MaxValue is passed as the fallback and then acts as the
                                    // marker for no valid ID: a Template whose ID comes back as
                                    // uint.MaxValue is dropped entirely, while for example ID="12"
                                    // gives key 12.
                                    tempInfo.ID = CCommon.ConvertString2uint(((XmlElement)xTargetElement).GetAttribute(XML_ATR_ID), uint.MaxValue);
                                    if (uint.MaxValue != tempInfo.ID)
                                    {
                                        // When an attribute is missing, the type falls back to
                                        // NONE, IsExport to true and ExportKind to PDF.
                                        tempInfo.TeikeiType = (CImportHelper.ETeikeiType)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_TEIKEI_TYPE), CImportHelper.ETeikeiType.NONE);
                                        tempInfo.IsExport = CCommon.ConvertString2Bool(((XmlElement)xTargetElement).GetAttribute(XML_ATR_IS_EXPORT), true);
                                        tempInfo.ExportKind = (CExportPdfDetailedInfo.EExportKind)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_EXPORT_KIND), CExportPdfDetailedInfo.EExportKind.PDF);

                                        // pathExport is stored exactly as written, without any
                                        // conversion, and is named by a string literal rather than
                                        // a constant, so every writer must use the same literal.
                                        tempInfo.PathExport = ((XmlElement)xTargetElement).GetAttribute("pathExport"); 
                                        tempInfo.PaperForm = (EPaperForm)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_PAPER_FORM), EPaperForm.A4);
                                        tempInfo.SettingSecure = (CExportPdfDetailedInfo.ESettingSecure)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_SETTING_SECURE), CExportPdfDetailedInfo.ESettingSecure.DO);

                                        //パスワードの復号化
                                        if (CCommon.DecryptStringOfAES(((XmlElement)xTargetElement).GetAttribute(XML_ATR_OWNER_PASSWORD), ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                                        {
                                            tempInfo.OwnerPassword = strResult;
                                        }
                                        if (CCommon.DecryptStringOfAES(((XmlElement)xTargetElement).GetAttribute(XML_ATR_USER_PASSWORD), ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                                        {
                                            tempInfo.UserPassword = strResult;
                                        }


                                        // The encryption kind and the three permits are parsed
                                        // with the fallbacks DEFAULT and NO; all per-template
                                        // decrypts above share strResult with the default-password
                                        // decrypts.
                                        tempInfo.EncryptionKind = (CExportPdfOptionControl.EEncryptionKind)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_EncryptionKind), CExportPdfOptionControl.EEncryptionKind.DEFAULT);
                                        tempInfo.CanCopy = (CExportPdfDetailedInfo.EPermit)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_CanCopy), CExportPdfDetailedInfo.EPermit.NO);
                                        tempInfo.CanEdit = (CExportPdfDetailedInfo.EPermit)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_CanEdit), CExportPdfDetailedInfo.EPermit.NO);
                                        tempInfo.CanPrint = (CExportPdfDetailedInfo.EPermit)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_CanPrint), CExportPdfDetailedInfo.EPermit.NO);

                                        tempInfo.Title = ((XmlElement)xTargetElement).GetAttribute(XML_ATR_Title);
                                        tempInfo.Creator = ((XmlElement)xTargetElement).GetAttribute(XML_ATR_Creator);
                                        tempInfo.Subject = ((XmlElement)xTargetElement).GetAttribute(XML_ATR_Subject);
                                        tempInfo.Keyword = ((XmlElement)xTargetElement).GetAttribute(XML_ATR_Keyword);
                                        
                                        // Dictionary.Add throws ArgumentException on a key that is
                                        // already present; since this method does not clear the
                                        // dictionary first, two Templates with the same ID, or an
                                        // ID this instance already holds, end the load with an
                                        // exception.
                                        m_dicExportPdfDetailedInfo.Add(tempInfo.ID, tempInfo);
                                    }
                                }
                            }
                        }
                    }
                }

                bRet = true;
            }
            // The value returned is the base class's result; the PDF-specific steps above return
            // no failure of their own.
            return bRet;
        }

        /// <summary>
        /// 当クラスのプロパティからコマンドXMLファイルの項目に保存する
        /// ※使用しているRefrence:System.Xmlクラス
        /// </summary>
        /// <param name="jobInfo">対象ジョブ情報</param>
        /// <param name="xmlElement">XmlElement</param>
        /// <param name="xmlDoc">XmlDocument</param>
        /// <param name="treeNode">JobItemTreeNode</param>
        /// <returns>成功：TRUE、失敗：FALSE</returns>
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            //暗号化の変数
            string strResult = "";

            //** 親の処理を実行
            bool bRet = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            // The base writes the common job attributes first; when it fails, nothing PDF-specific
            // is added and false is returned.
            if (bRet)
            {
                // The cast throws InvalidCastException when jobInfo is not a CExportPdfInfo. The
                // password attributes come from jobInfo, while the template list below comes from
                // this instance's own dictionary.
                CExportPdfInfo pdfInfo = (CExportPdfInfo)jobInfo;

                // The enum name is written, which LoadElement_Item's Enum.Parse accepts back as
                // the same member.
                xmlElement.SetAttribute(XML_ATR_APPLY_DEF_PASSWORD, pdfInfo.PasswordInfo.ApplyDefaultPassword.ToString());
                //暗号化する
                if(CCommon.EncryptStringOfAES(pdfInfo.PasswordInfo.DefaultOwnerPassword, ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                {
                    // The attribute is only written when encryption succeeds; when it fails, the
                    // attribute is left absent from the element.
                    xmlElement.SetAttribute(XML_ATR_DEF_PASSWORD_OWNER, strResult);
                }

                //暗号化する
                if (CCommon.EncryptStringOfAES(pdfInfo.PasswordInfo.DefaultUserPassword, ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                {
                    xmlElement.SetAttribute(XML_ATR_DEF_PASSWORD_USER, strResult);
                }


                // No template-info element is written for an empty dictionary, and the loader then
                // just finds no Template children.
                if (m_dicExportPdfDetailedInfo.Count > 0)
                {
                    //テンプレート設定リストの数
                    System.Xml.XmlElement xChildElementTemplateInfo = xmlDoc.CreateElement(XML_ELE_TEMPLATE_INFO);
                    // The count attribute records the dictionary size before the filter below, so
                    // with 3 entries of which 2 pass IsTargetTemplate it reads 3 while only 2
                    // Template children follow.
                    xChildElementTemplateInfo.SetAttribute(XML_ATR_COUNT, m_dicExportPdfDetailedInfo.Count.ToString());
                    xmlElement.AppendChild(xChildElementTemplateInfo);

                    foreach (CExportPdfDetailedInfo templateInfo in m_dicExportPdfDetailedInfo.Values)
                    {
                        //出力対象のみ
                        if (CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.PDF, templateInfo.TeikeiType))
                        {

                            //コンテンツエレメントを作る
                            System.Xml.XmlElement xChildElementTemplate = xmlDoc.CreateElement(XML_ELE_TEMPLATE);
                            // The ID is written as decimal text, which the loaders convert back
                            // into the same uint key.
                            xChildElementTemplate.SetAttribute(XML_ATR_ID, templateInfo.ID.ToString());
                            xChildElementTemplate.SetAttribute(XML_ATR_TEIKEI_TYPE, templateInfo.TeikeiType.ToString());
                            // Boolean ToString writes "True" or "False", and the loaders read this
                            // attribute back through ConvertString2Bool.
                            xChildElementTemplate.SetAttribute(XML_ATR_IS_EXPORT, templateInfo.IsExport.ToString());
                            xChildElementTemplate.SetAttribute(XML_ATR_EXPORT_KIND, templateInfo.ExportKind.ToString());

                            // PathExport is written as held, whereas CreateParamFile writes either
                            // the absolute path or the web-report path here.
                            xChildElementTemplate.SetAttribute("pathExport", templateInfo.PathExport); 
                            xChildElementTemplate.SetAttribute(XML_ATR_PAPER_FORM, templateInfo.PaperForm.ToString());
                            xChildElementTemplate.SetAttribute(XML_ATR_SETTING_SECURE, templateInfo.SettingSecure.ToString());
                            //パスワードの暗号化
                            if (CCommon.EncryptStringOfAES(templateInfo.OwnerPassword, ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                            {
                                xChildElementTemplate.SetAttribute(XML_ATR_OWNER_PASSWORD, strResult);
                            }
                            //パスワードの暗号化
                            if (CCommon.EncryptStringOfAES(templateInfo.UserPassword, ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                            {
                                xChildElementTemplate.SetAttribute(XML_ATR_USER_PASSWORD, strResult);
                            }


                            // Enum values are written as their names so that ConvertString2Enum
                            // can map them back on load.
                            xChildElementTemplate.SetAttribute(XML_ATR_EncryptionKind, templateInfo.EncryptionKind.ToString());
                            xChildElementTemplate.SetAttribute(XML_ATR_CanCopy, templateInfo.CanCopy.ToString());
                            xChildElementTemplate.SetAttribute(XML_ATR_CanEdit, templateInfo.CanEdit.ToString());
                            xChildElementTemplate.SetAttribute(XML_ATR_CanPrint, templateInfo.CanPrint.ToString());
                            xChildElementTemplate.SetAttribute(XML_ATR_Title, templateInfo.Title);
                            xChildElementTemplate.SetAttribute(XML_ATR_Creator, templateInfo.Creator);
                            xChildElementTemplate.SetAttribute(XML_ATR_Subject, templateInfo.Subject);
                            xChildElementTemplate.SetAttribute(XML_ATR_Keyword, templateInfo.Keyword);

                            //リストに追加する
                            xChildElementTemplateInfo.AppendChild(xChildElementTemplate);
                        }
                    }
                }
                bRet = true;
            }
            return bRet;
        }
        #endregion

        #region パラメータファイル作成・読込
        /// <summary>
        /// パラメータファイルを作成する
        /// </summary>
        /// <param name="strPathParam">作成先パス</param>
        /// <param name="nDataCount">データ件数</param>
        /// <returns>true:成功 false:失敗</returns>
        public override bool CreateParamFile(string strPathParam, int nDataCount)
        {
            // The result stays false unless every step below completes; any exception while
            // building or saving the document lands in the catch block, so the caller receives
            // false and no exception detail.
            bool bRet = false;
            //暗号化の変数
            string strResult = "";

            try
            {
                #region XmlDocument作成

                XmlDocument xDocument = new XmlDocument();
                // A UTF-8 declaration is followed by a newline whitespace node, so the root
                // element starts on its own line in the saved file.
                XmlDeclaration xDeclare = xDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                xDocument.AppendChild(xDeclare);
                XmlWhitespace xWhite = xDocument.CreateWhitespace(Environment.NewLine);
                xDocument.AppendChild(xWhite);

                //root
                XmlElement xRootElement = xDocument.CreateElement("DNApp");
                // The DNApp root and the DneJobMngr folder carry fixed version attributes;
                // ReadParamFile checks for these element names but never reads the versions.
                xRootElement.SetAttribute("version", "4.0");
                xDocument.AppendChild(xRootElement);

                //Folder
                XmlElement xFolderElement = xDocument.CreateElement("DneJobMngr");
                xFolderElement.SetAttribute("version", "1.0");
                xRootElement.AppendChild(xFolderElement);

                //JobList
                XmlElement xListElement = xDocument.CreateElement(XML_ELE_JOBLIST);
                // JobList is nested under DneJobMngr; ReadParamFile locates it with
                // XPATH_FORMAT_JOBLIST and then the item with XPATH_FORMAT_Item_Pdf.
                xFolderElement.AppendChild(xListElement);

                //Item
                XmlElement xItemElement = xDocument.CreateElement(XML_ELE_ITEM_PDF);
                // The job ID is always written, 0 included.
                xItemElement.SetAttribute(XML_ATR_JOB_ID, this.JobID.ToString());
                //ジョブ番号が有る場合
                if (this.JobID > 0)
                {
                    // For the SvrMngr and Invalid parent types the plain Name is written; any
                    // other parent type has its enum name in brackets before it, so a type named T
                    // with Name "Daily" gives "【T】Daily". ReadParamFile reads this attribute back
                    // verbatim, prefix included.
                    if (CJobInfo.EParentProcessType.SvrMngr == this.ParentProcessType || CJobInfo.EParentProcessType.Invalid == this.ParentProcessType)
                    {
                        xItemElement.SetAttribute(XML_ATR_NAME, Name);
                    }
                    else
                    {
                        xItemElement.SetAttribute(XML_ATR_NAME, string.Format("【{0}】{1}", this.ParentProcessType.ToString(), Name));
                    }
                }
                //ジョブが無い場合
                else
                {
                    // A JobID of 0 writes the placeholder constant instead of Name.
                    xItemElement.SetAttribute(XML_ATR_NAME, CJobInfo.STR_JOB_NEMAE_NOT_INSERT);
                }
                xItemElement.SetAttribute(XML_ATR_JOB_EXECUTE_ID, this.JobExecuteID);
                xItemElement.SetAttribute(XML_ATR_ACCOUNT_WINDOWS, this.AccountWindows);
                xItemElement.SetAttribute(XML_ATR_ACCOUNT_DATANATURE, this.AccountDataNature);
                // nDataCount comes from the caller rather than from this object; ReadParamFile
                // stores it in DataCount with 0 as the fallback.
                xItemElement.SetAttribute(XML_ATR_DATA_COUNT, nDataCount.ToString());
                xItemElement.SetAttribute(XML_ATR_PARENT_PROCESS_TYPE, this.ParentProcessType.ToString());
                // The absolute forms of the source and theme paths are written; ReadParamFile
                // assigns them to PathSource and PathTheme.
                xItemElement.SetAttribute(XML_ATR_PATH_SOURCE, this.PathSource_Absolute);
                xItemElement.SetAttribute(XML_ATR_PATH_THEME, this.PathTheme_Absolute);
                // ExecuteNewTemplate is written under the SEL_ALL_TEMPLATE attribute name; the
                // reader uses the same pair, with true as the fallback.
                xItemElement.SetAttribute(XML_ATR_SEL_ALL_TEMPLATE, this.ExecuteNewTemplate.ToString());

                xItemElement.SetAttribute(XML_ATR_EXEC_MODE, this.ExecMode.ToString());

                // The default passwords are handled as in SaveElement_Item, but taken from this
                // instance, and each is encrypted only when encryption succeeds.
                xItemElement.SetAttribute(XML_ATR_APPLY_DEF_PASSWORD, PasswordInfo.ApplyDefaultPassword.ToString());
                //暗号化する
                if (CCommon.EncryptStringOfAES(PasswordInfo.DefaultOwnerPassword, ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                {
                    xItemElement.SetAttribute(XML_ATR_DEF_PASSWORD_OWNER, strResult);
                }
                //暗号化する
                if (CCommon.EncryptStringOfAES(PasswordInfo.DefaultUserPassword, ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                {
                    xItemElement.SetAttribute(XML_ATR_DEF_PASSWORD_USER, strResult);
                }
               
                // The item is attached before the backup settings and the template list are added
                // beneath it, so those come after its attributes in the file.
                xListElement.AppendChild(xItemElement);

                // FileBackupSettingInfo writes its own content into the item element;
                // ReadParamFile hands a child named FileBackup back to its LoadElement.
                FileBackupSettingInfo.SaveElement(xItemElement, xDocument);
                // Unlike SaveElement_Item, every dictionary entry is written here with no
                // IsTargetTemplate filter, so the count attribute matches the number of Template
                // children.
                if(m_dicExportPdfDetailedInfo.Count > 0)
                {
                    //テンプレート設定リストの数
                    System.Xml.XmlElement xChildElementTemplateInfo = xDocument.CreateElement(XML_ELE_TEMPLATE_INFO);
                    xChildElementTemplateInfo.SetAttribute(XML_ATR_COUNT, m_dicExportPdfDetailedInfo.Count.ToString());
                    xItemElement.AppendChild(xChildElementTemplateInfo);

                    foreach (CExportPdfDetailedInfo templateInfo in m_dicExportPdfDetailedInfo.Values)
                    {
                        //コンテンツエレメントを作る
                        System.Xml.XmlElement xChildElementTemplate = xDocument.CreateElement(XML_ELE_TEMPLATE);
                        xChildElementTemplate.SetAttribute(XML_ATR_ID, templateInfo.ID.ToString());
                        xChildElementTemplate.SetAttribute(XML_ATR_TEIKEI_TYPE, templateInfo.TeikeiType.ToString());
                        xChildElementTemplate.SetAttribute(XML_ATR_IS_EXPORT, templateInfo.IsExport.ToString());
                        xChildElementTemplate.SetAttribute(XML_ATR_EXPORT_KIND, templateInfo.ExportKind.ToString());

                        // The path depends on the export kind: PDF writes PathExport_Absolute, and
                        // any other kind writes PathExportForWebReport; ReadParamFile stores
                        // whichever came back into PathExport.
                        if (CExportPdfDetailedInfo.EExportKind.PDF == templateInfo.ExportKind)
                        {
                            xChildElementTemplate.SetAttribute("pathExport", templateInfo.PathExport_Absolute);
                        }
                        else
                        {
                            xChildElementTemplate.SetAttribute("pathExport", templateInfo.PathExportForWebReport);
                        }
                        xChildElementTemplate.SetAttribute(XML_ATR_PAPER_FORM, templateInfo.PaperForm.ToString());
                        xChildElementTemplate.SetAttribute(XML_ATR_SETTING_SECURE, templateInfo.SettingSecure.ToString());
                        //パスワードの暗号化
                        if (CCommon.EncryptStringOfAES(templateInfo.OwnerPassword, ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                        {
                            xChildElementTemplate.SetAttribute(XML_ATR_OWNER_PASSWORD, strResult);
                        }
                        //パスワードの暗号化
                        if (CCommon.EncryptStringOfAES(templateInfo.UserPassword, ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                        {
                            xChildElementTemplate.SetAttribute(XML_ATR_USER_PASSWORD, strResult);
                        }



                        xChildElementTemplate.SetAttribute(XML_ATR_EncryptionKind, templateInfo.EncryptionKind.ToString());
                        xChildElementTemplate.SetAttribute(XML_ATR_CanCopy, templateInfo.CanCopy.ToString());
                        xChildElementTemplate.SetAttribute(XML_ATR_CanEdit, templateInfo.CanEdit.ToString());
                        xChildElementTemplate.SetAttribute(XML_ATR_CanPrint, templateInfo.CanPrint.ToString());
                        xChildElementTemplate.SetAttribute(XML_ATR_Title, templateInfo.Title);
                        xChildElementTemplate.SetAttribute(XML_ATR_Creator, templateInfo.Creator);
                        xChildElementTemplate.SetAttribute(XML_ATR_Subject, templateInfo.Subject);
                        xChildElementTemplate.SetAttribute(XML_ATR_Keyword, templateInfo.Keyword);

                        //リストに追加する
                        xChildElementTemplateInfo.AppendChild(xChildElementTemplate);
                    }
                }

                // XmlDocument.Save creates or overwrites the file at the given path; I/O errors
                // raised here are caught below and turn into a false result.
                xDocument.Save(strPathParam);

                #endregion

                // Success is only reported after the file has been written.
                bRet = true;
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// パラメータファイルを読み込む
        /// </summary>
        /// <param name="strPathParam">対象パス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool ReadParamFile(string strPathParam)
        {
            // The result stays false unless the whole element path down to Item_Pdf is found and
            // read.
            bool bRet = false;
            //復号用の変数
            string strResult = "";

            try
            {
                #region XmlDocument読込

                XmlDocument xDocument = new XmlDocument();
                // Load throws on a missing file or on malformed XML; the catch block below turns
                // that into false.
                xDocument.Load(strPathParam);
                //DNAppエレメント
                XmlNode xNodeDNApp = xDocument.SelectSingleNode("DNApp");
                if (null != xNodeDNApp)
                {
                    //DneJobMngrエレメント
                    xNodeDNApp = xDocument.SelectSingleNode("DNApp/DneJobMngr");
                    if (null != xNodeDNApp)
                    {
                        //jobListエレメント
                        xNodeDNApp = xDocument.SelectSingleNode(XPATH_FORMAT_JOBLIST);
                        if (null != xNodeDNApp)
                        {
                            //Itemエレメント
                            xNodeDNApp = xDocument.SelectSingleNode(XPATH_FORMAT_Item_Pdf);
                            if (null != xNodeDNApp)
                            {
                                // The fallbacks used are JobID 0, DataCount 0 and
                                // ParentProcessType SvrMngr; Name keeps any bracketed parent-type
                                // prefix that CreateParamFile added.
                                this.JobID = CCommon.ConvertString2ulong(((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_JOB_ID), 0);
                                this.Name = ((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_NAME);
                                this.JobExecuteID = ((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_JOB_EXECUTE_ID);
                                this.AccountWindows = ((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_ACCOUNT_WINDOWS);
                                this.AccountDataNature = ((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_ACCOUNT_DATANATURE);
                                this.DataCount = CCommon.ConvertString2int(((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_DATA_COUNT), 0);
                                this.ParentProcessType = (CJobInfo.EParentProcessType)CCommon.ConvertString2Enum(((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_PARENT_PROCESS_TYPE), CJobInfo.EParentProcessType.SvrMngr);
                                // The absolute paths stored by CreateParamFile are assigned here
                                // to PathSource and PathTheme.
                                PathSource = ((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_PATH_SOURCE);
                                PathTheme = ((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_PATH_THEME);
                                ExecuteNewTemplate = CCommon.ConvertString2Bool(((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_SEL_ALL_TEMPLATE), true);
                                ExecMode = (EExecMode)CCommon.ConvertString2Enum(((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_EXEC_MODE), EExecMode.NORMAL);
                                // An absent attribute falls back to DO here, not to the NONE that
                                // LoadElement_Item uses.
                                PasswordInfo.ApplyDefaultPassword = (CExportFileInfo.EApplyDefaultPassword)CCommon.ConvertString2Enum(((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_APPLY_DEF_PASSWORD), CExportFileInfo.EApplyDefaultPassword.DO);
                                //復号化する
                                if (CCommon.DecryptStringOfAES(((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_DEF_PASSWORD_OWNER), ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                                {
                                    // As in the other loaders, a failed decryption leaves the
                                    // current default password in place.
                                    PasswordInfo.DefaultOwnerPassword = strResult;
                                }
                                //復号化する
                                if (CCommon.DecryptStringOfAES(((XmlElement)xNodeDNApp).GetAttribute(XML_ATR_DEF_PASSWORD_USER), ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                                {
                                    PasswordInfo.DefaultUserPassword = strResult;
                                }


                                // The dictionary is cleared before it is rebuilt, so reading
                                // replaces the template set rather than adding to it; an exception
                                // after this point leaves the scalar fields already overwritten
                                // and the dictionary only partly filled.
                                m_dicExportPdfDetailedInfo.Clear();
                                if (xNodeDNApp.ChildNodes != null)
                                {
                                    foreach (XmlNode xNextElement in xNodeDNApp.ChildNodes)
                                    {
                                        // A template-info child rebuilds the dictionary entries, a
                                        // FileBackup child feeds the backup settings, and any
                                        // other child is ignored.
                                        if (XML_ELE_TEMPLATE_INFO == xNextElement.Name)
                                        {
                                            foreach (XmlNode xTargetElement in xNextElement.ChildNodes)
                                            {
                                                if (XML_ELE_TEMPLATE == xTargetElement.Name)
                                                {
                                                    //各テンプレートの情報を保存する
                                                    CExportPdfDetailedInfo tempInfo = new CExportPdfDetailedInfo();
                                                    tempInfo.SystemInfo = this.SystemInfo;

                                                    // The same uint.MaxValue marker as in
                                                    // LoadElement_Item drops any Template whose ID comes
                                                    // back as that value.
                                                    tempInfo.ID = CCommon.ConvertString2uint(((XmlElement)xTargetElement).GetAttribute(XML_ATR_ID), uint.MaxValue);
                                                    if (uint.MaxValue != tempInfo.ID)
                                                    {
                                                        tempInfo.TeikeiType = (CImportHelper.ETeikeiType)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_TEIKEI_TYPE), CImportHelper.ETeikeiType.NONE);
                                                        tempInfo.IsExport = CCommon.ConvertString2Bool(((XmlElement)xTargetElement).GetAttribute(XML_ATR_IS_EXPORT), true);
                                                        tempInfo.ExportKind = (CExportPdfDetailedInfo.EExportKind)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_EXPORT_KIND), CExportPdfDetailedInfo.EExportKind.PDF);
                                                        // The path is stored as read, which is either the
                                                        // absolute path or the web-report path chosen by
                                                        // CreateParamFile.
                                                        tempInfo.PathExport = ((XmlElement)xTargetElement).GetAttribute("pathExport"); 
                                                        tempInfo.PaperForm = (EPaperForm)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_PAPER_FORM), EPaperForm.A4);
                                                        tempInfo.SettingSecure = (CExportPdfDetailedInfo.ESettingSecure)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_SETTING_SECURE), CExportPdfDetailedInfo.ESettingSecure.DO);

                                                        //パスワードの復号化
                                                        if(CCommon.DecryptStringOfAES(((XmlElement)xTargetElement).GetAttribute(XML_ATR_OWNER_PASSWORD), ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                                                        {
                                                            tempInfo.OwnerPassword = strResult;
                                                        }
                                                        if(CCommon.DecryptStringOfAES(((XmlElement)xTargetElement).GetAttribute(XML_ATR_USER_PASSWORD), ENCRYPTION_KEY_CExportPdfInfo, ref strResult))
                                                        {
                                                            tempInfo.UserPassword = strResult;
                                                        }


                                                        tempInfo.EncryptionKind = (CExportPdfOptionControl.EEncryptionKind)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_EncryptionKind), CExportPdfOptionControl.EEncryptionKind.DEFAULT);
                                                        tempInfo.CanCopy = (CExportPdfDetailedInfo.EPermit)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_CanCopy), CExportPdfDetailedInfo.EPermit.NO);
                                                        tempInfo.CanEdit = (CExportPdfDetailedInfo.EPermit)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_CanEdit), CExportPdfDetailedInfo.EPermit.NO);
                                                        tempInfo.CanPrint = (CExportPdfDetailedInfo.EPermit)CCommon.ConvertString2Enum(((XmlElement)xTargetElement).GetAttribute(XML_ATR_CanPrint), CExportPdfDetailedInfo.EPermit.NO);

                                                        tempInfo.Title = ((XmlElement)xTargetElement).GetAttribute(XML_ATR_Title);
                                                        tempInfo.Creator = ((XmlElement)xTargetElement).GetAttribute(XML_ATR_Creator);
                                                        tempInfo.Subject = ((XmlElement)xTargetElement).GetAttribute(XML_ATR_Subject);
                                                        tempInfo.Keyword = ((XmlElement)xTargetElement).GetAttribute(XML_ATR_Keyword);
                                                        

                                                        // A repeated ID makes Add throw; the catch block
                                                        // then returns false, with the entries added so far
                                                        // still in the dictionary.
                                                        m_dicExportPdfDetailedInfo.Add(tempInfo.ID, tempInfo);
                                                    }
                                                }
                                            }
                                        }
                                        else if("FileBackup" == xNextElement.Name)
                                        {
                                            // The backup element is passed whole to
                                            // FileBackupSettingInfo, which reads its own content
                                            // from it.
                                            FileBackupSettingInfo.LoadElement(xNextElement);
                                        }
                                    }
                                }

                                // True is returned once the Item_Pdf node has been found and all
                                // of its children processed.
                                bRet = true;
                            }
                        }
                    }
                }

                #endregion
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        } 

        #endregion

        #region OverrideToInfo - 情報チェック用メソッド

        /// <summary>
        /// 実行用情報のチェック
        /// </summary>
        /// <returns>チェック結果</returns>
        public override CJobInfo.EErrCode_Execute CheckValuesForExecute()
        {
            // 親のチェック
            CJobInfo.EErrCode_Execute nRet = base.CheckValuesForExecute();
            // No PDF-specific checks exist; any non-success code from the base is returned as is,
            // and otherwise SUCCESS is returned.
            if (nRet != CJobInfo.EErrCode_Execute.SUCCESS)
            {
                return nRet;
            }

            // チェック完了
            return CJobInfo.EErrCode_Execute.SUCCESS;
        }
        #endregion

        #region OverrideToInfo - 実行用情報出力メソッド
        /// <summary>
        /// ジョブ情報表示文字列取得
        /// </summary>
        /// <returns>ジョブ情報表示文字列</returns>
        public override string GetJobInfoString()
        {
            // 親の処理を実行
            string strRet = base.GetJobInfoString();

            // Two labelled sections are appended after the base text, separated by CRLF: the
            // absolute source path under ■基ファイル, then the absolute theme path under ■テンプレートファイル,
            // ending with a CRLF.
            strRet += string.Format("\r\n■基ファイル\r\n{0}\r\n■テンプレートファイル\r\n{1}\r\n", PathSource_Absolute, PathTheme_Absolute);
            return strRet;
        }
        #endregion

        /// <summary>
        /// パスワードの必要要件を満たしているか確認を行う
        /// </summary>
        /// <param name="strOwnerPassword">オーナー パスワード</param>
        /// <param name="strUserPassword">ユーザー パスワード</param>
        /// <returns>true:要件を満たす false:要件を満たさない</returns>
        public static bool CheckPassword(string strOwnerPassword, string strUserPassword)
        {
            // A user password without an owner password is refused with an error box; for example
            // ("", "abc") returns false, while ("own", "") passes this check.
            if(string.IsNullOrEmpty(strOwnerPassword) && !string.IsNullOrEmpty(strUserPassword))
            {
                SCMessageBoxWrapper.ShowMsgBoxError("ユーザーパスワードのみを設定することは出来ません。オーナーパスワードも設定してください。", CCommon.GetEnumMessage(CJobInfo.EFuncKind.PDF, typeof(CJobInfo.EFuncKind)));
                return false;
            }

            // Two non-empty passwords that CompareTo ranks as equal are refused with a warning
            // box; for example ("abc", "abc") returns false and ("abc", "xyz") returns true.
            if(!string.IsNullOrEmpty(strOwnerPassword) && !string.IsNullOrEmpty(strUserPassword) && strOwnerPassword.CompareTo(strUserPassword) == 0)
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning("オーナーパスワードとユーザーパスワードは、異なるパスワードを設定してください。", CCommon.GetEnumMessage(CJobInfo.EFuncKind.PDF, typeof(CJobInfo.EFuncKind)));
                return false;
            }
            // True is also returned when both passwords are empty; the failure cases show a
            // message box, so calling this method always interacts with the UI on refusal.
            return true;
        }
    }
}
