/*
 * Maps a numeric text value to the name of the first rank whose bounds contain it, as one
 * processing step of type RANK. Ranks live in two parallel lists, names and CMinMaxValue bounds,
 * which every add, set and delete method keeps at the same index. Read restores the ranks from
 * XML, either from RankName child elements or, in FILE mode, from a CSV file named by an
 * attribute. Write emits the same attributes plus, outside FILE mode, the child elements.
 * Attributes Read does not know go to the CAutoRankInfo, whose GetRankNameList nothing in this
 * class calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ランク付けクラス
    /// </summary>
    public class CRanking : VCProcessing
    {
        /// <summary>XMLタグ定義</summary>
        private const string XML_ELEMENT = "Ranking";
        /// <summary>XMLタグ属性定義</summary>
        private const string XML_ATTR_COUNT = "count";
        /// <summary>
        /// These are the attribute names of the Ranking element. minValue and maxValue on the
        /// Ranking element itself fall to CAutoRankInfo; here they are read only on RankName
        /// children.
        /// </summary>
        private const string XML_ATTR_RANK_TYPE = "rankType";
        private const string XML_ATTR_RANK_FILE = "rankFile";
        private const string XML_ATTR_NAME = "name";
        private const string XML_ATTR_MIN_VALUE = "minValue";
        private const string XML_ATTR_MAX_VALUE = "maxValue";
        /// <summary>XMLサブタグ定義</summary>
        private const string XML_SUB_ELEMENT = "RankName";

        /// <summary>
        /// The rank type decides where Read gets the ranks. AUTO is the default, and any type other
        /// than FILE reads RankName children.
        /// </summary>
        private SCDefine.ERankType m_eRankType = SCDefine.ERankType.AUTO;
        private CAutoRankInfo m_cAutoRankInfo = new CAutoRankInfo();
        private string m_strRankFile;

        /// <summary>ランク名称リスト</summary>
        private List<string> m_RankNameList = new List<string>();
        /// <summary>ランク設定値リスト</summary>
        private List<CMinMaxValue> m_MinMaxValueList = new List<CMinMaxValue>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CRanking()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="cRanking">コピー元</param>
        public CRanking(CRanking cRanking)
        {
            // The rank type, the auto-rank settings, the range lists and the file path are copied;
            // the auto-rank settings go into a new object, so editing AutoRankInfo on one copy
            // leaves the other as it was.
            m_eRankType = cRanking.m_eRankType;
            m_cAutoRankInfo = new CAutoRankInfo(cRanking.m_cAutoRankInfo);
            m_RankNameList = new List<string>(cRanking.m_RankNameList);
            m_MinMaxValueList.Clear();
            for (int i = 0; i < cRanking.m_MinMaxValueList.Count; i++)
            {
                // Each bounds object is cloned, so editing a CMinMaxValue in one copy does not
                // touch the other. A plain copy of the name list is enough because strings are
                // immutable.
                this.m_MinMaxValueList.Add(cRanking.m_MinMaxValueList[i].Clone());
            }
            m_strRankFile = cRanking.RankFile;
        }

        /// <summary>
        /// ランク付けのランク取り方プロパティ
        /// </summary>
        public SCDefine.ERankType RankType
        {
            get { return m_eRankType; }
            set { m_eRankType = value; }
        }

        /// <summary>
        /// 処理種類プロパティ
        /// </summary>
        public override SCDefine.EProcessType ProcessType
        {
            get { return SCDefine.EProcessType.RANK; }
        }

        /// <summary>
        /// ランク分割例プロパティ
        /// </summary>
        public CAutoRankInfo AutoRankInfo
        {
            get { return m_cAutoRankInfo; }
            set { m_cAutoRankInfo = value; }
        }

        /// <summary>
        /// ランクの数プロパティ
        /// </summary>
        public int RankCount
        {
            // This counts names only. The methods here keep both lists the same length, and Read
            // in FILE mode caps them at 99.
            get { return m_RankNameList.Count; }
        }

        /// <summary>
        /// ランクファイルの取得、設定
        /// </summary>
        public string RankFile
        {
            get { return m_strRankFile; }
            set { m_strRankFile = value; }
        }

        /// <summary>
        /// 処理の開始を求める前に準備を行う
        /// </summary>
        /// <param name="cExecuteInfo">実行情報</param>
        public override void Prepare(CExecuteInfo cExecuteInfo)
        {
            // Delegates to the parameterless Prepare overload; the execution info is not used by
            // this class.
            Prepare();
        }

        /// <summary>
        /// 処理の開始を求める
        /// </summary>
        /// <param name="cExecuteInfo">実行情報</param>
        /// <param name="Value">数値</param>
        /// <param name="RetValue">処理結果</param>
        /// <returns>処理結果成功／失敗</returns>
        public override SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, string Value, out string RetValue)
        {
            // The result starts as FAILED with an empty string. Unparsable input, no matching rank
            // or any exception therefore all return FAILED and an empty string.
            SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.FAILED;
            RetValue = string.Empty;

            try
            {
                double dValue = 0;
                if (double.TryParse(Value, out dValue))
                {
                    // Ranks are tried in list order and the first match wins, so with overlapping
                    // ranges the earlier rank takes the value. Each range includes its minimum and
                    // excludes its maximum.
                    for (int i = 0; i < m_RankNameList.Count; i++)
                    {
                        bool fRetMax = false;
                        bool fRetMin = false;
                        CMinMaxValue cMinMaxValue = m_MinMaxValueList[i];

                        // A NaN minimum means no lower limit. fRetMin records that case so that a
                        // rank with both limits missing can be refused below.
                        if (double.IsNaN(cMinMaxValue.MinValue))
                        {
                            fRetMax = true;     // 最小値が設定されていない場合は、最小値取得はtrue
                            fRetMin = true;
                        }
                        else if (0 <= dValue.CompareTo(cMinMaxValue.MinValue))
                        {
                            fRetMax = true;     // dValue >= cMinMaxValue.MinValue
                        }
                        if (fRetMax)
                        {
                            // With the debug ranks, 400 fails the 200-400 rank because the maximum
                            // is exclusive, and it matches 400-600. 900 lies between 800 and the
                            // open-ended rank starting at 1000, so it matches none. -10 matches
                            // the first rank, which has no lower limit.
                            if (double.IsNaN(cMinMaxValue.MaxValue))
                            {
                                if (fRetMin)    // 最小値も未設定の場合は該当としない
                                {
                                    fRetMax = false;
                                }
                                else            // 最小値が設定されている dValue >= cMinMaxValue.MinValueであるため該当とする
                                {
                                    fRetMax = true;
                                }
                            }
                            else if (dValue.CompareTo(cMinMaxValue.MaxValue) < 0)
                            {
                                fRetMax = true;     // dValue < cMinMaxValue.MaxValue
                            }
                            else
                            {
                                fRetMax = false;
                            }

                            if (fRetMax)        // 最小値、最大値の条件が該当したかどうか
                            {
                                RetValue = m_RankNameList[i];
                                eRetValue = SCProcessing.ERetValue.SUCCESS;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                RetValue = string.Empty;
            }

            return eRetValue;
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="cXmlReader">XMLリーダークラス</param>
        public override void Read(XmlReader cXmlReader)
        {
            // This only acts when the reader is on a Ranking start element, and the rank lists are
            // cleared only when that element has attributes.
            if (cXmlReader.NodeType == XmlNodeType.Element && cXmlReader.Name == XML_ELEMENT)
            {
                if (cXmlReader.HasAttributes)
                {
                    int count = 0;
                    // All attributes are read before either list is filled, so rankType and
                    // rankFile may appear in any order.
                    for (int i = 0; i < cXmlReader.AttributeCount; i++)
                    {
                        cXmlReader.MoveToAttribute(i);
                        switch (cXmlReader.Name)
                        {
                            case XML_ATTR_RANK_TYPE:
                                m_eRankType = (SCDefine.ERankType)Enum.Parse(typeof(SCDefine.ERankType), cXmlReader.Value);
                                break;
                            case XML_ATTR_COUNT:
                                if (!int.TryParse(cXmlReader.Value, out count))
                                {
                                    count = 0;
                                }
                                break;
                            case XML_ATTR_RANK_FILE:
                                m_strRankFile = cXmlReader.Value;
                                break;
                            default:
                                // Any other attribute goes to CAutoRankInfo.Read, and its false
                                // result for unknown names is ignored.
                                m_cAutoRankInfo.Read(cXmlReader);
                                break;
                        }
                    }

                    m_RankNameList.Clear();
                    m_MinMaxValueList.Clear();
                    // In FILE mode the count attribute and any RankName children are ignored, and
                    // the ranks come only from the CSV. A missing file, or a null path, leaves the
                    // lists empty.
                    if (SCDefine.ERankType.FILE == m_eRankType)
                    {
                        // ランクファイル読み込み
                        if (File.Exists(m_strRankFile))
                        {
                            try
                            {
                                List<List<string>> ImportDataArray;
                                // Rows whose second and third cells are both empty are removed,
                                // walking backwards so RemoveAt does not shift rows still to be
                                // visited. A row with fewer than three cells throws, and the catch
                                // clears both lists.
                                if (GetImportDataArray(m_strRankFile, out ImportDataArray))
                                {
                                    // CSVを読み込むと1行は空白行の場合以下とする
                                    for (int i = ImportDataArray.Count - 1; i >= 0; i--)
                                    {
                                        // 「最小値」と「最大値」が空白
                                        if (string.IsNullOrEmpty(ImportDataArray[i][1]) && string.IsNullOrEmpty(ImportDataArray[i][2]))
                                        {
                                            ImportDataArray.RemoveAt(i);        // 削除
                                        }
                                    }
                                    // At most 99 rows are kept, by dropping rows from the end; 120
                                    // rows become the first 99.
                                    if (99 < ImportDataArray.Count)             // ランク制限99件以下
                                    {
                                        while (true)                            // ランクは制限内までデータ削除
                                        {
                                            ImportDataArray.RemoveAt(ImportDataArray.Count - 1);
                                            if (99 >= ImportDataArray.Count)
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // Column 0 is the name, and columns 1 and 2 are the minimum
                                    // and maximum, converted by CCommon.ConvertString2double with
                                    // 0 as its second argument.
                                    for (int i = 0; i < ImportDataArray.Count; i++)
                                    {
                                        CMinMaxValue MinMaxValue = new CMinMaxValue();
                                        string strRankName = ImportDataArray[i][0];
                                        MinMaxValue.MinValue = CCommon.ConvertString2double(ImportDataArray[i][1], 0);
                                        MinMaxValue.MaxValue = CCommon.ConvertString2double(ImportDataArray[i][2], 0);
                                        m_RankNameList.Add(strRankName);
                                        m_MinMaxValueList.Add(MinMaxValue);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Any failure while reading or converting the file leaves no ranks
                                // rather than a partial list.
                                m_RankNameList.Clear();
                                m_MinMaxValueList.Clear();
                            }
                        }
                    }
                    else
                    {
                        // 経験則読み込み
                        if (0 < count)
                        {
                            // Reads forward collecting RankName elements until count ranks are
                            // held or the reader reaches the end. With a count of 0, no children
                            // are read.
                            while (cXmlReader.Read())
                            {
                                if (cXmlReader.NodeType == XmlNodeType.Element && cXmlReader.Name == XML_SUB_ELEMENT)
                                {
                                    if (cXmlReader.HasAttributes)
                                    {
                                        string strRankName = string.Empty;
                                        CMinMaxValue MinMaxValue = new CMinMaxValue();

                                        for (int i = 0; i < cXmlReader.AttributeCount; i++)
                                        {
                                            cXmlReader.MoveToAttribute(i);
                                            switch (cXmlReader.Name)
                                            {
                                                case XML_ATTR_NAME:
                                                    strRankName = cXmlReader.Value;
                                                    break;
                                                case XML_ATTR_MIN_VALUE:
                                                    MinMaxValue.MinValue = StringToDouble(cXmlReader.Value);
                                                    break;
                                                case XML_ATTR_MAX_VALUE:
                                                    MinMaxValue.MaxValue = StringToDouble(cXmlReader.Value);
                                                    break;
                                            }
                                        }

                                        m_RankNameList.Add(strRankName);
                                        m_MinMaxValueList.Add(MinMaxValue);
                                        // Returns from the last attribute to the element so the
                                        // next Read continues from there.
                                        cXmlReader.MoveToElement();
                                    }
                                    // The count check also runs for a RankName with no attributes,
                                    // which adds nothing to the lists.
                                    if (count == m_RankNameList.Count)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Leaves the reader on an element node rather than on an attribute.
                    cXmlReader.MoveToElement();
                }
            }
        }

        /// <summary>
        /// 書き込み
        /// </summary>
        /// <param name="cXmlWriter">XMLライタークラス</param>
        public override void Write(XmlWriter cXmlWriter)
        {
            // Attributes must be written before any child element, so the CAutoRankInfo attributes
            // come before the RankName loop. XmlWriter throws if an attribute follows element
            // content.
            cXmlWriter.WriteStartElement(XML_ELEMENT);
            cXmlWriter.WriteAttributeString(XML_ATTR_RANK_TYPE, string.Empty, m_eRankType.ToString());
            // count holds the rank count held in memory, so in FILE mode it is not the number of
            // RankName children written.
            cXmlWriter.WriteAttributeString(XML_ATTR_COUNT, string.Empty, m_RankNameList.Count.ToString());
            if (SCDefine.ERankType.FILE == m_eRankType)
            {
                cXmlWriter.WriteAttributeString(XML_ATTR_RANK_FILE, string.Empty, m_strRankFile);
                // In FILE mode no RankName children are written and the ranks come back from the
                // file on load. The in-memory ranks are kept as they are.
            }
            m_cAutoRankInfo.Write(cXmlWriter);
            // One RankName child is written per rank, in list order. Bounds use double.ToString,
            // and StringToDouble treats text beginning with NaN as NaN when reading.
            for (int i = 0; SCDefine.ERankType.FILE != m_eRankType && i < m_RankNameList.Count; i++)
            {
                cXmlWriter.WriteStartElement(XML_SUB_ELEMENT);
                cXmlWriter.WriteAttributeString(XML_ATTR_NAME, string.Empty, m_RankNameList[i]);
                cXmlWriter.WriteAttributeString(XML_ATTR_MIN_VALUE, string.Empty, m_MinMaxValueList[i].MinValue.ToString());
                cXmlWriter.WriteAttributeString(XML_ATTR_MAX_VALUE, string.Empty, m_MinMaxValueList[i].MaxValue.ToString());
                cXmlWriter.WriteEndElement();
            }
            cXmlWriter.WriteEndElement();
        }

        /// <summary>
        /// ランク情報が存在するか取得します
        /// </summary>
        /// <param name="nIndex">ランク番号</param>
        /// <param name="RankName">ランク名称</param>
        /// <param name="dMinValue">最小値</param>
        /// <param name="dMaxValue">最大値</param>
        /// <returns></returns>
        public bool GetRankInfo(int nIndex, out string RankName, out double dMinValue, out double dMaxValue)
        {
            // The outs are set first, so callers get an empty name and zero bounds when the index
            // is out of range.
            RankName = string.Empty;
            dMinValue = dMaxValue = 0;
            bool fRet = false;
            // Only the upper end is checked, so a negative index throws from the list indexer.
            if (nIndex < m_RankNameList.Count && nIndex < m_MinMaxValueList.Count)
            {
                RankName = m_RankNameList[nIndex];
                dMinValue = m_MinMaxValueList[nIndex].MinValue;
                dMaxValue = m_MinMaxValueList[nIndex].MaxValue;
                fRet = true;
            }
            return fRet;
        }

        /// <summary>
        /// 新規ランクを追加します
        /// </summary>
        /// <param name="RankName">ランク名称</param>
        /// <param name="dMinValue">最小値</param>
        /// <param name="dMaxValue">最大値</param>
        public void AddRankInfo(string RankName, double dMinValue, double dMaxValue)
        {
            // Appends to both lists together so a rank's name and bounds stay at the same index.
            m_RankNameList.Add(RankName);
            m_MinMaxValueList.Add(new CMinMaxValue(dMinValue, dMaxValue));
        }

        /// <summary>
        /// ランク情報を変更します
        /// </summary>
        /// <param name="nIndex">ランク番号</param>
        /// <param name="RankName">ランク名称</param>
        /// <param name="dMinValue">最小値</param>
        /// <param name="dMaxValue">最大値</param>
        /// <returns></returns>
        public bool SetRankInfo(int nIndex, string RankName, double dMinValue, double dMaxValue)
        {
            bool fRet = false;
            if (nIndex < m_RankNameList.Count && nIndex < m_MinMaxValueList.Count)
            {
                m_RankNameList[nIndex] = RankName;
                // Replaces the bounds with a new object rather than editing the old one.
                m_MinMaxValueList[nIndex] = new CMinMaxValue(dMinValue, dMaxValue);
                fRet = true;
            }
            return fRet;
        }

        /// <summary>
        /// ランク情報を削除します
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public bool DeleteRankInfo(int nIndex)
        {
            bool fRet = false;
            if (nIndex < m_RankNameList.Count && nIndex < m_MinMaxValueList.Count)
            {
                // Removes from both lists, so later ranks shift down by one in each.
                m_RankNameList.RemoveAt(nIndex);
                m_MinMaxValueList.RemoveAt(nIndex);
                fRet = true;
            }
            return fRet;
        }

        /// <summary>
        /// CSVファイルを読み込み、読み込みデータクラスに設定します
        /// </summary>
        /// <param name="ImportFilePath">Importファイルパス</param>
        /// <param name="ImportDataArray">読み込みデータクラス</param>
        /// <returns>True:成功　False:失敗</returns>
        public static bool GetImportDataArray(string ImportFilePath, out List<List<string>> ImportDataArray)
        {
            bool fRet = false;
            // Each CSV row becomes a list of its cells. The result is true whenever the loop
            // completes, including for an empty file, and exceptions from opening or reading
            // propagate to the caller.
            ImportDataArray = new List<List<string>>();

            using (CCsvRead csvRead = new CCsvRead(ImportFilePath))
            {
                while (csvRead.Peek)
                {
                    List<string> Cell = new List<string>();
                    csvRead.GetCellData(ref Cell);
                    ImportDataArray.Add(Cell);
                }
                fRet = true;
            }
            return fRet;
        }

        /// <summary>
        /// テストメソッド
        /// </summary>
        /// <param name="debugString"></param>
        public override void Debug_TestMethod(System.Text.StringBuilder debugString)
        {
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();
            // Gets execution info from the SCProcessing debug helper to pass to Processing.
            CExecuteInfo cExecuteInfo = SCProcessing.Debug_GetCExecuteInfo();
            // Replaces this instance's ranks with six fixed ones, including open-ended first and
            // last ranks and a gap between 800 and 1000.
            m_RankNameList.Clear();
            m_MinMaxValueList.Clear();

            m_RankNameList.Add("下限");
            m_MinMaxValueList.Add(new CMinMaxValue(double.NaN, 0));
            m_RankNameList.Add("ランク1");
            m_MinMaxValueList.Add(new CMinMaxValue(0, 200));
            m_RankNameList.Add("ランク2");
            m_MinMaxValueList.Add(new CMinMaxValue(200, 400));
            m_RankNameList.Add("ランク3");
            m_MinMaxValueList.Add(new CMinMaxValue(400, 600));
            m_RankNameList.Add("ランク4");
            m_MinMaxValueList.Add(new CMinMaxValue(600, 800));
            m_RankNameList.Add("上限");
            m_MinMaxValueList.Add(new CMinMaxValue(1000, double.NaN));

            // Each probe compares the result text from Processing with the expected name. 900
            // expects an empty string because it falls in the gap.
            Debug_TestMethod("50", "ランク1", cExecuteInfo, debugString);
            Debug_TestMethod("-10", "下限", cExecuteInfo, debugString);
            Debug_TestMethod("1100", "上限", cExecuteInfo, debugString);
            Debug_TestMethod("400", "ランク3", cExecuteInfo, debugString);
            Debug_TestMethod("900", "", cExecuteInfo, debugString);

            // Then runs the self-tests of a fresh CMinMaxValue and a fresh CAutoRankInfo,
            // appending to the same builder.
            CMinMaxValue cMinMaxValue = new CMinMaxValue();
            cMinMaxValue.Debug_TestMethod(debugString);

            CAutoRankInfo cAutoRankInfo = new CAutoRankInfo();
            cAutoRankInfo.Debug_TestMethod(debugString);
        }

        /// <summary>
        /// テストメソッド
        /// </summary>
        /// <param name="TestData">テストデータ</param>
        /// <param name="Answer">テスト結果</param>
        public void Debug_TestMethod(string TestData, string Answer, CExecuteInfo cExecuteInfo, StringBuilder debugString)
        {
            string strRetValue;
            // The status is ignored. A failure yields an empty string, so an empty expected answer
            // tests for no match.
            Processing(cExecuteInfo, TestData, out strRetValue);
            if (strRetValue != Answer)
            {
                debugString.Append(string.Format("【ランク処理】TestData:{0} ランク名称:{1} 予想結果:{2}", TestData, strRetValue, Answer));
                debugString.AppendLine();
            }
        }

        /// <summary>
        /// 文字列をdoubleに変換します
        /// </summary>
        /// <param name="strTarget">文字列</param>
        /// <returns>double値</returns>
        public static double StringToDouble(string strTarget)
        {
            double dValue = double.NaN;

            // Text beginning with NaN yields NaN without parsing. Anything else goes to
            // double.Parse, which throws on unreadable text, and a null string throws at Length.
            if (strTarget.Length >= 3 && "NaN" == strTarget.Substring(0, 3))
            {
                // NaNと書き出される場合を考慮
            }
            else
            {
                dValue = double.Parse(strTarget);
            }

            return dValue;
        }
    }
}
