/*
 * Extension methods that turn CList enums into the strings CList.WriteHTML writes. They give the
 * type attribute value for an EListAttrType, and the start tag name and full end tag for an
 * EListType. Unmapped values, including EListAttrType.NONE, give an empty string.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Listの拡張クラス
    /// </summary>
    public static class ExtendClassOfList
    {

        #region "プロパティ"

        /// <summary>
        /// Values written into the type attribute; the first five are ol numbering styles and the
        /// last three are ul bullet styles.
        /// </summary>
        public const string STR_NUMBER = "1";
        public const string STR_SMALL_LETTER = "a";
        public const string STR_LARGE_LETTER = "A";
        public const string STR_SMALL_ROMAN_NUMERALS = "i";
        public const string STR_LARGE_ROMAN_NUMERALS = "I";
        public const string STR_CIRCLE = "circle";
        public const string STR_DISC = "disc";
        public const string STR_SQUARE = "square";
        /// <summary>
        /// Start names have no brackets because CList writes "&lt;" first and adds attributes
        /// before "&gt;"; the end constants are complete tags.
        /// </summary>
        public const string STR_OL = "ol";
        public const string STR_END_OL = "</ol>";
        public const string STR_UL = "ul";
        public const string STR_END_UL = "</ul>";
        public const string STR_LI = "li";
        public const string STR_END_LI = "</li>";

        #endregion

        /// <summary>
        /// EListAttrTypeをstringに変換するメソッド
        /// </summary>
        /// <param name="eListAttrType"></param>
        /// <returns></returns>
        public static string ConvertString(this CList.EListAttrType eListAttrType)
        {
            // NONE falls to the default and yields empty, but CList skips the type attribute for
            // NONE and does not call this method then.
            string retStr = "";

            switch (eListAttrType)
            {
                // NUMBER gives "1", so an ol with SetType(NUMBER) writes ' type = "1"'.
                case CList.EListAttrType.NUMBER:
                    retStr = STR_NUMBER;
                    break;
                case CList.EListAttrType.SMALL_LETTER:
                    retStr = STR_SMALL_LETTER;
                    break;
                case CList.EListAttrType.LARGE_LETTER:
                    retStr = STR_LARGE_LETTER;
                    break;
                case CList.EListAttrType.SMALL_ROMAN_NUMERALS:
                    retStr = STR_SMALL_ROMAN_NUMERALS;
                    break;
                case CList.EListAttrType.LARGE_ROMAN_NUMERALS:
                    retStr = STR_LARGE_ROMAN_NUMERALS;
                    break;
                case CList.EListAttrType.CIRCLE:
                    retStr = STR_CIRCLE;
                    break;
                case CList.EListAttrType.DISC:
                    retStr = STR_DISC;
                    break;
                case CList.EListAttrType.SQUARE:
                    retStr = STR_SQUARE;
                    break;
                default:
                    // 処理なし
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// EListTypeを終了タグstringに変換するメソッド
        /// </summary>
        /// <param name="eListType"></param>
        /// <returns></returns>
        public static string ConvertString_EndListType(this CList.EListType eListType)
        {
            // An unknown list type gets an empty end tag, so no closing list tag is written.
            string retStr = "";

            switch (eListType)
            {
                case CList.EListType.OL:
                    retStr = STR_END_OL;
                    break;
                case CList.EListType.UL:
                    retStr = STR_END_UL;
                    break;
                default:
                    // 処理なし
                    break;
            }

            return retStr;
        }

        /// <summary>
        /// EListTypをstringに変換するメソッド
        /// </summary>
        /// <param name="eListType"></param>
        /// <returns></returns>
        public static string ConvertString_StartListType(this CList.EListType eListType)
        {
            // Must stay paired with ConvertString_EndListType: OL gives "ol" here and "</ol>"
            // there.
            string retStr = "";

            switch (eListType)
            {
                case CList.EListType.OL:
                    retStr = STR_OL;
                    break;
                case CList.EListType.UL:
                    retStr = STR_UL;
                    break;
                // A value other than OL or UL leaves the result empty, so CList writes a bare "<"
                // directly followed by its attributes.
                default:
                    // 処理なし
                    break;
            }

            return retStr;
        }

    }
}
