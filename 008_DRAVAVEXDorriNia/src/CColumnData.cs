/*
 * Holds one output column's definition: where its input value comes from and an ordered list of
 * processing steps applied to that value. Prepare copies the configured source type and index into
 * execution fields, and Processing then reads the starting string from either the source row or
 * the created-column array and passes it through each step in list order, each step's output
 * feeding the next. Read and Write store the definition as a "CreateColumn" element with
 * attributes followed by one child element per step, and Read rebuilds each step from its element
 * name. CanThread, HaveQuotation and AdjustQuotation inspect or rewrite the step list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    public class CColumnData
    {
        public string Name { get { return m_Name; } set { m_Name = value; } }

        public SCDefine.EColumnType TargetColumnType { get { return m_eTargetColumnType; } set { m_eTargetColumnType = value; } }

        /// <summary>
        /// True when there are no steps; otherwise only the first step's type decides, through
        /// SCProcessing.IsNeedTargetColumnSelected, and later steps are ignored.
        /// </summary>
        public bool IsNeedTargetColumn
        {
            get
            {
                bool b = true;
                if (0 < m_ProcessingList.Count)
                {
                    b = SCProcessing.IsNeedTargetColumnSelected(m_ProcessingList[0].ProcessType);
                }
                return b;
            }
        }

        /// <summary>
        /// Changing this affects execution only after Prepare copies it into m_nTargetColumnIDEx.
        /// </summary>
        public int TargetColumnIndex { get { return m_nTargetColumnIndex; } set { m_nTargetColumnIndex = value; } }

        public uint ID { get { return m_unID; } set { m_unID = value; } }

        public int ProcessingCount { get { return m_ProcessingList.Count; } }

        /// <summary>
        /// Read matches these names and Write emits them, so renaming one changes the stored format
        /// and files written before the change no longer load that attribute.
        /// </summary>
        private const string XML_ELEMENT = "CreateColumn";
        private const string XML_ATTR_ID = "id";
        private const string XML_ATTR_TARGET_COLUMN_TYPE = "targetColumnType";
        private const string XML_ATTR_TARGET_INDEX = "targetIndex";
        private const string XML_ATTR_NAME = "name";
        private const string XML_ATTR_COUNT = "count";

        private uint m_unID = 0;
        private SCDefine.EColumnType m_eTargetColumnType = SCDefine.EColumnType.NONE;
        private int m_nTargetColumnIndex = 0;
        private string m_Name = string.Empty;
        /// <summary>
        /// List order is execution order: Processing runs the steps from index 0 upward.
        /// </summary>
        private List<VCProcessing> m_ProcessingList = new List<VCProcessing>();

        /// <summary>
        /// Execution-time copies filled by Prepare. CanThread and Processing read these, not the
        /// configured fields. With the defaults SOURCE and 0, a call made before Prepare reads
        /// source column 0.
        /// </summary>
        private SCDefine.EColumnType m_eTargetColumnTypeEx = SCDefine.EColumnType.SOURCE;
        private int m_nTargetColumnIDEx = 0;

        public CColumnData()
        {
        }

        /// <summary>
        /// Returns false with a null step when nIndex is at or past Count; with 3 steps, index 3
        /// gives false.
        /// </summary>
        public bool GetProcessing(int nIndex, out VCProcessing vCProcessing)
        {
            bool bRet = false;
            vCProcessing = null;
            if (nIndex < m_ProcessingList.Count)
            {
                vCProcessing = m_ProcessingList[nIndex];
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// Always appends at the end and returns true. The same instance can be added twice,
        /// because duplicates are not checked.
        /// </summary>
        public bool AddProcessing(VCProcessing vCProcessing)
        {
            m_ProcessingList.Add(vCProcessing);
            return true;
        }
        public bool SetProcessing(int nIndex, VCProcessing vCProcessing)
        {
            bool bRet = false;
            if (nIndex < m_ProcessingList.Count)
            {
                m_ProcessingList[nIndex] = vCProcessing;
                bRet = true;
            }
            return bRet;
        }
        public bool RemoveProcessing(int nIndex)
        {
            bool bRet = false;
            if (nIndex < m_ProcessingList.Count)
            {
                m_ProcessingList.RemoveAt(nIndex);
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// Swaps the two entries rather than shifting the others: [A,B,C] with (0,2) becomes
        /// [C,B,A], not [B,C,A]. Equal indexes leave the list unchanged and still return true.
        /// </summary>
        public bool MoveProcessing(int nSource, int nDest)
        {
            bool bRet = false;
            if ((nSource < m_ProcessingList.Count) && (nDest < m_ProcessingList.Count))
            {
                VCProcessing vTemp = m_ProcessingList[nSource];
                m_ProcessingList[nSource] = m_ProcessingList[nDest];
                m_ProcessingList[nDest] = vTemp;
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// Stops at the first step whose type is QUOTE and that is really a CQuotation. It reports
        /// that step's division count from DividDigit when the division type is DIGIT and from
        /// DividString otherwise. A QUOTE-typed step of another class is passed over and the search
        /// continues.
        /// </summary>
        public Boolean HaveQuotation(out int nDividCount)
        {
            Boolean bRet = false;
            nDividCount = 0;
            foreach(VCProcessing cProcessing in m_ProcessingList)
            {
                if (cProcessing.ProcessType == SCDefine.EProcessType.QUOTE)
                {
                    CQuotation cQuotation = cProcessing as CQuotation;
                    if (cQuotation != null)
                    {
                        if (cQuotation.DivisionType == SCDefine.EDivisionType.DIGIT)
                        {
                            nDividCount = cQuotation.DividDigit.DividCount;
                        }
                        else
                        {
                            nDividCount = cQuotation.DividString.DividCount;
                        }
                        bRet = true;
                        break;
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Walks both lists side by side up to the shorter length and stops at this list's first
        /// QUOTE step. At each index where the step types match, this list takes the other
        /// definition's step object itself, so both definitions then hold the same reference.
        /// Example: this [CLEANSING, REPLACE, QUOTE, COMBINE] and other [CLEANSING, RANK, QUOTE]
        /// gives index 0 the other's cleansing step, keeps index 1 because the types differ, and
        /// stops at index 2.
        /// </summary>
        public void AdjustQuotation(CColumnData cColumnData)
        {
            for(int nIdx = 0; nIdx < m_ProcessingList.Count && nIdx < cColumnData.m_ProcessingList.Count; nIdx++)
            {
                if (m_ProcessingList[nIdx].ProcessType == SCDefine.EProcessType.QUOTE)
                {
                    break;
                }
                if (m_ProcessingList[nIdx].ProcessType == cColumnData.m_ProcessingList[nIdx].ProcessType)
                {
                    VCProcessing vProcessingSource;
                    vProcessingSource = m_ProcessingList[nIdx];
                    // Defaults to the current step, so a type missing from the switch below writes
                    // the same object back.
                    VCProcessing vProcessingTarget = vProcessingSource;
                    SCDefine.EProcessType eType = cColumnData.m_ProcessingList[nIdx].ProcessType;
                    switch (eType)
                    {
                        case SCDefine.EProcessType.CLEANSING:
                            vProcessingTarget = cColumnData.m_ProcessingList[nIdx] as CCleansing;
                            break;
                        case SCDefine.EProcessType.NUMERIC_CALCULATION:
                            vProcessingTarget = cColumnData.m_ProcessingList[nIdx] as CNumericCalculation;
                            break;
                        case SCDefine.EProcessType.DATE_CALCULATION:
                            vProcessingTarget = cColumnData.m_ProcessingList[nIdx] as CDateCalculation;
                            break;
                        case SCDefine.EProcessType.TIME_CALCULATION:
                            vProcessingTarget = cColumnData.m_ProcessingList[nIdx] as CTimeCalculation;
                            break;
                        case SCDefine.EProcessType.QUOTE:
                            vProcessingTarget = cColumnData.m_ProcessingList[nIdx] as CQuotation;
                            break;
                        case SCDefine.EProcessType.COMBINE:
                            vProcessingTarget = cColumnData.m_ProcessingList[nIdx] as CCombine;
                            break;
                        case SCDefine.EProcessType.ASSIST:
                            vProcessingTarget = cColumnData.m_ProcessingList[nIdx] as CAssist;
                            break;
                        case SCDefine.EProcessType.RANK:
                            vProcessingTarget = cColumnData.m_ProcessingList[nIdx] as CRanking;
                            break;
                        case SCDefine.EProcessType.PERIOD:
                            vProcessingTarget = cColumnData.m_ProcessingList[nIdx] as CPeriod;
                            break;
                        case SCDefine.EProcessType.REPLACE:
                            vProcessingTarget = cColumnData.m_ProcessingList[nIdx] as CReplace;
                            break;
                    }

                    m_ProcessingList[nIdx] = vProcessingTarget;
                }
            }
        }

        /// <summary>
        /// Returns false outright when the prepared input type is CREATOR, in which case Processing
        /// reads from cExecuteInfo.CreateColumn. Otherwise it returns true only if every step
        /// reports true, and an empty list gives true. The answer depends on Prepare having run,
        /// because before that the execution type is the SOURCE default.
        /// </summary>
        public bool CanThread()
        {
            bool bRet = true;
            
            if(m_eTargetColumnTypeEx != SCDefine.EColumnType.CREATOR)
            { 
                foreach(VCProcessing cProcessing in m_ProcessingList)
                {
                    if(!cProcessing.CanThread())
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Must run before CanThread and Processing. For NONE the index field keeps its previous
        /// value, but Processing ignores it because NONE matches no case there. Each step is then
        /// prepared in list order with the same execution info.
        /// </summary>
        public void Prepare(CExecuteInfo cExecuteInfo)
        {
            switch(m_eTargetColumnType)
            {
                case SCDefine.EColumnType.SOURCE:
                    m_eTargetColumnTypeEx = SCDefine.EColumnType.SOURCE;
                    m_nTargetColumnIDEx = m_nTargetColumnIndex;
                    break;
                case SCDefine.EColumnType.CREATOR:
                    m_eTargetColumnTypeEx = SCDefine.EColumnType.CREATOR;
                    m_nTargetColumnIDEx = m_nTargetColumnIndex;
                    break;
                case SCDefine.EColumnType.NONE:
                    m_eTargetColumnTypeEx = SCDefine.EColumnType.NONE;
                    break;
            }

            foreach(VCProcessing cProcessing in m_ProcessingList)
            {
                cProcessing.Prepare(cExecuteInfo);
            }
        }
        /// <summary>
        /// Starts from an empty string. A SOURCE index outside the ResouceColumn range, or a
        /// CREATOR entry that is out of range, null or empty, also leaves the input empty rather
        /// than failing. With no steps it returns SUCCESS with RetValue empty, not the input value.
        /// </summary>
        public SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, out string RetValue)
        {
            RetValue = string.Empty;
            string strTargetData = string.Empty;
            switch (m_eTargetColumnTypeEx)
            {
                case SCDefine.EColumnType.SOURCE:
                    if(0 <= m_nTargetColumnIDEx && m_nTargetColumnIDEx < cExecuteInfo.ResouceColumn.Count)
                    {
                        strTargetData = cExecuteInfo.ResouceColumn[m_nTargetColumnIDEx];
                    }
                    break;
                case SCDefine.EColumnType.CREATOR:
                    if(0 <= m_nTargetColumnIDEx && m_nTargetColumnIDEx < cExecuteInfo.CreateColumn.Length)
                    {
                        if(!string.IsNullOrEmpty(cExecuteInfo.CreateColumn[m_nTargetColumnIDEx]))
                        {
                            strTargetData = cExecuteInfo.CreateColumn[m_nTargetColumnIDEx];
                        }
                    }
                    break;
            }
            // Chains the steps: with input "x", if step 1 outputs "y", step 2 receives "y". Any
            // result other than INVALID counts as passing. On INVALID the method returns at once,
            // and RetValue holds whatever the failing step wrote.
            foreach(VCProcessing cProcessing in m_ProcessingList)
            {
                SCProcessing.ERetValue eResult =  cProcessing.Processing(cExecuteInfo, strTargetData, out RetValue);
                if(SCProcessing.ERetValue.INVALID != eResult)
                {
                    strTargetData = RetValue;
                }
                else
                {
                    return SCProcessing.ERetValue.INVALID;
                }
            }
            return SCProcessing.ERetValue.SUCCESS;
        }

        /// <summary>
        /// Scans forward to the first CreateColumn element that has attributes, then stops after
        /// loading it; an attribute-less element with that name is skipped and scanning continues.
        /// The step list is cleared before the attributes are parsed. Bad id text makes uint.Parse
        /// throw, and an unknown column type name makes Enum.Parse throw. Bad targetIndex or count
        /// text falls back to 0. Prepare is still needed afterwards, because the execution fields
        /// are not loaded here.
        /// </summary>
        public void Read(XmlReader cXmlReader)
        {
            while (cXmlReader.Read())
            {
                if (cXmlReader.NodeType == XmlNodeType.Element)
                {
                    if (cXmlReader.Name == XML_ELEMENT)
                    {
                        if (cXmlReader.HasAttributes)
                        {
                            m_ProcessingList.Clear();
                            int nCount = 0;
                            for (int i = 0; i < cXmlReader.AttributeCount; ++i)
                            {
                                cXmlReader.MoveToAttribute(i);
                                switch (cXmlReader.Name)
                                {
                                    case XML_ATTR_ID:
                                        m_unID = uint.Parse(cXmlReader.Value);
                                        break;
                                    case XML_ATTR_TARGET_COLUMN_TYPE:
                                        m_eTargetColumnType = (SCDefine.EColumnType)Enum.Parse(typeof(SCDefine.EColumnType), cXmlReader.Value);
                                        break;
                                    case XML_ATTR_TARGET_INDEX:
                                        int nResult;
                                        if (!int.TryParse(cXmlReader.Value, out nResult))
                                        {
                                            nResult = 0;
                                        }
                                        m_nTargetColumnIndex = nResult;
                                        break;
                                    case XML_ATTR_NAME:
                                        m_Name = cXmlReader.Value;
                                        break;
                                    case XML_ATTR_COUNT:
                                        if(!int.TryParse(cXmlReader.Value, out nCount))
                                        {
                                            nCount = 0;
                                        }
                                        break;
                                }
                            }
                            // A count of 0 or an unreadable count means no child steps are read,
                            // even if the file contains some.
                            if(0 < nCount)
                            {
                                bool bDone = false;
                                // Each step element reads its own content through
                                // cProcessing.Read. The loop ends when the declared count is
                                // reached or at the first element whose name is not listed below;
                                // that unlisted element has already been consumed from the reader
                                // by then.
                                while(!bDone && cXmlReader.Read())
                                {
                                    if (cXmlReader.NodeType == XmlNodeType.Element)
                                    {
                                        VCProcessing cProcessing = null;
                                        switch (cXmlReader.Name)
                                        {
                                            case "Assist":
                                                cProcessing = new CAssist();
                                                break;
                                            // The name matched here is "Cleasing", exactly as
                                            // written.
                                            case "Cleasing":
                                                cProcessing = new CCleansing();
                                                break;
                                            case "Combine":
                                                cProcessing = new CCombine();
                                                break;
                                            case "Ranking":
                                                cProcessing = new CRanking();
                                                break;
                                            case "Replace":
                                                cProcessing = new CReplace();
                                                break;
                                            case "NumericCalculation":
                                                cProcessing = new CNumericCalculation();
                                                break;
                                            case "DateCalculation":
                                                cProcessing = new CDateCalculation();
                                                break;
                                            case "TimeCalculation":
                                                cProcessing = new CTimeCalculation();
                                                break;
                                            case "Period":
                                                cProcessing = new CPeriod();
                                                break;
                                            case "Quotation":
                                                cProcessing = new CQuotation();
                                                break;
                                            default:
                                                bDone = true;
                                                break;

                                        }
                                        if (cProcessing != null)
                                        {
                                            cProcessing.Read(cXmlReader);
                                            m_ProcessingList.Add(cProcessing);
                                            // With count=2 this stops right after the second step,
                                            // leaving any later nodes for the caller.
                                            if (nCount == m_ProcessingList.Count)
                                            {
                                                bDone = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // Returns the reader to the owning element if it is still on an
                            // attribute; after child steps have been read, the reader stays where
                            // the last read left it.
                            cXmlReader.MoveToElement();
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the attributes in a fixed order and sets count from the live list size, which is
        /// what Read later uses to know how many child steps to load. Each step then writes its own
        /// element inside CreateColumn. The execution-time fields set by Prepare are not stored.
        /// </summary>
        public void Write(XmlWriter cXmlWriter)
        {
            cXmlWriter.WriteStartElement(XML_ELEMENT);
            cXmlWriter.WriteAttributeString(XML_ATTR_ID, string.Empty, m_unID.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_TARGET_COLUMN_TYPE, string.Empty, m_eTargetColumnType.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_TARGET_INDEX, string.Empty, m_nTargetColumnIndex.ToString());
            cXmlWriter.WriteAttributeString(XML_ATTR_NAME, String.Empty, m_Name);
            cXmlWriter.WriteAttributeString(XML_ATTR_COUNT, String.Empty, m_ProcessingList.Count.ToString());
            foreach(VCProcessing cProcessing in m_ProcessingList)
            {
                cProcessing.Write(cXmlWriter);
            }
            cXmlWriter.WriteEndElement();
        }

    }
}
