/*
 * Translates raw integer codes into the enum values used for layout and display settings, one
 * extension method on int per enum type. Each method seeds its result with a fallback value and
 * then overwrites it only for the codes it recognises, so any unexpected number still yields a
 * usable enum instead of an exception. The methods share no state and can be called in any order.
 * The numeric codes do not follow the enums' declaration order, so each mapping must be read on
 * its own.
 */
using static DRAVAVEX.DorriNia.SCPartFile;

namespace DRAVAVEX.DorriNia
{
    internal static class Extensions
    {
        /// <summary>
        /// Only the code 2 selects COLUMN; every other value, including 0, 1 and negative numbers,
        /// falls back to ROW.
        /// </summary>
        public static EMatrix ToMatrix(this int nNumeric)
        {
            EMatrix eMatrix = EMatrix.ROW;

            if (nNumeric == 2)
            {
                eMatrix = EMatrix.COLUMN;
            }
            else
            {
                eMatrix = EMatrix.ROW;
            }

            return eMatrix;
        }

        /// <summary>
        /// Only 1 means AUTO; any other value, 0 included, gives FIX, so the initial AUTO matters
        /// only for readability.
        /// </summary>
        public static EWidthAdjust ToWidthAdjust(this int nNumeric)
        {
            EWidthAdjust enumRet = EWidthAdjust.AUTO;

            if (nNumeric == 1)
            {
                enumRet = EWidthAdjust.AUTO;
            }
            else
            {
                enumRet = EWidthAdjust.FIX;
            }

            return enumRet;
        }

        /// <summary>
        /// The codes run 0 TOP, 1 BOTTOM, 2 LEFT, 3 RIGHT, and any other value also becomes RIGHT.
        /// For example, 3 and 7 both return RIGHT, so the original code cannot be recovered from
        /// the result.
        /// </summary>
        public static EPosition ToPosition(this int nNumeric)
        {
            EPosition enumRet = EPosition.RIGHT;

            switch (nNumeric)
            {
                case 0:
                    enumRet = EPosition.TOP;
                    break;
                case 3:
                    enumRet = EPosition.RIGHT;
                    break;
                case 1:
                    enumRet = EPosition.BOTTOM;
                    break;
                case 2:
                    enumRet = EPosition.LEFT;
                    break;
                default:
                    {
                        enumRet = EPosition.RIGHT;
                        break;
                    }
            }
            return enumRet;
        }

        /// <summary>
        /// There is no default branch. The initial CROSS is the answer for every code except 1, so
        /// 0, 5 and -1 all give CROSS.
        /// </summary>
        public static EViewType ToViewType(this int nNumeric)
        {
            EViewType ret = EViewType.CROSS;

            switch (nNumeric)
            {
                case 0:
                    ret = EViewType.CROSS;
                    break;

                case 1:
                    ret = EViewType.LIST;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 3 maps to BOTTOM and 4 to RIGHT, the reverse of the order used in ToPosition. Codes
        /// outside 0 to 5, such as 6, keep the initial NONE because the switch has no default.
        /// </summary>
        public static EExpressGraphType ToExpressGraphType(this int nNumeric)
        {
            EExpressGraphType enumRet = EExpressGraphType.NONE;
            switch (nNumeric)
            {
                case 0:
                    enumRet = EExpressGraphType.NONE;
                    break;

                case 1:
                    enumRet = EExpressGraphType.ONLY;
                    break;

                case 2:
                    enumRet = EExpressGraphType.TOP;
                    break;

                case 4:
                    enumRet = EExpressGraphType.RIGHT;
                    break;

                case 3:
                    enumRet = EExpressGraphType.BOTTOM;
                    break;

                case 5:
                    enumRet = EExpressGraphType.LEFT;
                    break;
            }

            return enumRet;
        }

        /// <summary>
        /// Numbering starts at 1, which means NONE. Then 2 is RED, 3 PARENTHESIS, 4 TRIANGLE_WHITE
        /// and 5 TRIANGLE_BLACK. Zero and any other unmatched value also fall back to NONE.
        /// </summary>
        public static EMinusMarkType ToMinusMarkType(this int nNumeric)
        {
            EMinusMarkType enumRet = EMinusMarkType.NONE;
            switch (nNumeric)
            {
                case 1:
                    enumRet = EMinusMarkType.NONE;
                    break;

                case 3:
                    enumRet = EMinusMarkType.PARENTHESIS;
                    break;

                case 2:
                    enumRet = EMinusMarkType.RED;
                    break;

                case 5:
                    enumRet = EMinusMarkType.TRIANGLE_BLACK;
                    break;

                case 4:
                    enumRet = EMinusMarkType.TRIANGLE_WHITE;
                    break;

                default:
                    {
                        enumRet = EMinusMarkType.NONE;
                        break;
                    }
            }

            return enumRet;
        }

        /// <summary>
        /// 0 is BUTTON, 1 NUMERIC and 2 RIFFER; any other code, such as 3, is treated as BUTTON.
        /// </summary>
        public static EItemAttr ToItemAttr(this int nNumeric)
        {
            EItemAttr enumRet = EItemAttr.BUTTON;

            switch (nNumeric)
            {
                case 0:
                    enumRet = EItemAttr.BUTTON;
                    break;

                case 1:
                    enumRet = EItemAttr.NUMERIC;
                    break;

                case 2:
                    enumRet = EItemAttr.RIFFER;
                    break;
                default:
                    {
                        enumRet = EItemAttr.BUTTON;
                        break;
                    }
            }
            return enumRet;
        }

        /// <summary>
        /// Only 2 puts the total at the TOP; 1, 0 and all other codes leave it at the BOTTOM.
        /// </summary>
        public static ETotalPosition ToTotalPosition(this int nNumeric)
        {
            ETotalPosition enumRet = ETotalPosition.BOTTOM;

            switch (nNumeric)
            {
                case 1:
                    enumRet = ETotalPosition.BOTTOM;
                    break;

                case 2:
                    enumRet = ETotalPosition.TOP;
                    break;

                default:
                    {
                        enumRet = ETotalPosition.BOTTOM;
                        break;
                    }
            }
            return enumRet;
        }

        /// <summary>
        /// Only 2 turns omission on; 1, 0 and every other code give NONE.
        /// </summary>
        public static EDataOmission ToDataOmission(this int nNumeric)
        {
            EDataOmission emumRet = EDataOmission.NONE;

            switch (nNumeric)
            {
                case 1:
                    emumRet = EDataOmission.NONE;
                    break;

                case 2:
                    emumRet = EDataOmission.OMISSION;
                    break;
                default:
                    {
                        emumRet = EDataOmission.NONE;
                        break;
                    }
            }

            return emumRet;
        }

        /// <summary>
        /// 0 is LEFT, 1 CENTER and 2 RIGHT. With no default branch, an out-of-range code such as 3
        /// keeps the initial CENTER.
        /// </summary>
        public static EHorizontalAlign ToHorizontalAlign(this int nNumeric)
        {
            EHorizontalAlign enumRet = EHorizontalAlign.CENTER;
            switch (nNumeric)
            {
                case 1:
                    enumRet = EHorizontalAlign.CENTER;
                    break;

                case 0:
                    enumRet = EHorizontalAlign.LEFT;
                    break;

                case 2:
                    enumRet = EHorizontalAlign.RIGHT;
                    break;
            }

            return enumRet;
        }

        /// <summary>
        /// Follows the same 0/1/2 scheme as ToHorizontalAlign: 0 TOP, 1 CENTER, 2 BOTTOM. Any other
        /// code stays at the initial CENTER.
        /// </summary>
        public static EVerticalAlign ToVerticalAlign(this int nNumeric)
        {
            EVerticalAlign enumRet = EVerticalAlign.CENTER;
            switch (nNumeric)
            {
                case 1:
                    enumRet = EVerticalAlign.CENTER;
                    break;

                case 0:
                    enumRet = EVerticalAlign.TOP;
                    break;

                case 2:
                    enumRet = EVerticalAlign.BOTTOM;
                    break;
            }

            return enumRet;
        }
    }
}
