/*
 * Holds the settings and data holders used to build numeric tables. CSpecNumSelection keeps two
 * lists: the full ordered list of numeric IDs, where each ID's position is its order index, and
 * the list of selected IDs. Methods that take an order index look the ID up in the first list
 * before reading or changing the second. Several selection methods select the first numeric ID
 * when nothing is selected. The title classes store their font as a string for XML serialization,
 * and CTableDataDirector runs a builder's hierarchy, data-unit and value steps in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 表示数値項目に対する選択情報
    /// </summary>
    [Serializable]
    public class CSpecNumSelection : ICloneable
    {
        public CSpecNumSelection(List<uint> NumericIDs)
        {
            // Copies the caller's list, so later changes to that list do not shift the order-index
            // mapping. The selection starts empty.
            m_NumericIDs = new List<uint>(NumericIDs);
        }

        /// <summary>
        /// 全部を未選択状態にする
        /// </summary>
        public void ClearSelection()
        {
            m_selectedIds.Clear();
        }

        //指定による選択要素を「選択中」にする
        public bool AddSelectedId(int nOrderID)
        {
            // The duplicate check uses the order index. Adding an index that is already selected
            // returns false and changes nothing.
            if (Selected(nOrderID) == true)
            {
                return false;
            }
            // An order index past the end of the numeric list returns false and leaves the
            // selection unchanged.
            if (nOrderID < m_NumericIDs.Count)
               {
                   m_selectedIds.Add(m_NumericIDs[nOrderID]);
               }
               else
               {
                   return false;
               }

            return true;
        }

        /// <summary>
        /// 数値の項目に選択状態を与える
        /// </summary>
        public void AddSelectedId(List<uint> SelectID)
        {
            // Incoming IDs are added only if not already selected. They are not checked against
            // the numeric list, so IDs not in that list can also be added.
            foreach (uint id in SelectID )
            {
                if (Selected(id) != true  )
                { m_selectedIds.Add(id); }
            }
            // Selects the first numeric item when nothing ended up selected. For example, an empty
            // SelectID with numeric IDs {7, 9} gives the selection {7}.
            if (m_selectedIds.Count == 0 && 0 < m_NumericIDs.Count)
            {
                m_selectedIds.Add(m_NumericIDs[0]);
            }
        }

        /// <summary>
        /// Replaces the numeric list with the items' IDs, in item order. Existing selections are
        /// kept even if their IDs no longer appear; GetSelectedCount and GetSelectedNumId skip such
        /// IDs.
        /// </summary>
        public void AdjustSelected(List<CNumDataItem> NumDataItem)
        {
            List<uint> idList = new List<uint>();
            foreach (CNumDataItem agg in NumDataItem)
            {
                idList.Add(agg.Id);
            }
            m_NumericIDs = new List<uint>(idList);

            // Selects the first item when nothing is selected, the same as in the list overload of
            // AddSelectedId.
            if (m_selectedIds.Count == 0 && 0 < m_NumericIDs.Count)
            {
                m_selectedIds.Add(m_NumericIDs[0]);
            }
        }

        public void Deselect(int nOrderID)
        {
            // An order index that is not selected, including one out of range, is ignored.
            if (Selected(nOrderID) != true  )
            {
                return ;
            }
            if (nOrderID < m_NumericIDs.Count)
            {
                m_selectedIds.Remove(m_NumericIDs[nOrderID]);
            }
        }

        public void SetSelected(int nOrderID, bool selected)
        {
            // Forwards to AddSelectedId or Deselect and drops AddSelectedId's success flag.
            if (selected == true)
            {
                AddSelectedId(nOrderID);
            }
            else
            {
                Deselect(nOrderID);
            }
        }


        /// <summary>
        /// Returns the live list, not a copy. Changing it changes what every order index refers to.
        /// </summary>
        public List<uint> NumericIDs
        { get { return m_NumericIDs; } }

        public int GetSelectedCount()
        {
            // Counts only selected IDs that still exist in the numeric list. For example, numeric
            // {3, 5} with selected {5, 8} gives 1.
            List<uint> selectCount = new List<uint>();
            foreach (uint id in m_selectedIds)
            {
                if (m_NumericIDs.Contains(id) == true)
                {
                    selectCount.Add(id);
                }
            }
            return selectCount.Count;
        }

        public bool Selected(int OrderId)
        {
            // An order index past the end of the numeric list reports false instead of throwing.
            if (OrderId < m_NumericIDs.Count)
            {
                if (m_selectedIds.Contains(m_NumericIDs[OrderId]) == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 指定IDが選択対象である場合には真
        /// </summary>
        public bool Selected(uint Id)
        {
            // Checks the ID against the selection only. It is not required to be in the numeric
            // list.
            int selectIndex = m_selectedIds.IndexOf(Id);

            if (selectIndex != -1)
            {
                return true;
            }

            return false;
        }

        public List<uint> SelectedNumIds
        {
            // Returns the live selection list, kept in the order the IDs were added.
            get { return m_selectedIds; }
        }

        /// <summary>
        /// 選択されたOrderインデックスに基づいて、数値項目の順番号を得る
        /// </summary>
        /// <param name="selectedOrder">選択順</param>
        public int GetSelectedNumId(int selectedOrder)
        {
            int uint_index = 0 ;
            List<uint> selectedIds = new List<uint>() ;
            // Keeps the selected IDs still present in the numeric list, in the order they were
            // selected rather than numeric order.
            foreach (uint id in m_selectedIds )
            {
                if (m_NumericIDs.Contains(id) == true)
                {
                    selectedIds.Add(id);
                }
            }
            if (selectedOrder < selectedIds.Count)
            {
                // Turns the n-th selected ID back into its position in the numeric list. For
                // example, numeric {10, 20, 30} with selected {30, 10}: selectedOrder 0 gives 2
                // and selectedOrder 1 gives 0.
                uint_index = m_NumericIDs.IndexOf( selectedIds[selectedOrder] );

            }
            else
            {
                uint_index = -1 ;
            }

            // Any out-of-range selectedOrder returns 0, the same value as the first item, so the
            // caller cannot tell the two cases apart. In the example above, selectedOrder 2 gives
            // 0.
            if (-1 == uint_index)
            {
                uint_index = 0;
            }

            return uint_index;
        }

        public List<CNumDataItem> ExtractSelected(List<CNumDataItem> allNumItems)
        {

            List<CNumDataItem> numItems = new List<CNumDataItem>();

            foreach (CNumDataItem numItem in allNumItems)
            {
                // Tests each item's OrderId (not its Id) through the order-index mapping. The
                // result keeps the order of allNumItems, and there is no first-item fallback here.
                if (Selected(numItem.OrderId))
                {
                    numItems.Add(numItem);
                }
            }

       
            return numItems;
        }

        public List<int> ExtractSelectedOrders(List<CNumDataItem> allNumItems)
        {
            List<int> selectedOrderIndexes = new List<int>();

            // Collects positions within allNumItems, not OrderIds.
            for (int index = 0; index < allNumItems.Count; ++index)
            {
                if (Selected(allNumItems[index].OrderId))
                {
                    selectedOrderIndexes.Add(index);
                }
            }
            // When nothing matched, the first numeric ID is added to the selection, which changes
            // this object's state, and the items are scanned again. The result can still be empty
            // if no item's OrderId maps to that first ID.
            if (selectedOrderIndexes.Count == 0 && 0 < m_NumericIDs.Count)
            {
                if (Selected(m_NumericIDs[0]) != true)
                { m_selectedIds.Add(m_NumericIDs[0]); }
                for (int index = 0; index < allNumItems.Count; ++index)
                {
                    if (Selected(allNumItems[index].OrderId))
                    {
                        selectedOrderIndexes.Add(index);
                    }
                }
            } 

            return selectedOrderIndexes;
        }

        public object Clone()
        {
            // The constructor already copies the ID list. Both lists are then given fresh copies,
            // so the clone shares no list with the original.
            CSpecNumSelection cloned = new CSpecNumSelection(m_NumericIDs);
            cloned.m_selectedIds = new List<uint>(m_selectedIds);
            cloned.m_NumericIDs = new List<uint>(m_NumericIDs);
            return cloned;
        }

        private List<uint> m_selectedIds = new List<uint>();
        /// <summary>
        /// A position in this list is the order index used by the int-parameter methods.
        /// </summary>
        private List<uint> m_NumericIDs = new List<uint>();  //インデックスが全体。iddが選択項目。

    }//CSpecNumSelection

    /// <summary>
    /// まとめるか否か、その方法は
    /// </summary>
    public class CSpecSummarizeLegend
    {

        public CSpecSummarizeLegend()
        {
            // Default settings: up to 36 entries, summarizing off, and "その他" as the combined
            // entry's name. LimitLegend stays null until it is assigned.
            m_maxCount = 36;
            m_summarize = false;
            m_summarizedName = "その他";
        }

        public int MaxCount
        {
            // This class only stores the limit. Nothing here compares entries against it.
            get { return m_maxCount; }
            set { m_maxCount = value; }
        }
        public bool ToSummarize
        {
            get { return m_summarize; }
            set { m_summarize = value; }
        }

        public string SummarizedName
        {
            get { return m_summarizedName; }
            set { m_summarizedName = value; }
        }

        public CSpecLimitItem LimitLegend
        {
            get { return m_limitLegend; }
            set { m_limitLegend = value; }
        }


        /// <summary>
        /// 最大表示数。これを超えたまとめの対象になる
        /// </summary>
        private int m_maxCount;


        /// <summary>
        /// まとめるか否か
        /// </summary>
        private bool m_summarize;

        /// <summary>
        /// まとめた場合の表示名
        /// </summary>
        private string m_summarizedName;
        /// <summary>
        /// Other的なMajorerのLimit項目
        /// </summary>
        private CSpecLimitItem m_limitLegend;

    }
    /// <summary>
    /// 結果タイトルの仕様記述
    /// </summary>

    [Serializable]
    public class CSpecTitle : ICloneable
    {

        /// <summary>
        /// Numeric values are given explicitly, so stored values keep their meaning if members are
        /// reordered.
        /// </summary>
        public enum ETitleKind
        {
            TK_STANDARD = 0,
            TK_HIERARCHY_LABEL = 1,
            TK_HIERARCHY_LABEL_ALL = 2
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSpecTitle()
        {
            // A new title is automatic and visible, with empty automatic and manual text.
            m_auto = true;
            m_visible = true;
            m_autoTitle = "";
            m_manualTitle = "";
            // Default title font is Meiryo UI at 9 points.
            m_fontTitle = new System.Drawing.Font("Meiryo UI", 9);
            m_TitleKind = ETitleKind.TK_STANDARD;
        }

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        public CSpecTitle(CSpecTitle src)
        {
            m_auto = src.m_auto;
            m_visible = src.m_visible;
            m_autoTitle = src.m_autoTitle;
            m_manualTitle = src.m_manualTitle;
            // Builds a new Font from only the name, size and style, so the copy does not share the
            // source's Font object. Other font settings, such as the unit, come from the
            // constructor's defaults.
            m_fontTitle = new System.Drawing.Font(src.m_fontTitle.Name, src.m_fontTitle.Size, src.m_fontTitle.Style);
            m_TitleKind = src.m_TitleKind;
        }

        /// <summary>
        /// 自動生成するかどうか
        /// </summary>
        public bool AutoDetermine
        {
            get { return m_auto; }
            set { m_auto = value; }
        }

        /// <summary>
        /// 表示するか否か
        /// </summary>
        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; }
        }

        /// <summary>
        /// 表示される、名称。決定
        /// </summary>
        public string Title
        {
            // Reads AutoTitle through the virtual property, so a derived override decides the
            // automatic text.
            get { if (m_auto == true) { return AutoTitle; } return m_manualTitle; }
        }

        public bool IsEmpty()
        {
            // A hidden title counts as empty even when it has text, as does a visible title whose
            // resolved text is null or "".
            if (m_visible == false)
            { return true; }
            if (Title == null )
            { return true; }
            if (Title == "" )
            { return true; }
            return false;
        }

        /// <summary>
        /// 自動生成される時のタイトル
        /// 派生クラスで意味を与える。計画的に。
        /// </summary>
        public virtual string AutoTitle
        {
            get { return m_autoTitle; }
            set { m_autoTitle = value; }
        }

        //これは仕様保存対象になる。
        /// <summary>
        ///ユーザがタイトルを手動設定しているときのタイトル。
        /// </summary>
        public string ManualTitle
        {
            get { return m_manualTitle; }
            set { m_manualTitle = value; }
        }

        /// <summary>
        /// Kept out of XML serialization. FontString carries the font instead.
        /// </summary>
        [XmlIgnoreAttribute]
        public Font Font
        {
            get { return m_fontTitle; }
            set { m_fontTitle = value; }
        }

        public string FontString
        {
            get
            {
                // Converts the font to and from text with FontConverter, so the XML holds a string
                // that can recreate it.
                System.Drawing.FontConverter fontConv = new FontConverter();
                return fontConv.ConvertToString(m_fontTitle);
            }
            set
            {
                System.Drawing.FontConverter fontConv = new FontConverter();
                m_fontTitle = (Font)fontConv.ConvertFromString(value);
            }
        }
        //SerializableなのでSystem.Drawingは使えない
        //代替を使わなくてはならない

        /// <summary>
        /// 新クラス用
        /// </summary>
        public CSpecTitle.ETitleKind TitleKind
        {
            get { return m_TitleKind; }
            set { m_TitleKind = value; }
        }

        /// <summary>
        /// コピーの生成
        /// </summary>
        public virtual object Clone()
        {
            // Uses the copy constructor. Subclasses override this so a clone keeps their runtime
            // type.
            return new CSpecTitle(this);
        }

        /// <summary>
        /// 自動生成か否か
        /// </summary>
        private bool m_auto;

        /// <summary>
        /// 表示するか否か
        /// </summary>
        private bool m_visible;

        /// <summary>
        /// 自動生成される際のタイトル。
        /// </summary>
        private string m_autoTitle;


        /// <summary>
        /// ユーザが手動で修正したタイトル。
        /// </summary>
        private string m_manualTitle;

        /// <summary>
        /// タイトルテキストに対するフォントサイズ情報。
        /// </summary>
        private Font m_fontTitle;

        private ETitleKind m_TitleKind;
    }//CSpecTitle 


    /// <summary>
    /// メインタイトル
    /// </summary>
    [Serializable]
    public class CSpecMainTitle : CSpecTitle
    {
        public CSpecMainTitle()
        {
        }

        /// <summary>
        /// Copies every field of any CSpecTitle, so a title of another kind can become a main
        /// title.
        /// </summary>
        public CSpecMainTitle(CSpecTitle src)
            : base(src)
        {
        }

        /// <summary>
        /// 派生タイプに応じたコピーの生成
        /// </summary>
        public override object Clone()
        {
            // Returns a CSpecMainTitle rather than the base type.
            return new CSpecMainTitle(this);
        }
    }


    /// <summary>
    /// サブタイトル
    /// </summary>
    [Serializable]
    public class CSpecSubTitle : CSpecTitle
    {
        public CSpecSubTitle()
        {
        }
        
        /// <summary>
        /// Copies every field of any CSpecTitle, so a title of another kind can become a subtitle.
        /// </summary>
        public CSpecSubTitle(CSpecTitle src)
            : base(src)
        {
        }

        /// <summary>
        /// コピーの生成
        /// </summary>
        public override object Clone()
        {
            // Returns a CSpecSubTitle rather than the base type.
            return new CSpecSubTitle(this);
        }
    }

    /// <summary>
    /// 数値表組データ生成のための構築手空間
    /// </summary>
    abstract class CTableDataBuilder
    {
        /// <summary>
        /// Builder steps. CTableDataDirector calls them in the order they are declared here.
        /// </summary>
        public abstract void MakeHierarchy();
        public abstract void MakeDataUnits();
        public abstract void FitInValues();

        /// <summary>
        /// The director does not call this. The caller reads the table after makeTableData returns.
        /// </summary>
        public abstract CSumTable GetTable();
    }

    class CTableDataDirector
    {
        public void makeTableData(CTableDataBuilder builder)
        {
            // Hierarchy first, then data units, then values. Later steps can rely on what earlier
            // steps built.
            builder.MakeHierarchy();
            builder.MakeDataUnits();
            builder.FitInValues();
        }
    }


    #region 名前付きデータ

/// <summary>
/// 名前付きデータ基準はClone作成すること(多態的作成)
/// </summary>
public class CNamedData : ICloneable
{

    public CNamedData(int OrderId, string dataName)
    {
        // With this constructor, Id stays at the default 0.
        m_nOrderId = OrderId;
        m_name = dataName;
    }

    public CNamedData(int OrderId, string dataName, uint Id)
    {
        m_nOrderId = OrderId;
        m_name = dataName;
        m_unId = Id;
    }

        /// <summary>
        /// チェックボックス類のチェック順
        /// </summary>
        public int OrderId
        {
            get { return m_nOrderId; }
            set { m_nOrderId = value; }
        }

        public uint Id
        {
            get { return m_unId; }
            set { m_unId = value; }
        }

    public string Name
    {
        get { return m_name; }
    }

    public virtual object Clone()
    {
        // Copies the order ID, name and Id. Subclasses with extra data override this so the copy
        // keeps their type.
        return new CNamedData(m_nOrderId, m_name, Id);
    }
    protected string m_name;
    protected uint m_unId;
    /// <summary>
    /// Starts at -1, but both constructors overwrite it.
    /// </summary>
    protected int m_nOrderId = -1;
}
    #endregion

    /// <summary>
    /// hierarchy用の情報クラス
    /// </summary>
    public class CHieItem
    {
        public CHieItem(long itemId)
        {
            // The name stays null with this constructor.
            id = itemId;
        }
        public CHieItem(long itemId, string itemName)
        {
            id = itemId;
            name = itemName;
        }

        public long ItemId
        {
            get { return id; }
            set { id = value; }
        }
        public string Name 
        { 
            get { return name; }
        }

        string name;
        /// <summary>
        /// Starts at -1, but both constructors overwrite it.
        /// </summary>
        long id = -1;

    }

    /// <summary>
    /// ハイアラキー情報を示すクラス
    /// </summary>
    public class CHierarchy
    {
        public CHierarchy()
        {}

        public void AddHieItem(CHieItem hieItem)
        {
            hierarchy.Add(hieItem);
        }

        public CHieItem GetHieItem(int id)
        {
            // The argument is a position in the list, not an ItemId. Positions at or past the end,
            // and negative ones, return null instead of throwing.
            if (hierarchy.Count <= id)
            { return null ; }
            if (id < 0)
            { return null; }

            return hierarchy[id];
        }
        /// <summary>
        /// Items are kept in the order they were added, which gives each one its position.
        /// </summary>
        List<CHieItem> hierarchy = new List<CHieItem>();
        }
}
