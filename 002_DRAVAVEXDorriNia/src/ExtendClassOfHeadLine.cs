/*
 * Extension methods that map a CHeadLine.EHeadLineType to its heading tag name and to its closing
 * tag. CHeadLine.WriteHTML puts the start name after "<" and appends the end string after the
 * text. The two switches must therefore stay in step, so that an h3 start is paired with an h3
 * end.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 見出し説明クラス
    /// </summary>
    public static class ExtendClassOfHeadLine
    {
        /// <summary>
        /// Start names have no angle brackets because CHeadLine writes "&lt;", then any attributes,
        /// then "&gt;"; the end strings are complete tags.
        /// </summary>
        public const string STR_H1 = "h1";
        public const string STR_END_H1 = "</h1>";
        public const string STR_H2 = "h2";
        public const string STR_END_H2 = "</h2>";
        public const string STR_H3 = "h3";
        public const string STR_END_H3 = "</h3>";
        public const string STR_H4 = "h4";
        public const string STR_END_H4 = "</h4>";
        public const string STR_H5 = "h5";
        public const string STR_END_H5 = "</h5>";
        public const string STR_H6 = "h6";
        public const string STR_END_H6 = "</h6>";

        public static string ConvertStartString(this CHeadLine.EHeadLineType eHeadLineType)
        {
            // Empty is returned for any value outside H1 to H6, such as a cast integer 0 or 7.
            string retStr = "";

            switch (eHeadLineType)
            {
                // For H2 the result is "h2", which CHeadLine writes as "<h2>" or "<h2 id = ...>"
                // when attributes are set.
                case CHeadLine.EHeadLineType.H1:
                    retStr = STR_H1;
                    break;
                case CHeadLine.EHeadLineType.H2:
                    retStr = STR_H2;
                    break;
                case CHeadLine.EHeadLineType.H3:
                    retStr = STR_H3;
                    break;
                case CHeadLine.EHeadLineType.H4:
                    retStr = STR_H4;
                    break;
                case CHeadLine.EHeadLineType.H5:
                    retStr = STR_H5;
                    break;
                case CHeadLine.EHeadLineType.H6:
                    retStr = STR_H6;
                    break;
                default:
                    // 処理なし
                    break;
            }

            return retStr;
        }

        public static string ConvertEndString(this CHeadLine.EHeadLineType eHeadLineType)
        {
            // Same default as ConvertStartString, so an unknown level gets no closing tag at all.
            string retStr = "";

            switch (eHeadLineType)
            {
                case CHeadLine.EHeadLineType.H1:
                    retStr = STR_END_H1;
                    break;
                case CHeadLine.EHeadLineType.H2:
                    retStr = STR_END_H2;
                    break;
                case CHeadLine.EHeadLineType.H3:
                    retStr = STR_END_H3;
                    break;
                case CHeadLine.EHeadLineType.H4:
                    retStr = STR_END_H4;
                    break;
                case CHeadLine.EHeadLineType.H5:
                    retStr = STR_END_H5;
                    break;
                case CHeadLine.EHeadLineType.H6:
                    retStr = STR_END_H6;
                    break;
                default:
                    // 処理なし
                    break;
            }

            return retStr;
        }

    }
}
