/*
 * Lets the user resize any number of attached WinForms controls by dragging their bottom or right
 * edge with the mouse. Attach grows a control to MinimumSize if needed and subscribes to its mouse
 * events; Detach unsubscribes them and restores the default cursor. Each MouseDown records the
 * cursor point, size and location and classifies the point as bottom edge, right edge or interior.
 * A press on an edge sets the resizing flag, MouseMove then resizes from the recorded values, and
 * MouseUp clears the flag. The drag state lives in single fields shared by all attached controls,
 * and each handler first points the Control property at the sender.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{

    /// <summary>
    /// Windowsフォーム上の設定コントロールの移動を制御
    /// </summary>
    public class CMovableController
    {

        /// <summary>
        /// 幅が取り得る値を示す列挙型
        /// </summary>
        public enum EMoveDirection
        {
            NONE = 0,   //対象コントロールのサイズを変更不可
            HEIGHT = 1, //対象コントロールの高さの値のみ変更可
            WIDTH = 2,  //対象コントロールの幅の値のみ変更可
            BOTH = 3,   //対象コントロールの幅 及び 高さの値を変更可
        }

        /// <summary>
        /// Chooses the hover cursor per area in SetupCursor; it does not affect which edges
        /// actually resize, which MoveDirection alone controls.
        /// </summary>
        public enum ECursorChange
        {
            NONE = 0,       //カーソルの形状を変更しない場合
            INNER = 1,      //対象コントロールの内部のみ、カーソルの形状を変更する場合
            HEIGHT = 2,     //対象コントロールの内部と高さに、カーソルの形状を変更する場合
            WIDTH = 3,      //対象コントロールの内部と幅に、カーソルの形状を変更する場合
            BOTH = 4,       //対象コントロール全てに、カーソルの形状を変更する場合
            NOTINNER = 5,   //対象コントロールの内部のみ、カーソルの形状を変更しない場合
            NOTHEIGHT = 6,  //対象コントロールの幅のみ、カーソルの形状を変更する場合
            NOTWIDTH = 7,   //対象コントロールの高さのみ、カーソルの形状を変更する場合
        }

        /// <summary>
        /// 動く対象となるコントロールの位置が取り得る値を示す列挙型
        /// </summary>
        private enum ELocationKind
        {
            /// <summary>
            /// GetLocationKind never returns None; it is only the field's value before the first
            /// MouseDown.
            /// </summary>
            None = 0,
            Inner = 1,     //内部領域
            Lower = 2,     //下部領域
            Right = 3,     //右部領域
        }

        #region private メンバ変数
        /// <summary>
        /// Width in pixels of the strip along the bottom and right edges that counts as a resize
        /// handle; with 3, a control 50 high treats Y 47 to 49 as its bottom edge.
        /// </summary>
        private int m_nResizingBorderWidth = 3;                                //リサイズ枠幅、３で初期化
        /// <summary>
        /// This starting value does not go through the setter check; with the default border width
        /// of 3 that check would require at least 9 in each dimension, which 30 × 30 meets.
        /// </summary>
        private Size m_MinimumSize = new Size(30, 30);                          //動く対象となるコントロールの最小値、横３０、縦３０で初期化
        /// <summary>
        /// Filled only by GetBtnMaxSize when a drag passes the parent's edge, and read right after
        /// by ResizeControl(Size).
        /// </summary>
        private Size m_MaximumSize = new Size(0, 0);                            //枠からはみ出ない、コントロール場大きさを取得
        /// <summary>
        /// Reassigned from the sender on every mouse event, so it refers to whichever attached
        /// control raised the latest event.
        /// </summary>
        private Control m_Control;                                              //対象コントロール
        private bool m_fIsDraggingForResizing;                                  //リサイズ実行中か？の真偽値

        /// <summary>
        /// These three snapshots are taken on MouseDown; every MouseMove computes the new size from
        /// them rather than from the current size, so successive moves do not add up their deltas.
        /// </summary>
        private Size m_ControlBeforeSize;                                       //対象コントロールのサイズ
        private Point m_ControlBeforeLocation;                                  //対象コントロールの位置
        private Point m_CursorBeforeLocation;                                   //対象コントロールのカーソル位置
        private ELocationKind m_eLocationKind;                                  //現在の対象コントロールの位置
        private EMoveDirection m_eMoveDirection;                                //規定以外の値を変えるか判断
        private ECursorChange m_eCursorChange;                                  //規定以外のカーソル形状を変更するか判断

        /// <summary>
        /// Holds each attached control once; Attach checks it before subscribing, so a control
        /// never receives duplicate handlers.
        /// </summary>
        private ArrayList m_AttachedControls = new ArrayList();                 //対象コントロールを保持
        #endregion private メンバ変数


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eMoveDirection">対象コントロールの表示サイズ変更可否</param>
        /// <param name="eCursorChange">対象コントロールのカーソル形状可否</param>
        public CMovableController(EMoveDirection eMoveDirection, ECursorChange eCursorChange)
        {
            m_eMoveDirection = eMoveDirection;
            m_eCursorChange = eCursorChange;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CMovableController()
        {

        }

        #region パブリックプロパティ

        /// <summary>
        /// リサイズ枠幅
        /// </summary>
        public int ResizingBorderWidth
        {
            get
            {
                return m_nResizingBorderWidth;
            }
            set
            {
                // Zero or negative is rejected; with zero the edge strips tested in
                // GetLocationKind would contain no cursor position inside the control.
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("0 以下です。");
                }
                m_nResizingBorderWidth = value;
            }
        }

        /// <summary>
        /// コントロール最小値
        /// </summary>
        public Size MinimumSize
        {
            get
            {
                return m_MinimumSize;
            }
            // Each side must be at least three border widths, for example at least 9 with a border
            // of 3; the rule uses the border width at the time of the call.
            set
            {
                //最小サイズがリサイズ枠幅よりも小さい場合
                if (value.Height < this.ResizingBorderWidth * 3)
                {
                    throw new ArgumentOutOfRangeException("Heightプロパティ が ResizingBorderWidth の 3 倍未満です。");
                }

                //最小サイズがリサイズ枠幅よりも小さい場合
                if (value.Width < this.ResizingBorderWidth * 3)
                {
                    throw new ArgumentOutOfRangeException("Widthプロパティ が ResizingBorderWidth の 3 倍未満です。");
                }

                m_MinimumSize = value;
            }
        }

        /// <summary>
        /// コントロール保持用配列を取得
        /// </summary>
        private ArrayList AttachedControls
        {
            get
            {
                return m_AttachedControls;
            }
        }
        #endregion パブリックプロパティ


        #region プライベートプロパティ
        /// <summary>
        /// 対象コントロールを取得
        /// </summary>
        private Control Control
        {
            get
            {
                return m_Control;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("null です。");
                }

                m_Control = value;
            }
        }

        /// <summary>
        /// 対象コントロールの位置を取得
        /// </summary>
        private Point ControlBeforeLocation
        {
            get
            {
                return m_ControlBeforeLocation;
            }
            set
            {
                m_ControlBeforeLocation = value;
            }
        }

        /// <summary>
        /// 対象コントロールのサイズを取得
        /// </summary>
        private Size ControlBeforeSize
        {
            get
            {
                return m_ControlBeforeSize;
            }
            set
            {
                m_ControlBeforeSize = value;
            }
        }

        /// <summary>
        /// 対象コントロールのカーソル位置を取得
        /// </summary>
        private Point CursorBeforeLocation
        {
            get
            {
                return m_CursorBeforeLocation;
            }
            set
            {
                m_CursorBeforeLocation = value;
            }
        }

        /// <summary>
        /// ドラック時の位置
        /// </summary>
        private ELocationKind DraggingKind
        {
            get
            {
                return m_eLocationKind;
            }
            set
            {
                m_eLocationKind = value;
            }
        }

        /// <summary>
        /// リサイズ中かどうかを取得
        /// </summary>
        private bool IsDraggingForResizing
        {
            get
            {
                return m_fIsDraggingForResizing;
            }
            set
            {
                m_fIsDraggingForResizing = value;
            }
        }

        /// <summary>
        /// サイズが変更できるかどうか取得
        /// </summary>
        public EMoveDirection MoveDirection
        {
            get
            {
                return m_eMoveDirection;
            }
            set
            {
                m_eMoveDirection = value;
            }
        }

        /// <summary>
        /// カーソル形状変更不可取得
        /// </summary>
        public ECursorChange CursorChange
        {
            get
            {
                return m_eCursorChange;
            }
            set
            {
                m_eCursorChange = value;
            }
        }
        #endregion プライベートプロパティ


        /// <summary>
        /// リサイズ用コントロールをアタッチ
        /// </summary>
        /// <param name="anAttachingControl">対象コントロール</param>
        public void Attach(Control anAttachingControl)
        {
            //引数がnullだった場合
            if (anAttachingControl == null)
            {
                throw new ArgumentNullException("null です。");
            }

            //対象コントロールが今の最小サイズ未満の場合
            if (this.IsUnderMinimumSize(anAttachingControl.Size) == true)
            {
                //対象コントロールの高さが最小サイズよりも小さい場合
                if (anAttachingControl.Size.Height < this.MinimumSize.Height)
                {
                    // A control smaller than MinimumSize is grown first, one dimension at a time;
                    // with a minimum of 30 × 30, a 20 × 50 control becomes 30 × 50 and keeps its
                    // height.
                    anAttachingControl.Size = new Size(anAttachingControl.Width, this.MinimumSize.Height);
                }

                //対象コントロールの幅が最小サイズよりも小さい場合
                if (anAttachingControl.Size.Width < this.MinimumSize.Width)
                {
                    anAttachingControl.Size = new Size(this.MinimumSize.Width, anAttachingControl.Height);
                }
            }

            //対象となるコントロールが保持用ArrayListになかった場合
            if (this.AttachedControls.Contains(anAttachingControl) == false)
            {
                // Attaching the same control twice neither adds it again nor doubles its event
                // handlers, because of the Contains check above.
                this.AttachedControls.Add(anAttachingControl);
                this.AttachControlEvent(anAttachingControl);
            }
        }

        /// <summary>
        /// コントロールの切り離し
        /// </summary>
        /// <param name="aDetachingControl">対象コントロール</param>
        public void Detach(Control aDetachingControl)
        {
            //対象コントロールがnullだった時
            if (aDetachingControl == null)
            {
                throw new ArgumentNullException("null です。");
            }

            //対象コントロールが保持用ArrayListにあった場合
            if (this.AttachedControls.Contains(aDetachingControl) == true)
            {
                // Only a control found in the list is changed; one that was never attached is left
                // untouched, cursor included.
                this.AttachedControls.Remove(aDetachingControl);
                this.DetachControlEvent(aDetachingControl);
                // Resets the cursor that SetupCursor may have changed while the control was
                // attached.
                aDetachingControl.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 対象コントロールに対して、イベントを追加
        /// </summary>
        /// <param name="aTargetControl">引数の対象コントロール</param>
        private void AttachControlEvent(Control aTargetControl)
        {
            aTargetControl.MouseDown += new MouseEventHandler(this.AttachedControl_MouseDown);
            aTargetControl.MouseMove += new MouseEventHandler(this.AttachedControl_MouseMove);
            aTargetControl.MouseUp += new MouseEventHandler(this.AttachedControl_MouseUp);
            aTargetControl.Paint += new PaintEventHandler(this.AttachedControl_Paint);            
        }

        /// <summary>
        /// 対象コントロールのイベント削除
        /// </summary>
        /// <param name="aTargetControl">引数の対象コントロール</param>
        private void DetachControlEvent(Control aTargetControl)
        {
            // Removing a newly created delegate works because delegates compare equal when they
            // wrap the same method on the same instance.
            aTargetControl.MouseDown -= new MouseEventHandler(this.AttachedControl_MouseDown);
            aTargetControl.MouseMove -= new MouseEventHandler(this.AttachedControl_MouseMove);
            aTargetControl.MouseUp -= new MouseEventHandler(this.AttachedControl_MouseUp);
            aTargetControl.Paint -= new PaintEventHandler(this.AttachedControl_Paint);
        }

        /// <summary>
        /// 現在の対象コントロールの位置を取得
        /// </summary>
        /// <param name="aCursorLocation">カーソルの位置</param>
        /// <returns>対象コントロールの位置</returns>
        private ELocationKind GetLocationKind(Point aCursorLocation)
        {
            //現在のカーソル位置から
            ELocationKind locationKind;

            //コントロールの下端に調整した領域に対象コントロールがある場合
            if (this.Control.Height - this.ResizingBorderWidth <= aCursorLocation.Y)
            {
                // The bottom test runs first, so the bottom-right corner counts as Lower. Example
                // with a 100 × 50 control and border 3: Y 48 gives Lower at any X, (98, 10) gives
                // Right, and (50, 10) gives Inner.
                locationKind = ELocationKind.Lower;
            }
            //コントロールの右幅から領域に対象コントロールがある場合
            else if (this.Control.Width - this.ResizingBorderWidth <= aCursorLocation.X)
            {
                locationKind = ELocationKind.Right;
            }
            else
            {
                locationKind = ELocationKind.Inner;
            }

            return locationKind;
        }

        /// <summary>
        /// コントロールのサイズが、最小寸法[MinimumSize]未満の場合は、True
        /// </summary>
        /// <param name="aControlSize">対象コントロールのサイズ</param>
        /// <returns>最小サイズを下回っているかどうかの否倍</returns>
        private bool IsUnderMinimumSize(Size aControlSize)
        {
            //対象コントロールが、最小サイズを下回っている場合
            if (aControlSize.Width < this.MinimumSize.Width || aControlSize.Height < this.MinimumSize.Height)
            {
                // True when either dimension is short, so 40 × 20 against a 30 × 30 minimum counts
                // as under minimum.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 対象コントロールのカーソルの設定を行う
        /// </summary>
        /// <param name="aLocationKind">引数のカーソル位置</param>
        private void SetupCursor(ELocationKind aLocationKind)
        {
            //カーソル形状変更不可の場合
            if (this.m_eCursorChange == ECursorChange.NONE)
            {
                // NONE sets the default cursor everywhere and skips the area check.
                this.Control.Cursor = Cursors.Default;
                return;
            }

            //対象となるカーソル位置の判断処理
            switch (aLocationKind)
            {
                //対象カーソルが下端に会った場合
                case ELocationKind.Lower:
                    // On the bottom edge the resize cursor is shown unless the setting is WIDTH,
                    // NOTHEIGHT or INNER; BOTH, HEIGHT, NOTINNER and NOTWIDTH all give SizeNS.
                    if (this.m_eCursorChange == ECursorChange.WIDTH ||
                        this.m_eCursorChange == ECursorChange.NOTHEIGHT ||
                        this.m_eCursorChange == ECursorChange.INNER)
                    {
                        this.Control.Cursor = Cursors.Default;
                        return;
                    }
                    else
                    {
                        this.Control.Cursor = Cursors.SizeNS;
                        return;
                    }

                //対象カーソルが右端にあった場合
                case ELocationKind.Right:
                    // Mirror of the bottom case: HEIGHT, NOTWIDTH and INNER keep the default
                    // cursor, and the other settings show SizeWE.
                    if (this.m_eCursorChange == ECursorChange.HEIGHT ||
                        this.m_eCursorChange == ECursorChange.NOTWIDTH ||
                        this.m_eCursorChange == ECursorChange.INNER)
                    {
                        this.Control.Cursor = Cursors.Default;
                        return;
                    }
                    else
                    {
                        this.Control.Cursor = Cursors.SizeWE;
                        return;
                    }

                //対象カーソルがコントロールの内側にあった場合
                case ELocationKind.Inner:
                    // Inside the control the hand cursor is shown, except for the three NOT
                    // settings.
                    if (this.m_eCursorChange == ECursorChange.NOTINNER ||
                        this.m_eCursorChange == ECursorChange.NOTHEIGHT ||
                        this.m_eCursorChange == ECursorChange.NOTWIDTH)
                    {
                        this.Control.Cursor = Cursors.Default;
                        return;
                    }
                    else
                    {
                        this.Control.Cursor = Cursors.Hand;
                        return;
                    }

                //対象カーソルがその以外にあった場合
                default:
                    this.Control.Cursor = Cursors.Default;
                    return;
            }
        }

        /// <summary>
        /// リサイズ
        /// </summary>
        /// <param name="aCursorLocation">カーソルの座標</param>
        private void ResizeControl(Point aCursorLocation)
        {
            //対象となるコントロール位置に応じて
            switch (this.DraggingKind)
            {
                //対象位置が、下端の場合
                case ELocationKind.Lower:

                    //m_eMoveDirectionの値がNONEかWIDTHの場合には処理しない
                    if (m_eMoveDirection != EMoveDirection.BOTH && m_eMoveDirection != EMoveDirection.HEIGHT)
                    {
                        // A drag on an edge that MoveDirection does not allow returns here without
                        // resizing or refreshing.
                        return;
                    }

                    //マウス位置でドラック開始した位置 - マウスカーソルが現在位置している場所
                    int lHeightDif = this.CursorBeforeLocation.Y - aCursorLocation.Y;
                    // The new height is the starting height plus how far the cursor moved down:
                    // starting at height 50 with the press at Y 48, a cursor at Y 60 gives a
                    // difference of −12 and a height of 62. The cursor is in the control's own
                    // coordinates, whose origin stays put while only the bottom edge moves.
                    Size lNewSizeBottom = new Size(this.ControlBeforeSize.Width, this.ControlBeforeSize.Height - lHeightDif);
                    this.ResizeControl(lNewSizeBottom);
                    break;
                    
                //対象位置が、右端の場合
                case ELocationKind.Right:
                    //m_eMoveDirectionの値がNONEかHEIGHTの場合には処理しない
                    if (m_eMoveDirection != EMoveDirection.BOTH && m_eMoveDirection != EMoveDirection.WIDTH)
                    {
                        return;
                    }

                    //マウス位置でドラック開始した位置 - マウスカーソルが現在位置している場所
                    int lWidthDif = this.CursorBeforeLocation.X - aCursorLocation.X;
                    // Same calculation for width: width 100, press at X 98 and cursor at X 80 give
                    // a difference of 18 and a width of 82, before the minimum and maximum limits
                    // are applied.
                    Size lNewSizeRight = new Size(this.ControlBeforeSize.Width - lWidthDif, this.ControlBeforeSize.Height);
                    this.ResizeControl(lNewSizeRight);
                    break;
            }
            // Reached after a resize, and also when the drag kind is neither edge, in which case
            // it only repaints.
            this.Control.Refresh();
        }

        /// <summary>
        /// 対象コントロールのサイズ変更
        /// </summary>
        /// <param name="aNewSize">新規作成時のサイズ</param>
        private void ResizeControl(Size aNewSize)
        {
            //対象コントロールが最小サイズ未満の場合
            if (IsUnderMinimumSize(aNewSize))
            {
                // The minimum check takes priority, so the parent bound is not tested in the same
                // call. Each dimension is raised to the minimum on its own: a 30 × 30 minimum and
                // a requested 20 × 45 give 30 × 45.
                int lWidth = this.MinimumSize.Width;
                int lHeight = this.MinimumSize.Height;

                //最小サイズよりも大きい場合は
                //そのままサイズを代入
                if (this.MinimumSize.Width < aNewSize.Width)
                {
                    lWidth = aNewSize.Width;
                }
                if (this.MinimumSize.Height < aNewSize.Height)
                {
                    lHeight = aNewSize.Height;
                }

                this.Control.Size = new Size(lWidth, lHeight);
            }
            //コントロール[枠から出ない]上限値
            else if (GetBtnMaxSize(aNewSize) == true)
            {
                // The capped size from GetBtnMaxSize replaces the request only when the cursor is
                // past the parent's bottom or right edge.
                this.Control.Size = new Size(this.m_MaximumSize.Width, this.m_MaximumSize.Height);
            }
            else
            {
                this.Control.Size = aNewSize;
            }
        }

        /// <summary>
        /// Returns true and fills m_MaximumSize when the cursor has gone past the parent's bottom
        /// or right on the dragged edge. Only one side is capped per call, and the bottom is tested first. Requires the
        /// control to have a parent.
        /// </summary>
        private bool GetBtnMaxSize(Size aNewSize)
        {
            bool fIsParentOver = false;
            //マウスの座標を取得
            Point lCursorLocation = this.Control.Parent.PointToClient(Cursor.Position);
            //コントロールの座標を取得
            Point lControlLocation = this.Control.Location;

            int nCursorY = lCursorLocation.Y;
            int nCursorX = lCursorLocation.X;

            int nControlY = lControlLocation.Y;
            int nControlX = lControlLocation.X;

            int nParentHeight = this.Control.Parent.Height;
            int nParentWidth = this.Control.Parent.Width;

            //コントロールの高さを上限にする
            if (this.DraggingKind == ELocationKind.Lower && nParentHeight < nCursorY)
            {
                // Caps the height so the control ends 2 pixels above the parent's bottom: parent
                // height 200 and control Y 50 give 148, while the width keeps the requested value.
                m_MaximumSize.Height = this.Control.Parent.Height - nControlY - 2;
                m_MaximumSize.Width = aNewSize.Width;
                fIsParentOver = true;
            }
            //コントロールの幅を上限にする
            else if (this.DraggingKind == ELocationKind.Right && nParentWidth < nCursorX)
            {
                m_MaximumSize.Height = aNewSize.Height;
                // Same for width: parent width 300 and control X 120 give a width of 178, while
                // the height keeps the requested value.
                m_MaximumSize.Width = this.Control.Parent.Width - nControlX - 2;
                fIsParentOver = true;
            }
            return fIsParentOver;
        }


        /// <summary>
        /// アタッチした対象コントロールのマウスムーブイベント
        /// </summary>
        /// <param name="sender">対象コントロール</param>
        /// <param name="e">引数</param>
        private void AttachedControl_MouseMove(object sender, MouseEventArgs e)
        {
            //引数をControl型にキャストを行う
            this.Control = (Control)sender;
            Point lCursorBeforeLocation = new Point(e.X, e.Y);

            //現在の位置を取得
            ELocationKind locationKind = this.GetLocationKind(lCursorBeforeLocation);

            //リサイズ処理中になかった場合にカーソルの位置情報からカーソル形状を取得
            if (this.IsDraggingForResizing == false)
            {
                // The area is classified on every move but only picks the cursor while no resize
                // is in progress; during a drag the area fixed at MouseDown is used instead.
                this.SetupCursor(locationKind);
            }

            //リサイズ処理中の場合はリサイズ
            if (this.IsDraggingForResizing == true)
            {
                // The flag stays set until MouseUp, so moving off the edge during a drag keeps
                // resizing.
                this.ResizeControl(lCursorBeforeLocation);
            }
        }

        /// <summary>
        /// アタッチした対象コントロールのマウスダウンイベント
        /// </summary>
        /// <param name="sender">対象コントロール</param>
        /// <param name="e">引数</param>
        private void AttachedControl_MouseDown(object sender, MouseEventArgs e)
        {
            //引数をControl型にキャストを行う
            this.Control = (Control)sender;

            this.CursorBeforeLocation = new Point(e.X, e.Y);                 //コントロールの現在位置情報を取得
            this.ControlBeforeSize = this.Control.Size;                           //現在のコントロールの大きさを取得
            this.ControlBeforeLocation = this.Control.Location;

            //リサイズ枠の中クリックしているかの判断
            this.DraggingKind = this.GetLocationKind(new Point(e.X, e.Y));

            //リサイズ処理中判断
            if (this.DraggingKind != ELocationKind.Inner)
            {
                // GetLocationKind returns only Lower, Right or Inner, so any press on either edge
                // starts a resize whatever the button or MoveDirection; MoveDirection is applied
                // later in ResizeControl.
                this.IsDraggingForResizing = true;
            }
        }

        /// <summary>
        /// アタッチした対象コントロールのマウス上がりときのイベント
        /// </summary>
        /// <param name="sender">対象コントロール</param>
        /// <param name="e">引数</param>
        private void AttachedControl_MouseUp(object sender, MouseEventArgs e)
        {
            // リサイズ処理なし。
            this.IsDraggingForResizing = false;
        }

        private void AttachedControl_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
