/*
 * A TreeView that only lets a double-click act when it lands on a node label, and that destroys
 * the native checkbox state image list when disposed. MouseMove stores the latest pointer
 * position, and WndProc hit-tests that position when a double-click arrives. The state image list
 * handle is read with TVM_GETIMAGELIST each time the style changes and once more in Dispose, just
 * before it is freed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
    public class CCustomTreeView : TreeView
    {
        private const uint TV_FIRST = 0x1100;                           // TreeView関連の処理はTV_FIRST + 値
        private const uint TVM_GETIMAGELIST = (TV_FIRST + 8);           // イメージリストハンドルを取得
        private const int TVSIL_NORMAL = 0;                             // Normal Imagelist
        private const int TVSIL_STATE = 2;                              // State Imagelist(Use for the Checkbox)

        /// <summary>
        /// Last non-zero state image list handle seen; zero means none has been found yet.
        /// </summary>
        private IntPtr m_hCheckboxImageList = System.IntPtr.Zero;
        /// <summary>
        /// Client coordinates from the latest MouseMove; WndProc hit-tests this point rather than
        /// reading the position from the message.
        /// </summary>
        private Point m_mousePos;

        [System.Runtime.InteropServices.DllImport("comctl32.dll", CharSet = CharSet.Auto)]
        public static extern bool ImageList_Destroy(IntPtr hImageList);

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        private System.ComponentModel.IContainer components = null;

        public CCustomTreeView()
        {
            this.InitializeComponent();
            MouseMove += new System.Windows.Forms.MouseEventHandler(CCustomTreeView_MouseMove);
        }

        /// <summary>
        /// Adding to the container lets the designer's container dispose this control along with
        /// the form.
        /// </summary>
        public CCustomTreeView(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            this.InitializeComponent();
            MouseMove += new System.Windows.Forms.MouseEventHandler(CCustomTreeView_MouseMove);
        }

        /// <summary>
        /// Only runs when CheckBoxes is set; a zero reply keeps the handle stored earlier.
        /// </summary>
        private void GetImageListHandle()
        {
            if (CheckBoxes)
            {
                IntPtr hImageList;
                try
                {
                    hImageList = SendMessage(Handle, TVM_GETIMAGELIST, new IntPtr(TVSIL_STATE), IntPtr.Zero);
                }
                catch (DllNotFoundException)
                {
                    // No native tree control (Mono): there is no checkbox image list to free.
                    hImageList = IntPtr.Zero;
                }
                if (hImageList != System.IntPtr.Zero)
                {
                    m_hCheckboxImageList = hImageList;
                }
            }
        }

        private void CCustomTreeView_StyleChanged(object sender, EventArgs e)
        {
            GetImageListHandle();
        }

        void CCustomTreeView_MouseMove(object sender, MouseEventArgs e)
        {
            m_mousePos.X = e.X;
            m_mousePos.Y = e.Y;
        }

        protected override void WndProc(ref Message m)
        {
            // Only a double-click whose hit test is Label reaches the base handler. At any other
            // location the message is swallowed with a zero result, so the node does not expand or
            // collapse.
            if (m.Msg == 0x203) //0x203=WM_LBUTTONDBLCLK Image 部分のダブルクリックの場合は折りたたまないように
            {
                if (this.HitTest(m_mousePos).Location == TreeViewHitTestLocations.Label)
                {
                    base.WndProc(ref m);
                    return;
                }
                m.Result = IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            // Re-reads the handle first so that the list currently attached to the control is the
            // one destroyed, before base disposal tears down the window.
            GetImageListHandle();
            if (m_hCheckboxImageList != System.IntPtr.Zero)
            {
                ImageList_Destroy(m_hCheckboxImageList);
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StyleChanged += new System.EventHandler(this.CCustomTreeView_StyleChanged);
        }

        #endregion 
    }
}
