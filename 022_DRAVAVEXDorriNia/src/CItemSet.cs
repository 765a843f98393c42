/*
 * Immutable value and text pair for combo box items. ToString returns Text, so the item shows its
 * text even without a DisplayMember.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// コンボボックスのデータソース項目（値と表示文字列）。DisplayMember "Text", ValueMember "Value".
    /// </summary>
    public class CItemSet
    {
        public int Value { get; private set; }
        public string Text { get; private set; }

        public CItemSet(int nValue, string strText)
        {
            Value = nValue;
            Text = strText;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
