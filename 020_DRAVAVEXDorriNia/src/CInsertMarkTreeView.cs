/*
 * A TreeView that draws the native Win32 insert mark, a line under a node, for showing where a
 * dragged item will land. When TraceInsertMark is on, mouse moves and expansion keep the mark on
 * the node under the cursor or the node just expanded. The mark colour is converted between RGB
 * and the control's BGR order. Under Mono all native messages are skipped. A static helper sorts a
 * mouse Y into top, middle or bottom bands of a node's bounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;


public class CInsertMarkTreeView : TreeView
{
    const int TV_FIRST = 0x1100;
    const int TVM_SETINSERTMARK = TV_FIRST + 26;
    const int TVM_SETINSERTMARKCOLOR = TV_FIRST + 37;
    const int TVM_GETINSERTMARKCOLOR = TV_FIRST + 38;

    bool _TraceInsertMark = false;

    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, int colorRef);

    /// <summary>
    /// ドラッグ中の挿入位置マークの表示位置を決める
    /// </summary>
    /// <param name="node">挿入位置の土台となるノード</param>
    /// <param name="isAfter">trueの場合は、nodeの下に挿入位置が表示される.falseの場合は上に表示される</param>
    public void SetInsertMark(TreeNode node, bool isAfter)
    {
        // Mono's TreeView draws no native insert mark (no TVM_ messages): nothing to set there.
        if (s_fMono) return;
        Message m = new Message();
        m.HWnd = this.Handle;
        m.Msg = TVM_SETINSERTMARK;
        m.WParam = new IntPtr(isAfter ? -1 : 0); //非0値を入れると、LParamのNodeの下位置へ
        m.LParam = (node == null) ? IntPtr.Zero : node.Handle; //0を入れると、マークが消える

        // The message goes through this control's own WndProc instead of SendMessage, so the
        // native control handles it as its window procedure would.
        this.WndProc(ref m);
        // A zero result means the native control rejected the mark, and the exception carries no
        // message.
        if (m.Result == System.IntPtr.Zero)
        {
            throw new ApplicationException();
        }
    }

    /// <summary>
    /// Mono is detected once per process by whether the Mono.Runtime type can be loaded.
    /// </summary>
    private static readonly bool s_fMono = Type.GetType("Mono.Runtime") != null;
    private Color m_InsertMarkColor = Color.Black;

    public Color InsertMarkColor
    {
        get
        {
            if (s_fMono) return m_InsertMarkColor;   // user32 is not there on Mono: the colour set is the colour read
            // On Windows the colour is read back from the control, not from m_InsertMarkColor. For
            // example, 0x00336699 gives r=0x99, g=0x66, b=0x33, and alpha is always 255.
            int bgrInt = SendMessage(this.Handle, TVM_GETINSERTMARKCOLOR,
                IntPtr.Zero, IntPtr.Zero).ToInt32();
            // BGRからRGB
            int r = (bgrInt & 0xFF);
            int g = (bgrInt & 0xFF00) >> 8;
            int b = (bgrInt & 0xFF0000) >> 16;
            return Color.FromArgb(r, g, b);
        }
        set
        {
            // RGBからBGR
            m_InsertMarkColor = value;
            if (s_fMono) return;
            // Alpha is dropped. For example, R=0x12, G=0x34, B=0x56 packs to 0x563412.
            int bgrInt = value.R | (value.G << 8) | (value.B << 16);
            SendMessage(this.Handle, TVM_SETINSERTMARKCOLOR,
                              IntPtr.Zero, bgrInt);
        }
    }
    public bool TraceInsertMark
    {
        set
        {
            _TraceInsertMark = value;
            if (value)
            { 
                // 現時点のマウスアイコンの位置を取得.
                Point ptCurPos = Control.MousePosition;
                // 座標をコントロールのクライアント領域の値に変換.
                ptCurPos = PointToClient(ptCurPos);

                TreeViewHitTestInfo curItem = this.HitTest(ptCurPos);
    
                // When the cursor is over no node, HitTest's Node is null, which clears the mark
                // instead of placing it.
                SetInsertMark(curItem.Node,true);
            }
            else
            {
                SetInsertMark(null,true);
            }
        }
        get
        {
            return _TraceInsertMark;
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        if( TraceInsertMark)
        {
            // 移動先のNodeに挿入マークを出す.
            TreeViewHitTestInfo curItem = this.HitTest(e.Location);

            SetInsertMark(curItem.Node, true);
        }
        base.OnMouseMove(e);
    }
    protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
    {
        if( TraceInsertMark)
        {
            SetInsertMark(null, true); // 展開時に座標が変わりそうなので消す.
        }
        base.OnBeforeExpand(e);
    }
    protected override void OnAfterExpand(TreeViewEventArgs e)
    {
        if( TraceInsertMark)
        {
            // The mark comes back under the expanded node, not under the cursor, until the next
            // mouse move.
            SetInsertMark(e.Node, true);
        }
        base.OnAfterExpand(e);
    }

    public enum EYPosAtTreeNode: int
    {
        NONE   = 0,
        TOP    = 1,
        MIDDLE = 2,
        BOTTOM = 3
    };
    public static EYPosAtTreeNode GetYPosAtTreeNode(Rectangle Bounds,Point Mouse)
    {
        // The bands are 5 pixels and inclusive at the edges. With Top=100 and Bottom=120, Y
        // 100–105 is TOP, 115–120 is BOTTOM and 106–114 is MIDDLE. When the bounds are 10 pixels
        // or shorter, TOP is tested first and wins the overlap, and MIDDLE may be empty.
        if( (Bounds.Top <= Mouse.Y) && (Mouse.Y <= (Bounds.Top + 5)) )
            return EYPosAtTreeNode.TOP;
        else if( (Bounds.Bottom >= Mouse.Y) && (Mouse.Y >= (Bounds.Bottom - 5)) )
            return EYPosAtTreeNode.BOTTOM;
        else if( ((Bounds.Top + 5) < Mouse.Y) &&(Mouse.Y < (Bounds.Bottom - 5)) )
            return EYPosAtTreeNode.MIDDLE;

        return EYPosAtTreeNode.NONE;
    }


    /// <summary>
    /// The font change runs inside SuspendLayout and ResumeLayout(false), so no layout pass is
    /// forced.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // CInsertMarkTreeView
        // 
        this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.ResumeLayout(false);

    }

}
