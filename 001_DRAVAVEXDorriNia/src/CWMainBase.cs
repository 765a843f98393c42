/*
 * Hosts a cross-table chart in a user control with a toolbar, a switchable sidebar and a
 * CWChartCross view. Nearly every user action follows one pattern: change the CChartSpec held by
 * the view, reload the chart source, refresh the sidebar's enabled state and info text, redraw,
 * then persist with SCHelperState.SaveAll. SetChartSourceCross is the main entry point. It raises
 * m_initializing and locks drawing, so the CheckedChanged handlers fired while syncing toolbar
 * buttons skip their own redraw and save, and it draws once at the end. The CAccessorCross
 * singleton supplies hierarchy layers, the display mode and drill operations. The host is reached
 * only through public delegate fields and events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using DRAVAVEX.DorriNia.Properties;

namespace DRAVAVEX.DorriNia
{
    public partial class CWMainBase : UserControl
    {
        /// <summary>
        /// Invoked by buttonClose_Click when it is set. The control does not hide or dispose
        /// itself; anything beyond invoking the callback is up to the host.
        /// </summary>
        public delegate void CloseHandler();
        public CloseHandler CloseCallback;

        /// <summary>
        /// Called at the end of buttonSizeSwitcher_Click, after ChartPosMode and the edge panels
        /// have already been switched. When it is null the click returns at once, so the mode is
        /// never toggled without a callback to receive it.
        /// </summary>
        public delegate void SwitchMaximizeHandler();
        public SwitchMaximizeHandler SwitchMaximizeCallback;

        /// <summary>
        /// Invoked by the layout toolbar button; when it is null that button does nothing.
        /// </summary>
        public delegate void ChartPosSettingHandler();
        public ChartPosSettingHandler ShowPosSettingDlg;

        // Crossviewレイアウト位置移動用
        public delegate void BaseMouseDownHandler(object sender, MouseEventArgs e);
        /// <summary>
        /// Raised with the original sender and event args, either from the chart view's own mouse
        /// events or from the edge panels and this control in floating mode. The down, move and up
        /// sequence lets a subscriber move the layout.
        /// </summary>
        public event BaseMouseDownHandler BaseMouseDown;

        public delegate void BaseMouseMoveHandler(object sender, MouseEventArgs e);
        public event BaseMouseMoveHandler BaseMouseMove;

        public delegate void BaseMouseUpHandler(object sender, MouseEventArgs e);
        public event BaseMouseUpHandler BaseMouseUp;

        /// <summary>
        /// Set on a left-button press in floating mode and cleared on the matching release.
        /// MainBaseMouseMove forwards moves only while it is set, and MainBaseMouseUp ignores a
        /// release that had no forwarded press before it.
        /// </summary>
        bool m_leftClicked = false;         // 左ボタンが押された状態から移動中かどうか
        

        // レイヤー情報が変わったとき呼ばれるコールバック
        public delegate void LayerPositionChangedHangler();
        /// <summary>
        /// Raised through LayerChangedCrossView, both when the chart view reports a layer change
        /// and after every drill-down or drill-up menu action in this control.
        /// </summary>
        public LayerPositionChangedHangler LayerChanged;

        /// <summary>
        /// Wraps the method in a new CloseHandler and assigns it. Any earlier callback is replaced,
        /// not combined with the new one.
        /// </summary>
        public void SetCloseCallback(CloseHandler method)
        {
            this.CloseCallback = new CloseHandler(method);
        }

        //
        // グラフ編集専用会での処理--------------------------------------<ここから>
        //
        // グラフを編集コールバック
        public delegate void ChartDesignPanelHangler();
        /// <summary>
        /// Invoked by toolStripButtonChartSpec_Click right after CImportHelper has been told the
        /// chart design page is shown. CloseChartDesignPanel is invoked in the same way after it is
        /// told the page is hidden.
        /// </summary>
        public ChartDesignPanelHangler ShowChartDesignPanel;
        public delegate void ChartCloseDesignPanelHangler();
        public ChartCloseDesignPanelHangler CloseChartDesignPanel;

        // Numユーザー選択変更コールバック
        public delegate void ChartDesignNumSelectionChangedHangler();
        public ChartDesignNumSelectionChangedHangler NumSelectionChanged;

        // グラフの凡例表示のオン、オフ状態反映変更コールバック
        public delegate void ChartDesignPlotscsNumSelectorHangler(int idx, bool bCheck);
        public ChartDesignPlotscsNumSelectorHangler PlotscsNumSelector;
        //
        // グラフ編集専用会での処理--------------------------------------<ここまで>
        //

        public CWMainBase()
        {
            // InitializeComponent has to run first, because every later line touches
            // designer-created controls such as toolStrip, panelChartBase and the edge panels.
            InitializeComponent();

            labelUnavailable.Text = "グラフを描画できません。";

            // レンダラの角を丸めない
            BravoNorStripRenderer renderer = new BravoNorStripRenderer();
            renderer.RoundedEdges = false;
            this.toolStrip.Renderer = renderer;

            // Fills the name-to-text dictionary that toolStripItem_MouseHover reads. It is built
            // here so it exists before any hover can occur.
            InitToolTips();

            // The split container hosts the sidebar in Panel1 and the chart in Panel2 when the
            // sidebar is on. FixedPanel.Panel1 keeps the sidebar's width, starting at 200 pixels,
            // when the control resizes, so only the chart area grows or shrinks.
            spContainer = new SplitContainer();
            spContainer.Parent = this.panelChartBase;
            spContainer.Dock = DockStyle.Fill;
            spContainer.FixedPanel = FixedPanel.Panel1;
            spContainer.SplitterDistance = 200;

            // Each of the four sidebar events writes one part of the spec: numeric selection, item
            // selection, switch selection or selected tab. All but the tab change then reload and
            // redraw the chart.
            m_sideBar = new CWSideBar();
            m_sideBar.Parent = spContainer.Panel1;
            m_sideBar.Dock = DockStyle.Fill;
            m_sideBar.NumSelectionChanged += new CWSideBar.NumSelectionChangedHandler(sideBar_NumSelectionChanged);
            m_sideBar.ItemSelectionChanged += new CWSideBar.ItemSelectionChangedHandler(sideBar_ItemSelectionChanged);
            m_sideBar.ItemSelectionForPieChanged += new CWSideBar.ItemSelectionForPieChangedHandler(sideBar_ItemSelectionForPieChanged);
            m_sideBar.SelectedIndexChanged += new CWSideBar.TabSelectedIndexChangedHandler(m_sideBar_SelectedIndexChanged);

            // グラフ表示
            m_chartViewCross = new CWChartCross();
            // The chart view starts in Panel2. SetSidebarVisibleState later moves it between
            // Panel2 and panelContainer according to the sidebar button.
            m_chartViewCross.Parent = spContainer.Panel2;
            m_chartViewCross.Dock = DockStyle.Fill;
            m_chartViewCross.Visible = true;
            // Add and edit requests from the view open the design dialog through
            // chartViewCross_AnnotationCommon. Delete removes the entry and redraws, and move only
            // persists the spec.
            m_chartViewCross.AnnotationAdd += new CWChartCross.AnnotationAddHandler(chartViewCross_AnnotationAdd);
            m_chartViewCross.AnnotationMove += new CWChartCross.AnnotationMovedHandler(chartViewCross_AnnotationMove);
            m_chartViewCross.AnnotationEdit += new CWChartCross.AnnotationEditHandler(chartViewCross_AnnotationEdit);
            m_chartViewCross.AnnotationDelete += new CWChartCross.AnnotationDeleteHandler(chartViewCross_AnnotationDelete);
            // Mouse events from the chart surface are forwarded to the Base events with no mode or
            // button check. The edge-panel handlers below forward only in floating mode and only
            // for the left button.
            m_chartViewCross.ChartMouseDown += new CWChartCross.ChartMouseDownHandler(m_chartViewCross_ChartMouseDown);
            m_chartViewCross.ChartMouseMove += new CWChartCross.ChartMouseMoveHandler(m_chartViewCross_ChartMouseMove);
            m_chartViewCross.ChartMouseUp += new CWChartCross.ChartMouseUpHandler(m_chartViewCross_ChartMouseUp);

            // レイアウト位置移動
            panelTopEdge.MouseDown += new MouseEventHandler(MainBaseMouseDown);
            // The same three handlers are attached to every edge panel and to the control itself,
            // so a drag can begin on any of them.
            panelTopEdge.MouseMove += new MouseEventHandler(MainBaseMouseMove);
            panelTopEdge.MouseUp += new MouseEventHandler(MainBaseMouseUp);

            panelLeftTopEdge.MouseDown += new MouseEventHandler(MainBaseMouseDown);
            panelLeftTopEdge.MouseMove += new MouseEventHandler(MainBaseMouseMove);
            panelLeftTopEdge.MouseUp += new MouseEventHandler(MainBaseMouseUp);

            panelLeftEdge.MouseDown += new MouseEventHandler(MainBaseMouseDown);
            panelLeftEdge.MouseMove += new MouseEventHandler(MainBaseMouseMove);
            panelLeftEdge.MouseUp += new MouseEventHandler(MainBaseMouseUp);

            panelLeftBottomEdge.MouseDown += new MouseEventHandler(MainBaseMouseDown);
            panelLeftBottomEdge.MouseMove += new MouseEventHandler(MainBaseMouseMove);
            panelLeftBottomEdge.MouseUp += new MouseEventHandler(MainBaseMouseUp);

            this.MouseDown += new MouseEventHandler(MainBaseMouseDown);
            this.MouseMove += new MouseEventHandler(MainBaseMouseMove);
            this.MouseUp += new MouseEventHandler(MainBaseMouseUp);
            
            // レイヤーイベント受け取り
            m_chartViewCross.LayerChanged += new CWChartCross.LayerPositionChangedHangler(LayerChangedCrossView);

            // Numユーザー選択変更イベント受け取り
            m_chartViewCross.NumSelectionChanged += new CWChartCross.ChartDesignNumSelectionChangedHangler(ChartDesignNumSelectionChanged);

            // グラフの凡例表示のオン、オフ状態反映変更コールバック
            m_chartViewCross.PlotscsNumSelector += new CWChartCross.ChartDesignPlotscsNumSelectorHangler(ChartDesignPlotscsNumSelector);

            // 設定・パターンのチェック中、グラフを非表示にするパネル
            panelContainer = new Panel();
            // panelContainer is the host for the chart when the sidebar is off. After
            // SetSidebarVisibleState has run, only one of spContainer and panelContainer is
            // parented to panelChartBase.
            panelContainer.Parent = this.panelChartBase;
            panelContainer.Dock = DockStyle.Fill;
            panelContainer.Visible = false;

            
            // グラフ選択ダイアログ
            m_selectorDialog = new CDChartSelector();

            // グラフの詳細な設定ダイアログ
            m_configureDialog = new CDChartSpec();
            // These dialogs are created once here. ShowChartSpecDialog and
            // chartViewCross_AnnotationCommon replace m_configureDialog with a new instance before
            // each use, while m_selectorDialog is reused across calls.
            m_configureDialog.SumTableType = ESumTableType.SS_CROSS;

            m_annoDialog = new CDAnnotation();

            this.labelUnavailable.BackColor = Color.Transparent;
            this.labelUnavailable.Visible = false;

            // Must exist before SetChartSourceCross runs, because that method clears it and
            // refills it while building the drill-down menus.
            m_dMenuToDataId = new Dictionary<ToolStripItem, int>();
            // m_initializing is true only inside SetChartSourceCross. The handlers check it to
            // decide whether to redraw and save.
            m_initializing = false;
        }
      
        /// <summary>
        /// Bringing panelChartBase to the front also puts it last in docking order, so the Fill
        /// panel takes only the space left after the top bar and edge panels. The three button
        /// panels are brought to the front after it, so they sit above both the chart and the
        /// toolbar.
        /// </summary>
        private void CWMainBase_Load(object sender, EventArgs e)
        {
            panelChartBase.BringToFront();

            // The close, size and toolbar switcher panels are placed by position, not docked.
            // Their heights are therefore copied from panelMenuBase here and again in
            // CMainBase_Resize.
            panelClose.Height = panelMenuBase.Height;
            panelClose.BringToFront();

            panelSizeSwitcher.Height = panelMenuBase.Height;
            panelSizeSwitcher.BringToFront();

            panelToolStripSwitcher.Height = panelMenuBase.Height;
            panelToolStripSwitcher.BringToFront();
        }

        #region メンバ

        // chartスペースを、スプリッタで区切ったコンテナ
        // パネル２にチャートを配置
        SplitContainer spContainer;

        // 表示領域右横に干渉しないように積み上げたパネル
        Panel panelContainer;

        // チャートサイドバー
        CWSideBar m_sideBar;

        // CROSSビュー
        CWChartCross m_chartViewCross;

        // 
        bool m_initializing;

        // グラフの表示の選択ダイアログ
        CDChartSelector m_selectorDialog;

        // グラフの設定ダイアログ
        CDChartSpec m_configureDialog;

        // グラフの注釈編集ダイアログ
        CDAnnotation m_annoDialog;

        // テキストを格納する辞書
        Dictionary<string, string> m_dicToolTipText;
        /// <summary>
        /// Created the first time the pointer hovers over a toolbar item, and disposed and set to
        /// null on mouse leave, so at most one hover tooltip exists at a time. Dispose releases it
        /// if one is still alive.
        /// </summary>
        ToolTip m_toolTip;

        // グラフの固定ラベル＋動的ラベルの表示を切り替え
        bool m_toolTipVisible = true;

        // ドリルメニューとデータIDのマッピング
        Dictionary<ToolStripItem, int> m_dMenuToDataId;

        #endregion

        // グラフ描画のロック
        public bool ChartDrawLock
        {
            // Write-only; the value goes straight to the view's LockDrawing, the same flag
            // SetChartSourceCross raises while it rebuilds.
            set
            {
                m_chartViewCross.LockDrawing = value;
            }
        }

        // グラフの設定
        public CChartSpec ChartSpec
        {
            // The handlers in this control fetch the spec through the view, change its fields and
            // then call SetChartSource and DrawChart. The setter is used when a dialog returns a
            // replacement spec.
            get
            {
                return m_chartViewCross.ChartSpec;
            }

            set
            {
                m_chartViewCross.ChartSpec = value;
            }
        }

        // チャートデータ設定
        public void SetChartSource(CChartSourceCross chartSrc)
        {
            // Unlike SetChartSourceCross, this only hands the source to the view. It does not sync
            // the toolbar, sidebar or drill menus, and it does not draw.
            m_chartViewCross.SetChartSource(chartSrc);
        }

        // Cross用
        public void SetChartSourceCross(CChartSourceCross chartSrc)
        {
            // m_initializing and LockDrawing are raised together, so the CheckedChanged handlers
            // triggered by the Checked assignments below skip their redraw and save. Both are
            // cleared only after the single DrawChart at the end of this method.
            m_initializing = true;
            m_chartViewCross.LockDrawing = true;
            CAccessorCross accessor = CAccessorCross.GetInstance();
            m_chartViewCross.SetChartSource(chartSrc);

            // カテゴリが決まってなければ識別する
            CChartSpec spec = this.ChartSpec;
            // The category is assigned every time, even when the spec already has one. It is
            // derived from the cross spec's numeric direction and the current spec, and stored
            // before anything below reads it.
            spec.CategorySpec = SCSpecElement.IdentChartCategory(chartSrc.CrossTable.CrossSpec.NumDirection, spec);
                
            // RCSwitch
            this.toolStripButtonRCSwitch.Checked = spec.RowColSwitched;

            // サイドバー切替
            this.toolStripButtonSidebar.Checked = spec.VisibleSidebar;
            // toolStripButtonSidebar_CheckedChanged does nothing while m_initializing is set, so
            // the containers are arranged here explicitly from the button's new state.
            this.SetSidebarVisibleState();

            // 数値の切替チェックボックスを設定
            this.m_sideBar.SetNumDataItems(chartSrc.CrossTable.NumDataItems);
            // The items are loaded into the sidebar before the selection is applied, because the
            // selection refers to those items by index.
            this.m_sideBar.NumSelection = spec.NumSelection;

            // グラフ切替状態
            this.SetupSideBarSwitcher();

            // グラフの種類により、『数値切り替え』『項目切り替え』『数値項目リスト』のタブを表示／非表示
            SetVisibleItemSwitcher();

            // 行頭、列頭情報のセットはいつやっても構わない
            CDataUnitInfo unitInfo = new CDataUnitInfo(
                accessor.HierarchyRow[(int)accessor.CurrentLayerRow].ItemId,
                chartSrc.CrossTable.RowDataList,
                accessor.HierarchyCol[(int)accessor.CurrentLayerCol].ItemId,
                chartSrc.CrossTable.ColDataList,
                accessor.NumDataItems,
                ESumTableType.SS_CROSS);
            // Stores the current layer's row and column item ids and data lists on the spec. Here
            // they come from the chart source's cross table; UpdateChart builds the same info from
            // the accessor's lists instead.
            spec.SetRowColumnItemIDList(unitInfo);

            // Cleared before both drill-down menus are rebuilt. SetDrillDownMenu adds an entry for
            // every item it keeps, and a disabled menu is emptied, so no entry is left for an item
            // that no longer exists.
            m_dMenuToDataId.Clear();
            List<CDataUnit> rowDataList = chartSrc.CrossTable.RowDataList;
            uint currentLayerRow = accessor.CurrentLayerRow;

            // ドリルダウンメニューの設定
            if((accessor.HierarchyDepthRow - (currentLayerRow + 1)) > 0)
            {
                // Drill-down is offered only when a deeper layer exists. With a depth of 3 at
                // layer 1, 3 - (1 + 1) = 1 > 0, so the submenu is filled from the row list and
                // titled with layer 2's name. At layer 2 the result is 0, and the submenu is
                // cleared and disabled.
                SetDrillDownMenu(this.toolStripMenuItemDrillDownRow, rowDataList, new EventHandler(this.DrillDownRow));
                this.toolStripMenuItemDrillDownRow.Text = accessor.GetMenuHierarchyItemRow((int)currentLayerRow + 1);
            }
            else
            {
                toolStripMenuItemDrillDownRow.DropDownItems.Clear();
                this.toolStripMenuItemDrillDownRow.Enabled = false;
            }

            // ドリルアップメニューの設定
            this.toolStripMenuItemDrillUpRow.Enabled = currentLayerRow == 0 ? false : true;
            // Drill-up needs a layer above the current one, so it is enabled at every layer except
            // 0. Its text is the current layer's hierarchy name.
            this.toolStripMenuItemDrillUpRow.Text = accessor.GetMenuHierarchyItemRow((int)currentLayerRow);

            // 列
            List<CDataUnit> colDataList = chartSrc.CrossTable.ColDataList;
            uint currentLayerCol = accessor.CurrentLayerCol;

            // ドリルダウンメニューの設定
            if ((accessor.HierarchyDepthCol - (currentLayerCol + 1)) > 0)
            {
                // The same depth test as for rows, using the column hierarchy's depth and current
                // layer.
                SetDrillDownMenu(this.toolStripMenuItemDrillDownCol, colDataList, new EventHandler(this.DrillDownCol));
                this.toolStripMenuItemDrillDownCol.Text = accessor.GetMenuHierarchyItemCol((int)currentLayerCol + 1);
            }
            else
            {
                toolStripMenuItemDrillDownCol.DropDownItems.Clear();
                this.toolStripMenuItemDrillDownCol.Enabled = false;
            }

            // ドリルアップメニューの設定
            this.toolStripMenuItemDrillUpCol.Enabled = currentLayerCol == 0 ? false : true;
            this.toolStripMenuItemDrillUpCol.Text = accessor.GetMenuHierarchyItemCol((int)currentLayerCol);
            // Each toolbar drop-down is enabled when at least one of its row or column entries is.
            // A button is greyed out only when neither direction can move.
            this.toolStripButtonDrillUp.Enabled = (this.toolStripMenuItemDrillUpRow.Enabled || this.toolStripMenuItemDrillUpCol.Enabled);
            this.toolStripButtonDrillDown.Enabled = (this.toolStripMenuItemDrillDownRow.Enabled || this.toolStripMenuItemDrillDownCol.Enabled);

            // Runs before DrawChart, so the auto titles and sidebar state it stores on the spec
            // are already current when the chart is drawn.
            this.SetUiEnabledFromState();

            m_chartViewCross.DrawChart();
            // Drawing is unlocked and m_initializing cleared only after the draw, so nothing
            // triggered during setup redraws or saves on its own.
            m_chartViewCross.LockDrawing = false;
            m_initializing = false;

            // 編集専用
            this.ChartDesignChangeNenuItem(CImportHelper.hsmIsShowChartDesignPage(CImportHelper.ESumTable.SUMTABLE_CROSS) == false);
        }

        // ドリルダウンボタン用のメニューを動的に設定
        private void SetDrillDownMenu(ToolStripMenuItem bravoNorStripMenuItem, List<CDataUnit> DataUnitList, EventHandler DrillDownEvent)
        {
            // count == 0 の場合の対応
            bravoNorStripMenuItem.Enabled = true;

            // メニューの個数を調整
            if (bravoNorStripMenuItem.DropDownItems.Count < DataUnitList.Count)
            {
                // Grows the submenu to the list's length. With 2 existing items and 5 data units,
                // 3 blank items are added, each wired to DrillDownEvent.
                int add = DataUnitList.Count - bravoNorStripMenuItem.DropDownItems.Count;
                for (int i = 0; i < add; ++i)
                {
                    bravoNorStripMenuItem.DropDownItems.Add(string.Empty);
                    // Only newly added items get the handler, so an item kept from an earlier pass
                    // keeps its single subscription and a click raises the handler once.
                    bravoNorStripMenuItem.DropDownItems[bravoNorStripMenuItem.DropDownItems.Count - 1].Click += DrillDownEvent;
                }
            }
            else if (DataUnitList.Count < bravoNorStripMenuItem.DropDownItems.Count)
            {
                // Shrinks the submenu by repeatedly removing the item at index DataUnitList.Count.
                // With 5 items and 3 units, index 3 is removed twice, leaving items 0 to 2 and
                // their handlers.
                while (DataUnitList.Count < bravoNorStripMenuItem.DropDownItems.Count)
                {
                    bravoNorStripMenuItem.DropDownItems.RemoveAt(DataUnitList.Count);
                }
            }


            for (int i = 0; i < DataUnitList.Count; ++i)
            {
                // Each item takes the unit's name as Name and Text, and the map records its list
                // position i. The drill handlers look that position up from the clicked item, so
                // the accessor receives positions, not unit ids.
                bravoNorStripMenuItem.DropDownItems[i].Name = DataUnitList[i].Name;
                bravoNorStripMenuItem.DropDownItems[i].Text = DataUnitList[i].Name;
                m_dMenuToDataId[bravoNorStripMenuItem.DropDownItems[i]] = i;
                // Enabled is reset to true first, so an item disabled in an earlier pass becomes
                // usable again when its slot now holds an ordinary unit.
                bravoNorStripMenuItem.DropDownItems[i].Enabled = true;

                // 空行
                if (DataUnitList[i].Id == 0xFFFFFFFEu)
                {
                    // Units carrying this reserved id stay in the list but are disabled, so they
                    // cannot be drilled into.
                    bravoNorStripMenuItem.DropDownItems[i].Enabled = false;
                }
            }
        }

        /// <summary>
        /// Pushes the spec's sidebar state into the sidebar. It first restores the saved tab index,
        /// then uses the category the view derives from the spec to choose which list feeds the
        /// item switcher and which feeds the pie switcher. Every branch loads its lists before
        /// restoring ItemSelection and ItemSelectionForPie from the spec.
        /// </summary>
        void SetupSideBarSwitcher()
        {
            CChartSpec spec = m_chartViewCross.ChartSpec;
            CChartSourceCross chartSrc = m_chartViewCross.GetChartSource();
            // InValidSelectedIndexChanged is raised only for the length of this assignment and
            // cleared straight after. This separates restoring the saved tab from the user tab
            // changes that m_sideBar_SelectedIndexChanged records.
            m_sideBar.InValidSelectedIndexChanged = true;
            m_sideBar.SelectedTabPageIndex = spec.SideBarSelectedTabIndex;
            m_sideBar.InValidSelectedIndexChanged = false;

            // Collects the selected numeric items in table order. With four items and items 0 and
            // 2 selected, the list is [item 0, item 2]. Only the two multi-number column
            // categories use it, as the pie switcher's entries.
            List<CNumDataItem> selectedNumList = new List<CNumDataItem>();
            for (int i = 0; i < chartSrc.CrossTable.NumDataItems.Count; ++i)
            {
                if (spec.NumSelection.Selected(i))
                {
                   selectedNumList.Add(chartSrc.CrossTable.NumDataItems[i]);
                }
            }

            // Each category value pairs a table layout with the row/column switch state. The OFF
            // and ON variants of a pair trade the row and column lists between the two switchers.
            EChartCategoryFromSpec colse = m_chartViewCross.IdentChartCategory();
            switch (colse)
            {
                // 行軸・列軸とも一列かつチャート対象を列方向へ
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    // 列：対象切替の行頭間リスト、円切替の行頭リスト
                    m_sideBar.SetDataUnitsForSwitcher(chartSrc.CrossTable.RowDataList, true);
                    m_sideBar.SetDataUnitsForSwitcherForPie(chartSrc.CrossTable.ColDataList);
                    m_sideBar.ItemSelection = spec.ItemSelection;
                    m_sideBar.ItemSelectionForPie = spec.ChartSwitchSelection;
                    break;

                // 行軸・列軸とも一列かつチャート対象を行方向へ
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                // The switch-on counterpart of the case above: column headers go to the item
                // switcher and row headers to the pie switcher.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:    
                    // 列：対象切替の列頭間リスト、円切替の行頭リスト
                    m_sideBar.SetDataUnitsForSwitcher(chartSrc.CrossTable.ColDataList, true);
                    m_sideBar.SetDataUnitsForSwitcherForPie(chartSrc.CrossTable.RowDataList);
                    m_sideBar.ItemSelection = spec.ItemSelection;
                    m_sideBar.ItemSelectionForPie = spec.ChartSwitchSelection;
                    break;

                // 列軸複数で一行の場合
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    // 列：対象切替の行頭間リスト、円切替の行頭リスト
                    m_sideBar.SetDataUnitsForSwitcher(chartSrc.CrossTable.RowDataList, true);
                    m_sideBar.SetDataUnitsForSwitcherForPie(chartSrc.CrossTable.ColDataList);
                    m_sideBar.ItemSelection = spec.ItemSelection;
                    m_sideBar.ItemSelectionForPie = spec.ChartSwitchSelection;
                    break;
                // 列軸複数で一行の場合
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    // 列：対象切替の列頭間リスト、円切替の行頭リスト
                    m_sideBar.SetDataUnitsForSwitcher(chartSrc.CrossTable.ColDataList, true);
                    m_sideBar.SetDataUnitsForSwitcherForPie(chartSrc.CrossTable.RowDataList);
                    m_sideBar.ItemSelection = spec.ItemSelection;
                    m_sideBar.ItemSelectionForPie = spec.ChartSwitchSelection;
                    break;

                // 列軸複数かつチャート対象を列方向へ
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    // 列：対象切替の列頭間リスト、円切替の数値リスト
                    m_sideBar.SetDataUnitsForSwitcher(chartSrc.CrossTable.ColDataList, true);
                    // Here the pie switcher lists the selected numeric items, not headers, so its
                    // entries change whenever the numeric selection does.
                    // sideBar_NumSelectionChanged resets ChartSwitchSelection to 0 for these
                    // categories before this runs.
                    m_sideBar.SetNumDataItemsForSwitcherForPie(selectedNumList);

                    // パレート図の項目切替はcategoryが異なるので、項目切替（CFS_COLNUM_SINGLENUM_RCSWOFF）の
                    // 場合のみ2行目が対象。
                    // パレートはCFS_COLNUM_MULTINUM_RCSWOFFであるが、対象切替の設定が与える影響はない
                    m_sideBar.ItemSelection = spec.ItemSelection;
                    m_sideBar.ItemSelectionForPie = spec.ChartSwitchSelection;
                    break;
                // 列軸複数かつチャート対象を行方向へ
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    // 列：対象切替の行頭間リスト、円切替の数値リスト
                    m_sideBar.SetDataUnitsForSwitcher(chartSrc.CrossTable.RowDataList, true);
                    // As in the case above, the pie switcher lists the selected numbers; with the
                    // switch on, the item switcher takes the row list.
                    m_sideBar.SetNumDataItemsForSwitcherForPie(selectedNumList);
                    
                    // パレート図の項目切替はcategoryが異なるので、項目切替（CFS_COLNUM_SINGLENUM_RCSWON）の
                    // 場合のみ2行目が対象。
                    // パレートはCFS_COLNUM_MULTINUM_RCSWONであるが、対象切替の設定が与える影響はない
                    m_sideBar.ItemSelection = spec.ItemSelection;
                    m_sideBar.ItemSelectionForPie = spec.ChartSwitchSelection;
                    break;

                // Any other category gets the column headers in the item switcher and the row
                // headers in the pie switcher, the same arrangement as the switch-on cases.
                default:
                    // 列：対象切替の列頭間リスト、円切替の行頭リスト
                    m_sideBar.SetDataUnitsForSwitcher(chartSrc.CrossTable.ColDataList, true);
                    m_sideBar.SetDataUnitsForSwitcherForPie(chartSrc.CrossTable.RowDataList);
                    m_sideBar.ItemSelection = spec.ItemSelection;
                    m_sideBar.ItemSelectionForPie = spec.ChartSwitchSelection;
                    break;
            }
        }

        public Size GetChartSize()
        {
            return m_chartViewCross.GetChartSize();
        }

        public void SetChartColor(CSpecColorElements colorSetting)
        {
            m_chartViewCross.SetChartColor(colorSetting);
        }

        public void SetChartEnabled(bool enabled)
        {
            m_chartViewCross.ChartEnabled = enabled;
        }

        /// <summary>
        /// Opens the chart type dialog modally with the current type and per-type options. The
        /// dialog is given SetChartSelector as m_GraphAdapterEvent, so any change it reports
        /// through that callback is applied to the chart immediately. On Cancel the chart is set to
        /// the dialog's ApplyChartType through SetChartType and false is returned. Any other result
        /// returns true.
        /// </summary>
        public bool ShowChartSelectorDialog(Control parent)
        {
            m_selectorDialog.ChartType = m_chartViewCross.ChartSpec.ChartType;
            m_selectorDialog.ForOwnChartTypes = m_chartViewCross.ChartSpec.ForOwnChartTypes;

            // The switch has only a default branch, so every chart type gets the same callback.
            switch (m_chartViewCross.ChartSpec.ChartType)
            {
                default:
                    // ホバーボックスに対する単独形状まとめ設定コールバック
                    m_selectorDialog.m_GraphAdapterEvent = new CDChartSelector.GraphAdapter(SetChartSelector);
                    break;
            }

            m_selectorDialog.ShowDialog(parent);

            if (m_selectorDialog.DialogResult == DialogResult.Cancel)
            {
                SetChartType(m_selectorDialog.ApplyChartType);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ホバーボックスに対する形状まとめ設定
        /// </summary>
        private void SetChartSelector(bool fTypeOnly)
        {
            // When fTypeOnly is false, the dialog's GetSpecForOwnChartType is first called with
            // the spec's ForOwnChartTypes. In both cases the dialog's current type is then applied
            // through SetChartType, which redraws and saves unless m_initializing is set.
            if (fTypeOnly == false)
            {
                m_selectorDialog.GetSpecForOwnChartType(m_chartViewCross.ChartSpec.ForOwnChartTypes);
            }

            SetChartType(m_selectorDialog.ChartType);
        }

        /// <summary>
        /// Opens the design dialog on the current spec and passes SetChartSpec as its adapter
        /// callback; that callback applies the dialog's spec to the chart. On Cancel the dialog's
        /// ChartSpec is set back to the spec captured before opening, SetChartSpec runs again to
        /// rebuild the chart from it, and false is returned.
        /// </summary>
        public bool ShowChartSpecDialog(Control parent)
        {
            CChartSourceCross chartSource = m_chartViewCross.GetChartSource();
            CChartSpec spec = m_chartViewCross.ChartSpec;
            // A new dialog every time instead of the one made in the constructor, so no page or
            // selection state carries over from an earlier opening.
            m_configureDialog = new CDChartSpec();
            m_configureDialog.SumTableType = ESumTableType.SS_CROSS;
            m_configureDialog.ChartSpec = spec;

            switch (spec.ChartType)
            {
                default:
                    // デザインのチェック変更によるコールバック
                    m_configureDialog.m_GraphAdapterEvent = new CDChartSpec.GraphAdapter(SetChartSpec);
                    break;
            }
            m_configureDialog.ShowDialog(parent);

            if (m_configureDialog.DialogResult == DialogResult.Cancel)
            {
                m_configureDialog.ChartSpec = spec;
                SetChartSpec();
                return false;
            }

            return true;
        }

        /// <summary>
        /// デザインのチェック変更によるコールバック
        /// </summary>
        private bool SetChartSpec()
        {
            // Makes m_configureDialog.ChartSpec the view's spec but keeps the chart type the view
            // already had, then applies the new data limits, reloads the source and redraws. It
            // reads its input from the dialog, so m_configureDialog must hold the spec to apply.
            // The return value is always true.
            CChartSourceCross chartSource = m_chartViewCross.GetChartSource();
            CChartSpec oldspec = m_chartViewCross.ChartSpec;

            CChartSpec newspec = m_configureDialog.ChartSpec;

            // 空欄の扱いが変わったらキャッシュは無効
            CAccessorCross accessor = CAccessorCross.GetInstance();
            // The accessor's NullToZero is set from the null-handling option on every call. The
            // chart source cache is cleared only when the option has changed, because cached
            // values were computed under the old handling.
            accessor.NullToZero = (newspec.NullHandling == ENullHandling.NH_ZERO);
            if (newspec.NullHandling != oldspec.NullHandling)
                m_chartViewCross.GetChartSource().Clear();

            // The type is read from the old spec and written onto the new one, so design changes
            // never alter the chart type. If the view showed a pie and the dialog's spec carried a
            // bar type, the result is still a pie.
            EChartType type = oldspec.ChartType;
            oldspec = newspec;
            m_chartViewCross.ChartSpec = oldspec;
            oldspec.ChartType = type;

            SCHelperState.SaveAll(oldspec, true);

            SetChartColor(oldspec.ElementColorSetting);

            // -1 means no limit. A row limit of 10 with unlimited columns leads to SetMaxCount(10,
            // -1).
            int maxrow = -1;
            if (!oldspec.MaxDataCountCrossRow.IsUnlimited)
                maxrow = oldspec.MaxDataCountCrossRow.MaxCount;
            int maxcol = -1;
            if (!oldspec.MaxDataCountCrossColumn.IsUnlimited)
                maxcol = oldspec.MaxDataCountCrossColumn.MaxCount;
            chartSource.SetMaxCount(maxrow, maxcol);
                
            m_chartViewCross.SetChartSource(chartSource);

            SetUiEnabledFromState();
            m_chartViewCross.DrawChart();
            SCHelperState.SaveAll(oldspec, true);
            this.Update();       // ちょっとおかしい気がするが、描画されないときがあるためここで呼ぶ

            return true;
        }
        #region ToolTip

        /// <summary>
        /// ツールチップのテキストを格納する辞書
        /// ToolStripItemのNameとそれに対応するToolTipのテキストのセット
        /// </summary>
        void InitToolTips()
        {
            // Keys are the items' Name strings, which toolStripItem_MouseHover reads from the
            // sender. Renaming an item without updating this dictionary leaves it without hover
            // text. Add throws on a duplicate key, so each name can appear only once. Only the
            // nine top-level toolbar buttons have entries.
            m_dicToolTipText = new Dictionary<string, string>();
            m_dicToolTipText.Add(this.toolStripButtonChartSelector.Name, "種類\r\n表示中のグラフの種類を変更します。");
            m_dicToolTipText.Add(this.toolButtonChartSelector.Name, "種類\r\n表示中のグラフの種類を変更します。");
            m_dicToolTipText.Add(this.toolStripButtonLayout.Name, "配置設定\r\nグラフ画面の表示方法を設定します。");
            m_dicToolTipText.Add(this.toolStripButtonChartSpec.Name, "デザイン\r\nグラフのデザインを変更します。");
            m_dicToolTipText.Add(this.toolStripButtonSidebar.Name, "切替サイドバー\r\n数値や項目を切り替えるサイドバーを表示し\r\nます。");
            m_dicToolTipText.Add(this.toolStripButtonRCSwitch.Name, "行列切替\r\nグラフ要素の行/列を入れ替え、視点を切り\r\n替えます。");
            m_dicToolTipText.Add(this.toolStripButtonDrillDown.Name, "ドリルダウン\r\nドリルダウン対象データをメニューで指定し\r\nます。");
            m_dicToolTipText.Add(this.toolStripButtonDrillUp.Name, "ドリルアップ\r\nドリルアップする方向を行または列で指定し\r\nます。");
            m_dicToolTipText.Add(this.toolBottunAnnotation.Name, "注釈\r\nグラフ内に追加表示できる注釈文を設定します。");
        }

        /// <summary>
        /// ツールチップを表示するかどうか
        /// </summary>
        public bool VisibleToolTips
        {
            get
            {
                return m_toolTipVisible;
            }

            set
            {
                // Besides storing the flag that toolStripItem_MouseHover and
                // buttonSizeSwitcher_Click check, the setter updates the three picture-box
                // tooltips directly. Those use their own ToolTip components instead of the hover
                // handler.
                m_toolTipVisible = value;

                if (value)
                {
                    this.toolTipClose.SetToolTip(this.buttonClose, "閉じる\r\nグラフ画面を閉じて、元の集計画面を表示し\r\nます。");

                    // The size switcher's text depends on the current mode: outside full screen it
                    // offers full screen, and in full screen it offers the return to floating.
                    // buttonSizeSwitcher_Click updates it the same way when the mode changes.
                    if (CAccessorCross.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_FULL)
                    {
                        this.toolTipMaximize.SetToolTip(this.buttonSizeSwitcher, "全画面表示");
                    }
                    else
                    {
                         this.toolTipMaximize.SetToolTip(this.buttonSizeSwitcher, "フローティング表示に戻る");
                    }
                    this.toolTipHideBar.SetToolTip(this.buttonSwitchToolStrip, "ツールバーの表示／非表示");
                }
                else
                {
                    // Turning tips off sets empty text and keeps the ToolTip components. They were
                    // created with the components container and are disposed with it.
                    this.toolTipClose.SetToolTip(this.buttonClose, string.Empty);
                    this.toolTipMaximize.SetToolTip(this.buttonSizeSwitcher, string.Empty);
                    this.toolTipHideBar.SetToolTip(this.buttonSwitchToolStrip, string.Empty);
                }
            }
        }
        #endregion

        // アイコンを表示するときはキャプションを指定しない
        public bool VisibleTooBarCaption
        {
            // Applies to the nine top-level buttons only: true shows the icon and caption, false
            // the icon alone. Drop-down menu entries are not changed.
            set
            {
                ToolStripItemDisplayStyle style = (value ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image);
                this.toolStripButtonChartSelector.DisplayStyle = style;
                this.toolButtonChartSelector.DisplayStyle = style;
                this.toolStripButtonLayout.DisplayStyle = style;
                this.toolStripButtonChartSpec.DisplayStyle = style;
                this.toolStripButtonSidebar.DisplayStyle = style;
                this.toolStripButtonRCSwitch.DisplayStyle = style;
                this.toolStripButtonDrillDown.DisplayStyle = style;
                this.toolStripButtonDrillUp.DisplayStyle = style;
                this.toolBottunAnnotation.DisplayStyle = style;
            }
        }

        // 文字列とビットマップの配置優先を変更する
        public TextImageRelation TextImageRelation
        {
            // Sets the text and image placement on the same nine buttons that VisibleTooBarCaption
            // changes.
            set
            {
                this.toolStripButtonChartSelector.TextImageRelation = value;
                this.toolButtonChartSelector.TextImageRelation = value;
                this.toolStripButtonLayout.TextImageRelation = value;
                this.toolStripButtonChartSpec.TextImageRelation = value;
                this.toolStripButtonSidebar.TextImageRelation = value;
                this.toolStripButtonRCSwitch.TextImageRelation = value;
                this.toolStripButtonDrillDown.TextImageRelation = value;
                this.toolStripButtonDrillUp.TextImageRelation = value;
                this.toolBottunAnnotation.TextImageRelation = value;
            }
        }

        /// <summary>
        /// Called with the position at which the view asks for a new annotation. The new entry is
        /// added to a copy of the list, and the copy is put on the spec before the dialog opens so
        /// the dialog can select the entry by index. If the dialog is cancelled, the original list
        /// object is put back and the spec is as before.
        /// </summary>
        void chartViewCross_AnnotationAdd(int x, int y)
        {
            m_chartViewCross.GetChartSource();
            CChartSpec spec = m_chartViewCross.ChartSpec;

            // 問題：元に戻すを実現するのに、以前の注釈リストを保持しなければならない
            // 新しくリストを作るためにコピーをとり、コピーを変更してm_configureDialogに反映
            // OKされたときはそれを採用、ダメな時は保持していたリストデータで置換する
            CAnnotationList list = spec.AnnotationList;
            CAnnotationList cloned = new CAnnotationList(list);
            CAnnotation anno = new CAnnotation();
            anno.Text = "新規注釈";
            anno.X = x;
            anno.Y = y;
            cloned.Annotations.Add(anno);

            spec.AnnotationList = cloned;
            // The new annotation is the last element, so its index is Count - 1; with two existing
            // annotations it is 2.
            bool rc = chartViewCross_AnnotationCommon(spec, spec.AnnotationList.Annotations.Count - 1);

            if (!rc)
                spec.AnnotationList = list;
        }

        void chartViewCross_AnnotationEdit(int id)
        {
            CChartSpec spec = m_chartViewCross.ChartSpec;

            // The result is ignored, because a cancelled edit returns before the spec is changed
            // and nothing needs restoring.
            chartViewCross_AnnotationCommon(spec, id);
        }

        /// <summary>
        /// Opens a new design dialog on page 0 with the given annotation selected. Cancel returns
        /// false and changes nothing. Otherwise the dialog's spec replaces the view's, keeping the
        /// old chart type; colours are applied, the source reloaded, the chart drawn and the spec
        /// saved, and true is returned.
        /// </summary>
        bool chartViewCross_AnnotationCommon(CChartSpec spec, int nAnnotationID)
        {
            bool ret = false;
            CAnnotationList list = spec.AnnotationList;

            // A fresh dialog, as in ShowChartSpecDialog (a reused one keeps the page it was closed on)
            m_configureDialog = new CDChartSpec();
            m_configureDialog.SumTableType = ESumTableType.SS_CROSS;
            m_configureDialog.ChartSpec = spec;
            m_configureDialog.SelectPage(0);
            m_configureDialog.SelectAnnotation(nAnnotationID);

            m_configureDialog.ShowDialog(this);
            if (m_configureDialog.DialogResult == DialogResult.Cancel)
            {
                return ret;
            }

            EChartType type = spec.ChartType;
            // As in SetChartSpec, the type captured before the dialog opened overrides any type
            // the returned spec holds.
            spec = m_configureDialog.ChartSpec;
            spec.ChartType = type;

            SetChartColor(spec.ElementColorSetting);

            m_chartViewCross.ChartSpec = spec;
            m_chartViewCross.SetChartSource(m_chartViewCross.GetChartSource());
            m_chartViewCross.DrawChart();
            SCHelperState.SaveAll(spec, true);

            return true;
        }

        void chartViewCross_AnnotationDelete(int id)
        {
            CChartSpec spec = m_chartViewCross.ChartSpec;
            // id must be a valid index into the list, or RemoveAt throws. The entry is removed
            // from the live spec with no dialog or confirmation, then the chart is redrawn and the
            // spec saved.
            spec.AnnotationList.Annotations.RemoveAt(id);
            m_chartViewCross.DrawChart();
            SCHelperState.SaveAll(spec, true);
        }

        void chartViewCross_AnnotationMove()
        {
            // Only persists the spec; nothing is reloaded or redrawn here.
            CChartSpec spec = m_chartViewCross.ChartSpec;
            SCHelperState.SaveAll(spec, true);
        }

        /// <summary>
        /// Places the three button panels along the right edge, working from right to left, and
        /// makes each as tall as the menu. At the designer width of 615 with 16-pixel panels, close
        /// sits at 599, the size switcher at 583 and the toolbar switcher at 567. Each Left is
        /// computed from the panel placed just before it, so the order matters.
        /// </summary>
        private void CMainBase_Resize(object sender, EventArgs e)
        {
            this.panelClose.Left = this.Width - this.panelClose.Width;
            this.panelClose.Height = this.panelMenuBase.Height;

            this.panelSizeSwitcher.Left = this.panelClose.Left - this.panelSizeSwitcher.Width;
            this.panelSizeSwitcher.Height = this.panelMenuBase.Height;

            this.panelToolStripSwitcher.Left = this.panelSizeSwitcher.Left - this.panelToolStripSwitcher.Width;
            this.panelToolStripSwitcher.Height = this.panelMenuBase.Height;
        }

#region メニュー

        // ツールチップ紛らわしいので非表示、「種類」ボタンがそれを担ってるからいいかと
        private void toolStripSplitButtonChartSelector_ButtonClick(object sender, EventArgs e)
        {
            // Shared by the visible plain button and the split button's main part. The dialog's
            // result is not used here.
            ShowChartSelectorDialog(this);
        }

        // 種類選択
        private void toolStripButtonChartSelector_DropDownOpening(object sender, EventArgs e)
        {
            // Every entry is first reset to the split button's colour, then only the current
            // type's entry is tinted. This moves the highlight when the type changes. The cast
            // requires every drop-down entry to be a ToolStripMenuItem, which holds for the
            // designer's list.
            foreach (var it in toolStripButtonChartSelector.DropDownItems)
            {
                ToolStripMenuItem i = (ToolStripMenuItem)it;
                i.BackColor = toolStripButtonChartSelector.BackColor;
            }

            Color col = Color.SkyBlue;

            switch (m_chartViewCross.ChartSpec.ChartType)
            {
                case EChartType.CT_2D_BAR_VER:
                    this.toolStripMenuItem2DBarVer.BackColor = col;
                    break;
                case EChartType.CT_2D_BAR_HOR:
                    this.toolStripMenuItem2DBarHor.BackColor = col;
                    break;
                case EChartType.CT_3D_BAR_VER:
                    this.toolStripMenuItem3DBarVer.BackColor = col;
                    break;
                case EChartType.CT_3D_BAR_HOR:
                    this.toolStripMenuItem3DBarHor.BackColor = col;
                    break;
                case EChartType.CT_2D_BAR_VER_STACK:
                    this.toolStripMenuItem2DBarStackVer.BackColor = col;
                    break;
                case EChartType.CT_2D_BAR_HOR_STACK:
                    this.toolStripMenuItem2DBarStackHor.BackColor = col;
                    break;
                case EChartType.CT_3D_BAR_VER_STACK:
                    this.toolStripMenuItem3DBarStackVer.BackColor = col;
                    break;
                case EChartType.CT_3D_BAR_HOR_STACK:
                    this.toolStripMenuItem3DBarStackHor.BackColor = col;
                    break;
                case EChartType.CT_2D_BAR_VER_DEVIA:
                    this.toolStripMenuItem2DBarDeviaVer.BackColor = col;
                    break;
                case EChartType.CT_2D_BAR_VER_DEVIA_STACK:
                    this.toolStripMenuItem2DBarDeviaStackVer.BackColor = col;
                    break;
                case EChartType.CT_2D_BAR_VER_COMPO:
                    this.toolStripMenuItem2DBarCompositionVer.BackColor = col;
                    break;
                case EChartType.CT_2D_BAR_HOR_COMPO:
                    this.toolStripMenuItem2DBarCompositionHor.BackColor = col;
                    break;
                case EChartType.CT_3D_BAR_VER_COMPO:
                    this.toolStripMenuItem3DBarCompositionVer.BackColor = col;
                    break;
                case EChartType.CT_3D_BAR_HOR_COMPO:
                    this.toolStripMenuItem3DBarCompositionHor.BackColor = col;
                    break;
                case EChartType.CT_2D_LINE:
                    this.toolStripMenuItem2DLine.BackColor = col;
                    break;
                case EChartType.CT_3D_LINE:
                    this.toolStripMenuItem3DLine.BackColor = col;
                    break;
                case EChartType.CT_2D_PIE:
                    this.toolStripMenuItem2DPie.BackColor = col;
                    break;
                case EChartType.CT_3D_PIE:
                    this.toolStripMenuItem3DPie.BackColor = col;
                    break;
                case EChartType.CT_2D_DOUGHNUT:
                    this.toolStripMenuItem2DDoughnut.BackColor = col;
                    break;
                case EChartType.CT_3D_DOUGHNUT:
                    this.toolStripMenuItem3DDoughnut.BackColor = col;
                    break;
                case EChartType.CT_2D_CONCENTRIC:
                    this.toolStripMenuItem2DConcentric.BackColor = col;
                    break;
                case EChartType.CT_3D_CONCENTRIC:
                    this.toolStripMenuItem3DConcentric.BackColor = col;
                    break;
                case EChartType.CT_2D_AREA:
                    this.toolStripMenuItem2DArea.BackColor = col;
                    break;
                case EChartType.CT_2D_AREA_COMPO:
                    this.toolStripMenuItem2DAreaComposition.BackColor = col;
                    break;
                case EChartType.CT_2D_BAR_LINE:
                    this.toolStripMenuItem2DBarLine.BackColor = col;
                    break;
                case EChartType.CT_2D_RADAR:
                    this.toolStripMenuItem2DRadar.BackColor = col;
                    break;
                case EChartType.CT_2D_PARETO:
                    this.toolStripMenuItem2DPareto.BackColor = col;
                    break;
                case EChartType.CT_2D_SCATTER:
                    this.toolStripMenuItem2DScatter.BackColor = col;
                    break;
                case EChartType.CT_2D_BUBBLE:
                    this.toolStripMenuItem2DBubble.BackColor = col;
                    break;
                // A type with no menu entry leaves every entry unhighlighted.
                default:
                    break;
            }
        }

        private void toolStripButtonChartSpec_Click(object sender, EventArgs e)
        {
            // Works as a toggle on CImportHelper's record of whether the chart design page is
            // shown. It flips that record first, then invokes the matching host callback if one is
            // set.
            if (CImportHelper.hsmIsShowChartDesignPage(CImportHelper.ESumTable.SUMTABLE_CROSS))
            {
                //非表示になる時、デザインモードはキャンセルする処理を通る
                CImportHelper.hsmNotifyShowChartDesignPage(CImportHelper.ESumTable.SUMTABLE_CROSS, false);
                // コールバックあれば呼び声をあげる
                if (CloseChartDesignPanel != null)
                    CloseChartDesignPanel();
            }
            else
            {
                CImportHelper.hsmNotifyShowChartDesignPage(CImportHelper.ESumTable.SUMTABLE_CROSS, true);

                // コールバックあれば呼び声をあげる
                if (ShowChartDesignPanel != null)
                    ShowChartDesignPanel();
            }
        }

        private void toolBottunAnnotation_Click(object sender, EventArgs e)
        {
            // Opens the same design dialog that chartViewCross_AnnotationCommon uses to edit
            // annotations.
            ShowChartSpecDialog(this);
        }

        private void toolStripButtonRCSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Runs both on user clicks and when SetChartSourceCross sets Checked. The spec change,
            // RCSwitchChange, source reload and sidebar lists happen in both cases; drawing and
            // saving happen only outside initialization.
            CChartSourceCross chartSrc = m_chartViewCross.GetChartSource();
            CChartSpec spec = m_chartViewCross.ChartSpec;
            
            spec.RowColSwitched = this.toolStripButtonRCSwitch.Checked;
            spec.RCSwitchChange();              // 切り替えた場合の特殊な設定

            m_chartViewCross.SetChartSource(chartSrc);

            this.SetupSideBarSwitcher();

            if (!m_initializing)
            {
                this.SetUiEnabledFromState();
                m_chartViewCross.DrawChart();
                SCHelperState.SaveAll(spec, true);
            }
        }

        private void toolStripButtonSidebar_CheckedChanged(object sender, EventArgs e)
        {
            CChartSourceCross chartSrc = m_chartViewCross.GetChartSource();
            CChartSpec spec = m_chartViewCross.ChartSpec;

            // Nothing happens before a chart source exists. During initialization the spec is not
            // touched either, because SetChartSourceCross sets the button from the spec and
            // arranges the containers itself.
            if (chartSrc == null)
                return;

            if (!m_initializing)
            {
                spec.VisibleSidebar = this.toolStripButtonSidebar.Checked;
                m_chartViewCross.SetChartSource(chartSrc);
                this.SetSidebarVisibleState();
                m_chartViewCross.DrawChart();
                SCHelperState.SaveAll(spec, true);
            }
        }

        /// <summary>
        /// Reads the sidebar's numeric selection into the spec and reloads the source. The category
        /// is identified only after that, so it reflects the spec and source just updated.
        /// </summary>
        private void sideBar_NumSelectionChanged()
        {
            CChartSourceCross chartSrc = m_chartViewCross.GetChartSource();
            CChartSpec spec = m_chartViewCross.ChartSpec;
            spec.NumSelection = this.m_sideBar.GetNumSelection(CAccessorCross.GetInstance().SumItemID);
            m_chartViewCross.SetChartSource(chartSrc);

            //
            // チャート種類対応ウインウォッチ値の変更
            //
            EChartCategoryFromSpec colse = m_chartViewCross.IdentChartCategory();
            switch (colse)
            {
                // 数値を複数選んだ場合は積み上げる項目を強制的に指定して、解釈のミスを防ぐ
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    // For these two categories the pie switcher lists the selected numbers, so its
                    // previous index can point at a different entry or none. It is reset to 0, the
                    // first selected number, before SetupSideBarSwitcher reloads that list.
                    spec.ChartSwitchSelection = 0;
                    break;
            }

            // 段に関わらず数値選択（数値項目リストとパレート設定で変更できる対象のこと）で回りの見栄えを変える
            SetupSideBarSwitcher();
            if (!m_initializing)
            {
                this.SetUiEnabledFromState();
                m_chartViewCross.DrawChart();
                SCHelperState.SaveAll(spec, true);
            }

        }

        private void sideBar_ItemSelectionChanged()
        {
            CChartSourceCross chartSrc = m_chartViewCross.GetChartSource();
            CChartSpec spec = m_chartViewCross.ChartSpec;
            // Unlike a numeric change, an item selection change does not rebuild the switcher
            // lists. It writes the spec, reloads the source and, outside initialization, redraws
            // and saves.
            spec.ItemSelection = m_sideBar.ItemSelection;
            m_chartViewCross.SetChartSource(chartSrc);

            if (!m_initializing)
            {
                this.SetUiEnabledFromState();
                m_chartViewCross.DrawChart();
                SCHelperState.SaveAll(spec, true);
            }
        }

        // 円グラフに限った話じゃない
        private void sideBar_ItemSelectionForPieChanged()
        {
            CChartSourceCross chartSrc = m_chartViewCross.GetChartSource();
            CChartSpec spec = m_chartViewCross.ChartSpec;
            // ChartSwitchSelection is the same value that sideBar_NumSelectionChanged resets to 0.
            // Apart from that it follows the usual reload, redraw and save sequence.
            spec.ChartSwitchSelection = m_sideBar.ItemSelectionForPie;
            m_chartViewCross.SetChartSource(chartSrc);

            if (!m_initializing)
            {
                this.SetUiEnabledFromState();
                m_chartViewCross.DrawChart();
                SCHelperState.SaveAll(spec, true);
            }
        }

        private void m_sideBar_SelectedIndexChanged()
        {
            // Records the selected tab in the spec and in CImportHelper without saving or
            // redrawing. SetupSideBarSwitcher reads this index back when the sidebar is rebuilt.
            CChartSpec spec = m_chartViewCross.ChartSpec;
            spec.SideBarSelectedTabIndex = m_sideBar.SelectedTabPageIndex;
            CImportHelper.SetSideBarSelectedTabIndex(spec.SideBarSelectedTabIndex);
        }

        private void m_chartViewCross_ChartMouseDown(object sender, MouseEventArgs e)
        {
            this.BaseMouseDown(sender, e);
        }

        private void m_chartViewCross_ChartMouseMove(object sender, MouseEventArgs e)
        {
            this.BaseMouseMove(sender, e);
        }

        private void m_chartViewCross_ChartMouseUp(object sender, MouseEventArgs e)
        {
            this.BaseMouseUp(sender, e);
        }

        /// <summary>
        /// Control.MouseButtons reports the buttons held at that moment, so a press combining the
        /// left button with another one still counts. In any mode other than floating the event is
        /// ignored.
        /// </summary>
        private void MainBaseMouseDown(object sender, MouseEventArgs e)
        {
            if (CAccessorCross.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_FLOATING)
                return;

            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                m_leftClicked = true;
                this.BaseMouseDown(sender, e);
               
            }
 
        }

        /// <summary>
        /// Moves are forwarded only while the left button is still held and the drag began with a
        /// forwarded press.
        /// </summary>
        private void MainBaseMouseMove(object sender, MouseEventArgs e)
        {
            if (CAccessorCross.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_FLOATING)
                return;

            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                if (m_leftClicked)
                    this.BaseMouseMove(sender, e);
            }
        }

        /// <summary>
        /// A release in any mode other than floating returns before m_leftClicked is cleared. In
        /// floating mode the flag is cleared after BaseMouseUp has been raised.
        /// </summary>
        private void MainBaseMouseUp(object sender, MouseEventArgs e)
        {
            if (CAccessorCross.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_FLOATING)
                return;

            if (!m_leftClicked)
                return;

            this.BaseMouseUp(sender, e);

            m_leftClicked = false;
        }


        // サイドバー表示をスプリッタつきで表示するかしないか
        void SetSidebarVisibleState()
        {
            // Only one host is attached to panelChartBase. With the sidebar on, panelContainer is
            // detached and the chart goes into Panel2 of the split container. With it off,
            // spContainer is detached and the chart goes into panelContainer, which fills the
            // whole chart area.
            if (this.toolStripButtonSidebar.Checked)
            {
                spContainer.Visible = true;

                this.panelContainer.Visible = false;
                this.panelContainer.Parent = null;
                spContainer.Parent = this.panelChartBase;
                this.m_chartViewCross.Parent = spContainer.Panel2;

                // デザインは無効
                this.toolStripButtonChartSpec.Enabled = false;
                
            }
            else
            {
                spContainer.Visible = false;
                panelContainer.Visible = true;
                
                this.panelContainer.Parent = this.panelChartBase;               
                spContainer.Parent = null;
                this.m_chartViewCross.Parent = this.panelContainer;

                // The design button is disabled while the sidebar is shown and enabled when it is
                // hidden. ChartDesignChangeNenuItem can set it again afterwards.
                this.toolStripButtonChartSpec.Enabled = true;
            }
        }

        /// <summary>
        /// Derives the sidebar's two info messages and the item switcher's enabled state from the
        /// chart type and the number of selected numbers, then stores the auto main title and
        /// subtitle on the spec. The other four flags passed to SetEnabled are always true.
        /// </summary>
        private void SetUiEnabledFromState()
        {
            CChartSourceCross chartSrc = m_chartViewCross.GetChartSource();
            CChartSpec spec = m_chartViewCross.ChartSpec;

            EChartType type = spec.ChartType;

            // Every rule below depends on this count of selected numbers.
            int selectedNumCount = spec.NumSelection.GetSelectedCount();
            bool editEnabled = true;
            bool edit_itemSelectEnable = true;
            bool edit_annotEnabled = true;
            bool edit_rowcolEnabled = true;
            bool edit_paretoEnabled = true;

            string autotitle = CAccessorCross.GetInstance().AutoMainTitle(spec.RowColSwitched);

            EChartCategoryFromSpec colse = m_chartViewCross.IdentChartCategory();
            String subautotitle = SCSpecElement.GetCrossSubTitle(chartSrc.CrossTable, spec);

            m_sideBar.InformationNumSwitcher = "";

            #region グラフ別による回り要素の有効化、無効化の区別と、動的説明ラベルの表示
            // Only the first matching branch sets the numeric message, so the 'at least one
            // number' message appears only for types that none of the earlier branches name. For
            // example, a scatter chart with no numbers selected shows no message at all.
            if (type == EChartType.CT_2D_SCATTER)
            {
                // 散布図では3個目以降の数値は使われないので注釈
                if (selectedNumCount > 2)
                    m_sideBar.InformationNumSwitcher = "散布図では3個目以降の数値は無視されます。";
            }
            else if (type == EChartType.CT_2D_BUBBLE)
            {
                // バブルチャートでは4個目以降の数値は使われないので注釈
                if (selectedNumCount > 3)
                    m_sideBar.InformationNumSwitcher = "バブルチャートでは4個目以降の数値は無視されます。";
            }
            else if (type == EChartType.CT_2D_PIE && spec.ForOwnChartTypes.ForPieChart.DisplayBySingle == true)
            {
                // 円グラフで円の単位が数値だが、切替でできるのは種別の切り替えだけなので
                if(selectedNumCount != 1 && (colse == EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF 
                                || colse == EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON))
                    m_sideBar.InformationNumSwitcher = "グラフ切替で対象の数値を変更できます。";
            }
            else if (type == EChartType.CT_2D_DOUGHNUT && spec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle == true)
            {
                // ドーナツ円でも同様に
                if (selectedNumCount != 1 && (colse == EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF
                                || colse == EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON))
                    m_sideBar.InformationNumSwitcher = "グラフ切替で対象の数値を変更できます。";
            }
            else if (type == EChartType.CT_3D_PIE)
            {
                // 円グラフで円の単位が数値だが、切替でできるのは種別の切り替えだけなので
                if (selectedNumCount != 1 && (colse == EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF
                                || colse == EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON))
                    m_sideBar.InformationNumSwitcher = "グラフ切替で対象の数値を変更できます。";
            }
            else if (type == EChartType.CT_3D_DOUGHNUT)
            {
                // ドーナツ円でも同様に
                if (selectedNumCount != 1 && (colse == EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF
                                || colse == EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON))
                    m_sideBar.InformationNumSwitcher = "グラフ切替で対象の数値を変更できます。";
            }
            else if (spec.ChartType == EChartType.CT_2D_PARETO && spec.ForOwnChartTypes.ForParetoChart.DisplayBySingle == true)
            {
                // Pareto, like single-display pie and doughnut, shows the hint only when the
                // selection is not exactly one number and the category is one of the two
                // multi-number column kinds. 3D pie and 3D doughnut apply the same test without
                // checking DisplayBySingle.
                if (selectedNumCount != 1 &&
                    (colse == EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF || colse == EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON))
                    m_sideBar.InformationNumSwitcher = "グラフ切替で対象の数値を変更できます。";
            }
            else if (selectedNumCount == 0)
            {
                // 数値選択単位として
                m_sideBar.InformationNumSwitcher = "グラフには1個以上の数値が必要です。";
            }

            // Scatter and bubble always keep item switching enabled. Other types disable it only
            // when exactly one number is selected, so a selection of zero numbers leaves it
            // enabled.
            m_sideBar.InformationItemSwitcher = "";
            if (type == EChartType.CT_2D_SCATTER)
                edit_itemSelectEnable = true;
            else if (type == EChartType.CT_2D_BUBBLE)
                edit_itemSelectEnable = true;
            else if (selectedNumCount == 1)
            {
                // 数値が1個だけでは項目切替は使えない
                edit_itemSelectEnable = false;
                m_sideBar.InformationItemSwitcher = "2個以上の数値が選択されていないと項目切替を利用できません。";
            }

            #endregion

            m_sideBar.SetEnabled(editEnabled, edit_itemSelectEnable, edit_annotEnabled, edit_rowcolEnabled, edit_paretoEnabled);

            // あとでSpecで集計名から自動タイトル名を引くためになるべく早く記憶しておく
            // SelectPageの都合を考えて、prepareメニューについては限らないとすると、
            // CWChartCrossで行う方法は無理があるので、この呼出で行うこととする
            m_chartViewCross.ChartSpec.Maintitle.AutoTitle = autotitle;
            m_chartViewCross.ChartSpec.Subtitle.AutoTitle = subautotitle;
        }

        /// <summary>
        /// 各チャート毎に「数値切替」　「数値項目リスト」　「項目切替」を表示するか決める
        /// また、タブの選択が「数値項目リスト」となっていたら「数値切替」に変更する
        /// </summary>
        public void SetVisibleItemSwitcher()
        {
            // The pie switcher tab is shown for 2D pie, 2D doughnut and Pareto only when their
            // DisplayBySingle option is on, and for 3D pie and 3D doughnut always. Every other
            // type hides it.
            CChartSpec spec = m_chartViewCross.ChartSpec;

            bool VisibleItemSwitcher = false;
            if (spec.ChartType == EChartType.CT_2D_PIE && spec.ForOwnChartTypes.ForPieChart.DisplayBySingle == true)
            {
                VisibleItemSwitcher = true;
            }
            else if (spec.ChartType == EChartType.CT_2D_DOUGHNUT && spec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle == true)
            {
                VisibleItemSwitcher = true;
            }
            else if (spec.ChartType == EChartType.CT_3D_PIE || spec.ChartType == EChartType.CT_3D_DOUGHNUT)
            {
                VisibleItemSwitcher = true;
            }
            else if (spec.ChartType == EChartType.CT_2D_PARETO && spec.ForOwnChartTypes.ForParetoChart.DisplayBySingle == true)
            {
                VisibleItemSwitcher = true;
            }

            // 「数値項目リスト」タブの表示、非表示
            m_sideBar.VisibleItemSwitcherForPie = VisibleItemSwitcher;

            // グラフで逆タブが選択されていたら「数値切り替え」に戻す
            // （数値項目リストタブを表示するときはセット項目切り替えをやめ円切り替えを有効にするため）
            if (VisibleItemSwitcher == true)
            {
                // When the tab is shown, the switcher lists and the saved tab index are rebuilt
                // from the spec. When it is hidden, nothing else is refreshed here.
                this.SetupSideBarSwitcher();
            }
        }

        /// <summary>
        /// The new type goes on the spec before SetVisibleItemSwitcher reads it and before the
        /// source is reloaded. During initialization drawing and saving are skipped, but Update is
        /// called in every case to paint pending invalidations at once.
        /// </summary>
        private void SetChartType(EChartType type)
        {
            CChartSourceCross chartSrc = m_chartViewCross.GetChartSource();
            CChartSpec spec = m_chartViewCross.ChartSpec;
            spec.ChartType = type;

            // 「今回、円グラフ切替項目は数値項目リスト」とかは、対象のグラフが出てきたときに行われる必要がある
            SetVisibleItemSwitcher();

            m_chartViewCross.SetChartSource(chartSrc);

            if (!m_initializing)
            {
                this.SetUiEnabledFromState();
                m_chartViewCross.DrawChart();

                SCHelperState.SaveAll(spec, true);
            }

            this.Update();
        }

        public bool SaveCrossImageTo(string filename, System.Drawing.Imaging.ImageFormat format)
        {
            return m_chartViewCross.SaveImageTo(filename, format);
        }

        // クリップボードにクロス画像を格納する
        public bool SetCrossImageToClipboard()
        {
            // 文書にはMetafileが良い旨書かれているが、結果の大きさが小さめだけど、イメージは状態をみると常に圧縮されてたっけっと思った
            MemoryStream ms = new MemoryStream();
            // The chart is written to a memory stream and decoded into a Bitmap, so the clipboard
            // receives a bitmap image. The return value reflects only the result of SaveImageTo.
            bool bSuc = m_chartViewCross.SaveImageTo(ms);
            Bitmap bm = new Bitmap(ms);
            // Mono's clipboard reads the image when it is asked for, after bm is disposed below, so it gets its own copy
            Clipboard.SetImage((Bitmap)bm.Clone());
            bm.Dispose();
            return bSuc;
        }

        // 指定サイズのクロス画像を24bppのビットマップで取得する
        public Bitmap GetCrossChartBitmap(int width, int height)
        {
            // Renders the chart at the requested size into a stream, decodes it, and copies it
            // pixel by pixel into a new 24-bit RGB bitmap, which drops any alpha channel. The copy
            // takes the decoded image's size. The cost grows with area: 800 by 600 means 480,000
            // GetPixel and SetPixel pairs. The caller owns the returned bitmap and must dispose
            // it.
            MemoryStream modeori = new MemoryStream();
            m_chartViewCross.SaveImageTo(modeori, width, height);
            Bitmap bmori = new Bitmap(modeori);

            Bitmap bm = new Bitmap(bmori.Width, bmori.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            for (int i = 0; i < bmori.Width; i++)
            {
                for (int j = 0; j < bmori.Height; j++)
                {
                    bm.SetPixel(i, j, bmori.GetPixel(i, j));
                }
            }

            bmori.Dispose();

            return bm;
        }

        private void toolStripButtonAnnotation_Click(object sender, EventArgs e)
        {
        }

        // レイアウト設定
        private void toolStripButtonLayout_Click(object sender, EventArgs e)
        {
            // Nothing happens when no host handler is assigned.
            if (ShowPosSettingDlg == null)
            {
                return;
            }

            ShowPosSettingDlg();
        }
       
        /// <summary>
        /// Each chart type entry maps to one EChartType and goes through SetChartType, so every
        /// entry redraws and saves in the same way.
        /// </summary>
        private void toolStripMenuItem2DBarVer_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_BAR_VER);
        }

        private void toolStripMenuItem2DBarHor_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_BAR_HOR);
        }

        private void toolStripMenuItem3DBarVer_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_3D_BAR_VER);
        }

        private void toolStripMenuItem3DBarHor_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_3D_BAR_HOR);
        }

        private void toolStripMenuItem2DBarStackVer_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_BAR_VER_STACK);
        }

        private void toolStripMenuItem2DBarStackHor_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_BAR_HOR_STACK);
        }

        private void toolStripMenuItem3DBarStackVer_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_3D_BAR_VER_STACK);
        }

        private void toolStripMenuItem3DBarStackHor_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_3D_BAR_HOR_STACK);
        }

        private void toolStripMenuItem2DBarDeviaVer_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_BAR_VER_DEVIA);
        }

        private void toolStripMenuItem2DBarDeviaStackVer_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_BAR_VER_DEVIA_STACK);
        }

        private void toolStripMenuItem2DBarCompositionVer_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_BAR_VER_COMPO);
        }

        private void toolStripMenuItem2DBarCompositionHor_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_BAR_HOR_COMPO);
        }

        private void toolStripMenuItem3DBarCompositionVer_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_3D_BAR_VER_COMPO);
        }

        private void toolStripMenuItem3DBarCompositionHor_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_3D_BAR_HOR_COMPO);
        }

        private void toolStripMenuItem2DLine_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_LINE);
        }

        private void toolStripMenuItem3DLine_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_3D_LINE);
        }

        private void toolStripMenuItem2DPie_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_PIE);
        }

        private void toolStripMenuItem3DPie_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_3D_PIE);
        }

        private void toolStripMenuItem2DDoughnut_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_DOUGHNUT);
        }

        private void toolStripMenuItem3DDoughnut_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_3D_DOUGHNUT);
        }

        private void toolStripMenuItem2DConcentric_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_CONCENTRIC);
        }

        private void toolStripMenuItem3DConcentric_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_3D_CONCENTRIC);
        }

        private void toolStripMenuItem2DArea_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_AREA);
        }

        private void toolStripMenuItem2DAreaComposition_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_AREA_COMPO);
        }

        private void toolStripMenuItem2DBarLine_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_BAR_LINE);
        }
      
        private void toolStripMenuItem2DRadar_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_RADAR);
        }

        private void toolStripMenuItem2DPareto_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_PARETO);
        }

        private void toolStripMenuItem2DScatter_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_SCATTER);
        }

        private void toolStripMenuItem2DBubble_Click(object sender, EventArgs e)
        {
            this.SetChartType(EChartType.CT_2D_BUBBLE);
        }
    
        #endregion

        private void toolStrip_Resize(object sender, EventArgs e)
        {
            // The top bar and menu panel follow the tool strip's height. The button panels take
            // the new height only on the control's next resize.
            this.panelTopBar.Height = this.toolStrip.Height;
            this.panelMenuBase.Height = this.toolStrip.Height;
        }

        private void buttonSwitchToolStrip_Click(object sender, EventArgs e)
        {
            // Hiding the toolbar also undocks the top bar, so it no longer reserves docked space
            // and the filled chart area expands into it. Showing the toolbar docks the bar first,
            // then makes the menu visible. The arrow image switches between left and right along
            // with the state.
            if (this.panelMenuBase.Visible)
            {
                this.panelMenuBase.Visible = false;
                this.panelTopBar.Dock = DockStyle.None;
                this.buttonSwitchToolStrip.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.left;
            }
            else
            {
                this.panelTopBar.Dock = DockStyle.Top;
                this.panelMenuBase.Visible = true;
                this.buttonSwitchToolStrip.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.right;
            }
        }

        public void SwitchTopBarDock()
        {
            // Only switches the top bar's docking; panelMenuBase's visibility and the arrow image
            // are left unchanged.
            if (this.panelTopBar.Dock == DockStyle.None)
            {
                this.panelTopBar.Dock = DockStyle.Top;
            }
            else
            {
                this.panelTopBar.Dock = DockStyle.None;
            }
        }

        #region レイヤー
        /// <summary>
        /// Forwards both layer changes reported by the view and this control's drill actions, if
        /// the host has set LayerChanged.
        /// </summary>
        void LayerChangedCrossView()
        {
            if (null != LayerChanged)
            {
                LayerChanged();
            }
        }
        #endregion


        private void DrillDownRow(object sender, EventArgs e)
        {
            CAccessorCross accessor = CAccessorCross.GetInstance();
            // The clicked item's list position, recorded by SetDrillDownMenu, is what the accessor
            // receives. The chart is not reloaded here; only LayerChanged is raised.
            int dataID = m_dMenuToDataId[(ToolStripItem)sender];
            accessor.DrillDownRow(dataID);
            LayerChangedCrossView();
        }

        private void DrillDownCol(object sender, EventArgs e)
        {
            CAccessorCross accessor = CAccessorCross.GetInstance();
            int dataID = m_dMenuToDataId[(ToolStripItem)sender];
            accessor.DrillDownCol(dataID);
            LayerChangedCrossView();
        }

        private void toolStripMenuItemDrillUpRow_Click(object sender, EventArgs e)
        {
            CAccessorCross accessor = CAccessorCross.GetInstance();
            // Drill-up takes no index. The menu entry is enabled only when the current row layer
            // is above 0.
            accessor.DrillUpRow();
            LayerChangedCrossView();
        }

        private void toolStripMenuItemDrillUpCol_Click(object sender, EventArgs e)
        {
            CAccessorCross accessor = CAccessorCross.GetInstance();
            accessor.DrillUpCol();
            LayerChangedCrossView();
        }

        /// <summary>
        /// Full rebuild after the data changes. Every accessor cache is marked dirty and the chart
        /// source cleared. The spec's row and column info is rebuilt from the accessor's lists and
        /// the numeric selection adjusted to the current numeric items. SetChartSourceCross then
        /// resyncs the whole UI and draws.
        /// </summary>
        public void UpdateChart()
        {
            CAccessorCross accessor = CAccessorCross.GetInstance();
            accessor.SetDirty(CAccessorCross.EDirtyFlag.DF_ALL);
            CChartSourceCross chartSrc = m_chartViewCross.GetChartSource();
            chartSrc.Clear();
            CChartSpec spec = m_chartViewCross.ChartSpec;

            CDataUnitInfo unitInfo = new CDataUnitInfo(
                accessor.HierarchyRow[(int)accessor.CurrentLayerRow].ItemId,
                accessor.DataListRow,
                accessor.HierarchyCol[(int)accessor.CurrentLayerCol].ItemId,
                accessor.DataListCol,
                accessor.NumDataItems,
                ESumTableType.SS_CROSS);
            spec.SetRowColumnItemIDList(unitInfo);

            // 再集計後は元の入力順に戻る可能性が
            // あるので数値設定リストを集計項目に合わせて調整
            // 集計で表側や主軸項目に負荷をかけた瞬間に最初からやりなおしになるケースはありうる
            spec.NumSelection.AdjustSelected(this.m_chartViewCross.GetChartSource().CrossTable.NumDataItems);

            SetChartSourceCross(chartSrc);

            this.UpdateSizeSwitcherIcon();
            this.Update();       // ちょっとおかしい気がするが、描画されないときがあるためここで呼ぶ
        }

        public void UpdateSizeSwitcherIcon()
        {
            if (CAccessorCross.GetInstance().ChartPosMode == CImportHelper.EArrangeChart.EC_FULL)
            {
                this.buttonSizeSwitcher.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.C108_16px;
            }
            else
            {
                this.buttonSizeSwitcher.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.C107_16px;
            }
        }

        private void buttonClose_MouseEnter(object sender, EventArgs e)
        {
            buttonClose.BackColor = Color.Orange;
        }

        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            buttonClose.BackColor = Color.White;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing is refused while CImportHelper reports design mode for the cross table, and
            // when no callback is set.
            if (null == this.CloseCallback || CImportHelper.hsmGetDesignMode(CImportHelper.ESumTable.SUMTABLE_CROSS) == true)
            {
                return;
            }

            CloseCallback();
        }

        private void buttonSizeSwitcher_MouseEnter(object sender, EventArgs e)
        {
            buttonSizeSwitcher.BackColor = Color.LightSkyBlue;
        }

        private void buttonSizeSwitcher_MouseLeave(object sender, EventArgs e)
        {
            buttonSizeSwitcher.BackColor = Color.White;
        }

        private void buttonSizeSwitcher_Click(object sender, EventArgs e)
        {
            if (null == this.SwitchMaximizeCallback)
            {
                return;
            }

            // Entering full screen stores EC_FULL. Leaving it restores ChartPosModeBeforeMaximize,
            // a value this control only reads and never sets.
            CAccessorCross accessor = CAccessorCross.GetInstance();

            // 現在フローティング表示であれば
            if(accessor.ChartPosMode != CImportHelper.EArrangeChart.EC_FULL)
            {
                accessor.ChartPosMode = CImportHelper.EArrangeChart.EC_FULL;

                if (m_toolTipVisible == true)
                {
                    this.toolTipMaximize.SetToolTip(this.buttonSizeSwitcher, "フローティング表示に戻る");
                }

                // ウィンドウサイズ枠を隠す
                panelTopEdge.Visible = false;
                // The resize edges are hidden in full screen and shown again when leaving it. The
                // callback runs last, so the host sees the new mode and edge state.
                panelLeftTopEdge.Visible = false;
                panelLeftEdge.Visible = false;
                panelLeftBottomEdge.Visible = false;
            }
            else
            {
                accessor.ChartPosMode = accessor.ChartPosModeBeforeMaximize;

                if (m_toolTipVisible == true)
                {
                    this.toolTipMaximize.SetToolTip(this.buttonSizeSwitcher, "全画面表示");
                }

                panelTopEdge.Visible = true;
                panelLeftTopEdge.Visible = true;
                panelLeftEdge.Visible = true;
                panelLeftBottomEdge.Visible = true;
            }

            SwitchMaximizeCallback();
        }

        private void buttonSwitchToolStrip_MouseEnter(object sender, EventArgs e)
        {
            buttonSwitchToolStrip.BackColor = Color.LightGray;
        }

        private void buttonSwitchToolStrip_MouseLeave(object sender, EventArgs e)
        {
            buttonSwitchToolStrip.BackColor = Color.White;
        }
        
        private void CWMainBase_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Looks up help text by the hovered item's Name and shows it in a shared ToolTip just
        /// below the pointer for up to 20 seconds. The type test is an exact match against four
        /// ToolStrip item types, so any other type, subclasses included, gets no tooltip.
        /// </summary>
        private void toolStripItem_MouseHover(object sender, EventArgs e)
        {
            string strKey = string.Empty;
            string toolTip = string.Empty;

            if (m_toolTipVisible == false)
            {
                return;
            }

            // sender を以って、ToolStripItemのNameを取得する
            if (sender.GetType() == typeof(System.Windows.Forms.ToolStripButton))
            {
                ToolStripButton button = (ToolStripButton)sender;
                strKey = button.Name;
            }
            else if (sender.GetType() == typeof(System.Windows.Forms.ToolStripMenuItem))
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                strKey = menuItem.Name;
            }
            else if (sender.GetType() == typeof(System.Windows.Forms.ToolStripSplitButton))
            {
                ToolStripSplitButton button = (ToolStripSplitButton)sender;
                strKey = button.Name;
            }
            else if (sender.GetType() == typeof(System.Windows.Forms.ToolStripDropDownButton))
            {
                ToolStripDropDownButton button = (ToolStripDropDownButton)sender;
                strKey = button.Name;
            }
            else
            {
                return;
            }

            // キーからテキストを求める
            if (strKey != string.Empty)
            {
                // Names missing from the dictionary, such as the chart type and drill entries,
                // find no text here.
                m_dicToolTipText.TryGetValue(strKey, out toolTip);
            }

            if (null == m_toolTip)
            {
                m_toolTip = new System.Windows.Forms.ToolTip();
            }

            // テキストを表示
            System.Drawing.Point formPoint = this.PointToClient(System.Windows.Forms.Cursor.Position);
            // The cursor's screen position is converted to this control's coordinates and moved
            // down by the cursor's height, so the tip appears below the pointer instead of under
            // it.
            m_toolTip.Show(toolTip,this, formPoint.X, formPoint.Y + this.Cursor.Size.Height, 20000);
        }

        private void toolStripItem_MouseLeave(object sender, EventArgs e)
        {
            if (null != m_toolTip)
            {
                // The tooltip is disposed and set to null on every leave, so the next hover
                // creates a new one and no tip stays after the pointer leaves an item.
                m_toolTip.Dispose();
                m_toolTip = null;
            }
        }

        // レイアウトや設定
        private void buttonSerialize_Click(object sender, EventArgs e)
        {
            // Writes the current spec as XML to a fixed file, replacing any existing one. On
            // failure the stream is closed and a message box shows the message, the inner
            // exception and the stack trace.
            FileStream fs = null;
            try
            {
                string filename = @"E:\data\tmp\消してOK\test.xml";
                CChartSpec spec = m_chartViewCross.ChartSpec;

                // たぶん可視性に問題があると思う
                var serializer = new XmlSerializer(typeof(CChartSpec));
                fs = new FileStream(filename, FileMode.Create);
                serializer.Serialize(fs, spec);
                fs.Close();
            }
            catch (Exception ex)
            {
                if (null != fs)
                    fs.Close();

                MessageBox.Show(ex.Message + "\r\n" + (ex.InnerException != null ? ex.InnerException.ToString() : "") + "\r\n" + ex.StackTrace, "例外", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonDeserialize_Click(object sender, EventArgs e)
        {
            System.IO.FileStream fs = null;
            try
            {
                string filename = @"E:\data\tmp\消してOK\test.xml";

                // The reader prohibits DTDs and has no resolver, so a file containing a DTD fails
                // to load and is reported in the message box. On success the deserialized spec
                // replaces the view's spec, but nothing is reloaded or redrawn.
                var serializer = new XmlSerializer(typeof(CChartSpec));
                fs = new FileStream(filename, FileMode.Open);
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(fs, settings))
                {
                    m_chartViewCross.ChartSpec = (CChartSpec)serializer.Deserialize(reader);
                }
                fs.Close();
            }
            catch (Exception ex)
            {
                if (null != fs)
                    fs.Close();

                MessageBox.Show(ex.Message + "\r\n" + (ex.InnerException != null ? ex.InnerException.ToString() : "") + "\r\n" + ex.StackTrace, "例外", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// グラフの形状を変更と色を合わせて更新
        /// </summary>
        /// <param name="type">グラフの種類</param>
        public void ChartDesignSetChartType(EChartType type)
        {
            // Reapplies the spec's colour setting before the type change, so the redraw in
            // SetChartType uses those colours.
            CChartSpec spec = m_chartViewCross.ChartSpec;

            this.SetChartColor(spec.ElementColorSetting);
            this.SetChartType(type);
        }

        /// <summary>
        /// Numの数値判定が変更されたらサイドバーも含めて、全てが更新される処理を走らせる 
        /// </summary>
        public void ChartDesignNumSelectionChanged()
        {
            // Entry point for the design panel and for the view's NumSelectionChanged event. It
            // runs the same update as a sidebar change, so the selection is read from the sidebar,
            // not from the view.
            this.sideBar_NumSelectionChanged();
        }

        /// <summary>
        /// 凡例一覧の凡例チェックを、表示している凡例と合わせる 
        /// </summary>
        public void ChartDesignPlotscsNumSelector(int idx, bool bCheck)
        {
            // Passes a legend entry's index and checked state to the sidebar. The constructor
            // subscribes this to the view's PlotscsNumSelector event.
            m_sideBar.PlotscsNumSelector(idx, bCheck);
        }

        /// <summary>
        /// グラフ編集モード時にメニュー表示を変更する 
        /// </summary>
        public void ChartDesignChangeNenuItem(bool bEnabled)
        {
            // The design button is enabled first and disabled only when CImportHelper reports the
            // design page; in that case every control listed is disabled whatever bEnabled says.
            // Otherwise the other buttons follow bEnabled. SetChartSourceCross passes true exactly
            // when the chart design page is not shown, so the design button stays usable for
            // closing that page. Because that call comes after SetSidebarVisibleState, the design
            // button's state set here is the one that remains.
            toolStripButtonChartSpec.Enabled = true;
            if (CImportHelper.hsmIsShowDesignPage(CImportHelper.ESumTable.SUMTABLE_CROSS) == true)
            {
                // ボタン無効
                bEnabled = false;
                toolStripButtonChartSpec.Enabled = bEnabled;
            }
            this.toolButtonChartSelector.Enabled = bEnabled;
            toolBottunAnnotation.Enabled = bEnabled;
            toolStripButtonLayout.Enabled = bEnabled;
            toolStripButtonSidebar.Enabled = bEnabled;
            toolStripButtonRCSwitch.Enabled = bEnabled;            
            buttonClose.Enabled = bEnabled;
        }


    }
}
