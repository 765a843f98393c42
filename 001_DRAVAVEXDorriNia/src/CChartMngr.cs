/*
 * Manages two chart panels, one for cross tables and one for list tables, behind one shared
 * instance that GetInstance creates on first use. The constructor builds a CWMainBase, a
 * CWMainBaseList and a data source for each, and subscribes private handlers. Those handlers pass
 * each panel's close, maximize, position-setting, mouse, layer-change and design-panel
 * notifications on to this class's public events, and they do nothing when no one has subscribed.
 * The usual order of calls for each panel is Init, then Set source, Draw, Update, Resize or
 * export, then Release. Init gives the panel its parent control and loads settings through
 * SCHelperState, and Release clears that parent again. Almost every cross member has a list twin
 * that differs only in which panel, source, accessor and SCHelperState flag it uses: true for
 * cross and false for list.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// The constructor is private, so the only way to get an object is GetInstance, and every
    /// caller then shares the same two panels, sources and event subscriptions.
    /// </summary>
    public class CChartMngr
    {
        /// <summary>
        /// These delegate types back the public cross-chart events. The no-argument ones carry no
        /// data. The mouse ones pass on the sender and MouseEventArgs that the cross panel
        /// supplied.
        /// </summary>
        public delegate void CrossChartCloseHandler();
        /// <summary>
        /// This type backs the SwitchMaximizeCrossChart event, which
        /// SwitchMaximizeCrossChartNotified raises before it redraws the panel.
        /// </summary>
        public delegate void PosSettingChangedByCrossChartHandler();
        public delegate void CrossChartMouseDownHandler(Object sender, MouseEventArgs e);
        public delegate void CrossChartMouseMoveHandler(Object sender, MouseEventArgs e);
        public delegate void CrossChartMouseUpHandler(Object sender, MouseEventArgs e);
        public delegate void CrossChartPosSettingHandler();
        public delegate void CrossChartLayerChangedHandler();

        /// <summary>
        /// The list-chart delegate types mirror the cross set one for one. They are raised from the
        /// handlers the constructor wires to m_mainBaseList.
        /// </summary>
        public delegate void ListChartCloseHandler();
        /// <summary>
        /// This type backs the SwitchMaximizeListChart event, which SwitchMaximizeListChartNotified
        /// raises before it redraws the list panel.
        /// </summary>
        public delegate void PosSettingChangedByListChartHandler();
        public delegate void ListChartMouseDownHandler(Object sender, MouseEventArgs e);
        public delegate void ListChartMouseMoveHandler(Object sender, MouseEventArgs e);
        public delegate void ListChartMouseUpHandler(Object sender, MouseEventArgs e);
        public delegate void ListChartPosSettingHandler();
        public delegate void ListChartLayerChangedHandler();
        
        /// <summary>
        /// These four delegate types back the show and close notifications for the design panel of
        /// each chart. Each one is raised unchanged from the matching panel notification.
        /// </summary>
        public delegate void ShowChartCrossDesignPanelHandler();
        public delegate void ShowChartListDesignPanelHandler();
        public delegate void CloseChartCrossDesignPanelHandler();
        public delegate void CloseChartListDesignPanelHandler();

        //--------------------------------------------------------------------------
        //	変数の宣言
        //--------------------------------------------------------------------------
        private static	CChartMngr	m_instance;
        
        /// <summary>
        /// The cross chart panel. It is assigned only in the constructor, so the subscriptions made
        /// there stay in force for as long as the shared instance lives, across any number of Init
        /// and Release cycles.
        /// </summary>
        private CWMainBase m_mainBaseCross;
        /// <summary>
        /// The cross data source. LoadCrossStateFromHelper clears it and sets its limits. It
        /// reaches the panel only through SetCrossChartSource or DrawCrossChart.
        /// </summary>
        private CChartSourceCross m_chartSrcCross;
        //--------------------------------------------------------------------------
        //	イベント定義
        //--------------------------------------------------------------------------
        public event CrossChartCloseHandler				CloseCrossChart;
        /// <summary>
        /// This event is raised when the cross panel reports a maximize or restore switch. Handlers
        /// run before the panel is redrawn and before its size-switch icon is refreshed.
        /// </summary>
        public event PosSettingChangedByCrossChartHandler	SwitchMaximizeCrossChart;
        /// <summary>
        /// The mouse events pass on exactly the sender and arguments the cross panel gave, so the
        /// sender is whatever object the panel chose to report.
        /// </summary>
        public event CrossChartMouseDownHandler				MouseDownCrossChart;
        public event CrossChartMouseMoveHandler				MouseMoveCrossChart;
        public event CrossChartMouseUpHandler				MouseUpCrossChart;
        /// <summary>
        /// This event is raised when the cross panel asks for its position-setting dialog. This
        /// class shows no dialog itself; a subscriber has to.
        /// </summary>
        public event CrossChartPosSettingHandler			ShowCrossChartPosSettingDlg;
        /// <summary>
        /// This event is passed on with no redraw, unlike the list counterpart, which redraws the
        /// list chart first.
        /// </summary>
        public event CrossChartLayerChangedHandler			CrossChartLayerChanged;

        /// <summary>
        /// The list chart panel. Like the cross panel, it is created and wired once in the
        /// constructor and never replaced.
        /// </summary>
        private CWMainBaseList m_mainBaseList;
        /// <summary>
        /// The list data source. LoadListStateFromHelper clears it and gives it one count limit,
        /// where the cross source gets two.
        /// </summary>
        private CChartSourceList m_chartSrcList;
        /// <summary>
        /// The list events mirror the cross events. Each is raised by a private relay that returns
        /// quietly when the event has no subscribers.
        /// </summary>
        public event ListChartCloseHandler					CloseListChart;
        public event PosSettingChangedByListChartHandler	SwitchMaximizeListChart;
        public event ListChartMouseDownHandler				MouseDownListChart;
        public event ListChartMouseMoveHandler				MouseMoveListChart;
        public event ListChartMouseUpHandler				MouseUpListChart;
        public event ListChartPosSettingHandler				ShowListChartPosSettingDlg;
        /// <summary>
        /// This event is raised only after mainBase_ListChartLayerChanged has already updated and
        /// redrawn the list chart.
        /// </summary>
        public event ListChartLayerChangedHandler			ListChartLayerChanged;

        /// <summary>
        /// The design-panel show and close events for both charts. They are raised when the
        /// matching panel reports ShowChartDesignPanel or CloseChartDesignPanel.
        /// </summary>
        public event ShowChartCrossDesignPanelHandler		ShowChartCrossDesignPanel;
        public event ShowChartListDesignPanelHandler		ShowChartListDesignPanel;
        public event CloseChartCrossDesignPanelHandler		CloseChartCrossDesignPanel;
        public event CloseChartListDesignPanelHandler		CloseChartListDesignPanel;

        //--------------------------------------------------------------------------
        //	コンストラクタ
        //--------------------------------------------------------------------------
        private CChartMngr()
        {
            Cursor.Current = Cursors.WaitCursor;

            m_instance = null;

            // The cross panel is built and fully wired before the list panel. Each of the
            // subscriptions below sends one panel notification to a private method of this class.
            m_mainBaseCross = new CWMainBase();
            // The close, maximize, position-dialog and mouse notifications go to relays. Each
            // relay checks its public event for null and raises it with the same arguments.
            m_mainBaseCross.CloseCallback += new CWMainBase.CloseHandler(CloseCrossChartNotified);
            m_mainBaseCross.SwitchMaximizeCallback += new CWMainBase.SwitchMaximizeHandler(SwitchMaximizeCrossChartNotified);
            m_mainBaseCross.ShowPosSettingDlg += new CWMainBase.ChartPosSettingHandler(ShowCrossChartPosSettingDlgNotified);
            m_mainBaseCross.BaseMouseDown += new CWMainBase.BaseMouseDownHandler(CrossChartBaseMouseDown);
            m_mainBaseCross.BaseMouseMove += new CWMainBase.BaseMouseMoveHandler(CrossChartBaseMouseMove);
            m_mainBaseCross.BaseMouseUp += new CWMainBase.BaseMouseUpHandler(CrossChartBaseMouseUp);
            // A cross layer change only goes on to CrossChartLayerChanged; the cross chart is not
            // redrawn here.
            m_mainBaseCross.LayerChanged += new CWMainBase.LayerPositionChangedHangler(mainBase_CrossChartLayerChanged);

            // The source is created empty here. It is not attached to the panel until
            // SetCrossChartSource or DrawCrossChart passes it in.
            m_chartSrcCross = new CChartSourceCross();


            // The design-panel show and close notifications are passed straight on to the public
            // design-panel events.
            m_mainBaseCross.ShowChartDesignPanel += new CWMainBase.ChartDesignPanelHangler(mainBase_ShowChartCrossDesignPanel);
            m_mainBaseCross.CloseChartDesignPanel += new CWMainBase.ChartCloseDesignPanelHangler(mainBase_CloseChartCrossDesignPanel);
            // These two notifications go to public methods that call back into m_mainBaseCross
            // itself. A selection change raised by the panel therefore returns to the same panel's
            // ChartDesign methods and reaches no subscriber of this class.
            m_mainBaseCross.NumSelectionChanged += new CWMainBase.ChartDesignNumSelectionChangedHangler(mainBase_CrossNumSelectionChanged);
            m_mainBaseCross.PlotscsNumSelector += new CWMainBase.ChartDesignPlotscsNumSelectorHangler(mainBase_CrossPlotscsNumSelector);

            // The list panel is wired the same way. Each subscription targets a list-specific
            // relay, so cross and list notifications never share a handler.
            m_mainBaseList = new CWMainBaseList();
            m_mainBaseList.CloseCallback			+= new CWMainBaseList.CloseHandler(CloseListChartNotified);
            m_mainBaseList.SwitchMaximizeCallback   += new CWMainBaseList.SwitchMaximizeHandler(SwitchMaximizeListChartNotified);
            m_mainBaseList.ShowPosSettingDlg		+= new CWMainBaseList.ChartPosSettingHandler(ShowListChartPosSettingDlgNotified);
            m_mainBaseList.BaseMouseDown			+= new CWMainBaseList.BaseMouseDownHandler(ListChartBaseMouseDown);
            m_mainBaseList.BaseMouseMove			+= new CWMainBaseList.BaseMouseMoveHandler(ListChartBaseMouseMove);
            m_mainBaseList.BaseMouseUp				+= new CWMainBaseList.BaseMouseUpHandler(ListChartBaseMouseUp);
            // Unlike the cross wiring, the list layer change goes to a handler that updates and
            // redraws the list chart before it raises ListChartLayerChanged.
            m_mainBaseList.LayerChanged				+= new CWMainBaseList.LayerPositionChangedHangler(mainBase_ListChartLayerChanged);

            // The list source also starts empty. SetListChartSource or DrawListChart hands it to
            // the list panel later.
            m_chartSrcList = new CChartSourceList();
            
            m_mainBaseList.ShowChartDesignPanel		+= new CWMainBaseList.ChartDesignPanelHangler(mainBase_ShowChartListDesignPanel);
            m_mainBaseList.CloseChartDesignPanel	+= new CWMainBaseList.ChartCloseDesignPanelHangler(mainBase_CloseChartListDesignPanel);
            // As on the cross side, these notifications loop back into m_mainBaseList through the
            // public mainBase_List methods.
            m_mainBaseList.NumSelectionChanged		+= new CWMainBaseList.ChartDesignNumSelectionChangedHangler(mainBase_ListNumSelectionChanged);
            m_mainBaseList.PlotscsNumSelector		+= new CWMainBaseList.ChartDesignPlotscsNumSelectorHangler(mainBase_ListPlotscsNumSelector);

            // The constructor restores the default cursor itself, so the cursor resets even though
            // GetInstance also resets it afterward.
            Cursor.Current = Cursors.Default;
        }


        //===============================================================================
        //
        //		メソッド
        //
        //===============================================================================

        //==============================================================================
        //
        //		機能　　：	オブジェクトを返す
        //
        //		関数名　：	GetInstance
        //
        //		戻り値　：	m_instance;
        //
        //		機能説明：	インスタンスが未作成の場合は作成する
        //
        //		備考		：
        //
        //==============================================================================
        public static CChartMngr GetInstance()
        {
            // The wait cursor matters only on the first call, when the constructor builds both
            // panels. Later calls just switch it on and straight back off.
            Cursor.Current = Cursors.WaitCursor;
            // オブジェクトが初期化されていない場合
            if (m_instance == null)
            {
                //	インスタンスを作る
                m_instance = new CChartMngr();
            }
            Cursor.Current = Cursors.Default;
            // Every call after the first returns the object created on that first call, so events
            // subscribed by one caller are shared with all callers.
            return m_instance;
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計表グラフを初期化する
        //
        //		関数名　：	InitCrossChart
        //
        //		戻り値　：	無し
        //
        //		Parameter	: Control parent　親コントロール
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void InitCrossChart(Control parent)
        {
            // The sequence is: load the cross handler, make it current, attach the panel to the
            // parent, apply colors, then load saved settings and reset the source.
            Cursor.Current = Cursors.WaitCursor;

            // CImportHelper gets the cross handler, and ST_CROSS becomes its current one.
            // InitListChart sets ST_LIST, so the Init that ran most recently decides which handler
            // is current.
            CImportHelper.LoadChartMngrHandlerCross();
            CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_CROSS);

            // This sets the Parent that the parameterless ResizeCrossChart reads.
            // ReleaseCrossChart sets it back to null.
            m_mainBaseCross.Parent = parent;
            // Colors are applied before LoadCrossStateFromHelper runs, so they come from the
            // ElementColorSetting that the spec held before that load.
            m_mainBaseCross.SetChartColor(m_mainBaseCross.ChartSpec.ElementColorSetting);

            // This marks the accessor dirty, clears the source, loads the spec through
            // SCHelperState and copies its count limits and null handling onto the source and
            // accessor.
            LoadCrossStateFromHelper();

            // Nothing is drawn here. The panel is not redrawn until a call such as DrawCrossChart
            // or UpdateCrossChart.
            Cursor.Current = Cursors.Default;
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフを初期化する
        //
        //		関数名　：	InitListChart
        //
        //		戻り値　：	無し
        //
        //		Parameter	: Control parent　親コントロール
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void InitListChart(Control parent)
        {
            // This is the list twin of InitCrossChart, with the same order of steps but using the
            // list handler, ST_LIST and the list panel.
            Cursor.Current = Cursors.WaitCursor;

            // After this pair of calls, ST_LIST is CImportHelper's current handler until the next
            // InitCrossChart switches it back.
            CImportHelper.LoadChartMngrHandlerList();
            CImportHelper.SetCurrentChartMngrHandler(CImportHelper.ESumType.ST_LIST);

            // This sets the Parent used by the parameterless ResizeListChart. Calling that
            // overload before this line throws when it reads Parent.Width.
            m_mainBaseList.Parent = parent;
            // As on the cross side, colors come from the spec as it was before
            // LoadListStateFromHelper runs below.
            m_mainBaseList.SetChartColor(m_mainBaseList.ChartSpec.ElementColorSetting);

            // This loads the list settings, resets the list source and copies the single list
            // count limit and the null handling.
            LoadListStateFromHelper();
            Cursor.Current = Cursors.Default;
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計表グラフを終了する
        //
        //		関数名　：	ReleaseCrossChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void ReleaseCrossChart()
        {
            // The panel is only detached from its parent. The object, its spec, its source and its
            // event wiring stay, so a later InitCrossChart reuses them.
            m_mainBaseCross.Parent = null;
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフを終了する
        //
        //		関数名　：	ReleaseListChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void ReleaseListChart()
        {
            // This detaches the list panel and keeps it for reuse. After this, the parameterless
            // ResizeListChart has no parent to read.
            m_mainBaseList.Parent = null;
        }


        //==============================================================================
        //
        //		機能　　：	クロス集計表データ設定処理
        //
        //		関数名　：	SetCrossChartSource
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SetCrossChartSource()
        {
            // This passes the cross source in through SetChartSource. DrawCrossChart passes the
            // same source through SetChartSourceCross instead and then reapplies colors.
            m_mainBaseCross.SetChartSource(m_chartSrcCross);
        }


        //==============================================================================
        //
        //		機能　　：	一覧表データ設定処理
        //
        //		関数名　：	SetListChartSource
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SetListChartSource()
        {
            // This passes the list source in through the general SetChartSource. DrawListChart
            // uses SetChartSourceList.
            m_mainBaseList.SetChartSource(m_chartSrcList);
        }


        //==============================================================================
        //
        //		機能　　：	クロス集計グラフを描写する
        //
        //		関数名　：	DrawCrossChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void DrawCrossChart()
        {
            // Drawing means passing the source in again and then reapplying colors. Resize, the
            // maximize switch and the list layer change all end by calling this.
            Cursor.Current = Cursors.WaitCursor;
            m_mainBaseCross.SetChartSourceCross(m_chartSrcCross);
            // Colors are reapplied after the source is set, and they are read from the current
            // ChartSpec. A spec replaced by SetCrossChartSpec takes effect here.
            m_mainBaseCross.SetChartColor(m_mainBaseCross.ChartSpec.ElementColorSetting);
            Cursor.Current = Cursors.Default;
        }


        //==============================================================================
        //
        //		機能　　：	一覧表グラフを描写する
        //
        //		関数名　：	DrawListChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void DrawListChart()
        {
            // This is the list twin of DrawCrossChart. The list layer-change handler and the list
            // resize both end with it.
            Cursor.Current = Cursors.WaitCursor;
            m_mainBaseList.SetChartSourceList(m_chartSrcList);
            // Colors are reapplied last, after the list source is passed in, using the list
            // panel's current ElementColorSetting.
            m_mainBaseList.SetChartColor(m_mainBaseList.ChartSpec.ElementColorSetting);
            Cursor.Current = Cursors.Default;
        }


        //==============================================================================
        //
        //		機能　　：	クロス集計グラフを更新する
        //
        //		関数名　：	UpdateCrossChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void	UpdateCrossChart()
        {
            // This updates through the panel's UpdateChart without passing the source in again,
            // then reapplies colors the same way Draw does.
            Cursor.Current = Cursors.WaitCursor;
            // Unlike DrawCrossChart, this does not call SetChartSourceCross. Changes to
            // m_chartSrcCross reach the panel only if UpdateChart reads the source the panel
            // already holds.
            m_mainBaseCross.UpdateChart();
            m_mainBaseCross.SetChartColor(m_mainBaseCross.ChartSpec.ElementColorSetting);
            Cursor.Current = Cursors.Default;
        }


        //==============================================================================
        //
        //		機能　　：	一覧表グラフを更新する
        //
        //		関数名　：	UpdateListChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void UpdateListChart()
        {
            Cursor.Current = Cursors.WaitCursor;
            // This refreshes the list panel from what it already holds and then reapplies its
            // colors. PositionArrangeModeChangedListChart reaches this path.
            m_mainBaseList.UpdateChart();
            m_mainBaseList.SetChartColor(m_mainBaseList.ChartSpec.ElementColorSetting);
            Cursor.Current = Cursors.Default;
        }


        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ配置モード変更処理
        //
        //		関数名　：	PositionArrangeModeChangedCrossChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void PositionArrangeModeChangedCrossChart()
        {
            // A change of arrangement mode is handled as a plain update; there is no separate
            // layout step for it here.
            UpdateCrossChart();
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ配置モード変更処理
        //
        //		関数名　：	PositionArrangeModeChangedListChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void PositionArrangeModeChangedListChart()
        {
            // A change of list arrangement mode likewise just runs UpdateListChart, including its
            // color reapply.
            UpdateListChart();
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフのサイズを親コントロールのサイズに合わせる
        //
        //		関数名　：	ResizeCrossChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void ResizeCrossChart()
        {
            // This uses the parent's current size. For example, a parent of 800 by 600 gives
            // ResizeCrossChart(800, 600). Parent is null before InitCrossChart or after
            // ReleaseCrossChart, and calling this then throws a NullReferenceException.
            ResizeCrossChart(m_mainBaseCross.Parent.Width, m_mainBaseCross.Parent.Height);
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフのサイズを再計算し再描写する
        //
        //		関数名　：	ResizeCrossChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void ResizeCrossChart(int width, int height)
        {
            // The new Size is assigned while ChartDrawLock is true. The lock is set back to false
            // before the explicit redraw below, so that redraw runs unlocked.
            m_mainBaseCross.ChartDrawLock = true;
            m_mainBaseCross.Size = new Size(width, height);
            m_mainBaseCross.ChartDrawLock = false;

            // This redraw sends the source in again and reapplies colors at the new size, so
            // callers do not need to draw after resizing.
            DrawCrossChart();
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフのサイズを親コントロールのサイズに合わせる
        //
        //		関数名　：	ResizeListChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void ResizeListChart()
        {
            // This reads the list panel's parent size. It has the same precondition as the cross
            // overload: it must be called between InitListChart and ReleaseListChart.
            ResizeListChart(m_mainBaseList.Parent.Width, m_mainBaseList.Parent.Height);
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフのサイズを再計算し再描写する
        //
        //		関数名　：	ResizeListChart
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void ResizeListChart(int width, int height)
        {
            // The list resize follows the same lock, set-size, unlock, then DrawListChart sequence
            // as the cross version.
            m_mainBaseList.ChartDrawLock = true;
            m_mainBaseList.Size = new Size(width, height);
            m_mainBaseList.ChartDrawLock = false;
            DrawListChart();
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフのサイズを取得する
        //
        //		関数名　：	GetCrossChartSize
        //
        //		戻り値　：	クロス集計グラフのサイズ
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public Size GetCrossChartSize()
        {
            // The size comes from the panel's GetChartSize rather than from the Size property that
            // ResizeCrossChart assigns.
            return m_mainBaseCross.GetChartSize();
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフのサイズを取得する
        //
        //		関数名　：	GetListChartSize
        //
        //		戻り値　：	一覧表グラフのサイズ
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public Size GetListChartSize()
        {
            // The list size is likewise read through the list panel's GetChartSize.
            return m_mainBaseList.GetChartSize();
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ選択ダイアログを表示する
        //
        //		関数名　：	ShowCrossChartSelectorDlg
        //
        //		戻り値　：	True:		成功
        //					false:		失敗
        //
        //		Parameter	: Control parent　親コントロール
        //
        //		機能説明：	ダイアログで OKを押した状態でtrueを返却
        //
        //		備考		  ：
        //
        //==============================================================================
        public bool ShowCrossChartSelectorDlg(Control parent)
        {
            // This returns the panel's result, which the header describes as true when OK was
            // pressed. Nothing is redrawn or saved here afterward.
            return m_mainBaseCross.ShowChartSelectorDialog(parent);
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ仕様設定ダイアログを表示する
        //
        //		関数名　：	ShowCrossChartSpecConfigDlg
        //
        //		戻り値　：	True:		成功
        //					false:		失敗
        //
        //		Parameter	: Control parent　親コントロール
        //
        //		機能説明：	ダイアログで OKを押した状態でtrueを返却
        //
        //		備考		  ：
        //
        //==============================================================================
        public bool ShowCrossChartSpecConfigDlg(Control parent)
        {
            // This shows the cross spec dialog on the given parent. Saving the resulting spec
            // needs a separate SaveCrossStateToHelper call.
            return m_mainBaseCross.ShowChartSpecDialog(parent);
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ 選択ダイアログを表示する
        //
        //		関数名　：	ShowListChartSelectorDlg
        //
        //		戻り値　：	True:		成功
        //					false:		失敗
        //
        //		Parameter	: Control parent　親コントロール
        //
        //		機能説明：	ダイアログで OKを押した状態でtrueを返却
        //
        //		備考		  ：
        //
        //==============================================================================
        public bool ShowListChartSelectorDlg(Control parent)
        {
            // This shows the list selector dialog and returns its result unchanged, with no
            // redraw.
            return m_mainBaseList.ShowChartSelectorDialog(parent);
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ 仕様設定ダイアログを表示する
        //
        //		関数名　：	ShowListChartSpecConfigDlg
        //
        //		戻り値　：	True:		成功
        //					false:		失敗
        //
        //		Parameter	: Control parent　親コントロール
        //
        //		機能説明：	ダイアログで OKを押した状態でtrueを返却
        //
        //		備考		  ：
        //
        //==============================================================================
        public bool ShowListChartSpecConfigDlg(Control parent)
        {
            // This shows the list spec dialog. Persisting any change is left to
            // SaveListStateToHelper.
            return m_mainBaseList.ShowChartSpecDialog(parent);
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフの保存データをSCHelperState経由でロードする
        //
        //		関数名　：	LoadCrossStateFromHelper
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void LoadCrossStateFromHelper()
        {
            // All dirty flags on the cross accessor are set before anything is reloaded, so
            // nothing cached before the reload is treated as current.
            CAccessorCross.GetInstance().SetDirty(CAccessorCross.EDirtyFlag.DF_ALL);

            // The source is emptied before the load, so rows from a previous load cannot stay
            // under the new limits.
            m_chartSrcCross.Clear();

            // The true argument selects the cross variant in SCHelperState, matching
            // SaveCrossStateToHelper. The limits below are read from the spec only after this
            // load.
            SCHelperState.LoadAll(m_mainBaseCross.ChartSpec, true);

            // -1 stands for unlimited. For example, an unlimited row limit and a column limit of
            // 20 give SetMaxCount(-1, 20).
            int crossRow = -1;
            if (m_mainBaseCross.ChartSpec.MaxDataCountCrossRow.IsUnlimited == false)
            {
                crossRow = m_mainBaseCross.ChartSpec.MaxDataCountCrossRow.MaxCount;
            }

            int crossColumn = -1;
            if (m_mainBaseCross.ChartSpec.MaxDataCountCrossColumn.IsUnlimited == false)
            {
                crossColumn = m_mainBaseCross.ChartSpec.MaxDataCountCrossColumn.MaxCount;
            }
            // Row and column limits go to the source together, in that order.
            m_chartSrcCross.SetMaxCount(crossRow, crossColumn);

            // NullToZero is true only when the spec's NullHandling is NH_ZERO. Every other setting
            // leaves it false.
            CAccessorCross.GetInstance().NullToZero = m_mainBaseCross.ChartSpec.NullHandling == ENullHandling.NH_ZERO;
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフの保存データをSCHelperState経由でロードする
        //
        //		関数名　：	LoadListStateFromHelper
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void LoadListStateFromHelper()
        {
            // The list accessor is marked fully dirty first, mirroring the cross reload.
            CAccessorList.GetInstance().SetDirty(CAccessorList.EDirtyFlag.DF_ALL);

            // The list source is cleared before the new settings are loaded.
            m_chartSrcList.Clear();

            // The false argument selects the list variant in SCHelperState, paired with
            // SaveListStateToHelper.
            SCHelperState.LoadAll(m_mainBaseList.ChartSpec, false);

            // A list has one count limit, with -1 meaning unlimited. For example, a MaxCount of 50
            // that is not unlimited gives SetMaxCount(50).
            int list = -1;
            if (m_mainBaseList.ChartSpec.MaxDataCountList.IsUnlimited == false)
            {
                list = m_mainBaseList.ChartSpec.MaxDataCountList.MaxCount;
            }
            m_chartSrcList.SetMaxCount(list);

            // The list accessor's NullToZero follows the same rule: true only for NH_ZERO.
            CAccessorList.GetInstance().NullToZero = m_mainBaseList.ChartSpec.NullHandling == ENullHandling.NH_ZERO;
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ設定を保存する
        //
        //		関数名　：	SaveCrossStateToHelper
        //
        //		戻り値　：	無し
        //
        //		機能説明：	保存はSCHelperStateに委ねる
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SaveCrossStateToHelper()
        {
            // Only the ChartSpec is handed to SCHelperState, with the cross flag. The source data
            // is not saved here.
            SCHelperState.SaveAll(m_mainBaseCross.ChartSpec, true);
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ設定を保存する
        //
        //		関数名　：	SaveListStateToHelper
        //
        //		戻り値　：	無し
        //
        //		機能説明：	保存はSCHelperStateに委ねる
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SaveListStateToHelper()
        {
            // The list ChartSpec is saved with the list flag (false), matching the flag used by
            // LoadListStateFromHelper.
            SCHelperState.SaveAll(m_mainBaseList.ChartSpec, false);
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ設定を返却する
        //
        //		関数名　：	GetCrossChartSpec
        //
        //		戻り値　：	クロス集計グラフ設定
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public CChartSpec	GetCrossChartSpec()
        {
            // This returns whatever the cross panel's ChartSpec property yields, which is the same
            // property Load, Save and color reapply read.
            return m_mainBaseCross.ChartSpec;
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ設定を返却する
        //
        //		関数名　：	GetListChartSpec
        //
        //		戻り値　：	一覧表グラフ設定
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public CChartSpec GetListChartSpec()
        {
            // This returns the list panel's ChartSpec as its property provides it.
            return m_mainBaseList.ChartSpec;
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ設定を外部からセットする
        //
        //		関数名　：	SetCrossChartSpec
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SetCrossChartSpec(CChartSpec spec)
        {
            // The spec is replaced with no reload, redraw or save. The next Draw, Update or
            // SaveCrossStateToHelper reads the new spec.
            m_mainBaseCross.ChartSpec = spec;
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ設定を外部からセットする
        //
        //		関数名　：	SetListChartSpec
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SetListChartSpec(CChartSpec spec)
        {
            // The list spec is replaced without a redraw. DrawListChart or UpdateListChart applies
            // its colors later.
            m_mainBaseList.ChartSpec = spec;
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフが閉じる(×ボタンによる)たとき呼ばれる
        //
        //		関数名　：	CloseCrossChartNotified
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：このイベントを外部へ伝搬する
        //
        //==============================================================================
        private void CloseCrossChartNotified()
        {
            // An event with no subscribers is null in C#, and invoking it would throw, so an
            // unheard close is dropped.
            if (CloseCrossChart == null)
            {
                return;
            }
            CloseCrossChart();
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフの最大化/解除のスイッチを実行する
        //
        //		関数名　：	SwitchMaximizeCrossChartNotified
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：このイベントを外部へ伝搬する
        //
        //==============================================================================
        private void SwitchMaximizeCrossChartNotified()
        {
            // With no subscriber, the method returns before the redraw and the icon update, so the
            // panel is neither redrawn nor given a new icon.
            if (SwitchMaximizeCrossChart == null)
            {
                return;
            }
            // Subscribers run first, so the redraw that follows sees any layout or size they
            // changed.
            SwitchMaximizeCrossChart();
            DrawCrossChart();

            // The size-switch icon is refreshed last, after subscribers have run and the chart has
            // been redrawn.
            m_mainBaseCross.UpdateSizeSwitcherIcon();
        }


        //==============================================================================
        //
        //		機能　　：	一覧表グラフが閉じる(×ボタンによる)たとき呼ばれる
        //
        //		関数名　：	CloseListChartNotified
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：このイベントを外部へ伝搬する
        //
        //==============================================================================
        private void CloseListChartNotified()
        {
            // The list close is passed on only when something has subscribed to CloseListChart.
            if (CloseListChart == null)
            {
                return;
            }
            CloseListChart();
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフの最大化/解除のスイッチを実行する
        //
        //		関数名　：	SwitchMaximizeListChartNotified
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：このイベントを外部へ伝搬する
        //
        //==============================================================================
        private void SwitchMaximizeListChartNotified()
        {
            // As on the cross side, an unsubscribed maximize switch skips the redraw and the icon
            // refresh entirely.
            if (SwitchMaximizeListChart == null)
            {
                return;
            }
            // List subscribers run before DrawListChart, and UpdateSizeSwitcherIcon comes after
            // both.
            SwitchMaximizeListChart();
            DrawListChart();

            m_mainBaseList.UpdateSizeSwitcherIcon();
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフの配置ボタンが押されたとき呼ばれる
        //
        //		関数名　：	ShowCrossChartPosSettingDlgNotified
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：このイベントを外部へ伝搬する
        //
        //==============================================================================
        private void ShowCrossChartPosSettingDlgNotified()
        {
            // The request for the position dialog is passed on only if a subscriber exists to show
            // it.
            if (ShowCrossChartPosSettingDlg == null)
            {
                return;
            }
            ShowCrossChartPosSettingDlg();
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフの配置ボタンが押されたとき呼ばれる
        //
        //		関数名　：	ShowListChartPosSettingDlgNotified
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：このイベントを外部へ伝搬する
        //
        //==============================================================================
        private void ShowListChartPosSettingDlgNotified()
        {
            // The list position-dialog request is dropped when ShowListChartPosSettingDlg has no
            // subscribers.
            if (ShowListChartPosSettingDlg == null)
            {
                return;
            }
            ShowListChartPosSettingDlg();
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ.ツールチップの表示をする/しない
        //
        //		関数名　：	SwitchDisplayToolTipCross
        //
        //		戻り値　：	無し
        //
        //		Parameter	: bool display	表示:true
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SwitchDisplayToolTipCross(bool display)
        {
           // This only sets the panel's VisibleToolTips property and forces no redraw here.
           m_mainBaseCross.VisibleToolTips = display;
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ.ツールチップの表示をする/しない
        //
        //		関数名　：	SwitchDisplayToolTipList
        //
        //		戻り値　：	無し
        //
        //		Parameter	: bool display	表示:true
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SwitchDisplayToolTipList(bool display)
        {
            // This sets the list panel's VisibleToolTips property directly.
            m_mainBaseList.VisibleToolTips = display;
        }


        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ配置ボタン・最大化ボタン・解除ボタンラベルの表示/非表示を行う
        //
        //		関数名　：	SetVisibleTooBarCaptionCross
        //
        //		戻り値　：	無し
        //
        //		Parameter	: bool visible	表示:true
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SetVisibleTooBarCaptionCross(bool visible)
        {
            // The panel property keeps the name VisibleTooBarCaption, and only the cross panel is
            // affected.
            m_mainBaseCross.VisibleTooBarCaption = visible;
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ配置ボタン・最大化ボタン・解除ボタンラベルの表示/非表示を行う
        //
        //		関数名　：	SetVisibleTooBarCaptionList
        //
        //		戻り値　：	無し
        //
        //		Parameter	: bool visible	表示:true
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SetVisibleTooBarCaptionList(bool visible)
        {
            // This sets the list panel's VisibleTooBarCaption, independently of the cross panel.
            m_mainBaseList.VisibleTooBarCaption = visible;
        }


        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ配置ボタン・最大化ボタン・解除ボタンラベルの文字位置を行う
        //
        //		関数名　：	SetTooBarCaptionPositionCross
        //
        //		戻り値　：	無し
        //
        //		Parameter	: TextImageRelation pos	位置
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SetTooBarCaptionPositionCross(TextImageRelation pos)
        {
            // This takes the WinForms TextImageRelation value, such as ImageAboveText or
            // TextBeforeImage, and assigns it to the cross panel unchanged.
            m_mainBaseCross.TextImageRelation = pos;
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ配置ボタン・最大化ボタン・解除ボタンラベルの文字位置を行う
        //
        //		関数名　：	SetTooBarCaptionPositionList
        //
        //		戻り値　：	無し
        //
        //		Parameter	: TextImageRelation pos	位置
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SetTooBarCaptionPositionList(TextImageRelation pos)
        {
            // The list panel receives its own TextImageRelation value, so the two charts can lay
            // out their captions differently.
            m_mainBaseList.TextImageRelation = pos;
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフでの、マウスイベントの伝搬処理
        //
        //		関数名　：	CrossChartBaseMouseDown,Move,Up
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        private void CrossChartBaseMouseDown(object sender, MouseEventArgs e)
        {
            // The panel's sender and arguments are passed on as they are. Coordinates in e stay in
            // whatever frame the panel reported.
            if (MouseDownCrossChart == null)
            {
                return;
            }
            MouseDownCrossChart(sender, e);
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフでの、マウスイベントの伝搬処理
        //
        //		関数名　：	ListChartBaseMouseDown,Move,Up
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        private void ListChartBaseMouseDown(object sender, MouseEventArgs e)
        {
            // A list mouse-down is passed on only when MouseDownListChart has a subscriber.
            if (MouseDownListChart == null)
            {
                return;
            }
            MouseDownListChart(sender, e);
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフでの、マウスイベントの伝搬処理
        //
        //		関数名　：	CrossChartBaseMouseDown,Move,Up
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        private void CrossChartBaseMouseMove(object sender, MouseEventArgs e)
        {
            // Mouse moves are passed on one for one, with no throttling or filtering.
            if (MouseMoveCrossChart == null)
            {
                return;
            }
            MouseMoveCrossChart(sender, e);
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフでの、マウスイベントの伝搬処理
        //
        //		関数名　：	ListChartBaseMouseDown,Move,Up
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        private void ListChartBaseMouseMove(object sender, MouseEventArgs e)
        {
            // List mouse moves go unchanged to MouseMoveListChart subscribers.
            if (MouseMoveListChart == null)
            {
                return;
            }
            MouseMoveListChart(sender, e);
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフでの、マウスイベントの伝搬処理
        //
        //		関数名　：	CrossChartBaseMouseDown,Move,Up
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        private void CrossChartBaseMouseUp(object sender, MouseEventArgs e)
        {
            // Mouse-up completes the down, move and up trio that this class passes on for the
            // cross chart.
            if (MouseUpCrossChart == null)
            {
                return;
            }
            MouseUpCrossChart(sender, e);
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフでの、マウスイベントの伝搬処理
        //
        //		関数名　：	ListChartBaseMouseDown,Move,Up
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        private void ListChartBaseMouseUp(object sender, MouseEventArgs e)
        {
            // The list mouse-up is passed on under the same null guard as the other relays.
            if (MouseUpListChart == null)
            {
                return;
            }
            MouseUpListChart(sender, e);
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフレイヤの入れ替え通知処理
        //
        //		関数名　：	mainBase_CrossChartLayerChanged
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：伝搬を実施
        //
        //==============================================================================
        private void mainBase_CrossChartLayerChanged()
        {
            // A cross layer change is only passed on. No update or redraw happens here, whether or
            // not there are subscribers.
            if (CrossChartLayerChanged == null)
            {
                return;
            }
            CrossChartLayerChanged();
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフレイヤの入れ替え通知処理
        //
        //		関数名　：	mainBase_ListChartLayerChanged
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：伝搬を実施
        //
        //==============================================================================
        private void mainBase_ListChartLayerChanged()
        {
            // この時点ではクロス集計が描写済みのレイヤにある為に、
            // 一覧表が描写されていない
            // レイヤを入れ替えた際に一覧表を写す
            Cursor.Current = Cursors.WaitCursor;
            // This step runs even when ListChartLayerChanged has no subscribers, so the list chart
            // is refreshed on every layer change. DrawListChart then passes the source in again
            // and reapplies colors.
            m_mainBaseList.UpdateChart();
            DrawListChart();
            Cursor.Current = Cursors.Default;

            // Subscribers are notified only after the list chart is already redrawn, so they see
            // the updated list.
            if (ListChartLayerChanged == null)
            {
                return;
            }
            ListChartLayerChanged();
        }

        


        //==============================================================================
        //
        //		機能　　：	クロス集計表をイメージで保存する
        //
        //		関数名　：	SaveCrossImageTo
        //
        //		戻り値　：	無し
        //
        //		Parameter	: string filename		ファイル名
        //					  ImageFormat format	保存形式
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SaveCrossImageTo(String filename, ImageFormat format)
        {
            // Writing the file is left to the cross panel's SaveCrossImageTo. The filename and
            // ImageFormat are passed through unchecked.
            m_mainBaseCross.SaveCrossImageTo(filename, format);
        }

        //==============================================================================
        //
        //		機能　　：	一覧表をイメージで保存する
        //
        //		関数名　：	SaveListImageTo
        //
        //		戻り値　：	無し
        //
        //		Parameter	: string filename		ファイル名
        //					  ImageFormat format	保存形式
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void SaveListImageTo(String filename, ImageFormat format)
        {
            // The list panel's SaveListImageTo does the saving, with the same pass-through of
            // filename and format.
            m_mainBaseList.SaveListImageTo(filename, format);
        }

        //==============================================================================
        //
        //		機能　　：	 クロス集計グラフのビットマップイメージを取得する
        //
        //		関数名　：	GenerateCrossChartBitmap
        //
        //		戻り値　：	ビットマップ
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public Bitmap GenerateCrossChartBitmap(int width, int height)
        {
            // The width and height go to the panel unchanged, so the bitmap size depends on the
            // arguments rather than on the panel's on-screen size.
            return m_mainBaseCross.GetCrossChartBitmap(width, height);
        }

        //==============================================================================
        //
        //		機能　　：	 一覧表グラフのビットマップイメージを取得する
        //
        //		関数名　：	GenerateListChartBitmap
        //
        //		戻り値　：	ビットマップ
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public Bitmap GenerateListChartBitmap(int width, int height)
        {
            // The list bitmap is produced by GetListChartBitmap at the requested width and height.
            return m_mainBaseList.GetListChartBitmap(width, height);
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフを画像化してクリップボードにコピー
        //
        //		関数名　：	CopyCrossChartImageToClipboard
        //
        //		戻り値　：	true:成功
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public bool CopyCrossChartImageToClipboard()
        {
            // The boolean from the panel's clipboard call is returned as it is. The header gives
            // true as success.
            return m_mainBaseCross.SetCrossImageToClipboard();
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフを画像化してクリップボードにコピー
        //
        //		関数名　：	CopyListChartImageToClipboard
        //
        //		戻り値　：	true:成功
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public bool CopyListChartImageToClipboard()
        {
            // This returns the list panel's SetListImageToClipboard result unchanged.
            return m_mainBaseList.SetListImageToClipboard();
        }


        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ修飾パネル表示
        //
        //		関数名　：	mainBase_ShowChartCrossDesignPanel	
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        private void mainBase_ShowChartCrossDesignPanel()
        {
            // The same null guard as the other relays, written on one line: the event is raised
            // only when it has subscribers.
            if (ShowChartCrossDesignPanel != null) { ShowChartCrossDesignPanel(); }
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ修飾パネル非表示
        //
        //		関数名　：	mainBase_CloseChartCrossDesignPanel	
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        private void mainBase_CloseChartCrossDesignPanel()
        {
            // The close notification for the cross design panel is passed on only when it has
            // subscribers.
            if (CloseChartCrossDesignPanel != null) { CloseChartCrossDesignPanel(); }
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ修飾パネル表示
        //
        //		関数名　：	mainBase_ShowChartListDesignPanel	
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        private void mainBase_ShowChartListDesignPanel()
        {
            // The show notification for the list design panel is passed on under the null guard.
            if (ShowChartListDesignPanel != null) { ShowChartListDesignPanel(); }
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ修飾パネル非表示
        //
        //		関数名　：	mainBase_CloseChartListDesignPanel	
        //
        //		戻り値　：	無し
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        private void mainBase_CloseChartListDesignPanel()
        {
            // The close notification for the list design panel is passed on only when something is
            // listening.
            if (CloseChartListDesignPanel != null) { CloseChartListDesignPanel(); }
        }

        //==============================================================================
        //
        //		機能　　：	グラフタイプを指定する。
        //
        //		関数名　：	mainBase_ChartDesignSetChartType
        //
        //		戻り値　：	無し
        //
        //		Parameter	: type			グラフタイプ
        //					SumTableType	SS_CROSS:クロス集計  それ以外:一覧表
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void mainBase_ChartDesignSetChartType(EChartType type, ESumTableType SumTableType)
        {
            // Only SS_CROSS goes to the cross table chart. Every other table type is routed to
            // the list chart.
            if (SumTableType == ESumTableType.SS_CROSS)
            {
                // The same EChartType value is accepted by either panel. Only the choice of panel
                // depends on SumTableType.
                m_mainBaseCross.ChartDesignSetChartType(type);
            }
            else
            {
                m_mainBaseList.ChartDesignSetChartType(type);
            }
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ.選択を(item の格納集計表の状態)で更新する。 
        //
        //		関数名　：	mainBase_CrossNumSelectionChanged
        //
        //		戻り値　：	無し
        //
        //		機能説明：	 
        //
        //		備考		  ：
        //
        //==============================================================================
        public void mainBase_CrossNumSelectionChanged()
        {
            // This is also wired as the cross panel's NumSelectionChanged handler, so a public
            // call and a panel notification both end in the same ChartDesignNumSelectionChanged
            // call.
            m_mainBaseCross.ChartDesignNumSelectionChanged();
        }

        //==============================================================================
        //
        //		機能　　：	クロス集計グラフ.グラフにプロットする集計値の選択を(item の格納集計表の状態)で更新する。 
        //
        //		関数名　：	mainBase_CrossPlotscsNumSelector
        //
        //		戻り値　：	無し
        //
        //		パラメータ：	int	idx		線番号
        //					bool bCheck	TRUE:散布する数値をプロットする
        //									FALSE:散布する数値をプロットしない
        //
        //		機能説明：	 
        //
        //		備考		  ：
        //
        //==============================================================================
        public void mainBase_CrossPlotscsNumSelector(int idx,bool bCheck)
        {
            // idx and bCheck are passed on unchanged. The header gives idx as the line number and
            // bCheck as whether that value is plotted.
            m_mainBaseCross.ChartDesignPlotscsNumSelector(idx, bCheck);
        }


        //==============================================================================
        //
        //		機能　　：	一覧表グラフ.選択を(item の格納集計表の状態)で更新する。 
        //
        //		関数名　：	mainBase_ListNumSelectionChanged
        //
        //		戻り値　：	無し
        //
        //		機能説明：	 
        //
        //		備考		  ：
        //
        //==============================================================================
        public void mainBase_ListNumSelectionChanged()
        {
            // This is the list counterpart, reached both from outside and from the list panel's
            // own NumSelectionChanged notification.
            m_mainBaseList.ChartDesignNumSelectionChanged();
        }

        //==============================================================================
        //
        //		機能　　：	一覧表グラフ.グラフにプロットする集計値の選択を(item の格納集計表の状態)で更新する。 
        //
        //		関数名　：	mainBase_ListPlotscsNumSelector
        //
        //		戻り値　：	無し
        //
        //		パラメータ：	int	idx		線番号
        //					bool bCheck	TRUE:散布する数値をプロットする
        //									FALSE:散布する数値をプロットしない
        //
        //		機能説明：	 
        //
        //		備考		  ：
        //
        //==============================================================================
        public void mainBase_ListPlotscsNumSelector(int idx, bool bCheck)
        {
            // The line index and check state go to the list panel exactly as received, with no
            // range check here.
            m_mainBaseList.ChartDesignPlotscsNumSelector(idx, bCheck);
        }



        //==============================================================================
        //
        //		機能　　：	修飾パネルのメニュー項目の変更
        //
        //		関数名　：	mainBase_ChartDesignChangeNenuItem
        //
        //		戻り値　：	無し
        //
        //		パラメータ：	SumTableType	SS_CROSS:クロス集計  それ以外:一覧表
        //					bEnabled	メニュー項目の抹消	false
        //									メニュー項目の追加	true
        //
        //		機能説明：	
        //
        //		備考		  ：
        //
        //==============================================================================
        public void	mainBase_ChartDesignChangeNenuItem(ESumTableType SumTableType,bool bEnabled)
        {
            //クロス集計の場合
            if (SumTableType == ESumTableType.SS_CROSS)
            {
                // Only SS_CROSS reaches the cross table chart. Any other table type changes the
                // list chart's menu. True adds the menu item and false removes it.
                m_mainBaseCross.ChartDesignChangeNenuItem(bEnabled);
            }
            else
            {
                m_mainBaseList.ChartDesignChangeNenuItem(bEnabled);
            }
        }
    }
}
