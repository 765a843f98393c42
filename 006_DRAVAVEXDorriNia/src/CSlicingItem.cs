/*
 * Pairs a slicing item name with a CLinearPosition in IndexPos; neither property is checked.
 */
namespace DRAVAVEX.DorriNia
{
    public class CSlicingItem
    {
        public CSlicingItem()
        {
        }
        public string SlicingItemName
        {
            get;
            set;
        }
        public CLinearPosition IndexPos
        {
            get;
            set;
        }
    }
}
