/*
 * Reads a list header once, at construction, through CListHeaderInfo and exposes its fields as
 * properties. Column names come from one tab-separated string and are paired by index with the
 * format entries. Condition formats are keyed by their number for lookup by CListInfo. The width
 * setting is reduced from a flag to AUTO or FIX.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public class CListHeader
    {
        public CListHeader(string PartFilePath, CLinearPosition cLinearPosition)
        {
            // Created before ReadHeader runs, so ListItemInfo is never null after construction.
            ListItemInfo = new List<CListItemInfo>();
            ReadHeader(PartFilePath, cLinearPosition);
        }

        public CTitle Title
        {
            get;
            set;
        }

        public string UnitName
        {
            get;
            set;
        }

        public string TargetData
        {
            get;
            set;
        }

        public string Comment
        {
            get;
            set;
        }

        public List<CListItemInfo> ListItemInfo
        {
            get;
            set;
        }

        public SCPartFile.EWidthAdjust WidthAdjust
        {
            get;
            set;
        }

        public Boolean Folding
        {
            get;
            set;
        }

        public Boolean ShowDataList
        {
            get;
            set;
        }

        public bool DetailDisplay
        {
            get;
            set;
        }

        public Dictionary<int, CConditionFormat> ConditionFormatList
        {
            get;
            set;
        }

        public CLinearPosition DataStartPosition
        {
            get;
            set;
        }

        public CSlicingInfo SlicingInfo
        {
            get;
            set;
        }

        private void ReadHeader(string PartFilePath, CLinearPosition cLinearPosition)
        {
            CListHeaderInfo cListHeaderInfo = new CListHeaderInfo();
            cListHeaderInfo.Read(PartFilePath, cLinearPosition);

            m_nVersion = cListHeaderInfo.Version;
            Title = cListHeaderInfo.cTitle;
            UnitName = cListHeaderInfo.UnitName;
            TargetData = cListHeaderInfo.TargetData;
            Comment = cListHeaderInfo.Comment;
            Folding = cListHeaderInfo.Folding;
            ShowDataList = cListHeaderInfo.ShowDataList;
            DetailDisplay = cListHeaderInfo.DetailDisplay;
            // Example: "A\tB\tC" yields three columns. ListItemFormatList must have at least as
            // many entries as there are names, because it is indexed by the same position.
            string[] ItemName = cListHeaderInfo.ItemName.Split('\t');
            ListItemInfo.Clear();
            for (int ii = 0; ii < ItemName.Length; ii++)
            {
                CListItemInfo e = new CListItemInfo();
                e.Name = ItemName[ii];
                e.ItemAttr = cListHeaderInfo.ListItemFormatList[ii].ItemAttr;
                e.BackColor = cListHeaderInfo.ListItemFormatList[ii].BackColor;
                ListItemInfo.Add(e);
            }
            // A true AutoWidth maps to AUTO and false maps to FIX.
            WidthAdjust = cListHeaderInfo.AutoWidth ? SCPartFile.EWidthAdjust.AUTO : SCPartFile.EWidthAdjust.FIX;
            ConditionFormatList = new Dictionary<int, CConditionFormat>();
            foreach (CConditionFormat e in cListHeaderInfo.ConditionFormatList)
            {
                // When two formats share a number, the first one kept wins and later ones are
                // dropped.
                if (!ConditionFormatList.ContainsKey(e.No))
                {
                    ConditionFormatList.Add(e.No, e);
                }
            }
            DataStartPosition = cListHeaderInfo.DataStartPosition;
            SlicingInfo = cListHeaderInfo.SlicingInfo;
            return;
        }

        private int m_nVersion;
    }
}
