/*
 * Keeps the settings of one web report export job and moves them between memory and XML: a
 * dictionary of per-template entries keyed by template ID, a dictionary of button-field entries
 * keyed by field ID, and the scalar options for the button view. LoadElement_Item and
 * SaveElement_Item read and write these inside a job element, and in each the base class must
 * succeed before any web report data is touched. CreateParamFile writes the same data as a
 * standalone parameter file rooted at DNApp/DneJobMngr, and ReadParamFile reads such a file back
 * into this object. The two dictionaries are the shared state: the loaders add to them, the
 * writers walk them, DeepCopy rebuilds them for a copy, and CreateWebBtnInfo turns the button
 * entries into a CWebBtnInfo when the utilization form involves buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Webレポート情報
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CExportWebReportInfo : CExportFileInfo
    {
        #region 定数

        /// <summary>
        /// Webレポートジョブ情報取得用パス文字列
        /// </summary>
        public const string XPATH_FORMAT_Item_WebReport = "DNApp/DneJobMngr/JobList/Item_WebReport";

        /// <summary>
        /// Webレポートルート要素名
        /// </summary>
        public const string XML_ELE_ROOT_WEBREPORT = "Root_WebReport";

        /// <summary>
        /// Webレポートフォルダ要素名
        /// </summary>
        public const string XML_ELE_FOLDER_WEBREPORT = "Folder_WebReport";

        /// <summary>
        /// Webレポートアイテム要素名
        /// </summary>
        public const string XML_ELE_ITEM_WEBREPORT = "Item_WebReport";

        /// <summary>
        /// 表示種類属性名
        /// </summary>
        public const string XML_ATR_DISPLAY_KIND = "displayKind";

        /// <summary>
        /// 暗号キー
        /// </summary>
        private const string ENCRYPTION_KEY_CExportWebReportInfo = "DRAVAVEX.DorriNia.CExportWebReportInfo";

        #endregion

        #region メンバー変数


        /// <summary>
        /// Webレポート詳細情報リスト
        /// </summary>
        private Dictionary<uint, CExportWebReportDetailedInfo> m_dicExportWebReportDetailedInfo;

        /// <summary>
        /// テンプレートID
        /// </summary>
        private uint m_unTemplateID;

        /// <summary>
        /// ボタン分類グループID
        /// </summary>
        private uint m_unBtnClsGrpID;

        /// <summary>
        /// WebBtn詳細情報リスト
        /// </summary>
        private Dictionary<uint, CExportWebBtnDetailedInfo> m_dicExportWebBtnDetailedInfo;

        /// <summary>
        /// 絞込み条件入力欄
        /// </summary>
        private CWebBtnInfo.ECndInputArea m_enCndInputArea;

        /// <summary>
        /// 絞込み条件入力欄デフォルト表示
        /// </summary>
        private bool m_fCndInputArea_DefaultDisp;

        /// <summary>
        /// 自動絞込みデフォルト表示
        /// </summary>
        private bool m_fAutoFilter_DefaultDisp;

        /// <summary>
        /// 利用形態
        /// </summary>
        private CWebBtnInfo.EUtilizationForm m_enUtilizationForm;

        /// <summary>
        /// 利用可能な機能の種別
        /// </summary>
        private EUtilizationCtrl m_eUtilCtrl;

        #endregion

        #region プロパティ

        /// <summary>
        /// Webレポート詳細情報リスト
        /// </summary>
        [Browsable(false)]
        public Dictionary<uint, CExportWebReportDetailedInfo> ExportWebReportDetailedInfo
        {
            // Returns the live dictionary rather than a copy, so edits through it change what
            // SaveElement_Item and CreateParamFile write.
            get { return m_dicExportWebReportDetailedInfo; }
            // Replaces the dictionary reference itself; DeepCopy relies on this setter to give a
            // clone its own dictionary instead of the one it shares after MemberwiseClone.
            set { m_dicExportWebReportDetailedInfo = value; }
        }

        /// <summary>
        /// テンプレートID
        /// </summary>
        [Browsable(false)]
        public uint TemplateID
        {
            // Written out as the templateID attribute of WebBtnFieldInfo, and copied into
            // CWebBtnInfo by CreateWebBtnInfo.
            get { return m_unTemplateID; }
            set { m_unTemplateID = value; }
        }

        /// <summary>
        /// ボタン分類グループID
        /// </summary>
        [Browsable(false)]
        public uint BtnClassGrpID
        {
            // Round-trips through the btnClassGrpID attribute, and falls back to 0 when that
            // attribute is absent or cannot be converted.
            get { return m_unBtnClsGrpID; }
            set { m_unBtnClsGrpID = value; }
        }

        /// <summary>
        /// WebBtn詳細情報リスト
        /// </summary>
        [Browsable(false)]
        public Dictionary<uint, CExportWebBtnDetailedInfo> ExportWebBtnDetailedInfo
        {
            // Live dictionary keyed by FieldID; CreateWebBtnInfo walks its values to build the
            // field entries of a CWebBtnInfo.
            get { return m_dicExportWebBtnDetailedInfo; }
            set { m_dicExportWebBtnDetailedInfo = value; }
        }

        /// <summary>
        /// 絞込み条件入力欄
        /// </summary>
        [Browsable(false)]
        public CWebBtnInfo.ECndInputArea CndInputArea
        {
            // Defaults to CNDINPUTAREA_TOP both in the constructor and as the fallback when XML is
            // loaded.
            get { return m_enCndInputArea; }
            set { m_enCndInputArea = value; }
        }

        /// <summary>
        /// 絞込み条件入力欄デフォルト表示
        /// </summary>
        [Browsable(false)]
        public bool CndInputArea_DefaultDisp
        {
            // Defaults to true in the constructor and when the cndInputArea_DefaultDisp attribute
            // cannot be read.
            get { return m_fCndInputArea_DefaultDisp; }
            set { m_fCndInputArea_DefaultDisp = value; }
        }

        /// <summary>
        /// 自動絞込みデフォルト表示
        /// </summary>
        [Browsable(false)]
        public bool AutoFilter_DefaultDisp
        {
            // Defaults to false in the constructor and when the autoFilter_DefaultDisp attribute
            // cannot be read.
            get { return m_fAutoFilter_DefaultDisp; }
            set { m_fAutoFilter_DefaultDisp = value; }
        }

        /// <summary>
        /// 利用形態
        /// </summary>
        [CPropertyDisplayName("利用形態")]
        [CPropertyOrder(10)]
        [Editor(typeof(CUtilizationEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(CWebBtnInfo.EUtilizationForm.WEBREPORT)]
        public CWebBtnInfo.EUtilizationForm UtilizationForm
        {
            // The only property here shown in the property grid, edited through
            // CUtilizationEditor; its DefaultValue of WEBREPORT matches the constructor, so the
            // grid shows the value as non-default only after it is changed.
            get { return m_enUtilizationForm; }
            set { m_enUtilizationForm = value; }
        }

        /// <summary>
        /// 利用可能な機能の種別
        /// </summary>
        [Browsable(false)]
        public EUtilizationCtrl UtilizationCtrl
        {
            // Neither SaveElement_Item nor CreateParamFile writes this value to XML, so it exists
            // only in memory; DeepCopy carries it to a copy through MemberwiseClone.
            get { return m_eUtilCtrl; }
            set { m_eUtilCtrl = value; }
        }

        #endregion

        /// <summary>
        /// 新規作成時のデフォルトコンストラクタ
        /// </summary>
        /// <param name="cSystemInfo">システム情報 インスタンス 参照渡し</param>
        public CExportWebReportInfo(CSystemInfo cSystemInfo) : base(cSystemInfo)
        {
            // The same CSystemInfo reference is handed to each detail entry the loaders create, so
            // all of them share one system context.
            SystemInfo = cSystemInfo;

            // Element names the XML element this job is stored as, so jobs of this kind are saved
            // and found as Item_WebReport.
            Element = XML_ELE_ITEM_WEBREPORT;

            // FuncKind and FuncName mark this job as a web report job for whatever code dispatches
            // or displays jobs by function.
            FuncKind = EFuncKind.WEBREPORT;
            FuncName = @"Webレポート設定";

            // Webレポート詳細情報
            m_dicExportWebReportDetailedInfo = new Dictionary<uint, CExportWebReportDetailedInfo>();

            // 利用形態
            m_enUtilizationForm = CWebBtnInfo.EUtilizationForm.WEBREPORT;

            // テンプレートID
            m_unTemplateID = 0;

            // ボタン分類グループID
            m_unBtnClsGrpID = 0;

            // WebBtn詳細情報リスト
            m_dicExportWebBtnDetailedInfo = new Dictionary<uint, CExportWebBtnDetailedInfo>();

            // 絞込み条件入力欄
            m_enCndInputArea = CWebBtnInfo.ECndInputArea.CNDINPUTAREA_TOP;  // 多欄表示

            // 絞込み条件入力欄デフォルト表示
            m_fCndInputArea_DefaultDisp = true;

            // 自動絞込みデフォルト表示
            m_fAutoFilter_DefaultDisp = false;
        }

        /// <summary>
        /// ディープコピー用メソッド
        /// </summary>
        /// <remarks>
        /// 独自メンバーは都度追加必要
        /// </remarks>
        /// <returns>ディープコピーされたオブジェクト</returns>
        public override object DeepCopy()
        {
            // MemberwiseClone copies every field as-is, so straight after this both objects point
            // at the same two dictionaries, and the steps below replace them.
            CExportWebReportInfo cExportWebReportInfo
                = (CExportWebReportInfo)MemberwiseClone();

            // Webレポート詳細情報は参照渡しのため、直接コピーを実施する
            if (null != cExportWebReportInfo)
            {
                // メンバクラスのインスタンス作成
                cExportWebReportInfo.ExportWebReportDetailedInfo = new Dictionary<uint, CExportWebReportDetailedInfo>();

                // 内部クラスのメンバを作成
                foreach (KeyValuePair<uint, CExportWebReportDetailedInfo> kvp in m_dicExportWebReportDetailedInfo)
                {
                    // Keys are copied unchanged and each value is deep-copied, so editing a
                    // template in the clone leaves the original alone; a source holding templates
                    // 3 and 7 gives a clone with its own entries 3 and 7.
                    cExportWebReportInfo.ExportWebReportDetailedInfo.Add(kvp.Key, (CExportWebReportDetailedInfo)kvp.Value.DeepCopy());
                }

                // WebBtn詳細情報
                cExportWebReportInfo.ExportWebBtnDetailedInfo = new Dictionary<uint, CExportWebBtnDetailedInfo>();
                // The button-field dictionary gets the same treatment; without it both objects
                // would share one dictionary and changes to either would show in both.
                foreach (KeyValuePair<uint, CExportWebBtnDetailedInfo> kvp in m_dicExportWebBtnDetailedInfo)
                {
                    // Each button entry is duplicated through its own DeepCopy and keyed by the
                    // same field ID as in the source.
                    cExportWebReportInfo.ExportWebBtnDetailedInfo.Add(kvp.Key, (CExportWebBtnDetailedInfo)kvp.Value.DeepCopy());
                }
            }

            // The clone shares all remaining reference fields with the original, because only the
            // two dictionaries were rebuilt.
            return cExportWebReportInfo;
        }

        /// <summary>
        /// ジョブの新規作成
        /// </summary>
        /// <returns>登録 成功 or 失敗</returns>
        public override Boolean CreateJob()
        {
            // Adds nothing to the base behaviour; the result of the base registration is passed
            // straight through.
            Boolean fRet = base.CreateJob();

            return fRet;
        }

        /// <summary>
        /// ジョブの更新
        /// </summary>
        /// <returns>登録 成功 or 失敗</returns>
        public override Boolean UpdateJob()
        {
            // Passes the base update result through unchanged, with no web-report-specific work.
            Boolean fRet = base.UpdateJob();

            return fRet;
        }

        #region XMLからの読込・XMLへ登録

        /// <summary>
        /// ジョブプロパティをXMLから読み込む
        /// </summary>
        /// <param name="xmlNode">読み込み対象ノード</param>
        /// <param name="treeNode">ツリーノード</param>
        public override Boolean LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            // The base class loads the common job attributes first; if it returns false, none of
            // the web report data is read and false is returned.
            Boolean fRet = base.LoadElement_Item(xmlNode, treeNode);
            // The dictionaries are not cleared before loading, so loading into an object that
            // already holds entries adds to them, and a repeated key makes Dictionary.Add throw.
            if (fRet)
            {

                // 利用形態
                string strSel = ((XmlElement)xmlNode).GetAttribute("utilizationForm");
                // A missing or unreadable attribute falls back to WEBREPORT, the same default
                // the constructor and the DefaultValue attribute use.
                UtilizationForm = (CWebBtnInfo.EUtilizationForm)CCommon.ConvertString2Enum(strSel, CWebBtnInfo.EUtilizationForm.WEBREPORT);

                // 子孫ノードを取得
                if (xmlNode.ChildNodes != null)
                {
                    // 取得した子孫ノードをチェック
                    foreach (XmlNode childNode in xmlNode.ChildNodes)
                    {
                        // Any child other than the template list or WebBtnFieldInfo, text and
                        // comment nodes included, is ignored by this name test.
                        if (XML_ELE_TEMPLATE_INFO == childNode.Name)
                        {
                            foreach (XmlNode nodeTemp in childNode.ChildNodes)
                            {
                                // Only template elements inside the template list are read; other
                                // children there are skipped.
                                if (XML_ELE_TEMPLATE == nodeTemp.Name)
                                {
                                    // メンバの新規作成
                                    CExportWebReportDetailedInfo cExportWebReportDetailedInfo = new CExportWebReportDetailedInfo();
                                    // Gives the new entry the same system context as this job
                                    // before its values are filled in.
                                    cExportWebReportDetailedInfo.SystemInfo = this.SystemInfo;

                                    // uint.MaxValue is the fallback for the id conversion, so it
                                    // works as a sentinel for "no usable id".
                                    cExportWebReportDetailedInfo.ID = CCommon.ConvertString2uint(((XmlElement)nodeTemp).GetAttribute(XML_ATR_ID), uint.MaxValue);
                                    // An entry whose id comes back as uint.MaxValue is dropped
                                    // without error, leaving the other templates to load.
                                    if (uint.MaxValue != cExportWebReportDetailedInfo.ID)
                                    {
                                        // Fallbacks when attributes are absent or cannot be
                                        // converted: HYOJUN type, export on, TABLE display,
                                        // BELONGTO_TOTAL_TABLE hierarchy, and row and column 1.
                                        cExportWebReportDetailedInfo.TeikeiType = (CImportHelper.ETeikeiType)CCommon.ConvertString2Enum(((XmlElement)nodeTemp).GetAttribute(XML_ATR_TEIKEI_TYPE), CImportHelper.ETeikeiType.HYOJUN);
                                        cExportWebReportDetailedInfo.IsExport = CCommon.ConvertString2Bool(((XmlElement)nodeTemp).GetAttribute(XML_ATR_IS_EXPORT), true);
                                        cExportWebReportDetailedInfo.PathExport = ((XmlElement)nodeTemp).GetAttribute("pathExport");
                                        cExportWebReportDetailedInfo.DisplayKind = (CExportWebReportDetailedInfo.EDisplayKind)CCommon.ConvertString2Enum(((XmlElement)nodeTemp).GetAttribute(XML_ATR_DISPLAY_KIND), CExportWebReportDetailedInfo.EDisplayKind.TABLE);
                                        cExportWebReportDetailedInfo.HierarchyKind = (EExportHierarchyKind)CCommon.ConvertString2Enum(((XmlElement)nodeTemp).GetAttribute(XML_ATR_HIERARCHY_KIND), EExportHierarchyKind.BELONGTO_TOTAL_TABLE);
                                        // Missing row and column become 1 here, while
                                        // ReadParamFile uses 0 for the same attributes.
                                        cExportWebReportDetailedInfo.HierarchyRange.Row = CCommon.ConvertString2int(((XmlElement)nodeTemp).GetAttribute(XML_ATR_ROW), 1);
                                        cExportWebReportDetailedInfo.HierarchyRange.Col = CCommon.ConvertString2int(((XmlElement)nodeTemp).GetAttribute(XML_ATR_COL), 1);
                                        // データセレクタを使用するか否か
                                        cExportWebReportDetailedInfo.UseDataSelector = (CExportWebReportDetailedInfo.EUseDataSelector)CCommon.ConvertString2Enum(((XmlElement)nodeTemp).GetAttribute(XML_ATR_UseDataSelector), CExportWebReportDetailedInfo.EUseDataSelector.NO);
                                        // ボタン分類ID/ボタン分類名
                                        cExportWebReportDetailedInfo.BtnClsId = CCommon.ConvertString2uint(((XmlElement)nodeTemp).GetAttribute(XML_ATR_BtnClsId), 0);
                                        // GetAttribute returns an empty string, not null, for an
                                        // absent attribute, so BtnClsName and PathExport are never
                                        // null after loading.
                                        cExportWebReportDetailedInfo.BtnClsName = ((XmlElement)nodeTemp).GetAttribute(XML_ATR_BtnClsName);
                                        // パーツID
                                        cExportWebReportDetailedInfo.PartsId = CCommon.ConvertString2uint(((XmlElement)nodeTemp).GetAttribute(XML_ATR_PartsId), 0);

                                        // 対象メンバリストに追加
                                        this.m_dicExportWebReportDetailedInfo.Add(cExportWebReportDetailedInfo.ID, cExportWebReportDetailedInfo);
                                    }
                                }
                            }
                        }
                        else if ("WebBtnFieldInfo" == childNode.Name)
                        {
                            // A WebBtnFieldInfo element holds the scalar button-view settings as
                            // attributes and the individual fields as children.
                            XmlElement element = (XmlElement)childNode;

                            // IDs that are missing or cannot be converted become 0.
                            this.TemplateID = CCommon.ConvertString2uint(element.GetAttribute("templateID"), 0);
                            this.BtnClassGrpID = CCommon.ConvertString2uint(element.GetAttribute("btnClassGrpID"), 0);

                            // These fallbacks match the constructor defaults, so a job saved
                            // without this element loads the same as a new job.
                            this.CndInputArea = (CWebBtnInfo.ECndInputArea)CCommon.ConvertString2Enum(element.GetAttribute("cndInputArea"), CWebBtnInfo.ECndInputArea.CNDINPUTAREA_TOP);
                            this.CndInputArea_DefaultDisp = CCommon.ConvertString2Bool(element.GetAttribute("cndInputArea_DefaultDisp"), true);
                            this.AutoFilter_DefaultDisp = CCommon.ConvertString2Bool(element.GetAttribute("autoFilter_DefaultDisp"), false);

                            // Each WebBtnField child becomes one entry; other child names are
                            // skipped.
                            foreach (XmlNode elementTemp in childNode.ChildNodes)
                            {
                                if ("WebBtnField" == elementTemp.Name)
                                {
                                    // The name test above ensures this node is an element, so the
                                    // cast succeeds.
                                    XmlElement fldElement = (XmlElement)elementTemp;

                                    CExportWebBtnDetailedInfo exportWebBtnDetailedInfo = new CExportWebBtnDetailedInfo();
                                    // The field entry shares this job's system context, the same
                                    // as the template entries.
                                    exportWebBtnDetailedInfo.SystemInfo = this.SystemInfo;

                                    // A missing fieldID becomes key 0, so two fields without an id
                                    // collide and the second Add throws ArgumentException.
                                    exportWebBtnDetailedInfo.FieldID = CCommon.ConvertString2uint(fldElement.GetAttribute("fieldID"), 0u);
                                    // orderNum is stored as read; nothing here sorts by it, and
                                    // entries keep the order in which they were added.
                                    exportWebBtnDetailedInfo.OrderNum = CCommon.ConvertString2uint(fldElement.GetAttribute("orderNum"), 0u);
                                    // Fallbacks are COLDISP_YES for column display and
                                    // CNDAPPMTH_ITEM_SELECT for how the condition is applied.
                                    exportWebBtnDetailedInfo.ColumnDisplay = (CWebBtnFldInfo.EColumnDisplay)CCommon.ConvertString2Enum(fldElement.GetAttribute("columnDisplay"), CWebBtnFldInfo.EColumnDisplay.COLDISP_YES);
                                    exportWebBtnDetailedInfo.CndAppMethod = (CWebBtnFldInfo.ECndAppMethod)CCommon.ConvertString2Enum(fldElement.GetAttribute("cndAppMethod"), CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_ITEM_SELECT);
                                    exportWebBtnDetailedInfo.MasterFilePath = fldElement.GetAttribute("masterFilePath");
                                    exportWebBtnDetailedInfo.MasterFile_FieldNum = CCommon.ConvertString2uint(fldElement.GetAttribute("masterFileFieldNum"), 0);
                                    // The record number falls back to 1 and the field number to 0.
                                    exportWebBtnDetailedInfo.MasterFile_RecordNum = CCommon.ConvertString2uint(fldElement.GetAttribute("masterFileRecordNum"), 1);

                                    // 対象メンバリストに追加
                                    this.m_dicExportWebBtnDetailedInfo.Add(exportWebBtnDetailedInfo.FieldID, exportWebBtnDetailedInfo);
                                }
                            }
                        }
                    }
                }

                // Reached only when the base load succeeded; an exception from a cast or a
                // duplicate key leaves this method instead of reaching here.
                fRet = true;
            }

            return fRet;
        }

        /// <summary>
        /// ジョブプロパティをXMLへ保存
        /// </summary>
        /// <param name="jobInfo">ジョブ情報</param>
        /// <param name="treeNode">ツリーノード</param>
        /// <param name="xmlElement">XML書き込み先エレメント</param>
        /// <param name="xmlDoc">XMLドキュメント</param>
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            // Starts as false, so a failed base save returns false with nothing
            // web-report-specific written.
            bool fRet = false;

            // The base class writes the common job attributes into xmlElement first, and the
            // elements built below go inside that same element.
            fRet = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            // jobInfo is cast to CExportWebReportInfo below, so passing any other job type throws
            // InvalidCastException; note that the utilization form comes from jobInfo while the
            // dictionaries come from this.
            if (fRet)
            {
                // ジョブ情報
                CExportWebReportInfo exportWebReportInfo = (CExportWebReportInfo)jobInfo;

                // 利用形態
                xmlElement.SetAttribute("utilizationForm", exportWebReportInfo.UtilizationForm.ToString());

                // The template list element is written only when there is at least one template;
                // an empty dictionary writes none.
                if (0 < m_dicExportWebReportDetailedInfo.Count)
                {
                    XmlElement wrTemplateInfo = xmlDoc.CreateElement(XML_ELE_TEMPLATE_INFO);
                    // The count records every entry in the dictionary, including any that the
                    // IsTargetTemplate filter below leaves out, so it can be larger than the
                    // number of child elements.
                    wrTemplateInfo.SetAttribute(XML_ATR_COUNT, m_dicExportWebReportDetailedInfo.Count.ToString());// 件数
                    // Appending the list before filling it has no effect on the result, because
                    // XmlElement children can still be added after the parent is attached.
                    xmlElement.AppendChild(wrTemplateInfo);

                    // Entries are written in the dictionary's enumeration order.
                    foreach (CExportWebReportDetailedInfo cExportWebReportDetailedInfo in m_dicExportWebReportDetailedInfo.Values)
                    {
                        // Only template types that CTemplateInfo accepts for the WEBREPORT output
                        // mode are saved; the others are left out without error.
                        if (CTemplateInfo.IsTargetTemplate(CTemplateInfo.EOutputMode.WEBREPORT
                                                               , cExportWebReportDetailedInfo.TeikeiType))
                        {
                            // 対象テンプレートエレメント作成
                            XmlElement wrTemplate = xmlDoc.CreateElement(XML_ELE_TEMPLATE);

                            // Each attribute here matches one that LoadElement_Item reads back, so
                            // a saved template reloads with the same values.
                            wrTemplate.SetAttribute(XML_ATR_ID, cExportWebReportDetailedInfo.ID.ToString());// 定型ID
                            wrTemplate.SetAttribute(XML_ATR_TEIKEI_TYPE, cExportWebReportDetailedInfo.TeikeiType.ToString());// 出力種別
                            wrTemplate.SetAttribute(XML_ATR_IS_EXPORT, cExportWebReportDetailedInfo.IsExport.ToString());// 定型出力
                            wrTemplate.SetAttribute("pathExport", cExportWebReportDetailedInfo.PathExport);// 出力先フォルダパス
                            wrTemplate.SetAttribute(XML_ATR_DISPLAY_KIND, cExportWebReportDetailedInfo.DisplayKind.ToString());// 表示種類
                            wrTemplate.SetAttribute(XML_ATR_HIERARCHY_KIND, cExportWebReportDetailedInfo.HierarchyKind.ToString());// 階層種類
                            // Row and column are written as decimal text and parsed back with
                            // ConvertString2int.
                            wrTemplate.SetAttribute(XML_ATR_ROW, cExportWebReportDetailedInfo.HierarchyRange.Row.ToString());// 行
                            wrTemplate.SetAttribute(XML_ATR_COL, cExportWebReportDetailedInfo.HierarchyRange.Col.ToString());// 列
                            // データセレクタを使用するか否か
                            wrTemplate.SetAttribute(XML_ATR_UseDataSelector, cExportWebReportDetailedInfo.UseDataSelector.ToString());
                            // ボタン分類ID/ボタン分類名
                            wrTemplate.SetAttribute(XML_ATR_BtnClsId, cExportWebReportDetailedInfo.BtnClsId.ToString());
                            // BtnClsName is written as-is; XmlElement escapes characters such as
                            // ampersands and quotes when the document is serialized.
                            wrTemplate.SetAttribute(XML_ATR_BtnClsName, cExportWebReportDetailedInfo.BtnClsName);
                            // パーツID
                            wrTemplate.SetAttribute(XML_ATR_PartsId, cExportWebReportDetailedInfo.PartsId.ToString());


                            // 対象テンプレートをエレメントへ追加
                            wrTemplateInfo.AppendChild(wrTemplate);
                        }
                    }
                }

                // WebBtnField
                XmlElement webBtnFldInfo = xmlDoc.CreateElement("WebBtnFieldInfo");
                // WebBtnFieldInfo is always written, even when there are no button fields, so the
                // scalar button settings survive a save and reload.
                webBtnFldInfo.SetAttribute("templateID", this.TemplateID.ToString());
                webBtnFldInfo.SetAttribute("btnClassGrpID", this.BtnClassGrpID.ToString());
                webBtnFldInfo.SetAttribute("cndInputArea", this.CndInputArea.ToString());
                webBtnFldInfo.SetAttribute("cndInputArea_DefaultDisp", this.CndInputArea_DefaultDisp.ToString());
                webBtnFldInfo.SetAttribute("autoFilter_DefaultDisp", this.AutoFilter_DefaultDisp.ToString());
                // Appended after the template list, but the loader finds children by name, so
                // their order does not matter when reading.
                xmlElement.AppendChild(webBtnFldInfo);
                // One WebBtnField child per dictionary entry, carrying the same attributes the
                // loader expects.
                foreach (CExportWebBtnDetailedInfo exportWebBtnDetailedInfo in m_dicExportWebBtnDetailedInfo.Values)
                {
                    XmlElement webBtnFld = xmlDoc.CreateElement("WebBtnField");
                    webBtnFld.SetAttribute("fieldID", exportWebBtnDetailedInfo.FieldID.ToString());
                    webBtnFld.SetAttribute("orderNum", exportWebBtnDetailedInfo.OrderNum.ToString());
                    webBtnFld.SetAttribute("columnDisplay", exportWebBtnDetailedInfo.ColumnDisplay.ToString());
                    webBtnFld.SetAttribute("cndAppMethod", exportWebBtnDetailedInfo.CndAppMethod.ToString());
                    webBtnFld.SetAttribute("masterFilePath", exportWebBtnDetailedInfo.MasterFilePath);
                    webBtnFld.SetAttribute("masterFileFieldNum", exportWebBtnDetailedInfo.MasterFile_FieldNum.ToString());
                    webBtnFld.SetAttribute("masterFileRecordNum", exportWebBtnDetailedInfo.MasterFile_RecordNum.ToString());

                    // Each field element is nested under WebBtnFieldInfo, which is where both
                    // loaders look for it.
                    webBtnFldInfo.AppendChild(webBtnFld);
                }

                // Set true only after the whole web report part has been appended to xmlElement.
                fRet = true;
            }

            return fRet;
        }


        #endregion

        #region 外部からの参照（ジョブ登録・修正ダイアログ）
        /// <summary>
        /// プロパティの表示状態
        /// </summary>
        /// <param name="desc">プロパティディスクリプタ</param>
        /// <returns>結果</returns>
        public bool IsAddProperty(PropertyDescriptor desc)
        {
            // true shows the property; only the one name tested below is hidden from the job
            // dialog.
            bool fRet = true;

            // The name is upper-cased on both sides, so the comparison ignores case.
            string upper = desc.Name.ToUpper();

            // The backup settings display property is hidden for web report jobs; every other
            // property descriptor returns true.
            if (upper.Equals(PROP_NAME_FileBackupSettingInfoDisplay.ToUpper()))// バックアップ設定
            {
                fRet = false;
            }

            return fRet;
        }
        #endregion

        #region コマンドファイル作成
        /// <summary>
        /// コマンドファイル出力
        /// </summary>
        /// <param name="strPathParam">パラメーターファイルパス</param>
        /// <param name="nDataCount">対象件数</param>
        /// <returns>生成 成功 or 失敗</returns>
        public override bool CreateParamFile(string strPathParam, int nDataCount)
        {
            // Any exception thrown while building or saving the document ends in the catch below,
            // so the method reports failure rather than throwing.
            bool fRet = false;

            try
            {
                // XML宣言
                XmlDocument cXmlDocument = new XmlDocument();
                // Declares UTF-8, which XmlDocument.Save uses to write the file.
                XmlDeclaration xmlDeclaration = cXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                cXmlDocument.AppendChild(xmlDeclaration);

                // The newline keeps the root element on a new line after the declaration.
                XmlWhitespace crlf = cXmlDocument.CreateWhitespace(Environment.NewLine);
                cXmlDocument.AppendChild(crlf);

                // ルート
                XmlElement wrRoot = cXmlDocument.CreateElement("DNApp");
                // The version attributes on DNApp and DneJobMngr are written as fixed text;
                // ReadParamFile does not check them.
                wrRoot.SetAttribute("version", "4.0");
                cXmlDocument.AppendChild(wrRoot);

                // ジョブマネージャー
                XmlElement wrJobManager = cXmlDocument.CreateElement("DneJobMngr");
                wrJobManager.SetAttribute("version", "1.0");
                wrRoot.AppendChild(wrJobManager);

                // ジョブリスト
                XmlElement wrJobList = cXmlDocument.CreateElement(XML_ELE_JOBLIST);
                // The nesting built here (DNApp, DneJobMngr, job list, job) is the chain that
                // ReadParamFile walks step by step before it reads any value.
                wrJobManager.AppendChild(wrJobList);

                // ジョブ
                XmlElement wrItemReport = cXmlDocument.CreateElement(XML_ELE_ITEM_WEBREPORT);
                // The job id is always written, including 0 for a job that has not been registered
                // yet.
                wrItemReport.SetAttribute(XML_ATR_JOB_ID, this.JobID.ToString());
                // A registered job gets its real name; a JobID of 0 gets the
                // STR_JOB_NEMAE_NOT_INSERT name instead.
                if (this.JobID > 0)
                {
                    // Jobs started with parent type Invalid or SvrMngr keep their plain name.
                    if (this.ParentProcessType == CJobInfo.EParentProcessType.Invalid || this.ParentProcessType == CJobInfo.EParentProcessType.SvrMngr)
                    {
                        wrItemReport.SetAttribute(XML_ATR_NAME, this.Name);
                    }
                    else
                    {
                        // Any other parent type is put in front of the name as 【type】, so a job
                        // named Daily started by another process becomes 【type】Daily, with the
                        // enum's ToString text as the type.
                        wrItemReport.SetAttribute(XML_ATR_NAME, string.Format("【{0}】{1}", this.ParentProcessType.ToString(), this.Name));
                    }
                }
                else
                {
                    // This name stands in for the job name when the job has no id.
                    wrItemReport.SetAttribute(XML_ATR_NAME, STR_JOB_NEMAE_NOT_INSERT);
                }

                // These attributes are read back by ReadParamFile with matching names; the
                // absolute paths are written, while ReadParamFile assigns them to PathSource and
                // PathTheme.
                wrItemReport.SetAttribute(XML_ATR_JOB_EXECUTE_ID, this.JobExecuteID);
                wrItemReport.SetAttribute(XML_ATR_ACCOUNT_WINDOWS, this.AccountWindows);
                wrItemReport.SetAttribute(XML_ATR_ACCOUNT_DATANATURE, this.AccountDataNature);
                // nDataCount comes from the caller, not from this object, and is read back as
                // DataCount.
                wrItemReport.SetAttribute(XML_ATR_DATA_COUNT, nDataCount.ToString());
                wrItemReport.SetAttribute(XML_ATR_PARENT_PROCESS_TYPE, this.ParentProcessType.ToString());// 起動元処理
                wrItemReport.SetAttribute(XML_ATR_PATH_SOURCE, this.PathSource_Absolute);// 対象データ格納パス
                wrItemReport.SetAttribute(XML_ATR_PATH_THEME, this.PathTheme_Absolute);// テーマデータ格納パス
                // ExecuteNewTemplate is written under the XML_ATR_SEL_ALL_TEMPLATE attribute name,
                // and ReadParamFile reads it from that name with true as the fallback.
                wrItemReport.SetAttribute(XML_ATR_SEL_ALL_TEMPLATE, this.ExecuteNewTemplate.ToString());
                wrItemReport.SetAttribute(XML_ATR_EXEC_MODE, this.ExecMode.ToString());
                wrItemReport.SetAttribute("utilizationForm", this.UtilizationForm.ToString());

                wrJobList.AppendChild(wrItemReport);

                // As in SaveElement_Item, the template list is left out when the dictionary is
                // empty.
                if (0 < m_dicExportWebReportDetailedInfo.Count)
                {
                    XmlElement wrTemplateInfo = cXmlDocument.CreateElement(XML_ELE_TEMPLATE_INFO);
                    wrTemplateInfo.SetAttribute(XML_ATR_COUNT, m_dicExportWebReportDetailedInfo.Count.ToString());
                    wrItemReport.AppendChild(wrTemplateInfo);

                    // Unlike SaveElement_Item, every template is written here with no
                    // IsTargetTemplate filter, so the count matches the number of children.
                    foreach (CExportWebReportDetailedInfo template in m_dicExportWebReportDetailedInfo.Values)
                    {
                        // 対象テンプレートエレメント作成
                        XmlElement wrTemplate = cXmlDocument.CreateElement(XML_ELE_TEMPLATE);

                        // No hierarchy-kind attribute is written here, and ReadParamFile reads
                        // none, so hierarchy kind does not travel through the parameter file.
                        wrTemplate.SetAttribute(XML_ATR_ID, template.ID.ToString());// 定型ID
                        wrTemplate.SetAttribute(XML_ATR_TEIKEI_TYPE, template.TeikeiType.ToString());// 出力種別
                        wrTemplate.SetAttribute(XML_ATR_IS_EXPORT, template.IsExport.ToString());// 定型出力
                        wrTemplate.SetAttribute("pathExport", template.PathExport);// 出力先フォルダパス
                        wrTemplate.SetAttribute(XML_ATR_DISPLAY_KIND, template.DisplayKind.ToString());// 表示種類
                        // Row and column are written as stored; ReadParamFile falls back to 0 for
                        // them when missing.
                        wrTemplate.SetAttribute(XML_ATR_ROW, template.HierarchyRange.Row.ToString());// 行
                        wrTemplate.SetAttribute(XML_ATR_COL, template.HierarchyRange.Col.ToString());// 列
                        // データセレクタを使用するか否か
                        wrTemplate.SetAttribute(XML_ATR_UseDataSelector, template.UseDataSelector.ToString());
                        // ボタン分類ID/ボタン分類名
                        wrTemplate.SetAttribute(XML_ATR_BtnClsId, template.BtnClsId.ToString());
                        wrTemplate.SetAttribute(XML_ATR_BtnClsName, template.BtnClsName);
                        // パーツID
                        wrTemplate.SetAttribute(XML_ATR_PartsId, template.PartsId.ToString());

                        wrTemplateInfo.AppendChild(wrTemplate);
                    }
                }

                // WebBtnField
                XmlElement webBtnFldInfo = cXmlDocument.CreateElement("WebBtnFieldInfo");
                // The button settings block matches the one SaveElement_Item writes and is always
                // present, even when no button fields exist.
                webBtnFldInfo.SetAttribute("templateID", this.TemplateID.ToString());
                webBtnFldInfo.SetAttribute("btnClassGrpID", this.BtnClassGrpID.ToString());
                webBtnFldInfo.SetAttribute("cndInputArea", this.CndInputArea.ToString());
                webBtnFldInfo.SetAttribute("cndInputArea_DefaultDisp", this.CndInputArea_DefaultDisp.ToString());
                webBtnFldInfo.SetAttribute("autoFilter_DefaultDisp", this.AutoFilter_DefaultDisp.ToString());
                // Nested in the job element, where ReadParamFile looks for WebBtnFieldInfo by
                // name.
                wrItemReport.AppendChild(webBtnFldInfo);
                foreach (CExportWebBtnDetailedInfo exportWebBtnDetailedInfo in m_dicExportWebBtnDetailedInfo.Values)
                {
                    // Each button field is written with the same attributes ReadParamFile reads
                    // back into a new entry.
                    XmlElement webBtnFld = cXmlDocument.CreateElement("WebBtnField");
                    webBtnFld.SetAttribute("fieldID", exportWebBtnDetailedInfo.FieldID.ToString());
                    webBtnFld.SetAttribute("orderNum", exportWebBtnDetailedInfo.OrderNum.ToString());
                    webBtnFld.SetAttribute("columnDisplay", exportWebBtnDetailedInfo.ColumnDisplay.ToString());
                    webBtnFld.SetAttribute("cndAppMethod", exportWebBtnDetailedInfo.CndAppMethod.ToString());
                    webBtnFld.SetAttribute("masterFilePath", exportWebBtnDetailedInfo.MasterFilePath);
                    webBtnFld.SetAttribute("masterFileFieldNum", exportWebBtnDetailedInfo.MasterFile_FieldNum.ToString());
                    webBtnFld.SetAttribute("masterFileRecordNum", exportWebBtnDetailedInfo.MasterFile_RecordNum.ToString());

                    webBtnFldInfo.AppendChild(webBtnFld);
                }

                // The file is written only after the whole tree is built; if Save throws, the
                // catch returns false.
                cXmlDocument.Save(strPathParam);

                fRet = true;
            }
            catch
            {
                // Every exception is turned into false, and the cause is not reported.
                fRet = false;
            }

            return fRet;
        }
        #endregion

        #region ジョブ実行

        /// <summary>
        /// コマンドファイルの取込み
        /// </summary>
        /// <param name="strPathParam">パラメータファイルパス</param>
        /// <returns>取込み 成功 or 失敗</returns>
        public bool ReadParamFile(string strPathParam)
        {
            // Stays false unless the Item_WebReport element is found and fully read.
            bool fRet = false;

            try
            {
                // パラメーターファイルを読み込む
                XmlDocument xmlDoc = new XmlDocument();
                // A missing file or malformed XML throws, which the catch turns into false.
                xmlDoc.Load(strPathParam);

                // パラメーターファイルバージョン
                XmlNode node = xmlDoc.SelectSingleNode("DNApp");
                // Each level of the expected nesting is checked in turn; if any is missing the
                // method returns false without changing this object.
                if (node != null)
                {
                    // パラメーターファイルバージョン
                    node = xmlDoc.SelectSingleNode("DNApp/DneJobMngr");
                    if (node != null)
                    {
                        // ジョブリスト
                        node = xmlDoc.SelectSingleNode(XPATH_FORMAT_JOBLIST);
                        if (node != null)
                        {
                            // コマンドファイル
                            node = xmlDoc.SelectSingleNode(XPATH_FORMAT_Item_WebReport);
                            // SelectSingleNode returns only the first match, so only the first
                            // Item_WebReport in the file is read.
                            if (node != null)
                            {
                                // ジョブ情報
                                JobID = CCommon.ConvertString2ulong(((XmlElement)node).GetAttribute(XML_ATR_JOB_ID), 0);// ジョブID
                                Name = ((XmlElement)node).GetAttribute(XML_ATR_NAME);// ジョブ名称
                                JobExecuteID = ((XmlElement)node).GetAttribute(XML_ATR_JOB_EXECUTE_ID);// 実行者ID
                                AccountWindows = ((XmlElement)node).GetAttribute(XML_ATR_ACCOUNT_WINDOWS);// Windowsログインアカウント
                                AccountDataNature = ((XmlElement)node).GetAttribute(XML_ATR_ACCOUNT_DATANATURE);// データベースログインアカウント
                                // Fallbacks for unreadable values: 0 data count, SvrMngr parent
                                // type, ExecuteNewTemplate true, NORMAL exec mode and WEBREPORT
                                // utilization form.
                                DataCount = CCommon.ConvertString2int(((XmlElement)node).GetAttribute(XML_ATR_DATA_COUNT), 0);// ジョブ対象データ件数
                                ParentProcessType = (CJobInfo.EParentProcessType)CCommon.ConvertString2Enum(((XmlElement)node).GetAttribute(XML_ATR_PARENT_PROCESS_TYPE), CJobInfo.EParentProcessType.SvrMngr);// 起動元処理
                                PathSource = ((XmlElement)node).GetAttribute(XML_ATR_PATH_SOURCE);// 対象データ格納パス
                                PathTheme = ((XmlElement)node).GetAttribute(XML_ATR_PATH_THEME);// テーマデータ格納パス
                                ExecuteNewTemplate = CCommon.ConvertString2Bool(((XmlElement)node).GetAttribute(XML_ATR_SEL_ALL_TEMPLATE), true);
                                ExecMode = (EExecMode)CCommon.ConvertString2Enum(((XmlElement)node).GetAttribute(XML_ATR_EXEC_MODE), EExecMode.NORMAL);
                                // Reads utilizationForm from the job element, where
                                // CreateParamFile writes it.
                                UtilizationForm = (CWebBtnInfo.EUtilizationForm)CCommon.ConvertString2Enum(((XmlElement)node).GetAttribute("utilizationForm"), CWebBtnInfo.EUtilizationForm.WEBREPORT);

                                // Both dictionaries are emptied before filling, so reading a file
                                // replaces any earlier contents rather than adding to them as
                                // LoadElement_Item does.
                                m_dicExportWebReportDetailedInfo.Clear();
                                m_dicExportWebBtnDetailedInfo.Clear();

                                // 取得した子孫ノードをチェック
                                if (node.ChildNodes != null)
                                {
                                    // Children are matched by name, so their order in the file
                                    // does not matter.
                                    foreach (XmlNode elementTemp in node.ChildNodes)
                                    {
                                        if (XML_ELE_TEMPLATE_INFO == elementTemp.Name)
                                        {
                                            foreach (XmlNode nodeTemp in elementTemp.ChildNodes)
                                            {
                                                if (XML_ELE_TEMPLATE == nodeTemp.Name)
                                                {
                                                    // メンバの新規作成
                                                    CExportWebReportDetailedInfo cExportWebReportDetailedInfo = new CExportWebReportDetailedInfo();
                                                    cExportWebReportDetailedInfo.SystemInfo = this.SystemInfo;

                                                    // uint.MaxValue is again the sentinel for a template
                                                    // with no usable id, and such a template is skipped.
                                                    cExportWebReportDetailedInfo.ID = CCommon.ConvertString2uint(((XmlElement)nodeTemp).GetAttribute(XML_ATR_ID), uint.MaxValue);
                                                    if (uint.MaxValue != cExportWebReportDetailedInfo.ID)
                                                    {
                                                        cExportWebReportDetailedInfo.TeikeiType = (CImportHelper.ETeikeiType)CCommon.ConvertString2Enum(((XmlElement)nodeTemp).GetAttribute(XML_ATR_TEIKEI_TYPE), CImportHelper.ETeikeiType.HYOJUN);
                                                        cExportWebReportDetailedInfo.IsExport = CCommon.ConvertString2Bool(((XmlElement)nodeTemp).GetAttribute(XML_ATR_IS_EXPORT), true);
                                                        cExportWebReportDetailedInfo.PathExport = ((XmlElement)nodeTemp).GetAttribute("pathExport");
                                                        cExportWebReportDetailedInfo.DisplayKind = (CExportWebReportDetailedInfo.EDisplayKind)CCommon.ConvertString2Enum(((XmlElement)nodeTemp).GetAttribute(XML_ATR_DISPLAY_KIND), CExportWebReportDetailedInfo.EDisplayKind.TABLE);
                                                        // Missing row and column become 0 here, where
                                                        // LoadElement_Item uses 1.
                                                        cExportWebReportDetailedInfo.HierarchyRange.Row = CCommon.ConvertString2int(((XmlElement)nodeTemp).GetAttribute(XML_ATR_ROW), 0);
                                                        cExportWebReportDetailedInfo.HierarchyRange.Col = CCommon.ConvertString2int(((XmlElement)nodeTemp).GetAttribute(XML_ATR_COL), 0);
                                                        // データセレクタを使用するか否か
                                                        cExportWebReportDetailedInfo.UseDataSelector = (CExportWebReportDetailedInfo.EUseDataSelector)CCommon.ConvertString2Enum(((XmlElement)nodeTemp).GetAttribute(XML_ATR_UseDataSelector), CExportWebReportDetailedInfo.EUseDataSelector.NO);
                                                        // ボタン分類ID/ボタン分類名
                                                        cExportWebReportDetailedInfo.BtnClsId = CCommon.ConvertString2uint(((XmlElement)nodeTemp).GetAttribute(XML_ATR_BtnClsId), 0);
                                                        // An absent button class name is stored as an empty
                                                        // string.
                                                        cExportWebReportDetailedInfo.BtnClsName = ((XmlElement)nodeTemp).GetAttribute(XML_ATR_BtnClsName);
                                                        // パーツID
                                                        cExportWebReportDetailedInfo.PartsId = CCommon.ConvertString2uint(((XmlElement)nodeTemp).GetAttribute(XML_ATR_PartsId), 0);

                                                        // 対象メンバリストに追加
                                                        this.m_dicExportWebReportDetailedInfo.Add(cExportWebReportDetailedInfo.ID, cExportWebReportDetailedInfo);
                                                    }
                                                }
                                            }
                                        }
                                        else if ("WebBtnFieldInfo" == elementTemp.Name)
                                        {
                                            // The scalar button settings use the same fallbacks as
                                            // in LoadElement_Item.
                                            XmlElement element = (XmlElement)elementTemp;

                                            this.TemplateID = CCommon.ConvertString2uint(element.GetAttribute("templateID"), 0);
                                            this.BtnClassGrpID = CCommon.ConvertString2uint(element.GetAttribute("btnClassGrpID"), 0);

                                            this.CndInputArea = (CWebBtnInfo.ECndInputArea)CCommon.ConvertString2Enum(element.GetAttribute("cndInputArea"), CWebBtnInfo.ECndInputArea.CNDINPUTAREA_TOP);
                                            this.CndInputArea_DefaultDisp = CCommon.ConvertString2Bool(element.GetAttribute("cndInputArea_DefaultDisp"), true);
                                            this.AutoFilter_DefaultDisp = CCommon.ConvertString2Bool(element.GetAttribute("autoFilter_DefaultDisp"), false);

                                            foreach (XmlNode childNode in elementTemp.ChildNodes)
                                            {
                                                if ("WebBtnField" == childNode.Name)
                                                {
                                                    XmlElement fldElement = (XmlElement)childNode;

                                                    CExportWebBtnDetailedInfo exportWebBtnDetailedInfo = new CExportWebBtnDetailedInfo();
                                                    exportWebBtnDetailedInfo.SystemInfo = this.SystemInfo;

                                                    // Fields without a fieldID all get key 0, so a
                                                    // second such field makes Add throw, which ends in
                                                    // false.
                                                    exportWebBtnDetailedInfo.FieldID = CCommon.ConvertString2uint(fldElement.GetAttribute("fieldID"), 0u);
                                                    exportWebBtnDetailedInfo.OrderNum = CCommon.ConvertString2uint(fldElement.GetAttribute("orderNum"), 0u);
                                                    exportWebBtnDetailedInfo.ColumnDisplay = (CWebBtnFldInfo.EColumnDisplay)CCommon.ConvertString2Enum(fldElement.GetAttribute("columnDisplay"), CWebBtnFldInfo.EColumnDisplay.COLDISP_YES);
                                                    exportWebBtnDetailedInfo.CndAppMethod = (CWebBtnFldInfo.ECndAppMethod)CCommon.ConvertString2Enum(fldElement.GetAttribute("cndAppMethod"), CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_ITEM_SELECT);
                                                    exportWebBtnDetailedInfo.MasterFilePath = fldElement.GetAttribute("masterFilePath");
                                                    exportWebBtnDetailedInfo.MasterFile_FieldNum = CCommon.ConvertString2uint(fldElement.GetAttribute("masterFileFieldNum"), 0);
                                                    // The record number falls back to 1 and the field
                                                    // number to 0, the same as in LoadElement_Item.
                                                    exportWebBtnDetailedInfo.MasterFile_RecordNum = CCommon.ConvertString2uint(fldElement.GetAttribute("masterFileRecordNum"), 1);

                                                    // 対象メンバリストに追加
                                                    this.m_dicExportWebBtnDetailedInfo.Add(exportWebBtnDetailedInfo.FieldID, exportWebBtnDetailedInfo);
                                                }
                                            }
                                        }
                                    }
                                }

                                // true means the job element was found and every child was read
                                // without throwing.
                                fRet = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception while loading or reading gives false; this object may already be
                // partly updated by then.
                fRet = false;
            }

            return fRet;
        }

        /// <summary>
        /// ジョブを実行するために必要な値が設定されているかチェックする
        /// </summary>
        /// <returns>エラーコード</returns>
        public override CJobInfo.EErrCode_Execute CheckValuesForExecute()
        {
            // 親クラスのチェック
            EErrCode_Execute eret = base.CheckValuesForExecute();
            // The first error found by the base class is returned unchanged.
            if (CJobInfo.EErrCode_Execute.SUCCESS != eret) return eret;

            // No checks beyond the base class are made, so passing the base checks is enough to
            // run the job.
            return CJobInfo.EErrCode_Execute.SUCCESS;
        }

        /// <summary>
        /// ジョブ情報の表示文字列取得
        /// </summary>
        /// <returns>ジョブ情報文字列</returns>
        public override string GetJobInfoString()
        {
            // The base text comes first, and the web report sections are appended after it.
            string strRet = base.GetJobInfoString();

            // Each section is a ■ heading line followed by its value on its own line, separated by
            // CRLF; the utilization form is shown through GetEnumMessage rather than its enum
            // name.
            strRet += string.Format("\r\n■データファイル\r\n{0}\r\n■テンプレートファイル\r\n{1}\r\n■利用形態\r\n{2}\r\n"
                                            , this.PathSource_Absolute
                                            , this.PathTheme_Absolute
                                            , CCommon.GetEnumMessage(this.UtilizationForm, typeof(CWebBtnInfo.EUtilizationForm))
                                            );

            return strRet;
        }

        /// <summary>
        /// webボタン情報を作成して返却
        /// </summary>
        /// <returns></returns>
        public CWebBtnInfo CreateWebBtnInfo()
        {
            // The result stays null for WEBREPORT, so callers must check for null before use.
            CWebBtnInfo CWebBtnInfo = null;

            // 利用形態がレポート+ボタン/ボタンのみの場合は対象
            if (this.UtilizationForm == CWebBtnInfo.EUtilizationForm.WEBBTN_HIGH ||
                this.UtilizationForm == CWebBtnInfo.EUtilizationForm.WEBBTN_LOW)
            {
                // Only the two button forms get here; WEBREPORT skips the block and null is
                // returned.
                CWebBtnInfo = new CWebBtnInfo();

                // The absolute paths are used here rather than the stored relative ones.
                CWebBtnInfo.PathSource = this.PathSource_Absolute;
                CWebBtnInfo.PathTheme = this.PathTheme_Absolute;
                CWebBtnInfo.UtilizationForm = this.UtilizationForm;
                CWebBtnInfo.TemplateID = this.TemplateID;
                CWebBtnInfo.BtnClassGrpID = this.BtnClassGrpID;
                CWebBtnInfo.CndInputArea = this.CndInputArea;
                CWebBtnInfo.CndInputArea_DefaultDisp = this.CndInputArea_DefaultDisp;
                CWebBtnInfo.AutoFilter_DefaultDisp = this.AutoFilter_DefaultDisp;

                // One field info per button entry; each is converted by the entry itself.
                foreach(CExportWebBtnDetailedInfo btnInfo in this.ExportWebBtnDetailedInfo.Values)
                {
                    CWebBtnFldInfo fldInfo = btnInfo.CreateWebBtnFldInfo();
                    // Keyed by the FieldID of the converted field, so two entries that convert to
                    // the same id make Add throw.
                    CWebBtnInfo.WebBtnFldInfo.Add(fldInfo.FieldID, fldInfo);
                }
            }

            // Returns null for WEBREPORT, otherwise a new CWebBtnInfo filled from this job.
            return CWebBtnInfo;
        }

        /// <summary>
        /// 利用可能な機能の種別
        /// </summary>
        public enum EUtilizationCtrl
        {
            /// <summary>
            /// Webレポートとレポートボタン設定ともに利用可能
            /// </summary>
            ENABLE_ALL
            /// <summary>
            /// Webレポート機能のみ利用可能
            /// </summary>
            , WEBREPORT_ONLY
            /// <summary>
            /// レポートボタン設定機能のみ利用可能
            /// </summary>
            , WEBBTN_ONLY
        }
        #endregion
    }
}
