/*
 * Builds list-table contents from the shared CAccessorList instance and keeps one built result in
 * a cache. CListTableCache hands out its single cached CListTableContents, building a new one
 * through CListTableBuilder when none is held or, for the maxCount overload, when the cached
 * maxCount differs. The overload taking CChartListDataASP builds through CListTableBuilderASP, and
 * only when nothing is cached yet. CListTableBuilder writes maxCount into the accessor before
 * reading the spec, records and numeric items from it. CListTableSpec and CListTableRecord hold
 * the table settings and the per-row values.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    class CListTableBuilder
    {
        /// <summary>
        /// Writes to the shared singleton, so the new limit stays in place for every later user of
        /// the accessor, not just this builder.
        /// </summary>
        private void SetMaxCount(int maxCount)
        {
            CAccessorList accessorList = CAccessorList.GetInstance();

            accessorList.MaxCount = maxCount;
        }

        private CListTableSpec CreateListTableSpec()
        {
            CListTableSpec listTableSpec = new CListTableSpec();
            CAccessorList accessorList = CAccessorList.GetInstance();

            // Sum view is chosen only when the accessor mode equals HSM_MODE_SUMVIEW; every other
            // mode gives false.
            listTableSpec.IsSumView = (accessorList.Type == CImportHelper.EViewMode.HSM_MODE_SUMVIEW) ? true : false;

            // Both branches copy the same accessor values into the spec, and Hierarchy keeps its
            // default null here.
            if (listTableSpec.IsSumView == true)
            {
                listTableSpec.LayerLevel = (int)accessorList.SumLevelCount;
                listTableSpec.CurrentItemName = accessorList.CurrentItemName;
                listTableSpec.CurrentLayer = (int)accessorList.CurrentLayer;
                listTableSpec.RankEnabled = accessorList.RankingEnabled;

                int tableCount = (int)accessorList.DataCount;
            }
            else
            {
                listTableSpec.LayerLevel = (int)accessorList.SumLevelCount;
                listTableSpec.CurrentItemName = accessorList.CurrentItemName;
                listTableSpec.CurrentLayer = (int)accessorList.CurrentLayer;
                listTableSpec.RankEnabled = accessorList.RankingEnabled;

                int tableCount = (int)accessorList.DataCount;
            }

            return listTableSpec;
        }

        private List<CListTableRecord> CreateRecordData()
        {
            CAccessorList listProxy = CAccessorList.GetInstance();

            return listProxy.Records;
        }

        private List<CNumDataItem> CreateNumData()
        {
            CAccessorList listProxy = CAccessorList.GetInstance();

            return listProxy.NumDataItems;
        }

        public CListTableContents CreateListTable(int maxCount)
        {
            CListTableContents listTable = new CListTableContents(maxCount);

            // Runs before the reads below so the accessor already holds this maxCount when spec,
            // records and numeric items are taken from it.
            SetMaxCount(maxCount);

            listTable.ListSpec = CreateListTableSpec();
            listTable.RecordDataList = CreateRecordData();
            // Replaces the empty list the spec creates by default with the accessor's numeric
            // items.
            listTable.ListSpec.NumDataItems = CreateNumData();

            return listTable;
        }
    }

    public class CListTableCache
    {
        /// <summary>
        /// The one entry every GetListTableContents overload returns; null means the next call must
        /// build.
        /// </summary>
        private CListTableContents m_singleCache = null;

        private Dictionary<int, CListTableContents> m_mainCache = new Dictionary<int, CListTableContents>();

        public CListTableCache()
        {
        }

        public void Clear()
        {
            // Dropping both caches forces the next getter call to build fresh contents.
            m_mainCache = new Dictionary<int, CListTableContents>();
            m_singleCache = null;
        }

        private CListTableContents InitTableCache(int maxCount)
        {
            CListTableBuilder listTableBuilder = new CListTableBuilder();
            CListTableContents contentsCache = listTableBuilder.CreateListTable(maxCount);

            return contentsCache;
        }

        public CListTableContents GetListTableContents(int maxCount)
        {
            // A hit needs an entry and the same maxCount: cached with 50, a request for 50 returns
            // it, while a request for 100 builds anew and replaces it.
            if (m_singleCache != null && maxCount == m_singleCache.MaxCount)
            {
                return m_singleCache;
            }
            CListTableContents cache = new CListTableContents(InitTableCache(maxCount));
            m_singleCache = cache;

            return m_singleCache;
        }

        public CListTableContents GetListTableContents(CChartListDataASP srcData, int maxCount)
        {
            // Once an entry exists, srcData and maxCount are ignored, even if that entry was built
            // from the accessor with another maxCount.
            if (m_singleCache == null)
            {
                CListTableBuilderASP listTableBuilder = new CListTableBuilderASP();
                CListTableContents cache = new CListTableContents(listTableBuilder.CreateListTable(srcData, maxCount));
                m_singleCache = cache;
            }

            return m_singleCache;
        }

        public CListTableContents GetListTableContents()
        {
            if (m_singleCache == null)
            {
                // An empty cache is filled using maxCount -1; an existing entry is returned
                // whatever maxCount it was built with.
                CListTableContents cache = new CListTableContents(InitTableCache(-1));
                m_singleCache = cache;
            }

            return m_singleCache;
        }
    }

    public class CListTableSpec
    {
	    /// <summary>
	    /// Until set, the spec reads as a sum view with layer values of -1.
	    /// </summary>
	    private bool				m_isSum = true;
	    private int					m_currentLayer = -1;
	    private int					m_layerLevel = -1;
	    private string				m_currentItemName;
	    private List<CHieItem>		m_lItem = null;
	    private List<CNumDataItem>	m_lnumItems = new List<CNumDataItem>();
	    private List<bool>			m_rankEnabled = new List<bool>();

        public bool IsSumView
        {
            get { return m_isSum; }
            set { m_isSum = value; }
        }

        public string CurrentItemName
        {
            get { return m_currentItemName; }
            set { m_currentItemName = value; }
        }

        public int CurrentLayer
        {
            get { return m_currentLayer; }
            set { m_currentLayer = value; }
        }

        public int LayerLevel
        {
            get { return m_layerLevel; }
            set { m_layerLevel = value; }
        }

        public List<CHieItem> Hierarchy
        {
            get { return m_lItem; }
            set { m_lItem = value; }
        }

        public List<CNumDataItem> NumDataItems
        {
            get { return m_lnumItems; }
            set { m_lnumItems = value; }
        }

        /// <summary>
        /// Write-only; the flags are read one column at a time through IsRankingEnabled.
        /// </summary>
        public List<bool> RankEnabled
        {
            set { m_rankEnabled = value; }
        }

        public bool IsRankingEnabled(int numId)
        {
            // numId indexes the list directly, so a value outside it throws
            // ArgumentOutOfRangeException instead of returning false.
            return m_rankEnabled[numId];
        }
    }

    public class CListTableRecord : ICloneable
    {
        private CDataUnit m_data;
        private List<double> m_ldVals = new List<double>();
        private List<int> m_lnRankings = new List<int>();
        private List<String> m_strVals = new List<String>();

        public CListTableRecord()
        {
            m_data = null;
        }

        /// <summary>
        /// Builds a new CDataUnit from the given one's fields and copies each list, so later edits
        /// to the caller's lists do not reach this record; a null data argument throws.
        /// </summary>
        public CListTableRecord(CDataUnit data, List<double> values, List<int> lnRankings, List<String> strVals)
        {
            m_data = new CDataUnit(data.OrderId, data.Name, data.Id);
            m_ldVals = new List<double>(values);
            m_lnRankings = new List<int>(lnRankings);
            m_strVals = new List<String>(strVals);
        }

        public CDataUnit DataUnit
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public List<double> NumDataValues
        {
            get { return m_ldVals; }
            set { m_ldVals = value; }
        }

        public List<String> StrDataValues
        {
            get { return m_strVals; }
            set { m_strVals = value; }
        }

        public List<int> Rankings
        {
            get { return m_lnRankings; }
            set { m_lnRankings = value; }
        }

        public bool IsRankingEnabled(int numId)
        {
            bool flg = false;
            // A nonzero ranking means enabled, and an index past the end gives false: with two
            // rankings, numId 3 returns false.
            if (numId < m_lnRankings.Count && m_lnRankings[numId] != 0)
            {
                flg = true;
            }
            return flg;
        }

        #region IClonable メンバ

        public object Clone()
        {
            // Goes through the copying constructor, so the clone gets its own lists and data unit;
            // a record whose data unit is still null cannot be cloned.
            return new CListTableRecord(m_data, m_ldVals, Rankings, StrDataValues);
        }
        #endregion
    }
}
