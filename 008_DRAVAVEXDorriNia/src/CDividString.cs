/*
 * Splits a string at any of a list of delimiter strings and returns one numbered piece. Processing
 * scans the input once and closes a piece at each delimiter match. The part-char type decides
 * whether the delimiter is dropped, kept at the end of the closed piece, or moved to the start of
 * the next one. The scan stops as soon as the wanted piece is complete; when that piece is the
 * last of the configured division count, the rest of the input is joined onto it unsplit. Read and
 * Write store the list as one tab-joined attribute beside the other settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 文字分割を扱うクラス
    /// </summary>
    public class CDividString
    {
        /// <summary>
        /// 
        /// </summary>
        private List<string> m_DividStringList = new List<string>();

        /// <summary>
        /// 
        /// </summary>
        private SCDefine.EPartCharType m_ePartCharType = SCDefine.EPartCharType.NONE;

        /// <summary>
        /// 
        /// </summary>
        private int m_nDividCount = 2;

        /// <summary>
        /// 
        /// </summary>
        private int m_nUseIndex = 1;
        
        /// <summary>
        /// XMLに関して
        /// </summary>
        private const string XML_ATTR_DIVID_STRING_LIST = "dividStringList";
        /// <summary>
        /// These names share the Quotation element with CDividDigit's attributes and must stay
        /// distinct from them.
        /// </summary>
        private const string XML_ATTR_PART_CHAR_TYPE = "partCharType";
        private const string XML_ATTR_DIVID_COUNT = "dividCount";
        private const string XML_ATTR_USE_INDEX = "useIndex";

        /// <summary>
        /// 
        /// </summary>
        public CDividString()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="cDividString"></param>
        public CDividString(CDividString cDividString)
        {
            // The list is copied into a new List, so editing either object's delimiters does not
            // affect the other.
            m_DividStringList = new List<string>(cDividString.m_DividStringList);
            m_ePartCharType = cDividString.m_ePartCharType;
            m_nDividCount = cDividString.m_nDividCount;
            m_nUseIndex = cDividString.m_nUseIndex;
        }
        
        /// <summary>
        /// 分割文字の対応
        /// </summary>
        public SCDefine.EPartCharType PartCharType
        {
            get { return m_ePartCharType; }
            set { m_ePartCharType = value; }
        }

        /// <summary>
        /// 何分割にするか
        /// </summary>
        public int DividCount
        {
            get { return m_nDividCount; }
            set { m_nDividCount = value; }
        }

        /// <summary>
        /// 使用部位
        /// </summary>
        public int UseIndex
        {
            get { return m_nUseIndex; }
            set { m_nUseIndex = value; }
        }

        /// <summary>
        /// GridViewからの問い合わせ
        /// </summary>
        /// <returns></returns>
        public List<string> GetDividStringList()
        {
            // Returns a copy, so a caller editing the list cannot change the delimiters without
            // going through SetDividStringList.
            return new List<string>(m_DividStringList);
        }

        /// <summary>
        /// GridViewにかけられる値
        /// </summary>
        /// <param name="DividStringList"></param>
        public void SetDividStringList(List<string> DividStringList)
        {
            // Stores a copy, so later changes to the caller's list are not seen here. A null
            // argument throws from the List constructor.
            m_DividStringList = new List<string>(DividStringList);
        }

        /// <summary>
        /// 処理を行います
        /// </summary>
        /// <param name="Value">処理を行う文字列</param>
        /// <param name="RetValue">返却値</param>
        /// <returns>正常終了（SUCCESS）／異常終了（FAILED）</returns>
        public SCProcessing.ERetValue Processing(string Value, out string RetValue)
        {
            // Value must not be null, since Value.Length is read below; CQuotation.Processing
            // rejects null and empty input before calling. A UseIndex outside 1 to the piece count
            // leaves this empty string as the result.
            RetValue = string.Empty;

            // outString collects finished pieces in order, and sbString holds the piece being
            // built.
            List<string> outString = new List<string>();

            StringBuilder sbString = new System.Text.StringBuilder();
            
            // i is also advanced inside the loop, past each matched delimiter.
            for (int i = 0; i < Value.Length; i++)
            {
                // These record whether, and which, delimiter matched at position i, for the
                // early-stop step below.
                bool bFind = false; // 一致フラグ
                string sFindString = string.Empty;
                // 検索用文字列配列ループ
                foreach(string SearchString in m_DividStringList )
                {
                    // 文字配列の大きさがない場合スキップ
                    if (string.IsNullOrEmpty(SearchString))
                    {
                        // Empty entries are skipped. This covers the single empty entry Read
                        // produces from an empty attribute.
                        continue;
                    }

                    // 検索文字列の存在有無
                    if (string.Compare(Value, i, SearchString, 0, SearchString.Length, false) == 0)
                    {
                        // 退避対象文字列の対応
                        switch (m_ePartCharType)
                        {
                            // At each position the delimiters are tried in list order with a
                            // culture-sensitive, case-sensitive comparison, so the earliest
                            // position wins. With "/" and "2/" on "2012/07/19", "2/" matches at
                            // index 3 before "/" is reached at index 4, so NONE piece 1 is "201".
                            case SCDefine.EPartCharType.NONE:
                                {
                                    // NONE drops the delimiter and saves the finished piece.
                                    // Setting Length to 0 clears the builder so it can be reused.
                                    outString.Add(sbString.ToString());
                                    sbString.Length = 0;
                                }
                                break;

                            // FRONT ends the closed piece with the delimiter, so "/" on
                            // "2012/07/19" gives "2012/", "07/" and "19".
                            case SCDefine.EPartCharType.FRONT:
                                {
                                    sbString.Append(SearchString);
                                    outString.Add(sbString.ToString());
                                    sbString.Length = 0;
                                }
                                break;

                            // BACK starts the next piece with the delimiter, giving "2012", "/07"
                            // and "/19".
                            case SCDefine.EPartCharType.BACK:
                                {
                                    outString.Add(sbString.ToString());
                                    sbString.Length = 0;
                                    sbString.Append(SearchString);
                                }
                                break;
                        }

                        // Jumps to the delimiter's last character so the loop increment lands just
                        // after it. Matches that start inside the delimiter are not tried.
                        i += SearchString.Length - 1;
                        sFindString = SearchString;
                        bFind = true;
                        break;
                    }
                }

                // 分割位置
                if (bFind)
                {
                    // A piece was just closed. Once the count reaches UseIndex the wanted piece
                    // exists, and the scan stops early.
                    if (m_nUseIndex == outString.Count)
                    {
                        // 指定位置の文字列
                        if (m_nDividCount == m_nUseIndex && i < Value.Length)
                        {
                            // When the wanted piece is the last division, the rest of Value is
                            // appended instead of split further. NONE adds back the delimiter,
                            // BACK adds sbString (which holds it), and FRONT adds the empty
                            // sbString. With "/", DividCount 2 and UseIndex 2, "2012/07/19" gives
                            // "07" + "/" + "19" = "07/19".
                            outString[outString.Count - 1] = outString[outString.Count - 1] + (m_ePartCharType == SCDefine.EPartCharType.NONE ? sFindString : sbString.ToString()) + Value.Substring(i + 1);
                        }

                        break;
                    }
                    continue;
                }

                // A character that is not part of a delimiter goes into the current piece.
                sbString.Append(Value[i]);
            }

            // 終端時
            outString.Add(sbString.ToString());

            //　対象位置に文字列があるか否か
            if ((m_nUseIndex > 0) && (m_nUseIndex <= outString.Count))
            {
                // UseIndex is one-based. The piece in progress is always added as the final piece
                // above, so with no match the whole input is piece 1. With "-" on "2012/07/19",
                // UseIndex 2 or 3 returns an empty string.
                RetValue = outString[m_nUseIndex - 1];
            }

            // SUCCESS is returned on every path that reaches here.
            return SCProcessing.ERetValue.SUCCESS;
        }
        
        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="cXmlReader">読込ライター</param>
        /// <returns></returns>
        public bool Read(XmlReader cXmlReader)
        {
            // Like CDividDigit.Read, handles one attribute per call and returns false for names
            // this class does not own.
            bool bRet = true;

            switch (cXmlReader.Name)
            {
                // The list is rebuilt by splitting on tabs to match Write's joining, so a
                // delimiter containing a tab would come back as two entries. An empty attribute
                // gives one empty entry, which Processing skips.
                case XML_ATTR_DIVID_STRING_LIST: m_DividStringList = new List<string>(cXmlReader.Value.Split('\t')); break;
                case XML_ATTR_PART_CHAR_TYPE: m_ePartCharType = (SCDefine.EPartCharType)Enum.Parse(typeof(SCDefine.EPartCharType), cXmlReader.Value); break;
                case XML_ATTR_DIVID_COUNT:
                    {
                        int value;
                        // Non-numeric text becomes 0. A UseIndex of 0 makes Processing return an
                        // empty string, and a DividCount of 0 never equals a positive UseIndex, so
                        // no remainder is appended.
                        if (!int.TryParse(cXmlReader.Value, out value))
                        {
                            value = 0;
                        }

                        m_nDividCount = value;
                    }
                    break;
                case XML_ATTR_USE_INDEX:
                    {
                        int value;
                        if (!int.TryParse(cXmlReader.Value, out value))
                        {
                            value = 0;
                        }

                        m_nUseIndex = value;
                    }
                    break;
                
                default: bRet = false; break;
            }

            return bRet;
        }
        
        /// <summary>
        /// 書き込み
        /// </summary>
        /// <param name="cXmlWriter">書込ライター</param>
        public void Write(XmlWriter cXmlWriter)
        {
            // Puts a tab only between entries; Read's split depends on that.
            StringBuilder sbString = new StringBuilder();

            for(int i = 0; i < m_DividStringList.Count; i++ )
            {
                if (i != 0)
                {
                    sbString.Append('\t');
                }

                sbString.Append(m_DividStringList[i]);
            }

            cXmlWriter.WriteAttributeString(XML_ATTR_DIVID_STRING_LIST, string.Empty, sbString.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_PART_CHAR_TYPE, string.Empty, m_ePartCharType.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_DIVID_COUNT, string.Empty, m_nDividCount.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_USE_INDEX, string.Empty, m_nUseIndex.ToString());
        }

        /// <summary>
        /// デバッグ用メソッド
        /// </summary>
        /// <param name="debugString">デバッグWindowへの出力用文字列</param>
        public void Debug_TestMethod(StringBuilder debugString)
        {
            // Overwrites the configured list and settings. Afterwards the object keeps the last
            // test's values: the "-" list with NONE and UseIndex 3.
            m_DividStringList.Clear();
            m_DividStringList.Add("/");
            m_nDividCount = 3;
            m_ePartCharType = SCDefine.EPartCharType.NONE;
            m_nUseIndex = 1;
            this.Debug_TestMethod("2012/07/19", "2012", SCProcessing.ERetValue.SUCCESS, debugString);


            m_nUseIndex = 2;
            this.Debug_TestMethod("2012/07/19", "07", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 3;
            this.Debug_TestMethod("2012/07/19", "19", SCProcessing.ERetValue.SUCCESS, debugString);

            m_ePartCharType = SCDefine.EPartCharType.FRONT;
            m_nUseIndex = 1;
            this.Debug_TestMethod("2012/07/19", "2012/", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 2;
            this.Debug_TestMethod("2012/07/19", "07/", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 3;
            this.Debug_TestMethod("2012/07/19", "19", SCProcessing.ERetValue.SUCCESS, debugString);

            m_ePartCharType = SCDefine.EPartCharType.BACK;
            m_nUseIndex = 1;
            this.Debug_TestMethod("2012/07/19", "2012", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 2;
            this.Debug_TestMethod("2012/07/19", "/07", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 3;
            this.Debug_TestMethod("2012/07/19", "/19", SCProcessing.ERetValue.SUCCESS, debugString);


            m_DividStringList.Clear();
            m_DividStringList.Add("/");
            m_DividStringList.Add("2/");
            m_ePartCharType = SCDefine.EPartCharType.NONE;
            m_nUseIndex = 1;
            this.Debug_TestMethod("2012/07/19", "201", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 2;
            this.Debug_TestMethod("2012/07/19", "07", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 3;
            this.Debug_TestMethod("2012/07/19", "19", SCProcessing.ERetValue.SUCCESS, debugString);

            m_ePartCharType = SCDefine.EPartCharType.FRONT;
            m_nUseIndex = 1;
            this.Debug_TestMethod("2012/07/19", "2012/", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 2;
            this.Debug_TestMethod("2012/07/19", "07/", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 3;
            this.Debug_TestMethod("2012/07/19", "19", SCProcessing.ERetValue.SUCCESS, debugString);

            m_ePartCharType = SCDefine.EPartCharType.BACK;
            m_nUseIndex = 1;
            this.Debug_TestMethod("2012/07/19", "201", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 2;
            // "2/" matches at index 3 and, with BACK, starts piece 2, which then runs to the next
            // "/". This gives "2/07".
            this.Debug_TestMethod("2012/07/19", "2/07", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 3;
            this.Debug_TestMethod("2012/07/19", "/19", SCProcessing.ERetValue.SUCCESS, debugString);



            m_DividStringList.Clear();
            m_DividStringList.Add("-");
            m_ePartCharType = SCDefine.EPartCharType.NONE;
            m_nUseIndex = 1;
            this.Debug_TestMethod("2012/07/19", "2012/07/19", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 2;
            this.Debug_TestMethod("2012/07/19", "", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nUseIndex = 3;
            this.Debug_TestMethod("2012/07/19", "", SCProcessing.ERetValue.SUCCESS, debugString);
        }
        /// <summary>
        /// デバッグ用メソッド
        /// </summary>
        /// <param name="Value">文字列</param>
        /// <param name="Answer">答え</param>
        /// <param name="AnswerRetValue">戻り値の答え</param>
        /// <param name="debugString">デバッグWindowへの出力用文字列</param>
        public void Debug_TestMethod(string Value, string Answer, SCProcessing.ERetValue AnswerRetValue, StringBuilder debugString)
        {
            // Reports like CDividDigit's helper, but logs the division count, use index and
            // part-char type.
            string answer = string.Empty;
            try
            {
                SCProcessing.ERetValue ret = this.Processing(Value, out answer);
                if (ret == AnswerRetValue && ret == SCProcessing.ERetValue.SUCCESS)
                {
                    if (Answer != answer)
                    {
                        debugString.Append(string.Format("【文字分割】加工文字列:{0} 引用結果:{1} 結果予想:{2} 分割列数:{3} 使用する位置:{4} 分割文字の対応:{5}",
                                                         Value,
                                                         answer,
                                                         Answer,
                                                         m_nDividCount,
                                                         m_nUseIndex,
                                                         m_ePartCharType));
                        debugString.AppendLine();
                    }
                }
                else if (ret != AnswerRetValue)
                {
                    debugString.Append(string.Format("【文字分割】加工文字列:{0} 引用結果:{1} 結果予想:{2} 分割列数:{3} 使用する位置:{4} 分割文字の対応:{5} 結果:{6}",
                                                     Value,
                                                     answer,
                                                     Answer,
                                                     m_nDividCount,
                                                     m_nUseIndex,
                                                     m_ePartCharType,
                                                     ret));
                    debugString.AppendLine();
                }
            }
            catch
            {
                debugString.Append(string.Format("【例外】【文字分割】加工文字列:{0} 引用結果:{1} 結果予想:{2} 分割列数:{3} 使用する位置:{4} 分割文字の対応:{5}",
                                                 Value,
                                                 answer,
                                                 Answer,
                                                 m_nDividCount,
                                                 m_nUseIndex,
                                                 m_ePartCharType));
                debugString.AppendLine();
            }
        }
    }
}
