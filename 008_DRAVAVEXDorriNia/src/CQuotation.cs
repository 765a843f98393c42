/*
 * Quotes part of a column value with one of two dividers: byte-position cutting through
 * CDividDigit or delimiter splitting through CDividString, chosen by the division type. Both
 * dividers are kept and serialised whichever type is active, so switching type keeps the other
 * divider's settings. Read routes each attribute of the Quotation element first to this class,
 * then to the digit divider, then to the string divider. Write emits all their attributes on that
 * one element.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 引用を扱うクラス
    /// </summary>
    public class CQuotation : VCProcessing
    {
        /// <summary>
        /// 
        /// </summary>
        private SCDefine.EDivisionType m_eDivisionType = SCDefine.EDivisionType.DIGIT;

        /// <summary>
        /// 
        /// </summary>
        private CDividDigit m_cDividDigit = new CDividDigit();
        
        /// <summary>
        /// 
        /// </summary>
        private CDividString m_cDividString = new CDividString();

        /// <summary>
        /// XMLに関して
        /// </summary>
        private const string XML_ELEMENT = "Quotation";

        /// <summary>
        /// XMLに関して
        /// </summary>
        private const string XML_ATTR_DIVISION_TYPE = "divisionType";

        /// <summary>
        /// 
        /// </summary>
        public CQuotation()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="cQuotation"></param>
        public CQuotation(CQuotation cQuotation)
        {
            // The two divider objects are copied into new objects, so the copy owns its own
            // settings.
            m_eDivisionType = cQuotation.m_eDivisionType;
            m_cDividDigit = new CDividDigit(cQuotation.m_cDividDigit);
            m_cDividString = new CDividString(cQuotation.m_cDividString);
        }

        /// <summary>
        /// 分割方法
        /// </summary>
        public SCDefine.EDivisionType DivisionType
        {
            get { return m_eDivisionType; }
            set { m_eDivisionType = value; }
        }

        /// <summary>
        /// 桁数分割（片方のみ返します）
        /// </summary>
        public CDividDigit DividDigit
        {
            // The getter hands out the live object, so changes made through it alter this
            // quotation. The setter stores the given object without copying it.
            get { return m_cDividDigit; }
            set { m_cDividDigit = value; }
        }

        /// <summary>
        /// 文字分割
        /// </summary>
        public CDividString DividString
        {
            get { return m_cDividString; }
            set { m_cDividString = value; }
        }
        
        /// <summary>
        /// 
        /// </summary>
        public override SCDefine.EProcessType ProcessType
        {
            get { return SCDefine.EProcessType.QUOTE; }
        }

        
        /// <summary>
        /// 洗浄前の準備等に行う何か
        /// </summary>
        public override void Prepare(CExecuteInfo cExecuteInfo)
        {
            // Only resets the base cache and builder; neither divider keeps per-run state.
            Prepare();
        }

        /// <summary>
        /// 処理を行います
        /// </summary>
        /// <param name="Value">処理を行う文字列</param>
        /// <param name="RetValue">返却値</param>
        /// <returns>正常終了（SUCCESS）／異常終了（FAILED）</returns>
        public override SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, string Value, out string RetValue)
        {
            RetValue = string.Empty;

            // Null or empty input fails here before either divider runs. This also keeps a null
            // away from CDividString.Processing, which reads Value.Length.
            if (string.IsNullOrEmpty(Value))
            {
                return SCProcessing.ERetValue.FAILED;
            }

            // The chosen divider fills RetValue. A division type without a case leaves RetValue
            // empty and still reaches the SUCCESS return.
            switch (m_eDivisionType )
            {
                case SCDefine.EDivisionType.DIGIT: m_cDividDigit.Processing(Value, out RetValue); break;
                case SCDefine.EDivisionType.CHARACTOR: m_cDividString.Processing(Value, out RetValue); break;
            }

            return SCProcessing.ERetValue.SUCCESS;
        }
        
        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="cXmlReader">読込ライター</param>
        /// <returns></returns>
        public override void Read(XmlReader cXmlReader)
        {
            if (cXmlReader.NodeType == XmlNodeType.Element && cXmlReader.Name == XML_ELEMENT)
            {
                if (cXmlReader.HasAttributes)
                {
                    for (int i = 0; i < cXmlReader.AttributeCount; i++)
                    {
                        cXmlReader.MoveToAttribute(i);

                        // Attribute names are distinct across the three classes, so each name is
                        // claimed by one of them. A name none of them knows is ignored.
                        switch (cXmlReader.Name)
                        {
                            // Enum.Parse throws on a division type name the enum does not define.
                            case XML_ATTR_DIVISION_TYPE: m_eDivisionType = (SCDefine.EDivisionType)Enum.Parse(typeof(SCDefine.EDivisionType), cXmlReader.Value); break;

                            // 桁数分割か否か
                            default:
                                // The string divider is tried only when the digit divider reports
                                // the name is not its own.
                                if (m_cDividDigit.Read(cXmlReader) == false)
                                {
                                    // 文字分割か否か
                                    m_cDividString.Read(cXmlReader);
                                }
                                break;
                        }
                    }

                    // 移動したあとに、必ず呼ぶ
                    cXmlReader.MoveToElement();
                }
            }
        }
        
        /// <summary>
        /// 書き込み
        /// </summary>
        /// <param name="cXmlWriter">書込ライター</param>
        public override void Write(XmlWriter cXmlWriter)
        {
            // The dividers write attributes only, so their Write calls must come between
            // WriteStartElement and WriteEndElement.
            cXmlWriter.WriteStartElement(XML_ELEMENT);

            cXmlWriter.WriteAttributeString(XML_ATTR_DIVISION_TYPE, string.Empty, m_eDivisionType.ToString());

            m_cDividDigit.Write(cXmlWriter);
            m_cDividString.Write(cXmlWriter);

            cXmlWriter.WriteEndElement();
        }

        /// <summary>
        /// デバッグ用メソッド
        /// </summary>
        /// <param name="debugString">デバッグWindowへの出力用文字列</param>
        public override void Debug_TestMethod(StringBuilder debugString)
        {
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();
            
            // Both test runs overwrite the dividers' settings, so this quotation's configuration
            // differs after debugging.
            m_cDividDigit.Debug_TestMethod(debugString);
            m_cDividString.Debug_TestMethod(debugString);
        }
    }
}
