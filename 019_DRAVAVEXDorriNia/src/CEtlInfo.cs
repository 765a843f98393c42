/*
 * Defines a job whose target is identified by a numeric ID, WahaID. The ID moves between the
 * job-list XML through LoadElement_Item and SaveElement_Item and an execution parameter file.
 * CreateParamFile writes that file and ReadParamFile reads it at
 * DNApp/DneJobMngr/JobList/Item_Etl. The common job fields (ID, name, execution ID, accounts, data
 * count) use the inherited CJobInfo members, and this class adds only the ID. GetJobInfoString
 * also asks SystemInfo.WahaInfo, loading its job list on demand, for the path of the targeted job.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ETL機能クラス
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CEtlInfo : CJobInfo
    {
        #region 定数

        /// <summary>
        /// ETL名の最大長
        /// </summary>
        public const int ETLNAME_MAXLEN = 100;

        /// <summary>
        /// ルート要素
        /// </summary>
        public const string XML_ELE_ROOT_ETL = "Root_Etl";

        /// <summary>
        /// フォルダタイプ 
        /// </summary>
        public const string XML_ELE_FOLDER_ETL = "Folder_Etl";

        /// <summary>
        /// アイテム要素 
        /// </summary>
        public const string XML_ELE_ITEM_ETL = "Item_Etl";


        /// <summary>
        /// ETLID属性値
        /// </summary>
        public const string XML_ATR_WAHA_ID = "wahaID";


        /// <summary>
        /// XPathフォーマット
        /// </summary>
        public const string XPATH_FORMAT_Item_Etl =
            "DNApp/DneJobMngr/JobList/Item_Etl";

        #endregion

        #region 変数
        /// <summary>
        /// ETLID
        /// </summary>
        private UInt64 m_ulWahaID;
        #endregion

        #region プロパティ
        /// <summary>
        /// ETLID
        /// </summary>
        public UInt64 WahaID
        {
            get { return m_ulWahaID; }
            set { m_ulWahaID = value; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cSystemInfo">システム情報クラス</param>
        public CEtlInfo(CSystemInfo cSystemInfo)
        {
            // A new job gets ID 0 and the fixed default name 新しいジョブ.
            this.SystemInfo = cSystemInfo;

            m_ulWahaID = 0;
            this.Name = "新しいジョブ";
            Element     = XML_ELE_ITEM_ETL;
            ElementType = EElementType.ITEM;
            FuncKind    = EFuncKind.ETL;
            FuncName    = "ETL機能";
        }

        #region 関数
        /// <summary>
        /// ジョブを作成する
        /// </summary>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public override bool CreateJob()
        {
            // ジョブ作成
            bool bRet = base.CreateJob();
            // The tree state and timestamps are set only after a successful base create, with
            // DateUpdate equal to DateCreate.
            if (bRet == true)
            {
                // ジョブ構成値設定
                Expand = false;
                DateCreate = DateTime.Now;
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

            // Nothing ETL-specific happens on update; the base result is returned unchanged.
            return bRet;
        }

        /// <summary>
        /// ETL要素を読み込む
        /// </summary>
        /// <param name="xmlNode">読込XMLノード</param>
        /// <param name="treeNode">ツリーノード</param>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            // UInt64.Parse throws on an empty (missing) or non-numeric wahaID attribute instead of
            // defaulting to 0 as ReadParamFile does; the cast also requires xmlNode to be an
            // element.
            bool bRet = base.LoadElement_Item(xmlNode, treeNode);
            if (bRet == true)
            {
                // ETL情報設定
                WahaID = UInt64.Parse(((XmlElement)xmlNode).GetAttribute(XML_ATR_WAHA_ID));
            }
            return bRet;
        }

        /// <summary>
        /// ETL要素を保存する
        /// </summary>
        /// <param name="jobInfo">ジョブ情報クラス</param>
        /// <param name="treeNode">ツリーノード</param>
        /// <param name="xmlElement">保存XMLエレメント</param>
        /// <param name="xmlDoc">XMLドキュメント</param>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            // The ID comes from the jobInfo argument, cast to CEtlInfo, and is written in decimal;
            // nothing is added if the base save fails.
            bool bRet = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            if (bRet == true)
            {
                // ETL情報設定
                CEtlInfo etlInfo = (CEtlInfo)jobInfo;
                xmlElement.SetAttribute(XML_ATR_WAHA_ID, string.Format("{0}", etlInfo.WahaID));
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// ETL実行パラメータファイルを作成する
        /// </summary>
        /// <param name="strPathParam">パラメータファイルパス</param>
        /// <param name="nDataCount">処理対象件数</param>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public override bool CreateParamFile(string strPathParam, int nDataCount)
        {
            bool bRet = false;
            try
            {
                // Builds DNApp, DneJobMngr, JobList, Item_Etl with fixed version attributes, the
                // path ReadParamFile expects, and saves it to strPathParam.
                XmlDocument xmlDocument = new XmlDocument();

                // XML宣言の追加
                XmlDeclaration xd = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);

                xmlDocument.AppendChild(xd);

                // 改行を入れる
                XmlWhitespace cXmlNewLine = xmlDocument.CreateWhitespace(System.Environment.NewLine);

                xmlDocument.AppendChild(cXmlNewLine);

                // ルートエレメント
                const string STR_ROOT_ELEMNENT = "DNApp";
                XmlElement rootElement = xmlDocument.CreateElement(STR_ROOT_ELEMNENT);
                rootElement.SetAttribute("version", "4.0");
                xmlDocument.AppendChild(rootElement);

                // DneJobMngr
                const string STR_DNEJOB_MANAGER = "DneJobMngr";
                XmlElement xmlDBJobMNG = xmlDocument.CreateElement(STR_DNEJOB_MANAGER);
                xmlDBJobMNG.SetAttribute("version", "1.0");
                rootElement.AppendChild(xmlDBJobMNG);

                XmlElement xmlJobList = xmlDocument.CreateElement(XML_ELE_JOBLIST);

                xmlDBJobMNG.AppendChild(xmlJobList);

                // ETLジョブ要素
                XmlElement xmlItem = xmlDocument.CreateElement(XML_ELE_ITEM_ETL);
                xmlItem.SetAttribute(XML_ATR_JOB_ID, this.JobID.ToString());
                // A JobID of 0 writes STR_JOB_NEMAE_NOT_INSERT; Task or Invalid parents give the
                // plain name, and any other parent type is put in 【】 before the name.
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
                xmlItem.SetAttribute(XML_ATR_JOB_EXECUTE_ID, JobExecuteID);
                xmlItem.SetAttribute(XML_ATR_ACCOUNT_WINDOWS, AccountWindows);
                xmlItem.SetAttribute(XML_ATR_ACCOUNT_DATANATURE, AccountDataNature);
                // Unlike the cleansing parameter file, no parent-process type is written, and the
                // ID is taken straight from the field.
                xmlItem.SetAttribute(XML_ATR_WAHA_ID, this.m_ulWahaID.ToString());
                xmlItem.SetAttribute(XML_ATR_DATA_COUNT, nDataCount.ToString());
                xmlJobList.AppendChild(xmlItem);

                // 作成したXMLを保存
                xmlDocument.Save(strPathParam);

                bRet = true;
            }
            catch
            {
                // Any exception while building or saving yields false rather than propagating.
                return false;
            }
            return bRet;
        }

        /// <summary>
        /// ETL実行パラメータファイルを読み込む
        /// </summary>
        /// <param name="strPathParam">パラメータファイルパス</param>
        /// <returns>処理結果(true:成功, false:失敗)</returns>
        public bool ReadParamFile(string strPathParam)
        {
            bool bRet = false;

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // External resources referenced by the file are not resolved while loading.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(strPathParam);

                XmlNode xmlNode = xmlDocument.SelectSingleNode("DNApp");
                if (xmlNode != null)
                {
                    xmlNode = xmlDocument.SelectSingleNode("DNApp/DneJobMngr");
                    if (xmlNode != null)
                    {
                        xmlNode = xmlDocument.SelectSingleNode(XPATH_FORMAT_JOBLIST);
                        if (xmlNode != null)
                        {
                            xmlNode = xmlDocument.SelectSingleNode(XPATH_FORMAT_Item_Etl);
                            // Each path level must exist; when one is missing, nothing is changed
                            // and false is returned. Only the first Item_Etl element is used.
                            if (xmlNode != null)
                            {
                                JobID = CCommon.ConvertString2ulong(((XmlElement)xmlNode).GetAttribute(XML_ATR_JOB_ID), 0);
                                Name = ((XmlElement)xmlNode).GetAttribute(XML_ATR_NAME);
                                // ID and data count fall back to 0 through the CCommon converters,
                                // and missing strings become empty.
                                m_ulWahaID = CCommon.ConvertString2ulong(((XmlElement)xmlNode).GetAttribute(XML_ATR_WAHA_ID), 0);
                                DataCount = CCommon.ConvertString2int(((XmlElement)xmlNode).GetAttribute(XML_ATR_DATA_COUNT), 0);

                                JobExecuteID = ((XmlElement)xmlNode).GetAttribute(XML_ATR_JOB_EXECUTE_ID);
                                AccountWindows = ((XmlElement)xmlNode).GetAttribute(XML_ATR_ACCOUNT_WINDOWS);
                                AccountDataNature = ((XmlElement)xmlNode).GetAttribute(XML_ATR_ACCOUNT_DATANATURE);
                                bRet = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Values assigned before an exception stay set, although false is returned.
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// ジョブ情報を文字列で取得する。
        /// </summary>
        /// <returns>ジョブ情報文字列</returns>
        public override string GetJobInfoString()
        {
            string strRet = base.GetJobInfoString();
            // The ID section always appears; the target job line is added only when the lookup
            // succeeds.
            strRet += string.Format("\r\n■ID\r\n{0}\r\n", m_ulWahaID);
            // The buffer holds 260 characters, and the same 260 is passed to GetJobPathByID as its
            // size.
            System.Text.StringBuilder strPath = new System.Text.StringBuilder(260);
            // ジョブ一覧が未読込の場合は読み込む
            if (SystemInfo.WahaInfo.GetRowCount() <= 0)
            {
                // A row count of 0 or less is taken as a list not yet loaded, so the job list file
                // is read before the lookup.
                SystemInfo.WahaInfo.ReadJobListFile();
            }
            if ( SystemInfo.WahaInfo.GetJobPathByID((uint)m_ulWahaID, strPath, 260, true) )
            {
                strRet += string.Format("■処理対象ジョブ\r\n{0}\r\n", strPath.ToString());
            }
            return strRet;
        }
        #endregion
    }
}
