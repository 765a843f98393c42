/*
 * Owner-drawn combo box that draws each item's ImageList picture at the left, followed by its
 * text. Items that are CImageComboBoxItem supply the image index. Any other item, or an index
 * outside the list, draws as text only.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ImageList の画像を項目の左に描くコンボＢＯＸ (CPrintForm のプレビュー列数選択)。
    /// 項目は CImageComboBoxItem (表示文字列と画像インデックス)。
    /// </summary>
    public class CImageComboBox : ComboBox
    {
        private ImageList m_imageList;

        public CImageComboBox()
        {
            // OnDrawItem is called only in an owner-draw mode, so this setting is what makes the
            // override below take effect.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>項目の画像</summary>
        public ImageList ImageList
        {
            get { return m_imageList; }
            set { m_imageList = value; }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            // Index can be -1 when the control draws its edit area with nothing selected; only the
            // background and focus are drawn then.
            if (0 <= e.Index && e.Index < this.Items.Count)
            {
                object item = this.Items[e.Index];
                CImageComboBoxItem imageItem = item as CImageComboBoxItem;
                int textLeft = e.Bounds.Left;
                // Requires a CImageComboBoxItem, an assigned ImageList and an index inside
                // Images.Count.
                if (imageItem != null && m_imageList != null && 0 <= imageItem.ImageIndex && imageItem.ImageIndex < m_imageList.Images.Count)
                {
                    m_imageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, imageItem.ImageIndex);
                    // Text is shifted past the image plus a 2-pixel gap: a 16-pixel-wide image
                    // starts the text 18 pixels in.
                    textLeft += m_imageList.ImageSize.Width + 2;
                }
                // GetItemText uses the item's ToString, which for CImageComboBoxItem is its Text.
                TextRenderer.DrawText(e.Graphics, this.GetItemText(item), e.Font,
                    new Rectangle(textLeft, e.Bounds.Top, e.Bounds.Right - textLeft, e.Bounds.Height),
                    e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            // The base call raises the DrawItem event for any external handlers after this
            // drawing.
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// CImageComboBox の項目
    /// </summary>
    public class CImageComboBoxItem
    {
        public CImageComboBoxItem(string text, int imageIndex)
        {
            this.Text = text;
            this.ImageIndex = imageIndex;
        }

        /// <summary>表示文字列</summary>
        public string Text { get; set; }

        /// <summary>ImageList 上の画像インデックス</summary>
        public int ImageIndex { get; set; }

        /// <summary>
        /// Returning Text lets GetItemText show the label rather than the type name.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }
    }
}
