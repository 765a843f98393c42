/*
 * Owner-drawn combo box that lists line dash styles and draws each entry as a sample line instead
 * of text. The constructor turns on owner drawing, so every visible item goes through OnDrawItem.
 * InitComboBoxItem fills the list with DashStyle values and selects the first one.
 */
using System;
using System.ComponentModel;
using System.Drawing;                            //Pen
using System.Drawing.Drawing2D;                  //DashStyleを使用する
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CLineTypeComboBox : ComboBox
    {
        private IContainer components;

        #region [OnDrawItem]
        //
        // 項目を描画するイベント

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // These checks skip drawing when there is nothing to show, such as the closed box with
            // no selection, where e.Index is -1.
            if (Items.Count <= 0)
            {
                return;
            }

            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }

            e.DrawBackground();

            using (Pen pen = new Pen(Color.Black, 1))
            {
                // The line sits one third of the control's height below the item's top, measured
                // from the control height rather than the item bounds; with a height of 21 it is 7
                // pixels down. It runs from 2 pixels in to the control width minus a scroll bar
                // width.
                var basePoint = new Point(e.Bounds.X + 2, e.Bounds.Y + this.Height / 3);
                var endPoint = new Point(e.Bounds.X + this.Width - SystemInformation.VerticalScrollBarWidth, e.Bounds.Y + this.Height / 3);

                // Items that are not DashStyle values are drawn with the pen's default solid
                // style.
                if (Items[e.Index] is DashStyle)
                {
                    pen.DashStyle = (DashStyle)Items[e.Index];
                }

                e.Graphics.DrawLine(pen, basePoint, endPoint);
                e.DrawFocusRectangle();
            }
        }
        #endregion

        #region [Constructor]
        //
        // コンストラクタ
        public CLineTypeComboBox()
        {
            InitializeComponent();

            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SelectedIndex = -1;
        }
        #endregion

        #region [InitComboBoxItem]
        //
        // コンボＢＯＸの項目を設定する

        public void InitComboBoxItem()
        {
            Items.Clear();

            try
            {
                // Every DashStyle member except Custom is added in enum order, giving five entries
                // with Solid at index 0.
                foreach (DashStyle dashStyle in Enum.GetValues(typeof(DashStyle)))
                {
                    if (dashStyle == DashStyle.Custom)
                    {
                        continue;
                    }

                    Items.Add(dashStyle);
                }

                // If anything throws, the exception is dropped, the items added so far stay, and
                // this selection is not made.
                this.SelectedIndex = 0;
            }
            catch (Exception)
            { }
        }
        #endregion

        #region [Dispose]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();              //統合されたコンポーネント
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion
    }
}
