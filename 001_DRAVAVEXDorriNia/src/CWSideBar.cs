/*
 * Hosts a three-page tab control (numeric selector, item switcher, and a second item switcher for
 * the pie graph) above a hint panel that starts collapsed. The constructor creates each child
 * switcher, docks it onto its page, and relays its SelectionChanged to this control's own
 * parameterless events. Most public members pass values straight through to one of the three
 * children. Pages are shown or hidden by rebuilding tabMain.TabPages from m_tabPageVisibles.
 * During that rebuild InValidSelectedIndexChanged keeps SelectedIndexChanged from being raised.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 検索結果ビューのサイドバーなどのコントロール
    /// </summary>
    internal partial class CWSideBar : UserControl
    {
        /// <summary>
        /// The handler delegates take no arguments, so a listener reads the new state back through
        /// ItemSelection, ItemSelectionForPie, GetNumSelection or SelectedTabPageIndex.
        /// </summary>
        public delegate void ItemSelectionChangedHandler();

        public delegate void ItemSelectionForPieChangedHandler();

        public delegate void NumSelectionChangedHandler();

        #region イベント
        /// <summary>
        /// Each of these three events is raised from the matching child's SelectionChanged handler
        /// further down.
        /// </summary>
        public event NumSelectionChangedHandler NumSelectionChanged;               // イベント
        public event ItemSelectionChangedHandler ItemSelectionChanged;             // イベント 
        public event ItemSelectionForPieChangedHandler ItemSelectionForPieChanged; // イベント 

        public delegate void TabSelectedIndexChangedHandler();

        /// <summary>
        /// Raised from tabMain_SelectedIndexChanged only when a tab is selected and no page rebuild
        /// is in progress.
        /// </summary>
        public event TabSelectedIndexChangedHandler SelectedIndexChanged; // (SelectedIndex付き)タブ選択変更

        #endregion

        /// <summary>
        /// 切替対象のタブページ
        /// </summary>
        public enum ETabPageIndex
        {
            /// <summary>
            /// These values are the designer order of the pages in tabMain and index
            /// m_tabPageVisibles directly. They stay fixed whichever pages are currently shown, so
            /// SelectedTabPageIndex returns 2 for the pie tab even when it sits at position 1.
            /// </summary>
            TABPAGE_NUMSELECTOR = 0,       // 「数値切替」
            TABPAGE_ITEMSWITCHER = 1,      // 「項目切替」
            TABPAGE_ITEMSWITCHER_FORPIE = 2, // 「グラフ1用グラフ切替」

        }
        /// <summary>
        /// A TabControl cannot hide a page, so every page is kept here with its wanted visibility
        /// and re-added from this list when the tabs are rebuilt.
        /// </summary>
        private class TabPageVisible
        {
            public TabPage m_tabPage;
            public bool m_visible;
            public TabPageVisible(TabPage page, bool v)
            {
                m_tabPage = page;
                m_visible = v;
            }
        }
        private CWSideNumSelector numSelector;
        private CWSideItemSwitcher itemSwitcher;
        private CWSideItemSwitcher itemSwitcherForPie;
        /// <summary>
        /// Holds one entry per designer page, three in all, in enum order.
        /// </summary>
        private TabPageVisible[] m_tabPageVisibles;
        /// <summary>
        /// Backing value returned by VisibleItemSwitcher; it is stored apart from the entry in
        /// m_tabPageVisibles.
        /// </summary>
        private bool m_visibleItemSwitcher;
        /// <summary>
        /// Set true while ChangeTabPageVisible clears and re-adds pages;
        /// tabMain_SelectedIndexChanged returns early while it is set.
        /// </summary>
        public bool InValidSelectedIndexChanged = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CWSideBar()
        {
            // Must run first, because the lines below use imageListTabPage, the tab pages and
            // tabMain.
            InitializeComponent();

            // リソース画像(アイコン付きタブページ利用する場合のみ)
            Image imgTab;

            imgTab = Properties.Resources.cg10_16_sb1_SideNumSwitch;
            // Insertion order fixes the ImageIndex values: 0 and 1 are assigned below, and the
            // images at 2 and 3 are added but no page here uses them.
            imageListTabPage.Images.Add(imgTab);

            imgTab = Properties.Resources.cg10_16_sb2_SidebarItemSwitch;
            imageListTabPage.Images.Add(imgTab);

            imgTab = Properties.Resources.cg10_16_sb3_SidebarItemLimit;
            imageListTabPage.Images.Add(imgTab);

            imgTab = Properties.Resources.cg10_16_sb4_SidebarLegendLimit;
            imageListTabPage.Images.Add(imgTab);

            // アイコン付きタブページの設定
            tabpNum.ImageIndex = 0;  // 集計
            tabpItem.ImageIndex = 1; // 項目集計
            // The pie tab reuses image 1, the same icon as the item switcher tab.
            tabpItemForPie.ImageIndex = 1; // 項目集計

            /////////グラフ2用項目切替TAB対応/////////
            m_tabPageVisibles = new TabPageVisible[tabMain.TabPages.Count];
            // Every page starts marked visible so that the hide call below finds a change and
            // rebuilds the tabs.
            for (int i = 0; i < tabMain.TabPages.Count; i++)
            {
                m_tabPageVisibles[i] = new TabPageVisible(tabMain.TabPages[i], true);
            }
            m_visibleItemSwitcher = true;
            /////////グラフ2用項目切替TAB対応/////////

            ////////// 上半分(数値切替) //////////
            numSelector = new CWSideNumSelector();
            // Setting Parent places the child inside the tab page; Fill then sizes it to the whole
            // page.
            numSelector.Parent = tabpNum;
            numSelector.Dock = DockStyle.Fill;
            numSelector.SelectionChanged += new CWSideNumSelector.SelectionChangedHandler(numSelector_SelectionChanged);

            ////////// 下半分(項目切替) //////////
            itemSwitcher = new CWSideItemSwitcher();
            itemSwitcher.Parent = tabpItem;
            itemSwitcher.Dock = DockStyle.Fill;
            itemSwitcher.SelectionChanged += new CWSideItemSwitcher.SelectionChangedHandler(itemSwitcher_SelectionChanged);

            itemSwitcherForPie = new CWSideItemSwitcher();
            itemSwitcherForPie.Parent = tabpItemForPie;
            itemSwitcherForPie.Dock = DockStyle.Fill;
            // The pie tab is hidden by default. tabMain_SelectedIndexChanged is subscribed only
            // further down, so this rebuild raises nothing.
            ChangeTabPageVisible(ETabPageIndex.TABPAGE_ITEMSWITCHER_FORPIE, false);
            itemSwitcherForPie.SelectionChanged += new CWSideItemSwitcher.SelectionChangedHandler(itemSwitcherForPie_SelectionChanged);

            // イベント
            tabMain.SelectedIndexChanged += new EventHandler(tabMain_SelectedIndexChanged);

            //Informationエリアは最初は表示しない
            panelHint.Height = 0;

        }

        /// <summary>
        /// Maps the enum to a slot, stores the new flag, then clears tabMain and re-adds each
        /// visible page in its original order. Example: with all three shown, hiding the item
        /// switcher leaves [数値切替, グラフ切替].
        /// </summary>
        private void ChangeTabPageVisible(ETabPageIndex tabPageIndex, bool v)
        {
            // Values outside the three enum members leave idx at 0 and act on the numeric tab.
            int idx = 0;
            switch (tabPageIndex)
            {
                case ETabPageIndex.TABPAGE_NUMSELECTOR:
                    idx = 0;
                    break;
                case ETabPageIndex.TABPAGE_ITEMSWITCHER:
                    idx = 1;
                    break;
                case ETabPageIndex.TABPAGE_ITEMSWITCHER_FORPIE:
                    idx = 2;
                    break;
            }

            // Returning here avoids clearing the tabs, which would otherwise drop and reset the
            // current selection for no change.
            if (m_tabPageVisibles[idx].m_visible == v)
            {
                //すでに目的の状態なので処理不要
                return;
            }

            // Clearing and re-adding pages changes the selected tab, so the flag suppresses the
            // outward SelectedIndexChanged until the rebuild is done.
            this.InValidSelectedIndexChanged = true;

            m_tabPageVisibles[idx].m_visible = v;
            tabMain.SuspendLayout();
            // Removed pages stay referenced in m_tabPageVisibles together with their docked
            // switchers, so they can be added back later.
            tabMain.TabPages.Clear();
            for (int i = 0; i < m_tabPageVisibles.Length; i++)
            {
                if (m_tabPageVisibles[i].m_visible)
                {
                    tabMain.TabPages.Add(m_tabPageVisibles[i].m_tabPage);
                }
            }
            tabMain.ResumeLayout();

            this.InValidSelectedIndexChanged = false;
        }

        /// <summary>
        /// 数値切替のタブを選択する
        /// </summary>
        public void ShowNumericTab()
        {
            // Assigns by page object rather than by index, so the right page is picked whichever
            // pages are currently shown.
            tabMain.SelectedTab = tabpNum;      // 数値切替
        }

        /// <summary>
        /// 表示している数値一覧を設定する
        /// </summary>
        public void SetNumDataItems(List<CNumDataItem> lnumItems)
        {
            numSelector.SetNumDataItems(lnumItems);
        }

        /// <summary>
        /// 表示しているデータ列一覧を設定する
        /// </summary>
        public void SetDataUnitsForSwitcher(List<CDataUnit> ldataUnits, bool addTotalItem)
        {
            // addTotalItem is passed through as given; the pie variant below always passes false.
            itemSwitcher.SetDataUnits(ldataUnits, addTotalItem);
        }

        public void SetDataUnitsForSwitcherForPie(List<CDataUnit> ldataUnits)
        {
            itemSwitcherForPie.SetDataUnits(ldataUnits, false);
        }

        public void SetNumDataItemsForSwitcherForPie(List<CNumDataItem> lNumData)
        {
            // Only the pie switcher takes numeric items; the plain item switcher receives data
            // units alone.
            itemSwitcherForPie.SetNumDataItems(lNumData);
        }

        /// <summary>
        /// ビジュアルコンポーネントの有効/無効を設定する
        /// </summary>
        public void SetEnabled(bool enaNum, bool enaItemSw, bool enaItemSwPie, bool enaItemLim, bool enaLegendLim)
        {
            // Each flag goes to its own child; enaNum, enaItemSw and enaItemSwPie are the only
            // flags passed on.
            numSelector.SetEnabled(enaNum);
            itemSwitcher.SetEnabled(enaItemSw);
            itemSwitcherForPie.SetEnabled(enaItemSwPie);
        }


        /// <summary>
        /// 数値切替の上部に表示する説明文
        /// </summary>
        public string InformationNumSwitcher
        {
            set { numSelector.Information = value; }
        }

        /// <summary>
        /// 項目切替の上部に表示する説明文
        /// </summary>
        public string InformationItemSwitcher
        {
            set { itemSwitcher.Information = value; }
        }

        /// <summary>
        /// グラフ切替の上部に表示する説明文
        /// </summary>
        public string InformationItemSwitcherForPie
        {
            set { itemSwitcherForPie.Information = value; }
        }

        /// <summary>
        /// グラフ切替を表示するか否かを設定する
        /// </summary>
        public bool VisibleItemSwitcherForPie
        {
            // Reads the stored flag in slot 2 rather than checking whether the page is currently
            // inside tabMain.
            get { return this.m_tabPageVisibles[(int)ETabPageIndex.TABPAGE_ITEMSWITCHER_FORPIE].m_visible; }
            set { ChangeTabPageVisible(ETabPageIndex.TABPAGE_ITEMSWITCHER_FORPIE, value); }
        }
        public bool VisibleItemSwitcher
        {
            get { return m_visibleItemSwitcher; }
            set
            {
                // The field is set before ChangeTabPageVisible runs, so the getter already returns
                // the new value even when the tab state was unchanged.
                m_visibleItemSwitcher = value;
                ChangeTabPageVisible(ETabPageIndex.TABPAGE_ITEMSWITCHER, value);
            }
        }


        /// <summary>
        /// 数値切替の状態を設定する
        /// </summary>
        public CSpecNumSelection NumSelection
        {
            set { numSelector.NumSelection = value; }
        }

        /// <summary>
        /// 数値切替の状態を取得する(NumericIDs指定も)
        /// </summary>
        public CSpecNumSelection GetNumSelection(List<uint> NumericIDs)
        {
            // NumericIDs is handed to numSelector unchanged; the selection object is built there.
            return numSelector.GetNumSelection(NumericIDs);
        }

        /// <summary>
        /// 項目切替の状態を設定する
        /// </summary>
        public int ItemSelection
        {
            get
            {
                return itemSwitcher.SelectedId;
            }
            set
            {
                itemSwitcher.SelectedId = value;
            }
        }

        //グラフ1用グラフ切替
        public int ItemSelectionForPie
        {
            get
            {
                return itemSwitcherForPie.SelectedId;
            }
            set
            {
                itemSwitcherForPie.SelectedId = value;
            }
        }

        /// <summary>
        /// SelectedIndexを設定する
        /// </summary>
        public int SelectedTabPageIndex
        {
            get
            {
                // Defaults to the numeric tab, so a null SelectedTab or an unknown page reads as
                // 0.
                ETabPageIndex tabIndex = ETabPageIndex.TABPAGE_NUMSELECTOR;
                if (tabMain.SelectedTab == tabpNum)
                    tabIndex = ETabPageIndex.TABPAGE_NUMSELECTOR;
                else if (tabMain.SelectedTab == tabpItem)
                    tabIndex = ETabPageIndex.TABPAGE_ITEMSWITCHER;
                else if (tabMain.SelectedTab == tabpItemForPie)
                    tabIndex = ETabPageIndex.TABPAGE_ITEMSWITCHER_FORPIE;
                return (int)tabIndex;
            }
            set
            {
                // Integers outside 0 to 2 hit the default case and leave the selection unchanged.
                switch ((ETabPageIndex)value)
                {
                    default:
                        // ignore
                        break;
                    case ETabPageIndex.TABPAGE_NUMSELECTOR:
                        tabMain.SelectedTab = tabpNum;
                        break;
                    case ETabPageIndex.TABPAGE_ITEMSWITCHER:
                        tabMain.SelectedTab = tabpItem;
                        break;
                    case ETabPageIndex.TABPAGE_ITEMSWITCHER_FORPIE:
                        tabMain.SelectedTab = tabpItemForPie;
                        break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void CSideBar_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 数値切替で選択肢が変更された
        /// </summary>
        private void numSelector_SelectionChanged()
        {
            // Relays the child's notification with no arguments; listeners query NumSelection
            // state afterwards.
            NumSelectionChanged();
        }

        /// <summary>
        /// 項目切替で選択肢が変更された
        /// </summary>
        private void itemSwitcher_SelectionChanged()
        {
            // Listeners read ItemSelection to get the newly selected id.
            ItemSelectionChanged();
        }

        //グラフ1用グラフ切替
        private void itemSwitcherForPie_SelectionChanged()
        {
            // Listeners read ItemSelectionForPie to get the newly selected id.
            ItemSelectionForPieChanged();
        }


        /// <summary>
        /// タブ選択が変更された (SelectedIndex取得付き)
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three guards cover: no subscriber, no selected tab (which can happen while the
            // page list is empty mid-rebuild), and the rebuild flag set by ChangeTabPageVisible.
            if (SelectedIndexChanged == null
                || tabMain.SelectedTab == null
                || this.InValidSelectedIndexChanged
                )
            {
                return;
            }

            SelectedIndexChanged();
        }

        /// <summary>
        /// サイドのNUMチェックボックスをOnにする
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="bCheck"></param>
        public void PlotscsNumSelector(int idx, bool bCheck)
        {
            // idx and bCheck go straight to numSelector, which decides how the index maps to its
            // check boxes.
            numSelector.PlotscsNumSelector(idx, bCheck);
        }

    }
}
