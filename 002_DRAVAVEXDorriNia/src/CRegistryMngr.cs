/*
 * Builds a CRegistryInf and a typed accessor object for each value of SCRegistryInf.ERegistryID,
 * then routes every get, set and delete call to the accessor stored for the requested ID. The
 * constructor fills m_cRagistryTable from the enum first. It then reads each entry's eDataType to
 * choose CNumericRegistry, CMultiStringRegistry or CStringRegistry, and stores that object in
 * m_hRegistryInf keyed by eRegistryID. The public methods keep no state of their own and return
 * the accessor's result.
 */
using System;
using System.Collections;

namespace DRAVAVEX.DorriNia
{
    internal class CRegistryMngr
    {
        /// <summary>
        /// Holds one CRegistryInf per enum value, in the order Enum.GetValues returns them (sorted
        /// by underlying value), and is read only by the constructor.
        /// </summary>
        private CRegistryInf[] m_cRagistryTable;

        /// <summary>
        /// Maps each ERegistryID to its typed accessor, so every defined ID has an entry once the
        /// constructor returns.
        /// </summary>
        private Hashtable m_hRegistryInf;

        public CRegistryMngr()
        {
            SCRegistryInf.ERegistryID[] Values = (SCRegistryInf.ERegistryID[])Enum.GetValues(typeof(SCRegistryInf.ERegistryID));
            int nLength = Values.Length;

            // Sized from the enum so that slot i lines up with Values[i]; an enum with three
            // members gives three slots.
            m_cRagistryTable = new CRegistryInf[nLength];

            for (int i = 0; i < nLength; i++)
            {
                m_cRagistryTable[i] = new CRegistryInf(Values[i]);
            }

            m_hRegistryInf = new Hashtable();

            // Chooses the accessor class from each entry's data type: numeric and multi-string
            // types get their own classes, and any other type falls back to CStringRegistry.
            for (int i = 0; i < nLength; i++)
            {
                if (SCRegistryInf.ERegDataType.REGDATATYPE_NUMERIC == m_cRagistryTable[i].eDataType)
                {
                    CNumericRegistry cEntry = new CNumericRegistry(m_cRagistryTable[i]);
                    // Indexer assignment replaces an earlier value for the same key instead of
                    // throwing, so an ID seen twice keeps the accessor built last.
                    m_hRegistryInf[m_cRagistryTable[i].eRegistryID] = cEntry;
                }
                else if (SCRegistryInf.ERegDataType.REGDATATYPE_MULTI_STRING == m_cRagistryTable[i].eDataType)
                {
                    CMultiStringRegistry cEntry = new CMultiStringRegistry(m_cRagistryTable[i]);
                    m_hRegistryInf[m_cRagistryTable[i].eRegistryID] = cEntry;
                }
                else
                {
                    CStringRegistry cEntry = new CStringRegistry(m_cRagistryTable[i]);
                    m_hRegistryInf[m_cRagistryTable[i].eRegistryID] = cEntry;
                }
            }
        }

        /// <summary>
        /// Each method below looks up the ID, casts the stored object to the family its name
        /// implies and forwards its arguments. Callers must pick the family that matches the ID's
        /// eDataType. An ID that is not defined in the enum finds null, and the call fails.
        /// </summary>
        public string GetStringValue(SCRegistryInf.ERegistryID eParameterID)
        {
            return ((CStringRegistry)(m_hRegistryInf[eParameterID])).GetStringValue();
        }

        /// <summary>
        /// nNumber is passed through unchanged, and CStringRegistry decides what it selects.
        /// </summary>
        public string GetStringValue(SCRegistryInf.ERegistryID eParameterID, int nNumber)
        {
            return ((CStringRegistry)(m_hRegistryInf[eParameterID])).GetStringValue(nNumber);
        }

        public string[] GetMultiStringValue(SCRegistryInf.ERegistryID eParameterID)
        {
            return ((CMultiStringRegistry)(m_hRegistryInf[eParameterID])).GetMultiStringValue();
        }

        public string[] GetMultiStringValue(SCRegistryInf.ERegistryID eParameterID, int nNumber)
        {
            return ((CMultiStringRegistry)(m_hRegistryInf[eParameterID])).GetMultiStringValue(nNumber);
        }

        public int GetNumericValue(SCRegistryInf.ERegistryID eParameterID)
        {
            return ((CNumericRegistry)(m_hRegistryInf[eParameterID])).GetNumericValue();
        }

        public int GetNumericValue(SCRegistryInf.ERegistryID eParameterID, int nNumber)
        {
            return ((CNumericRegistry)(m_hRegistryInf[eParameterID])).GetNumericValue(nNumber);
        }

        /// <summary>
        /// Returns the accessor's bool as is, with no checks added here.
        /// </summary>
        public bool SetStringValue(SCRegistryInf.ERegistryID eParameterID, string strValue)
        {
            return ((CStringRegistry)(m_hRegistryInf[eParameterID])).SetStringValue(strValue);
        }

        public bool SetStringValue(SCRegistryInf.ERegistryID eParameterID, string strValue, int nNumber)
        {
            return ((CStringRegistry)(m_hRegistryInf[eParameterID])).SetStringValue(strValue, nNumber);
        }

        public bool SetMultiStringValue(SCRegistryInf.ERegistryID eParameterID, string[] strValue)
        {
            return ((CMultiStringRegistry)(m_hRegistryInf[eParameterID])).SetMultiStringValue(strValue);
        }

        public bool SetMultiStringValue(SCRegistryInf.ERegistryID eParameterID, string[] strValue, int nNumber)
        {
            return ((CMultiStringRegistry)(m_hRegistryInf[eParameterID])).SetMultiStringValue(strValue, nNumber);
        }

        public bool SetNumericValue(SCRegistryInf.ERegistryID eParameterID, int nValue)
        {
            return ((CNumericRegistry)(m_hRegistryInf[eParameterID])).SetNumericValue(nValue);
        }

        public bool SetNumericValue(SCRegistryInf.ERegistryID eParameterID, int nValue, int nNumber)
        {
            return ((CNumericRegistry)(m_hRegistryInf[eParameterID])).SetNumericValue(nValue, nNumber);
        }

        /// <summary>
        /// The delete methods use the same lookup-and-cast pattern, and each has an overload that
        /// forwards nNumber.
        /// </summary>
        public bool DeleteStringRegistry(SCRegistryInf.ERegistryID eParameterID) { return ((CStringRegistry)(m_hRegistryInf[eParameterID])).DeleteRegistry(); }
        public bool DeleteStringRegistry(SCRegistryInf.ERegistryID eParameterID, int nNumber) { return ((CStringRegistry)(m_hRegistryInf[eParameterID])).DeleteRegistry(nNumber); }
        public bool DeleteMultiStringRegistry(SCRegistryInf.ERegistryID eParameterID) { return ((CMultiStringRegistry)(m_hRegistryInf[eParameterID])).DeleteRegistry(); }
        public bool DeleteMultiStringRegistry(SCRegistryInf.ERegistryID eParameterID, int nNumber) { return ((CMultiStringRegistry)(m_hRegistryInf[eParameterID])).DeleteRegistry(nNumber); }
        public bool DeleteNumericRegistry(SCRegistryInf.ERegistryID eParameterID) { return ((CNumericRegistry)(m_hRegistryInf[eParameterID])).DeleteRegistry(); }
        public bool DeleteNumericRegistry(SCRegistryInf.ERegistryID eParameterID, int nNumber) { return ((CNumericRegistry)(m_hRegistryInf[eParameterID])).DeleteRegistry(nNumber); }
    }
}
