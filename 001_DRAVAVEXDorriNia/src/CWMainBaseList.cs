/*
 * Hosts the list-table chart screen: a toolbar, a chart list view, an optional switching sidebar,
 * and small close, maximize and toolbar-toggle buttons laid over the top right. Most user actions
 * take one path: change the CChartSpec held by m_chartViewList, hand the same chart source back
 * with SetChartSource, refresh the sidebar messages with SetUiEnabledFromState, redraw with
 * DrawChart, and save with SCHelperState.SaveAll. SetChartSourceList is the full refresh. It
 * raises m_initializing so that change handlers fired by its own control updates skip drawing and
 * saving, then it draws once at the end. Drill, layout, maximize, close and design-panel actions
 * go to the owner through public callback fields and the BaseMouse events, and
 * CAccessorList.GetInstance() supplies the shared layer, position mode and data items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRAVAVEX.DorriNia.Properties;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// メイングラフ画面の状態を表します。
    /// </summary>
    public class CWMainBaseList : UserControl
    {
        /// <summary>
        /// メイングラフ画面全体の表示を切り替えるためのコールバック関数の型を表します。
        /// </summary>
        public delegate void CloseHandler();

        /// <summary>
        /// ユーザーによって、ユーザーコントロールの MouseDown イベントが発生したときのイベント ハンドラを表します。
        /// </summary>
        public event BaseMouseDownHandler BaseMouseDown;
        /// <summary>
        /// ユーザーによって、ユーザーコントロールの MouseMove イベントが発生したときのイベント ハンドラを表します。
        /// </summary>
        public event BaseMouseMoveHandler BaseMouseMove;
        /// <summary>
        /// ユーザーによって、ユーザーコントロールの MouseUp イベントが発生したときのイベント ハンドラを表します。
        /// </summary>
        public event BaseMouseUpHandler BaseMouseUp;
        /// <summary>
        /// Signatures of the three BaseMouse events. The control raises them for mouse activity on
        /// the chart list and, in EC_NORMAL position mode, on its edge panels and its own surface,
        /// passing the original sender and arguments through.
        /// </summary>
        public delegate void BaseMouseDownHandler(object sender, MouseEventArgs e);
        public delegate void BaseMouseMoveHandler(object sender, MouseEventArgs e);
        public delegate void BaseMouseUpHandler(object sender, MouseEventArgs e);

        /// <summary>
        /// メイングラフ画面全体を、最大化するためのコールバック関数の型を表します。
        /// </summary>
        public delegate void SwitchMaximizeHandler();

        /// <summary>
        /// 配置設定ダイアログを表示するためのコールバック関数の型を表します。
        /// </summary>
        public delegate void ChartPosSettingHandler();

        /// <summary>
        /// 階層が変更されたときのコールバック関数の型を表します。
        /// </summary>
        public delegate void LayerPositionChangedHangler();

        /// <summary>
        /// グラフデザインパネルを表示するためのコールバック関数の型を表します。
        /// </summary>
        public delegate void ChartDesignPanelHangler();

        /// <summary>
        /// グラフデザインパネルを閉じるためのコールバック関数の型を表します。
        /// </summary>
        public delegate void ChartCloseDesignPanelHangler();

        /// <summary>
        /// グラフデザインで数値選択が変更されたときのコールバック関数の型を表します。
        /// </summary>
        public delegate void ChartDesignNumSelectionChangedHangler();

        /// <summary>
        /// グラフデザインで数値を選択するためのコールバック関数の型を表します。
        /// </summary>
        public delegate void ChartDesignPlotscsNumSelectorHangler(int idx, bool bCheck);

        /// <summary>
        /// Holds the sidebar in Panel1 and the chart list in Panel2 while the sidebar is shown;
        /// SetSidebarVisibleState unparents it when the sidebar is hidden.
        /// </summary>
        private SplitContainer spContainer;
        /// <summary>
        /// Plain fill panel that holds the chart list while the sidebar is hidden; only one of this
        /// panel and spContainer is parented to panelChartBase at a time.
        /// </summary>
        private Panel panelContainer;
        private CWSideBar m_sideBar;
        private CWChartList m_chartViewList;
        /// <summary>
        /// True while SetChartSourceList runs. Change handlers then still update the spec and
        /// source, but leave messages, drawing and saving to the end of that method.
        /// </summary>
        private bool m_initializing;
        /// <summary>
        /// Chart type dialog, created once in the constructor and reused on every
        /// ShowChartSelectorDialog call.
        /// </summary>
        private CDChartSelector m_selectorDialog;
        /// <summary>
        /// Design dialog; replaced by a new instance each time ShowChartSpecDialog or the
        /// annotation editor opens it, and read back by AdapterGraphSetting.
        /// </summary>
        private CDChartSpec m_configureDialog;
        private CDAnnotation m_annoDialog;
        /// <summary>
        /// Hover tooltip for toolbar items. It is created on first hover, then disposed and set
        /// back to null on mouse leave, so the next hover builds a fresh one.
        /// </summary>
        private ToolTip m_toolTip;
        /// <summary>
        /// Tooltip texts keyed by toolbar item Name, filled by InitToolTips and read by
        /// toolStripItem_MouseHover.
        /// </summary>
        private Dictionary<string, string> m_dicToolTipText;
        /// <summary>
        /// Maps each drill-down menu item to the index of its record in the list table; DrillDown
        /// passes that index to CAccessorList.DrillDown.
        /// </summary>
        private Dictionary<ToolStripItem, int> m_dMenuToDataId;
        /// <summary>
        /// Set when a left-button press starts on an edge panel or the control surface, so moves
        /// and releases are forwarded only for a drag that began here.
        /// </summary>
        private bool m_leftClicked;

        /// <summary>
        /// Owner callbacks. Where this class invokes them it tests for null first, so an unassigned
        /// field makes the matching action do nothing.
        /// </summary>
        public CloseHandler CloseCallback;
        public SwitchMaximizeHandler SwitchMaximizeCallback;
        public ChartPosSettingHandler ShowPosSettingDlg;
        public LayerPositionChangedHangler LayerChanged;
        public ChartDesignPanelHangler ShowChartDesignPanel;
        public ChartCloseDesignPanelHangler CloseChartDesignPanel;
        public ChartDesignNumSelectionChangedHangler NumSelectionChanged;
        public ChartDesignPlotscsNumSelectorHangler PlotscsNumSelector;

        /// <summary>
        /// Gates both the hover tooltips and the three fixed picture-box tooltips; it starts true,
        /// matching the texts set in CWMainBaseList_Load.
        /// </summary>
        private bool m_toolTipVisible = true;

        /// <summary>
        /// 初期化を表します。
        /// </summary>
        public CWMainBaseList()
        {
            // The designer controls must exist before anything below touches toolStrip,
            // panelChartBase or the edge panels.
            InitializeComponent();
            labelUnavailable.Text = "グラフを描画できません。";

            //コントロールの初期化
            ToolStripProfessionalRenderer renderer = new BravoNorStripRenderer();
            // Square-cornered toolbar rendering through the custom renderer.
            renderer.RoundedEdges = false;
            toolStrip.Renderer = renderer;
            // Reads the designer items' Name values, so it has to run after InitializeComponent.
            InitToolTips();

            //スプリットコンテナ作成
            spContainer = new SplitContainer();
            spContainer.Parent = panelChartBase;
            spContainer.Dock = DockStyle.Fill;
            // FixedPanel.Panel1 keeps the sidebar at its 200-pixel width when the control resizes,
            // so only the chart side stretches.
            spContainer.FixedPanel = FixedPanel.Panel1;
            spContainer.SplitterDistance = 200;

            // The sidebar's selection events all lead to handlers that write the selection into
            // the spec, re-set the chart source and redraw unless initializing.
            m_sideBar = new CWSideBar();
            m_sideBar.Parent = spContainer.Panel1;
            m_sideBar.Dock = DockStyle.Fill;
            //サイドバーのイベント登録
            m_sideBar.NumSelectionChanged += new CWSideBar.NumSelectionChangedHandler(sideBar_NumSelectionChanged);
            m_sideBar.ItemSelectionChanged += new CWSideBar.ItemSelectionChangedHandler(sideBar_ItemSelectionChanged);
            m_sideBar.ItemSelectionForPieChanged += new CWSideBar.ItemSelectionForPieChangedHandler(sideBar_ItemSelectionForPieChanged);
            //項目切り替え可能ボックス
            m_sideBar.VisibleItemSwitcher = false;
            // Tab changes only record the tab index and do not redraw.
            m_sideBar.SelectedIndexChanged += new CWSideBar.TabSelectedIndexChangedHandler(m_sideBar_SelectedIndexChanged);

            //チャート表示
            m_chartViewList = new CWChartList();
            // The chart list starts inside the split container; SetSidebarVisibleState may move it
            // to panelContainer later.
            m_chartViewList.Parent = spContainer.Panel2;
            m_chartViewList.Dock = DockStyle.Fill;
            m_chartViewList.Visible = true;
            //注釈のイベント登録
            m_chartViewList.AnnotationAdd += new CWChartList.AnnotationAddHandler(chartViewList_AnnotationAdd);
            // A move opens no dialog; its handler only saves the current spec. Add and edit open
            // the design dialog, and delete removes the annotation and saves.
            m_chartViewList.AnnotationMove += new CWChartList.AnnotationMovedHandler(chartViewList_AnnotationMove);
            m_chartViewList.AnnotationEdit += new CWChartList.AnnotationEditHandler(chartViewList_AnnotationEdit);
            m_chartViewList.AnnotationDelete += new CWChartList.AnnotationDeleteHandler(chartViewList_AnnotationDelete);
            //チャート上のマウス操作のイベント登録
            m_chartViewList.ChartMouseDown += new CWChartList.ChartMouseDownHandler(m_chartViewList_ChartMouseDown);
            // Chart mouse events are re-raised as BaseMouse events without the EC_NORMAL check
            // that the edge handlers apply.
            m_chartViewList.ChartMouseMove += new CWChartList.ChartMouseMoveHandler(m_chartViewList_ChartMouseMove);
            m_chartViewList.ChartMouseUp += new CWChartList.ChartMouseUpHandler(m_chartViewList_ChartMouseUp);
            //リサイズ用ラベルのマウス操作登録
            panelTopEdge.MouseDown += new MouseEventHandler(MainBaseMouseDown);
            // The designer gives the edge panels resize cursors (SizeNS, SizeNWSE, SizeWE,
            // SizeNESW). All four panels and the control itself share one set of handlers, so a
            // drag from any of them reaches the owner the same way.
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

            //階層変更のイベント登録
            m_chartViewList.LayerChanged += new CWChartList.LayerPositionChangedHangler(LayerChangedListView);

            // グラフデザイン
            m_chartViewList.NumSelectionChanged += new CWChartList.ChartDesignNumSelectionChangedHangler(ChartDesignNumSelectionChanged);
            // A number selection made from the chart list goes through the same path as a sidebar
            // change.
            m_chartViewList.PlotscsNumSelector += new CWChartList.ChartDesignPlotscsNumSelectorHangler(ChartDesignPlotscsNumSelector);

            // Created hidden; it becomes the chart list's parent only when the sidebar is switched
            // off.
            panelContainer = new Panel();
            panelContainer.Parent = panelChartBase;
            panelContainer.Dock = DockStyle.Fill;
            panelContainer.Visible = false;

            //ダイアログのインスタンス作成
            m_selectorDialog = new CDChartSelector();
            m_configureDialog = new CDChartSpec();
            // Both dialogs are told through SS_LIST that they serve the list table.
            m_configureDialog.SumTableType = DRAVAVEX.DorriNia.ESumTableType.SS_LIST;
            m_annoDialog = new CDAnnotation();

            //初期状態は非表示
            labelUnavailable.BackColor = Color.Transparent;
            labelUnavailable.Visible = false;
            m_dMenuToDataId = new Dictionary<ToolStripItem, int>();
            // No source is set yet. Change handlers fired from here on act as normal edits until
            // SetChartSourceList raises the flag.
            m_initializing = false;
        }

        /// <summary>
        /// Runs when the control loads. It brings the chart area and the three floating button
        /// panels above the docked layout, matches their height to the menu bar, and sets the
        /// initial tooltip texts, which VisibleToolTips may later clear or restore.
        /// </summary>
        private void CWMainBaseList_Load(object sender, EventArgs e)
        {
            panelChartBase.BringToFront();
            panelClose.Height = panelMenuBase.Height;
            panelClose.BringToFront();
            panelSizeSwitcher.Height = panelMenuBase.Height;
            panelSizeSwitcher.BringToFront();
            panelToolStripSwitcher.Height = panelMenuBase.Height;
            panelToolStripSwitcher.BringToFront();
            toolTipClose.SetToolTip(buttonClose, "閉じる\nグラフ画面を閉じて、元の集計画面を表示します。");
            toolTipMaximize.SetToolTip(buttonSizeSwitcher, "全画面表示");
            toolTipHideBar.SetToolTip(buttonSwitchToolStrip, "ツールバーの表示／非表示");
        }

        /// <summary>
        /// Replaces any earlier close callback with a new delegate that invokes method.
        /// </summary>
        public void SetCloseCallback(CloseHandler method)
        {
            CloseCallback = new CloseHandler(method);
        }

        /// <summary>
        /// 描画のロックを切り替える。
        /// </summary>
        public bool ChartDrawLock
        {
            // Write-only. SetChartSourceList sets it true around its updates and false after its
            // single DrawChart.
            set
            {
                m_chartViewList.LockDrawing = value;
            }
        }

        /// <summary>
        /// グラフのスペックを取得・設定する。
        /// </summary>
        public CChartSpec ChartSpec
        {
            // Handlers in this class read this spec, change its properties in place, then re-set
            // the chart source and redraw.
            get
            {
                return m_chartViewList.ChartSpec;
            }
            set
            {
                m_chartViewList.ChartSpec = value;
            }
        }

        /// <summary>
        /// Only hands the source to the chart list; unlike SetChartSourceList, it does not rebuild
        /// the sidebar or the menus and does not draw.
        /// </summary>
        public void SetChartSource(CChartSourceList chartSrc)
        {
            m_chartViewList.SetChartSource(chartSrc);
        }

        /// <summary>
        /// Full refresh after new data: sets the source, copies spec state into the toolbar checks
        /// and sidebar, rebuilds the drill-down menu and drill button states, updates messages, and
        /// draws once. Drawing is locked and m_initializing is raised for the whole body, because
        /// setting the Checked properties below fires their change handlers.
        /// </summary>
        public void SetChartSourceList(CChartSourceList chartSrc)
        {
            m_initializing = true;
            //選択データ項目
            m_chartViewList.LockDrawing = true;
            CAccessorList accessor = CAccessorList.GetInstance();

            //チャートソース等の更新
            m_chartViewList.SetChartSource(chartSrc);
            CChartSpec spec = ChartSpec;

            //行列反転チェック状態
            toolStripButtonRCSwitch.Checked = spec.RowColSwitched;

            //サイドバー表示
            toolStripButtonSidebar.Checked = spec.VisibleSidebar;
            // Called directly because the sidebar button's CheckedChanged handler does nothing
            // while m_initializing is true.
            SetSidebarVisibleState();

            //サイドバー情報を更新
            m_sideBar.SetNumDataItems(chartSrc.ListTable.ListSpec.NumDataItems);
            //数値切り替えリストの更新
            m_sideBar.NumSelection = spec.NumSelection;

            // The pie switcher list depends on RowColSwitched and NumSelection, both set just
            // above, so it is rebuilt only after them.
            SetupSideBarSwitcher();
            SetVisibleItemSwitcher();

            //ドリルダウンメニュー作成
            m_dMenuToDataId.Clear();
            // The drill-down menu holds one item per list-table record. Items are reused across
            // refreshes, so each keeps the single Click handler added when it was created.
            List<CListTableRecord> records = null;
            {
                records = chartSrc.ListTable.RecordDataList;
            }
            // Drill-down needs a deeper level. With SumLevelCount 3 and CurrentLayer 1, dcount is
            // 3 - 2 = 1 and the button is enabled; at CurrentLayer 2 it is 0 and the button is
            // disabled.
            uint currentLayer = accessor.CurrentLayer;
            uint dcount = accessor.SumLevelCount - (currentLayer + 1);
            if (dcount > 0)
            {
                toolStripButtonDrillDown.Enabled = true;
                // Grows the menu with empty items up to the record count and wires DrillDown on
                // each new item.
                if (toolStripButtonDrillDown.DropDownItems.Count < records.Count)
                {
                    int addCount = records.Count - toolStripButtonDrillDown.DropDownItems.Count;
                    for (int i = 0; i < addCount; i++)
                    {
                        toolStripButtonDrillDown.DropDownItems.Add(string.Empty);
                        toolStripButtonDrillDown.DropDownItems[toolStripButtonDrillDown.DropDownItems.Count - 1].Click += new EventHandler(DrillDown);                        
                    }
                }
                else if (records.Count < toolStripButtonDrillDown.DropDownItems.Count)
                {
                    // Shrinks from the end. With 5 items and 3 records, RemoveAt(3) runs twice,
                    // leaving items 0 to 2.
                    while (records.Count < toolStripButtonDrillDown.DropDownItems.Count)
                    {
                        toolStripButtonDrillDown.DropDownItems.RemoveAt(records.Count);
                    }
                }
                // Each item takes its record's DataUnit name as Name and Text, and its position as
                // the id that DrillDown looks up. Items whose DataUnit.Id equals uint.MaxValue - 1
                // stay in the menu but are disabled.
                for (int i = 0; i < records.Count; i++)
                {
                    toolStripButtonDrillDown.DropDownItems[i].Name = records[i].DataUnit.Name;
                    toolStripButtonDrillDown.DropDownItems[i].Text = records[i].DataUnit.Name;
                    m_dMenuToDataId[toolStripButtonDrillDown.DropDownItems[i]] = i;
                    toolStripButtonDrillDown.DropDownItems[i].Enabled = (records[i].DataUnit.Id != uint.MaxValue - 1);
                }
            }
            else
            {
                toolStripButtonDrillDown.Enabled = false;
            }

            // Drill-up is possible only below the top layer, layer 0.
            if (currentLayer == 0)
            {
                toolStripButtonDrillUp.Enabled = false;
            }
            else
            {
                toolStripButtonDrillUp.Enabled = true;
            }

            // When drill-up is disabled, any open hover tooltip is disposed and the field cleared.
            if (!toolStripButtonDrillUp.Enabled)
            {
                if (m_toolTip != null)
                {
                    m_toolTip.Dispose();
                    m_toolTip = null;
                }
            }

            SetUiEnabledFromState();

            //棒グラフ等描画開始
            m_chartViewList.DrawChart();
            // Unlocked only after the single DrawChart, so the handlers suppressed above never
            // draw an intermediate state. After that, the toolbar buttons are enabled only while
            // the chart design page is not shown.
            m_chartViewList.LockDrawing = false;
            m_initializing = false;

            // ページコントロールの表示状態でアイテムの有効状態を制御。
            ChartDesignChangeNenuItem(!CImportHelper.hsmIsShowChartDesignPage(CImportHelper.ESumTable.SUMTABLE_LIST));

            //行列切替のチェックボックスの可否
            if (spec.ChartType == EChartType.CT_2D_SCATTER)
            {
                // Row/column switching is disabled for scatter charts; ShowChartSelectorDialog
                // applies the same rule after a type change.
                toolStripButtonRCSwitch.Enabled = false;
            }
        }

        /// <summary>
        /// Fills the sidebar's single-chart switcher. Without row/column switching it lists the
        /// table's data units; with it, only the selected numeric items in table order, so four
        /// items with selections 0 and 2 give a two-entry list. The tab index and the current
        /// switch choice are restored from the spec.
        /// </summary>
        private void SetupSideBarSwitcher()
        {
            CChartSpec spec = m_chartViewList.ChartSpec;
            CChartSourceList chartSrcList = m_chartViewList.GetChartSource();

            //サイドバーのタブを指定する
            m_sideBar.SelectedTabPageIndex = spec.SideBarSelectedTabIndex;

            //切り替えるアイテムのリストアップ
            if (!spec.RowColSwitched)
            {
                // 項目ごと
                m_sideBar.SetDataUnitsForSwitcherForPie(chartSrcList.ListTable.DataList);
            }
            else
            {
                // 数値ごと
                List<CNumDataItem> list = new List<CNumDataItem>();
                for (int i = 0, n = chartSrcList.ListTable.ListSpec.NumDataItems.Count; i < n; ++i)
                {
                    if (spec.NumSelection.Selected(i))
                    {
                        list.Add(chartSrcList.ListTable.ListSpec.NumDataItems[i]);
                    }
                }
                m_sideBar.SetNumDataItemsForSwitcherForPie(list);
            }

            //切り替え表示の初期表示を指定する
            m_sideBar.ItemSelectionForPie = spec.ChartSwitchSelection;
        }

        /// <summary>
        /// チャートのサイズを取得する。
        /// </summary>
        public Size GetChartSize()
        {
            return m_chartViewList.GetChartSize();
        }

        public void SetChartColor(CSpecColorElements colorSetting)
        {
            m_chartViewList.SetChartColor(colorSetting);
        }

        public void SetChartEnabled(bool enabled)
        {
            m_chartViewList.ChartEnabled = enabled;
        }

        /// <summary>
        /// チャート選択ダイアログを表示し、チャートの種別を選択する。
        /// </summary>
        public bool ShowChartSelectorDialog(Control parent)
        {
            // Seeds the dialog with the current type and the type-specific settings, and hands it
            // SetChartSelector as m_GraphAdapterEvent so it can apply choices to the chart.
            m_selectorDialog.ChartType = m_chartViewList.ChartSpec.ChartType;
            m_selectorDialog.ForOwnChartTypes = m_chartViewList.ChartSpec.ForOwnChartTypes;
            var chartType = m_chartViewList.ChartSpec.ChartType;
            m_selectorDialog.m_GraphAdapterEvent = SetChartSelector;
            m_selectorDialog.ShowDialog(parent);
            DialogResult dr = m_selectorDialog.DialogResult;
            // On Cancel, the dialog's ApplyChartType is re-applied through SetChartType and false
            // is returned. On any other result, only the row/column button is updated (disabled
            // for scatter) and true is returned.
            if (dr == DialogResult.Cancel)
            {
                SetChartType(m_selectorDialog.ApplyChartType);
                return false;
            }
            toolStripButtonRCSwitch.Enabled = (m_selectorDialog.ApplyChartType == EChartType.CT_2D_SCATTER) ? false : true;

            return true;
        }

        /// <summary>
        /// 自分固有のグラフ情報を、ダイアログで取得して設定する。
        /// </summary>
        /// <param name="fTypeOnly">true:種類のみ false:内容も反映</param>
        /// <returns></returns>
        private void SetChartSelector(bool fTypeOnly)
        {
            // When fTypeOnly is false, the spec's ForOwnChartTypes object is passed to the
            // dialog's GetSpecForOwnChartType first. In both cases the dialog's ChartType goes
            // through SetChartType, which redraws and saves unless m_initializing is set.
            if (false == fTypeOnly)
            {
                m_selectorDialog.GetSpecForOwnChartType(m_chartViewList.ChartSpec.ForOwnChartTypes);
            }
            SetChartType(m_selectorDialog.ChartType);
        }

        /// <summary>
        /// グラフの設定ダイアログを表示し、現在のグラフを設定する。
        /// </summary>
        public bool ShowChartSpecDialog(Control parent)
        {
            // Opens a new dialog on each call, giving it the current spec and AdapterGraphSetting
            // as its apply callback. Returns true for any result other than Cancel.
            var chartSrcList = m_chartViewList.GetChartSource();
            CChartSpec spec = m_chartViewList.ChartSpec;
            m_configureDialog = new CDChartSpec();
            m_configureDialog.SumTableType = DRAVAVEX.DorriNia.ESumTableType.SS_LIST;
            m_configureDialog.ChartSpec = spec;
            m_configureDialog.m_GraphAdapterEvent = AdapterGraphSetting;
            m_configureDialog.ShowDialog(parent);
            DialogResult dr = m_configureDialog.DialogResult;

            // キャンセルの場合は何もしない
            if (dr == DialogResult.Cancel)
            {
                // プレビュー変更されているので、設定を元に戻して再描画させる
                m_configureDialog.ChartSpec = spec;
                // Cancel puts the spec captured before opening back into the dialog and runs
                // AdapterGraphSetting, so the chart is rebuilt from it.
                AdapterGraphSetting();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the design dialog's spec to the chart. The null-handling mode goes to the
        /// accessor, and the source is cleared when that mode changed. The dialog spec then
        /// replaces the chart's spec but keeps the chart's current ChartType, and colors, data
        /// limit, messages and drawing follow. Always returns true.
        /// </summary>
        private bool AdapterGraphSetting()
        {
            var chartSrcList = m_chartViewList.GetChartSource();
            CChartSpec spec = m_chartViewList.ChartSpec;
            CChartSpec tmp = m_configureDialog.ChartSpec;

            var accessor = CAccessorList.GetInstance();
            // NullToZero is true only for NH_ZERO. A change of handling clears the source so its
            // data is built again under the new rule.
            accessor.NullToZero = (tmp.NullHandling == DRAVAVEX.DorriNia.ENullHandling.NH_ZERO);
            if (tmp.NullHandling != spec.NullHandling)
            {
                m_chartViewList.GetChartSource().Clear();
            }

            // The type is read before the swap and written onto the new spec, so this dialog
            // cannot change the chart type.
            EChartType type = spec.ChartType;
            spec = tmp;
            m_chartViewList.ChartSpec = spec;
            spec.ChartType = type;

            SCHelperState.SaveAll(spec, false);

            SetChartColor(spec.ElementColorSetting);

            // -1 means no limit: an unlimited list passes -1, while a limit of, say, 20 passes 20
            // unchanged.
            int maxCount = -1;
            if (!spec.MaxDataCountList.IsUnlimited)
            {
                maxCount = spec.MaxDataCountList.MaxCount;
            }
            chartSrcList.SetMaxCount(maxCount);
            m_chartViewList.SetChartSource(chartSrcList);

            SetUiEnabledFromState();
            m_chartViewList.DrawChart();

            // Saved a second time after DrawChart; Update then repaints at once instead of waiting
            // for the message loop.
            SCHelperState.SaveAll(spec, false);
            this.Update();

            return true;
        }

        /// <summary>
        /// Texts are keyed by control Name, which toolStripItem_MouseHover reads from the sender.
        /// Dictionary.Add throws if two items share a Name. The chart type menu items have no
        /// entry.
        /// </summary>
        private void InitToolTips()
        {
            m_dicToolTipText = new Dictionary<string, string>();
            m_dicToolTipText.Add(toolStripButtonChartSelector.Name, "種類\r\n表示中のグラフの種類を変更します。");
            m_dicToolTipText.Add(toolButtonChartSelector.Name, "種類\r\n表示中のグラフの種類を変更します。");
            m_dicToolTipText.Add(toolStripButtonLayout.Name, "配置設定\r\nグラフ画面の表示方法を設定します。");
            m_dicToolTipText.Add(toolStripButtonChartSpec.Name, "デザイン\r\nグラフのデザインを変更します。");
            m_dicToolTipText.Add(toolStripButtonSidebar.Name, "切替サイドバー\r\n数値や項目を切り替えるサイドバーを表示し\r\nます。");
            m_dicToolTipText.Add(toolStripButtonRCSwitch.Name, "行列切替\r\nグラフ要素の行/列を入れ替え、視点を切り\r\n替えます。");
            m_dicToolTipText.Add(toolStripButtonDrillDown.Name, "ドリルダウン\r\nドリルダウン対象データをメニューで指定し\r\nます。");
            m_dicToolTipText.Add(toolStripButtonDrillUp.Name, "ドリルアップ\r\nドリルアップします。");
            m_dicToolTipText.Add(toolBottunAnnotation.Name, "注釈\r\nグラフ内に追加表示できる注釈文を設定します。");
        }

        public bool VisibleToolTips
        {
            get
            {
                return m_toolTipVisible;
            }
            // Setting false blanks the three fixed tooltips and makes toolStripItem_MouseHover
            // return early. Setting true restores the texts, picking the maximize text from the
            // current ChartPosMode the same way buttonSizeSwitcher_Click does.
            set
            {
                m_toolTipVisible = value;
                if (value == true)
                {
                    // 表示
                    toolTipClose.SetToolTip(buttonClose, "閉じる\nグラフ画面を閉じて、元の集計画面を表示します。");
                    if (CAccessorList.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_FULL)
                    {
                        toolTipMaximize.SetToolTip(buttonSizeSwitcher, "全画面表示");
                    }
                    else
                    {
                        toolTipMaximize.SetToolTip(buttonSizeSwitcher, "フローティング表示に戻る");
                    }
                    toolTipHideBar.SetToolTip(buttonSwitchToolStrip, "ツールバーの表示／非表示");
                }
                else
                {
                    // 非表示
                    toolTipClose.SetToolTip(buttonClose, string.Empty);
                    toolTipMaximize.SetToolTip(buttonSizeSwitcher, string.Empty);
                    toolTipHideBar.SetToolTip(buttonSwitchToolStrip, string.Empty);
                }
            }
        }

        public bool VisibleTooBarCaption
        {
            // true shows captions with the icons and false shows icons only. It applies to the
            // nine listed toolbar items, including both chart type buttons.
            set
            {
                var displayStyle = (value) ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                toolStripButtonChartSelector.DisplayStyle = displayStyle;
                toolButtonChartSelector.DisplayStyle = displayStyle;
                toolStripButtonLayout.DisplayStyle = displayStyle;
                toolStripButtonChartSpec.DisplayStyle = displayStyle;
                toolStripButtonSidebar.DisplayStyle = displayStyle;
                toolStripButtonRCSwitch.DisplayStyle = displayStyle;
                toolStripButtonDrillDown.DisplayStyle = displayStyle;
                toolStripButtonDrillUp.DisplayStyle = displayStyle;
                toolBottunAnnotation.DisplayStyle = displayStyle;
            }
        }

        public TextImageRelation TextImageRelation
        {
            // Sets where the caption sits relative to the icon for the same nine items.
            set
            {
                toolStripButtonChartSelector.TextImageRelation = value;
                toolButtonChartSelector.TextImageRelation = value;
                toolStripButtonLayout.TextImageRelation = value;
                toolStripButtonChartSpec.TextImageRelation = value;
                toolStripButtonSidebar.TextImageRelation = value;
                toolStripButtonRCSwitch.TextImageRelation = value;
                toolStripButtonDrillDown.TextImageRelation = value;
                toolStripButtonDrillUp.TextImageRelation = value;
                toolBottunAnnotation.TextImageRelation = value;
            }
        }


        /// <summary>
        /// Adds an annotation with default text at the clicked chart point (x, y), then opens the
        /// editor on it. The new list is built from the current one, and the old list is kept as
        /// bkList so a cancelled edit restores it. The new index is Count - 1, so with two existing
        /// annotations it is 2.
        /// </summary>
        private void chartViewList_AnnotationAdd(int x, int y)
        {
            CChartSpec spec = m_chartViewList.ChartSpec;
            CAnnotationList bkList = spec.AnnotationList;
            CAnnotationList annoList = new CAnnotationList(bkList);
            CAnnotation newAnno = new CAnnotation();
            newAnno.Text = "新規注釈";
            newAnno.X = x;
            newAnno.Y = y;
            annoList.Annotations.Add(newAnno);
            spec.AnnotationList = annoList;
            
            // 新規の注釈ファイルのEdit用に、Conuntで登録
            bool bSaveAnnotation = chartViewList_AnnotationCommon(spec, (spec.AnnotationList.Annotations.Count - 1));
            if (!bSaveAnnotation)
            {
                // キャンセルの場合は元に戻す
                spec.AnnotationList = bkList;
            }
        }

        /// <summary>
        /// The chart list handles the drag itself; here the spec is only saved.
        /// </summary>
        private void chartViewList_AnnotationMove()
        {
            CChartSpec spec = m_chartViewList.ChartSpec;
            SCHelperState.SaveAll(spec, false);
        }

        private void chartViewList_AnnotationEdit(int id)
        {
            CChartSpec spec = m_chartViewList.ChartSpec;
            chartViewList_AnnotationCommon(spec, id);
        }

        /// <summary>
        /// Opens a fresh design dialog on page 0 with annotation nAnnotationID selected. Cancel
        /// returns false and changes nothing. OK takes the dialog's spec, keeps the chart's current
        /// type, reapplies colors, source and drawing, saves, and returns true.
        /// </summary>
        private bool chartViewList_AnnotationCommon(CChartSpec spec, int nAnnotationID)
        {
            bool bSaveAnnotation = false;
            CAnnotationList backupList = spec.AnnotationList;

            // ダイアログにデータ表示 (ShowChartSpecDialog と同じく新しいダイアログで: 使い回すと閉じたときのページが残る)
            m_configureDialog = new CDChartSpec();
            m_configureDialog.SumTableType = DRAVAVEX.DorriNia.ESumTableType.SS_LIST;
            m_configureDialog.ChartSpec = spec;
            m_configureDialog.SelectPage(0);
            m_configureDialog.SelectAnnotation(nAnnotationID);

            // ダイアログ表示
            m_configureDialog.ShowDialog(this);
            DialogResult dr = m_configureDialog.DialogResult;

            // キャンセルの場合は何もしない
            if (dr == DialogResult.Cancel)
            {
                return bSaveAnnotation;
            }

            // OKならば保存
            EChartType type = spec.ChartType;
            // Same type-preserving swap as in AdapterGraphSetting.
            spec = m_configureDialog.ChartSpec;
            spec.ChartType = type;
            SetChartColor(spec.ElementColorSetting);
            m_chartViewList.ChartSpec = spec;
            m_chartViewList.SetChartSource(m_chartViewList.GetChartSource());
            m_chartViewList.DrawChart();
            SCHelperState.SaveAll(spec, false);

            return true;
        }

        /// <summary>
        /// Removes by list position, so id must be a valid index into AnnotationList.Annotations;
        /// then redraws and saves without opening a dialog.
        /// </summary>
        private void chartViewList_AnnotationDelete(int id)
        {
            CChartSpec spec = m_chartViewList.ChartSpec;
            spec.AnnotationList.Annotations.RemoveAt(id);
            m_chartViewList.DrawChart();
            SCHelperState.SaveAll(spec, false);
        }

        /// <summary>
        /// Lays out the three 16-pixel button panels right to left from the control's right edge.
        /// At width 615 the close panel is at 599, the size switcher at 583 and the toolbar
        /// switcher at 567, the designer's positions.
        /// </summary>
        private void CMainBase_Resize(object sender, EventArgs e)
        {
            panelClose.Left = this.Width - panelClose.Width;
            panelClose.Height = panelMenuBase.Height;

            panelSizeSwitcher.Left = panelClose.Left - panelSizeSwitcher.Width;
            panelSizeSwitcher.Height = panelMenuBase.Height;

            panelToolStripSwitcher.Left = panelSizeSwitcher.Left - panelToolStripSwitcher.Width;
            panelToolStripSwitcher.Height = panelMenuBase.Height;
        }

        /// <summary>
        /// Both chart type buttons open the selector dialog, and the result is ignored here.
        /// </summary>
        private void toolStripSplitButtonChartSelector_ButtonClick(object sender, EventArgs e)
        {
            ShowChartSelectorDialog(this);
        }

        private void toolStripButtonChartSpec_Click(object sender, EventArgs e)
        {
            // Toggles the chart design page. The shown flag in CImportHelper is flipped first,
            // then the owner's close or show callback runs if assigned.
            if (CImportHelper.hsmIsShowChartDesignPage(CImportHelper.ESumTable.SUMTABLE_LIST) == true)
            {
                CImportHelper.hsmNotifyShowChartDesignPage(CImportHelper.ESumTable.SUMTABLE_LIST, false);
                if (CloseChartDesignPanel != null)
                {
                    CloseChartDesignPanel();
                }
            }
            else
            {
                CImportHelper.hsmNotifyShowChartDesignPage(CImportHelper.ESumTable.SUMTABLE_LIST, true);
                if (ShowChartDesignPanel != null)
                {
                    ShowChartDesignPanel();
                }
            }
        }

        private void toolBottunAnnotation_Click(object sender, EventArgs e)
        {
            // The button captioned オプション opens the design dialog through ShowChartSpecDialog.
            ShowChartSpecDialog(this);
        }

        private void toolStripButtonChartSelector_DropDownOpening(object sender, EventArgs e)
        {
            // Resets every drop-down item to the split button's color, then highlights the current
            // type in SkyBlue. The cast needs every drop-down item to be a ToolStripMenuItem,
            // which holds for the designer's list.
            foreach (var menu in toolStripButtonChartSelector.DropDownItems)
            {
                var menuItem = (ToolStripMenuItem)menu;
                menuItem.BackColor = toolStripButtonChartSelector.BackColor;
            }
            var color = Color.SkyBlue;
            switch (m_chartViewList.ChartSpec.ChartType)
            {
                case EChartType.CT_2D_BAR_VER:
                    toolStripMenuItem2DBarVer.BackColor = color;
                    break;
                case EChartType.CT_2D_BAR_HOR:
                    toolStripMenuItem2DBarHor.BackColor = color;
                    break;
                case EChartType.CT_3D_BAR_VER:
                    toolStripMenuItem3DBarVer.BackColor = color;
                    break;
                case EChartType.CT_3D_BAR_HOR:
                    toolStripMenuItem3DBarHor.BackColor = color;
                    break;
                case EChartType.CT_2D_BAR_VER_STACK:
                    toolStripMenuItem2DBarStackVer.BackColor = color;
                    break;
                case EChartType.CT_2D_BAR_HOR_STACK:
                    toolStripMenuItem2DBarStackHor.BackColor = color;
                    break;
                case EChartType.CT_3D_BAR_VER_STACK:
                    toolStripMenuItem3DBarStackVer.BackColor = color;
                    break;
                case EChartType.CT_3D_BAR_HOR_STACK:
                    toolStripMenuItem3DBarStackHor.BackColor = color;
                    break;
                case EChartType.CT_2D_BAR_VER_DEVIA:
                    toolStripMenuItem2DBarDeviaVer.BackColor = color;
                    break;
                case EChartType.CT_2D_BAR_VER_DEVIA_STACK:
                    toolStripMenuItem2DBarDeviaStackVer.BackColor = color;
                    break;
                case EChartType.CT_2D_BAR_VER_COMPO:
                    toolStripMenuItem2DBarCompositionVer.BackColor = color;
                    break;
                case EChartType.CT_2D_BAR_HOR_COMPO:
                    toolStripMenuItem2DBarCompositionHor.BackColor = color;
                    break;
                case EChartType.CT_3D_BAR_VER_COMPO:
                    toolStripMenuItem3DBarCompositionVer.BackColor = color;
                    break;
                case EChartType.CT_3D_BAR_HOR_COMPO:
                    toolStripMenuItem3DBarCompositionHor.BackColor = color;
                    break;
                case EChartType.CT_2D_LINE:
                    toolStripMenuItem2DLine.BackColor = color;
                    break;
                case EChartType.CT_3D_LINE:
                    toolStripMenuItem3DLine.BackColor = color;
                    break;
                case EChartType.CT_2D_PIE:
                    toolStripMenuItem2DPie.BackColor = color;
                    break;
                case EChartType.CT_3D_PIE:
                    toolStripMenuItem3DPie.BackColor = color;
                    break;
                case EChartType.CT_2D_DOUGHNUT:
                    toolStripMenuItem2DDoughnut.BackColor = color;
                    break;
                case EChartType.CT_3D_DOUGHNUT:
                    toolStripMenuItem3DDoughnut.BackColor = color;
                    break;
                case EChartType.CT_2D_CONCENTRIC:
                    toolStripMenuItem2DConcentric.BackColor = color;
                    break;
                case EChartType.CT_3D_CONCENTRIC:
                    toolStripMenuItem3DConcentric.BackColor = color;
                    break;
                case EChartType.CT_2D_AREA:
                    toolStripMenuItem2DArea.BackColor = color;
                    break;
                case EChartType.CT_2D_AREA_COMPO:
                    toolStripMenuItem2DAreaComposition.BackColor = color;
                    break;
                case EChartType.CT_2D_BAR_LINE:
                    toolStripMenuItem2DBarLine.BackColor = color;
                    break;
                case EChartType.CT_2D_RADAR:
                    toolStripMenuItem2DRadar.BackColor = color;
                    break;
                case EChartType.CT_2D_PARETO:
                    toolStripMenuItem2DPareto.BackColor = color;
                    break;
                case EChartType.CT_2D_SCATTER:
                    toolStripMenuItem2DScatter.BackColor = color;
                    break;
                case EChartType.CT_2D_BUBBLE:
                    toolStripMenuItem2DBubble.BackColor = color;
                    break;
                // The horizontal deviation types have no menu item, so no entry is highlighted for
                // them or for unlisted types.
                case EChartType.CT_2D_BAR_HOR_DEVIA:
                case EChartType.CT_2D_BAR_HOR_DEVIA_STACK:
                default:
                    break;
            }
        }

        private void toolStripButtonRCSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to CheckStateChanged. Writes the toggle into the spec, lets RCSwitchChange
            // adjust it, re-sets the source and rebuilds the switcher, which depends on
            // RowColSwitched. Messages, drawing and saving are skipped while m_initializing is
            // set, because SetChartSourceList sets Checked itself and draws at its end.
            CChartSourceList src = m_chartViewList.GetChartSource();
            CChartSpec spec = m_chartViewList.ChartSpec;
            spec.RowColSwitched = toolStripButtonRCSwitch.Checked;
            spec.RCSwitchChange();
            m_chartViewList.SetChartSource(src);
            //数値を切り替えるタブの状態を更新
            SetupSideBarSwitcher();

            if (!m_initializing)
            {
                SetUiEnabledFromState();
                m_chartViewList.DrawChart();
                SCHelperState.SaveAll(spec, false);
            }
        }

        private void toolStripButtonSidebar_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing without a source or during SetChartSourceList, which calls
            // SetSidebarVisibleState itself. Otherwise it stores the new state, moves the chart
            // list between containers, redraws and saves.
            CChartSourceList src = m_chartViewList.GetChartSource();
            CChartSpec spec = m_chartViewList.ChartSpec;

            if (src == null)
            {
                return;
            }

            if (!m_initializing)
            {
                spec.VisibleSidebar = toolStripButtonSidebar.Checked;
                m_chartViewList.SetChartSource(src);
                SetSidebarVisibleState();
                m_chartViewList.DrawChart();
                SCHelperState.SaveAll(spec, false);
            }
        }

        /// <summary>
        /// Reads the checked numbers from the sidebar for the accessor's SumItemID, then rebuilds
        /// the spec's selected data units from the accessor.NumDataItems whose OrderId is selected.
        /// Items with OrderId 0, 1 and 2 and selection {0, 2} give two CDataUnits.
        /// ChartDesignNumSelectionChanged also reaches this method.
        /// </summary>
        private void sideBar_NumSelectionChanged()
        {
            CAccessorList accessor = CAccessorList.GetInstance();
            CChartSourceList src = m_chartViewList.GetChartSource();
            CChartSpec spec = m_chartViewList.ChartSpec;

            spec.NumSelection = m_sideBar.GetNumSelection(accessor.SumItemID);
            m_chartViewList.SetChartSource(src);

            // 行列反転が発生する可能性がある
            List<CDataUnit> unitlist = new List<CDataUnit>();
            foreach (var item in accessor.NumDataItems)
            {
                if (spec.NumSelection.Selected(item.OrderId))
                {
                    unitlist.Add(new CDataUnit(item.OrderId, item.Name, item.Id));
                }
            }
            spec.SetNumericSelectDataUnit(unitlist);

            // Rebuilt after the selection change because, with row/column switching on, the
            // switcher lists exactly the selected numbers.
            SetupSideBarSwitcher();

            if (!m_initializing)
            {
                SetUiEnabledFromState();
                m_chartViewList.DrawChart();
                SCHelperState.SaveAll(spec, false);
            }
        }

        /// <summary>
        /// Copies the sidebar's item selection into the spec, re-sets the source, and redraws and
        /// saves unless initializing.
        /// </summary>
        private void sideBar_ItemSelectionChanged()
        {
            CChartSourceList src = m_chartViewList.GetChartSource();
            CChartSpec spec = m_chartViewList.ChartSpec;

            spec.ItemSelection = m_sideBar.ItemSelection;
            m_chartViewList.SetChartSource(src);

            if (!m_initializing)
            {
                SetUiEnabledFromState();
                m_chartViewList.DrawChart();
                SCHelperState.SaveAll(spec, false);
            }
        }

        /// <summary>
        /// The single-chart switcher choice is stored in ChartSwitchSelection, which
        /// SetupSideBarSwitcher restores on its next rebuild.
        /// </summary>
        private void sideBar_ItemSelectionForPieChanged()
        {
            CChartSourceList src = m_chartViewList.GetChartSource();
            CChartSpec spec = m_chartViewList.ChartSpec;

            spec.ChartSwitchSelection = m_sideBar.ItemSelectionForPie;
            m_chartViewList.SetChartSource(src);

            if (!m_initializing)
            {
                SetUiEnabledFromState();
                m_chartViewList.DrawChart();
                SCHelperState.SaveAll(spec, false);
            }
        }

        /// <summary>
        /// Stores the tab index in the spec and in CImportHelper only; nothing is redrawn or saved
        /// through SCHelperState.
        /// </summary>
        private void m_sideBar_SelectedIndexChanged()
        {
            var spec = m_chartViewList.ChartSpec;
            spec.SideBarSelectedTabIndex = m_sideBar.SelectedTabPageIndex;
            CImportHelper.SetSideBarSelectedTabIndex(spec.SideBarSelectedTabIndex);
        }

        /// <summary>
        /// Chart mouse events go to the owner in every position mode, unlike the edge handlers
        /// below.
        /// </summary>
        private void m_chartViewList_ChartMouseDown(object sender, MouseEventArgs e)
        {
            BaseMouseDown(sender, e);
        }

        private void m_chartViewList_ChartMouseMove(object sender, MouseEventArgs e)
        {
            BaseMouseMove(sender, e);
        }

        private void m_chartViewList_ChartMouseUp(object sender, MouseEventArgs e)
        {
            BaseMouseUp(sender, e);
        }

        /// <summary>
        /// Acts only in EC_NORMAL mode and only with the left button held, marking the start of a
        /// drag that MainBaseMouseMove and MainBaseMouseUp then forward.
        /// </summary>
        private void MainBaseMouseDown(object sender, MouseEventArgs e)
        {
            if (CAccessorList.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_NORMAL) return;
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                m_leftClicked = true;
                BaseMouseDown(sender, e);
            }
        }

        /// <summary>
        /// Forwards moves only while the left button is down and the press began here; moves in
        /// other modes and plain hover moves are dropped.
        /// </summary>
        private void MainBaseMouseMove(object sender, MouseEventArgs e)
        {
            if (CAccessorList.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_NORMAL) return;
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                if (!m_leftClicked) return;
                BaseMouseMove(sender, e);
            }
        }

        /// <summary>
        /// Forwards the release of a started drag once and clears the flag. The button is not
        /// checked here, so any release ends the drag.
        /// </summary>
        private void MainBaseMouseUp(object sender, MouseEventArgs e)
        {
            if (CAccessorList.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_NORMAL) return;
            if (!m_leftClicked) return;
            BaseMouseUp(sender, e);
            m_leftClicked = false;
        }


        /// <summary>
        /// Moves the chart list between spContainer.Panel2 and panelContainer to follow the sidebar
        /// toggle. The unused container is hidden and unparented, so only one fills panelChartBase.
        /// The design button is disabled while the sidebar is shown and enabled while it is hidden.
        /// </summary>
        private void SetSidebarVisibleState()
        {
            if (toolStripButtonSidebar.Checked == true)
            {
                spContainer.Visible = true;
                panelContainer.Visible = false;

                panelContainer.Parent = null;
                spContainer.Parent = panelChartBase;
                m_chartViewList.Parent = spContainer.Panel2;

                toolStripButtonChartSpec.Enabled = false;
            }
            else
            {
                spContainer.Visible = false;
                panelContainer.Visible = true;

                panelContainer.Parent = panelChartBase;
                spContainer.Parent = null;
                m_chartViewList.Parent = panelContainer;

                toolStripButtonChartSpec.Enabled = true;
            }
        }

        /// <summary>
        /// メニューやコントロール類の有効状態をデータ状態に合わせて設定する。
        /// </summary>
        private void SetUiEnabledFromState()
        {
            // Sets the sidebar's number message from the chart type and the count of selected
            // numbers, sets the item switcher's enabled flag, and writes the automatic main title
            // and subtitle into the spec.
            m_chartViewList.GetChartSource();
            CChartSpec spec = m_chartViewList.ChartSpec;
            EChartType type = spec.ChartType;
            int selected = spec.NumSelection.GetSelectedCount();

            //数値切り替えサイドバー
            bool visibleNumSwitcher = true;

            //項目切り替えサイドバー
            bool visibleItemSwitcher = true;
            bool visibleItemSwitcherCheck = true;
            bool visibleSeriesSwitcher = true;
            bool visibleSeriesSwitcherCheck = true;

            //自動タイトル
            string autoTitle = spec.GetListAutoMainTitle();
            // The list spec's own title is used first; an empty one falls back to the accessor's
            // AutoMainTitle.
            if (string.IsNullOrEmpty(autoTitle))
            {
                autoTitle = CAccessorList.GetInstance().AutoMainTitle;
            }

            //自動サブタイトル
            string autoSubTitle = CAccessorList.GetInstance().AutoSubTitle;


            // Scatter uses two numbers and bubble three. With four numbers selected for scatter,
            // the notice says the third and later numbers are ignored.
            if (type == EChartType.CT_2D_SCATTER)
            {
                if (selected > 2)
                {
                    m_sideBar.InformationNumSwitcher = @"散布図では3個目以降の数値は無視されます。";
                }
                else
                {
                    m_sideBar.InformationNumSwitcher = string.Empty;
                }
            }
            else if (type == EChartType.CT_2D_BUBBLE)
            {
                if (selected > 3)
                {
                    m_sideBar.InformationNumSwitcher = @"バブルチャートでは4個目以降の数値は無視されます。";
                }
                else
                {
                    m_sideBar.InformationNumSwitcher = string.Empty;
                }
            }
            else if (type == EChartType.CT_2D_PIE && spec.ForOwnChartTypes.ForPieChart.DisplayBySingle == true)
            {
                // Single-chart pie, doughnut and Pareto types (3D pie and doughnut always count as
                // single) show the switch hint only when row/column is switched and the count is
                // not exactly one.
                if (selected != 1 && true == spec.RowColSwitched)
                {
                    m_sideBar.InformationNumSwitcher = @"グラフ切替で対象の数値を変更できます。";
                }
                else
                {
                    m_sideBar.InformationNumSwitcher = string.Empty;
                }
            }
            else if (type == EChartType.CT_2D_DOUGHNUT && spec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle == true)
            {
                if (selected != 1 && true == spec.RowColSwitched)
                {
                    m_sideBar.InformationNumSwitcher = @"グラフ切替で対象の数値を変更できます。";
                }
                else
                {
                    m_sideBar.InformationNumSwitcher = string.Empty;
                }
            }
            else if (type == EChartType.CT_3D_PIE)
            {
                if (selected != 1 && true == spec.RowColSwitched)
                {
                    m_sideBar.InformationNumSwitcher = @"グラフ切替で対象の数値を変更できます。";
                }
                else
                {
                    m_sideBar.InformationNumSwitcher = string.Empty;
                }
            }
            else if (type == EChartType.CT_3D_DOUGHNUT)
            {
                if (selected != 1 && true == spec.RowColSwitched)
                {
                    m_sideBar.InformationNumSwitcher = @"グラフ切替で対象の数値を変更できます。";
                }
                else
                {
                    m_sideBar.InformationNumSwitcher = string.Empty;
                }
            }
            else if (spec.ChartType == EChartType.CT_2D_PARETO && spec.ForOwnChartTypes.ForParetoChart.DisplayBySingle == true)
            {
                if (selected != 1 && true == spec.RowColSwitched)
                {
                    m_sideBar.InformationNumSwitcher = @"グラフ切替で対象の数値を変更できます。";
                }
                else
                {
                    m_sideBar.InformationNumSwitcher = string.Empty;
                }
            }
            else
            {
                // All other types need at least one number, so zero selected shows that
                // requirement.
                if (selected == 0)
                {
                    m_sideBar.InformationNumSwitcher = @"グラフには1個以上の数値が必要です。";
                }
                else
                {
                    m_sideBar.InformationNumSwitcher = string.Empty;
                }
            }

            // The item switcher is turned off for scatter, for bubble, or when exactly one number
            // is selected; with 0, or with 2 or more, it stays on. The other four SetEnabled flags
            // stay true here.
            if (type == EChartType.CT_2D_SCATTER)
            {
                visibleItemSwitcher = false;
                m_sideBar.InformationItemSwitcher = @"散布図では項目切替を利用できません。";
            }
            else if (type == EChartType.CT_2D_BUBBLE)
            {
                visibleItemSwitcher = false;
                m_sideBar.InformationItemSwitcher = @"バブルチャートでは項目切替を利用できません。";
            }
            else if (selected == 1)
            {
                visibleItemSwitcher = false;
                m_sideBar.InformationItemSwitcher = @"2個以上の数値が選択されていないと項目切替を利用できません。";
            }

            //切替可能アイテムを設定
            m_sideBar.SetEnabled(visibleNumSwitcher, visibleItemSwitcher, visibleItemSwitcherCheck, visibleSeriesSwitcher, visibleSeriesSwitcherCheck);

            // 自動タイトル設定
            m_chartViewList.ChartSpec.Maintitle.AutoTitle = autoTitle;
            m_chartViewList.ChartSpec.Subtitle.AutoTitle = autoSubTitle;
        }

        /// <summary>
        /// Shows the sidebar's single-chart switcher for the same types that SetUiEnabledFromState
        /// treats as single: 2D pie, 2D doughnut and Pareto with DisplayBySingle, and 3D pie or
        /// doughnut always. The list is filled only when the switcher is visible.
        /// </summary>
        public void SetVisibleItemSwitcher()
        {
            CChartSpec spec = m_chartViewList.ChartSpec;

            bool visibleSwitcherForPie = false;

            if (spec.ChartType == EChartType.CT_2D_PIE && spec.ForOwnChartTypes.ForPieChart.DisplayBySingle == true)
            {
                visibleSwitcherForPie = true;
            }
            else if (spec.ChartType == EChartType.CT_2D_DOUGHNUT && spec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle == true)
            {
                visibleSwitcherForPie = true;
            }
            else if (spec.ChartType == EChartType.CT_3D_PIE || spec.ChartType == EChartType.CT_3D_DOUGHNUT)
            {
                visibleSwitcherForPie = true;
            }
            else if (spec.ChartType == EChartType.CT_2D_PARETO && spec.ForOwnChartTypes.ForParetoChart.DisplayBySingle == true)
            {
                visibleSwitcherForPie = true;
            }

            // セット
            m_sideBar.VisibleItemSwitcherForPie = visibleSwitcherForPie;
            if (visibleSwitcherForPie)
            {
                SetupSideBarSwitcher();
            }
        }

        /// <summary>
        /// Central type change used by the menus, the selector dialog and ChartDesignSetChartType.
        /// The spec takes the type, switcher visibility follows it, and the source is re-set;
        /// messages, drawing and saving run unless m_initializing is set. Update repaints
        /// immediately in both cases.
        /// </summary>
        private void SetChartType(EChartType type)
        {
            CChartSourceList src = m_chartViewList.GetChartSource();
            CChartSpec spec = m_chartViewList.ChartSpec;
            spec.ChartType = type;

            SetVisibleItemSwitcher();

            m_chartViewList.SetChartSource(src);

            if (!m_initializing)
            {
                SetUiEnabledFromState();
                m_chartViewList.DrawChart();
                SCHelperState.SaveAll(spec, false);
            }

            this.Update();
        }

        /// <summary>
        /// 現在のグラフ画像を画像ファイルとして保存する。
        /// </summary>
        public bool SaveListImageTo(string filename, System.Drawing.Imaging.ImageFormat format)
        {
            // The result comes straight from the chart list's SaveImageTo.
            return m_chartViewList.SaveImageTo(filename, format);
        }

        /// <summary>
        /// 現在のグラフ画像をクリップボードにコピーする。
        /// </summary>
        public bool SetListImageToClipboard()
        {
            // Renders the chart into a memory stream and loads it as a Bitmap. The returned flag
            // is the render result, and the clipboard call runs whatever that flag is.
            MemoryStream ms = new MemoryStream();
            bool bResult = m_chartViewList.SaveImageTo(ms);
            Bitmap bitmap = new Bitmap(ms);
            // Mono's clipboard reads the image when it is asked for, after bitmap is disposed below, so it gets its own copy
            Clipboard.SetImage((Bitmap)bitmap.Clone());
            bitmap.Dispose();
            return bResult;
        }

        /// <summary>
        /// メイングラフドキュメントのBitmap画像を取得する。
        /// </summary>
        public Bitmap GetListChartBitmap(int width, int height)
        {
            // Renders at the requested size, then copies pixel by pixel into a new 24-bit RGB
            // bitmap, which drops any alpha. The caller owns the result and must dispose it. Cost
            // grows with area: 800 x 600 means 480,000 GetPixel and SetPixel pairs.
            MemoryStream ms = new MemoryStream();
            m_chartViewList.SaveImageTo(ms, width, height);
            using (Bitmap tmp = new Bitmap(ms))
            {
                Bitmap ret = new Bitmap(tmp.Width, tmp.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                for (int x = 0; x < tmp.Width; x++)
                {
                    for (int y = 0; y < tmp.Height; y++)
                    {
                        ret.SetPixel(x, y, tmp.GetPixel(x, y));
                    }
                }
                tmp.Dispose();
                return ret;
            }
        }

        private void toolStripButtonAnnotation_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButtonLayout_Click(object sender, EventArgs e)
        {
            // The layout dialog opens only through the owner's callback; if the callback is
            // unassigned, the button does nothing.
            if(ShowPosSettingDlg == null) return;
            ShowPosSettingDlg();
        }

        /// <summary>
        /// Relays layer changes, from the chart list or the drill actions, to the owner if it
        /// assigned LayerChanged.
        /// </summary>
        private void LayerChangedListView()
        {
            if(LayerChanged != null)
            {
                LayerChanged();                
            }
        }

        private void toolStripButtonDrillDown_Click(object sender, EventArgs e)
        {
            var accessor = CAccessorList.GetInstance();
            int id = m_dMenuToDataId[(ToolStripItem)sender];
            accessor.DrillDown(id);
            LayerChangedListView();
        }

        /// <summary>
        /// Moves the accessor up one layer and notifies the owner; this method does not redraw the
        /// chart itself.
        /// </summary>
        private void toolStripButtonDrillUp_Click(object sender, EventArgs e)
        {
            var accessor = CAccessorList.GetInstance();
            accessor.DrillUp();
            LayerChangedListView();
        }

        /// <summary>
        /// Each type menu item passes one fixed EChartType to SetChartType; the highlighting in
        /// toolStripButtonChartSelector_DropDownOpening uses the same item-to-type pairs.
        /// </summary>
        private void toolStripMenuItem2DBarVer_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_BAR_VER);
        }

        private void toolStripMenuItem2DBarHor_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_BAR_HOR);
        }

        private void toolStripMenuItem3DBarVer_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_3D_BAR_VER);
        }

        private void toolStripMenuItem3DBarHor_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_3D_BAR_HOR);
        }

        private void toolStripMenuItem2DBarStackVer_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_BAR_VER_STACK);
        }

        private void toolStripMenuItem2DBarStackHor_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_BAR_HOR_STACK);
        }

        private void toolStripMenuItem3DBarStackVer_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_3D_BAR_VER_STACK);
        }

        private void toolStripMenuItem3DBarStackHor_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_3D_BAR_HOR_STACK);
        }

        private void toolStripMenuItem2DBarDeviaVer_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_BAR_VER_DEVIA);
        }

        private void toolStripMenuItem2DBarDeviaStackVer_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_BAR_VER_DEVIA_STACK);
        }

        private void toolStripMenuItem2DBarCompositionVer_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_BAR_VER_COMPO);
        }

        private void toolStripMenuItem2DBarCompositionHor_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_BAR_HOR_COMPO);
        }

        private void toolStripMenuItem3DBarCompositionVer_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_3D_BAR_VER_COMPO);
        }

        private void toolStripMenuItem3DBarCompositionHor_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_3D_BAR_HOR_COMPO);
        }

        private void toolStripMenuItem2DLine_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_LINE);
        }

        private void toolStripMenuItem3DLine_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_3D_LINE);
        }

        private void toolStripMenuItem2DPie_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_PIE);
        }

        private void toolStripMenuItem3DPie_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_3D_PIE);
        }

        private void toolStripMenuItem2DDoughnut_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_DOUGHNUT);
        }

        private void toolStripMenuItem3DDoughnut_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_3D_DOUGHNUT);
        }

        private void toolStripMenuItem2DConcentric_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_CONCENTRIC);
        }

        private void toolStripMenuItem3DConcentric_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_3D_CONCENTRIC);
        }

        private void toolStripMenuItem2DArea_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_AREA);
        }

        private void toolStripMenuItem2DAreaComposition_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_AREA_COMPO);
        }

        private void toolStripMenuItem2DBarLine_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_BAR_LINE);
        }

        private void toolStripMenuItem2DRadar_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_RADAR);
        }

        private void toolStripMenuItem2DPareto_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_PARETO);
        }

        private void toolStripMenuItem2DScatter_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_SCATTER);
        }

        private void toolStripMenuItem2DBubble_Click(object sender, EventArgs e)
        {
            SetChartType(EChartType.CT_2D_BUBBLE);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (CloseCallback == null) return;
            CloseCallback();
        }

        /// <summary>
        /// Keeps panelTopBar and panelMenuBase as tall as the toolbar; CWMainBaseList_Load and
        /// CMainBase_Resize size the button panels from panelMenuBase.Height.
        /// </summary>
        private void toolStrip_Resize(object sender, EventArgs e)
        {
            panelTopBar.Height = toolStrip.Height;
            panelMenuBase.Height = toolStrip.Height;
        }

        /// <summary>
        /// Hiding the menu undocks panelTopBar, so it no longer reserves space at the top and the
        /// filled panelChartBase can take it. Showing re-docks first, then reveals the menu, and
        /// the arrow image flips to match.
        /// </summary>
        private void buttonSwitchToolStrip_Click(object sender, EventArgs e)
        {
            if (panelMenuBase.Visible)
            {
                panelMenuBase.Visible = false;
                panelTopBar.Dock = DockStyle.None;
                buttonSwitchToolStrip.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.left;
            }
            else
            {
                panelTopBar.Dock = DockStyle.Top;
                panelMenuBase.Visible = true;
                buttonSwitchToolStrip.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.right;
            }
        }

        /// <summary>
        /// Click handler for the record items built in SetChartSourceList. The item maps to its
        /// record index, the accessor drills into that record, and the owner is told the layer
        /// changed.
        /// </summary>
        private void DrillDown(object sender, EventArgs e)
        {
            var accessor = CAccessorList.GetInstance();
            int id = m_dMenuToDataId[(ToolStripItem)sender];
            accessor.DrillDown(id);
            LayerChangedListView();
        }

        /// <summary>
        /// アプリケーションに登録された情報に基づいて列・項目パネルを更新する。
        /// </summary>
        public void UpdateChart()
        {
            // Rebuilds the chart from the accessor. Every dirty flag is set, the source is
            // cleared, and the spec receives the numeric items and the records' data units as its
            // row and column lists. The selection is then trimmed to numbers the source still has,
            // and SetChartSourceList performs the full refresh.
            var accessor = CAccessorList.GetInstance();
            accessor.SetDirty(CAccessorList.EDirtyFlag.DF_ALL);

            //チャートデータ作成
            CChartSourceList src = m_chartViewList.GetChartSource();
            src.Clear();
            CChartSpec spec = m_chartViewList.ChartSpec;
            {
                CAccessorList accsrList = CAccessorList.GetInstance();

                //アイテム一覧データの作成
                List<CDataUnit> itemList = new List<CDataUnit>();
                foreach (var item in accsrList.NumDataItems)
                {
                    itemList.Add(new CDataUnit(item.OrderId, item.Name, item.Id));
                }

                //チャートをクリアしてから、
                //新しく数値のデータを再度設定
                CDataUnitInfo unitInfo = new CDataUnitInfo(0, itemList, 0,
                    new List<CDataUnit>(CAccessorList.GetInstance().Records.Select((p) => p.DataUnit)),
                    accsrList.NumDataItems, ESumTableType.SS_LIST);
                spec.SetRowColumnItemIDList(unitInfo);

                // 描画している列の中で有効となる項目だけ選択しておくよう配慮
                spec.NumSelection.AdjustSelected(m_chartViewList.GetChartSource().ListTable.ListSpec.NumDataItems);
            }

            // ソースリストを反映
            SetChartSourceList(src);

            // サイズ切り替えボタンのアイコンも更新。
            UpdateSizeSwitcherIcon();
        }

        /// <summary>
        /// Picks C108_16px in EC_FULL mode and C107_16px otherwise; UpdateChart calls it so the
        /// icon follows a mode set elsewhere.
        /// </summary>
        public void UpdateSizeSwitcherIcon()
        {
            if (CAccessorList.GetInstance().ChartPosMode == CImportHelper.EArrangeChart.EC_FULL)
            {
                buttonSizeSwitcher.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.C108_16px;
            }
            else
            {
                buttonSizeSwitcher.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.C107_16px;
            }
        }


        /// <summary>
        /// Hover colors for the picture-box buttons; each MouseLeave handler returns its button to
        /// white.
        /// </summary>
        private void buttonClose_MouseEnter(object sender, EventArgs e)
        {
            buttonClose.BackColor = Color.Orange;
        }

        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            buttonClose.BackColor = Color.White;
        }

        /// <summary>
        /// Closing is blocked while CImportHelper reports design mode for the list table, and when
        /// no callback is set.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (CloseCallback == null || CImportHelper.hsmGetDesignMode(CImportHelper.ESumTable.SUMTABLE_LIST) == true)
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

        /// <summary>
        /// Toggles between EC_FULL and the accessor's ChartPosModeBeforeMaximize, updates the
        /// tooltip when tooltips are on, and then lets the owner resize. Without a callback,
        /// nothing changes, not even the mode.
        /// </summary>
        private void buttonSizeSwitcher_Click(object sender, EventArgs e)
        {
            if (SwitchMaximizeCallback == null) return;

            var accessor = CAccessorList.GetInstance();
            if (accessor.ChartPosMode != CImportHelper.EArrangeChart.EC_FULL)
            {
                accessor.ChartPosMode = CImportHelper.EArrangeChart.EC_FULL;
                if (m_toolTipVisible) toolTipMaximize.SetToolTip(buttonSizeSwitcher, "フローティング表示に戻る");

                // Edge handles are hidden in full mode; their mouse handlers also ignore input
                // outside EC_NORMAL.
                panelTopEdge.Visible = false;
                panelLeftTopEdge.Visible = false;
                panelLeftEdge.Visible = false;
                panelLeftBottomEdge.Visible = false;
            }
            else
            {
                accessor.ChartPosMode = accessor.ChartPosModeBeforeMaximize;
                if (m_toolTipVisible) toolTipMaximize.SetToolTip(buttonSizeSwitcher, "全画面表示");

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

        /// <summary>
        /// Shows the item's text under the cursor for 20,000 ms. The sender's exact runtime type
        /// picks the cast, so a derived type returns early, and the text is looked up by Name in
        /// m_dicToolTipText.
        /// </summary>
        private void toolStripItem_MouseHover(object sender, EventArgs e)
        {
            string name = string.Empty;
            string text = string.Empty;

            if (!m_toolTipVisible)
            {
                return;
            }
            if (sender.GetType() == typeof(ToolStripButton))
            {
                name = ((ToolStripButton)sender).Name;
            }
            else if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                name = ((ToolStripMenuItem)sender).Name;
            }
            else if (sender.GetType() == typeof(ToolStripSplitButton))
            {
                name = ((ToolStripSplitButton)sender).Name;
            }
            else if (sender.GetType() == typeof(ToolStripDropDownButton))
            {
                name = ((ToolStripDropDownButton)sender).Name;
            }
            else
            {
                return;
            }

            if (name != string.Empty)
            {
                m_dicToolTipText.TryGetValue(name, out text);
            }

            // Created on demand; MouseLeave disposes it, so a hover after a leave builds a new
            // one.
            if (m_toolTip == null)
            {
                m_toolTip = new ToolTip();
            }

            // Shifted down by the cursor height so the tip appears below the pointer.
            Point point = this.PointToClient(Cursor.Position);
            m_toolTip.Show(text, this, point.X, point.Y + this.Cursor.Size.Height, 20000);
        }

        /// <summary>
        /// Disposes and clears the hover tooltip when the pointer leaves an item.
        /// </summary>
        private void toolStripItem_MouseLeave(object sender, EventArgs e)
        {
            if (m_toolTip != null)
            {
                m_toolTip.Dispose();
                m_toolTip = null;
            }
        }

        /// <summary>
        /// チャートの種類を変更する
        /// </summary>
        /// <param name="type"></param>
        public void ChartDesignSetChartType(EChartType type)
        {
            // Colors are applied before the type change, so the redraw inside SetChartType uses
            // them.
            CChartSpec spec = m_chartViewList.ChartSpec;
            SetChartColor(spec.ElementColorSetting);
            SetChartType(type);
        }

        /// <summary>
        /// 数値選択が変更された
        /// </summary>
        public void ChartDesignNumSelectionChanged()
        {
            // Same path as a sidebar number change; it is also subscribed to the chart list's
            // NumSelectionChanged.
            sideBar_NumSelectionChanged();
        }

        /// <summary>
        /// サイドバーでアイテムを選択する
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="bCheck"></param>
        public void ChartDesignPlotscsNumSelector(int idx , bool bCheck)
        {
            // Passes the number index idx and its check state to the sidebar.
            this.m_sideBar.PlotscsNumSelector(idx, bCheck);
        }

        /// <summary>
        /// グラフデザインのボタン有効/無効切替
        /// </summary>
        /// <param name="bEnabled"></param>
        public void ChartDesignChangeNenuItem(bool bEnabled)
        {
            // グラフデザインを先に表示制御する。
            this.toolStripButtonChartSpec.Enabled = true;
            // The design button is re-enabled first and turned off only when the design page is
            // shown. In that case bEnabled is forced false and every button below follows, so
            // bEnabled true with the page shown still disables them all.
            if (CImportHelper.hsmIsShowDesignPage(CImportHelper.ESumTable.SUMTABLE_LIST) == true)
            {
                bEnabled = false;
                this.toolStripButtonChartSpec.Enabled = bEnabled;
            }

            // その他の表示制御。
            this.toolButtonChartSelector.Enabled = bEnabled;
            this.toolBottunAnnotation.Enabled = bEnabled;
            this.toolStripButtonLayout.Enabled = bEnabled;
            this.toolStripButtonSidebar.Enabled = bEnabled;
            this.toolStripButtonRCSwitch.Enabled = bEnabled;
            this.buttonClose.Enabled = bEnabled;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds the three ToolTips created with it, and
            // the hover tooltip, which is not in that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (m_toolTip != null)
            {
                m_toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Container created in InitializeComponent that owns the three designer ToolTips; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelTopBar;
        private System.Windows.Forms.Panel panelClose;
        /// <summary>
        /// Reserves 48 pixels at the right of the top bar, the space where the three 16-pixel
        /// button panels sit.
        /// </summary>
        private System.Windows.Forms.Panel panelCloseDummy;
        private System.Windows.Forms.Panel panelMenuBase;
        private System.Windows.Forms.ToolStrip toolStrip;
        /// <summary>
        /// Split button with the type drop-down, hidden by the designer; the visible
        /// toolButtonChartSelector opens the selector dialog instead.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton toolStripButtonChartSelector;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarStackVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarStackHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarStackVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarStackHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarDeviaVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarDeviaStackVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarCompositionVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarCompositionHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarCompositionVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DBarCompositionHor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DPie;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DPie;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DDoughnut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DDoughnut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DConcentric;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3DConcentric;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DArea;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DAreaComposition;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBarLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DRadar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DPareto;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DScatter;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2DBubble;
        private System.Windows.Forms.ToolStripButton toolStripButtonLayout;
        private System.Windows.Forms.ToolStripButton toolStripButtonChartSpec;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSidebar;
        private System.Windows.Forms.ToolStripButton toolStripButtonRCSwitch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.PictureBox buttonClose;
        private System.Windows.Forms.Label labelUnavailable;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButtonDrillDown;
        private System.Windows.Forms.ToolTip toolTipClose;
        private System.Windows.Forms.ToolTip toolTipHideBar;
        /// <summary>
        /// Three-pixel resize handles along the top and left edges and at their corners, each with
        /// its matching resize cursor.
        /// </summary>
        private System.Windows.Forms.Panel panelTopEdge;
        private System.Windows.Forms.Panel panelLeftEdge;
        private System.Windows.Forms.Panel panelLeftTopEdge;
        private System.Windows.Forms.Panel panelLeftBottomEdge;
        private System.Windows.Forms.Panel panelSizeSwitcher;
        private System.Windows.Forms.PictureBox buttonSizeSwitcher;
        private System.Windows.Forms.ToolTip toolTipMaximize;
        private System.Windows.Forms.Panel panelToolStripSwitcher;
        private System.Windows.Forms.PictureBox buttonSwitchToolStrip;
        private System.Windows.Forms.Panel panelChartBase;
        private System.Windows.Forms.ToolStripButton toolStripButtonDrillUp;
        private System.Windows.Forms.ToolStripButton toolButtonChartSelector;
        private System.Windows.Forms.ToolStripButton toolBottunAnnotation;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTopBar = new System.Windows.Forms.Panel();
            this.panelMenuBase = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonChartSpec = new System.Windows.Forms.ToolStripButton();
            this.toolBottunAnnotation = new System.Windows.Forms.ToolStripButton();
            this.toolButtonChartSelector = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonChartSelector = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItem2DBarVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarStackVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarStackHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarStackVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarStackHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarDeviaVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarDeviaStackVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarCompositionVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarCompositionHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarCompositionVer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DBarCompositionHor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBarLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DPie = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DPie = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DDoughnut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DDoughnut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DConcentric = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3DConcentric = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DArea = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DAreaComposition = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DRadar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DPareto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DScatter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2DBubble = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonLayout = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSidebar = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRCSwitch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDrillDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButtonDrillUp = new System.Windows.Forms.ToolStripButton();
            this.panelCloseDummy = new System.Windows.Forms.Panel();
            this.panelClose = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.PictureBox();
            this.labelUnavailable = new System.Windows.Forms.Label();
            this.toolTipClose = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipHideBar = new System.Windows.Forms.ToolTip(this.components);
            this.panelTopEdge = new System.Windows.Forms.Panel();
            this.panelLeftTopEdge = new System.Windows.Forms.Panel();
            this.panelLeftEdge = new System.Windows.Forms.Panel();
            this.panelLeftBottomEdge = new System.Windows.Forms.Panel();
            this.panelSizeSwitcher = new System.Windows.Forms.Panel();
            this.buttonSizeSwitcher = new System.Windows.Forms.PictureBox();
            this.toolTipMaximize = new System.Windows.Forms.ToolTip(this.components);
            this.panelToolStripSwitcher = new System.Windows.Forms.Panel();
            this.buttonSwitchToolStrip = new System.Windows.Forms.PictureBox();
            this.panelChartBase = new System.Windows.Forms.Panel();
            this.panelTopBar.SuspendLayout();
            this.panelMenuBase.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.panelClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).BeginInit();
            this.panelTopEdge.SuspendLayout();
            this.panelLeftEdge.SuspendLayout();
            this.panelSizeSwitcher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSizeSwitcher)).BeginInit();
            this.panelToolStripSwitcher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSwitchToolStrip)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTopBar
            // 
            this.panelTopBar.BackColor = System.Drawing.Color.Transparent;
            this.panelTopBar.Controls.Add(this.panelMenuBase);
            this.panelTopBar.Controls.Add(this.panelCloseDummy);
            this.panelTopBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopBar.Location = new System.Drawing.Point(3, 3);
            this.panelTopBar.Name = "panelTopBar";
            this.panelTopBar.Size = new System.Drawing.Size(612, 100);
            this.panelTopBar.TabIndex = 2;
            // 
            // panelMenuBase
            // 
            this.panelMenuBase.Controls.Add(this.toolStrip);
            this.panelMenuBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMenuBase.Location = new System.Drawing.Point(0, 0);
            this.panelMenuBase.Name = "panelMenuBase";
            this.panelMenuBase.Size = new System.Drawing.Size(564, 100);
            this.panelMenuBase.TabIndex = 2;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonChartSpec,
            this.toolBottunAnnotation,
            this.toolButtonChartSelector,
            this.toolStripButtonChartSelector,
            this.toolStripButtonLayout,
            this.toolStripSeparator1,
            this.toolStripButtonSidebar,
            this.toolStripButtonRCSwitch,
            this.toolStripSeparator5,
            this.toolStripButtonDrillDown,
            this.toolStripButtonDrillUp});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(564, 41);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            this.toolStrip.Resize += new System.EventHandler(this.toolStrip_Resize);
            // 
            // toolStripButtonChartSpec
            // 
            this.toolStripButtonChartSpec.AutoToolTip = false;
            this.toolStripButtonChartSpec.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C74_16px;
            this.toolStripButtonChartSpec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChartSpec.Name = "toolStripButtonChartSpec";
            this.toolStripButtonChartSpec.Size = new System.Drawing.Size(60, 38);
            this.toolStripButtonChartSpec.Text = "デザイン";
            this.toolStripButtonChartSpec.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonChartSpec.Click += new System.EventHandler(this.toolStripButtonChartSpec_Click);
            this.toolStripButtonChartSpec.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonChartSpec.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolBottunAnnotation
            // 
            this.toolBottunAnnotation.AutoToolTip = false;
            this.toolBottunAnnotation.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C70_16px;
            this.toolBottunAnnotation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBottunAnnotation.Name = "toolBottunAnnotation";
            this.toolBottunAnnotation.Size = new System.Drawing.Size(72, 38);
            this.toolBottunAnnotation.Text = "オプション";
            this.toolBottunAnnotation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolBottunAnnotation.Click += new System.EventHandler(this.toolBottunAnnotation_Click);
            this.toolBottunAnnotation.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolBottunAnnotation.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolButtonChartSelector
            // 
            this.toolButtonChartSelector.AutoToolTip = false;
            this.toolButtonChartSelector.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C72_16px;
            this.toolButtonChartSelector.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolButtonChartSelector.Name = "toolButtonChartSelector";
            this.toolButtonChartSelector.Size = new System.Drawing.Size(36, 38);
            this.toolButtonChartSelector.Text = "種類";
            this.toolButtonChartSelector.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolButtonChartSelector.Click += new System.EventHandler(this.toolStripSplitButtonChartSelector_ButtonClick);
            this.toolButtonChartSelector.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolButtonChartSelector.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripButtonChartSelector
            // 
            this.toolStripButtonChartSelector.AutoToolTip = false;
            this.toolStripButtonChartSelector.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2DBarVer,
            this.toolStripMenuItem2DBarHor,
            this.toolStripMenuItem3DBarVer,
            this.toolStripMenuItem3DBarHor,
            this.toolStripMenuItem2DBarStackVer,
            this.toolStripMenuItem2DBarStackHor,
            this.toolStripMenuItem3DBarStackVer,
            this.toolStripMenuItem3DBarStackHor,
            this.toolStripMenuItem2DBarDeviaVer,
            this.toolStripMenuItem2DBarDeviaStackVer,
            this.toolStripMenuItem2DBarCompositionVer,
            this.toolStripMenuItem2DBarCompositionHor,
            this.toolStripMenuItem3DBarCompositionVer,
            this.toolStripMenuItem3DBarCompositionHor,
            this.toolStripMenuItem2DLine,
            this.toolStripMenuItem3DLine,
            this.toolStripMenuItem2DBarLine,
            this.toolStripMenuItem2DPie,
            this.toolStripMenuItem3DPie,
            this.toolStripMenuItem2DDoughnut,
            this.toolStripMenuItem3DDoughnut,
            this.toolStripMenuItem2DConcentric,
            this.toolStripMenuItem3DConcentric,
            this.toolStripMenuItem2DArea,
            this.toolStripMenuItem2DAreaComposition,
            this.toolStripMenuItem2DRadar,
            this.toolStripMenuItem2DPareto,
            this.toolStripMenuItem2DScatter,
            this.toolStripMenuItem2DBubble});
            this.toolStripButtonChartSelector.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C72_16px;
            this.toolStripButtonChartSelector.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChartSelector.Name = "toolStripButtonChartSelector";
            this.toolStripButtonChartSelector.Size = new System.Drawing.Size(48, 38);
            this.toolStripButtonChartSelector.Text = "種類";
            this.toolStripButtonChartSelector.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonChartSelector.Visible = false;
            this.toolStripButtonChartSelector.ButtonClick += new System.EventHandler(this.toolStripSplitButtonChartSelector_ButtonClick);
            this.toolStripButtonChartSelector.DropDownOpening += new System.EventHandler(this.toolStripButtonChartSelector_DropDownOpening);
            this.toolStripButtonChartSelector.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonChartSelector.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarVer
            // 
            this.toolStripMenuItem2DBarVer.Name = "toolStripMenuItem2DBarVer";
            this.toolStripMenuItem2DBarVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarVer.Text = "棒グラフ（縦2D）";
            this.toolStripMenuItem2DBarVer.Click += new System.EventHandler(this.toolStripMenuItem2DBarVer_Click);
            this.toolStripMenuItem2DBarVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarHor
            // 
            this.toolStripMenuItem2DBarHor.Name = "toolStripMenuItem2DBarHor";
            this.toolStripMenuItem2DBarHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarHor.Text = "棒グラフ（横2D）";
            this.toolStripMenuItem2DBarHor.Click += new System.EventHandler(this.toolStripMenuItem2DBarHor_Click);
            this.toolStripMenuItem2DBarHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarVer
            // 
            this.toolStripMenuItem3DBarVer.Name = "toolStripMenuItem3DBarVer";
            this.toolStripMenuItem3DBarVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarVer.Text = "棒グラフ（縦3D）";
            this.toolStripMenuItem3DBarVer.Click += new System.EventHandler(this.toolStripMenuItem3DBarVer_Click);
            this.toolStripMenuItem3DBarVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarHor
            // 
            this.toolStripMenuItem3DBarHor.Name = "toolStripMenuItem3DBarHor";
            this.toolStripMenuItem3DBarHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarHor.Text = "棒グラフ（横3D）";
            this.toolStripMenuItem3DBarHor.Click += new System.EventHandler(this.toolStripMenuItem3DBarHor_Click);
            this.toolStripMenuItem3DBarHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarStackVer
            // 
            this.toolStripMenuItem2DBarStackVer.Name = "toolStripMenuItem2DBarStackVer";
            this.toolStripMenuItem2DBarStackVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarStackVer.Text = "積み上げ棒グラフ（縦2D）";
            this.toolStripMenuItem2DBarStackVer.Click += new System.EventHandler(this.toolStripMenuItem2DBarStackVer_Click);
            this.toolStripMenuItem2DBarStackVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarStackVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarStackHor
            // 
            this.toolStripMenuItem2DBarStackHor.Name = "toolStripMenuItem2DBarStackHor";
            this.toolStripMenuItem2DBarStackHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarStackHor.Text = "積み上げ棒グラフ（横2D）";
            this.toolStripMenuItem2DBarStackHor.Click += new System.EventHandler(this.toolStripMenuItem2DBarStackHor_Click);
            this.toolStripMenuItem2DBarStackHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarStackHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarStackVer
            // 
            this.toolStripMenuItem3DBarStackVer.Name = "toolStripMenuItem3DBarStackVer";
            this.toolStripMenuItem3DBarStackVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarStackVer.Text = "積み上げ棒グラフ（縦3D）";
            this.toolStripMenuItem3DBarStackVer.Click += new System.EventHandler(this.toolStripMenuItem3DBarStackVer_Click);
            this.toolStripMenuItem3DBarStackVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarStackVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarStackHor
            // 
            this.toolStripMenuItem3DBarStackHor.Name = "toolStripMenuItem3DBarStackHor";
            this.toolStripMenuItem3DBarStackHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarStackHor.Text = "積み上げ棒グラフ（横3D）";
            this.toolStripMenuItem3DBarStackHor.Click += new System.EventHandler(this.toolStripMenuItem3DBarStackHor_Click);
            this.toolStripMenuItem3DBarStackHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarStackHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarDeviaVer
            // 
            this.toolStripMenuItem2DBarDeviaVer.Name = "toolStripMenuItem2DBarDeviaVer";
            this.toolStripMenuItem2DBarDeviaVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarDeviaVer.Text = "偏差棒グラフ";
            this.toolStripMenuItem2DBarDeviaVer.Click += new System.EventHandler(this.toolStripMenuItem2DBarDeviaVer_Click);
            this.toolStripMenuItem2DBarDeviaVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarDeviaVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarDeviaStackVer
            // 
            this.toolStripMenuItem2DBarDeviaStackVer.Name = "toolStripMenuItem2DBarDeviaStackVer";
            this.toolStripMenuItem2DBarDeviaStackVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarDeviaStackVer.Text = "偏差積み上げ棒グラフ";
            this.toolStripMenuItem2DBarDeviaStackVer.Click += new System.EventHandler(this.toolStripMenuItem2DBarDeviaStackVer_Click);
            this.toolStripMenuItem2DBarDeviaStackVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarDeviaStackVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarCompositionVer
            // 
            this.toolStripMenuItem2DBarCompositionVer.Name = "toolStripMenuItem2DBarCompositionVer";
            this.toolStripMenuItem2DBarCompositionVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarCompositionVer.Text = "構成比棒グラフ（縦2D）";
            this.toolStripMenuItem2DBarCompositionVer.Click += new System.EventHandler(this.toolStripMenuItem2DBarCompositionVer_Click);
            this.toolStripMenuItem2DBarCompositionVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarCompositionVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarCompositionHor
            // 
            this.toolStripMenuItem2DBarCompositionHor.Name = "toolStripMenuItem2DBarCompositionHor";
            this.toolStripMenuItem2DBarCompositionHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarCompositionHor.Text = "構成比棒グラフ（横2D）";
            this.toolStripMenuItem2DBarCompositionHor.Click += new System.EventHandler(this.toolStripMenuItem2DBarCompositionHor_Click);
            this.toolStripMenuItem2DBarCompositionHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarCompositionHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarCompositionVer
            // 
            this.toolStripMenuItem3DBarCompositionVer.Name = "toolStripMenuItem3DBarCompositionVer";
            this.toolStripMenuItem3DBarCompositionVer.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarCompositionVer.Text = "構成比棒グラフ（縦3D）";
            this.toolStripMenuItem3DBarCompositionVer.Click += new System.EventHandler(this.toolStripMenuItem3DBarCompositionVer_Click);
            this.toolStripMenuItem3DBarCompositionVer.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarCompositionVer.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DBarCompositionHor
            // 
            this.toolStripMenuItem3DBarCompositionHor.Name = "toolStripMenuItem3DBarCompositionHor";
            this.toolStripMenuItem3DBarCompositionHor.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DBarCompositionHor.Text = "構成比棒グラフ（横3D）";
            this.toolStripMenuItem3DBarCompositionHor.Click += new System.EventHandler(this.toolStripMenuItem3DBarCompositionHor_Click);
            this.toolStripMenuItem3DBarCompositionHor.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DBarCompositionHor.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DLine
            // 
            this.toolStripMenuItem2DLine.Name = "toolStripMenuItem2DLine";
            this.toolStripMenuItem2DLine.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DLine.Text = "折れ線グラフ（2D）";
            this.toolStripMenuItem2DLine.Click += new System.EventHandler(this.toolStripMenuItem2DLine_Click);
            this.toolStripMenuItem2DLine.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DLine.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DLine
            // 
            this.toolStripMenuItem3DLine.Name = "toolStripMenuItem3DLine";
            this.toolStripMenuItem3DLine.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DLine.Text = "折れ線グラフ（3D）";
            this.toolStripMenuItem3DLine.Click += new System.EventHandler(this.toolStripMenuItem3DLine_Click);
            this.toolStripMenuItem3DLine.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DLine.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBarLine
            // 
            this.toolStripMenuItem2DBarLine.Name = "toolStripMenuItem2DBarLine";
            this.toolStripMenuItem2DBarLine.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBarLine.Text = "棒＋折れ線グラフ";
            this.toolStripMenuItem2DBarLine.Click += new System.EventHandler(this.toolStripMenuItem2DBarLine_Click);
            this.toolStripMenuItem2DBarLine.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBarLine.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DPie
            // 
            this.toolStripMenuItem2DPie.Name = "toolStripMenuItem2DPie";
            this.toolStripMenuItem2DPie.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DPie.Text = "円グラフ（2D）";
            this.toolStripMenuItem2DPie.Click += new System.EventHandler(this.toolStripMenuItem2DPie_Click);
            this.toolStripMenuItem2DPie.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DPie.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DPie
            // 
            this.toolStripMenuItem3DPie.Name = "toolStripMenuItem3DPie";
            this.toolStripMenuItem3DPie.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DPie.Text = "円グラフ（3D）";
            this.toolStripMenuItem3DPie.Click += new System.EventHandler(this.toolStripMenuItem3DPie_Click);
            this.toolStripMenuItem3DPie.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DPie.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DDoughnut
            // 
            this.toolStripMenuItem2DDoughnut.Name = "toolStripMenuItem2DDoughnut";
            this.toolStripMenuItem2DDoughnut.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DDoughnut.Text = "ドーナツ円グラフ（2D）";
            this.toolStripMenuItem2DDoughnut.Click += new System.EventHandler(this.toolStripMenuItem2DDoughnut_Click);
            this.toolStripMenuItem2DDoughnut.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DDoughnut.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DDoughnut
            // 
            this.toolStripMenuItem3DDoughnut.Name = "toolStripMenuItem3DDoughnut";
            this.toolStripMenuItem3DDoughnut.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DDoughnut.Text = "ドーナツ円グラフ（3D）";
            this.toolStripMenuItem3DDoughnut.Click += new System.EventHandler(this.toolStripMenuItem3DDoughnut_Click);
            this.toolStripMenuItem3DDoughnut.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DDoughnut.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DConcentric
            // 
            this.toolStripMenuItem2DConcentric.Name = "toolStripMenuItem2DConcentric";
            this.toolStripMenuItem2DConcentric.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DConcentric.Text = "多重ドーナツ円グラフ（2D）";
            this.toolStripMenuItem2DConcentric.Visible = false;
            this.toolStripMenuItem2DConcentric.Click += new System.EventHandler(this.toolStripMenuItem2DConcentric_Click);
            this.toolStripMenuItem2DConcentric.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DConcentric.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem3DConcentric
            // 
            this.toolStripMenuItem3DConcentric.Name = "toolStripMenuItem3DConcentric";
            this.toolStripMenuItem3DConcentric.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem3DConcentric.Text = "多重ドーナツ円グラフ（3D）";
            this.toolStripMenuItem3DConcentric.Visible = false;
            this.toolStripMenuItem3DConcentric.Click += new System.EventHandler(this.toolStripMenuItem3DConcentric_Click);
            this.toolStripMenuItem3DConcentric.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem3DConcentric.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DArea
            // 
            this.toolStripMenuItem2DArea.Name = "toolStripMenuItem2DArea";
            this.toolStripMenuItem2DArea.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DArea.Text = "層グラフ";
            this.toolStripMenuItem2DArea.Click += new System.EventHandler(this.toolStripMenuItem2DArea_Click);
            this.toolStripMenuItem2DArea.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DArea.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DAreaComposition
            // 
            this.toolStripMenuItem2DAreaComposition.Name = "toolStripMenuItem2DAreaComposition";
            this.toolStripMenuItem2DAreaComposition.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DAreaComposition.Text = "構成比層グラフ";
            this.toolStripMenuItem2DAreaComposition.Click += new System.EventHandler(this.toolStripMenuItem2DAreaComposition_Click);
            this.toolStripMenuItem2DAreaComposition.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DAreaComposition.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DRadar
            // 
            this.toolStripMenuItem2DRadar.Name = "toolStripMenuItem2DRadar";
            this.toolStripMenuItem2DRadar.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DRadar.Text = "レーダーチャート";
            this.toolStripMenuItem2DRadar.Click += new System.EventHandler(this.toolStripMenuItem2DRadar_Click);
            this.toolStripMenuItem2DRadar.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DRadar.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DPareto
            // 
            this.toolStripMenuItem2DPareto.Name = "toolStripMenuItem2DPareto";
            this.toolStripMenuItem2DPareto.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DPareto.Text = "パレート図";
            this.toolStripMenuItem2DPareto.Click += new System.EventHandler(this.toolStripMenuItem2DPareto_Click);
            this.toolStripMenuItem2DPareto.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DPareto.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DScatter
            // 
            this.toolStripMenuItem2DScatter.Name = "toolStripMenuItem2DScatter";
            this.toolStripMenuItem2DScatter.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DScatter.Text = "散布図";
            this.toolStripMenuItem2DScatter.Click += new System.EventHandler(this.toolStripMenuItem2DScatter_Click);
            this.toolStripMenuItem2DScatter.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DScatter.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripMenuItem2DBubble
            // 
            this.toolStripMenuItem2DBubble.Name = "toolStripMenuItem2DBubble";
            this.toolStripMenuItem2DBubble.Size = new System.Drawing.Size(236, 22);
            this.toolStripMenuItem2DBubble.Text = "バブルチャート";
            this.toolStripMenuItem2DBubble.Visible = false;
            this.toolStripMenuItem2DBubble.Click += new System.EventHandler(this.toolStripMenuItem2DBubble_Click);
            this.toolStripMenuItem2DBubble.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripMenuItem2DBubble.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripButtonLayout
            // 
            this.toolStripButtonLayout.AutoToolTip = false;
            this.toolStripButtonLayout.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C73_16px;
            this.toolStripButtonLayout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLayout.Name = "toolStripButtonLayout";
            this.toolStripButtonLayout.Size = new System.Drawing.Size(60, 38);
            this.toolStripButtonLayout.Text = "配置設定";
            this.toolStripButtonLayout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonLayout.Click += new System.EventHandler(this.toolStripButtonLayout_Click);
            this.toolStripButtonLayout.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonLayout.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripButtonSidebar
            // 
            this.toolStripButtonSidebar.AutoToolTip = false;
            this.toolStripButtonSidebar.CheckOnClick = true;
            this.toolStripButtonSidebar.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C75_16px;
            this.toolStripButtonSidebar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSidebar.Name = "toolStripButtonSidebar";
            this.toolStripButtonSidebar.Size = new System.Drawing.Size(96, 38);
            this.toolStripButtonSidebar.Text = "切替サイドバー";
            this.toolStripButtonSidebar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonSidebar.CheckedChanged += new System.EventHandler(this.toolStripButtonSidebar_CheckedChanged);
            this.toolStripButtonSidebar.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonSidebar.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripButtonRCSwitch
            // 
            this.toolStripButtonRCSwitch.AutoToolTip = false;
            this.toolStripButtonRCSwitch.CheckOnClick = true;
            this.toolStripButtonRCSwitch.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C34_16px;
            this.toolStripButtonRCSwitch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRCSwitch.Name = "toolStripButtonRCSwitch";
            this.toolStripButtonRCSwitch.Size = new System.Drawing.Size(60, 38);
            this.toolStripButtonRCSwitch.Text = "行列切替";
            this.toolStripButtonRCSwitch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRCSwitch.CheckStateChanged += new System.EventHandler(this.toolStripButtonRCSwitch_CheckedChanged);
            this.toolStripButtonRCSwitch.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonRCSwitch.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 41);
            // 
            // toolStripButtonDrillDown
            // 
            this.toolStripButtonDrillDown.AutoToolTip = false;
            this.toolStripButtonDrillDown.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C76a_16px;
            this.toolStripButtonDrillDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDrillDown.Name = "toolStripButtonDrillDown";
            this.toolStripButtonDrillDown.Size = new System.Drawing.Size(93, 38);
            this.toolStripButtonDrillDown.Text = "ドリルダウン";
            this.toolStripButtonDrillDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonDrillDown.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonDrillDown.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // toolStripButtonDrillUp
            // 
            this.toolStripButtonDrillUp.AutoToolTip = false;
            this.toolStripButtonDrillUp.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C77a_16px;
            this.toolStripButtonDrillUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDrillUp.Name = "toolStripButtonDrillUp";
            this.toolStripButtonDrillUp.Size = new System.Drawing.Size(84, 38);
            this.toolStripButtonDrillUp.Text = "ドリルアップ";
            this.toolStripButtonDrillUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonDrillUp.Click += new System.EventHandler(this.toolStripButtonDrillUp_Click);
            this.toolStripButtonDrillUp.MouseLeave += new System.EventHandler(this.toolStripItem_MouseLeave);
            this.toolStripButtonDrillUp.MouseHover += new System.EventHandler(this.toolStripItem_MouseHover);
            // 
            // panelCloseDummy
            // 
            this.panelCloseDummy.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelCloseDummy.Location = new System.Drawing.Point(564, 0);
            this.panelCloseDummy.Name = "panelCloseDummy";
            this.panelCloseDummy.Size = new System.Drawing.Size(48, 100);
            this.panelCloseDummy.TabIndex = 3;
            // 
            // panelClose
            // 
            this.panelClose.Controls.Add(this.buttonClose);
            this.panelClose.Location = new System.Drawing.Point(599, 0);
            this.panelClose.Name = "panelClose";
            this.panelClose.Size = new System.Drawing.Size(16, 100);
            this.panelClose.TabIndex = 1;
            // 
            // buttonClose
            // 
            this.buttonClose.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.C106_16px;
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonClose.Location = new System.Drawing.Point(0, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(16, 16);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.TabStop = false;
            this.buttonClose.Text = "×";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.MouseEnter += new System.EventHandler(this.buttonClose_MouseEnter);
            this.buttonClose.MouseLeave += new System.EventHandler(this.buttonClose_MouseLeave);
            // 
            // labelUnavailable
            // 
            this.labelUnavailable.Location = new System.Drawing.Point(226, 141);
            this.labelUnavailable.Name = "labelUnavailable";
            this.labelUnavailable.Size = new System.Drawing.Size(162, 51);
            this.labelUnavailable.TabIndex = 3;
            this.labelUnavailable.Text = "dummy";
            this.labelUnavailable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolTipClose
            // 
            this.toolTipClose.AutoPopDelay = 20000;
            this.toolTipClose.InitialDelay = 500;
            this.toolTipClose.ReshowDelay = 100;
            // 
            // toolTipHideBar
            // 
            this.toolTipHideBar.AutoPopDelay = 20000;
            this.toolTipHideBar.InitialDelay = 500;
            this.toolTipHideBar.ReshowDelay = 100;
            // 
            // panelTopEdge
            // 
            this.panelTopEdge.Controls.Add(this.panelLeftTopEdge);
            this.panelTopEdge.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.panelTopEdge.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopEdge.Location = new System.Drawing.Point(3, 0);
            this.panelTopEdge.Name = "panelTopEdge";
            this.panelTopEdge.Size = new System.Drawing.Size(612, 3);
            this.panelTopEdge.TabIndex = 4;
            // 
            // panelLeftTopEdge
            // 
            this.panelLeftTopEdge.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panelLeftTopEdge.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftTopEdge.Location = new System.Drawing.Point(0, 0);
            this.panelLeftTopEdge.Name = "panelLeftTopEdge";
            this.panelLeftTopEdge.Size = new System.Drawing.Size(3, 3);
            this.panelLeftTopEdge.TabIndex = 0;
            // 
            // panelLeftEdge
            // 
            this.panelLeftEdge.Controls.Add(this.panelLeftBottomEdge);
            this.panelLeftEdge.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.panelLeftEdge.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftEdge.Location = new System.Drawing.Point(0, 0);
            this.panelLeftEdge.Name = "panelLeftEdge";
            this.panelLeftEdge.Size = new System.Drawing.Size(3, 242);
            this.panelLeftEdge.TabIndex = 5;
            // 
            // panelLeftBottomEdge
            // 
            this.panelLeftBottomEdge.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.panelLeftBottomEdge.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLeftBottomEdge.Location = new System.Drawing.Point(0, 239);
            this.panelLeftBottomEdge.Name = "panelLeftBottomEdge";
            this.panelLeftBottomEdge.Size = new System.Drawing.Size(3, 3);
            this.panelLeftBottomEdge.TabIndex = 0;
            // 
            // panelSizeSwitcher
            // 
            this.panelSizeSwitcher.Controls.Add(this.buttonSizeSwitcher);
            this.panelSizeSwitcher.Location = new System.Drawing.Point(583, 0);
            this.panelSizeSwitcher.Name = "panelSizeSwitcher";
            this.panelSizeSwitcher.Size = new System.Drawing.Size(16, 100);
            this.panelSizeSwitcher.TabIndex = 6;
            // 
            // buttonSizeSwitcher
            // 
            this.buttonSizeSwitcher.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.C107_16px;
            this.buttonSizeSwitcher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSizeSwitcher.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonSizeSwitcher.Location = new System.Drawing.Point(0, 0);
            this.buttonSizeSwitcher.Name = "buttonSizeSwitcher";
            this.buttonSizeSwitcher.Size = new System.Drawing.Size(16, 16);
            this.buttonSizeSwitcher.TabIndex = 0;
            this.buttonSizeSwitcher.TabStop = false;
            this.buttonSizeSwitcher.Text = "×";
            this.buttonSizeSwitcher.Click += new System.EventHandler(this.buttonSizeSwitcher_Click);
            this.buttonSizeSwitcher.MouseEnter += new System.EventHandler(this.buttonSizeSwitcher_MouseEnter);
            this.buttonSizeSwitcher.MouseLeave += new System.EventHandler(this.buttonSizeSwitcher_MouseLeave);
            // 
            // toolTipMaximize
            // 
            this.toolTipMaximize.AutoPopDelay = 20000;
            this.toolTipMaximize.InitialDelay = 500;
            this.toolTipMaximize.ReshowDelay = 100;
            // 
            // panelToolStripSwitcher
            // 
            this.panelToolStripSwitcher.Controls.Add(this.buttonSwitchToolStrip);
            this.panelToolStripSwitcher.Location = new System.Drawing.Point(567, 0);
            this.panelToolStripSwitcher.Name = "panelToolStripSwitcher";
            this.panelToolStripSwitcher.Size = new System.Drawing.Size(16, 100);
            this.panelToolStripSwitcher.TabIndex = 4;
            // 
            // buttonSwitchToolStrip
            // 
            this.buttonSwitchToolStrip.BackgroundImage = global::DRAVAVEX.DorriNia.Properties.Resources.right;
            this.buttonSwitchToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSwitchToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonSwitchToolStrip.Location = new System.Drawing.Point(0, 0);
            this.buttonSwitchToolStrip.Name = "buttonSwitchToolStrip";
            this.buttonSwitchToolStrip.Size = new System.Drawing.Size(16, 16);
            this.buttonSwitchToolStrip.TabIndex = 1;
            this.buttonSwitchToolStrip.TabStop = false;
            this.buttonSwitchToolStrip.Text = "←";
            this.buttonSwitchToolStrip.Click += new System.EventHandler(this.buttonSwitchToolStrip_Click);
            this.buttonSwitchToolStrip.MouseEnter += new System.EventHandler(this.buttonSwitchToolStrip_MouseEnter);
            this.buttonSwitchToolStrip.MouseLeave += new System.EventHandler(this.buttonSwitchToolStrip_MouseLeave);
            // 
            // panelChartBase
            // 
            this.panelChartBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChartBase.Location = new System.Drawing.Point(3, 103);
            this.panelChartBase.Name = "panelChartBase";
            this.panelChartBase.Size = new System.Drawing.Size(612, 139);
            this.panelChartBase.TabIndex = 7;
            // 
            // CWMainBaseList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelUnavailable);
            this.Controls.Add(this.panelChartBase);
            this.Controls.Add(this.panelToolStripSwitcher);
            this.Controls.Add(this.panelSizeSwitcher);
            this.Controls.Add(this.panelClose);
            this.Controls.Add(this.panelTopBar);
            this.Controls.Add(this.panelTopEdge);
            this.Controls.Add(this.panelLeftEdge);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CWMainBaseList";
            this.Size = new System.Drawing.Size(615, 242);
            this.Load += new System.EventHandler(this.CWMainBaseList_Load);
            this.Resize += new System.EventHandler(this.CMainBase_Resize);
            this.panelTopBar.ResumeLayout(false);
            this.panelMenuBase.ResumeLayout(false);
            this.panelMenuBase.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).EndInit();
            this.panelTopEdge.ResumeLayout(false);
            this.panelLeftEdge.ResumeLayout(false);
            this.panelSizeSwitcher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonSizeSwitcher)).EndInit();
            this.panelToolStripSwitcher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonSwitchToolStrip)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
