/*
 * Keeps a last-send time per id in an XML file under the server local app-data folder, and
 * separately writes and reads a job's alert results as a nested XML tree. CAlertMailXML tries up
 * to 32 reads and up to 256 writes, pausing 100 ms after each IOException because another process
 * may hold the file. A write opens the file exclusively, rebuilds the document when it is missing
 * or does not have an AlertMail root in the app namespace, and rewrites the whole stream.
 * CJobAlertResultXML serialises its properties in WriteXMLFile and refills them in ReadXMLFile,
 * using three nested structs whose lists exist only after Iniitalize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Threading;


namespace DRAVAVEX.DorriNia
{
    public class CAlertMailXML
    {
        #region "定数"
        /// <summary>
        /// Read attempts before the IOException is let out; with TIMESPAN_RETRY the reader waits at
        /// most 31 × 100 ms = 3.1 s in total.
        /// </summary>
        private const uint READ_RETRY_CNT           = 32;
        /// <summary>
        /// Write attempts; up to 255 pauses of 100 ms, about 25.5 s, come before the last
        /// IOException propagates.
        /// </summary>
        private const uint WRITE_RETRY_CNT          = 256;
        /// <summary>
        /// Pause in milliseconds after each IOException before the next attempt.
        /// </summary>
        private const int TIMESPAN_RETRY            = 100;

        private const string    STR_ELENAME_ALERTMAIL   = @"AlertMail";
        private const string    STR_ELENAME_SENDHISTORIES= @"SendHistories";
        private const string    STR_ELENAME_SENDHISTORY = @"SendHistory";

        private const string    STR_ATTRNAME_VERSION    = @"version";
        private const string    STR_ATTRNAME_ID         = @"id";
        private const string    STR_ATTRNAME_LASTDATETIME=@"lastDateTime";

        private const string    STR_ATTRVALUE_VERSION   = @"1.0";

        /// <summary>
        /// The dna prefix in these paths resolves only through the prefix registered from
        /// DRAVAVEX_APP_NAMESPACE, so that constant and this literal must agree.
        /// </summary>
        private const string    STR_XPATH_SENDHISTORIES     = @"/dna:AlertMail/dna:SendHistories";
        /// <summary>
        /// Filled with the decimal id, so id 42 selects the SendHistory whose id attribute is "42";
        /// with duplicate ids SelectSingleNode takes the first in document order.
        /// </summary>
        private const string    STR_XPATH_FORMAT_SENDHISTORY_ID = @"/dna:AlertMail/dna:SendHistories/dna:SendHistory[@id=""{0}""]";

        /// <summary>
        /// Relative to the special folder that CCommonFile returns.
        /// </summary>
        private const string    STR_OUTPUT_FILEPATH = @"Schedule\AlertMail.xml";
        #endregion
        #region "メンバ変数"
        /// <summary>
        /// Fixed at construction; null when the special folder could not be found.
        /// </summary>
        private readonly string m_strFilePath;
        #endregion
        #region "メソッド"
        #region "静的メソッド"
        /// <summary>
        /// Returns null instead of throwing when GetDneSpecialFolder reports failure, and that null
        /// reaches every method through m_strFilePath.
        /// </summary>
        public static string GetAlertMailXMLFilePath()
        {
            string  strRetPath  = null;
            string  strDneDir;

            if (CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerLocalAppData, out strDneDir))
                strRetPath  = Path.Combine(strDneDir, STR_OUTPUT_FILEPATH);

            return  strRetPath;
        }
        #endregion
        #region "コンストラクタ・デストラクタ"
        /// <summary>
        /// インスタンスを初期化
        /// </summary>
        public  CAlertMailXML()    { m_strFilePath = GetAlertMailXMLFilePath(); }
        #endregion
        #region "インターフェース"
        /// <summary>
        /// Returns true only when the SendHistory for the id and its lastDateTime attribute both
        /// exist, with datetime set to the parsed value and otherwise left as the default DateTime.
        /// A missing folder, a missing file or malformed XML give false at once, while other
        /// IOException cases, such as a writer holding the file, are retried.
        /// </summary>
        public bool GetLastSendDatetime(ulong ulID, out DateTime datetime)
        {
            bool        fRet;
            string      strXMLPath_HitData  = string.Format(STR_XPATH_FORMAT_SENDHISTORY_ID, ulID.ToString());
            XmlNode     nodeHitData;
            XmlAttribute attrLastDatetime;

            datetime    = new DateTime();
            fRet        = false;
            // A null path gives a null directory name, which Directory.Exists reports as not
            // existing, so the result is false.
            if (!Directory.Exists(Path.GetDirectoryName(m_strFilePath)))
                return  fRet;

            for (uint I = 0; I < READ_RETRY_CNT; I++)
            {
                try
                {
                    XmlDocument         xmlDoc  = new XmlDocument();
                    // Without a resolver, external DTDs and entities are not fetched during Load.
                    xmlDoc.XmlResolver  = null;

                    xmlDoc.Load(m_strFilePath);

                    XmlNamespaceManager nsmgr   = new XmlNamespaceManager(xmlDoc.NameTable);

                    nsmgr.AddNamespace(CCommonAppInfo.DRAVAVEX_APP_NAMESPACE, CCommonAppInfo.DRAVAVEX_APP_URI);
                    nodeHitData = xmlDoc.SelectSingleNode(strXMLPath_HitData, nsmgr);
                    if (nodeHitData != null)
                    {
                        attrLastDatetime    = nodeHitData.Attributes[STR_ATTRNAME_LASTDATETIME];
                        if (attrLastDatetime != null)
                        {
                            // Parsed with the current culture, like the DateTime.ToString used
                            // when writing, so reader and writer need the same culture settings;
                            // text that does not parse throws FormatException, which is not caught
                            // here.
                            datetime    = DateTime.Parse(attrLastDatetime.Value);
                            fRet        = true;
                        }
                    }
                }
                catch (XmlException)
                {
                    fRet        = false;
                }
                catch (FileNotFoundException)
                {
                    // FileNotFoundException derives from IOException, so catching it first turns a
                    // missing file into a plain false instead of a retry.
                    fRet        = false;
                }
                catch (IOException exIO)    // 読込か書込中
                {
                    // 読込実行回数がREAD_RETRY_CNTを超えた場合は終了
                    if (I + 1 >= READ_RETRY_CNT) { throw exIO; }

                    // 少し待つ
                    Thread.Sleep(TIMESPAN_RETRY);
                    continue;
                }

                // Reached after any outcome other than IOException, so the loop runs once unless
                // the file is busy.
                break;
            }

            return  fRet;
        }
        /// <summary>
        /// Writes or replaces the send time for the id, creating the folder, the file and the entry
        /// when they are absent.
        /// </summary>
        public bool UpdateLastSendDatetime(ulong ulID, DateTime datetime)
        {
            return  UpdateLastSendDatetime(ulID, datetime, false);
        }

        /// <summary>
        /// Deletes the entry for the id; the DateTime passed along is ignored in clear mode, and
        /// the file is not rewritten when no entry exists.
        /// </summary>
        public bool ClearLastSendDatetime(ulong ulID)
        {
            return  UpdateLastSendDatetime(ulID, new DateTime(), true);
        }

        /// <summary>
        /// FileShare.None makes readers and other writers get an IOException and retry until this
        /// write is done. Returns true once the stream-level update returns; exceptions other than
        /// IOException pass straight out without a retry.
        /// </summary>
        private bool UpdateLastSendDatetime(ulong ulID, DateTime datetime, bool fDatetimeClear)
        {
            bool    fRet;

            // FileMode.OpenOrCreate can create the file but not a missing directory, so the folder
            // is made first.
            Directory.CreateDirectory(Path.GetDirectoryName(m_strFilePath));
            fRet    = false;
            for (uint I = 0; I < WRITE_RETRY_CNT; I++)
            {
                try
                {
                    using (Stream fs = new FileStream(m_strFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                    {
                        try
                        {
                            UpdateLastSendDatetime(fs, ulID, datetime, fDatetimeClear);
                            fRet    = true;
                        }
                        finally
                        {
                            fs.Close();
                        }
                    }
                }
                catch (IOException exIO)    // 読込か書込中
                {
                    // 書込実行回数がWRITE_RETRY_CNTを超えた場合は終了
                    if (I + 1 >= WRITE_RETRY_CNT) { throw exIO; }

                    // 少し待つ
                    Thread.Sleep(TIMESPAN_RETRY);
                    continue;
                }

                break;
            }

            return  fRet;
        }

        /// <summary>
        /// Loads the whole document from the stream, edits it in memory, then truncates and saves
        /// over the same stream while the caller still holds the exclusive handle, so the read and
        /// the write form one step that no other process can interleave with.
        /// </summary>
        private void UpdateLastSendDatetime(Stream stream, ulong ulID, DateTime datetime, bool fDatetimeClear)
        {
            bool            fNeedCreateNewDocument  = false;
            XmlDocument     xmlDoc                  = new XmlDocument();
            XmlNamespaceManager nsmgr               = null;

            xmlDoc.XmlResolver  = null;

            // xmlファイルの読み込み
            try
            {
                // A file just made by OpenOrCreate is empty, so Load throws and the catch below
                // switches to a new document.
                xmlDoc.Load(stream);
                // 履歴ファイルの先頭がAlertMailでなければ新規に作る
                if (xmlDoc.DocumentElement.LocalName != STR_ELENAME_ALERTMAIL || xmlDoc.DocumentElement.NamespaceURI !=  CCommonAppInfo.DRAVAVEX_APP_URI)
                    fNeedCreateNewDocument  = true;
            }
            catch   // 読込エラーの場合
            {
                // Any load failure, a corrupt file included, drops the old content, which the new
                // document replaces on save.
                fNeedCreateNewDocument      = true;
            }
            finally
            {
                // 新規にxmlファイルを作る
                if (fNeedCreateNewDocument)
                    xmlDoc  = new XmlDocument();

                // 名前空間nsmgrへのAppの登録
                nsmgr   = new XmlNamespaceManager(xmlDoc.NameTable);
                // Built in finally after any replacement of xmlDoc, so the manager uses the
                // NameTable of the document that is actually queried.
                nsmgr.AddNamespace(CCommonAppInfo.DRAVAVEX_APP_NAMESPACE, CCommonAppInfo.DRAVAVEX_APP_URI);
            }

            // xmlファイルが新規の場合は、ドキュメント宣言とドキュメントの作成
            if (fNeedCreateNewDocument)
            {
                // Declares version 1.0, UTF-8 and standalone="yes" for the new file.
                XmlDeclaration  xmldecl = xmlDoc.CreateXmlDeclaration(STR_ATTRVALUE_VERSION, "UTF-8", "yes");
                XmlElement      documentElem;

                documentElem    = xmlDoc.CreateElement(STR_ELENAME_ALERTMAIL, CCommonAppInfo.DRAVAVEX_APP_URI);
                documentElem.SetAttribute(STR_ATTRNAME_VERSION,STR_ATTRVALUE_VERSION);
                // The root element is created in the app namespace, and the xmlns attributes make
                // the saved file bind AlertMail to the app URI, so the XPath matches it after a
                // reload.
                documentElem.SetAttribute("xmlns", CCommonAppInfo.DRAVAVEX_APP_URI);
                documentElem.SetAttribute(string.Format("xmlns:{0}", CCommonAppInfo.DRAVAVEX_APP_NAMESPACE), CCommonAppInfo.DRAVAVEX_APP_URI);

                xmlDoc.AppendChild(xmldecl);
                xmlDoc.AppendChild(documentElem);
            }

            // 送信履歴エレメントを取得する
            string          strXMLPath  = string.Format(STR_XPATH_FORMAT_SENDHISTORY_ID, ulID.ToString());
            // In a new document this finds nothing, so the insert branch below runs.
            XmlNode         node        = xmlDoc.SelectSingleNode(strXMLPath, nsmgr);

            if (node != null)
            {
                if (!fDatetimeClear)
                {
                    // Attributes.Append replaces an existing attribute of the same name, so an
                    // entry keeps a single lastDateTime whose value is updated.
                    XmlAttribute    attrib  = xmlDoc.CreateAttribute(STR_ATTRNAME_LASTDATETIME);

                    // Default current-culture format, which keeps no fractions of a second.
                    attrib.Value            = datetime.ToString();
                    node.Attributes.Append(attrib);
                }
                else
                {
                    // Removes only the first matching SendHistory; the SendHistories parent stays
                    // even when left empty.
                    node.ParentNode.RemoveChild(node);    // 既存のノードの削除
                }
            }
            else
            {
                if (!fDatetimeClear)
                {
                    XmlNode sendHistoriesNode   = xmlDoc.SelectSingleNode(STR_XPATH_SENDHISTORIES, nsmgr);
                    if (sendHistoriesNode == null) {
                        // Needed when the root has no SendHistories yet, as in a new document.
                        sendHistoriesNode   = xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement(STR_ELENAME_SENDHISTORIES, CCommonAppInfo.DRAVAVEX_APP_URI));
                    }

                    // エレメントの作成と値の設定
                    XmlElement  sendHistoryNode = xmlDoc.CreateElement(STR_ELENAME_SENDHISTORY, sendHistoriesNode.NamespaceURI);
                    // The element was created in its parent's namespace, which lets the
                    // dna-prefixed XPath find it on the next lookup.
                    sendHistoryNode.SetAttribute(STR_ATTRNAME_ID, ulID.ToString());
                    sendHistoryNode.SetAttribute(STR_ATTRNAME_LASTDATETIME, datetime.ToString());

                    sendHistoriesNode.AppendChild(sendHistoryNode);
                }
                else
                {
                    // Nothing to clear, so the stream is left as it is.
                    return;
                }
            }

            stream.Seek(0, SeekOrigin.Begin);   // ストリームの先頭に戻す
            // Without truncation, a shorter document saved over a longer one would leave old bytes
            // after the new end.
            stream.SetLength(0);                // ストリームの長さを0にし、内容をクリアする

            xmlDoc.Save(stream);
        }
        #endregion
        #endregion
    }
    /// <summary>
    /// Holds one job's alert results as templates containing alerts containing button hit data,
    /// mirrored level for level by the elements that WriteXMLFile writes and ReadXMLFile reads.
    /// </summary>
    public class CJobAlertResultXML
    {
        #region "プロパティ"
        public String JobExecuteID { get; set; }
        public ulong JobID { get; set; }
        /// <summary>
        /// ReadXMLFile replaces it with a new list before reading.
        /// </summary>
        public List<STemplateAlertResult> AlertResult { get; set; }
        #endregion
        #region "定数"
        private const string STR_ELENAME_JOBALERTRESULT = @"JobAlertResult";
        private const string STR_ELENAME_TEMPLATES = @"Templates";
        private const string STR_ELENAME_TEMPLATE = @"Template";
        private const string STR_ELENAME_ALERTRESULTS = @"AlertResults";
        private const string STR_ELENAME_ALERTRESULT = @"AlertResult";
        private const string STR_ELENAME_HITDATALIST = @"HitDataList";
        private const string STR_ELENAME_HITDATA = @"HitData";

        private const string STR_ATTRNAME_VERSION = @"version";
        private const string STR_ATTRNAME_JOBEXECUTEID = @"jobExecuteID";
        private const string STR_ATTRNAME_JOBID = @"jobID";
        private const string STR_ATTRNAME_TEMPLATEID = @"templateID";
        private const string STR_ATTRNAME_TEMPLATENAME = @"templateName";
        private const string STR_ATTRNAME_ALERTNAME = @"alertName";
        private const string STR_ATTRNAME_BTNCLSNAME = @"btnClsName";
        private const string STR_ATTRNAME_BTNNAMELIST = @"btnNameList";

        private const string STR_ATTRVALUE_VERSION = @"1.0";
        #endregion
        #region "メンバ構造体"
        /// <summary>
        /// In a default value both strings are null until Iniitalize sets them to empty.
        /// </summary>
        public struct SBtnClass
        {
            public String strBtnClsName;        // 釦項目名
            public String strBtnNameList;       // 釦名リスト
            public void Iniitalize()
            {
                strBtnClsName = string.Empty;
                strBtnNameList = string.Empty;
            }
        }
        /// <summary>
        /// lstHitData is null in a default value, so Iniitalize must run before hit data is added.
        /// </summary>
        public struct SAlertResult
        {
            public String strAlertName;            // アラート名称
            public List<SBtnClass> lstHitData;      // 釦該当データリスト
            public void Iniitalize()
            {
                strAlertName = string.Empty;
                lstHitData = new List<SBtnClass>();
            }
        }
        public struct STemplateAlertResult
        {
            public uint unTemplateID;                  // テンプレートID
            public String strTemplateName;              // テンプレート名称
            public List<SAlertResult> lstAlertResult;
            public void Iniitalize()
            {
                unTemplateID = 0;
                strTemplateName = string.Empty;
                lstAlertResult = new List<SAlertResult>();
            }
        }
        #endregion
        #region "コンストラクタ"
        public CJobAlertResultXML()
        {
            JobExecuteID = String.Empty;
            JobID = 0L;
            AlertResult = new List<STemplateAlertResult>();
        }
        #endregion
        #region "メソッド"
        /// <summary>
        /// アラート結果をXMLファイルに出力する
        /// </summary>
        /// <param name="strFilePath">出力先パス</param>
        public void WriteXMLFile(string strFilePath)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "\t"; // インデント内容の指定 
            settings.NewLineChars = "\r\n"; // 改行コードの指定 

            // Creates or overwrites the file; closing in finally flushes whatever was written,
            // even if an exception stops the output partway through.
            XmlWriter writer = XmlWriter.Create(strFilePath, settings);

            try
            {
                writer.WriteStartDocument();

                // The root carries the app URI as its default namespace.
                writer.WriteStartElement(STR_ELENAME_JOBALERTRESULT, CCommonAppInfo.DRAVAVEX_APP_URI);

                writer.WriteAttributeString(STR_ATTRNAME_VERSION, STR_ATTRVALUE_VERSION);
                writer.WriteAttributeString(STR_ATTRNAME_JOBEXECUTEID, JobExecuteID);
                writer.WriteAttributeString(STR_ATTRNAME_JOBID, JobID.ToString());

                // Also binds the DRAVAVEX_APP_NAMESPACE prefix to the same URI on the root.
                writer.WriteAttributeString("xmlns", CCommonAppInfo.DRAVAVEX_APP_NAMESPACE,
                    null, CCommonAppInfo.DRAVAVEX_APP_URI);

                // Every Template gets an AlertResults child and every AlertResult a HitDataList
                // child, even for empty lists, so both get real end tags, which ReadXMLFile
                // depends on.
                writer.WriteStartElement(STR_ELENAME_TEMPLATES);
                foreach (var alertResult in AlertResult)
                {
                    writer.WriteStartElement(STR_ELENAME_TEMPLATE);

                    writer.WriteAttributeString(STR_ATTRNAME_TEMPLATEID, alertResult.unTemplateID.ToString());
                    writer.WriteAttributeString(STR_ATTRNAME_TEMPLATENAME, alertResult.strTemplateName);

                    writer.WriteStartElement(STR_ELENAME_ALERTRESULTS);
                    foreach (var alert in alertResult.lstAlertResult)
                    {

                        writer.WriteStartElement(STR_ELENAME_ALERTRESULT);

                        writer.WriteAttributeString(STR_ATTRNAME_ALERTNAME, alert.strAlertName);

                        writer.WriteStartElement(STR_ELENAME_HITDATALIST);
                        foreach (var hitData in alert.lstHitData)
                        {
                            writer.WriteStartElement(STR_ELENAME_HITDATA);
                            writer.WriteAttributeString(STR_ATTRNAME_BTNCLSNAME, hitData.strBtnClsName);
                            writer.WriteAttributeString(STR_ATTRNAME_BTNNAMELIST, hitData.strBtnNameList);
                            writer.WriteEndElement();
                        }
                        // HitDataList要素
                        writer.WriteEndElement();

                        // AlertResult要素
                        writer.WriteEndElement();
                    }

                    // AlertResults要素
                    writer.WriteEndElement();

                    // Template要素
                    writer.WriteEndElement();
                }

                // Templates要素
                writer.WriteEndElement();

                // JobAlertResult要素
                writer.WriteEndElement();

            }
            finally
            {
                writer.Close();
            }
        }

        /// <summary>
        /// Walks the nodes in document order: start tags of Template, AlertResult and HitData fill
        /// the current struct from attributes, and end tags of AlertResult and Template move the
        /// finished struct into its parent list. A self-closed AlertResult or Template produces no
        /// EndElement and would not be added, and names are compared as written, so prefixed names
        /// do not match.
        /// </summary>
        public void ReadXMLFile(string strFilePath)
        {
            XmlReader xmlReader = XmlReader.Create(strFilePath);
            JobExecuteID = string.Empty;
            JobID = 0;
            AlertResult = new List<STemplateAlertResult>();
            try
            {
                // Initialised so that a HitData or AlertResult appearing before any parent still
                // has a list to go into.
                SAlertResult alertRealut = new SAlertResult();
                STemplateAlertResult templateAlertResult = new STemplateAlertResult();

                alertRealut.Iniitalize();
                templateAlertResult.Iniitalize();

                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        var name = xmlReader.Name;
                        switch (name)
                        {
                            case STR_ELENAME_HITDATA:
                                alertRealut.lstHitData.Add(ReadHitDataElement(xmlReader));
                                break;
                            case STR_ELENAME_ALERTRESULT:
                                // Starts a new current alert from the attributes, with an empty
                                // hit list.
                                alertRealut = ReadAlertResultElement(xmlReader);
                                break;
                            case STR_ELENAME_TEMPLATE:
                                templateAlertResult = ReadTemplateAlertResultElement(xmlReader);
                                break;
                            case STR_ELENAME_JOBALERTRESULT:
                                ReadJobAlertResultElement(xmlReader);
                                break;
                            default:
                                break;
                        }
                    }
                    else if (xmlReader.NodeType == XmlNodeType.EndElement)
                    {
                        switch (xmlReader.Name)
                        {
                            case STR_ELENAME_ALERTRESULT:
                                // The struct copy added here shares its list with alertRealut;
                                // Iniitalize then gives alertRealut a new list, so the stored copy
                                // keeps its hit data instead of losing it.
                                templateAlertResult.lstAlertResult.Add(alertRealut);
                                alertRealut.Iniitalize();
                                break;
                            case STR_ELENAME_TEMPLATE:
                                // As with alerts, Iniitalize assigns a new list rather than
                                // clearing the old one, so the stored template keeps its alerts.
                                AlertResult.Add(templateAlertResult);
                                templateAlertResult.Iniitalize();
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            finally
            {
                xmlReader.Close();
            }
        }

        /// <summary>
        /// Missing attributes stay empty and unknown ones are skipped.
        /// </summary>
        private SBtnClass ReadHitDataElement(XmlReader xmlReader)
        {
            SBtnClass outputValue;
            outputValue = new SBtnClass();
            outputValue.Iniitalize();

            if (xmlReader.MoveToFirstAttribute())
            {
                do
                {
                    if (xmlReader.Name == STR_ATTRNAME_BTNCLSNAME)
                    {
                        outputValue.strBtnClsName = xmlReader.Value;
                    }
                    else if (xmlReader.Name == STR_ATTRNAME_BTNNAMELIST)
                    {
                        outputValue.strBtnNameList = xmlReader.Value;
                    }
                }
                while (xmlReader.MoveToNextAttribute());
            }

            return outputValue;
        }
        private SAlertResult ReadAlertResultElement(XmlReader xmlReader)
        {
            SAlertResult outputValue;
            outputValue = new SAlertResult();
            outputValue.Iniitalize();

            if (xmlReader.MoveToFirstAttribute())
            {
                do
                {
                    if (xmlReader.Name == STR_ATTRNAME_ALERTNAME)
                    {
                        outputValue.strAlertName = xmlReader.Value;
                    }
                }
                while (xmlReader.MoveToNextAttribute());
            }

            return outputValue;
        }
        /// <summary>
        /// templateID goes through uint.Parse, which throws FormatException or OverflowException on
        /// text that is not an unsigned 32-bit number.
        /// </summary>
        private STemplateAlertResult ReadTemplateAlertResultElement(XmlReader xmlReader)
        {
            STemplateAlertResult outputValue;
            outputValue = new STemplateAlertResult();
            outputValue.Iniitalize();

            if (xmlReader.MoveToFirstAttribute())
            {
                do
                {
                    if (xmlReader.Name == STR_ATTRNAME_TEMPLATEID)
                    {
                        outputValue.unTemplateID = uint.Parse(xmlReader.Value);
                    }
                    else if (xmlReader.Name == STR_ATTRNAME_TEMPLATENAME)
                    {
                        outputValue.strTemplateName = xmlReader.Value;
                    }
                }
                while (xmlReader.MoveToNextAttribute());
            }

            return outputValue;
        }
        /// <summary>
        /// Sets the properties directly; jobID text that is not a valid ulong makes ulong.Parse
        /// throw.
        /// </summary>
        private void ReadJobAlertResultElement(XmlReader xmlReader)
        {
            if (xmlReader.MoveToFirstAttribute())
            {
                do
                {
                    if (xmlReader.Name == STR_ATTRNAME_JOBEXECUTEID)
                    {
                        JobExecuteID = xmlReader.Value;
                    }
                    else if (xmlReader.Name == STR_ATTRNAME_JOBID)
                    {
                        JobID = ulong.Parse(xmlReader.Value);
                    }

                }
                while (xmlReader.MoveToNextAttribute());
            }
        }
        #endregion
    }
}
