/*
 * Cleans one text value at a time as a processing step. CCleansing holds four setting objects and,
 * for each value, runs the CAdjustExpress text rules (trimming, full/half width,
 * hiragana/katakana, letter case), then padding to a Shift_JIS byte width, then the CConvertDate
 * step, and finally the invalid-data check, which sets the return code. The same four objects read
 * their settings from the attributes of one XML element and write them back as attributes of it.
 * Each object handles only the attribute names it knows. Prepare must run before a batch of
 * Processing calls, because the padding character is worked out there and not in Processing. Each
 * class also has a self-test that overwrites its own settings and appends only failing results to
 * a text buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// One cleansing step. It chains its four setting objects over each value and reports through
    /// its return code whether the final value counts as invalid.
    /// </summary>
    public class CCleansing : VCProcessing
    {
        // 情報タグ
        private const string XML_ELEMENT = "Cleasing";

        // 属性
        private const string XML_ATTR_TRIM = "trim";
        private const string XML_ATTR_CHAR_CONVERT = "charConvert";
        private const string XML_ATTR_ANGULAR_JAPANESE_CONVERT = "angularJapaneseConvert";
        private const string XML_ATTR_LETTER_CONVERT = "letterConvert";

        #region データ
        /// <summary>
        /// Text normalisation settings. They run first in Processing, so every later step sees the
        /// trimmed and converted text.
        /// </summary>
        private CAdjustExpress m_cAdjustExpress = new CAdjustExpress();
        /// <summary>
        /// The setter replaces the whole settings object. A later Read or Processing call works on
        /// the new instance.
        /// </summary>
        public CAdjustExpress AdjustExpress
        {
            get
            {
                return m_cAdjustExpress;
            }
            set
            {
                m_cAdjustExpress = value;
            }
        }

        /// <summary>
        /// Invalid-data rule. It is applied last, to the value after all conversions, and only
        /// affects the return code, never the text.
        /// </summary>
        private CInvalidData m_cInvalidData = new CInvalidData();
        public CInvalidData InvalidData
        {
            get
            {
                return m_cInvalidData;
            }
            set
            {
                m_cInvalidData = value;
            }
        }

        /// <summary>
        /// Padding settings. They rely on Prepare having set the fill character before Processing
        /// runs.
        /// </summary>
        private CAdjustDigit m_cAdjustDigit = new CAdjustDigit();
        public CAdjustDigit AdjustDigit
        {
            get
            {
                return m_cAdjustDigit;
            }
            set
            {
                m_cAdjustDigit = value;
            }
        }

        /// <summary>
        /// Date conversion settings. They run after padding, so they see the value already padded
        /// to width.
        /// </summary>
        private CConvertDate m_cConvertDate = new CConvertDate();
        public CConvertDate ConvertDate
        {
            get
            {
                return m_cConvertDate;
            }
            set
            {
                m_cConvertDate = value;
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Fixed type tag for this step. Code elsewhere can tell a cleansing step apart from other
        /// VCProcessing steps by this value.
        /// </summary>
        public override SCDefine.EProcessType ProcessType
        {
            get
            {
                return SCDefine.EProcessType.CLEANSING;
            }
        }

        /// <summary>
        /// Builds a short label from the settings that are switched on, in a fixed order:
        /// expression, invalid, date, digit. For example, with the expression rules and padding on,
        /// the result is "(表記・桁)". When nothing is switched on, the result is "(一括設定)" with no
        /// other text.
        /// </summary>
        public string GetProcessingName
        {
            get
            {
                StringBuilder sbString = new StringBuilder();

                if(IsExistAdjustExpress())
                {
                    AddProcessingName(sbString, "表記");
                }
                if((int)SCDefine.EInvalidData.NONE != (int)InvalidData.InvalidData)
                {
                    AddProcessingName(sbString, "無効");
                }
                if(ConvertDate.IsConvertDate)
                {
                    AddProcessingName(sbString, "日付");
                }
                if(AdjustDigit.AdjustDigit)
                {
                    AddProcessingName(sbString, "桁");
                }
                // An empty builder means no setting added a name, so the label falls back to the
                // fixed text. In that case the opening bracket was never written, so no closing
                // bracket is added either.
                if(0 == sbString.Length)
                {
                    sbString.Append("(一括設定)");
                }
                else
                {
                    // AddProcessingName opened the bracket on the first name, so the closing
                    // bracket is needed only when at least one name was added.
                    sbString.Append(")");
                }

                return sbString.ToString();
            }
        }
        #endregion

        #region ローカルメソッド
        /// <summary>
        /// Writes "(" before the first name and "・" before every later one. The caller must
        /// therefore add names to an empty builder and close it with ")".
        /// </summary>
        private void AddProcessingName(StringBuilder sbString, string ProcessingName)
        {
            if(0 == sbString.Length)
            {
                sbString.Append("(");
            }
            else
            {
                sbString.Append("・");
            }
            sbString.Append(ProcessingName);
        }

        /// <summary>
        /// True when at least one of the four expression settings is not NONE. It is false only
        /// when all four are NONE, which matches the case where CAdjustExpress.Processing leaves
        /// the text unchanged.
        /// </summary>
        private bool IsExistAdjustExpress()
        {
            bool fExist = true;
            if(((int)SCDefine.EAngularJapaneseConvert.NONE == (int)AdjustExpress.AngularJapaneseConvert)
                && ((int)SCDefine.ECharConvert.NONE == (int)AdjustExpress.CharConvert)
                && ((int)SCDefine.ELetterConvert.NONE == (int)AdjustExpress.LetterConvert)
                && ((int)SCDefine.ETrim.NONE == (int)AdjustExpress.Trim))
            {
                fExist = false;
            }

            return fExist;
        }
        #endregion

        /// <summary>
        /// Per-run dictionary from string to result code. Prepare clears it, and the copy
        /// constructor does not carry it over, so each instance starts with its own empty one.
        /// </summary>
        private Dictionary< string, SCProcessing.ERetValue > m_ResultCash = new Dictionary<string, SCProcessing.ERetValue>();


        /// <summary>
        /// Default settings: every sub-setting starts at its own defaults, so a new step leaves
        /// values unchanged and reports SUCCESS.
        /// </summary>
        public CCleansing()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="cCleansing"></param>
        public CCleansing(CCleansing cCleansing)
        {
            // The settings are copied into new objects, so the copy and the source do not see
            // each other's setting changes.
            m_cAdjustExpress = new CAdjustExpress(cCleansing.m_cAdjustExpress);
            // Each sub-setting class has its own copy constructor that copies its fields one by
            // one. The result cache is not copied.
            m_cInvalidData = new CInvalidData(cCleansing.m_cInvalidData);
            m_cAdjustDigit = new CAdjustDigit(cCleansing.m_cAdjustDigit);
            m_cConvertDate = new CConvertDate(cCleansing.m_cConvertDate);
        }

        /// <summary>
        /// Must run before a batch of Processing calls. Padding reads the fill character chosen
        /// here, and the cache is reset so results from a previous run do not remain.
        /// </summary>
        public override void Prepare(CExecuteInfo cExecuteInfo)
        {
            // Calls the parameterless Prepare inherited from the base class before preparing the
            // sub-settings.
            Prepare();
            m_cAdjustDigit.Prepare();
            m_cConvertDate.Prepare();

            // Cleared last, after the sub-settings are ready, so the new run starts with an empty
            // cache.
            m_ResultCash.Clear();
        }

        /// <summary>
        /// RetValue always gets the converted text, even when the code is INVALID. The caller
        /// decides what to do with an invalid value using the return code.
        /// </summary>
        public override SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, string Value, out string RetValue)
        {
            SCProcessing.ERetValue RetCode = SCProcessing.ERetValue.SUCCESS;
            // Seeds the out value with the input so that each stage below can read the previous
            // stage's result from the same variable.
            RetValue = Value;

            // Order matters: trimming and width or kana conversion change the Shift_JIS byte
            // count, so they must come before padding measures the value. For example, " 1" with
            // trim ALL and width 3 becomes "1", then "001" with zero fill in front.
            RetValue = m_cAdjustExpress.Processing(RetValue);
            RetValue = m_cAdjustDigit.Processing(RetValue);
            RetValue = m_cConvertDate.Processing(RetValue);

            // The check sees the fully processed text. For example, a value of only spaces with
            // trim ALL becomes "", and the NULL rule then marks it INVALID.
            if(m_cInvalidData.Processing(RetValue))
            {
                RetCode = SCProcessing.ERetValue.INVALID;
            }

            return RetCode;
        }

        /// <summary>
        /// Only acts when the reader is on an element named XML_ELEMENT. On any other node, the
        /// settings stay as they were.
        /// </summary>
        public override void Read(XmlReader cXmlReader)
        {
            if((cXmlReader.NodeType == XmlNodeType.Element)
                && (cXmlReader.Name == XML_ELEMENT))
            {
                if(cXmlReader.HasAttributes)
                {
                    // Each attribute is read in turn. Attributes missing from the element leave
                    // the current values unchanged, so defaults or earlier values survive.
                    for(int i = 0; i < cXmlReader.AttributeCount; ++i)
                    {
                        // Positions the reader on the attribute, so each sub-setting's Read can
                        // check cXmlReader.Name and cXmlReader.Value.
                        cXmlReader.MoveToAttribute(i);

                        // Short-circuit chain: the first sub-setting that knows the attribute name
                        // takes it, and later ones are not asked. Unknown names are ignored. A bad
                        // enum or bool value throws from that sub-setting's parse, and the
                        // exception is not caught here.
                        if(m_cAdjustExpress.Read(cXmlReader)
                            || m_cInvalidData.Read(cXmlReader)
                            || m_cAdjustDigit.Read(cXmlReader)
                            || m_cConvertDate.Read(cXmlReader))
                        {
                        }
                    }
                    // Moves the reader back from the last attribute to the element, so the caller
                    // continues reading from the element node.
                    cXmlReader.MoveToElement();
                }
            }
        }

        /// <summary>
        /// Writes one XML_ELEMENT element whose attributes come from all four sub-settings. Read
        /// accepts the same names, so written settings can be loaded back.
        /// </summary>
        public override void Write(XmlWriter cXmlWriter)
        {
            cXmlWriter.WriteStartElement(XML_ELEMENT);

            // Attributes must be written before WriteEndElement closes the element. Each
            // sub-setting only adds attributes to the element opened above.
            m_cAdjustExpress.Write(cXmlWriter);
            m_cInvalidData.Write(cXmlWriter);
            m_cAdjustDigit.Write(cXmlWriter);
            m_cConvertDate.Write(cXmlWriter);

            cXmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Runs each sub-setting's self-test on this step's own setting objects. Their settings are
        /// left at whatever each test set last, so run it only on an instance that is not in use.
        /// </summary>
        public override void Debug_TestMethod(StringBuilder debugString)
        {
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            m_cAdjustExpress.Debug_TestMethod(debugString);
            m_cInvalidData.Debug_TestMethod(debugString);
            m_cAdjustDigit.Debug_TestMethod(debugString);
            m_cConvertDate.Debug_TestMethod(debugString);
        }
    }

    #region CAdjustExpress
    /// <summary>
    /// 表記統一設定
    /// </summary>
    public class CAdjustExpress
    {
        // 属性
        private const string XML_ATTR_TRIM = "trim";
        /// <summary>
        /// Attribute name for the width setting. Read matches it exactly against the reader's
        /// attribute name, and Write uses the same string.
        /// </summary>
        private const string XML_ATTR_CHAR_CONVERT = "charConvert";
        private const string XML_ATTR_ANGULAR_JAPANESE_CONVERT = "angularJapaneseConvert";
        private const string XML_ATTR_LETTER_CONVERT = "letterConvert";

        #region データ
        /// <summary>
        /// 空白削除設定
        /// </summary>
        private SCDefine.ETrim m_eTrim = SCDefine.ETrim.NONE;
        /// <summary>
        /// 全半角設定
        /// </summary>
        private SCDefine.ECharConvert m_eCharConvert = SCDefine.ECharConvert.NONE;
        /// <summary>
        /// 平仮名片仮名設定
        /// </summary>
        private SCDefine.EAngularJapaneseConvert m_eAjConvert = SCDefine.EAngularJapaneseConvert.NONE;
        /// <summary>
        /// 大文字小文字設定
        /// </summary>
        private SCDefine.ELetterConvert m_eLetterConvert = SCDefine.ELetterConvert.NONE;

        /// <summary>
        /// One scratch buffer reused by every TrimProcess call. It is cleared before each use, so
        /// calls on the same instance must not overlap.
        /// </summary>
        private StringBuilder m_sbString = new StringBuilder();
        #endregion

        /// <summary>
        /// All four settings start at NONE, so Processing returns the input unchanged.
        /// </summary>
        public CAdjustExpress()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="cAdjustExpress"></param>
        public CAdjustExpress(CAdjustExpress cAdjustExpress)
        {
            // Copies the four settings only. The scratch buffer is not shared; the new instance
            // gets its own from the field initializer.
            m_eTrim = cAdjustExpress.m_eTrim;
            m_eCharConvert = cAdjustExpress.m_eCharConvert;
            m_eAjConvert = cAdjustExpress.m_eAjConvert;
            m_eLetterConvert = cAdjustExpress.m_eLetterConvert;
        }

        /// <summary>
        /// 空白削除設定
        /// </summary>
        public SCDefine.ETrim Trim
        {
            get
            {
                return m_eTrim;
            }
            set
            {
                m_eTrim = value;
            }
        }

        /// <summary>
        /// 全半角設定
        /// </summary>
        public SCDefine.ECharConvert CharConvert
        {
            get
            {
                return m_eCharConvert;
            }
            set
            {
                m_eCharConvert = value;
            }
        }

        /// <summary>
        /// 平仮名片仮名設定
        /// </summary>
        public SCDefine.EAngularJapaneseConvert AngularJapaneseConvert
        {
            get
            {
                return m_eAjConvert;
            }
            set
            {
                m_eAjConvert = value;
            }
        }

        /// <summary>
        /// 大文字小文字設定
        /// </summary>
        public SCDefine.ELetterConvert LetterConvert
        {
            get
            {
                return m_eLetterConvert;
            }
            set
            {
                m_eLetterConvert = value;
            }
        }

        /// <summary>
        /// 加工処理
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public string Processing(string Value)
        {
            // 空白削除
            if((int)SCDefine.ETrim.NONE != (int)m_eTrim)
            {
                // The rules apply in a fixed order: trim, width, kana, case. Each step gets the
                // previous step's output. A setting of NONE skips its step entirely.
                Value = TrimProcess(Value);
            }
            // 全半角
            if((int)SCDefine.ECharConvert.NONE != (int)m_eCharConvert)
            {
                // Width runs after trimming. TrimProcess removes only ASCII spaces and U+3000 in
                // ALL mode, so trimming before conversion means both kinds of space are removed
                // before they can be changed into each other.
                Value = CharConvertProcess(Value);
            }
            // 平仮名片仮名
            if((int)SCDefine.EAngularJapaneseConvert.NONE != (int)m_eAjConvert)
            {
                // Kana conversion runs after width conversion, so half-width katakana has already
                // become full-width when FULL is set. For example, "ｱ" becomes "ア", which KATAKANA
                // then leaves as it is.
                Value = AngularJapaneseConvertProcess( Value );
            }
            // 大文字小文字
            if((int)SCDefine.ELetterConvert.NONE != (int)m_eLetterConvert)
            {
                // Case conversion is last, so it also applies to letters produced by the width
                // step.
                Value = LetterConvertProcess(Value);
            }

            // With every setting at NONE, the same string instance comes back.
            return Value;
        }

        #region 空白削除
        /// <summary>
        /// 空白削除
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private string TrimProcess(string Value)
        {
            string RetValue;

            try
            {
                // Picks one trimming mode. Any value not listed falls to default and returns the
                // input as it is.
                switch(m_eTrim)
                {
                case SCDefine.ETrim.ALL:
                    // Resets the shared buffer, because it still holds the previous call's result.
                    m_sbString.Length = 0;

                    // 全空白と半角空白
                    for(int i = 0; i < Value.Length; ++i)
                    {
                        if((' ' != Value[i]) && (0x3000 != Value[i]))
                        {
                            m_sbString.Append(Value[i]);
                        }
                    }

                    RetValue = m_sbString.ToString();
                    break;

                case SCDefine.ETrim.FRONT_BACK:
                    // Uses String.Trim, which removes leading and trailing whitespace as defined
                    // by Char.IsWhiteSpace and keeps inner spaces. For example, " 1 2 " becomes "1
                    // 2".
                    RetValue = Value.Trim();
                    break;

                case SCDefine.ETrim.FRONT:
                    // Removes leading whitespace only. For example, " 12 " becomes "12 ".
                    RetValue = Value.TrimStart();
                    break;

                case SCDefine.ETrim.BACK:
                    RetValue = Value.TrimEnd();
                    break;

                // Any other mode leaves the text unchanged.
                default:
                    RetValue = Value;
                    break;
                }
            }
            catch
            {
                // Any exception, such as a null Value, gives back the input unchanged instead of
                // stopping the whole step.
                RetValue = Value;
            }
            return RetValue;
        }
        #endregion

        #region 全半角
        /// <summary>
        /// 全半角変換処理
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private string CharConvertProcess(string Value)
        {
            string RetValue;

            try
            {
                // FULL and HALF call Visual Basic StrConv with locale id 0. Other values return
                // the input unchanged.
                switch(m_eCharConvert)
                {
                case SCDefine.ECharConvert.FULL:    // 全角化する。
                    // Wide turns half-width letters, digits, symbols and katakana into full-width
                    // forms. In the self-test, "ｶﾞ" becomes the single character "ガ", and kanji
                    // pass through unchanged.
                    RetValue = Microsoft.VisualBasic.Strings.StrConv(Value, Microsoft.VisualBasic.VbStrConv.Wide, 0);
                    break;

                case SCDefine.ECharConvert.HALF:    // 半角化する。
                    // Narrow does the reverse. In the self-test, a full-width voiced kana such as
                    // "ガ" becomes the two characters "ｶﾞ", so the output can be longer than the
                    // input.
                    RetValue = Microsoft.VisualBasic.Strings.StrConv(Value, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                    break;

                default:
                    RetValue = Value;
                    break;
                }
            }
            catch
            {
                // If StrConv throws, the text is returned unchanged and the other steps still run.
                RetValue = Value;
            }
            return RetValue;
        }
        #endregion

        #region 平仮名片仮名
        /// <summary>
        /// 平仮名片仮名変換処理
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private string AngularJapaneseConvertProcess(string Value)
        {
            string RetValue;

            try
            {
                // HIRAGANA and KATAKANA map to the matching StrConv modes. Other values return the
                // input unchanged.
                switch(m_eAjConvert)
                {
                case SCDefine.EAngularJapaneseConvert.HIRAGANA:     // 平仮名に変換する。
                    // Katakana becomes hiragana, and kanji and other characters are kept. In the
                    // self-test, "アイウ" becomes "あいう".
                    RetValue = Microsoft.VisualBasic.Strings.StrConv(Value, Microsoft.VisualBasic.VbStrConv.Hiragana, 0);
                    break;

                case SCDefine.EAngularJapaneseConvert.KATAKANA:     // 片仮名に変換する。
                    RetValue = Microsoft.VisualBasic.Strings.StrConv(Value, Microsoft.VisualBasic.VbStrConv.Katakana, 0);
                    break;

                default:
                    RetValue = Value;
                    break;
                }
            }
            catch
            {
                // A failed conversion returns the input unchanged, like the other rule methods.
                RetValue = Value;
            }
            return RetValue;
        }
        #endregion

        #region 大文字小文字
        /// <summary>
        /// 大文字小文字変換処理
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private string LetterConvertProcess(string Value)
        {
            string RetValue;

            try
            {
                // UPPER and LOWER use String.ToUpper and ToLower, which follow the current
                // culture. Kana and kanji have no case and pass through unchanged.
                switch(m_eLetterConvert)
                {
                case SCDefine.ELetterConvert.UPPER:     // 大文字に変換する。
                    // For example, "aBcあい" becomes "ABCあい".
                    RetValue = Value.ToUpper();
                    break;

                case SCDefine.ELetterConvert.LOWER:     // 小文字に変換する。
                    RetValue = Value.ToLower();
                    break;

                default:
                    RetValue = Value;
                    break;
                }
            }
            catch
            {
                // Any exception here, such as a null Value, returns the input unchanged.
                RetValue = Value;
            }
            return RetValue;
        }
        #endregion

        /// <summary>
        /// Returns true when the current attribute name is one of the four this class owns, which
        /// stops CCleansing.Read's chain. Enum.Parse is case-sensitive here, and an unknown name
        /// throws instead of returning false.
        /// </summary>
        public bool Read(XmlReader cXmlReader)
        {
            bool fRet = true;

            // Matches the attribute name exactly against the constants above. Any other name goes
            // to default.
            switch(cXmlReader.Name)
            {
            case XML_ATTR_TRIM:
                // Accepts the text that Write produces from ETrim.ToString(), so a saved setting
                // reads back as the same value.
                Trim = (SCDefine.ETrim)Enum.Parse(typeof(SCDefine.ETrim), cXmlReader.Value);
                break;

            case XML_ATTR_CHAR_CONVERT:
                CharConvert = (SCDefine.ECharConvert)Enum.Parse(typeof(SCDefine.ECharConvert), cXmlReader.Value);
                break;

            case XML_ATTR_ANGULAR_JAPANESE_CONVERT:
                AngularJapaneseConvert = (SCDefine.EAngularJapaneseConvert)Enum.Parse(typeof(SCDefine.EAngularJapaneseConvert), cXmlReader.Value);
                break;

            case XML_ATTR_LETTER_CONVERT:
                LetterConvert = (SCDefine.ELetterConvert)Enum.Parse(typeof(SCDefine.ELetterConvert), cXmlReader.Value);
                break;

            // Unknown attribute: nothing is changed, and false lets the next sub-setting try it.
            default:
                fRet = false;
                break;
            }

            return fRet;
        }

        /// <summary>
        /// Always writes all four attributes, including NONE values, so a reload sets every field
        /// explicitly.
        /// </summary>
        public void Write(XmlWriter cXmlWriter)
        {
            // The empty namespace argument writes the attribute without a namespace, matching the
            // plain names that Read compares against.
            cXmlWriter.WriteAttributeString(XML_ATTR_TRIM, string.Empty, Trim.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_CHAR_CONVERT, string.Empty, CharConvert.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_ANGULAR_JAPANESE_CONVERT, string.Empty, AngularJapaneseConvert.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_LETTER_CONVERT, string.Empty, LetterConvert.ToString());
        }

        #region テストメソッド
        /// <summary>
        /// Self-test that sets the private fields directly and calls Processing. Only failing
        /// results are appended, as "actual!=expected". The instance keeps the last tested settings
        /// afterwards.
        /// </summary>
        public void Debug_TestMethod(StringBuilder debugString)
        {
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            // 空白削除だけ
            m_eCharConvert = SCDefine.ECharConvert.NONE;
            m_eAjConvert = SCDefine.EAngularJapaneseConvert.NONE;
            m_eLetterConvert = SCDefine.ELetterConvert.NONE;
            // Contains ASCII spaces and U+3000 spaces at the start, in the middle and at the end,
            // so each trim mode gives a different result.
            string strTest = " 12  2　12 34　5678 ";
            string Ret;

            // Only the trim mode changes between the five cases below. The other three rules were
            // set to NONE above, so only trimming affects the result.
            m_eTrim = SCDefine.ETrim.NONE;
            Ret = Processing(strTest);
            if(Ret != strTest)
            {
                debugString.Append(Ret + "!=" + strTest);
                debugString.AppendLine();
            }

            m_eTrim = SCDefine.ETrim.FRONT;
            Ret = Processing(strTest);
            if(Ret != "12  2　12 34　5678 ")
            {
                debugString.Append(Ret + "!=12  2　12 34　5678 ");
                debugString.AppendLine();
            }

            m_eTrim = SCDefine.ETrim.BACK;
            Ret = Processing(strTest);
            if(Ret != " 12  2　12 34　5678")
            {
                debugString.Append(Ret + "!= 12  2　12 34　5678");
                debugString.AppendLine();
            }

            m_eTrim = SCDefine.ETrim.FRONT_BACK;
            Ret = Processing(strTest);
            if(Ret != "12  2　12 34　5678")
            {
                debugString.Append(Ret + "!=12  2　12 34　5678");
                debugString.AppendLine();
            }

            // ALL also removes inner spaces, so the expected value is just the digits.
            m_eTrim = SCDefine.ETrim.ALL;
            Ret = Processing(strTest);
            if(Ret != "12212345678")
            {
                debugString.Append(Ret + "!=12212345678");
                debugString.AppendLine();
            }

            // 大文字小文字
            m_eTrim = SCDefine.ETrim.NONE;
            m_eCharConvert = SCDefine.ECharConvert.NONE;
            m_eAjConvert = SCDefine.EAngularJapaneseConvert.NONE;
            // Mixes ASCII letters with hiragana, so the expected results show that case conversion
            // leaves kana alone.
            strTest = "aBcDefghあいうえおstuvWS";

            m_eLetterConvert = SCDefine.ELetterConvert.UPPER;
            Ret = Processing(strTest);
            if(Ret != "ABCDEFGHあいうえおSTUVWS")
            {
                debugString.Append(Ret + "!=ABCDEFGHあいうえおSTUVWS");
                debugString.AppendLine();
            }

            m_eLetterConvert = SCDefine.ELetterConvert.LOWER;
            Ret = Processing(strTest);
            if(Ret != "abcdefghあいうえおstuvws")
            {
                debugString.Append(Ret + "!=abcdefghあいうえおstuvws");
                debugString.AppendLine();
            }

            // 全半角
            m_eTrim = SCDefine.ETrim.NONE;
            m_eAjConvert = SCDefine.EAngularJapaneseConvert.NONE;
            m_eLetterConvert = SCDefine.ELetterConvert.NONE;

            // Checks that digits, letters, symbols and half-width katakana with voicing marks
            // become full-width, and that kanji are kept.
            m_eCharConvert = SCDefine.ECharConvert.FULL;
            strTest = "ABC123ｱｲｳｶﾞｷﾞｸﾞﾊﾟﾋﾟﾌﾟ!#漢字";
            Ret = Processing(strTest);
            if(Ret != "ＡＢＣ１２３アイウガギグパピプ！＃漢字")
            {
                debugString.Append(Ret + "!=ＡＢＣ１２３アイウガギグパピプ！＃漢字");
                debugString.AppendLine();
            }

            m_eCharConvert = SCDefine.ECharConvert.HALF;
            strTest = "ＡＢＣ１２３アイウガギグパピプ！＃漢字";
            Ret = Processing(strTest);
            if(Ret != "ABC123ｱｲｳｶﾞｷﾞｸﾞﾊﾟﾋﾟﾌﾟ!#漢字")
            {
                debugString.Append(Ret + "!=ABC123ｱｲｳｶﾞｷﾞｸﾞﾊﾟﾋﾟﾌﾟ!#漢字");
                debugString.AppendLine();
            }

            // 平仮名片仮名

            m_eTrim = SCDefine.ETrim.NONE;
            m_eLetterConvert = SCDefine.ELetterConvert.NONE;
            m_eCharConvert = SCDefine.ECharConvert.NONE;

            // Contains hiragana, kanji and katakana, so each direction must convert one kana
            // script and keep the other characters.
            strTest = "あいうがぎぐぱぴぷ漢字アイウガギグパピプ";
            m_eAjConvert = SCDefine.EAngularJapaneseConvert.KATAKANA;
            Ret = Processing(strTest);
            if(Ret != "アイウガギグパピプ漢字アイウガギグパピプ")
            {
                debugString.Append(Ret + "!=アイウガギグパピプ漢字アイウガギグパピプ");
                debugString.AppendLine();
            }

            m_eAjConvert = SCDefine.EAngularJapaneseConvert.HIRAGANA;
            Ret = Processing(strTest);
            if(Ret != "あいうがぎぐぱぴぷ漢字あいうがぎぐぱぴぷ")
            {
                debugString.Append(Ret + "!=あいうがぎぐぱぴぷ漢字あいうがぎぐぱぴぷ");
                debugString.AppendLine();
            }
        }
        #endregion
    }
    #endregion

    #region CInvalidData
    /// <summary>
    /// 無効データ設定（文字）
    /// </summary>
    public class CInvalidData
    {
        // 属性
        private const string XML_ATTR_INVALID_DATA = "invalidData";
        /// <summary>
        /// Attribute name for the text that SPECIFY compares against. Read stores it without
        /// parsing.
        /// </summary>
        private const string XML_ATTR_INVALID_STRING = "invalidString";

        #region データ
        /// <summary>
        /// 無効データ
        /// ・なし
        /// ・NULL/空文字の場合
        /// ・無効文字を指定する場合
        /// </summary>
        private SCDefine.EInvalidData m_eInvalidData = SCDefine.EInvalidData.NONE;

        /// <summary>
        /// 無効文字
        /// </summary>
        private string m_InvalidString = string.Empty;
        #endregion

        /// <summary>
        /// Starts at NONE, so Processing reports every value as valid.
        /// </summary>
        public CInvalidData()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="cInvalidData"></param>
        public CInvalidData(CInvalidData cInvalidData)
        {
            // Copies the mode and the comparison text. Strings are immutable, so sharing the
            // reference has no side effects.
            m_eInvalidData = cInvalidData.m_eInvalidData;
            m_InvalidString = cInvalidData.m_InvalidString;
        }

        /// <summary>
        /// 無効データ
        /// </summary>
        public SCDefine.EInvalidData InvalidData
        {
            get
            {
                return m_eInvalidData;
            }
            set
            {
                m_eInvalidData = value;
            }
        }

        /// <summary>
        /// 無効文字
        /// </summary>
        public string InvalidString
        {
            get
            {
                return m_InvalidString;
            }
            set
            {
                m_InvalidString = value;
            }
        }

        /// <summary>
        /// 加工処理
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public bool Processing(string Value)
        {
            // False means valid. Only a matching rule below changes it to true.
            bool fRet = false;    // 有効データ

            // Mode values not listed here fall through and keep the value valid.
            switch(m_eInvalidData)
            {
            case SCDefine.EInvalidData.NONE:    // 無効データ指定無し
                break;

            case SCDefine.EInvalidData.NULL:    // NULLを無効データとする
                // Treats null and "" alike. A string of only spaces is not empty, so it is still
                // valid unless trimming removed the spaces earlier.
                if(string.IsNullOrEmpty(Value))
                {
                    fRet = true;    // 無効データ
                }
                break;

            case SCDefine.EInvalidData.SPECIFY: // 指定文字を無効データとする
                // Exact, case-sensitive match of the whole value. For example, with InvalidString
                // "XXX", "XXX" is invalid but "xxx" and "XXX " are valid.
                if(Value == m_InvalidString)
                {
                    fRet = true;    // 無効データ
                }
                break;
            }

            return fRet;
        }

        /// <summary>
        /// Returns true for the two attribute names this class owns, so CCleansing.Read stops
        /// asking other sub-settings. An unknown enum name makes Enum.Parse throw.
        /// </summary>
        public bool Read(XmlReader cXmlReader)
        {
            bool fRet = true;

            switch(cXmlReader.Name)
            {
            // The mode must be written as a SCDefine.EInvalidData name or number, as Write
            // produces with ToString.
            case XML_ATTR_INVALID_DATA:
                InvalidData = (SCDefine.EInvalidData)Enum.Parse(typeof(SCDefine.EInvalidData), cXmlReader.Value);
                break;

            case XML_ATTR_INVALID_STRING:
                // Taken as it is, without trimming or parsing, so the comparison in Processing
                // uses exactly the stored text.
                InvalidString = cXmlReader.Value;
                break;

            default:
                fRet = false;
                break;
            }

            return fRet;
        }

        /// <summary>
        /// Writes both attributes every time, including the comparison text when the mode is not
        /// SPECIFY, so reading back restores both fields.
        /// </summary>
        public void Write(XmlWriter cXmlWriter)
        {
            cXmlWriter.WriteAttributeString(XML_ATTR_INVALID_DATA, string.Empty, InvalidData.ToString());
            // The text is written as given. XmlWriter escapes characters that XML does not allow
            // in an attribute value.
            cXmlWriter.WriteAttributeString(XML_ATTR_INVALID_STRING, string.Empty, InvalidString);
        }

        #region テストメソッド
        /// <summary>
        /// Checks the three modes against a value that does not match, one that matches
        /// InvalidString, and an empty value. A line is written only when the result differs from
        /// the expected one. The settings remain changed afterwards.
        /// </summary>
        public void Debug_TestMethod(StringBuilder debugString)
        {
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            // Fixed comparison text, so the tests can use "XXX" as a matching value and "AAA" as a
            // non-matching one.
            m_InvalidString = "XXX";

            string strTest = "AAA";
            m_eInvalidData = SCDefine.EInvalidData.NONE;
            if(Processing(strTest))
            {
                debugString.Append(string.Format("データ:{0} InvalidString:{1} 設定:{2}", strTest, m_InvalidString, m_eInvalidData.ToString()));
                debugString.AppendLine();
            }

            m_eInvalidData = SCDefine.EInvalidData.SPECIFY;
            if(Processing(strTest))
            {
                debugString.Append(string.Format("データ:{0} InvalidString:{1} 設定:{2}", strTest, m_InvalidString, m_eInvalidData.ToString()));
                debugString.AppendLine();
            }

            m_eInvalidData = SCDefine.EInvalidData.NULL;
            if(Processing(strTest))
            {
                debugString.Append(string.Format("データ:{0} InvalidString:{1} 設定:{2}", strTest, m_InvalidString, m_eInvalidData.ToString()));
                debugString.AppendLine();
            }

            // Switches to the matching value. From here, only SPECIFY is expected to report
            // invalid.
            strTest = "XXX";

            m_eInvalidData = SCDefine.EInvalidData.NONE;
            if(Processing(strTest))
            {
                debugString.Append(string.Format("データ:{0} InvalidString:{1} 設定:{2}", strTest, m_InvalidString, m_eInvalidData.ToString()));
                debugString.AppendLine();
            }

            m_eInvalidData = SCDefine.EInvalidData.SPECIFY;
            // The condition is negated because SPECIFY must report "XXX" as invalid. A line is
            // written only if it does not.
            if(!Processing(strTest))
            {
                debugString.Append(string.Format("データ:{0} InvalidString:{1} 設定:{2}", strTest, m_InvalidString, m_eInvalidData.ToString()));
                debugString.AppendLine();
            }

            m_eInvalidData = SCDefine.EInvalidData.NULL;
            if(Processing(strTest))
            {
                debugString.Append(string.Format("データ:{0} InvalidString:{1} 設定:{2}", strTest, m_InvalidString, m_eInvalidData.ToString()));
                debugString.AppendLine();
            }

            // Empty input: only NULL mode should report it as invalid.
            strTest = "";

            m_eInvalidData = SCDefine.EInvalidData.NONE;
            if(Processing(strTest))
            {
                debugString.Append(string.Format("データ:{0} InvalidString:{1} 設定:{2}", strTest, m_InvalidString, m_eInvalidData.ToString()));
                debugString.AppendLine();
            }

            m_eInvalidData = SCDefine.EInvalidData.SPECIFY;
            if(Processing(strTest))
            {
                debugString.Append(string.Format("データ:{0} InvalidString:{1} 設定:{2}", strTest, m_InvalidString, m_eInvalidData.ToString()));
                debugString.AppendLine();
            }

            m_eInvalidData = SCDefine.EInvalidData.NULL;
            // Negated again because the empty string must be invalid under NULL mode.
            if(!Processing(strTest))
            {
                debugString.Append(string.Format("データ:{0} InvalidString:{1} 設定:{2}", strTest, m_InvalidString, m_eInvalidData.ToString()));
                debugString.AppendLine();
            }
        }
        #endregion
    }
    #endregion

    #region CAdjustDigit
    /// <summary>
    /// 桁満め設定
    /// </summary>
    public class CAdjustDigit
    {
        /// <summary>
        /// Fill character chosen by Prepare from m_eInsertChar. Processing uses only this field, so
        /// setting changes take effect only after the next Prepare. Before any Prepare, it holds
        /// '\0'.
        /// </summary>
        private Char m_Insertchar;

        // 属性
        private const string XML_ATTR_ADJUST_DIGIT = "adjustDigit";
        /// <summary>
        /// Attribute name for the target width. Read limits its value to 1 through 256.
        /// </summary>
        private const string XML_ATTR_DIGIT_NUMBER = "digitNumber";
        private const string XML_ATTR_INSERT_POSITION = "insertPosition";
        private const string XML_ATTR_INSERT_CHAR = "insertChar";
        private const string XML_ATTR_DIGIT_INSERT = "digitInsert";

        #region データ
        /// <summary>
        /// 桁満め
        /// </summary>
        private bool m_fAdjustDigit = false;

        /// <summary>
        /// 桁数(バイト数)
        /// </summary>
        private int m_nDigitNumber = 1;

        /// <summary>
        /// 満めデータの付与位置
        /// ・前
        /// ・後
        /// </summary>
        private SCDefine.EInsertPosition m_eInsertPosition = SCDefine.EInsertPosition.FRONT;

        /// <summary>
        /// 挿入文字指定
        /// ・0
        /// ・スペース
        /// ・文字指定
        /// </summary>
        private SCDefine.EInsertChar m_eInsertChar = SCDefine.EInsertChar.ZERO;

        /// <summary>
        /// 満め文字(１文字)
        /// </summary>
        private char m_charDigitInsert = '0';

        /// <summary>
        /// Scratch buffer reused by every padding call. It is cleared before each use, so calls on
        /// the same instance must not overlap.
        /// </summary>
        private StringBuilder m_sbString = new StringBuilder();
        #endregion

        /// <summary>
        /// Padding starts off, with width 1, fill in front and zero as the fill.
        /// </summary>
        public CAdjustDigit()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="cAdjustDigit"></param>
        public CAdjustDigit(CAdjustDigit cAdjustDigit)
        {
            // Copies the five settings. The prepared fill character is not copied, so a copy needs
            // its own Prepare before Processing.
            m_fAdjustDigit = cAdjustDigit.m_fAdjustDigit;
            m_nDigitNumber = cAdjustDigit.m_nDigitNumber;
            m_eInsertPosition = cAdjustDigit.m_eInsertPosition;
            m_eInsertChar = cAdjustDigit.m_eInsertChar;
            m_charDigitInsert = cAdjustDigit.m_charDigitInsert;
        }
        /// <summary>
        /// 桁満め
        /// </summary>
        public bool AdjustDigit
        {
            get
            {
                return m_fAdjustDigit;
            }
            set
            {
                m_fAdjustDigit = value;
            }
        }

        /// <summary>
        /// 桁数(バイト数)
        /// </summary>
        public int DigitNumber
        {
            get
            {
                return m_nDigitNumber;
            }
            set
            {
                m_nDigitNumber = value;
            }
        }

        /// <summary>
        /// 満めデータの付与位置
        /// </summary>
        public SCDefine.EInsertPosition InsertPosition
        {
            get
            {
                return m_eInsertPosition;
            }
            set
            {
                m_eInsertPosition = value;
            }
        }

        /// <summary>
        /// 挿入文字指定
        /// </summary>
        public SCDefine.EInsertChar InsertChar
        {
            get
            {
                return m_eInsertChar;
            }
            set
            {
                m_eInsertChar = value;
            }
        }

        /// <summary>
        /// 満め文字(１文字)
        /// </summary>
        public char DigitInsert
        {
            get
            {
                return m_charDigitInsert;
            }
            set
            {
                m_charDigitInsert = value;
            }
        }

        /// <summary>
        /// Converts the fill choice into one character: ZERO gives '0', SPACE gives ' ', SPECIFY
        /// gives DigitInsert. Call it after the settings change and before Processing.
        /// </summary>
        public void Prepare()
        {
            switch(m_eInsertChar)
            {
            case SCDefine.EInsertChar.ZERO:
                m_Insertchar = '0';
                break;
            case SCDefine.EInsertChar.SPACE:
                m_Insertchar = ' ';
                break;
            case SCDefine.EInsertChar.SPECIFY:
                m_Insertchar = m_charDigitInsert;
                break;
            // Any other value gives '\0', which Processing would then repeat as padding.
            default:
                m_Insertchar = '\0';
                break;
            }
        }

        /// <summary>
        /// Pads Value up to m_nDigitNumber Shift_JIS bytes. Double-byte characters count as 2. For
        /// example, "1" with width 5 and zero fill in front gives "00001". Values already at the
        /// width or longer come back unchanged; nothing is cut off.
        /// </summary>
        public string Processing(string Value)
        {
            string RetValue = Value;

            try
            {
                // With padding off, the input is returned as the same instance.
                if(m_fAdjustDigit)
                {
                    // 文字列をバイト配列に変換して文字数を求める。
                    int nStrLength = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(Value);

                    // 何文字の桁詰めが必要かを調べる。
                    int nInc = m_nDigitNumber - nStrLength;

                    // nInc is the number of missing bytes. It is filled with that many copies of
                    // the fill character. For example, "111111" gives 5 - 6 = -1 and "11111" gives
                    // 0, so both skip padding.
                    if(0 < nInc)
                    {
                        // The padding goes into the buffer first. FRONT then appends the value
                        // after it, so the padding leads. Any other position inserts the value at
                        // index 0, so the padding trails. For example, "1" gives "1aaaa" with fill
                        // 'a' and BACK.
                        m_sbString.Length = 0;
                        // 挿入する文字分を追加する。
                        m_sbString.Append(m_Insertchar, nInc);

                        // 挿入位置
                        if(SCDefine.EInsertPosition.FRONT == m_eInsertPosition)
                        {
                            // 後ろ
                            m_sbString.Append(Value);
                        }
                        else
                        {
                            // 前
                            m_sbString.Insert(0, Value);
                        }
                        RetValue = m_sbString.ToString();
                    }
                }
            }
            catch
            {
                // If anything throws, such as a null Value or the Shift_JIS encoding being
                // unavailable, the input is returned unpadded.
                RetValue = Value;
            }

            return RetValue;
        }

        /// <summary>
        /// Returns true for the five attribute names this class owns. Only the width is checked for
        /// range here. A bad bool or enum text makes the parse throw.
        /// </summary>
        public bool Read(XmlReader cXmlReader)
        {
            bool fRet = true;

            switch(cXmlReader.Name)
            {
            case XML_ATTR_ADJUST_DIGIT:
                // bool.Parse accepts "True" or "False" in any case, which covers what Write
                // produces with ToString.
                AdjustDigit = bool.Parse(cXmlReader.Value);
                break;

            case XML_ATTR_DIGIT_NUMBER:
                int nDigitNumber;

                // Text that is not a number falls back to width 1 instead of throwing.
                if(!int.TryParse(cXmlReader.Value, out nDigitNumber))
                {
                    nDigitNumber = 1;
                }
                // Widths outside 1 through 256 also become 1. For example, "0" and "300" both give
                // 1, while "256" is kept.
                if((nDigitNumber < 1) || (256 < nDigitNumber))
                {
                    nDigitNumber = 1;
                }

                DigitNumber = nDigitNumber;
                break;

            case XML_ATTR_INSERT_POSITION:
                InsertPosition = (SCDefine.EInsertPosition)Enum.Parse(typeof(SCDefine.EInsertPosition), cXmlReader.Value);
                break;

            case XML_ATTR_INSERT_CHAR:
                InsertChar = (SCDefine.EInsertChar)Enum.Parse(typeof(SCDefine.EInsertChar), cXmlReader.Value);
                break;

            case XML_ATTR_DIGIT_INSERT:
                // Only the first character of the attribute is kept. For example, "ab" gives 'a',
                // and an empty value gives '\0'.
                DigitInsert = (0 < cXmlReader.Value.Length) ? cXmlReader.Value[0] : '\0';
                break;

            default:
                fRet = false;
                break;
            }

            return fRet;
        }

        /// <summary>
        /// Writes the on/off flag every time, but the other four settings only when padding is on.
        /// When it is off, reading back leaves those four at their current values.
        /// </summary>
        public void Write(XmlWriter cXmlWriter)
        {
            cXmlWriter.WriteAttributeString(XML_ATTR_ADJUST_DIGIT, string.Empty, AdjustDigit.ToString());
            // The four attribute names written below are the same names Read recognises.
            if(AdjustDigit)
            {
                cXmlWriter.WriteAttributeString(XML_ATTR_DIGIT_NUMBER, string.Empty, DigitNumber.ToString());
                cXmlWriter.WriteAttributeString(XML_ATTR_INSERT_POSITION, string.Empty, InsertPosition.ToString());
                cXmlWriter.WriteAttributeString(XML_ATTR_INSERT_CHAR, string.Empty, InsertChar.ToString());
                cXmlWriter.WriteAttributeString(XML_ATTR_DIGIT_INSERT, string.Empty, DigitInsert.ToString());
            }
        }

        #region テストメソッド
        /// <summary>
        /// Runs fixed padding cases through the private overload. Each case sets every field
        /// directly, so earlier cases do not affect later ones. The settings stay at the last case
        /// afterwards.
        /// </summary>
        public void Debug_TestMethod(StringBuilder debugString)
        {
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            string strTest = "1";

            // なし
            m_fAdjustDigit = false;
            m_nDigitNumber = 5;
            m_eInsertPosition = SCDefine.EInsertPosition.FRONT;
            m_eInsertChar = SCDefine.EInsertChar.ZERO;
            m_charDigitInsert = 'a';
            // With padding off, the value must come back unchanged even though the width is 5.
            Debug_TestMethod(strTest, strTest, debugString);

            // 前ろ、ゼロ
            m_fAdjustDigit = true;
            m_nDigitNumber = 5;
            m_eInsertPosition = SCDefine.EInsertPosition.FRONT;
            m_eInsertChar = SCDefine.EInsertChar.ZERO;
            m_charDigitInsert = 'a';
            // "1" is 1 byte, so 4 zero bytes are added in front, giving "00001".
            Debug_TestMethod(strTest, "00001", debugString);

            // 後ろ、ゼロ
            m_fAdjustDigit = true;
            m_nDigitNumber = 5;
            m_eInsertPosition = SCDefine.EInsertPosition.BACK;
            m_eInsertChar = SCDefine.EInsertChar.ZERO;
            m_charDigitInsert = 'a';
            Debug_TestMethod(strTest, "10000", debugString);

            // 前ろ、スペース
            m_fAdjustDigit = true;
            m_nDigitNumber = 5;
            m_eInsertPosition = SCDefine.EInsertPosition.FRONT;
            m_eInsertChar = SCDefine.EInsertChar.SPACE;
            m_charDigitInsert = 'a';
            Debug_TestMethod(strTest, "    1", debugString);

            // 後ろ、スペース
            m_fAdjustDigit = true;
            m_nDigitNumber = 5;
            m_eInsertPosition = SCDefine.EInsertPosition.BACK;
            m_eInsertChar = SCDefine.EInsertChar.SPACE;
            m_charDigitInsert = 'a';
            Debug_TestMethod(strTest, "1    ", debugString);

            // 前ろ、aaaa
            m_fAdjustDigit = true;
            m_nDigitNumber = 5;
            m_eInsertPosition = SCDefine.EInsertPosition.FRONT;
            m_eInsertChar = SCDefine.EInsertChar.SPECIFY;
            m_charDigitInsert = 'a';
            Debug_TestMethod(strTest, "aaaa1", debugString);

            // 後ろ、aaaa
            m_fAdjustDigit = true;
            m_nDigitNumber = 5;
            m_eInsertPosition = SCDefine.EInsertPosition.BACK;
            m_eInsertChar = SCDefine.EInsertChar.SPECIFY;
            m_charDigitInsert = 'a';
            Debug_TestMethod(strTest, "1aaaa", debugString);

            // 前ろ、ゼロ 変化無し
            m_fAdjustDigit = true;
            m_nDigitNumber = 5;
            m_eInsertPosition = SCDefine.EInsertPosition.FRONT;
            m_eInsertChar = SCDefine.EInsertChar.ZERO;
            m_charDigitInsert = 'a';
            // Input longer than the width must not be cut, so six characters stay six.
            Debug_TestMethod("111111", "111111", debugString);

            // 前ろ、ゼロ 桁詰め
            m_fAdjustDigit = true;
            m_nDigitNumber = 5;
            m_eInsertPosition = SCDefine.EInsertPosition.FRONT;
            m_eInsertChar = SCDefine.EInsertChar.ZERO;
            m_charDigitInsert = 'a';
            // Input exactly at the width gets zero padding and stays unchanged.
            Debug_TestMethod("11111", "11111", debugString);
        }

        /// <summary>
        /// Runs one case and appends a line only when the result differs from Answer. The line
        /// lists every setting, the fill character, the result and the expected value.
        /// </summary>
        private void Debug_TestMethod(string TestData, string Answer, StringBuilder debugString)
        {
            // Prepare must run here because the case just changed m_eInsertChar and
            // m_charDigitInsert directly, and Processing reads only the prepared fill character.
            Prepare();

            string Ret = Processing(TestData);

            // Plain string comparison. A matching result writes nothing, so an empty buffer
            // section means every case passed.
            if(Answer != Ret)
            {
                debugString.Append(string.Format("【設定】AdjustDigit:{0} DigitNumber:{1} InsertPosition:{2} InsertChar:{3} DigitInsert:{4} 【データ】入力データ:{5} 挿入文字:{6} 加工文字列:{7} != 予想文字列:{8}",
                                m_fAdjustDigit.ToString(), m_nDigitNumber, m_eInsertPosition.ToString(), m_eInsertChar.ToString(), m_charDigitInsert, TestData, m_Insertchar, Ret, Answer));
                debugString.AppendLine();
            }
        }
        #endregion
    }
    #endregion
}
