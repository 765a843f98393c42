/*
 * Describes one relation of a data matching job: the join kind, the master file, the key column in
 * the source and in the master, and a filter column with its condition. A new instance and Clear
 * hold a left join on MASTER1, with every column index at -1 and an empty condition. The copy
 * constructor copies each of the six properties.
 */
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ結合のリレーション（関連付け種別、マスターファイル、キー項目、絞り込み項目と条件）。項目番号は 0 から、-1 は未設定。
    /// </summary>
    public class CDataMatchingRelation
    {
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDataMatchingKind
        {
            /// <summary>
            /// LEFT is pinned to 0, so it is also the value an unset enum field holds.
            /// </summary>
            [EnumDisplayName("左結合")]
            LEFT = 0,
            [EnumDisplayName("等結合")]
            INNER,
            [EnumDisplayName("不一致")]
            NOTIN,
        }

        public EDataMatchingKind JoinType { get; set; }
        public CDataMatchingInfo.EMasterFileKind MasterFileID { get; set; }
        public int SourceKeyItem { get; set; }
        public int MasterKeyItem { get; set; }
        public int FilterByItem { get; set; }
        public string FilterCondition { get; set; }

        public CDataMatchingRelation()
        {
            Clear();
        }

        /// <summary>
        /// Reads every property of obj, so passing null throws a NullReferenceException.
        /// </summary>
        public CDataMatchingRelation(CDataMatchingRelation obj)
        {
            JoinType = obj.JoinType;
            MasterFileID = obj.MasterFileID;
            SourceKeyItem = obj.SourceKeyItem;
            MasterKeyItem = obj.MasterKeyItem;
            FilterByItem = obj.FilterByItem;
            FilterCondition = obj.FilterCondition;
        }

        public void Clear()
        {
            JoinType = EDataMatchingKind.LEFT;
            MasterFileID = CDataMatchingInfo.EMasterFileKind.MASTER1;
            SourceKeyItem = -1;
            MasterKeyItem = -1;
            FilterByItem = -1;
            FilterCondition = "";
        }
    }
}
