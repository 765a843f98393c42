/*
 * Keeps a fixed set of common variable values, each with a no-check flag, plus a window position,
 * a window size and an SQL-window flag, and stores them in an XML file. Values and flags live in
 * two parallel lists of NUM_COMMON_VARIABLE_COUNT entries. The constructor fills them with empty
 * strings and false before any file is read, and callers address them by 1-based indices that the
 * accessors shift down by one. The constructor loads the file when it exists, and reading applies
 * each VariableInfo child through the same setters, so indices out of range are skipped. Writing
 * rebuilds the whole document from the current state and saves it to the given path.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 変数情報クラス
    /// </summary>
    public class CVariableMngr
    {
        #region 定数

        /// <summary>
        /// 共通変数最大個数
        /// </summary>
        public const int NUM_COMMON_VARIABLE_COUNT = 20;

        // 変数ファイル記載箇所定義
        private const string ELEMENT_XML_DOCUMENT_ROOT = "VariableInformation";

        /// <summary>
        /// Written on the root element; reading does not look at it.
        /// </summary>
        private const string ATTR_DATA_VERSION = "dataVersion";

        private const string FILE_VERSION = "1.0";

        //########## 共通変数定義 ##########
        private const string ELEMENT_COMMON_VARIABLE = "CommonVariables";
        /// <summary>
        /// Written with the list size; reading does not use it.
        /// </summary>
        private const string ATTR_COUNT = "count";
        private const string ATTR_LEFT = "left";
        private const string ATTR_TOP = "top";
        private const string ATTR_WIDTH = "width";
        private const string ATTR_HEIGHT = "height";
        private const string ATTR_SHOW_SQL = "showSQL";

        /// <summary>
        /// Name used for each child written under CommonVariables; when reading, children are not
        /// filtered by name, and only their attributes count.
        /// </summary>
        private const string ELEMENT_VARIABLE_INFO = "VariableInfo";
        private const string ATTR_INDEX = "index";
        private const string ATTR_VARIABLE_VALUE = "variableValue";
        private const string ATTR_VALUE_NOCHECK = "valueNocheck";

        private const string UTF8_ENCODING = "UTF-8";
        private const string SHIFT_JIS_ENCODING = "shift_jis";

        private const string XML_VERSION = "1.0";

        private const string STR_SLASH = "/";
        #endregion

        #region プロパティ

        /// <summary>
        /// ファイルパス
        /// </summary>
        public string VariableFilePath { get; set; }
        
        /// <summary>
        /// 左位置
        /// </summary>
        public int Left
        {
            set
            {
                m_nLeft = value;
            }
            get
            {
                return (m_nLeft);
            }
        }

        /// <summary>
        /// 上位置
        /// </summary>
        public int Top
        {
            set
            {
                m_nTop = value;
            }
            get
            {
                return (m_nTop);
            }
        }

        /// <summary>
        /// 横幅
        /// </summary>
        public int Width
        {
            set
            {
                m_nWidth = value;
            }
            get
            {
                return (m_nWidth);
            }
        }

        /// <summary>
        /// 縦幅
        /// </summary>
        public int Height
        {
            set
            {
                m_nHeight = value;
            }
            get
            {
                return (m_nHeight);
            }
        }

        /// <summary>
        /// SQLテキストウインドウ表示有無
        /// </summary>
        public bool ShowSQL
        {
            set
            {
                m_fShowSQL = value;
            }
            get
            {
                return (m_fShowSQL);
            }
        }
        #endregion

        #region フィールド

        /// <summary>共通変数値リスト</summary>
        private List<string> m_CommonVariableValueList = new List<string>();
        /// <summary>
        /// Runs parallel to m_CommonVariableValueList: entry i holds the no-check flag for the
        /// value at the same position. Both lists must stay the same length, because
        /// WriteCommonVariable indexes them together.
        /// </summary>
        private List<bool> m_lbfValueNoCheck = new List<bool>();

        //########## 共通変数定義 ##########
        private int m_nLeft;
        private int m_nTop;
        private int m_nWidth;
        private int m_nHeight;
        private bool m_fShowSQL;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strVariableFilePath"></param>
        public CVariableMngr(string strVariableFilePath)
        {
            // 共通変数を生成する
            for (int i = m_CommonVariableValueList.Count; i < NUM_COMMON_VARIABLE_COUNT; i++)
            {
                // Both lists are empty at this point, so the loop runs from 0 and adds 20 empty
                // values and 20 false flags.
                m_CommonVariableValueList.Add("");
                m_lbfValueNoCheck.Add(false);
            }

            // ファイルが存在している場合共通変数情報は編集
            if (File.Exists(strVariableFilePath))
            {
                // The file is loaded before VariableFilePath is set. An exception thrown while
                // loading or parsing it leaves the constructor, so no instance is returned.
                ReadVariableFile(strVariableFilePath);
            }

            // The path is stored even when the file does not exist; in that case all slots stay
            // empty and the geometry values stay 0.
            VariableFilePath = strVariableFilePath;

        }

        /// <summary>
        /// リストインデックス番号に対応した共通変数値を取得する
        /// </summary>
        /// <param name="nIndex">共通変数値リストインデックス番号</param>
        /// <param name="VariableValue">変数値</param>
        /// <returns>true:正常取得　false：取得失敗</returns>
        public bool GetCommonVariableValue(int nIndex, out string VariableValue)
        {
            bool fRet = false;

            VariableValue = null;

            // 範囲内かをチェック
            if ((0 <= (nIndex - 1)) && ((nIndex - 1) < m_CommonVariableValueList.Count))
            {
                // Index 1 maps to slot 0 and index 20 to slot 19. An index of 0 or 21 fails the
                // check, so the method returns false and VariableValue stays null.
                VariableValue = m_CommonVariableValueList[nIndex - 1];
                fRet = true;
            }

            return (fRet);
        }

        /// <summary>
        /// リストインデックス番号に対応した共通変数値をセットする
        /// </summary>
        /// <param name="nIndex">共通変数値リストインデックス番号</param>
        /// <param name="VariableValue">変数値</param>
        /// <returns>true:正常セット　false：セット失敗</returns>
        public bool SetCommonVariableValue(int nIndex, string VariableValue)
        {
            bool fRet = false;

            // 範囲内かをチェック
            if ((0 <= (nIndex - 1)) && ((nIndex - 1) < m_CommonVariableValueList.Count))
            {
                // Only the value changes here; the matching no-check flag keeps its current state.
                m_CommonVariableValueList[nIndex - 1] = VariableValue;
                fRet = true;
            }

            return (fRet);
        }

        /// <summary>
        /// チェック不要属性を取得する
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="bfValueNoCheck">チェック不要属性</param>
        /// <returns></returns>
        public bool GetValueNoCheckFlag(int nIndex, out bool bfValueNoCheck)
        {
            bool bfRet = false;
            bfValueNoCheck = false;

            // リストインデックスとSQLインデックスが異なるため
            nIndex--;

            // 範囲内かをチェック
            if (nIndex >= 0 && nIndex < m_lbfValueNoCheck.Count)
            {
                // An index out of range also yields a false flag, so only the return value tells
                // an unset flag from a failed lookup.
                bfValueNoCheck = m_lbfValueNoCheck[nIndex];
                bfRet = true;
            }

            return (bfRet);
        }

        /// <summary>
        /// チェック不要属性を設定する
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="bfValueNoCheck">チェック不要属性</param>
        /// <returns></returns>
        public bool SetValueNoCheckFlag(int nIndex, bool bfValueNoCheck)
        {
            bool bfRet = false;

            // リストインデックスとSQLインデックスが異なるため
            nIndex--;

            // 範囲内かをチェック
            if (nIndex >= 0 && nIndex < m_lbfValueNoCheck.Count)
            {
                // Uses the same 1-based mapping as the value setter, so nIndex 5 sets slot 4.
                m_lbfValueNoCheck[nIndex] = bfValueNoCheck;
                bfRet = true;
            }

            return (bfRet);
        }
        
        /// <summary>
        /// 変数ファイル読み込み処理
        /// </summary>
        /// <param name="VariableFilePath"></param>
        public void ReadVariableFile(string VariableFilePath)
        {
            //XML文書の読み込み

            XmlDocument ReadXmlDocument = new XmlDocument();
            // With no resolver, external resources the file refers to, such as an external DTD,
            // are not fetched during Load.
            ReadXmlDocument.XmlResolver = null;
            // A missing file or malformed XML makes Load throw, and the exception is not caught
            // here.
            ReadXmlDocument.Load(VariableFilePath);

            // 共通変数の変数情報を取得
            ReadCommonVariable(ReadXmlDocument);
            
        }

        /// <summary>
        /// 共通変数を読み込み処理
        /// </summary>
        /// <param name="ReadXmlDocument">XMLドキュメント</param>
        private void ReadCommonVariable(XmlDocument ReadXmlDocument)
        {
            // The path is relative to the document, so CommonVariables must be a direct child of a
            // VariableInformation root. If it is not found, the node is null and the attribute
            // reads below throw.
            XmlNode wCommonVariblesNode = ReadXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT + STR_SLASH + ELEMENT_COMMON_VARIABLE);

            // 左位置取得
            if (wCommonVariblesNode.Attributes[ATTR_LEFT] != null)
            {
                // Each geometry attribute is read only when present, and an absent one keeps its
                // current value, which is 0 right after construction. A fallback of 0 is passed
                // for text that does not convert.
                m_nLeft = CCommon.ConvertString2int(wCommonVariblesNode.Attributes[ATTR_LEFT].Value, 0);
            }

            // 上位置取得
            if (wCommonVariblesNode.Attributes[ATTR_TOP] != null)
            {
                m_nTop = CCommon.ConvertString2int(wCommonVariblesNode.Attributes[ATTR_TOP].Value, 0);
            }

            // 横幅取得
            if (wCommonVariblesNode.Attributes[ATTR_WIDTH] != null)
            {
                m_nWidth = CCommon.ConvertString2int(wCommonVariblesNode.Attributes[ATTR_WIDTH].Value, 0);
            }

            // 縦幅取得
            if (wCommonVariblesNode.Attributes[ATTR_HEIGHT] != null)
            {
                m_nHeight = CCommon.ConvertString2int(wCommonVariblesNode.Attributes[ATTR_HEIGHT].Value, 0);
            }

            // SQLウインドウ表示有無取得
            if (wCommonVariblesNode.Attributes[ATTR_SHOW_SQL] != null)
            {
                // Follows the same pattern as the geometry attributes, with false as the fallback.
                m_fShowSQL = CCommon.ConvertString2Bool(wCommonVariblesNode.Attributes[ATTR_SHOW_SQL].Value, false);
            }

            // 値リスト内容取得
            // XML記載通りのリストを作成する
            Dictionary<string, string> dicTmpVarinfoList = new Dictionary<string, string>();
            // Both dictionaries use the index text as their key, so each flag is stored together
            // with its value.
            Dictionary<string, bool> dicVariableValueNoCheckList = new Dictionary<string, bool>();
            foreach (XmlNode VariableInfoNode in wCommonVariblesNode.ChildNodes)
            {
                string strIndex = null;
                string strVariableValue = null;
                // A child without a valueNocheck attribute keeps this default of false.
                bool bfValueNoCheck = false;

                foreach (XmlAttribute XmlVariableArribute in VariableInfoNode.Attributes)
                {
                    // Attribute names are matched exactly, so other spellings and extra attributes
                    // are ignored.
                    switch (XmlVariableArribute.Name)
                    {
                        // 変数番号
                        case ATTR_INDEX:
                            strIndex = XmlVariableArribute.Value.Trim();
                            break;

                        // 変数値
                        case ATTR_VARIABLE_VALUE:
                            // Trimming also removes leading and trailing spaces from the stored
                            // value itself, not only from the index.
                            strVariableValue = XmlVariableArribute.Value.Trim();
                            break;

                        // チェック不要判定
                        case ATTR_VALUE_NOCHECK:
                            bfValueNoCheck = CCommon.ConvertString2Bool(XmlVariableArribute.Value.Trim(), false);
                            break;

                        // 上記以外はここでは見ない
                        default:
                            break;
                    }
                }

                // 共通変数リストに設定する
                if (strIndex != null && strVariableValue != null)
                {
                    // 存在しないデータだけを登録
                    if (!dicTmpVarinfoList.ContainsKey(strIndex))
                    {
                        // The first child for a given index text wins, and later duplicates are
                        // dropped. A child that lacks index or variableValue is skipped even if it
                        // has a flag. Keys are compared as text, so "3" and "03" are different
                        // keys, and both go on to set slot 3.
                        dicTmpVarinfoList.Add(strIndex, strVariableValue);
                        dicVariableValueNoCheckList.Add(strIndex, bfValueNoCheck);
                    }
                }
            }

            foreach (string strIndex in dicTmpVarinfoList.Keys)
            {
                try
                {
                    // For example, index="3" with variableValue="abc" sets slot 2 to "abc". A
                    // non-numeric index makes Int32.Parse throw, and the catch drops only that
                    // entry. A numeric index outside 1..20 is rejected by the setters without an
                    // exception.
                    SetCommonVariableValue(Int32.Parse(strIndex), dicTmpVarinfoList[strIndex]);
                    SetValueNoCheckFlag(Int32.Parse(strIndex), dicVariableValueNoCheckList[strIndex]);
                }
                catch
                {
                    // 何もしない
                }
            }
        }
        
        /// <summary>
        /// 変数ファイル書き込み処理
        /// </summary>
        public void WriteVariableFile(string VariableFilePath)
        {
            try
            {
                // A new document is built from the current state on every call, so content in the
                // old file that this class does not model is not kept.
                XmlDocument WriteXmlDocument = new XmlDocument();

                // XML宣言
                XmlDeclaration Decl = WriteXmlDocument.CreateXmlDeclaration(XML_VERSION, UTF8_ENCODING, null);
                WriteXmlDocument.AppendChild(Decl);

                // ドキュメントルート
                XmlElement RootElement = WriteXmlDocument.CreateElement(ELEMENT_XML_DOCUMENT_ROOT);
                RootElement.SetAttribute(ATTR_DATA_VERSION, FILE_VERSION);

                // 引数情報書き込み
                WriteCommonVariable(RootElement, WriteXmlDocument);

                // The root is attached after the declaration, so the declaration stays the first
                // node.
                WriteXmlDocument.AppendChild(RootElement);

                // XMLファイル生成
               
                WriteXmlDocument.Save(VariableFilePath);
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// 共通変数情報書き込み処理
        /// </summary>
        /// <param name="xmlElement">XMLドキュメントルート</param>
        /// <param name="WriteXmlDocument">書き込み先XMLドキュメント</param>
        private void WriteCommonVariable(XmlElement xmlElement, XmlDocument WriteXmlDocument)
        {
            // 共通変数情報書き込み
            XmlElement CommonVariblesElement = WriteXmlDocument.CreateElement(ELEMENT_COMMON_VARIABLE);
            // The list size is fixed by the constructor, so this count is always
            // NUM_COMMON_VARIABLE_COUNT.
            CommonVariblesElement.SetAttribute(ATTR_COUNT, m_CommonVariableValueList.Count.ToString());

            // 位置属性
            CommonVariblesElement.SetAttribute(ATTR_LEFT, m_nLeft.ToString());
            CommonVariblesElement.SetAttribute(ATTR_TOP, m_nTop.ToString());
            CommonVariblesElement.SetAttribute(ATTR_WIDTH, m_nWidth.ToString());
            CommonVariblesElement.SetAttribute(ATTR_HEIGHT, m_nHeight.ToString());
            // bool.ToString writes "True" or "False", and reading converts that text back through
            // CCommon.ConvertString2Bool.
            CommonVariblesElement.SetAttribute(ATTR_SHOW_SQL, m_fShowSQL.ToString());

            for (int i = 0; i < m_CommonVariableValueList.Count; i++)
            {
                XmlElement VariableInfoElement = WriteXmlDocument.CreateElement(ELEMENT_VARIABLE_INFO);
                // The index is written 1-based, so reading maps it back to slot i through the same
                // minus-one shift.
                VariableInfoElement.SetAttribute(ATTR_INDEX, (i + 1).ToString());
                VariableInfoElement.SetAttribute(ATTR_VARIABLE_VALUE, m_CommonVariableValueList[i]);
                VariableInfoElement.SetAttribute(ATTR_VALUE_NOCHECK, m_lbfValueNoCheck[i].ToString());

                CommonVariblesElement.AppendChild(VariableInfoElement);
            }

            xmlElement.AppendChild(CommonVariblesElement);
        }

        #endregion

    }
}
