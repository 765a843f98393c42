/*
 * Splits a 32-bit integer into its upper and lower 16-bit halves as signed shorts.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 32ビット値の上位/下位16ビット（終了コードの分解用）
    /// </summary>
    public static class CCommonBit
    {
        public static short HiWord(int nValue)
        {
            // For example, 0x00020001 gives HiWord 2 and LoWord 1; a half equal to 0xFFFF comes
            // out as -1.
            return unchecked((short)((nValue >> 16) & 0xFFFF));
        }

        public static short LoWord(int nValue)
        {
            return unchecked((short)(nValue & 0xFFFF));
        }
    }
}
