/*
 * Produces a fixed value for a column, chosen by the assist type: blank, the run's system day, a
 * configured string, the row count, or today's date shifted by a day, month or year. Prepare
 * computes that value once from the execution info and stores it in m_TargetDate. Processing then
 * returns the stored value for every input without looking at it, so Prepare must run before
 * Processing, and again whenever the execution info changes. Read and Write carry the three
 * settings as attributes of one Assist element, and the copy constructor copies those settings
 * only.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 付与に関するクラス
    /// </summary>
    public class CAssist : VCProcessing
    {
        /// <summary>
        /// 付与する値
        /// </summary>
        private string m_TargetDate;
        
        /// <summary>
        /// XMLに関して
        /// </summary>
        private const string XML_ELEMENT = "Assist";

        /// <summary>
        /// 
        /// </summary>
        private const string XML_ATTR_ASSIST_TYPE = "assistType";

        /// <summary>
        /// 
        /// </summary>
        private const string XML_ATTR_SPECIFY_STRING = "specifyString";

        /// <summary>
        /// 
        /// </summary>
        private const string XML_ATTR_TARGET_DATE = "targetDate";

        /// <summary>
        /// 
        /// </summary>
        private SCDefine.EAssistType m_eAssistType = SCDefine.EAssistType.BLANK;

        /// <summary>
        /// 
        /// </summary>
        private SCDefine.ETargetDateType m_eTargetDateType = SCDefine.ETargetDateType.LAST_DAY;

        /// <summary>
        /// 
        /// </summary>
        private string m_SpecifyString = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public CAssist()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="cAssist"></param>
        public CAssist(CAssist cAssist)
        {
            // Only the settings are copied. The computed m_TargetDate starts null in the copy, so
            // Prepare must run on it before Processing.
            m_eAssistType = cAssist.m_eAssistType;
            m_eTargetDateType = cAssist.m_eTargetDateType;
            m_SpecifyString = cAssist.m_SpecifyString;
        }

        /// <summary>
        /// 
        /// </summary>
        public override SCDefine.EProcessType ProcessType
        {
            get { return SCDefine.EProcessType.ASSIST ; }
        }

        /// <summary>
        /// 
        /// </summary>
        public SCDefine.EAssistType AssistType
        {
            get { return m_eAssistType; }
            set { m_eAssistType = value; }
        }
        
        /// <summary>
        /// 
        /// </summary>
        public string SpecifyString
        {
            get { return m_SpecifyString; }
            set { m_SpecifyString = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public SCDefine.ETargetDateType TargetDateType
        {
            get { return m_eTargetDateType; }
            set { m_eTargetDateType = value; }
        }
        
        /// <summary>
        /// 洗浄前の準備等に行う何か
        /// </summary>
        public override void Prepare(CExecuteInfo cExecuteInfo)
        {
            // The base Prepare clears the shared cache table and string builder before the value
            // is computed.
            Prepare();

            // Each case sets m_TargetDate afresh. An assist type without a case falls to default
            // and yields an empty string instead of keeping an older value.
            switch(m_eAssistType)
            {
                case SCDefine.EAssistType.BLANK: m_TargetDate = string.Empty; break;
                case SCDefine.EAssistType.SYSTEM_TIME: m_TargetDate = cExecuteInfo.SystemDay; break;
                case SCDefine.EAssistType.SPECIFY: m_TargetDate = m_SpecifyString; break;
                // RowCount is read here only once. Every Processing call until the next Prepare
                // therefore returns this same number, not a new one per row.
                case SCDefine.EAssistType.CONSECUTIVE_NUMBER: m_TargetDate = cExecuteInfo.RowCount.ToString(); break;
                case SCDefine.EAssistType.DATE:
                    {
                        // DateTime.Today has no time part, so only the date shifts. A target type
                        // without a case below leaves today's date unchanged.
                        DateTime TargetDate = DateTime.Today;

                        switch (m_eTargetDateType)
                        {
                            case SCDefine.ETargetDateType.LAST_DAY: TargetDate = TargetDate.AddDays(-1); break;
                            // AddMonths keeps the day where it can and otherwise clamps to the end
                            // of the shorter month, so the 31st one month back lands on the last
                            // day of the previous month.
                            case SCDefine.ETargetDateType.LAST_MONTH: TargetDate = TargetDate.AddMonths(-1); break;
                            case SCDefine.ETargetDateType.LAST_YEAR: TargetDate = TargetDate.AddYears(-1); break;
                            case SCDefine.ETargetDateType.NEXT_DAY: TargetDate = TargetDate.AddDays(1); break;
                            case SCDefine.ETargetDateType.NEXT_MONTH: TargetDate = TargetDate.AddMonths(1); break;
                            case SCDefine.ETargetDateType.NEXT_YEAR: TargetDate = TargetDate.AddYears(1); break;
                        }

                        // In this custom format the slash is replaced by the current culture's
                        // date separator, so the text can differ between cultures.
                        m_TargetDate = TargetDate.ToString("yyyy/MM/dd");
                    }
                    break;

                default: m_TargetDate = string.Empty; break;
            }            
        }

        /// <summary>
        /// 処理を行います
        /// </summary>
        /// <param name="Value">処理を行う文字列</param>
        /// <param name="RetValue">返却値</param>
        /// <returns>正常終了（SUCCESS）／異常終了（FAILED）</returns>
        public override SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, string Value, out string RetValue)
        {
            // Value is ignored: the result depends only on what Prepare stored, and the call
            // reports SUCCESS in every case.
            RetValue = m_TargetDate;
               
            return SCProcessing.ERetValue.SUCCESS;
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        /// <param name="cXmlReader">読込ライター</param>
        /// <returns></returns>
        public override void Read(XmlReader cXmlReader)
        {
            // Reads only when the reader sits on an Assist element; anything else leaves the
            // settings untouched. Attributes that are absent keep their current values.
            if (cXmlReader.NodeType == XmlNodeType.Element && cXmlReader.Name == XML_ELEMENT)
            {
                if (cXmlReader.HasAttributes)
                {
                    for (int i = 0; i < cXmlReader.AttributeCount; i++)
                    {
                        cXmlReader.MoveToAttribute(i);

                        // Attribute names not listed fall through the switch and are ignored.
                        switch (cXmlReader.Name)
                        {
                            // Enum.Parse throws when the text is not one of the enum's names, and
                            // the exception leaves this method with the reader still on that
                            // attribute.
                            case XML_ATTR_ASSIST_TYPE: m_eAssistType = (SCDefine.EAssistType)Enum.Parse(typeof(SCDefine.EAssistType), cXmlReader.Value); break;
                            case XML_ATTR_SPECIFY_STRING: m_SpecifyString = cXmlReader.Value; break;
                            case XML_ATTR_TARGET_DATE: m_eTargetDateType = (SCDefine.ETargetDateType)Enum.Parse(typeof(SCDefine.ETargetDateType), cXmlReader.Value); break;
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
            // All three attributes are written whatever the assist type, so a specified string or
            // date type survives a round trip even while it is not in use.
            cXmlWriter.WriteStartElement(XML_ELEMENT);

            cXmlWriter.WriteAttributeString(XML_ATTR_ASSIST_TYPE, string.Empty, m_eAssistType.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_SPECIFY_STRING, string.Empty, m_SpecifyString);
            cXmlWriter.WriteAttributeString(XML_ATTR_TARGET_DATE, string.Empty, m_eTargetDateType.ToString());

            cXmlWriter.WriteEndElement();
        }

        /// <summary>
        /// デバッグ用メソッド
        /// </summary>
        /// <param name="debugString">デバッグWindowへの出力用文字列</param>
        public override void Debug_TestMethod(StringBuilder debugString)
        {
            // Writes this class's name as a header, then one line per mismatch. Nothing after the
            // header means every compared type matched.
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            CExecuteInfo ExecuteInfo = SCProcessing.Debug_GetCExecuteInfo();
            // These assignments overwrite the configured string and assist type. After the test
            // the object keeps this string and the last enum value.
            m_SpecifyString = "あいうえお";

            // Each assist type in turn is run through Prepare and Processing with the same
            // execution info that the expected values below are built from.
            foreach (SCDefine.EAssistType Type in Enum.GetValues(typeof(SCDefine.EAssistType)))
            {
                m_eAssistType = Type;
                Prepare(ExecuteInfo);

                string Answer;
                SCProcessing.ERetValue ret = this.Processing(ExecuteInfo, string.Empty, out Answer);
                if (ret != SCProcessing.ERetValue.SUCCESS)
                {
                    debugString.Append("Processing:" + ret.ToString());
                    debugString.AppendLine();
                }

                switch (Type)
                {
                    case SCDefine.EAssistType.BLANK: if (Answer != string.Empty) { debugString.Append(Type.ToString() + ":" + Answer + "!=" + string.Empty); debugString.AppendLine(); } break;
                    case SCDefine.EAssistType.CONSECUTIVE_NUMBER: if (Answer != ExecuteInfo.RowCount.ToString()) { debugString.Append(Type.ToString() + ":" + Answer + "!=" + ExecuteInfo.RowCount.ToString()); debugString.AppendLine(); } break;
                    case SCDefine.EAssistType.SPECIFY: if (Answer != m_SpecifyString) { debugString.Append(Type.ToString() + ":" + Answer + "!=" + m_SpecifyString); debugString.AppendLine(); } break;
                    case SCDefine.EAssistType.SYSTEM_TIME: if (Answer != ExecuteInfo.SystemDay) { debugString.Append(Type.ToString() + ":" + Answer + "!=" + ExecuteInfo.SystemDay); debugString.AppendLine(); } break;                    
                }
            }
        }
    }
}
