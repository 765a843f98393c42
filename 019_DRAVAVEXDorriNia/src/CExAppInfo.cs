/*
 * Represents one external-application job: the path and arguments of a program to run, plus two
 * lists of return codes, one treated as success and one mapped to error explanations. The item is
 * written and read in two XML shapes. SaveElement_Item and LoadElement_Item handle the Item_ExApp
 * element inside the job settings tree, while CreateParamFile and ReadParamFile handle a
 * standalone DNApp/DneJobMngr/JobList/Item_ExApp file. Both shapes share the
 * RetuenCodeSetting/RetuenCodeSuccess/RetuenCodeError/ReturnCodeItem layout.
 * IsExistsReturnCodeSuccess and GetErrorInfo look a returned code up in those lists, and
 * CheckValuesForExecute checks only that the program file exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing.Design;
using System.ComponentModel;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 外部アプリケーション設定要素クラス
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    [DefaultProperty("ExecuteProgram")]
    public class CExAppInfo : CJobInfo
    {
        #region const定義

        /// <summary>
        /// リターンコードENUM型定義（成功／エラー）
        /// </summary>
        public enum EErrorCodeType
        {
            /// <summary>成功</summary>
            SUCCESS = 0,
            /// <summary>エラー</summary>
            ERROR = 1,
        }

        /// <summary>リターンコード初期値:成功</summary>
        public const int DEF_VAL_ERROR_CODE_SUCCESS = 0;
        /// <summary>初期値説明文字列:成功</summary>
        public const string DEF_VAL_EXPLANATION = "成功";

        #endregion const定義


        #region XML要素／属性名定義

        // 外部アプリケーション設定専用／固定要素名
        /*                                                               属性
         * <Root_ExApp>                                                  なし
         *     <Folder_ExApp>                                            Name
         *         <Item_ExApp                                           Name, PathApp, Parameter
         *             <RetuenCodeSetting>                               なし
         *                 <RetuenCodeSuccess                            Count
         *                     <ReturnCodeItem                           Code, Explanation
         *                 <RetuenCodeError                              Count
         *                     <ReturnCodeItem                           Code, Explanation
         */

        /// <summary>親要素名定義ルート</summary>
        public const string XML_ELE_ROOT_EXAPP = "Root_ExApp";
        /// <summary>親要素名定義フォルダ</summary>
        public const string XML_ELE_FOLDER_EXAPP = "Folder_ExApp";
        /// <summary>要素名定義アイテム</summary>
        public const string XML_ELE_ITEM_EXAPP = "Item_ExApp";
        /// <summary>要素名itemタグ追加項目戻り値設定</summary>
        public const string XML_ELE_RETURN_CODE_SETTING = "RetuenCodeSetting";
        /// <summary>要素名itemタグ追加項目戻り値設定:成功</summary>
        public const string XML_ELE_RETURN_CODE_SUCCESS = "RetuenCodeSuccess";
        /// <summary>要素名itemタグ追加項目戻り値設定:失敗</summary>
        public const string XML_ELE_RETURN_CODE_ERROR = "RetuenCodeError";
        /// <summary>要素名itemタグ追加項目戻り値</summary>
        public const string XML_ELE_RETURN_CODE_ITEM = "ReturnCodeItem";
        /// <summary>属性名itemタグ追加属性アプリケーションパス</summary>
        public const string XML_ATR_PATH_APP = "pathApp";
        /// <summary>属性名itemタグ追加属性起動時引数</summary>
        public const string XML_ATR_PARAMETER = "parameter";
        /// <summary>属性名戻り値タグ属性リターンコード</summary>
        public const string XML_ATR_CODE = "code";
        /// <summary>属性名戻り値タグ属性説明文字列</summary>
        public const string XML_ATR_EXPLANATION = "explanation";
        /// <summary>Itemタグだけ指定するXPath書式</summary>
        public const string XPATH_FORMAT_Item_ExApp = "DNApp/DneJobMngr/JobList/Item_ExApp";
        #endregion XML要素／属性名定義


        #region メンバ変数

        /// <summary>実行プログラム設定クラス</summary>
        private CExAppExcecuteProgram m_clsExecuteProgram = new CExAppExcecuteProgram();
        /// <summary>リターンコード設定クラス</summary>
        private CExAppReturnCodeSetting m_clsReturnCodeSetting = new CExAppReturnCodeSetting();

        /// <summary>成功時戻り値設定リスト</summary>
        private List<CReturnCodeItem> m_listRetuenCodeSuccess = new List<CReturnCodeItem>();
        /// <summary>失敗時戻り値設定リスト</summary>
        private List<CReturnCodeItem> m_listRetuenCodeError = new List<CReturnCodeItem>();
        #endregion

        /// <summary>
        /// プロパティ：実行プログラム設定クラス
        /// </summary>
        [CPropertyDisplayName("実行プログラムの設定")]
        [Editor(typeof(CExAppExcecuteProgramEditor), typeof(UITypeEditor))]
        public CExAppExcecuteProgram ExecuteProgram
        {
            // The setter replaces the whole object; DeepCopy relies on this to give a copy its own
            // CExAppExcecuteProgram instead of the reference MemberwiseClone copied.
            set { m_clsExecuteProgram = value; }
            get { return m_clsExecuteProgram; }
        }

        /// <summary>
        /// プロパティ：リターンコード設定クラス
        /// </summary>
        [CPropertyDisplayName("リターンコード設定")]
        [Editor(typeof(CExAppReturnCodeSettingEditor), typeof(UITypeEditor))]
        public CExAppReturnCodeSetting RetuenCodeSetting
        {
            // There is no setter, and each read rewrites the two display strings from the current
            // list counts: "設定済" for a list with at least one entry and "未設定" for an empty one.
            // Example: right after construction the success list holds code 0 and the error list
            // is empty, so the grid shows 設定済 for success and 未設定 for failure.
            get
            {
                // 成功時リターンコードの設定状態
                if (m_listRetuenCodeSuccess.Count > 0)
                {
                    m_clsReturnCodeSetting.ReturnCodeSuccess = "設定済";
                }
                else
                {
                    m_clsReturnCodeSetting.ReturnCodeSuccess = "未設定";
                }

                // 失敗時リターンコードの設定状態
                if (m_listRetuenCodeError.Count > 0)
                {
                    m_clsReturnCodeSetting.ReturnCodeError = "設定済";
                }
                else
                {
                    m_clsReturnCodeSetting.ReturnCodeError = "未設定";
                }
                // The same CExAppReturnCodeSetting instance is returned on every read, with its
                // strings refreshed just above.
                return m_clsReturnCodeSetting;
            }
        }

        /// <summary>
        /// プロパティ：成功時リターンコード設定リスト
        /// </summary>
        [Browsable(false)]
        public List<CReturnCodeItem> RetuenCodeSuccess
        {
            // Hidden from the property grid; these lists are the data that saving, the parameter
            // file and the return code lookups all read.
            set { m_listRetuenCodeSuccess = value; }
            get { return m_listRetuenCodeSuccess; }
        }

        /// <summary>
        /// プロパティ：失敗時リターンコード設定リスト
        /// </summary>
        [Browsable(false)]
        public List<CReturnCodeItem> RetuenCodeError
        {
            set { m_listRetuenCodeError = value; }
            get { return m_listRetuenCodeError; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cSystemInfo">システム</param>
        public CExAppInfo(CSystemInfo cSystemInfo)
            : base()
        {
            // 初期化

            // 親クラスへ要素設定
            SystemInfo = cSystemInfo;
            // Element is set to the Item_ExApp tag name, the same name CreateParamFile writes and
            // XPATH_FORMAT_Item_ExApp looks for.
            Element = CExAppInfo.XML_ELE_ITEM_EXAPP;

            // 要素種別：アイテム
            ElementType = EElementType.ITEM;

            // 関数種類定義：外部アプリケーション
            FuncKind = CJobInfo.EFuncKind.EXAPP;
            // 機能名:外部アプリケーション
            FuncName = "外部アプリケーション設定";

            // リターンコード設定：成功リストへ初期値を設定
            CReturnCodeItem clsReturnCode = new CReturnCodeItem();
            // A new job starts with one success entry, code 0 with the 成功 text, so
            // IsExistsReturnCodeSuccess(0) is true before anything is loaded; reading a
            // RetuenCodeSetting element clears this default.
            clsReturnCode.ErrorCode = DEF_VAL_ERROR_CODE_SUCCESS;
            clsReturnCode.Explanation = DEF_VAL_EXPLANATION;
            m_listRetuenCodeSuccess.Add(clsReturnCode);
        }


        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <returns>コピーしたクラスの参照</returns>
        public override object DeepCopy()
        {
            // MemberwiseClone copies every field by reference, so the lines below replace the
            // execute program and both return code lists with new objects; without them the copy
            // and the original would edit the same lists.
            CExAppInfo clsExAppInfoEdit = (CExAppInfo)this.MemberwiseClone();

            if (clsExAppInfoEdit != null)
            {
                // 実行プログラム
                clsExAppInfoEdit.ExecuteProgram = new CExAppExcecuteProgram();
                // Values are read from this instance's m_clsExecuteProgram; the clone's own field
                // was already replaced by the new empty object on the line above.
                clsExAppInfoEdit.ExecuteProgram.PathApp = (string)m_clsExecuteProgram.PathApp.Clone();
                clsExAppInfoEdit.ExecuteProgram.Parameter = (string)m_clsExecuteProgram.Parameter.Clone();

                // リターンコード 成功
                clsExAppInfoEdit.RetuenCodeSuccess = new List<CReturnCodeItem>();
                // Each CReturnCodeItem is cloned, so editing a code or explanation in the copy
                // leaves the original's entries untouched.
                foreach (CReturnCodeItem item in m_listRetuenCodeSuccess)
                {
                    // クローンを作成してリストへ入れる
                    clsExAppInfoEdit.RetuenCodeSuccess.Add((CReturnCodeItem)item.Clone());
                }
                // リターンコード エラー
                clsExAppInfoEdit.RetuenCodeError = new List<CReturnCodeItem>();
                foreach (CReturnCodeItem item in m_listRetuenCodeError)
                {
                    // クローンを作成してリストへ入れる
                    clsExAppInfoEdit.RetuenCodeError.Add((CReturnCodeItem)item.Clone());
                }
            }

            return clsExAppInfoEdit;
        }

        /// <summary>
        /// ジョブのDB登録
        /// </summary>
        public override bool CreateJob()
        {
            // Tree state and creation time are set only when the base registration returns true;
            // on false the result is passed straight back.
            bool bResult = base.CreateJob();
            if (bResult)
            {
                // ツリー展開の状態：無し
                this.Expand = false;

                this.DateCreate = DateTime.Now;
                // DateUpdate copies DateCreate instead of calling DateTime.Now again, so both hold
                // exactly the same instant for a new job.
                this.DateUpdate = this.DateCreate;
            }
            return bResult;
        }

        /// <summary>
        /// ジョブのDB更新
        /// </summary>
        public override bool UpdateJob()
        {
            // Nothing beyond the base update is done here; the program settings and return code
            // lists are not touched.
            bool bResult = base.UpdateJob();
            return bResult;
        }
        
        /// <summary>
        /// itemタグから要素を取り込む
        /// </summary>
        /// <param name="xmlNode">XMLノード</param>
        /// <param name="treeNode">ツリーノード</param>
        /// <returns>true:成功 false:失敗</returns>
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            // The extra attributes and return codes are read only when the base loader returns
            // true; otherwise its result is passed through.
            bool bResult = base.LoadElement_Item(xmlNode, treeNode);
            if (bResult == true)
            {
                // itemタグ追加属性取得
                m_clsExecuteProgram.PathApp = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PATH_APP);
                // GetAttribute returns an empty string when the attribute is absent, so a missing
                // pathApp or parameter leaves an empty value rather than null. Attribute names are
                // matched case-sensitively, so the lowercase constants are the exact names
                // expected.
                m_clsExecuteProgram.Parameter = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PARAMETER);

                // サブノード存在時要素を取り込む
                if (xmlNode.ChildNodes != null)
                {
                    // Only children named RetuenCodeSetting are handled. If there is no such
                    // child, the lists keep their previous contents, including the constructor's
                    // default success code 0. If there are several, each one clears the lists
                    // again, so the last one wins.
                    foreach (XmlNode subNode in xmlNode.ChildNodes)
                    {
                        /* 以下の要素を走査する
                         * <RetuenCodeSetting>
                         *     <RetuenCodeSuccess                            Count
                         *         <ReturnCodeItem                           Code, Explanation
                         *     <RetuenCodeError                              Count
                         *         <ReturnCodeItem                           Code, Explanation
                         */
                        // リターンコード設定要素
                        if (XML_ELE_RETURN_CODE_SETTING == subNode.Name)
                        {
                            // リスト初期化
                            m_listRetuenCodeSuccess.Clear();
                            // Clearing before the children are read makes the file the full source
                            // of the codes: a RetuenCodeSetting with no RetuenCodeSuccess child
                            // leaves the success list empty, matching what SaveElement_Item writes
                            // for an empty list.
                            m_listRetuenCodeError.Clear();

                            // サブノードのピックアップ
                            foreach (XmlNode subNodeChild in subNode.ChildNodes)
                            {
                                // リターンコード成功
                                if (XML_ELE_RETURN_CODE_SUCCESS == subNodeChild.Name)
                                {
                                    // サブノードのピックアップ
                                    foreach (XmlNode subNodeReturnCode in subNodeChild.ChildNodes)
                                    {
                                        // 要素を取り込む
                                        string strCode = ((XmlElement)subNodeReturnCode).GetAttribute(XML_ATR_CODE);
                                        // Every child of RetuenCodeSuccess is cast to XmlElement,
                                        // so the children are expected to be ReturnCodeItem
                                        // elements. The Count attribute written on save is not
                                        // read; the children themselves are counted.
                                        string strExplanation = ((XmlElement)subNodeReturnCode).GetAttribute(XML_ATR_EXPLANATION);

                                        // An entry is kept only when both code and explanation are
                                        // non-empty; for example <ReturnCodeItem code="3"
                                        // explanation=""/> is dropped.
                                        if (!(string.IsNullOrEmpty(strCode)) && !(string.IsNullOrEmpty(strExplanation)))
                                        {
                                            CReturnCodeItem clsReturnCode = new CReturnCodeItem();
                                            // int.Parse throws on a code such as "abc" or one
                                            // outside the int range; the exception is not caught
                                            // in this method and leaves the lists holding only the
                                            // entries added before it.
                                            clsReturnCode.ErrorCode = int.Parse(strCode);
                                            clsReturnCode.Explanation = strExplanation;
                                            m_listRetuenCodeSuccess.Add(clsReturnCode);
                                        }
                                    }
                                }
                                // リターンコード失敗
                                else if (XML_ELE_RETURN_CODE_ERROR == subNodeChild.Name)
                                {
                                    // サブノードのピックアップ
                                    foreach (XmlNode subNodeReturnCode in subNodeChild.ChildNodes)
                                    {
                                        // 要素を取り込む
                                        string strCode = ((XmlElement)subNodeReturnCode).GetAttribute(XML_ATR_CODE);
                                        string strExplanation = ((XmlElement)subNodeReturnCode).GetAttribute(XML_ATR_EXPLANATION);

                                        // Same rule as for success entries: both attributes must
                                        // be non-empty, and the parsed entry goes to the error
                                        // list that GetErrorInfo searches.
                                        if (!(string.IsNullOrEmpty(strCode)) && !(string.IsNullOrEmpty(strExplanation)))
                                        {
                                            CReturnCodeItem clsReturnCode = new CReturnCodeItem();
                                            clsReturnCode.ErrorCode = int.Parse(strCode);
                                            clsReturnCode.Explanation = strExplanation;
                                            m_listRetuenCodeError.Add(clsReturnCode);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The return value is the base loader's result; reading the return codes does not
            // change it.
            return bResult;
        }

        /// <summary>
        /// itemタグへ要素を出力する
        /// </summary>
        /// <param name="jobInfo">ジョブ設定を参照するためのクラス</param>
        /// <param name="treeNode">ツリーノード</param>
        /// <param name="xmlElement">出力先XML要素</param>
        /// <param name="xmlDoc">ジョブ設定XML</param>
        /// <returns>true:成功 false:失敗</returns>
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            // Attributes and return codes are added only when the base writer returns true.
            bool bResult = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);

            // itemタグ追加属性出力
            if (bResult == true)
            {
                // Values are taken from jobInfo, not from this instance, so the caller must pass a
                // CExAppInfo or this cast throws InvalidCastException.
                CExAppInfo clsExAppInfo = (CExAppInfo)jobInfo;

                // 属性出力
                xmlElement.SetAttribute(CExAppInfo.XML_ATR_PATH_APP, clsExAppInfo.ExecuteProgram.PathApp);
                xmlElement.SetAttribute(CExAppInfo.XML_ATR_PARAMETER, clsExAppInfo.ExecuteProgram.Parameter);

                // リターンコード出力
                XmlElement subRetuenCodeSetting = xmlDoc.CreateElement(XML_ELE_RETURN_CODE_SETTING);
                // The RetuenCodeSetting element is always added, even with both lists empty. On
                // reload its presence clears the lists, so an empty list stays empty instead of
                // the constructor's default code 0 coming back.
                xmlElement.AppendChild(subRetuenCodeSetting);

                // リターンコード出力 成功リスト
                if (clsExAppInfo.RetuenCodeSuccess.Count > 0)
                {
                    XmlElement subReturnCodeSuccess = xmlDoc.CreateElement(XML_ELE_RETURN_CODE_SUCCESS);
                    // Count records the number of ReturnCodeItem children that follow, e.g. 2 for
                    // codes 0 and 1; the loaders ignore it and read the children directly.
                    subReturnCodeSuccess.SetAttribute(XML_ATR_COUNT, clsExAppInfo.RetuenCodeSuccess.Count.ToString());
                    subRetuenCodeSetting.AppendChild(subReturnCodeSuccess);

                    // 戻り値情報出力
                    for (int i = 0; i < clsExAppInfo.RetuenCodeSuccess.Count; i++)
                    {
                        // Entries are written in list order, so loading rebuilds each list in the
                        // same order.
                        XmlElement subReturnCodeItem = xmlDoc.CreateElement(XML_ELE_RETURN_CODE_ITEM);
                        subReturnCodeItem.SetAttribute(XML_ATR_CODE, clsExAppInfo.RetuenCodeSuccess[i].ErrorCode.ToString());
                        subReturnCodeItem.SetAttribute(XML_ATR_EXPLANATION, clsExAppInfo.RetuenCodeSuccess[i].Explanation.ToString());
                        subReturnCodeSuccess.AppendChild(subReturnCodeItem);
                    }
                }

                // リターンコード出力 失敗リスト
                if (clsExAppInfo.RetuenCodeError.Count > 0)
                {
                    // The error block is written only for a non-empty list, with the same layout
                    // as the success block above.
                    XmlElement subReturnCodeError = xmlDoc.CreateElement(XML_ELE_RETURN_CODE_ERROR);
                    subReturnCodeError.SetAttribute(XML_ATR_COUNT, clsExAppInfo.RetuenCodeError.Count.ToString());
                    subRetuenCodeSetting.AppendChild(subReturnCodeError);

                    // 戻り値情報出力
                    for (int i = 0; i < clsExAppInfo.RetuenCodeError.Count; i++)
                    {
                        XmlElement subReturnCodeItem = xmlDoc.CreateElement(XML_ELE_RETURN_CODE_ITEM);
                        subReturnCodeItem.SetAttribute(XML_ATR_CODE, clsExAppInfo.RetuenCodeError[i].ErrorCode.ToString());
                        subReturnCodeItem.SetAttribute(XML_ATR_EXPLANATION, clsExAppInfo.RetuenCodeError[i].Explanation.ToString());
                        subReturnCodeError.AppendChild(subReturnCodeItem);
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// リターンコード判定（戻り値チェック用）
        /// </summary>
        /// <param name="nErrorCode">リターンコード</param>
        /// <returns>true/false</returns>
        public bool IsExistsReturnCodeSuccess(int nErrorCode)
        {
            // Linear scan that returns true at the first matching code. Example: with the default
            // list {0}, code 0 gives true and code 1 gives false; with an empty success list every
            // code gives false.
            foreach (CReturnCodeItem clsReturnCodeItem in m_listRetuenCodeSuccess)
            {
                if (nErrorCode == clsReturnCodeItem.ErrorCode)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// リターンコード説明文字列取得
        /// </summary>
        /// <param name="nErrorCode">リターンコード</param>
        /// <returns>説明文字列</returns>
        public string [] GetErrorInfo(int nErrorCode)
        {
            // Matching explanations are gathered in list order, and a code listed several times
            // contributes each of its explanations; an unmatched code yields an empty array, not
            // null. Example: error entries (1,"A"), (1,"B"), (2,"C") and code 1 give {"A","B"}.
            ArrayList arrayExplanation = new ArrayList();

            try
            {
                foreach (CReturnCodeItem clsReturnCodeItem in m_listRetuenCodeError)
                {
                    if (nErrorCode == clsReturnCodeItem.ErrorCode)
                    {
                        arrayExplanation.Add(clsReturnCodeItem.Explanation);
                    }
                }
            }
            catch
            {
                // On an exception the returned array ends with this fixed message, after any
                // explanations collected before it.
                arrayExplanation.Add("外部アプリケーション設定のエラーメッセージ取得で例外が発生しました。");
            }
            // ToArray with typeof(string) builds a string-typed array, so the cast to string[]
            // succeeds.
            return (string[])arrayExplanation.ToArray(typeof(string));
        }

        /// <summary>
        /// Jobマネージャ連携用のパラメータファイル作成
        /// </summary>
        /// <param name="strPathParam">パラメータファイルのパス</param>
        /// <param name="nDataCount">対象データ件数</param>
        /// <returns>true:成功 false:失敗</returns>
        public override bool CreateParamFile(string strPathParam, int nDataCount)
        {
            // bResult becomes true only after xmlDoc.Save returns; any exception while building or
            // saving yields false.
            bool bResult = false;

            try
            {
                /* 以下の要素を作成する
                 * <DNApp version="">
                 *     <DneJobMngr version="">
                 *         <JobList>
                 *             <Item_ExApp JobID="" Name="">
                 *                 <RetuenCodeSetting>
                 *                     <RetuenCodeSuccess Count="">
                 *                         <ReturnCodeItem Code="" Explanation=""/>
                 *                     <RetuenCodeError Count="">
                 *                         <ReturnCodeItem Code="" Explanation=""/>
                 */

                // XMLドキュメントを作成
                XmlDocument xmlDoc = new XmlDocument();

                // ヘッダを作成してドキュメントに追加
                XmlDeclaration xmlDeclare = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                // The declaration names UTF-8, and XmlDocument.Save writes the file in the
                // encoding the declaration names.
                xmlDoc.AppendChild(xmlDeclare);

                // 改行を作成してドキュメントに追加
                XmlWhitespace xmlWs1 = xmlDoc.CreateWhitespace(Environment.NewLine);
                // The line break after the declaration only affects layout; DNApp, appended next,
                // becomes the document element.
                xmlDoc.AppendChild(xmlWs1);

                // DNAppを作成してドキュメントに追加
                XmlElement xmlElementDNApp = xmlDoc.CreateElement("DNApp");
                // The version values are fixed literals; ReadParamFile does not check them.
                xmlElementDNApp.SetAttribute("version", "4.0");
                xmlDoc.AppendChild(xmlElementDNApp);

                // DneJobMngrを作成してドキュメントに追加
                XmlElement xmlElementJobMngr = xmlDoc.CreateElement("DneJobMngr");
                xmlElementJobMngr.SetAttribute("version", "1.0");
                xmlElementDNApp.AppendChild(xmlElementJobMngr);

                // JobListを作成してドキュメントに追加
                XmlElement xmlElementJobList = xmlDoc.CreateElement(XML_ELE_JOBLIST);
                xmlElementJobMngr.AppendChild(xmlElementJobList);

                // Item_ExAppを作成してドキュメントに追加
                XmlElement xmlElementExApp = xmlDoc.CreateElement(XML_ELE_ITEM_EXAPP);
                // JobID is written as-is, including 0 for a job that has no ID yet.
                xmlElementExApp.SetAttribute(XML_ATR_JOB_ID, this.JobID.ToString());
                // The Name attribute depends on JobID and ParentProcessType. With JobID 5, name
                // "Copy" and a parent type P other than SvrMngr or Invalid, the result is
                // "【P】Copy". With SvrMngr or Invalid it is just "Copy". With JobID 0 it is
                // STR_JOB_NEMAE_NOT_INSERT whatever the parent.
                if (0 < this.JobID)
                {
                    if ((this.ParentProcessType == EParentProcessType.SvrMngr) || (this.ParentProcessType == EParentProcessType.Invalid))
                    {
                        xmlElementExApp.SetAttribute(XML_ATR_NAME, this.Name);
                    }
                    else
                    {
                        xmlElementExApp.SetAttribute(XML_ATR_NAME, string.Format("【{0}】{1}", this.ParentProcessType.ToString(), this.Name));
                    }
                }
                else
                {
                    xmlElementExApp.SetAttribute(XML_ATR_NAME, CJobInfo.STR_JOB_NEMAE_NOT_INSERT);
                }
                // JobExecuteID is written unconditionally, so ReadParamFile can restore it
                // together with JobID and Name.
                xmlElementExApp.SetAttribute(XML_ATR_JOB_EXECUTE_ID, this.JobExecuteID);

                // 属性出力
                xmlElementExApp.SetAttribute(CExAppInfo.XML_ATR_PATH_APP, m_clsExecuteProgram.PathApp);
                // Same attribute names as SaveElement_Item writes, so ReadParamFile can apply the
                // same parsing rules as LoadElement_Item.
                xmlElementExApp.SetAttribute(CExAppInfo.XML_ATR_PARAMETER, m_clsExecuteProgram.Parameter);

                // リターンコード出力
                XmlElement subRetuenCodeSetting = xmlDoc.CreateElement(XML_ELE_RETURN_CODE_SETTING);
                // As in SaveElement_Item, this element is written even when both lists are empty,
                // so reading the file back clears the reader's lists.
                xmlElementExApp.AppendChild(subRetuenCodeSetting);

                // リターンコード出力 成功リスト
                if (m_listRetuenCodeSuccess.Count > 0)
                {
                    XmlElement subReturnCodeSuccess = xmlDoc.CreateElement(XML_ELE_RETURN_CODE_SUCCESS);
                    subReturnCodeSuccess.SetAttribute(XML_ATR_COUNT, m_listRetuenCodeSuccess.Count.ToString());
                    subRetuenCodeSetting.AppendChild(subReturnCodeSuccess);

                    // 戻り値情報出力
                    for (int i = 0; i < m_listRetuenCodeSuccess.Count; i++)
                    {
                        XmlElement subReturnCodeItem = xmlDoc.CreateElement(XML_ELE_RETURN_CODE_ITEM);
                        subReturnCodeItem.SetAttribute(XML_ATR_CODE, m_listRetuenCodeSuccess[i].ErrorCode.ToString());
                        subReturnCodeItem.SetAttribute(XML_ATR_EXPLANATION, m_listRetuenCodeSuccess[i].Explanation.ToString());
                        subReturnCodeSuccess.AppendChild(subReturnCodeItem);
                    }
                }

                // リターンコード出力 失敗リスト
                if (m_listRetuenCodeError.Count > 0)
                {
                    XmlElement subReturnCodeError = xmlDoc.CreateElement(XML_ELE_RETURN_CODE_ERROR);
                    subReturnCodeError.SetAttribute(XML_ATR_COUNT, m_listRetuenCodeError.Count.ToString());
                    subRetuenCodeSetting.AppendChild(subReturnCodeError);

                    // 戻り値情報出力
                    for (int i = 0; i < m_listRetuenCodeError.Count; i++)
                    {
                        XmlElement subReturnCodeItem = xmlDoc.CreateElement(XML_ELE_RETURN_CODE_ITEM);
                        subReturnCodeItem.SetAttribute(XML_ATR_CODE, m_listRetuenCodeError[i].ErrorCode.ToString());
                        subReturnCodeItem.SetAttribute(XML_ATR_EXPLANATION, m_listRetuenCodeError[i].Explanation.ToString());
                        subReturnCodeError.AppendChild(subReturnCodeItem);
                    }
                }

                // The finished Item_ExApp is attached to JobList only after all its children are
                // built; the file holds exactly one job.
                xmlElementJobList.AppendChild(xmlElementExApp);

                // Save overwrites any existing file at strPathParam; an invalid path or missing
                // folder throws, and the catch below turns that into false.
                xmlDoc.Save(strPathParam);

                bResult = true;
            }
            catch
            {
                // Returns from the catch directly; bResult would also still be false here, so the
                // result is the same.
                return false;
            }

            return bResult;
        }


        /// <summary>
        /// Jobマネージャ連携用のパラメータファイル読込み
        /// </summary>
        /// <param name="strPathParam">パラメータファイルのパス</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool ReadParamFile(string strPathParam)
        {
            // Stays false unless the Item_ExApp element is found; a missing DNApp, DneJobMngr,
            // JobList or Item_ExApp returns false without throwing.
            bool bResult = false;
            try
            {
                // XMLドキュメントをロードする
                XmlDocument xmlDoc = new XmlDocument();
                // Load throws for a missing file or malformed XML; the catch below turns that into
                // false.
                xmlDoc.Load(strPathParam);

                // DNAppがあるかを見る
                XmlNode tagSingleNode = xmlDoc.SelectSingleNode("DNApp");
                if (null != tagSingleNode)
                {
                    // DneJobMngrがあるかを見る
                    tagSingleNode = xmlDoc.SelectSingleNode("DNApp/DneJobMngr");
                    if (null != tagSingleNode)
                    {
                        // JobListがあるかを見る
                        tagSingleNode = xmlDoc.SelectSingleNode(CExAppInfo.XPATH_FORMAT_JOBLIST);
                        if (null != tagSingleNode)
                        {
                            // Item_ExAppがあるかを見る
                            tagSingleNode = xmlDoc.SelectSingleNode(CExAppInfo.XPATH_FORMAT_Item_ExApp);
                            if (null != tagSingleNode)
                            {
                                // SelectSingleNode returns only the first match, so a file holding
                                // several Item_ExApp elements is read as its first one.
                                this.JobID = CCommon.ConvertString2ulong(((XmlElement)tagSingleNode).GetAttribute(CJobInfo.XML_ATR_JOB_ID), 0);
                                this.Name = ((XmlElement)tagSingleNode).GetAttribute(CJobInfo.XML_ATR_NAME);
                                this.JobExecuteID = ((XmlElement)tagSingleNode).GetAttribute(CJobInfo.XML_ATR_JOB_EXECUTE_ID);

                                // These attribute names match the ones CreateParamFile writes, so
                                // a file it produced round-trips the path and arguments.
                                m_clsExecuteProgram.PathApp = ((XmlElement)tagSingleNode).GetAttribute(XML_ATR_PATH_APP);
                                m_clsExecuteProgram.Parameter = ((XmlElement)tagSingleNode).GetAttribute(XML_ATR_PARAMETER);

                                // サブノード存在時要素を取り込む
                                if (tagSingleNode.ChildNodes != null)
                                {
                                    // Like LoadElement_Item, this method clears the two return
                                    // code lists when a RetuenCodeSetting element is found, so the
                                    // entries read here replace whatever the lists already hold,
                                    // including the default success code 0 added by the constructor.
                                    foreach (XmlNode subNode in tagSingleNode.ChildNodes)
                                    {
                                        /* 以下の要素を走査する
                                         * <RetuenCodeSetting>
                                         *     <RetuenCodeSuccess                            Count
                                         *         <ReturnCodeItem                           Code, Explanation
                                         *     <RetuenCodeError                              Count
                                         *         <ReturnCodeItem                           Code, Explanation
                                         */
                                        // リターンコード設定要素
                                        if (XML_ELE_RETURN_CODE_SETTING == subNode.Name)
                                        {
                                            // リスト初期化
                                            m_listRetuenCodeSuccess.Clear();
                                            m_listRetuenCodeError.Clear();

                                            // サブノードのピックアップ
                                            foreach (XmlNode subNodeChild in subNode.ChildNodes)
                                            {
                                                // リターンコード成功
                                                if (XML_ELE_RETURN_CODE_SUCCESS == subNodeChild.Name)
                                                {
                                                    // サブノードのピックアップ
                                                    foreach (XmlNode subNodeReturnCode in subNodeChild.ChildNodes)
                                                    {
                                                        // 要素を取り込む
                                                        string strCode = ((XmlElement)subNodeReturnCode).GetAttribute(XML_ATR_CODE);
                                                        string strExplanation = ((XmlElement)subNodeReturnCode).GetAttribute(XML_ATR_EXPLANATION);

                                                        // An entry with an empty code or explanation is
                                                        // skipped, as in LoadElement_Item.
                                                        if (!(string.IsNullOrEmpty(strCode)) && !(string.IsNullOrEmpty(strExplanation)))
                                                        {
                                                            CReturnCodeItem clsReturnCode = new CReturnCodeItem();
                                                            // Unlike LoadElement_Item, a non-numeric code here
                                                            // is caught by the outer catch and the method
                                                            // returns false. The lists stay cleared and hold
                                                            // only the entries read before the bad one.
                                                            clsReturnCode.ErrorCode = int.Parse(strCode);
                                                            clsReturnCode.Explanation = strExplanation;
                                                            m_listRetuenCodeSuccess.Add(clsReturnCode);
                                                        }
                                                    }
                                                }
                                                // リターンコード失敗
                                                else if (XML_ELE_RETURN_CODE_ERROR == subNodeChild.Name)
                                                {
                                                    // サブノードのピックアップ
                                                    foreach (XmlNode subNodeReturnCode in subNodeChild.ChildNodes)
                                                    {
                                                        // 要素を取り込む
                                                        string strCode = ((XmlElement)subNodeReturnCode).GetAttribute(XML_ATR_CODE);
                                                        string strExplanation = ((XmlElement)subNodeReturnCode).GetAttribute(XML_ATR_EXPLANATION);

                                                        if (!(string.IsNullOrEmpty(strCode)) && !(string.IsNullOrEmpty(strExplanation)))
                                                        {
                                                            CReturnCodeItem clsReturnCode = new CReturnCodeItem();
                                                            clsReturnCode.ErrorCode = int.Parse(strCode);
                                                            clsReturnCode.Explanation = strExplanation;
                                                            m_listRetuenCodeError.Add(clsReturnCode);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // True means the Item_ExApp element was found and read; no return
                                // code entries are required.
                                bResult = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, from loading, casting or int.Parse, ends in false; fields
                // assigned before the failure keep their new values.
                bResult = false;
            }

            return bResult;
        }


        /// <summary>
        /// ジョブ実行パラメータ検査
        /// </summary>
        /// <returns>成功 / 失敗要因</returns>
        public EErrCode_Execute CheckValuesForExecute()
        {
            // 実行プログラムが存在するかを判定
            if (!(File.Exists(m_clsExecuteProgram.PathApp)))
            {
                // File.Exists returns false for a null or empty path and for a path the process
                // cannot access, so all of these report NOT_FOUND_EXAPP. Only the program path is
                // checked; Parameter is not.
                return EErrCode_Execute.NOT_FOUND_EXAPP;
            }

            // SUCCESS means only that the file existed at the moment of the check.
            return EErrCode_Execute.SUCCESS;
        }
    }
}
