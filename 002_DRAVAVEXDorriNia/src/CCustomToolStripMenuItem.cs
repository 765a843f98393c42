/*
 * Gives a menu item a Clone method that builds a new CCustomToolStripMenuItem, copies over the
 * source's event handlers and a fixed list of appearance and behaviour properties, and copies the
 * size only when the source does not size itself.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    #region CCustomToolStripMenuItemクラス
    /// <summary>
    /// ToolStripMenuItemのカスタムクラスです
    /// </summary>
    public class CCustomToolStripMenuItem : ToolStripMenuItem
    {
        #region 公開メソッド
        /// <summary>
        /// 内容を複製して返す
        /// </summary>
        /// <returns>複製したToolStripMenuItem</returns>
        public ToolStripMenuItem Clone()
        {
            var objResult = new CCustomToolStripMenuItem();

            // AddHandlers copies the source's registered delegates into the clone's event list, so
            // Click and other events on the clone call the same handlers. Handlers added to either
            // item later are not shared.
            objResult.Events.AddHandlers(this.Events);
            objResult.AccessibleName = this.AccessibleName;
            objResult.AccessibleRole = this.AccessibleRole;
            objResult.Alignment = this.Alignment;
            objResult.AllowDrop = this.AllowDrop;
            objResult.Anchor = this.Anchor;
            objResult.AutoSize = this.AutoSize;
            objResult.AutoToolTip = this.AutoToolTip;
            objResult.BackColor = this.BackColor;
            objResult.BackgroundImage = this.BackgroundImage;
            objResult.BackgroundImageLayout = this.BackgroundImageLayout;
            objResult.Checked = this.Checked;
            objResult.CheckOnClick = this.CheckOnClick;
            // CheckState is assigned after Checked, so CheckState's value (including
            // Indeterminate) decides the clone's final state.
            objResult.CheckState = this.CheckState;
            objResult.DisplayStyle = this.DisplayStyle;
            objResult.Dock = this.Dock;
            objResult.DoubleClickEnabled = this.DoubleClickEnabled;
            objResult.Enabled = this.Enabled;
            objResult.Font = this.Font;
            objResult.ForeColor = this.ForeColor;
            objResult.Image = this.Image;
            objResult.ImageAlign = this.ImageAlign;
            objResult.ImageScaling = this.ImageScaling;
            objResult.ImageTransparentColor = this.ImageTransparentColor;
            objResult.Margin = this.Margin;
            objResult.MergeAction = this.MergeAction;
            objResult.MergeIndex = this.MergeIndex;
            objResult.Name = this.Name;
            objResult.Overflow = this.Overflow;
            objResult.Padding = this.Padding;
            objResult.RightToLeft = this.RightToLeft;
            objResult.ShortcutKeys = this.ShortcutKeys;
            objResult.ShowShortcutKeys = this.ShowShortcutKeys;
            objResult.Tag = this.Tag;
            objResult.Text = this.Text;
            objResult.TextAlign = this.TextAlign;
            objResult.TextDirection = this.TextDirection;
            objResult.TextImageRelation = this.TextImageRelation;
            objResult.ToolTipText = this.ToolTipText;
            objResult.Available = this.Available;

            //autosizeがfalseの場合のみsizeの情報を取得する
            if (!this.AutoSize)
            {
                // An auto-sized item computes its own size, so a fixed Size is copied only when
                // AutoSize is off. DropDownItems are not copied, so the clone has no sub-items.
                objResult.Size = this.Size;
            }
            return objResult;
        }
        #endregion
    }
    #endregion
}
