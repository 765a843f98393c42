/*
 * Holds one template group's ID, display order, name, type, contract value and template IDs, and
 * turns a dictionary of groups into a list ordered by Order. SortByOrder uses
 * CompareKeyValuePairByOrder as its comparison and ignores the dictionary keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVAVEX.DorriNia
{
    public class CTemplateGroupInfo
    {
        public static int CompareKeyValuePairByOrder(KeyValuePair<uint, CTemplateGroupInfo> x, KeyValuePair<uint, CTemplateGroupInfo> y)
        {
            // Compares by Order alone, so groups with Order 2 and 5 compare as -1.
            if (x.Value.Order < y.Value.Order)
            {
                return -1;
            }
            else if (x.Value.Order > y.Value.Order)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        public static List<CTemplateGroupInfo> SortByOrder(
            Dictionary<uint, CTemplateGroupInfo> dict)
        {
            List<KeyValuePair<uint, CTemplateGroupInfo>> listData =  
                new List<KeyValuePair<uint, CTemplateGroupInfo>>(dict);
            List<CTemplateGroupInfo> result = new List<CTemplateGroupInfo>();

            // List.Sort is not stable, so groups with equal Order may come out in any relative
            // order.
            listData.Sort(CompareKeyValuePairByOrder);
            foreach(KeyValuePair<uint, CTemplateGroupInfo> item in listData)
            {
                result.Add(item.Value);
            }

            return result;
        }

        public uint ID { get; set; }
        public uint Order { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public int Contract { get; set; }
        /// <summary>
        /// Neither constructor derives this from TemplateIdList; the second one leaves it at 0.
        /// </summary>
        public uint TemplateCount { get; set; }
        public List<uint> TemplateIdList { get; set; }

        public string TypeString
        {
            get
            {
                string result = "";
                // Only Type 0 has a named label; every other value gives the undefined label.
                if (this.Type == 0)
                {
                    result = "ゼロ";
                }
                else
                {
                    result = "未定義";
                }
                return result;
            }
        }

        /// <summary>
        /// Leaves TemplateIdList null.
        /// </summary>
        public CTemplateGroupInfo()
        {
            this.ID = 0;
            this.Order = 0;
            this.Name = "";
            this.Type = 0;
            this.Contract = 0;
            this.TemplateCount = 0;
        }

        public CTemplateGroupInfo(
            uint ID,
            uint Order,
            string Name,
            int Type,
            int Contract,
            uint[] TemplateID)
        {
            this.ID = ID;
            this.Order = Order;
            this.Name = Name;
            this.Type = Type;
            this.Contract = Contract;
            this.TemplateIdList = new List<uint>();
            // Copies the IDs into a new list, so later changes to the passed array do not affect
            // the group.
            this.TemplateIdList.AddRange(TemplateID);
        }
    }
}
