/*
 * A button that hosts one control in a ToolStripDropDown and opens it beneath itself when the
 * mouse is pressed on the open area. The open area is either the right strip holding the triangle
 * or the whole button, depending on DropDownOpenStyle. OnMouseDown toggles the shared
 * m_fDropDownShow flag, showing or closing the drop-down and invalidating, so OnPaint redraws the
 * triangle pointing up or down. The drop-down's Opening and Closed events are forwarded as
 * DropDownOpening and DropDownClosed, carrying the hosted control's name. OnClick suppresses Click
 * when the cursor is over the open area, or when the preceding mouse-down closed the drop-down.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace DRAVAVEX.DorriNia
{
    public class CDropDownButton : CVisualButton
    {

        #region "イベント引数"

        /// <summary>
        /// ドロップダウンイベント引数クラス
        /// </summary>
        /// <remarks></remarks>
        public class DropDownArgs :EventArgs {

            /// <summary>
            /// Empty by default, so handlers see an empty name when no control is hosted.
            /// </summary>
            private string m_strChildName ="";

            // ドロップダウンに表示している子コントロールの名前 
            public string ChildName {
                get { return m_strChildName; }
                set { m_strChildName = value; }
            }

        }

        #endregion

        #region "イベントハンドラー"

        /// <summary>
        /// ドロップダウンが開かれた時に発生するイベントのデリゲートを宣言
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ddArg"></param>
        public delegate void DropDownOpeningHandler(object sender, DropDownArgs ddArg);

        /// <summary>
        /// ドロップダウンが閉じた時に発生するイベントのデリゲートを宣言
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ddArg"></param>
        public delegate void DropDownClosedHandler(object sender, DropDownArgs ddArg);

        #endregion 

        #region "ENUM"

        /// <summary>
        /// ドロップダウンの表示位置を指定する列挙型
        /// </summary>
        /// <remarks></remarks>

        public enum EDropDownAnchor
        {
            /// <summary>
            /// Shows the drop-down aligned to the button's left edge, offset by the grip margin.
            /// </summary>
            ANCHOR_LEFT,
            /// <summary>
            /// Aligns the drop-down's right edge with the button's right edge using the hosted
            /// item's width; when no item is hosted nothing is shown, although the open flag is
            /// still set.
            /// </summary>
            ANCHOR_RIGHT
        }

        /// <summary>
        /// ドロップダウンの表示指定を▼マークで行うか、ボタン全体で行うかを列挙型
        /// </summary>
        /// <remarks></remarks>

        public enum EDropDownOpenStyle
        {
            /// <summary>
            /// Only the 17-pixel strip at the right edge opens the drop-down (see
            /// MouseCursorOnDropDownOpen).
            /// </summary>
            TRIANGLE_CLICK,
            /// <summary>
            /// The whole client area opens the drop-down; setting this through DropDownOpenStyle
            /// also forces TriangleStyle to NOLINE.
            /// </summary>
            BUTTON_CLICK,
            /// <summary>
            /// Nothing opens the drop-down; the DropDownOpenStyle setter forces TriangleStyle to
            /// NONE.
            /// </summary>
            NONE
        }

        /// <summary>
        /// ボタン上に▽を描画するか指定する列挙型
        /// </summary>
        /// <remarks></remarks>

        public enum ETriangleStyle
        {
            /// <summary>
            /// Draws the separator line and the triangle, and narrows the text area by 17 pixels.
            /// </summary>
            DEFAULT,
            /// <summary>
            /// Draws neither line nor triangle and leaves the text area at full width.
            /// </summary>
            NONE,
            /// <summary>
            /// Draws only the triangle and narrows the text area by 14 pixels.
            /// </summary>
            NOLINE
        }

        #endregion

        #region "メンバー"

        /// <summary>
        /// ドロップダウンを描画するToolStripDropDownコントロール
        /// </summary>
        /// <remarks></remarks>
        private ToolStripDropDown tsDropDown;
        /// <summary>
        /// ドロップダウンフラグ
        /// </summary>
        /// <remarks></remarks>
        private bool m_fDropDownShow;
        /// <summary>
        /// クリックフラグ
        /// </summary>
        /// <remarks></remarks>
        private bool m_fClick;
        /// <summary>
        /// ドロップダウンアンカー
        /// </summary>
        /// <remarks></remarks>
        private EDropDownAnchor m_DropDownAnchor;
        /// <summary>
        /// ▽描画スタイル
        /// </summary>
        /// <remarks></remarks>
        private ETriangleStyle m_ETriangleStyle;
        /// <summary>
        /// ドロップダウン描画スタイル
        /// </summary>
        /// <remarks></remarks>
        private EDropDownOpenStyle m_EOpenStyle;

        /// <summary>
        /// Designer container, disposed with the control when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// プロパティ　ドロップダウン背景色
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        [Category("CVisualDropDownButtonの設定")]
        [System.ComponentModel.Description("ドロップダウン部分の背景色を設定します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color DropDownBackColor
        {
            // Reads and writes the ToolStripDropDown directly, so the color is stored on the
            // drop-down rather than on the button.
            get { return tsDropDown.BackColor; }
            set { tsDropDown.BackColor = value; }
        }

        /// <summary>
        /// ボタンの外観 (007 の印刷画面・ヘッダー設定が Button を指定する)
        /// </summary>
        [DefaultValue(System.Windows.Forms.Appearance.Normal)]
        public System.Windows.Forms.Appearance Appearance { get; set; }

        /// <summary>
        /// 画像と文字の位置関係 (007 の印刷画面が ImageBeforeText を指定する)
        /// </summary>
        [DefaultValue(System.Windows.Forms.TextImageRelation.Overlay)]
        public System.Windows.Forms.TextImageRelation TextImageRelation { get; set; }

        /// <summary>
        /// 視覚スタイルの背景色を使うか (007 の設定画面が true を指定する)
        /// </summary>
        [DefaultValue(false)]
        public bool UseVisualStyleBackColor { get; set; }

        /// <summary>
        /// Read by OnMouseDown each time the drop-down opens, so a change takes effect on the next
        /// open.
        /// </summary>
        [Category("CVisualDropDownButtonの設定")]
        [DefaultValue(EDropDownAnchor.ANCHOR_LEFT)]
        [System.ComponentModel.Description("ドロップダウンの描画位置を設定します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        // ドロップダウン描画位置
        public EDropDownAnchor DropDownAnchor
        {
            get { return m_DropDownAnchor; }
            set { m_DropDownAnchor = value; }
        }

        /// <summary>
        /// プロパティ▽描画スタイル
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        [Category("CVisualDropDownButtonの設定")]
        [DefaultValue( ETriangleStyle.DEFAULT )]
        [System.ComponentModel.Description("ボタン上に▼マークを描画するか設定します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ETriangleStyle TriangleStyle {
            // Read by DrawDropDownIcon and GetTextRect; the setter does not invalidate, so the
            // change appears on the next repaint.
            get { return m_ETriangleStyle; }
            set { m_ETriangleStyle = value; }
        }

        /// <summary>
        /// プロパティドロップダウン描画スタイル
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        [Category("CVisualDropDownButtonの設定")]
        [DefaultValue(EDropDownOpenStyle.TRIANGLE_CLICK)]
        [System.ComponentModel.Description("ドロップダウンの表示を▼マークで行うか、ボタン全体で行うかを設定します。")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public EDropDownOpenStyle DropDownOpenStyle
        {
            get { return m_EOpenStyle; }
            set
            {
                m_EOpenStyle = value;

                // BUTTON_CLICK and NONE overwrite TriangleStyle, while TRIANGLE_CLICK leaves it as
                // it is, so set TriangleStyle after this property when a specific combination is
                // wanted.
                if (m_EOpenStyle == EDropDownOpenStyle.BUTTON_CLICK)
                {
                    this.TriangleStyle = ETriangleStyle.NOLINE;
                }
                else if (m_EOpenStyle == EDropDownOpenStyle.NONE)
                {
                    this.TriangleStyle = ETriangleStyle.NONE;
                }
            }
        }

        /// <summary>
        /// ドロップダウンが開かれた時に発生するイベント
        /// </summary>
        /// <remarks></remarks>
        [Category("CVisualDropDownButtonの設定")]
        public event DropDownOpeningHandler DropDownOpening;

        /// <summary>
        /// ドロップダウンが閉じられた時に発生するイベント
        /// </summary>
        /// <remarks></remarks>
        [Category("CVisualDropDownButtonの設定")]
        public event DropDownClosedHandler DropDownClosed;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public CDropDownButton()
        {
            // Sets the font and the control Name with layout suspended before the drop-down is
            // built.
            InitializeComponent();
            
            // Created in the constructor, so DropDownBackColor and the other members can use
            // tsDropDown at any time after construction.
            this.tsDropDown = new ToolStripDropDown();
            this.tsDropDown.BackColor = SystemColors.ControlLightLight;
            // AutoSize is off so the Width and Height set in SetDropDownControl and
            // ResizeDropDownControl are kept.
            this.tsDropDown.AutoSize = false;
            // Forwards the drop-down's own events to DropDownOpening and DropDownClosed.
            this.tsDropDown.Opening += new System.ComponentModel.CancelEventHandler(this.tsDropDown_Opening);
            this.tsDropDown.Closed += new ToolStripDropDownClosedEventHandler(this.tsDropDown_Closed);

            // Replaces the base button's appearance with a 4-pixel corner radius, an 86 x 23 size
            // and a light gray face.
            this.CornerRadius = 4;
            this.Size = new Size( 86, 23 );
            this.ButtonColor = Color.LightGray;
        }

        /// <summary>
        /// ドロップダウンコントロールを設定メソッド
        /// </summary>
        /// <param name="ctrlDropDown"></param>
        /// <remarks></remarks>
        public void SetDropDownControl( Control ctrlDropDown)
        {
            // Only one control is hosted: earlier items are cleared, and the other members always
            // read Items[0].
            this.tsDropDown.Items.Clear();
            // The 2 and 4 pixels of padding match ResizeDropDownControl; a 200 x 100 control gives
            // a 202 x 104 drop-down.
            this.tsDropDown.Width = ctrlDropDown.Width + 2;
            this.tsDropDown.Height = ctrlDropDown.Height + 4;
            this.tsDropDown.Items.Add(new ToolStripControlHost(ctrlDropDown));
            // The item takes the control's Name, which DropDownOpening and DropDownClosed report
            // as ChildName.
            this.tsDropDown.Items[0].Name = ctrlDropDown.Name;
            this.tsDropDown.Items[0].AutoSize = false;
        }

        /// <summary>
        /// ドロップダウンコントロールを取得するメソッド
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public Control GetDropDownControl()
        {
            //アイテムがない場合 
            if (this.tsDropDown.Items.Count < 1)
            {
                // Null until SetDropDownControl has been called.
                return null;
            }

            // The cast holds because SetDropDownControl is the only member that adds items, and it
            // adds only ToolStripControlHost.
            return ((ToolStripControlHost)this.tsDropDown.Items[0]).Control;
        }

        /// <summary>
        /// Resizes only the drop-down frame, using the same +2 and +4 padding as
        /// SetDropDownControl; the hosted control keeps its own size.
        /// </summary>
        public void ResizeDropDownControl(System.Drawing.Size sizDropDownSize)
        {
            this.tsDropDown.Width = sizDropDownSize.Width + 2;
            this.tsDropDown.Height = sizDropDownSize.Height + 4;
        }

        /// <summary>
        /// ドロップダウンを閉じるメソッド
        /// </summary>
        /// <remarks></remarks>
        public void CloseDropDown()
        {
            // Closing raises tsDropDown_Closed, which clears m_fDropDownShow only when the cursor
            // is outside the button.
            this.tsDropDown.Close();
        }

        /// <summary>
        /// Ｐａｉｎｔイベントオーバーライド
        /// </summary>
        /// <param name="pe"></param>
        /// <remarks></remarks>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            // Drawn after the base paint so the separator and triangle lie on top of the button
            // face.
            DrawDropDownIcon(pe.Graphics);
        }

        /// <summary>
        /// MouseDownイベントオーバーライド
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // OnClick passes a click on only while this flag is set.
            this.m_fClick = true;
            //ドロップダウンが表示されている場合 
            if (m_fDropDownShow)
            {
                //ドロップダウンを閉じる 
                if (this.tsDropDown.Visible)
                {
                    // The flag can still be true after the drop-down closed with the cursor over
                    // the button, so Close is called only when the drop-down is visible.
                    this.tsDropDown.Close();
                }
                // This press only closes the drop-down: the flag is cleared, the triangle is
                // redrawn pointing down, and m_fClick is reset so OnClick raises no Click.
                m_fDropDownShow = false;
                Invalidate(this.ClientRectangle);
                m_fClick = false;
            }
            else if (MouseCursorOnDropDownOpen())
            {
                //ドロップダウン表示指示 
                if (!e.Button.Equals(MouseButtons.Left))
                {
                    // Right or middle presses on the open area do nothing and are not passed to
                    // the base class.
                    m_fClick = false;
                    return;
                }

                //ドロップダウンの描画位置が左の場合 
                if (DropDownAnchor == EDropDownAnchor.ANCHOR_LEFT)
                {
                    // Placed just under the button's bottom edge; for a 23-pixel-high button and a
                    // zero top grip margin the drop-down's top is at y = 24.
                    this.tsDropDown.Show(this, new Point(this.tsDropDown.GripMargin.Left, this.ClientRectangle.Bottom + 1 - this.tsDropDown.GripMargin.Top));
                }
                else if(tsDropDown.Items.Count != 0)
                {
                    // x is the button width minus the item width minus 2; for an 86-pixel button
                    // and a 200-pixel item x = -116, so the drop-down extends to the left.
                    this.tsDropDown.Show(this, new Point(this.Width - (this.tsDropDown.Items[0].Width + 2), this.ClientRectangle.Bottom + 1 - this.tsDropDown.GripMargin.Top));
                }
                //フラグをセット 
                m_fDropDownShow = true;
                //再描画要求 
                Invalidate(this.ClientRectangle);
            }
            else
            {
                // A press outside the open area behaves as a normal button press.
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Clickイベントオーバーライド
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected override void OnClick(EventArgs e)
        {
            //ドロップダウン表示指示の場合 
            if ((MouseCursorOnDropDownOpen()))
            {
                // Presses on the open area never raise Click, so opening the drop-down does not
                // also trigger the button's action.
                return;
            }

            // m_fClick is false after a mouse-down that closed the drop-down or used a non-left
            // button on the open area.
            if (!m_fClick)
            {
                return;
            }

            base.OnClick(e);
        }

        /// <summary>
        /// ドロップダウンが開かれた時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void tsDropDown_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //イベント発生 
            if (this.DropDownOpening != null)
            {
                DropDownArgs ddArg = new DropDownArgs();
                // Items[0] is read only when a control is hosted; otherwise ChildName stays empty.
                if (tsDropDown.Items.Count > 0)
                {
                    ddArg.ChildName = tsDropDown.Items[0].Name;
                }
                // Raised from the drop-down's Opening event; the CancelEventArgs is not passed on,
                // so handlers cannot cancel the opening.
                this.DropDownOpening(this, ddArg);
            }
        }

        /// <summary>
        /// ドロップダウンが閉じられた時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void tsDropDown_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
        {
            //マウスカーソル位置を確保 
            Point p = this.PointToClient( Control.MousePosition );
            //ボタン上にカーソルが無い場合 
            if (!this.ClientRectangle.Contains(p))
            {
                //フラグクリア 
                this.m_fDropDownShow = false;
                //再描画要求 
                this.Invalidate(this.ClientRectangle);
            }

            //イベント発生 
            if (this.DropDownClosed != null)
            {
                DropDownArgs ddArg = new DropDownArgs();
                // As on opening, Items[0] is read only when a control is hosted; an empty
                // drop-down still opens and closes under Mono.
                if (tsDropDown.Items.Count > 0)
                {
                    ddArg.ChildName = tsDropDown.Items[0].Name;
                }
                // Raised after the flag handling above: the flag is already cleared if the cursor
                // left the button, and otherwise stays set until the next press on the button
                // clears it in OnMouseDown.
                this.DropDownClosed(this, ddArg);
            }
        }

        /// <summary>
        /// ドロップダウン▽を描画するメソッド
        /// </summary>
        /// <param name="gpGraphics"></param>
        /// <remarks></remarks>
        private void DrawDropDownIcon(System.Drawing.Graphics gpGraphics)
        {
            Rectangle rectTriangle = new Rectangle();
            //TriangleStyleによって場合分け 
            if (this.TriangleStyle == ETriangleStyle.NONE)
            {
                // NONE draws neither the separator nor the triangle.
                return;
            }
            else if (this.TriangleStyle == ETriangleStyle.DEFAULT)
            {
                //区切り線の位置を求める 
                rectTriangle = ClientRectangle;
                // The separator sits 18 pixels from the right edge; for an 86 x 23 button with
                // CornerRadius 4 it runs from (68, 4) to (68, 18), because Height is used as the
                // end y coordinate.
                rectTriangle.X = rectTriangle.Width - 18;

                rectTriangle.Y = CornerRadius;
                rectTriangle.Height = rectTriangle.Height - rectTriangle.Y - 1;

                //線の色決定（ボタン上下色で分岐） 
                Color RectLineColor = CCommon.ColorFromBackColor(ButtonColor, (this.Enabled));
                // Any color other than white becomes gray, so the separator is only ever white or
                // gray.
                if (RectLineColor != Color.White)
                {
                    RectLineColor = Color.Gray;
                }

                // A Pen holds a GDI+ resource, so it is disposed as soon as the line is drawn.
                Pen penControlCenter = new Pen(RectLineColor);
                //区切り線描画 
                gpGraphics.DrawLine(penControlCenter, rectTriangle.X, rectTriangle.Y, rectTriangle.X, rectTriangle.Height);
                penControlCenter.Dispose();
            }

            //三角印を描画する座標の初期化 
            rectTriangle = new Rectangle(this.ClientRectangle.Width - 20, this.ClientRectangle.Top, 20, this.ClientRectangle.Height);

            //三角印を描画する 
            DrawTriangle(gpGraphics, rectTriangle);
        }


        /// <summary>
        /// 三角印を描画する
        /// </summary>
        /// <param name="gpGraphics"></param>
        /// <param name="rectTriangle"></param>
        /// <remarks></remarks>
        private void DrawTriangle(System.Drawing.Graphics gpGraphics, Rectangle rectTriangle)
        {
            //三角印描画色を取得 
            Point[] tTriangle = new Point[3];
            // The triangle uses the CCommon.ColorFromBackColor result directly, without the gray
            // substitution applied to the separator.
            System.Drawing.SolidBrush sbTriangle = new System.Drawing.SolidBrush(CCommon.ColorFromBackColor(ButtonColor, this.Enabled));
            //点の計算用 
            int x = rectTriangle.Left + ((rectTriangle.Right - rectTriangle.Left) / 2);
            // The triangle is centred in the rightmost 20-pixel strip; for an 86 x 23 button x =
            // 66 + 10 = 76 and y = 0 + 11 = 11.
            int y = rectTriangle.Top + ((rectTriangle.Bottom - rectTriangle.Top) / 2);


            //ドロップダウン表示指示 
            if ((this.m_fDropDownShow && this.DropDownOpenStyle == EDropDownOpenStyle.TRIANGLE_CLICK))
            {
                // Open drop-down in TRIANGLE_CLICK style puts the apex on top, at (76, 9), (72,
                // 13), (80, 13) in the example above, so the triangle points up.
                tTriangle[0].X = x;
                tTriangle[0].Y = y - 2;
                tTriangle[1].X = x - 4;
                tTriangle[1].Y = y + 2;
                tTriangle[2].X = x + 4;
                tTriangle[2].Y = y + 2;
            }
            else
            {

                //点を決める 
                tTriangle[0].X = x - 4;
                // Otherwise the apex is at the bottom, at (72, 9), (80, 9), (76, 13), so the
                // triangle points down.
                tTriangle[0].Y = y - 2;
                tTriangle[1].X = x + 4;
                tTriangle[1].Y = y - 2;
                tTriangle[2].X = x;
                tTriangle[2].Y = y + 2;
            }
            //ブラシの中身を埋めて描画する。 
            gpGraphics.FillPolygon(sbTriangle, tTriangle);
            // The brush is disposed after filling, like the separator pen.
            sbTriangle.Dispose();
        }

        /// <summary>
        /// ▽マークと表示エリアが重ならないように、テキストを描画するRectを求める。
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        protected override Rectangle GetTextRect()
        {
            // Starts from the base class text area and narrows only its width; X, Y and Height are
            // kept.
            Rectangle retrec = base.GetTextRect();

            //▼描画時のリフレッシュ範囲補正 
            if (TriangleStyle == ETriangleStyle.DEFAULT)
            {
                // For a base width of 80, DEFAULT gives 63 and NOLINE gives 66.
                retrec.Width = retrec.Width - 17;
            }
            else if (TriangleStyle == ETriangleStyle.NOLINE)
            {
                retrec.Width = retrec.Width - 14;
            }

            // NONE returns the base rectangle unchanged.
            return retrec;
        }

        /// <summary>
        /// マウスがドロップダウン開く位置にいるか 
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool MouseCursorOnDropDownOpen()
        {
            //マウスカーソルが上にあったらtrue 
            Point p = this.PointToClient(Control.MousePosition);

            //表示エリアを計算 
            Rectangle rectEnable = new Rectangle();

            // NONE never reports the cursor as on the open area, so unless the drop-down is
            // flagged open, OnMouseDown always takes the base press path.
            if (this.DropDownOpenStyle == EDropDownOpenStyle.NONE)
            {
                return false;
            }
            else if (this.DropDownOpenStyle == EDropDownOpenStyle.TRIANGLE_CLICK)
            {

                rectEnable = this.ClientRectangle;
                // The open area is the rightmost 17 pixels; for an 86-pixel width X = 69 and Width
                // = 17, covering x = 69 to 85.
                rectEnable.X = rectEnable.Width - 17;
                rectEnable.Width = rectEnable.Width - rectEnable.X;

            }
            else
            {
                // BUTTON_CLICK: the whole client area opens the drop-down.
                rectEnable = this.ClientRectangle;
            }


            // Uses the live cursor position rather than event coordinates, so it reflects where
            // the mouse is at the moment of the call.
            return rectEnable.Contains(p);
        }

        /// <summary>
        /// Disposes the designer container, then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CDropDownButton
            // 
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0x80)));
            this.Name = "CDropDownButton";
            this.ResumeLayout(false);
        }
    }
}
