/*
 * Evaluates a user-defined numeric formula against each incoming value as one processing step, and
 * stores that formula and its failure mode as XML. The formula string is the shared state. Prepare
 * parses it into the CCalculation helper, Processing runs the parsed form, and the column-index
 * methods read or rewrite the same string. Prepare must run before Processing, and again after the
 * formula changes, because the helper only holds what MethodAnalysis last parsed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia {
    public class CNumericCalculation : VCProcessing {
        private const string XML_ELEMENT = "NumericCalculation";
        private const string XML_ATTR_CALCULATION_FORMULA = "calculationFormula";
        private const string XML_ATTR_DISABLE_CALCULATION = "disableCalculation";

        private string m_CalculationFormula = string.Empty;
        private SCDefine.EDisableCalculation m_eDisableCalculation = SCDefine.EDisableCalculation.NULL;

        /// <summary>
        /// Holds the parsed form of the formula; the copy constructor leaves the copy with its own
        /// unparsed instance, so the copy needs its own Prepare.
        /// </summary>
        private CCalculation m_cCalculation = new CCalculation();

        public CNumericCalculation() : base() {}

        public CNumericCalculation(CNumericCalculation cNumericCalculation) {
            m_CalculationFormula = cNumericCalculation.m_CalculationFormula;
            m_eDisableCalculation = cNumericCalculation.m_eDisableCalculation;
        }

        public string CalculationFormula {
            get {
                return m_CalculationFormula;
            }
            set {
                m_CalculationFormula = value;
            }
        }

        public SCDefine.EDisableCalculation DisableCalculation {
            get {
                return m_eDisableCalculation;
            }
            set {
                m_eDisableCalculation = value;
            }
        }

        public override bool GetUsedCreateIndex(out List<int> UsedCreateIndexList) {
            return m_cCalculation.IsUseCreateID(m_CalculationFormula, out UsedCreateIndexList);
        }

        /// <summary>
        /// Rewrites the stored formula so its column references still line up after the listed
        /// create columns are removed.
        /// </summary>
        public override void AdjustDeleteCreateColumn(List<int> DeleteCreateIndexList) {
            m_CalculationFormula = m_cCalculation.AdjustDeleteCreateColumn(m_CalculationFormula, DeleteCreateIndexList);
        }

        public override bool CanThread() {
            return m_cCalculation.CanThread();
        }

        public override SCDefine.EProcessType ProcessType {
            get { return SCDefine.EProcessType.NUMERIC_CALCULATION; }
        }

        public override void Prepare(CExecuteInfo cExecuteInfo) {
            Prepare();

            // The formula is parsed once here rather than on every Processing call.
            m_cCalculation.MethodAnalysis(m_CalculationFormula);            
        }

        /// <summary>
        /// Always reports SUCCESS: a failed or throwing calculation is turned into a fallback value
        /// instead of an error.
        /// </summary>
        public override SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, string Value, out string RetValue) {
            RetValue = string.Empty;
            bool bSuccess = false;
            
            try {
                if( m_cCalculation.Processing(cExecuteInfo, Value, out RetValue) == SCProcessing.ERetValue.SUCCESS)
                    bSuccess = true;
            } catch {
                bSuccess = false;
            }
            finally {
                // Runs after both a non-SUCCESS result and a swallowed exception, so the disable
                // mode decides the output. For example, ZERO turns a failure into "0" and NULL
                // turns it into an empty string.
                if( bSuccess == false ) {
                    switch (m_eDisableCalculation) {
                        case SCDefine.EDisableCalculation.NULL: RetValue = string.Empty; break;
                        case SCDefine.EDisableCalculation.ZERO: RetValue = '0'.ToString(); break;
                    }
                }                
            }
            
            return SCProcessing.ERetValue.SUCCESS;
        }

        public override void Read(XmlReader cXmlReader) {
            // Does nothing unless the reader is on a NumericCalculation element, and attributes
            // with other names are ignored.
            if (cXmlReader.NodeType == XmlNodeType.Element && cXmlReader.Name == XML_ELEMENT) {
                if (cXmlReader.HasAttributes) {
                    for (int i = 0; i < cXmlReader.AttributeCount; i++) {
                        cXmlReader.MoveToAttribute(i);
                        switch (cXmlReader.Name) {
                            // Enum.Parse throws if the stored text is not a member name of
                            // EDisableCalculation.
                            case XML_ATTR_DISABLE_CALCULATION: m_eDisableCalculation = (SCDefine.EDisableCalculation)System.Enum.Parse(typeof(SCDefine.EDisableCalculation), cXmlReader.Value); break;
                            case XML_ATTR_CALCULATION_FORMULA: m_CalculationFormula = cXmlReader.Value; break;
                        }
                    }
                    // Returns the reader from the last attribute to the element so the caller's
                    // traversal can continue.
                    cXmlReader.MoveToElement();
                }
            }
        }

        public override void Write(XmlWriter cXmlWriter) {
            cXmlWriter.WriteStartElement(XML_ELEMENT);
            cXmlWriter.WriteAttributeString(XML_ATTR_CALCULATION_FORMULA, string.Empty, m_CalculationFormula);
            // The mode is written by name, matching the Enum.Parse in Read.
            cXmlWriter.WriteAttributeString(XML_ATTR_DISABLE_CALCULATION, string.Empty, m_eDisableCalculation.ToString());
            cXmlWriter.WriteEndElement();
        }

        public override void Debug_TestMethod(StringBuilder debugString) {
            // Tests a fresh helper, not this step's parsed formula.
            CCalculation cTest = new CCalculation();
            cTest.Debug_TestMethod(debugString);
        }
    }
}
