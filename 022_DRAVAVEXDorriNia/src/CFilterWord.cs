/*
 * Decides whether a SQL string may run: it must begin with SELECT and must not contain, as a
 * separate token, any word forbidden for the chosen DBMS. The forbidden words come from an XML
 * settings file. The constructor writes a default file when none exists, then reads the enabled
 * DBMS entries, the common words and the per-DBMS words into m_FileterWord. The DBMS reader
 * creates the dictionary keys and the two word readers only append to existing keys, so this
 * reading order is required. The two lists filled in the constructor serve only to generate the
 * default file.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public class CFilterWord
    {
        /// <summary>
        /// DBMS names written into a newly created file. Checks read the DBMS names back from the
        /// XML, not from this list.
        /// </summary>
        private List<string> m_DBMSNameList = new List<string>();
        private List<string> m_CommonFileterWord = new List<string>();

        /// <summary>
        /// One key per enabled DBMS. Each value holds the common words followed by that DBMS's own
        /// words, and may contain duplicates and empty strings.
        /// </summary>
        private Dictionary<string, List<string>> m_FileterWord = new Dictionary<string, List<string>>();

        private const string ELEMENT_FILTER_WORD_INFOMATION = "FilterWordInformation";
        private const string ELEMENT_ADAPT_INFORMATION = "AdaptInformation";
        private const string ELEMENT_SETTING_ARRAYS = "SettingArrays";
        private const string ATTR_COUNT = "count";
        private const string ELEMENT_ADAPT_STATUS = "AdaptStatus";
        private const string ATTR_DBMS = "dbms";
        private const string ATTR_CHECK = "check";
        /// <summary>
        /// An AdaptStatus enables its DBMS only when its check attribute equals this text exactly.
        /// </summary>
        private const string STR_VALID = "有効";
        private const string ELEMENT_COMMON_FILTER_WORD = "CommonFilterWord";
        private const string ELEMENT_FILTER = "Filter";
        private const string ATTR_WORD = "word";
        private const string ELEMENT_PERSONALIZED_FILTER_WORD = "PersonalizedFilterWord";

        public const string ACCESS = "Access";
        public const string DB2 = "DB2";
        public const string ORACLE = "Oracle";
        public const string SQLSERVER = "SQLServer";
        public const string POSTGRES = "PostgreSQL";
        public const string ETC = "Etc";

        private const string DELETE = "Delete";
        private const string UPDATE = "Update";
        private const string INSERT = "Insert";
        private const string CREATE = "Create";
        private const string ALTER = "Alter";
        private const string DROP = "Drop";
        private const string GRANT = "Grant";
        private const string REVOKE = "Revoke";
        private const string TRUNCATE = "Truncate";

        private const string EXEC = "Exec";
        private const string INTO = "Into";

        /// <summary>
        /// NONE means both checks passed. NOT_SELECT means the first non-whitespace text is not
        /// SELECT. EXIST_FILTER_WORD means a forbidden word was found as a token.
        /// </summary>
        public enum EError
        {
            NONE,
            NOT_SELECT,
            EXIST_FILTER_WORD
        }

        /// <summary>
        /// XmlDocument.Load exceptions for an unreadable or malformed file propagate out of the
        /// constructor.
        /// </summary>
        public CFilterWord(String FilterWordFilePath)
        {
            //DBMS名リスト作成
            m_DBMSNameList.Add(ACCESS);
            m_DBMSNameList.Add(DB2);
            m_DBMSNameList.Add(ORACLE);
            m_DBMSNameList.Add(SQLSERVER);
            m_DBMSNameList.Add(POSTGRES);
            m_DBMSNameList.Add(ETC);

            //共通不正文字列リスト作成
            m_CommonFileterWord.Add(DELETE);
            m_CommonFileterWord.Add(UPDATE);
            m_CommonFileterWord.Add(INSERT);
            m_CommonFileterWord.Add(CREATE);
            m_CommonFileterWord.Add(ALTER);
            m_CommonFileterWord.Add(DROP);
            m_CommonFileterWord.Add(GRANT);
            m_CommonFileterWord.Add(REVOKE);
            m_CommonFileterWord.Add(TRUNCATE);

            ReadFilterWordFile(FilterWordFilePath);
        }

        /// <summary>
        /// Exposes the live dictionary rather than a copy, so changes made by callers alter later
        /// checks.
        /// </summary>
        public Dictionary<string, List<string>> FileterWord
        {
            get { return m_FileterWord; }
        }

        public EError IsDangerSqlInjection(string DbaDBMSName, string SqlSentence, out String NonUsedWord)
        {
            // NonUsedWord stays null unless EXIST_FILTER_WORD is returned, in which case it holds
            // the word as stored in the list. A null SqlSentence throws NullReferenceException at
            // Length.
            NonUsedWord = null;
            for (int i = 0; i < SqlSentence.Length; i++)
            {
                if (SqlSentence[i] != ' ' && SqlSentence[i] != '\r' && SqlSentence[i] != '\n' && SqlSentence[i] != '\t')
                {                    
                    if (0 == String.Compare(SqlSentence, i, "SELECT", 0, "SELECT".Length, true))
                    {
                        break;
                    }
                    else
                    {
                        return EError.NOT_SELECT;
                    }
                }
            }

            // A DBMS name with no key, whether absent from the file or not enabled, gets only the
            // SELECT check and returns NONE. A null name makes ContainsKey throw
            // ArgumentNullException.
            if (m_FileterWord.ContainsKey(DbaDBMSName))
            {
                foreach (var word in m_FileterWord[DbaDBMSName])
                {
                    int index = 0;

                    while (true)
                    {
                        const bool VALID_1 = true;
                        const bool VALID_2 = false;
                        bool bValid_1 = VALID_2;

                        // Empty words, which the default file writes for most DBMS entries, are
                        // skipped. IndexOf with an empty string returns the start position, so the
                        // loop would otherwise test every position.
                        if (String.IsNullOrEmpty(word))
                        {
                            break;
                        }

                        //部分一致
                        index = SqlSentence.IndexOf(word, index, StringComparison.OrdinalIgnoreCase);
                        // The search is ordinal and ignores case, so the stored word Delete also
                        // finds delete and DELETE. A result of -1 ends the search for this word.
                        if (-1 == index)
                        {
                            break;
                        }

                        //前の文字列が半角スペース、改行、タブ or 終端であること
                        if (0 != index)
                        {
                            if (   SqlSentence[index - 1] == ' '
                                || SqlSentence[index - 1] == '\r'
                                || SqlSentence[index - 1] == '\n'
                                || SqlSentence[index - 1] == '\t'
                                || SqlSentence[index - 1] == ';' 
                                || SqlSentence[index - 1] == '"'
                                || SqlSentence[index - 1] == '\'' 
                                || SqlSentence[index - 1] == '/')
                            {
                                bValid_1 = VALID_1;
                            }
                        }
                        else
                        {
                            bValid_1 = VALID_1;
                        }

                        //後ろの文字列が半角スペース、改行、タブ等であること
                        if (bValid_1 && ((index + word.Length) >= SqlSentence.Length))
                        {
                            // A valid left boundary together with the word ending the string
                            // counts as a match.
                            NonUsedWord = word;
                            return EError.EXIST_FILTER_WORD;
                        }
                        if (bValid_1 && ((index + word.Length) < SqlSentence.Length))
                        {
                            // The right boundary also accepts brackets and parentheses. Example:
                            // in "SELECT * FROM t; DELETE FROM t" the word Delete is found at 17,
                            // with a space on both sides, so EXIST_FILTER_WORD is returned.
                            if (   SqlSentence[index + word.Length] == ' '
                                || SqlSentence[index + word.Length] == '\r'
                                || SqlSentence[index + word.Length] == '\n'
                                || SqlSentence[index + word.Length] == '\t'
                                || SqlSentence[index + word.Length] == ';'
                                || SqlSentence[index + word.Length] == '"'
                                || SqlSentence[index + word.Length] == '\''
                                || SqlSentence[index + word.Length] == '/'
                                || SqlSentence[index + word.Length] == '('
                                || SqlSentence[index + word.Length] == ')'
                                || SqlSentence[index + word.Length] == '['
                                || SqlSentence[index + word.Length] == ']')
                            {
                                NonUsedWord = word;
                                return EError.EXIST_FILTER_WORD;
                            }
                        }

                        // After a rejected hit, the search resumes one character later. Example:
                        // in "SELECT deleted FROM t", delete at 7 is followed by 'd', so the
                        // search moves to 8, finds nothing more and the next word is tried.
                        index = index + 1;
                    }
                }
            }

            return EError.NONE;
        }
        #region 設定保存関連
        private void ReadFilterWordFile(string FilterWordFilePath)
        {
            //設定保存ファイルが存在しない場合は、ファイル作成
            if (File.Exists(FilterWordFilePath) == false)
            {
                CreateDefaultFilterWordFile(FilterWordFilePath);
            }

            XmlDocument ReadXmlDocument = new XmlDocument();
            ReadXmlDocument.Load(FilterWordFilePath);

            //対応DBMSの読み込み
            ReadAdaptInformation(ReadXmlDocument);

            //共通利用不可文字列の読み込み
            ReadCommonFilterWord(ReadXmlDocument);

            //個別利用不可文字列の読み込み
            ReadPersonalizedFilterWord(ReadXmlDocument);
        }

        private void ReadPersonalizedFilterWord(XmlDocument ReadXmlDocument)
        {
            string PARENT_NODE = "FilterWordInformation/PersonalizedFilterWord";

            // For each SettingArrays child, the dbms attribute selects the list. A DBMS without a
            // key makes the whole element skipped, and an element without a dbms attribute adds
            // nothing.
            XmlNode e_PersonalizedFilterWord = ReadXmlDocument.SelectSingleNode(PARENT_NODE);

            if (e_PersonalizedFilterWord != null)
            {
                foreach (XmlNode settingArrays in e_PersonalizedFilterWord.ChildNodes)
                {
                    foreach (XmlNode attr in settingArrays.Attributes)
                    {
                        if (ATTR_DBMS == attr.Name)
                        {
                            if (false == m_FileterWord.ContainsKey(attr.Value))
                            {
                                break;
                            }

                            foreach (XmlNode node in settingArrays.ChildNodes)
                            {
                                foreach (XmlNode attr_2 in node.Attributes)
                                {
                                    if (ATTR_WORD == attr_2.Name)
                                    {
                                        // Only the first word attribute of each child is taken.
                                        // Empty values are added as well and are later skipped by
                                        // IsDangerSqlInjection.
                                        m_FileterWord[attr.Value].Add(attr_2.Value);
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                    }
                }
            }
        }

        private void ReadCommonFilterWord(XmlDocument ReadXmlDocument)
        {
            string PARENT_NODE = "FilterWordInformation/CommonFilterWord/SettingArrays";
            // Each common word is appended to every existing list. This must run after
            // ReadAdaptInformation: with no keys yet, the loop below would drop every word.
            XmlNode e_CommonFilterWord = ReadXmlDocument.SelectSingleNode(PARENT_NODE);

            if (e_CommonFilterWord != null)
            {
                foreach (XmlNode filter in e_CommonFilterWord.ChildNodes)
                {
                    foreach (XmlNode attr in filter.Attributes)
                    {
                        if (attr.Name == ATTR_WORD)
                        {
                            foreach (var fileterWordList in m_FileterWord.Values)
                            {
                                fileterWordList.Add(attr.Value);
                            }
                        }
                    }
                }
            }
        }

        private void ReadAdaptInformation(XmlDocument ReadXmlDocument)
        {
            string PARENT_NODE = "FilterWordInformation/AdaptInformation/SettingArrays";
            // The dbms and check values are reset for each AdaptStatus, so an entry missing either
            // attribute is ignored. Only a check equal to STR_VALID creates a list, and a DBMS
            // repeated in the file still gets one key.
            XmlNode e_adaptInformation = ReadXmlDocument.SelectSingleNode(PARENT_NODE);
            if (e_adaptInformation != null)
            {
                    string dbms;
                    string check;

                foreach (XmlNode adaptStatus in e_adaptInformation.ChildNodes)
                {
                    dbms = null;
                    check = null;
                    foreach (XmlNode attr in adaptStatus.Attributes)
                    {
                        switch (attr.Name)
                        {
                            case ATTR_DBMS:
                                dbms = attr.Value;
                                break;

                            case ATTR_CHECK:
                                check = attr.Value;
                                break;
                        }
                    }

                    //「有効」ならKeyを追加
                    if ((null != dbms) && (null != check) && (STR_VALID == check))
                    {
                        if (false == m_FileterWord.ContainsKey(dbms))
                        {
                            List<string> FilterWordList = new List<string>();
                            m_FileterWord.Add(dbms, FilterWordList);
                        }
                    }
                }
            }
        }

        private void CreateDefaultFilterWordFile(String FilterWordFilePath)
        {
            // Writes the declaration, a root with a dataVersion attribute, and the three sections
            // in the same order the readers use, then saves. The root is appended to the document
            // after its children are built.
            XmlDocument WriteXmlDocument = new XmlDocument();

            XmlDeclaration newDeclaration = WriteXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
            WriteXmlDocument.AppendChild(newDeclaration);

            XmlElement FilterWordInformationElement = WriteXmlDocument.CreateElement(ELEMENT_FILTER_WORD_INFOMATION);
            FilterWordInformationElement.SetAttribute("dataVersion", "1.0");

            WriteAdaptInformation(FilterWordInformationElement, WriteXmlDocument);
            WriteCommonFilterWord(FilterWordInformationElement, WriteXmlDocument);
            WritePersonalizedFilterWord(FilterWordInformationElement, WriteXmlDocument);

            WriteXmlDocument.AppendChild(FilterWordInformationElement);
            WriteXmlDocument.Save(FilterWordFilePath);
        }

        //個別利用不可文字列要素
        private void WritePersonalizedFilterWord(XmlElement xmlRouteElement, XmlDocument WriteXmlDocument)
        {
            // Creates one SettingArrays per name in m_DBMSNameList. SQLServer gets Into and Exec,
            // Access gets Into, and every other DBMS gets one Filter with an empty word. The count
            // attribute matches the number of children but is never read back.
            XmlElement personalizedFilterWordElement = WriteXmlDocument.CreateElement(ELEMENT_PERSONALIZED_FILTER_WORD);

            for (int i = 0; i < m_DBMSNameList.Count; i++)
            {
                //SQLServerのみ個別利用禁止文字列を持つ
                if (SQLSERVER == m_DBMSNameList[i])
                {
                    XmlElement elementSettingArrays = WriteXmlDocument.CreateElement(ELEMENT_SETTING_ARRAYS);
                    elementSettingArrays.SetAttribute(ATTR_COUNT, "2");//固定
                    elementSettingArrays.SetAttribute(ATTR_DBMS, m_DBMSNameList[i]);


                    XmlElement filterInto = WriteXmlDocument.CreateElement(ELEMENT_FILTER);
                    filterInto.SetAttribute(ATTR_WORD, INTO);
                    elementSettingArrays.AppendChild(filterInto);

                    XmlElement filterExec = WriteXmlDocument.CreateElement(ELEMENT_FILTER);
                    filterExec.SetAttribute(ATTR_WORD, EXEC);
                    elementSettingArrays.AppendChild(filterExec);

                    personalizedFilterWordElement.AppendChild(elementSettingArrays);
                }
                else
                {
                    XmlElement elementSettingArrays = WriteXmlDocument.CreateElement(ELEMENT_SETTING_ARRAYS);
                    elementSettingArrays.SetAttribute(ATTR_COUNT, "1");//固定
                    elementSettingArrays.SetAttribute(ATTR_DBMS, m_DBMSNameList[i]);

                    XmlElement filter = WriteXmlDocument.CreateElement(ELEMENT_FILTER);
                    if (ACCESS == m_DBMSNameList[i])
                    {
                        filter.SetAttribute(ATTR_WORD, INTO);
                    }
                    else
                    {
                        // This empty placeholder is read into the DBMS's list but ignored when
                        // checking.
                        filter.SetAttribute(ATTR_WORD, "");
                    }
                    elementSettingArrays.AppendChild(filter);

                    personalizedFilterWordElement.AppendChild(elementSettingArrays);
                }
            }
            xmlRouteElement.AppendChild(personalizedFilterWordElement);
        }

        //共通利用不可文字列要素
        private void WriteCommonFilterWord(XmlElement xmlRouteElement, XmlDocument WriteXmlDocument)
        {
            // A single SettingArrays holds one Filter per word from m_CommonFileterWord, nine in a
            // new file, with count set to that number.
            XmlElement commonFilterWordElement = WriteXmlDocument.CreateElement(ELEMENT_COMMON_FILTER_WORD);
            XmlElement settingArrays = WriteXmlDocument.CreateElement(ELEMENT_SETTING_ARRAYS);

            settingArrays.SetAttribute(ATTR_COUNT, m_CommonFileterWord.Count.ToString());
            for (int i = 0; i < m_CommonFileterWord.Count; i++)
            {
                XmlElement filter = WriteXmlDocument.CreateElement(ELEMENT_FILTER);
                filter.SetAttribute(ATTR_WORD, m_CommonFileterWord[i]);
                settingArrays.AppendChild(filter);
            }

            commonFilterWordElement.AppendChild(settingArrays);

            xmlRouteElement.AppendChild(commonFilterWordElement);
        }

        //対応DBMS情報要素
        private void WriteAdaptInformation(XmlElement xmlRouteElement, XmlDocument WriteXmlDocument)
        {
            // Every DBMS in m_DBMSNameList is written with check set to STR_VALID, so a newly
            // created file enables all six entries.
            XmlElement adaptInformationElement = WriteXmlDocument.CreateElement(ELEMENT_ADAPT_INFORMATION);
            XmlElement settingArrays = WriteXmlDocument.CreateElement(ELEMENT_SETTING_ARRAYS);

            settingArrays.SetAttribute(ATTR_COUNT, m_DBMSNameList.Count.ToString());
            for (int i = 0; i < m_DBMSNameList.Count; i++)
            {
                XmlElement adaptStatus = WriteXmlDocument.CreateElement(ELEMENT_ADAPT_STATUS);
                adaptStatus.SetAttribute(ATTR_DBMS, m_DBMSNameList[i]);
                adaptStatus.SetAttribute(ATTR_CHECK, STR_VALID);

                settingArrays.AppendChild(adaptStatus);
            }
            adaptInformationElement.AppendChild(settingArrays);

            xmlRouteElement.AppendChild(adaptInformationElement);
        }
        #endregion //設定保存関連
    }
}
