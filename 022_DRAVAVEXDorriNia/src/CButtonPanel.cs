/*
 * Shows a long list of data-backed buttons by reusing a small pool of button controls.
 * m_ListButtonInfo holds one CDBAButton per item, m_OrderList maps each display position to an
 * item ID, and m_DicVisibleBtn holds only as many controls as CButtonPosition reports as visible.
 * Scrolling moves m_nScrollTopPos; DrawButton then sizes the pool and copies text, selection,
 * colour, search mark and tooltip from the item data into each slot. Selection lives on the items
 * and in m_SelectedButtonIDList, and a mouse-down on a slot goes through GetClickKeys to a single,
 * toggle or range selection. SetButtonName loads items after Clear, and AdjustScrollvar recomputes
 * the scroll ranges and redraws, so many mutators end in one of these two calls.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
//
namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// Every child control sits on the inner m_PanelBackGround rather than directly on this panel.
	/// Item IDs are assigned as 0..n-1 by SetButtonName, and many methods index m_ListButtonInfo by
	/// ID, so an ID must equal the item's list index.
	/// </summary>
	public class CButtonPanel : Panel
	{
		/// <summary>
		/// 口出せコントロールの並び方
		/// </summary>
		public enum EButtonOrder
		{
			///<summary>配置順</summary>
			BUTTON_ORDER,
			///<summary>昇順</summary>
			ASCEND_ORDER,
			///<summary>降順</summary>
			DESCEND_ORDER,
		};
		/// <summary>
		/// 口出すパネルとボタンコントロール高さ幅の関係
		/// </summary>
		public enum EButtonTransForm
		{
			///<summary>コントロールはリサイズしない</summary>
			FIX,
			///<summary>Button.Width = Button_Panel.Width</summary>
			WIDTH,
			///<summary>Button.Height = Button_Panel.Height</summary>
			HEIGHT,
		};
		/// <summary>
		/// Set through HandChangeControlSize. Each value is copied as the same-named MoveDirection
		/// and CursorChange of the button move controller, which decides which dimensions of a
		/// pooled button the user can change by hand. The resulting size is read back in
		/// Button_MouseUp.
		/// </summary>
		public enum EHandChangeButtonSize
		{
			/// <summary>
			/// そのまま
			/// </summary>
			NONE,
			/// <summary>
			/// 幅
			/// </summary>
			WIDTH,
			/// <summary>
			/// 高さ
			/// </summary>
			HEIGHT,
			/// <summary>
			/// 高さ + 幅
			/// </summary>
			BOTH,
		};
		/// <summary>
		/// GetClickKeys turns this mode into a modifier key. MONO, or an empty selection, forces a
		/// plain click; POLY forces Ctrl; NEW_POLY keeps Shift and turns anything else into Ctrl.
		/// NONE leaves the real modifiers untouched.
		/// </summary>
		public enum ESelectMode
		{
			/// <summary>
			/// 選択しない
			/// </summary>
			NONE,
			/// <summary>
			/// １つのみ選択可能
			/// </summary>
			MONO,
			/// <summary>
			/// 上限までの複数選択可能（Ctrlクリック）
			/// </summary>
			POLY,
			/// <summary>
			/// 無限複数選択（Ctrlクリック）
			/// </summary>
			NEW_POLY,
		};

		/// <summary>
		/// Used by Search. All compares the whole ButtonText with string.Compare, while PART looks
		/// for SearchWord anywhere inside the text with the current culture's CompareInfo.IndexOf.
		/// </summary>
		public enum EMatch
		{
			/// <summary>
			/// すべてに一致
			/// </summary>
			All,
			/// <summary>
			/// 部分一致
			/// </summary>
			PART,
		};
		/// <summary>
		/// Passed to Search as the ignore-case flag for whole-text comparison, or as
		/// CompareOptions.IgnoreCase for partial matching. DISTINCT makes both kinds of match
		/// case-sensitive.
		/// </summary>
		public enum EUpperLowerCase
		{
			/// <summary>
			/// 大文字小文字を無視
			/// </summary>
			IGNORE,
			/// <summary>
			/// <c>大</c><c>文</c><c>字</c><c>小</c><c>文</c><c>字</c>を区別
			/// </summary>
			DISTINCT,
		};
		/// <summary>
		/// In Search, DOWN scans forward from nStartPos+1 and UP scans backward from nStartPos-1,
		/// both in display order.
		/// </summary>
		public enum EDirect
		{
			/// <summary>
			/// ↑
			/// </summary>
			UP,
			/// <summary>
			/// ↓
			/// </summary>
			DOWN,
		};
		/// <summary>
		/// Input to SearchButton. nStartPos is a display position, meaning an index into
		/// m_OrderList, not a button ID. Passing back the previous result continues the search past
		/// that match, and -1 starts from either end.
		/// </summary>
		public struct SSearchInfo
		{
			/// <summary>
			/// Compared against each item's ButtonText, never against column names.
			/// </summary>
			public string SearchWord;
			public EMatch eMatch;
			public EDirect eDirect;
			public EUpperLowerCase eUpperLowerCase;
			public int nStartPos;
		};
		/**
		 * Const
		 **/
		private const int SCROLLVAR_ADJUST = 9;
		/// <summary>
		/// Taken off the background panel's width and used as CButtonPosition's initial client
		/// origin (2,2).
		/// </summary>
		private const int BACKGROUNDPANEL_MARGIN = 2;
		/// <summary>
		/// ToolTip delays in milliseconds for the button tooltips.
		/// </summary>
		private const int TOOLTIP_INITIALDELAY = 500;
		private const int TOOLTIP_RESHOWDELAY = 1000;
		private const int TOOLTIP_AUTOPOPDELAY = 5000;
		private const int PANELNAME_TOP_POSITION = 4;	/* PanelName を表示した時の頭（上から表示だと消えて見えるので、4ドットずらす）*/
		private const int PANELNAME_LEFT_POSITION = 4;	/* PanelName を表示した時の左端からのドットピッチ */
		private const int LABEL_BUTTONPOSITION_ADJUST = 5;	/* ボタン配置位置 を表示した時の補正値 */
		private const int LABEL_BUTTONPOSITION_HEIGHT = 12;	/* ボタン配置位置 を表示した時の 高さ */
		/// <summary>
		/// Vertical gap between the position label and the first button when a panel name is shown.
		/// Panel_Resize also adds it to the name's height when it computes the HEIGHT transform.
		/// </summary>
		private const int BUTTON_TOP_POSITION = 10;
		/// <summary>
		/// One wheel notch reports a Delta of 120, so Panel_MouseWheel divides by this value. For
		/// example, Delta 120 with 3 scroll lines moves the top up by 3, and Delta -240 moves it
		/// down by 6.
		/// </summary>
		private const int MOUSE_WHEEL_MOVE_UNIT = 120;
		/**
		 * Const
		 **/

		/**
		 * Variable
		 **/
		// Control
		private Panel m_PanelBackGround = new Panel();
		/// <summary>
		/// Stays null while no name is shown. CreatePanelName creates it and DeletePanelName
		/// disposes it, and Panel_Resize checks for null before using its height.
		/// </summary>
		private Label m_PanelName;
		/// <summary>
		/// Shows "top position / item count". It is visible only while a panel name exists, because
		/// CreatePanelName places it just under the name.
		/// </summary>
		private Label m_labelButtonPosition = new Label();
		// Tooltip
		private ToolTip m_ButtonToolTip = new ToolTip();
		// ScrollBar
		private VScrollBar m_vScrollBar = new VScrollBar();
		/// <summary>
		/// Both bars exist all the time, but AdjustScrollvar makes at most one visible, depending
		/// on ViewStyle. Both raise ScrollBar_Scroll, which reads the step sizes from the vertical
		/// bar; AdjustScrollvar gives both bars the same values.
		/// </summary>
		private HScrollBar m_hScrollBar = new HScrollBar();
		// MovableController
		private CMovableController m_ButtonMoveCont = new CMovableController();
		/// <summary>
		/// Built with no move direction and no cursor change, and attached to the background panel.
		/// m_ButtonMoveCont, by contrast, is attached to every pooled button.
		/// </summary>
		private CMovableController m_PanelMoveCont = new CMovableController( CMovableController.EMoveDirection.NONE, CMovableController.ECursorChange.NONE );
		// Button Position
		private CButtonPosition m_cButtonPosition;
		/// <summary>
		/// Item data only. These CDBAButton objects are never added to Controls. Index and ButtonID
		/// coincide because SetButtonName assigns ButtonID = i.
		/// </summary>
		private List<CDBAButton> m_ListButtonInfo = new List<CDBAButton>();
		/// <summary>
		/// Pooled on-screen controls keyed by slot index. AdjustButtonPosition grows and shrinks
		/// the pool only at the high end, so the keys always run from 0 to Count-1 with no gaps,
		/// which the for loops over Count depend on.
		/// </summary>
		private Dictionary<int, CDBAButton> m_DicVisibleBtn = new Dictionary<int, CDBAButton>();
		// Select Button
		private List<int> m_SelectedButtonIDList = new List<int>();
		/// <summary>
		/// Anchor for Shift range selection. Plain and Ctrl clicks set it; range clicks leave it
		/// alone, so repeated Shift clicks all extend from the same anchor.
		/// </summary>
		private int m_nLastSelectButtonID = 0;
		/// <summary>
		/// Buttons selected by the latest click. RangeButtonSelect cancels them when there is more
		/// than one before it applies a new range, so a second Shift click replaces the previous
		/// range instead of adding to it.
		/// </summary>
		private List<int> m_CurrentSelectButtonIDList = new List<int>();
		// Scroll
		private int m_nScrollTopPos = 0;
		// Button Color Option
		private Color m_ButtonDefaultColor = Color.DodgerBlue;
		// Button Select Option
		private int m_SelectMaxNum = int.MaxValue;
		/// <summary>
		/// Set true when ButtonSelect refuses a selection because SelectMaxNum has been reached.
		/// Any successful select or cancel clears it, so it only describes the latest attempt.
		/// </summary>
		private bool m_fIsSelectMax = false;
		private ESelectMode m_eSelectMode = ESelectMode.POLY;
		// Order
		private List<int> m_OrderList = new List<int>();
		/// <summary>
		/// The property setter rebuilds m_OrderList only when this value actually changes.
		/// </summary>
		private EButtonOrder m_eButtonOrder = EButtonOrder.BUTTON_ORDER;
		// EventHandler
		private MouseEventHandler m_ButtonMouseDown;
		/// <summary>
		/// Hooked onto each pooled button as AdjustButtonPosition creates it. By default they are
		/// this class's own Button_MouseDown and Button_MouseUp, and the
		/// SetButtonMouse*EventHandler methods rewire the existing buttons and replace these
		/// fields.
		/// </summary>
		private MouseEventHandler m_ButtonMouseUp;
		/// <summary>
		/// Hooked to each new pooled button's Click only when it is non-null at the time the button
		/// is created.
		/// </summary>
		private EventHandler m_PanelClick;
		private EventHandler m_PanelMouseEnter;
		private EventHandler m_PanelResize;
		private MouseEventHandler m_PanelMouseUp;
		// ToolTip
		private CDBAButton.EToolTipType m_eToolTipType;
		// Adjust Button
		private EHandChangeButtonSize m_eHandChangeButtonSize = EHandChangeButtonSize.BOTH;
		/// <summary>
		/// Read only in Panel_Resize, so changing ButtonTransForm takes effect on the next resize
		/// and not at once.
		/// </summary>
		private EButtonTransForm m_eButtonTransForm;
		// ButtonDown
		private bool m_fButtonMouseDown = false;
		/**
		 * Variable
		 **/

		/**
		 * Method
		 **/
		public CButtonPanel()
		{
			// InitializeComponent sets the font before Initialize builds the child controls and
			// sizes them from this.Size.
			this.InitializeComponent();
			this.Initialize();
		}
		public CButtonPanel( IContainer container )
		{
			// Adding the panel to the container makes it part of that container's disposal.
			container.Add( this );
			this.InitializeComponent();
			this.Initialize();
		}
		/// <summary>
		/// Builds the background panel, the scroll bars and the position label. It hands
		/// CButtonPosition the background size and the margin origin, and wires the panel's own
		/// handlers.
		/// </summary>
		private void Initialize()
		{
			// Background
			this.m_PanelBackGround.Size = new System.Drawing.Size( this.Size.Width-BACKGROUNDPANEL_MARGIN, this.Size.Height );
			// Anchored on all four sides so the background tracks this panel's size; Panel_Resize
			// then reads the background's Size.
			this.m_PanelBackGround.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_PanelBackGround.Location = new Point( this.Location.X, this.Location.Y );
			this.m_PanelMoveCont.Attach( this.m_PanelBackGround );
			this.Controls.Add( this.m_PanelBackGround );
			// PanelButtonPosition
			this.m_labelButtonPosition.Visible = false;
			// ButtonPosition
			this.m_cButtonPosition = new CButtonPosition( this.m_PanelBackGround.Size, new Point( BACKGROUNDPANEL_MARGIN, BACKGROUNDPANEL_MARGIN ) );
			// Button
			this.m_ListButtonInfo.Clear();
			this.m_DicVisibleBtn.Clear();
			// ToolTip
			this.m_ButtonToolTip.InitialDelay = TOOLTIP_INITIALDELAY;
			this.m_ButtonToolTip.ReshowDelay = TOOLTIP_RESHOWDELAY;
			this.m_ButtonToolTip.AutoPopDelay = TOOLTIP_AUTOPOPDELAY;
			this.m_ButtonToolTip.ShowAlways = false;
			// ScrollBar
			this.m_vScrollBar.Dock = DockStyle.Right;
			this.m_hScrollBar.Dock = DockStyle.Bottom;
			this.m_vScrollBar.Scroll += new ScrollEventHandler( this.ScrollBar_Scroll );
			this.m_hScrollBar.Scroll += new ScrollEventHandler( this.ScrollBar_Scroll );
			this.m_vScrollBar.ContextMenuStrip = new ContextMenuStrip();
			this.m_hScrollBar.ContextMenuStrip = new ContextMenuStrip();
			this.m_PanelBackGround.Controls.Add( this.m_vScrollBar );
			this.m_PanelBackGround.Controls.Add( this.m_hScrollBar );
			// Panel Button Position Label
			this.m_labelButtonPosition.Height = LABEL_BUTTONPOSITION_HEIGHT;
			// Same width formula as the WIDTH transform: background width, minus the horizontal
			// bar's height used as the bar thickness, minus SCROLLVAR_ADJUST.
			this.m_labelButtonPosition.Width = this.m_PanelBackGround.Width - this.m_hScrollBar.Height - SCROLLVAR_ADJUST;
			this.m_labelButtonPosition.TextAlign = ContentAlignment.MiddleCenter;
			this.m_labelButtonPosition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_PanelBackGround.Controls.Add( this.m_labelButtonPosition );
			// Select Button
			this.m_SelectedButtonIDList.Clear();
			this.m_CurrentSelectButtonIDList.Clear();
			// EventHandler
			this.m_ButtonMouseDown = new MouseEventHandler( this.Button_MouseDown );
			this.m_ButtonMouseUp = new MouseEventHandler( this.Button_MouseUp );
			this.MouseWheel += new MouseEventHandler( this.Panel_MouseWheel );
			this.m_labelButtonPosition.MouseEnter += new EventHandler( this.LableButtonPosition_MouseEnter );
			this.Resize += new EventHandler( this.Panel_Resize );
			// Turns on double-buffered user painting, and makes the panel selectable so it can
			// receive focus.
			this.SetStyle( ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
			this.BackColor = Color.Silver;
		}
		public VScrollBar VScrollBar
		{
			get
			{
				return this.m_vScrollBar;
			}
		}
		public HScrollBar HScrollBar
		{
			get
			{
				return this.m_hScrollBar;
			}
		}
		/// <summary>
		/// Read in SetDrawButtonInfo on every redraw. Each SetButtonName overload overwrites it, so
		/// set it after loading the names.
		/// </summary>
		public CDBAButton.EToolTipType ToolTipType
		{
			get
			{
				return this.m_eToolTipType;
			}
			set
			{
				this.m_eToolTipType = value;
			}
		}
		/// <summary>
		/// Returns the live internal list, not a copy. Changing it directly bypasses the items'
		/// ButtonSelect state and the redraw.
		/// </summary>
		public List<int> SelectButtonID
		{
			get
			{
				return this.m_SelectedButtonIDList;
			}
		}
		/// <summary>
		/// Switching the order rebuilds m_OrderList and redraws. The scroll top is kept as a
		/// display position, so different items may appear at the top afterwards.
		/// </summary>
		public EButtonOrder ButtonOrder
		{
			get
			{
				return this.m_eButtonOrder;
			}
			set
			{
				if( this.m_eButtonOrder != value )
				{
					this.m_eButtonOrder = value;
					switch( this.m_eButtonOrder )
					{
						case EButtonOrder.BUTTON_ORDER:
							this.OrderButton();
							break;
						case EButtonOrder.ASCEND_ORDER:
							this.OrderAscending();
							break;
						case EButtonOrder.DESCEND_ORDER:
							this.OrderDescending();
							break;
					}
				}
			}
		}
		/// <summary>
		/// Applies only to later ButtonSelect calls. Lowering it deselects nothing.
		/// </summary>
		public int SelectMaxNum
		{
			get
			{
				return this.m_SelectMaxNum;
			}
			set
			{
				this.m_SelectMaxNum = value;
			}
		}
		public int ButtonNum
		{
			get
			{
				return this.m_ListButtonInfo.Count;
			}
		}
		/// <summary>
		/// Reflects only the most recent select attempt (see m_fIsSelectMax).
		/// </summary>
		public bool IsSelectMax
		{
			get
			{
				return this.m_fIsSelectMax;
			}
		}
		public Color ButtonDefaultColor
		{
			get
			{
				return this.m_ButtonDefaultColor;
			}
			set
			{
				this.m_ButtonDefaultColor = value;
			}
		}
		/// <summary>
		/// m_ButtonMoveCont keeps its constructor defaults until this setter runs at least once.
		/// Each mode sets both the move direction and the resize cursor, and unknown values fall
		/// back to NONE.
		/// </summary>
		public EHandChangeButtonSize HandChangeControlSize
		{
			get
			{
				return this.m_eHandChangeButtonSize;
			}
			set
			{
				this.m_eHandChangeButtonSize = value;
				switch( this.m_eHandChangeButtonSize )
				{
					case EHandChangeButtonSize.NONE:
						this.m_ButtonMoveCont.MoveDirection = CMovableController.EMoveDirection.NONE;
						this.m_ButtonMoveCont.CursorChange = CMovableController.ECursorChange.NONE;
						break;
					case EHandChangeButtonSize.HEIGHT:
						this.m_ButtonMoveCont.MoveDirection = CMovableController.EMoveDirection.HEIGHT;
						this.m_ButtonMoveCont.CursorChange = CMovableController.ECursorChange.HEIGHT;
						break;
					case EHandChangeButtonSize.WIDTH:
						this.m_ButtonMoveCont.MoveDirection = CMovableController.EMoveDirection.WIDTH;
						this.m_ButtonMoveCont.CursorChange = CMovableController.ECursorChange.WIDTH;
						break;
					case EHandChangeButtonSize.BOTH:
						this.m_ButtonMoveCont.MoveDirection = CMovableController.EMoveDirection.BOTH;
						this.m_ButtonMoveCont.CursorChange = CMovableController.ECursorChange.BOTH;
						break;
					default:
						this.m_ButtonMoveCont.MoveDirection = CMovableController.EMoveDirection.NONE;
						this.m_ButtonMoveCont.CursorChange = CMovableController.ECursorChange.NONE;
						break;
				}
			}
		}
		/// <summary>
		/// Buttonコントロールの大きさとパネルの大きさの関係
		/// </summary>
		public EButtonTransForm ButtonTransForm
		{
			get
			{
				return this.m_eButtonTransForm;
			}
			set
			{
				this.m_eButtonTransForm = value;
			}
		}
		/// <summary>
		/// Switching to MONO cancels every selection only when more than one button is selected; a
		/// single selected button stays selected.
		/// </summary>
		public ESelectMode SelectMode
		{
			get
			{
				return this.m_eSelectMode;
			}

			set
			{
				if( ESelectMode.MONO == value  && 1 < this.m_SelectedButtonIDList.Count )
				{
					this.AllButtonSelectCancel();
				}
				this.m_eSelectMode = value;
			}
		}
		/// <summary>
		/// A new button size changes how many buttons fit, so AdjustScrollvar recomputes the
		/// ranges, clamps the top and redraws.
		/// </summary>
		public Size BtnSize
		{
			get
			{
				return this.m_cButtonPosition.ButtonSize;
			}
			set
			{
				this.m_cButtonPosition.ButtonSize = value;
				this.AdjustScrollvar();
			}
		}
		/// <summary>
		/// The style decides the layout and which scroll bar is used, so everything is recomputed
		/// through AdjustScrollvar.
		/// </summary>
		public CButtonPosition.EViewStyle ViewStyle
		{
			get
			{
				return this.m_cButtonPosition.ViewStyle;
			}

			set
			{
				this.m_cButtonPosition.ViewStyle = value;
				this.AdjustScrollvar();
			}
		}
		/// <summary>
		/// True only when the last Button_MouseDown went through a selection branch. It is reset to
		/// false at the start of every call, and stays false on an early return or an exception.
		/// </summary>
		public bool IsButtonMouseDown
		{
			get
			{
				return this.m_fButtonMouseDown;
			}
		}
		/// <summary>
		/// Passes the new background size to CButtonPosition and applies ButtonTransForm by
		/// stretching the shared button size to fill one dimension. FIX keeps the size as it is.
		/// </summary>
		private void Panel_Resize( object sender, EventArgs e )
		{
			this.m_cButtonPosition.ClientAreaSize = this.m_PanelBackGround.Size;

			Size buttonSize = this.m_cButtonPosition.ButtonSize;
			int nButtonPos = 0;
			// With a panel name shown, the HEIGHT transform also gives up the name's height plus
			// the top gap.
			if( this.m_PanelName != null )
			{
				nButtonPos = BUTTON_TOP_POSITION+this.m_PanelName.Height;
			}
			switch( this.m_eButtonTransForm )
			{
				case EButtonTransForm.WIDTH:
					// For example, a background 200 wide with a 17-pixel bar gives 200 - 17 - 9 =
					// 174.
					buttonSize.Width = this.m_PanelBackGround.Width - this.m_hScrollBar.Height - SCROLLVAR_ADJUST;
					this.m_cButtonPosition.ButtonSize = buttonSize;
					break;
				case EButtonTransForm.HEIGHT:
					buttonSize.Height = this.m_PanelBackGround.Height - this.m_hScrollBar.Height - SCROLLVAR_ADJUST - nButtonPos;
					this.m_cButtonPosition.ButtonSize = buttonSize;
					break;
			}

			this.AdjustScrollvar();
		}
		/// <summary>
		/// Turns a scroll-bar event into m_nScrollTopPos, moving in SmallChange or LargeChange
		/// steps. It writes the snapped value back into e.NewValue so the thumb matches the
		/// position actually drawn.
		/// </summary>
		private void ScrollBar_Scroll( object sender, ScrollEventArgs e )
		{
			// Nothing moved, so nothing is redrawn.
			if( e.OldValue == e.NewValue )
				return;

			int nMaxScrollTopPos = this.GetMaxScrollTopPosition();
			// When already at the maximum top, the new value is shifted by the gap between the
			// real top and the bar's old value. For example, top 18, old 20, new 21 gives 19,
			// clamped at 0.
			if( this.m_nScrollTopPos == nMaxScrollTopPos )
			{
				e.NewValue += this.m_nScrollTopPos-e.OldValue;
				if( e.NewValue < 0 )
					e.NewValue = 0;
			}
			switch( e.Type )
			{
				case ScrollEventType.SmallDecrement:
					// If the bar moved by a whole number of SmallChange steps, the bar's value is
					// taken as it is. Otherwise the top moves by exactly one SmallChange: with
					// SmallChange 3, going from 6 to 5 sets the top to 3.
					if( 0 == Math.Abs( e.NewValue-e.OldValue )%this.m_vScrollBar.SmallChange )
						this.m_nScrollTopPos = e.NewValue;
					else
						this.m_nScrollTopPos -= this.m_vScrollBar.SmallChange;
					break;
				case ScrollEventType.SmallIncrement:
					if( 0 == Math.Abs( e.NewValue-e.OldValue )%this.m_vScrollBar.SmallChange )
						this.m_nScrollTopPos = e.NewValue;
					else
						this.m_nScrollTopPos += this.m_vScrollBar.SmallChange;
					break;
				// Dragging the thumb to 0 always works. Elsewhere the thumb is followed only when
				// its distance from the current top is a whole number of steps; near the end the
				// top advances one step, and other positions leave the top unchanged.
				case ScrollEventType.ThumbTrack:
					if( 0 == e.NewValue )
						this.m_nScrollTopPos = e.NewValue;
					else if( 0 == Math.Abs( e.NewValue-this.m_nScrollTopPos )%this.m_vScrollBar.SmallChange )
						this.m_nScrollTopPos = e.NewValue;
					else if( e.NewValue >= this.m_vScrollBar.Maximum-this.m_cButtonPosition.GetVisibleBtnCnt() )
						this.m_nScrollTopPos += this.m_vScrollBar.SmallChange;
					break;
				case ScrollEventType.LargeDecrement:
					if( 0 == Math.Abs( e.NewValue-e.OldValue )%this.m_vScrollBar.LargeChange )
						this.m_nScrollTopPos = e.NewValue;
					else
						this.m_nScrollTopPos -= this.m_vScrollBar.LargeChange;
					break;
				case ScrollEventType.LargeIncrement:
					if( 0 == Math.Abs( e.NewValue-e.OldValue )%this.m_vScrollBar.LargeChange )
						this.m_nScrollTopPos = e.NewValue;
					else
						this.m_nScrollTopPos += this.m_vScrollBar.LargeChange;
					break;
			}
			// If too few items remain from the top to fill the view less one step, the top snaps
			// to GetMaxScrollTopPosition. Otherwise the snapped top is pushed back into the event.
			if( this.m_ListButtonInfo.Count-this.m_nScrollTopPos < (this.m_cButtonPosition.GetVisibleBtnCnt()-this.m_vScrollBar.SmallChange) )
			{
				this.m_nScrollTopPos = nMaxScrollTopPos;
			}
			else
			{
				e.NewValue = this.m_nScrollTopPos;
			}
			// Negative positions, for example after a decrement at the start, are clamped to 0 in
			// both the field and the bar.
			if( this.m_nScrollTopPos < 0 )
			{
				e.NewValue = this.m_nScrollTopPos = 0;
			}

			// Redraws directly; the scroll ranges themselves have not changed, so AdjustScrollvar
			// is not needed here.
			this.DrawButton();

		}
		/// <summary>
		/// Walks up in SmallChange steps until the items remaining from the top number no more than
		/// the visible count minus one step. For example, 25 items, 12 visible and SmallChange 3
		/// give a threshold of 9, and the walk stops at 18, leaving 7 items on screen. It needs a
		/// positive SmallChange to advance.
		/// </summary>
		private int GetMaxScrollTopPosition()
		{
			int nPos = 0;

			while( (this.m_ListButtonInfo.Count-nPos) > (this.m_cButtonPosition.GetVisibleBtnCnt()-this.m_vScrollBar.SmallChange) )
			{
				nPos += this.m_vScrollBar.SmallChange;
			}

			return nPos;
		}
		/// <summary>
		/// Moves the top position for one wheel event, then lets AdjustScrollvar clamp it, update
		/// the bar and redraw.
		/// </summary>
		private void Panel_MouseWheel( object sender, MouseEventArgs e )
		{
			int nPos = this.m_nScrollTopPos;

			int nScrollLines = 0;
			// A value of -1 means the system is set to scroll a page per notch, so one page of
			// buttons, the LargeChange, is used.
			if( -1 == SystemInformation.MouseWheelScrollLines )
			{
				nScrollLines = this.m_cButtonPosition.GetScrollLargeChange();
			}
			else
			{
				// Multi-column styles scroll one step per notch unit, so rows stay aligned; other
				// styles use the system's lines-per-notch setting.
				if( this.m_cButtonPosition.ViewStyle == CButtonPosition.EViewStyle.POLY_HOR || this.m_cButtonPosition.ViewStyle == CButtonPosition.EViewStyle.POLY_VER )
				{
					nScrollLines = this.m_vScrollBar.SmallChange;
				}
				else
				{
					nScrollLines = SystemInformation.MouseWheelScrollLines;
				}
			}

			// A positive Delta (wheel away from the user) lowers the top position. With
			// nScrollLines 3 and Delta 120, the top goes from 9 to 6.
			nPos -= (nScrollLines*e.Delta)/MOUSE_WHEEL_MOVE_UNIT;

			// This check uses the stored top, not the new nPos, so an out-of-range stored top is
			// first snapped to the maximum before the comparison below.
			if( this.m_ListButtonInfo.Count-this.m_nScrollTopPos < (this.m_cButtonPosition.GetVisibleBtnCnt()-this.m_vScrollBar.SmallChange) )
			{
				this.m_nScrollTopPos = this.GetMaxScrollTopPosition();
			}
			if( nPos < 0 )
			{
				nPos = 0;
			}
			// AdjustScrollvar runs only on a real change; it also clamps nPos to the maximum and
			// redraws.
			if( nPos != this.m_nScrollTopPos )
			{
				this.m_nScrollTopPos = nPos;
				this.AdjustScrollvar();
			}
			// Marking the event as handled keeps the wheel message from also reaching the parent
			// control.
			HandledMouseEventArgs handledArgs = e as HandledMouseEventArgs;
			if( handledArgs != null )
			{
				handledArgs.Handled = true;
			}
		}
		/// <summary>
		/// Passes the label's MouseEnter on to the panel's handler as if the background panel had
		/// raised it, so moving onto the label does not look like leaving the panel.
		/// </summary>
		private void LableButtonPosition_MouseEnter( object sender, EventArgs e )
		{
			if( this.m_PanelMouseEnter != null )
			{
				this.m_PanelMouseEnter( this.m_PanelBackGround, e );
			}
		}

		/// <summary>
		/// Once a button has been resized by hand, its new Bounds size becomes the shared size of
		/// every button, followed by a re-layout. Right-button releases are ignored.
		/// </summary>
		public void Button_MouseUp( object sender, MouseEventArgs e )
		{
			if( MouseButtons.Right != e.Button )
			{
				Size newSize = new Size( ((CDBAButton)sender).Bounds.Width, ((CDBAButton)sender).Bounds.Height );
				if( this.m_cButtonPosition.ButtonSize != newSize )
				{
					this.m_cButtonPosition.ButtonSize = newSize;
					this.AdjustScrollvar();
				}
			}
		}
		/// <summary>
		/// Applies a click on a pooled button to the selection, using the modifiers as mapped by
		/// GetClickKeys. The try block swallows any exception, such as a sender that is not a
		/// CDBAButton or an out-of-range ID, leaving IsButtonMouseDown false.
		/// </summary>
		public void Button_MouseDown( object sender, Keys Clickkey )
		{
			this.m_fButtonMouseDown = false;

			try
			{
				CDBAButton cDBAButton = (CDBAButton)sender;
				// A resize cursor means the press starts a size drag, not a selection.
				if( cDBAButton.Cursor == Cursors.SizeNS
						|| cDBAButton.Cursor == Cursors.SizeWE )
				{
					return;
				}

				// The pooled control's ButtonID is the item ID written by SetDrawButtonInfo, not
				// the slot index.
				int nButtonID = cDBAButton.ButtonID;
				if( !this.m_ListButtonInfo[nButtonID].Enable )
				{
					return;
				}

				Keys key = this.GetClickKeys( nButtonID, Clickkey );
				if( Keys.Shift == key )
				{
					this.RangeButtonSelect( this.m_nLastSelectButtonID, nButtonID );
				}
				else if( Keys.Control == key )
				{
					// A Ctrl click toggles only the clicked button, and the clicked button becomes
					// the new range anchor.
					this.m_CurrentSelectButtonIDList.Clear();
					if( this.m_ListButtonInfo[nButtonID].ButtonSelect == CVisualButton.EButtonSelect.None )
					{
						this.ButtonSelect( nButtonID );
						this.m_CurrentSelectButtonIDList.Add( nButtonID );
					}
					else
					{
						this.ButtonSelectCancel( nButtonID );
					}
					this.m_nLastSelectButtonID = nButtonID;
				}
				else if( (Keys.Shift|Keys.Control) == key )
				{
					this.RangeButtonSelect( this.m_nLastSelectButtonID, nButtonID );
				}
				else
				{
					this.m_CurrentSelectButtonIDList.Clear();
					// A plain click on the only selected button deselects it. Any other plain
					// click clears everything and selects just the clicked button.
					if( 1 == this.m_SelectedButtonIDList.Count && this.m_ListButtonInfo[nButtonID].ButtonSelect == CVisualButton.EButtonSelect.Select )
					{
						this.ButtonSelectCancel( nButtonID );
					}
					else
					{
						this.AllButtonSelectCancel();
						this.ButtonSelect( nButtonID );
						this.m_CurrentSelectButtonIDList.Add( nButtonID );
					}
					this.m_nLastSelectButtonID = nButtonID;
				}

				this.m_fButtonMouseDown = true;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Mouse overload: reads the live Control.ModifierKeys at the moment of the press.
		/// </summary>
		public void Button_MouseDown( object sender, MouseEventArgs e )
		{
			this.Button_MouseDown( sender, Control.ModifierKeys );
		}
		/// <summary>
		/// Sizes the pool to the smaller of the visible count and the number of items from the top.
		/// For example, 25 items, top 18 and 12 visible give 7 controls. It then positions every
		/// slot.
		/// </summary>
		private void AdjustButtonPosition()
		{
			int nDrawBtnCnt = this.m_ListButtonInfo.Count - this.m_nScrollTopPos;
			if( this.m_cButtonPosition.GetVisibleBtnCnt() < nDrawBtnCnt )
			{
				nDrawBtnCnt = this.m_cButtonPosition.GetVisibleBtnCnt();
			}
			if( this.m_DicVisibleBtn.Count < nDrawBtnCnt )
			{
				// New controls get the current handler fields, go onto the background panel, and
				// are attached to the button move controller so they can be resized by hand.
				for( int i=this.m_DicVisibleBtn.Count; i<nDrawBtnCnt; i++ )
				{
					CDBAButton cDrawButton = new CDBAButton();
					if( null != this.m_ButtonMouseDown )
					{
						cDrawButton.MouseDown += new MouseEventHandler( this.m_ButtonMouseDown );
					}
					if( null != this.m_ButtonMouseUp )
					{
						cDrawButton.MouseUp += new MouseEventHandler( this.m_ButtonMouseUp );
					}
					if( null != this.m_PanelClick )
					{
						cDrawButton.Click += new EventHandler( this.m_PanelClick );
					}
					this.m_DicVisibleBtn[i] = cDrawButton;
					this.m_PanelBackGround.Controls.Add( cDrawButton );
					this.m_ButtonMoveCont.Attach( cDrawButton );
				}
			}
			else if( nDrawBtnCnt < this.m_DicVisibleBtn.Count )
			{
				// Removes from the highest key down until the count matches, which keeps the keys
				// contiguous. A new wrapper around the same stored delegate compares equal to the
				// one added, so each -= detaches the handler that was attached.
				for( int i=this.m_DicVisibleBtn.Count-1; this.m_DicVisibleBtn.Count != nDrawBtnCnt; i-- )
				{
					if( null != this.m_ButtonMouseDown )
					{
						this.m_DicVisibleBtn[i].MouseDown -= new MouseEventHandler( this.m_ButtonMouseDown );
					}
					if( null != this.m_ButtonMouseUp )
					{
						this.m_DicVisibleBtn[i].MouseUp -= new MouseEventHandler( this.m_ButtonMouseUp );
					}
					if( null != this.m_PanelClick )
					{
						this.m_DicVisibleBtn[i].Click -= new EventHandler( this.m_PanelClick );
					}
					this.m_ButtonMoveCont.Detach( this.m_DicVisibleBtn[i] );
					this.m_DicVisibleBtn[i].Dispose();
					this.m_DicVisibleBtn.Remove( i );
				}
			}
			// Every slot gets the shared size and the location CButtonPosition computes for its
			// slot index.
			for( int i=0; i<this.m_DicVisibleBtn.Count; i++ )
			{
				this.m_DicVisibleBtn[i].Size = m_cButtonPosition.ButtonSize;
				this.m_DicVisibleBtn[i].Location = m_cButtonPosition.GetButtomLocation( i );
			}
		}
		/// <summary>
		/// Copies the step sizes from CButtonPosition into both bars, sets their ranges from the
		/// item count, clamps the top position, shows the bar that suits the view style, and
		/// redraws.
		/// </summary>
		private void AdjustScrollvar()
		{
			this.m_vScrollBar.LargeChange = m_cButtonPosition.GetScrollLargeChange();
			this.m_vScrollBar.SmallChange = m_cButtonPosition.GetScrollSmallChange();
			this.m_hScrollBar.LargeChange = m_cButtonPosition.GetScrollLargeChange();
			this.m_hScrollBar.SmallChange = m_cButtonPosition.GetScrollSmallChange();

			this.m_vScrollBar.Minimum = 0;
			// The range is the item count plus one SmallChange when SmallChange is above 1. For
			// example, 25 items with SmallChange 3 give Maximum 28.
			this.m_vScrollBar.Maximum = m_ListButtonInfo.Count;
			if( 1 < m_cButtonPosition.GetScrollSmallChange() )
			{
				this.m_vScrollBar.Maximum += m_cButtonPosition.GetScrollSmallChange();
			}
			this.m_hScrollBar.Minimum = 0;
			this.m_hScrollBar.Maximum = m_ListButtonInfo.Count;
			if( 1 < m_cButtonPosition.GetScrollSmallChange() )
			{
				this.m_hScrollBar.Maximum += m_cButtonPosition.GetScrollSmallChange();
			}

			// Adjust Scroll Top Position
			if( this.m_ListButtonInfo.Count-this.m_nScrollTopPos < (this.m_cButtonPosition.GetVisibleBtnCnt()-this.m_vScrollBar.SmallChange) )
			{
				// Snaps back to the last valid top when items were removed or the view grew.
				this.m_nScrollTopPos = this.GetMaxScrollTopPosition();
			}

			if( this.m_nScrollTopPos < 0 )
			{
				this.m_nScrollTopPos = 0;
			}

			// Both bars are hidden first, so at most one is visible afterwards.
			this.m_vScrollBar.Visible = false;
			this.m_hScrollBar.Visible = false;
			// MONO_VER and POLY_HOR scroll with the vertical bar; POLY_VER and MONO_HOR scroll
			// with the horizontal bar.
			switch( this.m_cButtonPosition.ViewStyle )
			{
				case CButtonPosition.EViewStyle.MONO_VER:
				case CButtonPosition.EViewStyle.POLY_HOR:
					// A bar is shown only when the items outnumber the visible count minus one
					// step; otherwise it stays hidden and its Value is not set.
					if( (this.m_cButtonPosition.GetVisibleBtnCnt()-this.m_cButtonPosition.GetScrollSmallChange()) < this.m_ListButtonInfo.Count )
					{
						this.m_vScrollBar.Value = m_nScrollTopPos;
						this.m_vScrollBar.Visible = true;
					}
					break;
				case CButtonPosition.EViewStyle.POLY_VER:
				case CButtonPosition.EViewStyle.MONO_HOR:
					if( (this.m_cButtonPosition.GetVisibleBtnCnt()-this.m_cButtonPosition.GetScrollSmallChange()) < this.m_ListButtonInfo.Count )
					{
						this.m_hScrollBar.Value = m_nScrollTopPos;
						this.m_hScrollBar.Visible = true;
					}
					break;
			}

			this.DrawButton();
		}
		/// <summary>
		/// Copies one item's data into one pooled control. If the slot or the ID is out of range it
		/// does nothing, which lets the loop in DrawButton stop short.
		/// </summary>
		private void SetDrawButtonInfo( int nVisibleIndex, int nButtonID )
		{
			if( nVisibleIndex < this.m_DicVisibleBtn.Count && nButtonID < this.m_ListButtonInfo.Count )
			{
				this.m_DicVisibleBtn[nVisibleIndex].ButtonText = this.m_ListButtonInfo[nButtonID].ButtonText;
				// Disabled items are drawn white and draw-only, and always look unselected, but
				// their search mark is still shown.
				if( this.m_ListButtonInfo[nButtonID].Enable )
				{
					this.m_DicVisibleBtn[nVisibleIndex].ButtonSelect = this.m_ListButtonInfo[nButtonID].ButtonSelect;
					this.m_DicVisibleBtn[nVisibleIndex].ButtonColor = this.m_ListButtonInfo[nButtonID].ButtonColor;
					this.m_DicVisibleBtn[nVisibleIndex].ButtonStyle = CVisualButton.Style.Default;
					this.m_DicVisibleBtn[nVisibleIndex].ButtonSearch = this.m_ListButtonInfo[nButtonID].ButtonSearch;
				}
				else
				{
					this.m_DicVisibleBtn[nVisibleIndex].ButtonSelect = CVisualButton.EButtonSelect.None;
					this.m_DicVisibleBtn[nVisibleIndex].ButtonColor = Color.White;
					this.m_DicVisibleBtn[nVisibleIndex].ButtonStyle = CVisualButton.Style.DrawOnly;
					this.m_DicVisibleBtn[nVisibleIndex].ButtonSearch = this.m_ListButtonInfo[nButtonID].ButtonSearch;
				}
				this.m_DicVisibleBtn[nVisibleIndex].ButtonID = m_ListButtonInfo[nButtonID].ButtonID;
				this.m_DicVisibleBtn[nVisibleIndex].VisibleIndex = nVisibleIndex;
				string stTip = this.m_ListButtonInfo[nButtonID].GetToolTipString( this.m_eToolTipType );
				this.m_ButtonToolTip.Active = false;
				this.m_ButtonToolTip.SetToolTip( this.m_DicVisibleBtn[nVisibleIndex], stTip );
				this.m_ButtonToolTip.Active = true;
			}
		}
		/// <summary>
		/// Maps the pressed modifiers to the branch Button_MouseDown and
		/// GetCancelSelectButtonNameList should take, based on SelectMode and whether anything is
		/// already selected.
		/// </summary>
		private Keys GetClickKeys( int nButtonID, Keys key )
		{
			if( ESelectMode.MONO == this.m_eSelectMode || 0 == this.m_SelectedButtonIDList.Count )
			{
				// Keys.Next equals none of Shift, Control or Shift|Control, so callers fall
				// through to the plain-click branch.
				key = Keys.Next;
			}
			else if( ESelectMode.POLY == this.m_eSelectMode )
			{
				key = Keys.Control;
			}
			else if( ESelectMode.NEW_POLY == this.m_eSelectMode )
			{
				if( key != Keys.Shift )
				{
					key = Keys.Control;
				}
			}
			// Keys is a flags enum, so Alt is removed from combinations: Alt+Ctrl becomes Ctrl.
			// Alt on its own stays and is then treated as a plain click.
			if( Keys.Alt != key && 0 != (key&Keys.Alt) )
			{
				key -= Keys.Alt;
			}
			return key;
		}
		/// <summary>
		/// Works out, without changing any state, the names that the same click would deselect,
		/// following the branches of Button_MouseDown. Names are appended to the caller's list,
		/// which is not cleared, and exceptions are swallowed.
		/// </summary>
		public void GetCancelSelectButtonNameList( CDBAButton cDBAButton, ref List<string> CancelSelectButtonNameList )
		{
			try
			{
				if( cDBAButton.Cursor == Cursors.SizeNS )
				{
					return;
				}

				int nButtonID = cDBAButton.ButtonID;
				if( !this.m_ListButtonInfo[nButtonID].Enable )
				{
					return;
				}

				Keys key = this.GetClickKeys( nButtonID, Control.ModifierKeys );
				List<int> newSelectedButtonIDList = new List<int>();
				if( Keys.Shift == key )
				{
					this.GetRangeButtonSelect( this.m_nLastSelectButtonID, nButtonID, ref newSelectedButtonIDList );
					int nCount = 0;
					// Only a previous multi-item range is considered; each member outside the new
					// range is listed. The loop also stops after SelectMaxNum entries.
					while( 1<this.m_CurrentSelectButtonIDList.Count && nCount<this.m_CurrentSelectButtonIDList.Count && this.m_SelectMaxNum>nCount )
					{
						if( !newSelectedButtonIDList.Contains( this.m_CurrentSelectButtonIDList[nCount] ) )
						{
							CancelSelectButtonNameList.Add( this.m_ListButtonInfo[this.m_CurrentSelectButtonIDList[nCount]].ButtonText );
						}
						nCount++;
					}
				}
				else if( Keys.Control == key )
				{
					if( CVisualButton.EButtonSelect.Select == this.m_ListButtonInfo[nButtonID].ButtonSelect )
					{
						CancelSelectButtonNameList.Add( this.m_ListButtonInfo[nButtonID].ButtonText );
					}
				}
				else if( (Keys.Shift|Keys.Control) == key )
				{
					this.GetRangeButtonSelect( this.m_nLastSelectButtonID, nButtonID, ref newSelectedButtonIDList );
					int nCount = 0;
					while( 1<this.m_CurrentSelectButtonIDList.Count && nCount<this.m_CurrentSelectButtonIDList.Count && this.m_SelectMaxNum>nCount )
					{
						if( !newSelectedButtonIDList.Contains( this.m_CurrentSelectButtonIDList[nCount] ) )
						{
							CancelSelectButtonNameList.Add( this.m_ListButtonInfo[this.m_CurrentSelectButtonIDList[nCount]].ButtonText );
						}
						nCount++;
					}
				}
				else
				{
					if( 1 == this.m_SelectedButtonIDList.Count && this.m_ListButtonInfo[nButtonID].ButtonSelect == CVisualButton.EButtonSelect.Select )
					{
						CancelSelectButtonNameList.Add( this.m_ListButtonInfo[nButtonID].ButtonText );
					}
					else
					{
						// A plain click that replaces the selection lists every currently selected
						// name, in selection order.
						foreach( int nSelectedButtonID in this.m_SelectedButtonIDList )
						{
							CancelSelectButtonNameList.Add( this.m_ListButtonInfo[nSelectedButtonID].ButtonText );
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Finds the display positions of both IDs in m_OrderList and lists the IDs between them
		/// inclusive, walking from the anchor towards the clicked button. An ID that is not found
		/// counts as position 0. For example, order [4,2,0,1,3] with anchor 0 and target 3 gives
		/// [0,1,3]; anchor 3 and target 2 gives [3,1,0,2].
		/// </summary>
		private void GetRangeButtonSelect( int nPreButtonID, int nPostButtonID, ref List<int> RangeSelectedButtonIDList )
		{
			// 開始ボタンと終了ボタンの位置を取得
			int nPreIdx = 0;
			int nPostIdx = 0;
			for( int i=0; i<this.m_OrderList.Count; i++ )
			{
				if( nPreButtonID == this.m_OrderList[i] )
				{
					nPreIdx = i;
				}
				if( nPostButtonID == this.m_OrderList[i] )
				{
					nPostIdx = i;
				}
			}

			RangeSelectedButtonIDList.Clear();
			if( nPreIdx < nPostIdx )
			{
				for( int i=nPreIdx; i<nPostIdx+1; i++ )
				{
					RangeSelectedButtonIDList.Add( this.m_OrderList[i] );
				}
			}
			else
			{
				for( int i=nPreIdx; nPostIdx<i+1; i-- )
				{
					RangeSelectedButtonIDList.Add( this.m_OrderList[i] );
				}
			}
		}
		/// <summary>
		/// Selects the display range from the anchor to the clicked button, first undoing the
		/// previous range. The anchor itself is not moved.
		/// </summary>
		private void RangeButtonSelect( int nPreButtonID, int nPostButtonID )
		{
			List<int> RangeSelectedButtonIDList = new List<int>();
			this.GetRangeButtonSelect( nPreButtonID, nPostButtonID, ref RangeSelectedButtonIDList );

			// Only a previous range of more than one item is undone, so the single anchor selected
			// by a plain or Ctrl click stays selected.
			if( 1 < this.m_CurrentSelectButtonIDList.Count )
			{
				foreach( int nButtonID in this.m_CurrentSelectButtonIDList )
				{
					this.ButtonSelectCancel( nButtonID );
				}
				this.m_CurrentSelectButtonIDList.Clear();
			}
			if( nPreButtonID == nPostButtonID )
			{
				this.ButtonSelect( nPreButtonID );
				this.m_CurrentSelectButtonIDList.Add( nPreButtonID );
			}
			else
			{
				foreach( int nButtonID in RangeSelectedButtonIDList )
				{
					// Already-selected IDs are skipped so they are not added to
					// m_SelectedButtonIDList twice; only newly selected IDs count as the current
					// range.
					if( !this.IsButtonSelected( nButtonID ) )
					{
						this.ButtonSelect( nButtonID );
						this.m_CurrentSelectButtonIDList.Add( nButtonID );
					}
				}
			}
		}
		/// <summary>
		/// Redraws only the slot currently showing this ID; an item that is off screen is refreshed
		/// at the next DrawButton.
		/// </summary>
		private void ReflectVisibleButton( int nButtonID )
		{
			for( int i=0; i<this.m_DicVisibleBtn.Count; i++ )
			{
				if( nButtonID == this.m_DicVisibleBtn[i].ButtonID )
				{
					this.SetDrawButtonInfo( i, nButtonID );
					break;
				}
			}
		}
		/// <summary>
		/// Finds the item by its ButtonID field. The inner loop calls Remove once for each entry in
		/// the list, and each call removes the first remaining occurrence, so every duplicate of
		/// the ID goes.
		/// </summary>
		private void ButtonSelectCancel( int nButtonID )
		{
			for( int i=0; i<this.m_ListButtonInfo.Count; i++ )
			{
				if( this.m_ListButtonInfo[i].ButtonID == nButtonID )
				{
					this.m_ListButtonInfo[i].ButtonSelect = CVisualButton.EButtonSelect.None;
					for( int j=this.m_SelectedButtonIDList.Count-1; 0<=j; j-- )
					{
						this.m_SelectedButtonIDList.Remove( nButtonID );
						this.ReflectVisibleButton( nButtonID );
					}
					this.m_fIsSelectMax = false;
					break;
				}
			}
		}
		/// <summary>
		/// Selects by ID, which is also the list index, only while under SelectMaxNum. A disabled
		/// item is skipped silently and the max flag is left alone. At the cap, nothing changes
		/// except the flag.
		/// </summary>
		public void ButtonSelect( int nButtonID )
		{
			if( this.m_SelectedButtonIDList.Count < this.m_SelectMaxNum )
			{
				if( this.m_ListButtonInfo[nButtonID].Enable )
				{
					this.m_ListButtonInfo[nButtonID].ButtonSelect = CVisualButton.EButtonSelect.Select;
					this.m_SelectedButtonIDList.Add( nButtonID );
					this.ReflectVisibleButton( nButtonID );
					this.m_fIsSelectMax = false;
				}
			}
			else
			{
				this.m_fIsSelectMax = true;
			}
		}
		/// <summary>
		/// Selects the first item whose ButtonText equals the name. The cap is checked here too, so
		/// the flag is set even when no item matches.
		/// </summary>
		public void ButtonSelect( string ButtonName )
		{
			if( this.m_SelectedButtonIDList.Count < this.m_SelectMaxNum )
			{
				foreach( CDBAButton cdbaButton in m_ListButtonInfo )
				{
					if( ButtonName == cdbaButton.ButtonText )
					{
						this.ButtonSelect( cdbaButton.ButtonID );
						break;
					}
				}
			}
			else
			{
				this.m_fIsSelectMax = true;
			}
		}
		/// <summary>
		/// Resets every button to the default colour and clears search marks. Passing true first
		/// clears IsFixColor on all of them, releasing fixed colours; false leaves that flag unchanged.
		/// </summary>
		public void ChangeDefaultColor( bool fFixedCancel )
		{
			for( int i=0; i<this.m_ListButtonInfo.Count; i++)
			{
				if( fFixedCancel )
				{
					this.m_ListButtonInfo[i].IsFixColor = false;
				}
				this.m_ListButtonInfo[i].ButtonCurrentColor = this.m_ButtonDefaultColor;
				this.m_ListButtonInfo[i].ButtonSearch = CVisualButton.EButtonSearch.None;
			}
			this.DrawButton();
		}
		/// <summary>
		/// Releases the fixed colour of the first item with this name only, and redraws.
		/// </summary>
		public void ChangeDefaultColor( string ButtonName )
		{
			for( int i=0; i<this.m_ListButtonInfo.Count; i++)
			{
				if( this.m_ListButtonInfo[i].ButtonText == ButtonName)
				{
					this.m_ListButtonInfo[i].IsFixColor = false;
					this.m_ListButtonInfo[i].ButtonCurrentColor = this.m_ButtonDefaultColor;
					break;
				}
			}
			this.DrawButton();
		}
		/// <summary>
		/// Recolours every item with the name, redrawing once per match.
		/// </summary>
		public void SetButtonColor( string ButtonName, Color cColor )
		{
			for( int i=0; i<this.m_ListButtonInfo.Count; i++ )
			{
				if( this.m_ListButtonInfo[i].ButtonText == ButtonName )
				{
					this.m_ListButtonInfo[i].ButtonCurrentColor = cColor;
					this.DrawButton();
				}
			}
		}
		/// <summary>
		/// The last matching item's colour wins. When nothing matches, it returns false and cColor
		/// is left untouched.
		/// </summary>
		public bool GetButtonColor( string ButtonName, ref Color cColor )
		{
			bool fGet = false;
			for( int i=0; i<this.m_ListButtonInfo.Count; i++ )
			{
				if( this.m_ListButtonInfo[i].ButtonText == ButtonName )
				{
					cColor = this.m_ListButtonInfo[i].ButtonCurrentColor;
					fGet = true;
				}
			}
			return fGet;
		}
		/// <summary>
		/// IsFixColor is turned off around the assignment and turned on again afterwards, so the
		/// colour is written while the flag is off and the item ends up fixed. No redraw is made
		/// here.
		/// </summary>
		public void SetFixedButtonColor( int nButtonID, Color ButtonColor )
		{
			if( nButtonID < this.m_ListButtonInfo.Count )
			{
				this.m_ListButtonInfo[nButtonID].IsFixColor = false;
				this.m_ListButtonInfo[nButtonID].ButtonCurrentColor = ButtonColor;
				this.m_ListButtonInfo[nButtonID].IsFixColor = true;
			}
		}
		public void SetFixedButtonColor( string ButtonName, Color ButtonColor )
		{
			for( int i=0; i<this.m_ListButtonInfo.Count; i++ )
			{
				if( this.m_ListButtonInfo[i].ButtonText == ButtonName )
				{
					// Passes the list index, which equals the ID after SetButtonName. Every item
					// with the name is fixed.
					this.SetFixedButtonColor( i, ButtonColor );
				}
			}
		}
		/// <summary>
		/// Sets the flag on every item matching each name, then redraws once. It does not change
		/// which buttons are selected.
		/// </summary>
		public void SetButtonEnable( List<string> ButtonNameList, bool fEnable )
		{
			foreach( string ButtonName in ButtonNameList )
			{
				for( int i=0; i<this.m_ListButtonInfo.Count; i++ )
				{
					if( this.m_ListButtonInfo[i].ButtonText == ButtonName )
					{
						this.m_ListButtonInfo[i].Enable = fEnable;
					}
				}
			}
			this.DrawButton();
		}
		/// <summary>
		/// Uses the first match. A name that is not found also gives false, the same as a disabled
		/// button.
		/// </summary>
		public bool GetButtonEnable( string ButtonName )
		{
			bool fEnalbe = false;
			for( int i=0; i<this.m_ListButtonInfo.Count; i++ )
			{
				if( this.m_ListButtonInfo[i].ButtonText == ButtonName )
				{
					fEnalbe = this.m_ListButtonInfo[i].Enable;
					break;
				}
			}
			return fEnalbe;
		}
		/// <summary>
		/// IDs at or above the count return false.
		/// </summary>
		public bool GetButtonEnable( int nButtonID )
		{
			bool fEnable = false;
			if( nButtonID < this.m_ListButtonInfo.Count )
			{
				fEnable = this.m_ListButtonInfo[nButtonID].Enable;
			}
			return fEnable;
		}
		/// <summary>
		/// Swaps the background panel's MouseEnter handler. Passing null only unhooks it. The
		/// position label forwards to whichever handler is stored.
		/// </summary>
		public void SetPanelMouseEnterEventHandler( EventHandler eh )
		{
			if( this.m_PanelMouseEnter != null )
			{
				this.m_PanelBackGround.MouseEnter -= this.m_PanelMouseEnter;
			}
			this.m_PanelMouseEnter = eh;
			if( eh != null )
			{
				this.m_PanelBackGround.MouseEnter += this.m_PanelMouseEnter;
			}
		}
		/// <summary>
		/// Hooks MouseUp on this outer panel, not on the background panel that fills it.
		/// </summary>
		public void SetPanelMouseUpEventHandler( MouseEventHandler eh )
		{
			if( this.m_PanelMouseUp != null )
			{
				this.MouseUp -= this.m_PanelMouseUp;
			}
			this.m_PanelMouseUp = eh;
			if( eh != null )
			{
				this.MouseUp += this.m_PanelMouseUp;
			}
		}
		/// <summary>
		/// The handler runs on this panel's Resize in addition to Panel_Resize, which was hooked in
		/// Initialize.
		/// </summary>
		public void SetPanelResizeEventHandler( EventHandler eh )
		{
			if( this.m_PanelResize != null )
			{
				this.Resize -= this.m_PanelResize;
			}
			this.m_PanelResize = eh;
			if( eh != null )
			{
				this.Resize += this.m_PanelResize;
			}
		}
		/// <summary>
		/// Rewires the existing pooled buttons and stores the handler for buttons created later.
		/// Passing a replacement removes the built-in Button_MouseDown, so selection only happens
		/// if the new handler calls the public Button_MouseDown itself.
		/// </summary>
		public void SetButtonMouseDownEventHandler( MouseEventHandler eh )
		{
			for( int i=0; i<this.m_DicVisibleBtn.Count; i++ )
			{
				if( null != this.m_ButtonMouseDown )
				{
					this.m_DicVisibleBtn[i].MouseDown -= new MouseEventHandler( this.m_ButtonMouseDown );
				}
				if( eh != null )
				{
					this.m_DicVisibleBtn[i].MouseDown += new MouseEventHandler( eh );
				}
			}
			this.m_ButtonMouseDown = eh;
		}
		public void SetButtonMouseUpEventHandler( MouseEventHandler eh )
		{
			for( int i=0; i<this.m_DicVisibleBtn.Count; i++ )
			{
				if( null != this.m_ButtonMouseUp )
				{
					this.m_DicVisibleBtn[i].MouseUp -= new MouseEventHandler( this.m_ButtonMouseUp );
				}
				if( eh != null )
				{
					this.m_DicVisibleBtn[i].MouseUp += new MouseEventHandler( eh );
				}
			}
			this.m_ButtonMouseUp = eh;
		}
		/// <summary>
		/// Unhooks the external handlers and the pooled buttons' handlers but keeps the fields,
		/// which AdjustButtonPosition can hook again.
		/// </summary>
		private void ClearEventHandler()
		{
			if( this.m_PanelMouseEnter != null )
			{
				this.m_PanelBackGround.MouseEnter -= this.m_PanelMouseEnter;
			}
			if( this.m_PanelMouseUp != null )
			{
				this.MouseUp -= this.m_PanelMouseUp;
			}
			if( this.m_PanelResize != null )
			{
				this.Resize -= this.m_PanelResize;
			}
			for( int i=0; i<this.m_DicVisibleBtn.Count; i++ )
			{
				if( null != this.m_ButtonMouseDown )
				{
					this.m_DicVisibleBtn[i].MouseDown -= new MouseEventHandler( this.m_ButtonMouseDown );
				}
				if( null != this.m_ButtonMouseUp )
				{
					this.m_DicVisibleBtn[i].MouseUp -= new MouseEventHandler( this.m_ButtonMouseUp );
				}
			}
		}

		/// <summary>
		/// Sizes the pool, then fills slot i with the item at display position top+i. The label
		/// shows a 1-based top over the item count, for example "19 / 25" for top 18; an empty list
		/// shows "1 / 0".
		/// </summary>
		public void DrawButton()
		{
			this.AdjustButtonPosition();

			for( int i=0; i<this.m_DicVisibleBtn.Count && (this.m_nScrollTopPos+i)<this.m_ListButtonInfo.Count; i++ )
			{
				this.SetDrawButtonInfo( i, this.m_OrderList[this.m_nScrollTopPos + i] );
			}

			this.m_labelButtonPosition.Text = (this.m_nScrollTopPos+1).ToString() +" / "+this.m_ListButtonInfo.Count.ToString();
		}
		/// <summary>
		/// Replaces any existing name. The position label is placed under the name, and the button
		/// origin is moved under the label plus BUTTON_TOP_POSITION before the re-layout.
		/// </summary>
		public void CreatePanelName( string stPanelName )
		{
			this.DeletePanelName();
			this.m_PanelName = new Label();
			this.m_PanelName.Text = stPanelName;
			this.m_PanelName.TextAlign = ContentAlignment.MiddleCenter;
			this.m_PanelName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_ButtonToolTip.SetToolTip( this.m_PanelName, this.m_PanelName.Text );
			this.m_PanelBackGround.Controls.Add( this.m_PanelName );
			this.m_labelButtonPosition.Location = new Point( 0, this.m_PanelName.Location.Y+this.m_PanelName.Height+LABEL_BUTTONPOSITION_ADJUST );
			this.m_labelButtonPosition.Visible = true;
			this.m_cButtonPosition.ClientAreaPoint = new Point( PANELNAME_LEFT_POSITION, this.m_labelButtonPosition.Location.Y+this.m_labelButtonPosition.Height+BUTTON_TOP_POSITION );
			this.AdjustScrollvar();
		}
		/// <summary>
		/// Returns false, with null, while no name is shown.
		/// </summary>
		public bool GetPanelName( out string stPanelName )
		{
			bool fRet = false;
			stPanelName = null;
			if( this.m_PanelName != null )
			{
				stPanelName = this.m_PanelName.Text;
				fRet = true;
			}
			return fRet;
		}
		/// <summary>
		/// Moves the button origin back to where the name label sat, disposes the label, hides the
		/// position label and re-lays out. It does nothing when no name exists.
		/// </summary>
		public void DeletePanelName()
		{
			if( this.m_PanelName != null )
			{
				this.m_cButtonPosition.ClientAreaPoint = m_PanelName.Location;
				this.m_PanelName.Dispose();
				this.m_PanelName = null;
				this.m_labelButtonPosition.Visible = false;
				this.AdjustScrollvar();
			}
		}
		/// <summary>
		/// Disposes pooled controls from slot 0 upward and disposes all button data, then resets
		/// selection, order, the panel name and tooltips. Handler fields are kept, so new controls
		/// are hooked again, and the panel's own handlers stay hooked, as the panel stays.
		/// </summary>
		public void Clear()
		{
			// Button
			int nIndex = 0;
			// Keys start at 0 and are contiguous, so removing upward from slot 0 empties the pool.
			while( 0 < this.m_DicVisibleBtn.Count )
			{
				this.m_ButtonMoveCont.Detach( this.m_DicVisibleBtn[nIndex] );
				this.m_DicVisibleBtn[nIndex].Dispose();
				this.m_DicVisibleBtn.Remove( nIndex );
				nIndex++;
			}
			this.m_DicVisibleBtn.Clear();
			// Select Button
			this.m_SelectedButtonIDList.Clear();
			this.m_nLastSelectButtonID = 0;
			this.m_CurrentSelectButtonIDList.Clear();
			// Button Info
			for( int i=0; i<this.m_ListButtonInfo.Count; i++ )
			{
				// The item objects are disposed as well, since each one is a CDBAButton.
				this.m_ListButtonInfo[i].Dispose();
			}
			// Clear neither redraws nor resets m_nScrollTopPos; SetButtonName does both after
			// refilling.
			this.m_ListButtonInfo.Clear();
			// Panel Name
			this.DeletePanelName();
			// Order
			this.m_OrderList.Clear();
			// ToolTip
			m_ButtonToolTip.RemoveAll();
		}
		/// <summary>
		/// Full teardown on top of Clear: unhooks handlers, detaches the background panel from its
		/// move controller and disposes the tooltip. The panel should not be reused afterwards.
		/// </summary>
		public void Dump()
		{
			// Handlers are unhooked before the buttons and data are cleared and the move
			// controller is detached.
			this.ClearEventHandler();
			Clear();
			this.m_PanelMoveCont.Detach( this.m_PanelBackGround );
			if( m_ButtonToolTip != null )
			{
				this.m_ButtonToolTip.Dispose();
			}
			this.ContextMenuStrip = null;
		}

		/// <summary>
		/// Replaces all items. The parallel lists are read by the same index up to
		/// ColumnNameList.Count, so a shorter list throws from its indexer. IDs are 0..n-1, the
		/// order is reset to placement order and the top to 0, and the tooltip shows schema
		/// information.
		/// </summary>
		public void SetButtonName( List<string> SchemaNameList, List<string> TableNameList, List<string> ColumnNameList, List<string> ButtonNameList, List<string> ColumnAttrList )
		{
			this.Clear();
			for( int i=0; i<ColumnNameList.Count; i++ )
			{
				CDBAButton cDBAButton = new CDBAButton();
				cDBAButton.ButtonSchemaName = SchemaNameList[i];
				cDBAButton.ButtonTableName = TableNameList[i];
				cDBAButton.ButtonColumnName = ColumnNameList[i];
				cDBAButton.ButtonInsideColumnName = ColumnNameList[i];
				cDBAButton.ButtonText = ButtonNameList[i];
				cDBAButton.ButtonAttr = ColumnAttrList[i];
				cDBAButton.ButtonID = i;
				cDBAButton.ButtonCurrentColor = this.m_ButtonDefaultColor;
				this.m_ListButtonInfo.Add( cDBAButton );
				this.m_OrderList.Add( i );
			}
			this.m_eToolTipType = CDBAButton.EToolTipType.BUTTON_SCHEMA;
			this.m_nScrollTopPos = 0;
			this.AdjustScrollvar();
		}
		/// <summary>
		/// Same loading pattern; the inside column name comes from its own list, and the tooltip
		/// shows the attribute.
		/// </summary>
		public void SetButtonName( List<string> ButtonNameList, List<string> ButtonAttrList, List<string> InsideColumnNameList )
		{
			this.Clear();
			for( int i=0; i<ButtonNameList.Count; i++ )
			{
				CDBAButton cDBAButton = new CDBAButton();
				cDBAButton.ButtonColumnName = ButtonNameList[i];
				cDBAButton.ButtonInsideColumnName = InsideColumnNameList[i];
				cDBAButton.ButtonText = ButtonNameList[i];
				cDBAButton.ButtonAttr = ButtonAttrList[i];
				cDBAButton.ButtonID = i;
				cDBAButton.ButtonCurrentColor = this.m_ButtonDefaultColor;
				this.m_ListButtonInfo.Add( cDBAButton );
				this.m_OrderList.Add( i );
			}
			this.m_eToolTipType = CDBAButton.EToolTipType.BUTTON_ATTR;
			this.m_nScrollTopPos = 0;
			this.AdjustScrollvar();
		}
		/// <summary>
		/// As above, with the inside column name taken from the button name.
		/// </summary>
		public void SetButtonName( List<string> ButtonNameList, List<string> ButtonAttrList )
		{
			this.Clear();
			for( int i=0; i<ButtonNameList.Count; i++ )
			{
				CDBAButton cDBAButton = new CDBAButton();
				cDBAButton.ButtonColumnName = ButtonNameList[i];
				cDBAButton.ButtonInsideColumnName = ButtonNameList[i];
				cDBAButton.ButtonText = ButtonNameList[i];
				cDBAButton.ButtonAttr = ButtonAttrList[i];
				cDBAButton.ButtonID = i;
				cDBAButton.ButtonCurrentColor = this.m_ButtonDefaultColor;
				this.m_ListButtonInfo.Add( cDBAButton );
				this.m_OrderList.Add( i );
			}
			this.m_eToolTipType = CDBAButton.EToolTipType.BUTTON_ATTR;
			this.m_nScrollTopPos = 0;
			this.AdjustScrollvar();
		}
		/// <summary>
		/// Name-only loading; the column and inside column names both equal the displayed text.
		/// </summary>
		public void SetButtonName( List<string> ButtonNameList )
		{
			this.Clear();
			for( int i=0; i<ButtonNameList.Count; i++ )
			{
				CDBAButton cDBAButton = new CDBAButton();
				cDBAButton.ButtonColumnName = ButtonNameList[i];
				cDBAButton.ButtonInsideColumnName = ButtonNameList[i];
				cDBAButton.ButtonText = ButtonNameList[i];
				cDBAButton.ButtonID = i;
				cDBAButton.ButtonCurrentColor = this.m_ButtonDefaultColor;
				this.m_ListButtonInfo.Add( cDBAButton );
				this.m_OrderList.Add( i );
			}
			this.m_eToolTipType = CDBAButton.EToolTipType.BUTTON_NAME;
			this.m_nScrollTopPos = 0;
			this.AdjustScrollvar();
		}
		/// <summary>
		/// Clears the output, then collects the IDs, in ID order, of items whose text contains the
		/// word, using the default culture-sensitive, case-sensitive IndexOf. Returns whether any
		/// matched.
		/// </summary>
		public bool SearchPartOfButtonName( string ButtonName, ref List<int> ButtonNameIDList )
		{
			bool fFind = false;
			ButtonNameIDList.Clear();
			for( int i=0; i<m_ListButtonInfo.Count; i++ )
			{
				if( -1 != this.m_ListButtonInfo[i].ButtonText.IndexOf( ButtonName ) )
				{
					ButtonNameIDList.Add( this.m_ListButtonInfo[i].ButtonID );
					fFind = true;
				}
			}
			return fFind;
		}
		/// <summary>
		/// The ID is used as a list index; IDs at or above the count give false and null.
		/// </summary>
		public bool GetButtonName( int nButtonID, out string ButtonName )
		{
			bool fRet = false;
			ButtonName = null;
			if( nButtonID < this.m_ListButtonInfo.Count )
			{
				ButtonName = this.m_ListButtonInfo[nButtonID].ButtonText;
				fRet = true;
			}
			return fRet;
		}
		/// <summary>
		/// Clears the caller's list and fills it in ID order, not display order.
		/// </summary>
		public void GetButtonNameList( List<string> ButtonNameList )
		{
			ButtonNameList.Clear();
			for( int i=0; i<this.m_ListButtonInfo.Count; i ++ )
			{
				ButtonNameList.Add( this.m_ListButtonInfo[i].ButtonText );
			}
		}
		/// <summary>
		/// Same lookup as GetButtonName, returning the inside column name.
		/// </summary>
		public bool GetInsideColumnName( int nButtonID, out string InsideColumnName )
		{
			bool fRet = false;
			InsideColumnName = null;
			if( nButtonID < this.m_ListButtonInfo.Count )
			{
				InsideColumnName = this.m_ListButtonInfo[nButtonID].ButtonInsideColumnName;
				fRet = true;
			}
			return fRet;
		}
		/// <summary>
		/// Panel の Style を変更する
		/// </summary>
		/// <param name="ctStyle"></param>
		/// <param name="fValue"></param>
		public void BtnPanelSetStyle( ControlStyles ctStyle, bool fValue )
		{
			this.SetStyle( ctStyle, fValue );
		}
		public bool IsButtonSelected( int nButtonID )
		{
			return this.m_SelectedButtonIDList.Contains( nButtonID );
		}
		/// <summary>
		/// Cancels the first item matching each name; names that are not found are ignored.
		/// </summary>
		public void SetSelectCancelButtonName( List<string> SelectCancelButtonName )
		{
			foreach( string stButtonName in SelectCancelButtonName )
			{
				for( int i=0; i<this.m_ListButtonInfo.Count; i++ )
				{
					if( stButtonName == this.m_ListButtonInfo[i].ButtonText )
					{
						this.ButtonSelectCancel( this.m_ListButtonInfo[i].ButtonID );
						break;
					}
				}
			}
		}
		/// <summary>
		/// Selects the first item matching each name, subject to SelectMaxNum and Enable. Names
		/// past the cap only set the max flag.
		/// </summary>
		public void SetSelectButtonName( List<string> SelectButtonNameList )
		{
			foreach( string stButtonName in SelectButtonNameList )
			{
				for( int i=0; i<this.m_ListButtonInfo.Count; i++ )
				{
					if( stButtonName == this.m_ListButtonInfo[i].ButtonText )
					{
						this.ButtonSelect( this.m_ListButtonInfo[i].ButtonID );
						break;
					}
				}
			}
		}
		/// <summary>
		/// IDs are used directly, with the same cap and Enable rules as ButtonSelect.
		/// </summary>
		public void SetSelectButtonIndex( List<int> SelectButtonIndexList )
		{
			foreach( int nButtonID in SelectButtonIndexList )
			{
				this.ButtonSelect( nButtonID );
			}
		}
		/// <summary>
		/// Each cancel removes every occurrence of the first ID, so the list shrinks until it is
		/// empty.
		/// </summary>
		public void AllButtonSelectCancel()
		{
			while( 0 != this.m_SelectedButtonIDList.Count )
			{
				this.ButtonSelectCancel( this.m_SelectedButtonIDList[0] );
			}
		}
		/// <summary>
		/// Walks in display order, so when SelectMaxNum caps the selection, the earliest-displayed
		/// buttons are the ones selected. The local variable refers to the live list, so newly
		/// selected IDs are seen as the loop goes on.
		/// </summary>
		public void AllButtonSelect()
		{
			List<int> SelectedButtonIDList = this.m_SelectedButtonIDList;
			foreach( int nButtonID in this.m_OrderList )
			{
				bool fSelected = false;
				foreach( int nSelectedButtonID in SelectedButtonIDList )
				{
					if( nSelectedButtonID == nButtonID )
					{
						fSelected = true;
						break;
					}
				}
				if( !fSelected )
				{
					this.ButtonSelect( nButtonID );
				}
			}

		}
		/// <summary>
		/// Matches on the displayed text.
		/// </summary>
		public void MoveScrollVarToSpecificButton( string SpecificButtonName, Color cColor )
		{
			this.MoveScrollVarToSpecificButton( SpecificButtonName, cColor, true );
		}
		/// <summary>
		/// Finds the first item by displayed text, or by inside column name when fDispName is
		/// false. If the item is off screen, it scrolls so the item is at the top, marks it as a
		/// search hit and redraws. Nothing happens when no item matches.
		/// </summary>
		public void MoveScrollVarToSpecificButton( string SpecificButtonName, Color cColor, bool fDispName )
		{
			int i = 0;
			if( fDispName )
			{
				for( i=0; i<this.m_ListButtonInfo.Count; i++ )
				{
					if( this.m_ListButtonInfo[i].ButtonText == SpecificButtonName )
					{
						break;
					}
				}
			}
			else
			{
				for( i=0; i<this.m_ListButtonInfo.Count; i++ )
				{
					if( this.m_ListButtonInfo[i].ButtonInsideColumnName == SpecificButtonName )
					{
						break;
					}
				}
			}

			if( i < this.m_ListButtonInfo.Count )
			{
				// 指定箇所が画面のどの位置にいるかを算出
				for( int j=0; j<this.m_OrderList.Count; j++ )
				{
					if( i == this.m_OrderList[j] )
					{
						int nScrollPos = j;

						bool fVisible = false;
						for( int k=0; k<this.m_DicVisibleBtn.Count; k++ )
						{
							if( this.m_DicVisibleBtn[k].ButtonID == i )
							{
								fVisible = true;
								break;
							}
						}
						// 指定箇所がスクロールした場合に見えなくて、スクロールできる範囲の場合、スクロールさせる
						if( !fVisible && m_cButtonPosition.GetVisibleBtnCnt() < m_ListButtonInfo.Count )
						{
							// The top is clamped so the last screen stays full. For example, with
							// 25 items and 12 visible, display position 20 scrolls to 13.
							if( this.m_ListButtonInfo.Count-this.m_cButtonPosition.GetVisibleBtnCnt() < j )
							{
								nScrollPos = this.m_ListButtonInfo.Count-this.m_cButtonPosition.GetVisibleBtnCnt();
							}
							// Setting Value in code raises no Scroll event, so the field and both
							// bars are set together here.
							this.m_nScrollTopPos = this.m_vScrollBar.Value = this.m_hScrollBar.Value = nScrollPos;
						}
						this.m_ListButtonInfo[i].ButtonSearch = CVisualButton.EButtonSearch.Search;

						this.DrawButton();
						break;
					}
				}
			}
		}
		/// <summary>
		/// Same scrolling as above, by displayed text, without marking the item as a search hit.
		/// </summary>
		public void MoveScrollVarToSpecificButton( string SpecificButtonName )
		{
			int nButtonIndex = 0;
			for( nButtonIndex=0; nButtonIndex<this.m_ListButtonInfo.Count; nButtonIndex++ )
			{
				if( this.m_ListButtonInfo[nButtonIndex].ButtonText == SpecificButtonName )
				{
					break;
				}
			}

			if( nButtonIndex < this.m_ListButtonInfo.Count )
			{
				for( int nOrderIndex=0; nOrderIndex<this.m_OrderList.Count; nOrderIndex++ )
				{
					if( nButtonIndex == this.m_OrderList[nOrderIndex] )
					{
						int nScrollPos = nOrderIndex;

						bool fVisible = false;
						for( int nVisibleIndex=0; nVisibleIndex<this.m_DicVisibleBtn.Count; nVisibleIndex++ )
						{
							if( this.m_DicVisibleBtn[nVisibleIndex].ButtonID == nButtonIndex )
							{
								fVisible = true;
								break;
							}
						}
						if( !fVisible && m_cButtonPosition.GetVisibleBtnCnt() < m_ListButtonInfo.Count )
						{
							if( this.m_ListButtonInfo.Count-this.m_cButtonPosition.GetVisibleBtnCnt() < nOrderIndex )
							{
								nScrollPos = this.m_ListButtonInfo.Count-this.m_cButtonPosition.GetVisibleBtnCnt();
							}
							this.m_nScrollTopPos = nScrollPos;
							this.m_hScrollBar.Value = nScrollPos;
							this.m_vScrollBar.Value = nScrollPos;
						}

						this.DrawButton();
						break;
					}
				}
			}
		}
		/// <summary>
		/// Removes every search mark and redraws.
		/// </summary>
		public void ClearSearchResult()
		{
			foreach( CDBAButton cdbaButton in m_ListButtonInfo )
			{
				cdbaButton.ButtonSearch = CVisualButton.EButtonSearch.None;
			}
			this.DrawButton();
		}
		/// <summary>
		/// Returns the display position of the next match from nStartPos in the chosen direction,
		/// or -1. It changes nothing.
		/// </summary>
		private int Search( SSearchInfo sReplaceInfo )
		{
			int nStart = sReplaceInfo.nStartPos;

			bool fResult = false;
			if( EMatch.All == sReplaceInfo.eMatch )
			{
				if( EDirect.DOWN == sReplaceInfo.eDirect )
				{
					// Starts after nStartPos; -1 starts at position 0.
					nStart++;
					for( ; nStart<this.m_OrderList.Count; nStart++ )
					{
						if( 0 == string.Compare( this.m_ListButtonInfo[this.m_OrderList[nStart]].ButtonText, sReplaceInfo.SearchWord, EUpperLowerCase.DISTINCT == sReplaceInfo.eUpperLowerCase ? false : true ) )
						{
							fResult = true;
							break;
						}
					}
				}
				else
				{
					// A negative start means "from the end": with 10 items, positions 9 down to 0
					// are checked.
					if( 0 > nStart )
					{
						nStart = this.m_ListButtonInfo.Count;
					}
					nStart--;
					for( ; 0<=nStart; nStart-- )
					{
						if( 0 == string.Compare( this.m_ListButtonInfo[this.m_OrderList[nStart]].ButtonText, sReplaceInfo.SearchWord, EUpperLowerCase.DISTINCT == sReplaceInfo.eUpperLowerCase ? false : true ) )
						{
							fResult = true;
							break;
						}
					}
				}
			}
			else
			{
				// Partial matching uses culture-aware substring search, with case ignored unless
				// DISTINCT is set.
				CompareInfo cInfo = CultureInfo.CurrentCulture.CompareInfo;
				CompareOptions cOptions = EUpperLowerCase.DISTINCT == sReplaceInfo.eUpperLowerCase ? CompareOptions.None : CompareOptions.IgnoreCase;
				if( EDirect.DOWN == sReplaceInfo.eDirect )
				{
					nStart++;
					for( ; nStart<this.m_OrderList.Count; nStart++ )
					{
						if( -1 != cInfo.IndexOf( this.m_ListButtonInfo[this.m_OrderList[nStart]].ButtonText, sReplaceInfo.SearchWord, cOptions ) )
						{
							fResult = true;
							break;
						}
					}
				}
				else
				{
					if( 0 > nStart )
					{
						nStart = this.m_ListButtonInfo.Count;
					}
					nStart--;
					for( ; 0<=nStart; nStart-- )
					{
						if( -1 != cInfo.IndexOf( this.m_ListButtonInfo[this.m_OrderList[nStart]].ButtonText, sReplaceInfo.SearchWord, cOptions ) )
						{
							fResult = true;
							break;
						}
					}
				}
			}
			if( !fResult )
			{
				nStart = -1;
			}

			return nStart;
		}
		/// <summary>
		/// Runs Search, then scrolls and marks the hit like MoveScrollVarToSpecificButton. Earlier
		/// search marks are not cleared here. Returns the display position of the hit, or -1.
		/// </summary>
		public int SearchButton( SSearchInfo sReplaceInfo )
		{
			int nSearchPos = this.Search( sReplaceInfo );
			if( -1 != nSearchPos && nSearchPos < this.m_OrderList.Count )
			{
				int nScrollPos = nSearchPos;
				bool fVisible = false;
				for( int i=0; i<this.m_DicVisibleBtn.Count; i++ )
				{
					if( this.m_DicVisibleBtn[i].ButtonID == this.m_OrderList[nSearchPos] )
					{
						fVisible = true;
						break;
					}
				}
				if( !fVisible && m_cButtonPosition.GetVisibleBtnCnt() < m_ListButtonInfo.Count )
				{
					if( this.m_ListButtonInfo.Count-this.m_cButtonPosition.GetVisibleBtnCnt() < nSearchPos )
					{
						nScrollPos = this.m_ListButtonInfo.Count-this.m_cButtonPosition.GetVisibleBtnCnt();
						// A hit within the last SmallChange items pushes the top one step further.
						// For example, with 25 items, 12 visible, step 3 and a hit at 23, the top
						// goes from 13 to 16.
						if( this.m_ListButtonInfo.Count-nSearchPos <= m_cButtonPosition.GetScrollSmallChange() )
						{
							nScrollPos += m_cButtonPosition.GetScrollSmallChange();
						}
					}
					this.m_nScrollTopPos = this.m_vScrollBar.Value = this.m_hScrollBar.Value = nScrollPos;
				}
				this.m_ListButtonInfo[this.m_OrderList[nSearchPos]].ButtonSearch = CVisualButton.EButtonSearch.Search;
				this.DrawButton();
			}
			return nSearchPos;
		}
		/// <summary>
		/// Sorts a copy of the texts with the default culture-sensitive comparer, then maps each
		/// sorted text back to the first unused item with that text, so duplicate names each get
		/// their own slot. For example, texts [b,a,b] give the order [1,0,2].
		/// </summary>
		private void OrderAscending()
		{
			List<string> TempButtonText = new List<string>();
			foreach( CDBAButton cDBAButton in this.m_ListButtonInfo )
			{
				TempButtonText.Add( cDBAButton.ButtonText );
			}
			TempButtonText.Sort();
			this.m_OrderList.Clear();
			for( int i=0; i<TempButtonText.Count; i++ )
			{
				for( int j=0; j<this.m_ListButtonInfo.Count; j++ )
				{
					if( this.m_ListButtonInfo[j].ButtonText == TempButtonText[i] && !this.m_OrderList.Contains( j ) )
					{
						this.m_OrderList.Add( j );
						break;
					}
				}
			}
			this.DrawButton();
		}
		/// <summary>
		/// Walks the ascending sort backwards; duplicates still take IDs in rising order, so
		/// [b,a,b] gives [0,2,1].
		/// </summary>
		private void OrderDescending()
		{
			List<string> TempButtonText = new List<string>();
			foreach( CDBAButton cDBAButton in this.m_ListButtonInfo )
			{
				TempButtonText.Add( cDBAButton.ButtonText );
			}
			TempButtonText.Sort();
			this.m_OrderList.Clear();
			for( int i=TempButtonText.Count-1; 0<=i; i-- )
			{
				for( int j=0; j<this.m_ListButtonInfo.Count; j++ )
				{
					if( this.m_ListButtonInfo[j].ButtonText == TempButtonText[i] && !this.m_OrderList.Contains( j ) )
					{
						this.m_OrderList.Add( j );
						break;
					}
				}
			}
			this.DrawButton();
		}
		/// <summary>
		/// Restores placement order by listing the items' ButtonIDs.
		/// </summary>
		private void OrderButton()
		{
			this.m_OrderList.Clear();
			for( int i=0; i<this.m_ListButtonInfo.Count; i++ )
			{
				this.m_OrderList.Add( this.m_ListButtonInfo[i].ButtonID );
			}
			this.DrawButton();
		}
		/// <summary>
		/// The point is turned into a slot by CButtonPosition, the slot into its control, and the
		/// control's ButtonID into the item's text. Returns null when no slot or control is there.
		/// </summary>
		public string GetPointButtonName( Point nPoint )
		{
			string stGetButtonName = null;
			int nVisibleIndex;
			CDBAButton cDBAButton;
			if( m_cButtonPosition.GetButtonIndex( nPoint, out nVisibleIndex ) )
			{
				if( this.m_DicVisibleBtn.TryGetValue( nVisibleIndex, out cDBAButton ) )
				{
					stGetButtonName = this.m_ListButtonInfo[cDBAButton.ButtonID].ButtonText;
				}
			}
			return stGetButtonName;
		}
		/// <summary>
		/// Same lookup as GetPointButtonName, returning the column name.
		/// </summary>
		public string GetPointButtonColumnName( Point nPoint )
		{
			string stGetButtonColumnName = null;
			int nVisibleIndex;
			CDBAButton cDBAButton;
			if( m_cButtonPosition.GetButtonIndex( nPoint, out nVisibleIndex ) )
			{
				if( this.m_DicVisibleBtn.TryGetValue( nVisibleIndex, out cDBAButton ) )
				{
					stGetButtonColumnName = this.m_ListButtonInfo[cDBAButton.ButtonID].ButtonColumnName;
				}
			}
			return stGetButtonColumnName;
		}
		/// <summary>
		/// nButtonID is left unchanged when this returns false.
		/// </summary>
		public bool GetPointButtonID( Point nPoint, ref int nButtonID )
		{
			bool fRet = false;
			int nVisibleIndex;
			CDBAButton cDBAButton;
			if( m_cButtonPosition.GetButtonIndex( nPoint, out nVisibleIndex ) )
			{
				if( this.m_DicVisibleBtn.TryGetValue( nVisibleIndex, out cDBAButton ) )
				{
					nButtonID = cDBAButton.ButtonID;
					fRet = true;
				}
			}
			return fRet;
		}
		/// <summary>
		/// Adds the ID to the selected list only, under the same cap. The item's ButtonSelect state
		/// and the display are not touched.
		/// </summary>
		public void ButtonSelectForAilas( int nButtonID )
		{
			if( this.m_SelectedButtonIDList.Count < this.m_SelectMaxNum )
			{
				this.m_SelectedButtonIDList.Add( nButtonID );
				this.m_fIsSelectMax = false;
			}
			else
			{
				this.m_fIsSelectMax = true;
			}
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// Disposes only the designer container; the pooled controls are children and go with
			// base.Dispose.
			if( disposing && ( this.components != null ) )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CButtonPanel
			// 
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ResumeLayout(false);

		}

		#endregion
	}
}
