/*
 * Drop-down list of horizontal alignments whose item index is the ETextAlign value itself. Items
 * are filled lazily from the enum's display names, either on the first TextAlign assignment or
 * through an explicit InitComboBoxItem call. TextAlign converts between the two, using centre when
 * nothing is selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 水平位置を選ぶコンボＢＯＸ。項目の並びは CImportHelper.ETextAlign の値と同じで、
    /// 選択インデックスをそのまま列挙値にできる (呼び出し側: CTitleControl, CHeaderItemControl,
    /// CPrintFontSettingControl)。
    /// </summary>
    public class CHorizontalAlignComboBox : ComboBox
    {
        #region [Constructor]
        public CHorizontalAlignComboBox()
        {
            // DropDownList stops free typing, so SelectedIndex is always either -1 or a valid
            // item.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        #endregion

        #region [TextAlign]
        //
        // 選択中の水平位置
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CImportHelper.ETextAlign TextAlign
        {
            // SelectedIndex -1 (no items yet, or nothing chosen) reads as TEXT_ALIGN_CENTER.
            get { return (0 > this.SelectedIndex) ? CImportHelper.ETextAlign.TEXT_ALIGN_CENTER : (CImportHelper.ETextAlign)this.SelectedIndex; }
            set
            {
                // Filling on first set means a caller may assign TextAlign before ever calling
                // InitComboBoxItem.
                if (this.Items.Count == 0) InitComboBoxItem();
                // Index equals enum value only while ETextAlign members are numbered 0, 1, 2… with
                // no gaps.
                this.SelectedIndex = (int)value;
            }
        }
        #endregion

        #region [InitComboBoxItem]
        //
        // コンボＢＯＸの項目を設定する (表示名は列挙値の EnumDisplayName)
        public void InitComboBoxItem()
        {
            // The current choice is saved because Items.Clear resets SelectedIndex.
            int selected = this.SelectedIndex;
            Items.Clear();
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(CImportHelper.ETextAlign));
            foreach (CImportHelper.ETextAlign value in Enum.GetValues(typeof(CImportHelper.ETextAlign)))
            {
                Items.Add(converter.ConvertToString(value));
            }
            // An old index that is still in range is restored; otherwise the selection falls back
            // to centre.
            this.SelectedIndex = (0 <= selected && selected < Items.Count) ? selected : (int)CImportHelper.ETextAlign.TEXT_ALIGN_CENTER;
        }
        #endregion
    }
}
