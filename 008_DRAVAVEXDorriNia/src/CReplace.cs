/*
 * Rewrites a single string value using an ordered list of target and replacement pairs, as the
 * processing step whose type is REPLACE. The list comes either from Registration child elements in
 * the settings XML or, when the list kind is FILE, from a named import file loaded during Read; in
 * that case Write saves the file name but no entries. Processing either looks for one whole-string
 * match (ALL) or applies every pair in order to the running result (PART), and falls back to the
 * NotSame setting when nothing matched. The list and settings are instance state shared by
 * Processing, Read, Write and the debug tests, which overwrite them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 置換用文字列
    /// </summary>
    public class CReplaceString
    {
        /// <summary>
        /// 置き換え対象文字
        /// </summary>
        public string Target = string.Empty;

        /// <summary>
        /// 置き換え文字
        /// </summary>
        public string Replace = string.Empty;

        //---------------------------------------------
        // メソッド
        //---------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strTarget"></param>
        /// <param name="strReplace"></param>
        public CReplaceString(string strTarget, string strReplace)
        {
            this.Target = strTarget;
            this.Replace = strReplace;
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        public CReplaceString Clone()
        {
            // Creates a separate pair with the same two strings; the CReplace copy constructor
            // relies on this so that copied lists do not share entry objects.
            return new CReplaceString(this.Target, this.Replace);
        }
    }

    /// <summary>
    /// 置換
    /// </summary>
    public class CReplace : VCProcessing
    {
        #region XML用文字列

        // element
        private const string XML_ELEMENT = "Replace";
        // attribute
        private const string XML_ATTR_COUNT = "count";
        private const string XML_ATTR_ReplaceKind = "replaceKind";
        private const string XML_ATTR_ReplaceFile = "replaceFile";
        private const string XML_ATTR_SAME_CONDITION = "sameCondition";
        private const string XML_ATTR_REPLACE_TYPE = "replaceType";
        private const string XML_ATTR_NOT_SAME = "notSame";
        private const string XML_ATTR_SPECIFY_STRING = "specifyString";

        // sub element
        private const string XML_SUB_ELEMENT = "Registration";
        //attribute
        private const string XML_ATTR_TARGET = "target";
        private const string XML_ATTR_REPLACE = "replace";

        #endregion

        //---------------------------------------------
        // メンバ
        //---------------------------------------------

        /// <summary>
        /// 置換リスト種類
        /// </summary>
        private SCDefine.EReplaceKind m_eReplaceKind = SCDefine.EReplaceKind.MANUAL;

        /// <summary>
        /// 指定ファイル名
        /// </summary>
        private string m_strReplaceFile = "";

        /// <summary>
        /// 置換リスト
        /// </summary>
        private List<CReplaceString> m_ReplaceList = new List<CReplaceString>();

        /// <summary>
        /// 置換条件(複数通りの文字列から一致するかどうか)
        /// </summary>
        private SCDefine.ESameCondition m_eSameCondition = SCDefine.ESameCondition.PART;

        /// <summary>
        /// 置換方法
        /// </summary>
        private SCDefine.EReplaceType m_eReplaceType = SCDefine.EReplaceType.SAME_PART;

        /// <summary>
        /// 置き換え文字列とは異なる時の挙動
        /// </summary>
        private SCDefine.ENotSame m_eNotSame = SCDefine.ENotSame.NONE;

        /// <summary>
        /// 置き換え文字列とは異なる時の指定置き換え文字列
        /// </summary>
        private string m_SpecifyString = string.Empty;

        //---------------------------------------------
        // メソッド
        //---------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CReplace()
        {

        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cReplace">コピー元</param>
        public CReplace(CReplace cReplace)
        {
            // Each entry is cloned rather than shared, so editing an entry obtained through
            // GetReplaceList on one copy leaves the other copy unchanged.
            m_ReplaceList.Clear();
            foreach (CReplaceString cReplaceString in cReplace.m_ReplaceList)
            {
                m_ReplaceList.Add(cReplaceString.Clone());
            }
            this.m_eReplaceKind = cReplace.ReplaceKind;
            this.m_strReplaceFile = cReplace.ReplaceFile;
            this.m_eSameCondition = cReplace.m_eSameCondition;
            this.m_eReplaceType = cReplace.m_eReplaceType;
            this.m_eNotSame = cReplace.m_eNotSame;
            this.m_SpecifyString = cReplace.m_SpecifyString;
        }



        /// <summary>
        /// 置換リスト種類
        /// </summary>
        public SCDefine.EReplaceKind ReplaceKind
        {
            get { return m_eReplaceKind; }
            set { m_eReplaceKind = value;  }
        }

        /// <summary>
        /// 指定ファイル名
        /// </summary>
        public string ReplaceFile
        {
            get { return m_strReplaceFile; }
            set { m_strReplaceFile = value; }
        }



        /// <summary>
        /// 置換条件(複数通りの文字列から一致するかどうか)
        /// </summary>
        public SCDefine.ESameCondition SameCondition
        {
            get { return m_eSameCondition; }
            set { m_eSameCondition = value; }
        }

        /// <summary>
        /// 置換方法
        /// </summary>
        public SCDefine.EReplaceType ReplaceType
        {
            get { return m_eReplaceType; }
            set { m_eReplaceType = value; }
        }

        /// <summary>
        /// 置き換え文字列とは異なる時の挙動
        /// </summary>
        public SCDefine.ENotSame NotSame
        {
            get { return m_eNotSame; }
            set { m_eNotSame = value; }
        }

        /// <summary>
        /// 置き換え文字列とは異なる時の指定置き換え文字列
        /// </summary>
        public string SpecifyString
        {
            get { return m_SpecifyString; }
            set { m_SpecifyString = value; }
        }

        #region アクセサ

        /// <summary>
        /// 処理種別取得
        /// </summary>
        public override SCDefine.EProcessType ProcessType
        {
            get { return SCDefine.EProcessType.REPLACE; }
        }

        /// <summary>
        /// リスト数
        /// </summary>
        public int ReplaceCount
        {
            get
            {
                return m_ReplaceList.Count;
            }
        }

        #endregion

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            // Empties only the list; kind, file name, match settings and SpecifyString keep their
            // values.
            m_ReplaceList.Clear();
        }

        /// <summary>
        /// 置換リスト取得
        /// </summary>
        public bool GetReplaceList( int  nIndex,out CReplaceString cReplaceString)
        {
            bool bRet = false;
            // The out value is pre-filled with an empty pair, so callers get a non-null object
            // even when the index is out of range and false is returned.
            cReplaceString = new CReplaceString(string.Empty,string.Empty);

            if (0 <= nIndex && nIndex < m_ReplaceList.Count)
            {
                // Returns the stored entry itself, not a clone, so changing its Target or Replace
                // alters the list that Processing uses.
                cReplaceString = m_ReplaceList[ nIndex];
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 置換リスト追加
        /// </summary>
        public bool Add(CReplaceString cReplaceString)
        {
            bool bRet = false;
            // Contains uses the default equality of CReplaceString, which compares references
            // because the class does not override Equals. A second object with the same strings is
            // therefore added, and only adding the very same instance twice is refused.
            if (!m_ReplaceList.Contains(cReplaceString))
            {
                m_ReplaceList.Add(cReplaceString);

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 置換リスト削除
        /// </summary>
        public void Remove(CReplaceString cReplaceString)
        {
             // Removal is also by reference, so passing a new pair with matching strings removes
             // nothing.
             m_ReplaceList.Remove(cReplaceString);
        }

        /// <summary>
        /// 置換リスト移動
        /// </summary>
        /// <param name="nPreIndex">移動元</param>
        /// <param name="nPostIndex">移動先</param>
        public bool Move(int nPreIndex, int nPostIndex)
        {
            bool bRet = false;

            // Both indices must be below the list count; otherwise false is returned and the list
            // is left as it was.
            if (nPreIndex < m_ReplaceList.Count && nPostIndex < m_ReplaceList.Count)
            {
                // The two entries swap places rather than shifting the ones between them: with A,
                // B, C, Move(0, 2) gives C, B, A.
                CReplaceString cReplaceString = m_ReplaceList[nPreIndex];

                m_ReplaceList[nPreIndex] = m_ReplaceList[nPostIndex];
                m_ReplaceList[nPostIndex] = cReplaceString;
                bRet = true;
            }

            return bRet;
        }
        
        /// <summary>
        /// 準備
        /// </summary>
        public override void Prepare(CExecuteInfo cExecuteInfo)
        {
            // Calls only the base preparation; nothing in the list or the match settings is
            // prepared here.
            Prepare();
        }

        /// <summary>
        /// 処理
        /// </summary>
        /// <param name="cExecuteInfo"></param>
        /// <param name="Value"></param>
        public override SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, string Value, out string RetValue)
        {
            // Because the result starts from the input, a run with no match and NotSame NONE
            // returns the input unchanged.
            RetValue = Value;
            bool replaceFlag = false;

            try
            {
                // 置換リストを最後まで処理したら終了
                switch (this.m_eSameCondition)
                {
                    // すべてのリストから検索
                    case SCDefine.ESameCondition.ALL:
                        // ALL compares the whole value to each Target for exact equality, and the
                        // first equal entry wins; ReplaceType is not consulted here. With the pair
                        // 電子 to 電機, the input Ｐ電子工業 does not match, because it is not equal to 電子.
                        foreach (CReplaceString cReplaceString in m_ReplaceList)
                        {
                            if (cReplaceString.Target == RetValue)
                            {
                                RetValue = cReplaceString.Replace;
                                replaceFlag = true;
                                break;
                            }
                        }
                        break;

                    // リストの1つ1つと比較
                    case SCDefine.ESameCondition.PART:
                        // PART applies every entry in list order to the running result, so later
                        // entries see earlier replacements. With 00 to ★ followed by ★★ to ■, the
                        // input 00000000 turns into ★★★★ and then into ■■.
                        foreach (CReplaceString cReplaceString in m_ReplaceList)
                        {
                            // 空文字列の場合は入力文字列が空文字列の場合のみ置き換え
                            if (cReplaceString.Target == string.Empty)
                            {
                                // Because entries run in sequence, this also fires when an earlier
                                // entry has already emptied the value.
                                if (RetValue.Length == 0)
                                {
                                    RetValue = cReplaceString.Replace;
                                    replaceFlag = true;
                                }
                            }
                            // そうでないなら入力文字列の部位一致で置き換え
                            else if (RetValue.IndexOf(cReplaceString.Target) != -1)
                            {
                                // 文字数指定置換の場合は、全体を置き換え
                                if (this.m_eReplaceType == SCDefine.EReplaceType.ALL)
                                {
                                    // The whole current value becomes the replacement, so Ｐ電子工業
                                    // becomes 電機, and any later entries are then tested against
                                    // 電機.
                                    RetValue = cReplaceString.Replace;
                                }
                                // 文字指定置換の場合は、置き換え対象文字列のみ置き換え
                                else
                                {
                                    // string.Replace swaps every non-overlapping occurrence from
                                    // left to right. Replacing 00 with an empty string turns
                                    // 2001000550 into 210550, because the single 0 left over after
                                    // the second pair of zeros is kept.
                                    RetValue = RetValue.Replace(cReplaceString.Target, cReplaceString.Replace);
                                }
                                // replaceFlag stays true once any entry has matched, even if a
                                // later entry changes the value again.
                                replaceFlag = true;
                            }
                        }
                        break;
                }
            }
            catch
            {
                // An exception during matching is treated as no match, so the NotSame fallback
                // decides the result; under NONE the value keeps whatever the loop had written
                // before the exception.
                replaceFlag = false;
            }

            if (!replaceFlag)
            {
                // NotSame NONE, and any other value not handled below, leaves RetValue as it
                // stands.
                switch (this.m_eNotSame)
                {
                    // NULL(空文字)で置き換え
                    case SCDefine.ENotSame.NULL:
                        RetValue = string.Empty;
                        break;
                    // 指定の文字列で置き換え
                    case SCDefine.ENotSame.SPECIFY:
                        RetValue = this.m_SpecifyString;
                        break;
                }
            }

            // SUCCESS is returned in every case; a miss shows only through the fallback value.
            return SCProcessing.ERetValue.SUCCESS;
        }

        #region クラスの読込み、書き込み処理
        /// <summary>
        /// クラスの読込み
        /// </summary>
        /// <param name="cXmlReader">製作パラメータXMLのリーダークラス</param>
        public override void Read(XmlReader cXmlReader)
        {
            // Acts only when the reader sits on a Replace element; otherwise nothing changes and
            // the reader is not moved.
            if (cXmlReader.NodeType == XmlNodeType.Element &&
                cXmlReader.Name == XML_ELEMENT )
            {
                //属性データは任意の属性データが存在しているかで判定する
                if (cXmlReader.HasAttributes)
                {
                    // Stays 0 when the count attribute is missing or is not an integer, which
                    // makes a MANUAL list load with no entries.
                    int nRecordNum = 0;

                    for (int nindex = 0; nindex < cXmlReader.AttributeCount; ++nindex)
                    {
                        // Attributes are handled by name, so their order in the file does not
                        // matter and unknown names are skipped.
                        cXmlReader.MoveToAttribute(nindex);

                        switch (cXmlReader.Name)
                        {
                            // ReplaceKind goes through CCommon.ConvertString2Enum with MANUAL
                            // supplied as the default. The three settings below use Enum.Parse
                            // instead, which throws for a name that is not a member of the enum
                            // and lets that exception leave Read.
                            case XML_ATTR_ReplaceKind:
                                //置換リスト種類
                                m_eReplaceKind = (SCDefine.EReplaceKind)CCommon.ConvertString2Enum(cXmlReader.Value, SCDefine.EReplaceKind.MANUAL);
                                break;
                            case XML_ATTR_ReplaceFile:
                                //置換リストファイル
                                m_strReplaceFile = cXmlReader.Value;
                                break;
                            case XML_ATTR_SAME_CONDITION:
                                //該当条件
                                m_eSameCondition = (SCDefine.ESameCondition)Enum.Parse(typeof(SCDefine.ESameCondition), cXmlReader.Value);
                                break;
                            case XML_ATTR_REPLACE_TYPE:
                                //置換方法
                                m_eReplaceType = (SCDefine.EReplaceType)Enum.Parse(typeof(SCDefine.EReplaceType), cXmlReader.Value);
                                break;
                            case XML_ATTR_NOT_SAME:
                                //該当なし動作
                                m_eNotSame = (SCDefine.ENotSame)Enum.Parse(typeof(SCDefine.ENotSame), cXmlReader.Value);
                                break;
                            case XML_ATTR_SPECIFY_STRING:
                                //指定置換文字列
                                m_SpecifyString = cXmlReader.Value;
                                break;
                            case XML_ATTR_COUNT:
                                if (!int.TryParse(cXmlReader.Value, out nRecordNum))
                                {
                                    nRecordNum = 0;
                                }
                                break;
                        }
                    }
                    // The list is cleared here, after all attributes are read, because which
                    // source fills it depends on the replaceKind value.
                    m_ReplaceList.Clear();
                    if (m_eReplaceKind == SCDefine.EReplaceKind.FILE)
                    {
                        // A missing file leaves the list empty and reports nothing.
                        if (System.IO.File.Exists(m_strReplaceFile))
                        {
                            try
                            {
                                List<List<string>> ReplaceString;
                                // Each returned row is taken as a target in its first cell and a
                                // replacement in its second. A row with fewer than two cells
                                // throws, and the catch below then empties the whole list.
                                if (CRanking.GetImportDataArray(m_strReplaceFile, out ReplaceString))
                                {
                                    //終端の空行を除去する。
                                    for (int i = ReplaceString.Count - 1; i >= 0; i--)
                                    {
                                        // Every row whose first two cells are both empty is
                                        // removed, wherever it sits in the data. The loop runs
                                        // backwards so that RemoveAt does not shift rows still
                                        // waiting to be checked.
                                        if (string.IsNullOrEmpty(ReplaceString[i][0]) && string.IsNullOrEmpty(ReplaceString[i][1]))
                                        {
                                            ReplaceString.RemoveAt(i);
                                        }
                                    }

                                    //終端に余分にデータがある場合の対策
                                    if (ReplaceString.Count > 99)
                                    {
                                        do
                                        {
                                            // The data is cut to its first 99 rows; with 120
                                            // non-blank rows, the last 21 are dropped.
                                            ReplaceString.RemoveAt(ReplaceString.Count - 1);
                                        } while (ReplaceString.Count > 99);
                                    }

                                    //登録数ループ
                                    for (int nIndex = 0; nIndex < ReplaceString.Count; ++nIndex)
                                    {
                                        string strTarget = ReplaceString[nIndex][0];
                                        string strReplace = ReplaceString[nIndex][1];

                                        CReplaceString data = new CReplaceString(strTarget, strReplace);
                                        m_ReplaceList.Add(data);
                                    }
                                }
                            }
                            catch (System.Exception)
                            {
                                // Any failure while loading leaves no partial list behind.
                                m_ReplaceList.Clear();
                            }
                        }
                    }
                    else
                    {
                        // The count attribute decides how many Registration elements are
                        // collected; when it is 0, the child elements are not read at all.
                        if (0 < nRecordNum)
                        {
                            // The loop ends only when the list reaches the count or the input
                            // ends, so the count must match the number of Registration children.
                            // With fewer children than the count, the reader moves on past the
                            // closing Replace tag.
                            while (cXmlReader.Read())
                            {
                                //要素ノードタイプ、登録のサブ要素
                                if (cXmlReader.NodeType == XmlNodeType.Element &&
                                    cXmlReader.Name == XML_SUB_ELEMENT)
                                {
                                    //属性データ
                                    if (cXmlReader.HasAttributes)
                                    {
                                        // Missing target or replace attributes default to empty
                                        // strings, and an empty target later matches only an empty
                                        // value.
                                        string strTarget = string.Empty;
                                        string strReplace = string.Empty;
                                        for (int nindex = 0; nindex < cXmlReader.AttributeCount; ++nindex)
                                        {
                                            cXmlReader.MoveToAttribute(nindex);

                                            switch (cXmlReader.Name)
                                            {
                                                case XML_ATTR_TARGET:
                                                    strTarget = cXmlReader.Value;
                                                    break;
                                                case XML_ATTR_REPLACE:
                                                    strReplace = cXmlReader.Value;
                                                    break;
                                            }
                                        }
                                        CReplaceString data = new CReplaceString(strTarget, strReplace);
                                        // Entries are appended in document order, which is the
                                        // order in which Processing applies them. A Registration
                                        // element without attributes adds nothing and so does not
                                        // count toward the expected number.
                                        m_ReplaceList.Add(data);
                                        //属性データへのポインタを要素ノードタイプへ戻す
                                        cXmlReader.MoveToElement();
                                    }

                                    //登録数に達したら終了
                                    if (nRecordNum == m_ReplaceList.Count)
                                        break;
                                }
                            }
                        }
                    }
                    //属性データへのポインタを要素ノードタイプへ戻す
                    cXmlReader.MoveToElement();
                }
            }
        }

        /// <summary>
        /// クラスの書込み
        /// </summary>
        /// <param name="cXmlWriter">製作パラメータXMLの書込みクラス</param>
        public override void Write(XmlWriter cXmlWriter)
        {
            // Writes the settings as attributes of one Replace element, using the names Read looks
            // for. Enum values are written as member names so that Enum.Parse can read them back.
            cXmlWriter.WriteStartElement(XML_ELEMENT);

            //置換リスト種類
            cXmlWriter.WriteAttributeString(XML_ATTR_ReplaceKind, string.Empty, this.m_eReplaceKind.ToString());

            //指定ファイル名
            if (SCDefine.EReplaceKind.FILE == this.m_eReplaceKind)
            {
                // replaceFile is written only for kind FILE, so for MANUAL a later Read leaves the
                // file name field as it was.
                cXmlWriter.WriteAttributeString(XML_ATTR_ReplaceFile, string.Empty, this.m_strReplaceFile.ToString());
            }

            // 置換条件(複数通りの文字列から一致するかどうか)
            cXmlWriter.WriteAttributeString(XML_ATTR_SAME_CONDITION, string.Empty, this.m_eSameCondition.ToString());

            // 置換方法
            cXmlWriter.WriteAttributeString(XML_ATTR_REPLACE_TYPE, string.Empty, this.m_eReplaceType.ToString());

            // 置き換え文字列とは異なる時の挙動
            cXmlWriter.WriteAttributeString(XML_ATTR_NOT_SAME, string.Empty, this.m_eNotSame.ToString());

            // 置き換え文字列とは異なる時の指定置き換え文字列
            cXmlWriter.WriteAttributeString(XML_ATTR_SPECIFY_STRING, string.Empty, this.m_SpecifyString);

            //置換リストがファイルの場合は置換、ファイルデータを使用しない
            if (m_eReplaceKind == SCDefine.EReplaceKind.FILE)
            {
                // For FILE the count is 0 and no Registration children are written, so the entries
                // held in memory are not saved and Read reloads the list from the file instead.
                cXmlWriter.WriteAttributeString(XML_ATTR_COUNT, string.Empty, "0");
            }
            else
            {
                //登録数
                cXmlWriter.WriteAttributeString(XML_ATTR_COUNT, string.Empty, this.m_ReplaceList.Count.ToString());

                //登録追加
                for (int i = 0; i < m_ReplaceList.Count; ++i)
                {
                    //要素データ
                    cXmlWriter.WriteStartElement(XML_SUB_ELEMENT);

                    //登録
                    cXmlWriter.WriteAttributeString(XML_ATTR_TARGET, string.Empty, m_ReplaceList[i].Target);
                    cXmlWriter.WriteAttributeString(XML_ATTR_REPLACE, string.Empty, m_ReplaceList[i].Replace);

                    // Each pair becomes its own empty Registration element, written in list order
                    // so that Read restores the same order.
                    cXmlWriter.WriteEndElement();
                }
            }
            cXmlWriter.WriteEndElement();
        }
        #endregion

        /// <summary>
        /// デバック用テストメソッド
        /// </summary>
        public override void Debug_TestMethod(System.Text.StringBuilder debugString)
        {
            // Replaces this instance's list and settings with test values, so the object's earlier
            // configuration is gone after the call.
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            CExecuteInfo cExecuteInfo = SCProcessing.Debug_GetCExecuteInfo();
            {
                // Used by the SPECIFY cases, where a miss yields this text.
                this.m_SpecifyString = "置換せず";

                //Case01
                {
                    // Cases 01 to 12 share this single entry, 電子 to 電機, and vary only the three
                    // settings.
                    m_ReplaceList.Clear();
                    m_ReplaceList.Add(new CReplaceString("電子", "電機"));
                    this.m_eSameCondition = SCDefine.ESameCondition.PART;
                    this.m_eReplaceType = SCDefine.EReplaceType.SAME_PART;
                    this.m_eNotSame = SCDefine.ENotSame.NONE;
                    Debug_TestMethod("Ｐ電子工業","Ｐ電機工業",cExecuteInfo,debugString);
                }
                //Case02
                {
                    this.m_eSameCondition = SCDefine.ESameCondition.PART;
                    this.m_eReplaceType = SCDefine.EReplaceType.SAME_PART;
                    this.m_eNotSame = SCDefine.ENotSame.SPECIFY;
                    // The input contains 電子, so a match happens and NotSame has no effect; the
                    // expected result is the same as in Case01.
                    Debug_TestMethod("Ｐ電子工業", "Ｐ電機工業", cExecuteInfo, debugString);
                }
                //Case03
                {
                    this.m_eSameCondition = SCDefine.ESameCondition.PART;
                    this.m_eReplaceType = SCDefine.EReplaceType.SAME_PART;
                    this.m_eNotSame = SCDefine.ENotSame.NULL;
                    Debug_TestMethod("Ｐ電子工業", "Ｐ電機工業", cExecuteInfo, debugString);
                }

                //Case04
                {
                    this.m_eSameCondition = SCDefine.ESameCondition.PART;
                    this.m_eReplaceType = SCDefine.EReplaceType.ALL;
                    this.m_eNotSame = SCDefine.ENotSame.NONE;
                    Debug_TestMethod("Ｐ電子工業", "電機", cExecuteInfo, debugString);
                }
                //Case05
                {
                    this.m_eSameCondition = SCDefine.ESameCondition.PART;
                    this.m_eReplaceType = SCDefine.EReplaceType.ALL;
                    this.m_eNotSame = SCDefine.ENotSame.SPECIFY;
                    Debug_TestMethod("Ｐ電子工業", "電機", cExecuteInfo, debugString);
                }
                //Case06
                {
                    this.m_eSameCondition = SCDefine.ESameCondition.PART;
                    this.m_eReplaceType = SCDefine.EReplaceType.ALL;
                    this.m_eNotSame = SCDefine.ENotSame.NULL;
                    Debug_TestMethod("Ｐ電子工業", "電機", cExecuteInfo, debugString);
                }

                
                //Case07
                {
                    this.m_eSameCondition = SCDefine.ESameCondition.ALL;
                    this.m_eReplaceType = SCDefine.EReplaceType.SAME_PART;
                    this.m_eNotSame = SCDefine.ENotSame.NONE;
                    // ALL needs the whole input to equal 電子, so nothing matches and NotSame NONE
                    // returns the input unchanged.
                    Debug_TestMethod("Ｐ電子工業", "Ｐ電子工業", cExecuteInfo, debugString);
                }
                //Case08
                {
                    this.m_eSameCondition = SCDefine.ESameCondition.ALL;
                    this.m_eReplaceType = SCDefine.EReplaceType.SAME_PART;
                    this.m_eNotSame = SCDefine.ENotSame.SPECIFY;
                    // The same miss, now resolved by SPECIFY to the text set at the start.
                    Debug_TestMethod("Ｐ電子工業", "置換せず", cExecuteInfo, debugString);
                }
                //Case09
                {
                    this.m_eSameCondition = SCDefine.ESameCondition.ALL;
                    this.m_eReplaceType = SCDefine.EReplaceType.SAME_PART;
                    this.m_eNotSame = SCDefine.ENotSame.NULL;
                    Debug_TestMethod("Ｐ電子工業", string.Empty, cExecuteInfo, debugString);
                }

                //Case10
                {
                    this.m_eSameCondition = SCDefine.ESameCondition.ALL;
                    this.m_eReplaceType = SCDefine.EReplaceType.ALL;
                    this.m_eNotSame = SCDefine.ENotSame.NONE;
                    Debug_TestMethod("Ｐ電子工業", "Ｐ電子工業", cExecuteInfo, debugString);
                }
                //Case11
                {
                    this.m_eSameCondition = SCDefine.ESameCondition.ALL;
                    this.m_eReplaceType = SCDefine.EReplaceType.ALL;
                    this.m_eNotSame = SCDefine.ENotSame.SPECIFY;
                    Debug_TestMethod("Ｐ電子工業", "置換せず", cExecuteInfo, debugString);
                }
                //Case12
                {
                    this.m_eSameCondition = SCDefine.ESameCondition.ALL;
                    this.m_eReplaceType = SCDefine.EReplaceType.ALL;
                    this.m_eNotSame = SCDefine.ENotSame.NULL;
                    Debug_TestMethod("Ｐ電子工業", string.Empty, cExecuteInfo, debugString);
                }

                //Case13
                {
                    m_ReplaceList.Clear();
                    m_ReplaceList.Add(new CReplaceString("00", "★"));
                    this.m_eSameCondition = SCDefine.ESameCondition.PART;
                    this.m_eReplaceType = SCDefine.EReplaceType.SAME_PART;
                    this.m_eNotSame = SCDefine.ENotSame.NULL;
                    // Four non-overlapping pairs of 00 give four ★.
                    Debug_TestMethod("00000000", "★★★★", cExecuteInfo, debugString);
                }
                //Case14
                {
                    m_ReplaceList.Clear();
                    m_ReplaceList.Add(new CReplaceString("00", "★"));
                    m_ReplaceList.Add(new CReplaceString("★★", "■"));
                    this.m_eSameCondition = SCDefine.ESameCondition.PART;
                    this.m_eReplaceType = SCDefine.EReplaceType.SAME_PART;
                    this.m_eNotSame = SCDefine.ENotSame.NULL;
                    // Shows how PART chains entries: the second entry sees the ★★★★ produced by
                    // the first.
                    Debug_TestMethod("00000000", "■■", cExecuteInfo, debugString);
                }
                //Case15
                {
                    m_ReplaceList.Clear();
                    m_ReplaceList.Add(new CReplaceString("00", ""));
                    this.m_eSameCondition = SCDefine.ESameCondition.PART;
                    this.m_eReplaceType = SCDefine.EReplaceType.SAME_PART;
                    this.m_eNotSame = SCDefine.ENotSame.NULL;
                    Debug_TestMethod("2001000550", "210550", cExecuteInfo, debugString);
                }
            }
        }

        /// <summary>
        /// デバック用テストメソッド
        /// </summary>
        /// <param name="TestData">実行データ</param>
        /// <param name="Answer">予想結果</param>
        /// <param name="cExecuteInfo">情報</param>
        private void Debug_TestMethod(string TestData,string Answer, CExecuteInfo cExecuteInfo,StringBuilder debugString)
        {
            string RetValue;
            // Runs the public Processing and ignores its return code; only the produced string is
            // compared.
            Processing(cExecuteInfo, TestData, out RetValue);

            // On a mismatch, appends one line listing the settings, the input, the actual result
            // and the expected result.
            if (RetValue != Answer)
            {
                debugString.Append(string.Format("【設定】SameCondition:{0} ReplaceType:{1} NotSame:{2}【データ】入力データ:{3} 置換結果:{4} 予想結果:{5}",
                                    this.m_eSameCondition.ToString(), this.m_eReplaceType.ToString(), this.m_eNotSame.ToString(), TestData, RetValue, Answer));
                debugString.AppendLine();
            }
        }
    }
}
