/*
 * Cuts a piece out of a string by byte position in code page 932 (Shift-JIS), so a two-byte
 * character counts as two positions and a one-byte character as one. Processing encodes the input
 * and walks the bytes while tracking whether each byte starts a character. When the requested
 * start or end lands on the second byte of a two-byte character, the tear type decides which side
 * gets that character. Read and Write handle the three settings as attributes of an element that
 * the caller opens; CQuotation uses this class for digit-based quotation.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 桁数分割を扱うクラス
    /// </summary>
    public class CDividDigit
    {
        /// <summary>
        /// 
        /// </summary>
        private int m_nStartIndex = 0;

        /// <summary>
        /// 
        /// </summary>
        private int m_nLength = 0;

        /// <summary>
        /// 
        /// </summary>
        private SCDefine.EPartTearType m_ePartTearType = SCDefine.EPartTearType.FRONT;

        /// <summary>
        /// 
        /// </summary>
        private Encoding m_Encoding = Encoding.GetEncoding(932);

        /// <summary>
        /// XMLに関して
        /// </summary>
        private const string XML_ATTR_PART_TEAR_TYPE = "partTearType";
        /// <summary>
        /// These attribute names share one element with CDividString's names, so they must stay
        /// distinct for CQuotation.Read to route each attribute to its owner.
        /// </summary>
        private const string XML_ATTR_START_INDEX = "startIndex";
        private const string XML_ATTR_LENGTH = "length";

        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDividDigit()
        {
        }

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        /// <param name="cDividDigit"></param>
        public CDividDigit(CDividDigit cDividDigit)
        {
            // The encoding is not copied; the new object gets its own code page 932 encoding from
            // the field initialiser.
            m_nStartIndex = cDividDigit.m_nStartIndex;
            m_nLength = cDividDigit.m_nLength;
            m_ePartTearType = cDividDigit.m_ePartTearType;
        }

        /// <summary>
        /// 
        /// </summary>
        public int DividCount
        {
            get;
            set;
        }
        
        /// <summary>
        /// 
        /// </summary>
        public int StartIndex
        {
            get { return m_nStartIndex; }
            set { m_nStartIndex = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public int Length
        {
            get { return m_nLength; }
            set { m_nLength = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public SCDefine.EPartTearType PartTearType
        {
            get { return m_ePartTearType; }
            set { m_ePartTearType = value; }
        }
        
        /// <summary>
        /// 指定しているbyteが２バイト文字の「1byte目」であるか否か
        /// </summary>
        /// <param name="b">調査するbyte</param>
        /// <returns>指定しているbyteが２バイト文字の「1byte目」である場合、真</returns>
        private bool IsFirstPart(byte b)
        {
            // The lead-byte test is the Shift-JIS (code page 932) one, not m_Encoding's, so both
            // must agree on Shift-JIS for the boundaries to line up.
            return (_ismbblead(b) != 0) ? true : false;
        }
        /// <summary>
        /// msvcrt の _ismbblead（コードページ932）と同じ判定：Shift-JIS の1バイト目は 0x81～0x9F、0xE0～0xFC
        /// </summary>
        static int _ismbblead(uint given)
        {
            // Returns 1 for a lead byte and 0 otherwise. Second bytes can also fall in these
            // ranges, so the result means "lead byte" only when the byte is known to start a
            // character, which is why Processing tracks that state.
            return ((0x81 <= given && given <= 0x9F) || (0xE0 <= given && given <= 0xFC)) ? 1 : 0;
        }

        /// <summary>
        /// 処理を行います
        /// </summary>
        /// <param name="Value">処理を行う文字列</param>
        /// <param name="RetValue">返却値</param>
        /// <returns>正常終了（SUCCESS）／異常終了（FAILED）</returns>
        public SCProcessing.ERetValue Processing(string Value, out string RetValue)
        {
            // Set before the try so that a FAILED return also hands back an empty string.
            RetValue = string.Empty;

            try
            {
                // Characters that code page 932 cannot represent go through the encoder's
                // replacement fallback, so positions count encoded bytes, not the characters of
                // Value. A null Value throws here and ends in the catch below.
                byte[] bytes = m_Encoding.GetBytes(Value);

                // FAILED only when the start is at or past the last byte or the length is zero. A
                // length running past the end is allowed: for the ten-byte "2012/07/19", start 10
                // or 15 fails, but start 5 with length 10 gives "07/19".
                if (bytes.Length <= m_nStartIndex || m_nLength == 0)
                {
                    return SCProcessing.ERetValue.FAILED;
                }

                // nStartIndex stays -1 only for a negative start, which the loop never reaches.
                // nEndIndex defaults to the end of the data, for a cut that runs past the last
                // byte.
                int nStartIndex = -1;
                int nEndIndex = bytes.Length;
                // bFirstPart is true when bytes[i] begins a character and false when it is the
                // second byte of a two-byte character. It is updated at the bottom of each pass,
                // after the start and end checks have used it.
                bool bFirstPart = true;

                for (int i = 0; i < bytes.Length; i++)
                {
                    // マルチバイト文字を半分にしないように調整する
                    if (m_nStartIndex == i)
                    {
                        // 今回が開始1byte目？
                        if (bFirstPart)
                        {
                            nStartIndex = i;
                        }
                        else
                        {
                            // The start falls on a second byte. FRONT moves the start past the
                            // torn character and BACK moves it back to include the whole
                            // character; in both checks FRONT gives a torn character to the
                            // earlier side. For "青空白雲" (8 bytes) and start 3, FRONT starts at byte
                            // 4 and BACK at byte 2.
                            switch (m_ePartTearType)
                            {
                                case SCDefine.EPartTearType.FRONT:
                                    nStartIndex = i + 1;
                                    break;
                                case SCDefine.EPartTearType.BACK:
                                    nStartIndex = i - 1;
                                    break;
                            }
                        }
                    }
                    else if (m_nStartIndex + m_nLength == i)
                    {
                        // 今回が終了1byte目？
                        if (bFirstPart)
                        {
                            nEndIndex = i;
                        }
                        else
                        {
                            // The end falls on a second byte: FRONT extends the end to keep the
                            // torn character and BACK pulls it back to drop it. Start 3 with
                            // length 4 on "青空白雲" reaches i = 7, a second byte, so FRONT ends at 8,
                            // giving "白雲". BACK ends at 6, giving "空白" from start 2.
                            switch (m_ePartTearType)
                            {
                                case SCDefine.EPartTearType.FRONT:
                                    nEndIndex = i + 1;
                                    break;
                                case SCDefine.EPartTearType.BACK:
                                    nEndIndex = i - 1;
                                    break;
                            }
                        }

                        // The end has been found, so the scan stops. If the end lies beyond the
                        // data, this line is never reached and the cut runs to the last byte.
                        break;
                    }

                    // マルチバイト文字の1byte目か否かの判定
                    if ((bFirstPart == true) && (IsFirstPart(bytes[i]) == true))
                    {
                        // Only a byte that starts a character is tested as a lead byte. After a
                        // second byte the state returns to true, even when that byte's value lies
                        // in the lead ranges.
                        bFirstPart = false;
                    }
                    else
                    {
                        bFirstPart = true;
                    }
                }

                // Decodes from nStartIndex up to, but not including, nEndIndex. A start left at -1
                // makes this throw, and the catch turns that into an empty result.
                RetValue = m_Encoding.GetString(bytes, nStartIndex, nEndIndex - nStartIndex);

            }
            catch
            {
                // An exception still ends in the SUCCESS return below, with an empty string.
                RetValue = string.Empty;
            }

            return SCProcessing.ERetValue.SUCCESS;
        }
        

        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="cXmlReader">読込ライター</param>
        /// <returns></returns>
        public bool Read(XmlReader cXmlReader)
        {
            // Handles one attribute per call, driven by the caller's attribute loop. Returns false
            // for a name this class does not own, so the caller can offer it elsewhere.
            bool bRet = true;

            switch (cXmlReader.Name)
            {
                // Enum.Parse throws on a tear type name the enum does not define.
                case XML_ATTR_PART_TEAR_TYPE: m_ePartTearType = (SCDefine.EPartTearType)Enum.Parse(typeof(SCDefine.EPartTearType), cXmlReader.Value); break;
                case XML_ATTR_START_INDEX:
                    {
                        int value;
                        // Non-numeric text becomes 0 instead of failing. A length of 0 then makes
                        // Processing return FAILED.
                        if (!int.TryParse(cXmlReader.Value, out value))
                        {
                            value = 0;
                        }

                        m_nStartIndex = value;
                    }
                    break;
                case XML_ATTR_LENGTH: 
                    {
                        int value;
                        if (!int.TryParse(cXmlReader.Value, out value))
                        {
                            value = 0;
                        }

                        m_nLength = value;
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
            // Writes attributes only; the caller must already have opened the element, as
            // CQuotation.Write does.
            cXmlWriter.WriteAttributeString(XML_ATTR_PART_TEAR_TYPE, string.Empty, m_ePartTearType.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_START_INDEX, string.Empty, m_nStartIndex.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_LENGTH, string.Empty, m_nLength.ToString());        
        }

        /// <summary>
        /// デバッグ用メソッド
        /// </summary>
        /// <param name="debugString">デバッグWindowへの出力用文字列</param>
        public void Debug_TestMethod(StringBuilder debugString)
        {
            // These assignments replace the configured start, length and tear type. Afterwards the
            // object keeps the last test's values: start 15, length 0, FRONT.
            m_nStartIndex = 0;
            m_nLength = 4;
            m_ePartTearType = SCDefine.EPartTearType.FRONT;
            this.Debug_TestMethod("2012/07/19", "2012", SCProcessing.ERetValue.SUCCESS, debugString);
            this.Debug_TestMethod("青空白雲", "青空", SCProcessing.ERetValue.SUCCESS, debugString);
            this.Debug_TestMethod("abcdefghijk", "abcd", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nStartIndex = 5;
            m_nLength = 2;
            this.Debug_TestMethod("2012/07/19", "07", SCProcessing.ERetValue.SUCCESS, debugString);
            this.Debug_TestMethod("abcdefghijk", "fg", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nStartIndex = 5;
            m_nLength = 10;
            this.Debug_TestMethod("2012/07/19", "07/19", SCProcessing.ERetValue.SUCCESS, debugString);
            this.Debug_TestMethod("abcdefghijk", "fghijk", SCProcessing.ERetValue.SUCCESS, debugString);

            m_nStartIndex = 3;
            m_nLength = 4;
            m_ePartTearType = SCDefine.EPartTearType.FRONT;
            this.Debug_TestMethod("青空白雲", "白雲", SCProcessing.ERetValue.SUCCESS, debugString); // ３～６
            this.Debug_TestMethod("青空〓白雲", "〓白", SCProcessing.ERetValue.SUCCESS, debugString);
            m_ePartTearType = SCDefine.EPartTearType.BACK;
            this.Debug_TestMethod("青空白雲", "空白", SCProcessing.ERetValue.SUCCESS, debugString); // ２～６
            this.Debug_TestMethod("青空〓白雲", "空〓", SCProcessing.ERetValue.SUCCESS, debugString);


            //Length range
            m_nStartIndex = 10;         
            m_nLength = 4;
            m_ePartTearType = SCDefine.EPartTearType.FRONT;
            // Start 10 equals the ten-byte length of "2012/07/19", which triggers the FAILED
            // check.
            this.Debug_TestMethod("2012/07/19", "", SCProcessing.ERetValue.FAILED, debugString);

            //StartIndex range
            m_nStartIndex = 15;
            m_nLength = 4;
            m_ePartTearType = SCDefine.EPartTearType.FRONT;
            this.Debug_TestMethod("2012/07/19", "", SCProcessing.ERetValue.FAILED, debugString);

            //Length 0
            m_nLength = 0;
            m_ePartTearType = SCDefine.EPartTearType.FRONT;
            this.Debug_TestMethod("2012/07/19", "", SCProcessing.ERetValue.FAILED, debugString);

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
            // Logs only mismatches: a wrong string when both codes are SUCCESS, or a wrong result
            // code. An expected FAILED that arrives logs nothing, whatever the string. An
            // exception is logged with the 【例外】 prefix.
            string answer = string.Empty;
            try
            {
                SCProcessing.ERetValue ret = this.Processing(Value, out answer);
                if (ret == AnswerRetValue && ret == SCProcessing.ERetValue.SUCCESS)
                {
                    if (Answer != answer)
                    {
                        debugString.Append(string.Format("【桁数分割】加工文字列:{0} 引用結果:{1} 結果予想:{2} 引用開始位置:{3} 長さ:{4} 泣き別れ:{5}",
                                                         Value,
                                                         answer,
                                                         Answer,
                                                         m_nStartIndex,
                                                         m_nLength,
                                                         m_ePartTearType));
                        debugString.AppendLine();
                    }
                }
                else if (ret != AnswerRetValue)
                {
                    debugString.Append(string.Format("【桁数分割】加工文字列:{0} 引用結果:{1} 結果予想:{2} 引用開始位置:{3} 長さ:{4} 泣き別れ:{5} 結果:{6}",
                                                     Value,
                                                     answer,
                                                     Answer,
                                                     m_nStartIndex,
                                                     m_nLength,
                                                     m_ePartTearType,
                                                     ret));
                    debugString.AppendLine();
                }
            }
            catch
            {
                debugString.Append(string.Format("【例外】【桁数分割】加工文字列:{0} 引用結果:{1} 結果予想:{2} 引用開始位置:{3} 長さ:{4} 泣き別れ:{5}",
                                                 Value,
                                                 answer,
                                                 Answer,
                                                 m_nStartIndex,
                                                 m_nLength,
                                                 m_ePartTearType));
                debugString.AppendLine();
            }
        }
    }
}
