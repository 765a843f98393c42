/*
 * Holds the settings for splitting a numeric range into equal-width ranks, and converts between
 * those settings and explicit rank lists. GetRankNameList expands the stored minimum, maximum,
 * division count and two open-ended flags into parallel lists of names and CMinMaxValue bounds.
 * SetRankNameList works the other way and infers the settings back from a list of bounds. Read is
 * called once per XML attribute, and Write emits the five attributes whose names Read handles.
 * Debug_TestMethod overwrites this instance's fields to exercise both conversions, appending a
 * header and then only mismatches.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 自動ランク情報クラス
    /// </summary>
    public class CAutoRankInfo
    {
        /// <summary>ランク名称文字列のフォーマット</summary>
        private const string RANK_NAME_FORMAT = "ランク{0:D2}";

        /// <summary>XMLタグ属性定義</summary>
        private const string XML_ATTR_MIN_VALUE = "minValue";
        /// <summary>
        /// These attribute names are shared by Read and Write. If one is renamed, files written
        /// with the old name no longer load it, because Read returns false for any name it does not
        /// handle.
        /// </summary>
        private const string XML_ATTR_MAX_VALUE = "maxValue";
        private const string XML_ATTR_LESS_THAN = "lessThan";
        private const string XML_ATTR_MORE_THAN = "moreThan";
        private const string XML_ATTR_DIVID_COUNT = "dividCount";

        /// <summary>
        /// These fields hold the range to split, the two flags that add open-ended ranks below the
        /// minimum and at or above the maximum, and the number of equal parts. By default the range
        /// is cut into two parts with no open-ended ranks.
        /// </summary>
        private CMinMaxValue m_cMinMaxValue = new CMinMaxValue();
        private bool m_fAddLessThan = false;
        private bool m_fAddMoreThan = false;
        private int m_nDividCount = 2;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CAutoRankInfo()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="cAutoRankInfo">コピー元</param>
        public CAutoRankInfo(CAutoRankInfo cAutoRankInfo)
        {
            // The bounds are copied value by value into this instance's own CMinMaxValue rather
            // than sharing the source's object, so later edits to either instance stay separate.
            this.m_cMinMaxValue.MaxValue = cAutoRankInfo.m_cMinMaxValue.MaxValue;
            this.m_cMinMaxValue.MinValue = cAutoRankInfo.m_cMinMaxValue.MinValue;
            this.m_fAddLessThan = cAutoRankInfo.m_fAddLessThan;
            this.m_fAddMoreThan = cAutoRankInfo.m_fAddMoreThan;
            this.m_nDividCount = cAutoRankInfo.m_nDividCount;
        }

        /// <summary>
        /// 分割する対象の最大値プロパティ
        /// </summary>
        public double MaxValue
        {
            // MaxValue and MinValue read and write the private range bounds directly. No ordering
            // between them is enforced until GetRankNameList checks it.
            get { return m_cMinMaxValue.MaxValue; }
            set { m_cMinMaxValue.MaxValue = value; }
        }
        /// <summary>
        /// 分割する対象の最小値プロパティ
        /// </summary>
        public double MinValue
        {
            get { return m_cMinMaxValue.MinValue; }
            set { m_cMinMaxValue.MinValue = value; }
        }
        /// <summary>
        /// [最小値]未満を追加するプロパティ
        /// </summary>
        public bool AddLessThan
        {
            get { return m_fAddLessThan; }
            set { m_fAddLessThan = value; }
        }
        /// <summary>
        /// [最大値]以上を追加するプロパティ
        /// </summary>
        public bool AddMoreThan
        {
            get { return m_fAddMoreThan; }
            set { m_fAddMoreThan = value; }
        }
        /// <summary>
        /// 何分割にするかプロパティ
        /// </summary>
        public int DividCount
        {
            // There is no range check here. Zero or a negative count is accepted and only rejected
            // later by GetRankNameList.
            get { return m_nDividCount; }
            set { m_nDividCount = value; }
        }

        /// <summary>
        /// 自動的なランク名称リストを取得します
        /// </summary>
        /// <param name="NameList">ランク名称リストのリファレンス</param>
        /// <param name="RankNameList">求められたランク名称リスト</param>
        /// <param name="MinMaxValueList">求められた最小値と最大値のリスト</param>
        /// <returns>処理結果</returns>
        public bool GetRankNameList(List<string> NameList, out List<string> RankNameList, out List<CMinMaxValue> MinMaxValueList)
        {
            // Both out lists are created before any check, so callers get empty lists, not null,
            // when the method returns false.
            RankNameList = new List<string>();
            MinMaxValueList = new List<CMinMaxValue>();

            // Fails on a non-positive division count or when MaxValue is not greater than
            // MinValue, for example when both are 1000.
            if (0 >= m_nDividCount || m_cMinMaxValue.MaxValue <= m_cMinMaxValue.MinValue)
            {
                return false;
            }

            // i counts output entries across all three sections and picks each name. It uses
            // NameList[i] while that list lasts, and otherwise RANK_NAME_FORMAT filled with i + 1,
            // so index 6 gives number 07.
            int i = 0;
            string strRankName;
            // The optional rank below the range has no lower bound, marked by NaN, and ends at the
            // stored minimum.
            if (m_fAddLessThan)
            {
                if (i < NameList.Count)
                {
                    strRankName = NameList[i];
                }
                else
                {
                    strRankName = string.Format(RANK_NAME_FORMAT, i + 1);
                }
                CMinMaxValue cMinMaxValue = new CMinMaxValue();
                cMinMaxValue.MinValue = double.NaN;
                cMinMaxValue.MaxValue = this.m_cMinMaxValue.MinValue;
                RankNameList.Add(strRankName);
                MinMaxValueList.Add(cMinMaxValue);
                i++;
            }
            // This is the width of each equal part. With MinValue 500, MaxValue 1500 and five
            // parts it is 200, giving 500-700, 700-900, and so on up to 1300-1500.
            double dDiffValue = (m_cMinMaxValue.MaxValue - m_cMinMaxValue.MinValue) / m_nDividCount;
            double dValue = m_cMinMaxValue.MinValue;
            // The loop emits exactly m_nDividCount parts, while i keeps counting from where the
            // lower open-ended rank left it.
            for (int j = 0; j < m_nDividCount; j++, i++)
            {
                if (i < NameList.Count)
                {
                    strRankName = NameList[i];
                }
                else
                {
                    strRankName = string.Format(RANK_NAME_FORMAT, i + 1);
                }
                CMinMaxValue cMinMaxValue = new CMinMaxValue();
                cMinMaxValue.MinValue = dValue;
                // Each upper bound becomes the next part's lower bound, so the parts touch with no
                // gaps. Because it is built by repeated addition, the last upper bound can differ
                // from MaxValue by floating-point rounding.
                dValue += dDiffValue;
                cMinMaxValue.MaxValue = dValue;
                RankNameList.Add(strRankName);
                MinMaxValueList.Add(cMinMaxValue);
            }
            // The optional top rank starts at the stored maximum and has no upper bound. With both
            // flags on, the example above yields seven entries: the first has NaN as its minimum
            // and the last has NaN as its maximum.
            if (m_fAddMoreThan)
            {
                if (i < NameList.Count)
                {
                    strRankName = NameList[i];
                }
                else
                {
                    strRankName = string.Format(RANK_NAME_FORMAT, i + 1);
                }
                CMinMaxValue cMinMaxValue = new CMinMaxValue();
                cMinMaxValue.MinValue = m_cMinMaxValue.MaxValue;
                cMinMaxValue.MaxValue = double.NaN;
                RankNameList.Add(strRankName);
                MinMaxValueList.Add(cMinMaxValue);
            }

            return true;
        }

        /// <summary>
        /// 現在設定されているランク情報リストから自動ランク情報の設定を行う
        /// </summary>
        /// <param name="MinMaxValueList">ランク情報リスト</param>
        /// <returns>処理結果</returns>
        public bool SetRankNameList(List<CMinMaxValue> MinMaxValueList)
        {
            bool fRet = false;
            // At least two entries are needed. On this early return the fields are left untouched,
            // whereas any later failure has already overwritten them.
            if (2 > MinMaxValueList.Count)
            {
                return fRet;
            }

            // The flags are reset and both bounds are marked unset with NaN, so the loop below can
            // tell a first value from a later one.
            m_fAddLessThan = false;
            m_fAddMoreThan = false;
            m_cMinMaxValue.MinValue = double.NaN;
            m_cMinMaxValue.MaxValue = double.NaN;
            // The entries may come in any order, since each one only contributes a candidate low
            // value and a candidate high value and may set one of the flags.
            for (int i = 0; i < MinMaxValueList.Count; i++)
            {
                CMinMaxValue cMinMaxValue = MinMaxValueList[i];
                double MinValue = double.NaN;
                // An entry without a lower bound stands for the rank below the range. Its upper
                // bound serves as the candidate low value and, when present, turns AddLessThan on.
                if (double.IsNaN(cMinMaxValue.MinValue))
                {
                    MinValue = cMinMaxValue.MaxValue;
                    if (!double.IsNaN(cMinMaxValue.MaxValue))
                    {
                        m_fAddLessThan = true;
                    }
                }
                else
                {
                    MinValue = cMinMaxValue.MinValue;
                }
                // The smallest candidate is kept. CompareTo orders NaN below every number, so a
                // NaN candidate from an entry with both bounds missing replaces the running value,
                // and the next entry then treats it as unset.
                if (double.IsNaN(m_cMinMaxValue.MinValue))
                {
                    m_cMinMaxValue.MinValue = MinValue;
                }
                else if (0 <= m_cMinMaxValue.MinValue.CompareTo(MinValue))
                {
                    m_cMinMaxValue.MinValue = MinValue;
                }
                double MaxValue = double.NaN;
                // This mirrors the low side. An entry without an upper bound stands for the top
                // rank, offers its lower bound as the candidate high value, and turns AddMoreThan
                // on when that bound exists.
                if (double.IsNaN(cMinMaxValue.MaxValue))
                {
                    MaxValue = cMinMaxValue.MinValue;
                    if (!double.IsNaN(cMinMaxValue.MinValue))
                    {
                        m_fAddMoreThan = true;
                    }
                }
                else
                {
                    MaxValue = cMinMaxValue.MaxValue;
                }
                // NaN candidates are skipped here, so the running maximum only grows toward the
                // largest real value.
                if (!double.IsNaN(MaxValue))
                {
                    if (double.IsNaN(m_cMinMaxValue.MaxValue))
                    {
                        m_cMinMaxValue.MaxValue = MaxValue;
                    }
                    else if (0 > m_cMinMaxValue.MaxValue.CompareTo(MaxValue))
                    {
                        m_cMinMaxValue.MaxValue = MaxValue;
                    }
                }
            }
            // 一番値の小さいものから一番値の大きいものを算出できない時は、失敗とする
            fRet = m_cMinMaxValue.IsRight();
            // Example with entries (400,600), (200,400), (800,1200), (NaN,400), (600,NaN) and
            // (600,800): the low side settles on 200 and the high side on 1200. Both flags turn
            // on, and the division count becomes 6 - 2 = 4.
            int nAddCount = 0;
            if (m_fAddLessThan) nAddCount++;
            if (m_fAddMoreThan) nAddCount++;
            m_nDividCount = MinMaxValueList.Count - nAddCount;
            // Fails with fewer than two equal parts, or when the entry count plus the open-ended
            // count exceeds 99. The fields keep the computed values either way.
            if (2 > m_nDividCount || 99 < (MinMaxValueList.Count + nAddCount))
            {
                fRet = false;
            }
            return fRet;
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="cXmlReader">XMLリーダークラス</param>
        public bool Read(XmlReader cXmlReader)
        {
            // Called once per attribute with the reader positioned on it. Returns false for an
            // attribute name it does not handle.
            bool fRet = true;
            switch (cXmlReader.Name)
            {
                case XML_ATTR_MIN_VALUE:
                    // StringToDouble turns text beginning with NaN into NaN and parses anything
                    // else with double.Parse, which throws on text it cannot read.
                    m_cMinMaxValue.MinValue = DRAVAVEX.DorriNia.CRanking.StringToDouble(cXmlReader.Value);
                    break;
                case XML_ATTR_MAX_VALUE:
                    m_cMinMaxValue.MaxValue = DRAVAVEX.DorriNia.CRanking.StringToDouble(cXmlReader.Value);
                    break;
                case XML_ATTR_LESS_THAN:
                    // bool.Parse accepts true or false in any letter case and throws on other
                    // text, so the exception leaves this method.
                    m_fAddLessThan = bool.Parse(cXmlReader.Value);
                    break;
                case XML_ATTR_MORE_THAN:
                    m_fAddMoreThan = bool.Parse(cXmlReader.Value);
                    break;
                case XML_ATTR_DIVID_COUNT:
                    int count = 0;
                    // An unreadable count becomes 0, which GetRankNameList later rejects.
                    if (!int.TryParse(cXmlReader.Value, out count))
                    {
                        count = 0;
                    }
                    m_nDividCount = count;
                    break;
                default:
                    fRet = false;
                    break;

            }
            return fRet;
        }

        /// <summary>
        /// 書き込み
        /// </summary>
        /// <param name="cXmlWriter">XMLライタークラス</param>
        public void Write(XmlWriter cXmlWriter)
        {
            // All five attributes are written every time using default ToString formatting, and
            // their names match the cases in Read.
            cXmlWriter.WriteAttributeString(XML_ATTR_MIN_VALUE, string.Empty, m_cMinMaxValue.MinValue.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_MAX_VALUE, string.Empty, m_cMinMaxValue.MaxValue.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_LESS_THAN, string.Empty, m_fAddLessThan.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_MORE_THAN, string.Empty, m_fAddMoreThan.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_DIVID_COUNT, string.Empty, m_nDividCount.ToString());
        }

        /// <summary>
        /// テストメソッド
        /// </summary>
        /// <param name="debugString"></param>
        public void Debug_TestMethod(StringBuilder debugString)
        {
            // This self-test overwrites this instance's fields with fixed cases. It appends a line
            // to debugString only for a mismatch or for an unexpected success or failure.
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();
            // この場合の分割値は200.0になる
            m_cMinMaxValue.MinValue = 0;
            // First case: the range 0 to 1000 in five parts, with no open-ended ranks and an empty
            // name list. Every name must therefore come from RANK_NAME_FORMAT, and the parts must
            // run from 0-200 through 800-1000.
            m_cMinMaxValue.MaxValue = 1000;
            m_fAddLessThan = false;
            m_fAddMoreThan = false;
            m_nDividCount = 5;
            List<string> NameList = new List<string>();

            NameList.Clear();
            List<string> RankNameList;
            List<CMinMaxValue> MinMaxValueList;
            if (GetRankNameList(NameList, out RankNameList, out MinMaxValueList))
            {
                // ランク名称チェック
                for (int i = 0; i < RankNameList.Count; i++)
                {
                    string tstRankName = string.Format(RANK_NAME_FORMAT, i + 1);
                    if (tstRankName != RankNameList[i])
                    {
                        debugString.Append(string.Format("【新規】Index:{0} 予想ランク名称:{1} 設定ランク名称[nIndex]:{2}", i, tstRankName, RankNameList[i]));
                        debugString.AppendLine();
                    }
                }

                // 最小値、最大値チェック
                double dValue = 0;
                // The expected bounds are rebuilt by the same repeated addition as in
                // GetRankNameList, so the exact CompareTo checks agree despite rounding.
                double dDiffValue = (m_cMinMaxValue.MaxValue - m_cMinMaxValue.MinValue) / m_nDividCount;
                for (int i = 0; i < MinMaxValueList.Count; i++, dValue += dDiffValue)
                {
                    if (MinMaxValueList[i].MinValue.CompareTo(dValue) != 0 ||
                        MinMaxValueList[i].MaxValue.CompareTo(dValue + dDiffValue) != 0)
                    {
                        debugString.Append(string.Format("【新規】Index:{0} MinValue:{1} MaxValue:{2} dValue{3} dDiffValue{4}",
                         i, MinMaxValueList[i].MinValue, MinMaxValueList[i].MaxValue, dValue, dDiffValue));
                        debugString.AppendLine();
                    }
                }
            }
            else
            {
                debugString.Append("【新規】GetRankNameListで失敗");
                debugString.AppendLine();
            }

            // Second case: 500 to 1500 in five parts, with both open-ended ranks and eight
            // supplied names. The seven entries take their names from NameList in order.
            m_cMinMaxValue.MinValue = 500;
            m_cMinMaxValue.MaxValue = 1500;
            m_fAddLessThan = true;
            m_fAddMoreThan = true;
            m_nDividCount = 5;

            NameList.Clear();
            NameList = new List<string>(new string[] { "RANK1", "RANK2", "RANK3", "RANK4", "RANK5", "RANK6", "RANK7", "RANK8" });

            if (GetRankNameList(NameList, out RankNameList, out MinMaxValueList))
            {
                // ランク名称チェック
                for (int i = 0; i < RankNameList.Count; i++)
                {
                    string tstRankName = NameList[i];
                    if (tstRankName != RankNameList[i])
                    {
                        debugString.Append(string.Format("【名前使用】Index:{0} RankName:{1} RankNameList[nIndex]:{2}", i, tstRankName, RankNameList[i]));
                        debugString.AppendLine();
                    }
                }

                // 最小値、最大値チェック
                double dValue = 500;
                // Index 0 is checked only for a NaN minimum and a maximum of 500. dValue advances
                // only from index 1 on, so the middle entries are checked against 500-700 up to
                // 1300-1500, and the last against a minimum of 1500 and a NaN maximum.
                double dDiffValue = (m_cMinMaxValue.MaxValue - m_cMinMaxValue.MinValue) / m_nDividCount;
                for (int i = 0; i < MinMaxValueList.Count; i++)
                {
                    if (i == 0)
                    {
                        if (!double.IsNaN(MinMaxValueList[i].MinValue) ||
                            MinMaxValueList[i].MaxValue.CompareTo(dValue) != 0)
                        {
                            debugString.Append(string.Format("【名前使用】Index:{0} MinValue:{1} MaxValue:{2} dValue:{3} dDiffValue:{4}",
                             i, MinMaxValueList[i].MinValue, MinMaxValueList[i].MaxValue, dValue, dDiffValue));
                            debugString.AppendLine();
                        }
                    }
                    else if (MinMaxValueList.Count - 1 == i)
                    {
                        if (MinMaxValueList[i].MinValue.CompareTo(dValue) != 0 ||
                            !double.IsNaN(MinMaxValueList[i].MaxValue))
                        {
                            debugString.Append(string.Format("【名前使用】Index:{0} MinValue:{1} MaxValue:{2} dValue:{3} dDiffValue:{4}",
                             i, MinMaxValueList[i].MinValue, MinMaxValueList[i].MaxValue, dValue, dDiffValue));
                            debugString.AppendLine();
                        }
                    }
                    else
                    {
                        if (MinMaxValueList[i].MinValue.CompareTo(dValue) != 0 ||
                            MinMaxValueList[i].MaxValue.CompareTo(dValue + dDiffValue) != 0)
                        {
                            debugString.Append(string.Format("【名前使用】Index:{0} MinValue:{1} MaxValue:{2} dValue:{3} dDiffValue:{4}",
                             i, MinMaxValueList[i].MinValue, MinMaxValueList[i].MaxValue, dValue, dDiffValue));
                            debugString.AppendLine();
                        }
                    }

                    if (0 < i)
                    {
                        dValue += dDiffValue;
                    }
                }
            }
            else
            {
                debugString.Append("【名前使用】GetRankNameListで使用");
                debugString.AppendLine();
            }

            // These two cases must fail: first a division count of zero, then equal minimum and
            // maximum.
            m_cMinMaxValue.MinValue = 0;
            m_cMinMaxValue.MaxValue = 1000;
            m_fAddLessThan = false;
            m_fAddMoreThan = false;
            m_nDividCount = 0;
            NameList.Clear();
            if (GetRankNameList(NameList, out RankNameList, out MinMaxValueList))
            {
                debugString.Append("わざと失敗1が成功してしまった。");
                debugString.AppendLine();
            }
            m_cMinMaxValue.MinValue = 1000;
            m_cMinMaxValue.MaxValue = 1000;
            m_fAddLessThan = false;
            m_fAddMoreThan = false;
            m_nDividCount = 5;
            NameList.Clear();
            if (GetRankNameList(NameList, out RankNameList, out MinMaxValueList))
            {
                debugString.Append("わざと失敗2が成功してしまった。");
                debugString.AppendLine();
            }

            // SetRankNameList cases: five touching parts from 0 to 1000 must give back bounds 0
            // and 1000, no flags and five parts.
            MinMaxValueList = new List<CMinMaxValue>();
            MinMaxValueList.Add(new CMinMaxValue(0.0, 200.0));
            MinMaxValueList.Add(new CMinMaxValue(200.0, 400.0));
            MinMaxValueList.Add(new CMinMaxValue(400.0, 600.0));
            MinMaxValueList.Add(new CMinMaxValue(600.0, 800.0));
            MinMaxValueList.Add(new CMinMaxValue(800.0, 1000.0));
            if (SetRankNameList(MinMaxValueList))
            {
                if (!(0 == m_cMinMaxValue.MinValue.CompareTo(0.0) &&
                      0 == m_cMinMaxValue.MaxValue.CompareTo(1000.0) &&
                      false == m_fAddLessThan && false == m_fAddMoreThan &&
                      5 == m_nDividCount))
                {
                    debugString.Append("SetRankNameList 通常");
                    debugString.AppendLine();
                    debugString.Append(string.Format("MinValue:{0} MaxValue:{1} AddLessThan:{2} AddMoreThan:{3} DividCount:{4}",
                                                        m_cMinMaxValue.MinValue, m_cMinMaxValue.MaxValue,
                                                        m_fAddLessThan, m_fAddMoreThan, m_nDividCount));
                    debugString.AppendLine();
                }
            }
            else
            {
                debugString.Append("SetRankNameList 通常 失敗");
                debugString.AppendLine();
            }

            // Here the first and last entries are open-ended, with a gap between 800 and 1000. The
            // expected result is both flags on, bounds 0 and 1000, and 5 - 2 = 3 parts.
            MinMaxValueList = new List<CMinMaxValue>();
            MinMaxValueList.Add(new CMinMaxValue(double.NaN, 0.0));
            MinMaxValueList.Add(new CMinMaxValue(200.0, 400.0));
            MinMaxValueList.Add(new CMinMaxValue(400.0, 600.0));
            MinMaxValueList.Add(new CMinMaxValue(600.0, 800.0));
            MinMaxValueList.Add(new CMinMaxValue(1000.0, double.NaN));
            if (SetRankNameList(MinMaxValueList))
            {
                if (!(0 == m_cMinMaxValue.MinValue.CompareTo(0.0) &&
                      0 == m_cMinMaxValue.MaxValue.CompareTo(1000.0) &&
                      true == m_fAddLessThan && true == m_fAddMoreThan &&
                      3 == m_nDividCount))
                {
                    debugString.Append("SetRankNameList より大きい、未満が存在する");
                    debugString.AppendLine();
                    debugString.Append(string.Format("MinValue:{0} MaxValue:{1} AddLessThan:{2} AddMoreThan:{3} DividCount:{4}",
                                                        m_cMinMaxValue.MinValue, m_cMinMaxValue.MaxValue,
                                                        m_fAddLessThan, m_fAddMoreThan, m_nDividCount));
                    debugString.AppendLine();
                }
            }
            else
            {
                debugString.Append("SetRankNameList より大きい、未満が存在する 失敗");
                debugString.AppendLine();
            }

            // The same entries in shuffled order must give the same result, because the scan does
            // not depend on order.
            MinMaxValueList = new List<CMinMaxValue>();
            MinMaxValueList.Add(new CMinMaxValue(400.0, 600.0));
            MinMaxValueList.Add(new CMinMaxValue(200.0, 400.0));
            MinMaxValueList.Add(new CMinMaxValue(double.NaN, 0.0));
            MinMaxValueList.Add(new CMinMaxValue(1000.0, double.NaN));
            MinMaxValueList.Add(new CMinMaxValue(600.0, 800.0));
            if (SetRankNameList(MinMaxValueList))
            {
                if (!(0 == m_cMinMaxValue.MinValue.CompareTo(0.0) &&
                      0 == m_cMinMaxValue.MaxValue.CompareTo(1000.0) &&
                      true == m_fAddLessThan && true == m_fAddMoreThan &&
                      3 == m_nDividCount))
                {
                    debugString.Append("SetRankNameList 上記の設定で順番を変える");
                    debugString.AppendLine();
                    debugString.Append(string.Format("MinValue:{0} MaxValue:{1} AddLessThan:{2} AddMoreThan:{3} DividCount:{4}",
                                                        m_cMinMaxValue.MinValue, m_cMinMaxValue.MaxValue,
                                                        m_fAddLessThan, m_fAddMoreThan, m_nDividCount));
                    debugString.AppendLine();
                }
            }
            else
            {
                debugString.Append("SetRankNameList 上記の設定で順番を変える 失敗");
                debugString.AppendLine();
            }

            // These overlapping entries, traced at the division-count step of SetRankNameList,
            // must give 200, 1200, both flags and four parts.
            MinMaxValueList = new List<CMinMaxValue>();
            MinMaxValueList.Add(new CMinMaxValue(400.0, 600.0));
            MinMaxValueList.Add(new CMinMaxValue(200.0, 400.0));
            MinMaxValueList.Add(new CMinMaxValue(800.0, 1200.0));
            MinMaxValueList.Add(new CMinMaxValue(double.NaN, 400.0));
            MinMaxValueList.Add(new CMinMaxValue(600.0, double.NaN));
            MinMaxValueList.Add(new CMinMaxValue(600.0, 800.0));
            if (SetRankNameList(MinMaxValueList))
            {
                if (!(0 == m_cMinMaxValue.MinValue.CompareTo(200.0) &&
                      0 == m_cMinMaxValue.MaxValue.CompareTo(1200.0) &&
                      true == m_fAddLessThan && true == m_fAddMoreThan &&
                      4 == m_nDividCount))
                {
                    debugString.Append("SetRankNameList 変則");
                    debugString.AppendLine();
                    debugString.Append(string.Format("MinValue:{0} MaxValue:{1} AddLessThan:{2} AddMoreThan:{3} DividCount:{4}",
                                                        m_cMinMaxValue.MinValue, m_cMinMaxValue.MaxValue,
                                                        m_fAddLessThan, m_fAddMoreThan, m_nDividCount));
                    debugString.AppendLine();
                }
            }
            else
            {
                debugString.Append("SetRankNameList 変則 失敗");
                debugString.AppendLine();
            }
        }
    }
}
