/*
 * Hands out colors from a fixed 30-entry palette and tracks which are in use. BorrowColor walks
 * the palette in enum order, takes the first color not yet recorded, and records it in
 * m_UsedColorList under the color's hash code. ReturnColor frees one entry by the same key, and
 * ReturnAllColor frees every entry. The palette itself lives only in GetColor, so the enum order
 * sets the order in which colors are handed out.
 */
using System.Drawing;
using System.Collections.Generic;
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 結合色設定クラス
    /// </summary>
    class CColorMngr
    {
        /// <summary>
        /// 結合色区分(PPT)
        /// </summary>
        public enum ETableJoinColor
        {
            /// <summary>
            /// The declaration order here is the order BorrowColor tries colors in.
            /// </summary>
            JOIN01,
            JOIN02,
            JOIN03,
            JOIN04,
            JOIN05,
            JOIN06,
            JOIN07,
            JOIN08,
            JOIN09,
            JOIN10,
            JOIN11,
            JOIN12,
            JOIN13,
            JOIN14,
            JOIN15,
            JOIN16,
            JOIN17,
            JOIN18,
            JOIN19,
            JOIN20,
            JOIN21,
            JOIN22,
            JOIN23,
            JOIN24,
            JOIN25,
            JOIN26,
            JOIN27,
            JOIN28,
            JOIN29,
            JOIN30,
        };
        /// <summary>
        /// In-use colors keyed by Color.GetHashCode(); presence of a key means that palette color
        /// is currently borrowed.
        /// </summary>
        private Dictionary<int, Color> m_UsedColorList = new Dictionary<int, Color>();
        /// <summary>
        /// 結合色区分から結合色を取得する
        /// </summary>
        /// <param name="eTableJoinColor">結合色区分</param>
        /// <returns>指定された結合色区分の結合色</returns>
        private Color GetColor(ETableJoinColor eTableJoinColor)
        {
            // The white fallback only applies to values outside the 30 enum members, such as an
            // out-of-range integer cast to the enum.
            Color cColor = Color.White; // その他は白を返却

            // Each enum member maps to one fixed ARGB value; editing a value changes which color
            // later borrow calls hand out.
            switch (eTableJoinColor)
            {
                case ETableJoinColor.JOIN01:
                    cColor = Color.FromArgb(241, 144, 195);
                    break;
                case ETableJoinColor.JOIN02:
                    cColor = Color.FromArgb(33, 53, 86);
                    break;
                case ETableJoinColor.JOIN03:
                    cColor = Color.FromArgb(133, 208, 129);
                    break;
                case ETableJoinColor.JOIN04:
                    cColor = Color.FromArgb(252, 253, 147);
                    break;
                case ETableJoinColor.JOIN05:
                    cColor = Color.FromArgb(242, 163, 0);
                    break;
                case ETableJoinColor.JOIN06:
                    cColor = Color.FromArgb(229, 104, 105);
                    break;
                case ETableJoinColor.JOIN07:
                    cColor = Color.FromArgb(127, 87, 255);
                    break;
                case ETableJoinColor.JOIN08:
                    cColor = Color.FromArgb(154, 255, 253);
                    break;
                case ETableJoinColor.JOIN09:
                    cColor = Color.FromArgb(204, 241, 0);
                    break;
                case ETableJoinColor.JOIN10:
                    cColor = Color.FromArgb(50, 95, 114);
                    break;
                case ETableJoinColor.JOIN11:
                    cColor = Color.FromArgb(235, 60, 165);
                    break;
                case ETableJoinColor.JOIN12:
                    cColor = Color.FromArgb(87, 88, 246);
                    break;
                case ETableJoinColor.JOIN13:
                    cColor = Color.FromArgb(70, 177, 59);
                    break;
                case ETableJoinColor.JOIN14:
                    cColor = Color.FromArgb(245, 255, 0);
                    break;
                case ETableJoinColor.JOIN15:
                    cColor = Color.FromArgb(160, 82, 45);
                    break;
                case ETableJoinColor.JOIN16:
                    cColor = Color.FromArgb(255, 228, 225);
                    break;
                case ETableJoinColor.JOIN17:
                    cColor = Color.FromArgb(94, 0, 125);
                    break;
                case ETableJoinColor.JOIN18:
                    cColor = Color.FromArgb(61, 134, 116);
                    break;
                case ETableJoinColor.JOIN19:
                    cColor = Color.FromArgb(211, 255, 204);
                    break;
                case ETableJoinColor.JOIN20:
                    cColor = Color.FromArgb(63, 104, 173);
                    break;
                case ETableJoinColor.JOIN21:
                    cColor = Color.FromArgb(255, 99, 71);
                    break;
                case ETableJoinColor.JOIN22:
                    cColor = Color.FromArgb(26, 186, 238);
                    break;
                case ETableJoinColor.JOIN23:
                    cColor = Color.FromArgb(38, 91, 35);
                    break;
                case ETableJoinColor.JOIN24:
                    cColor = Color.FromArgb(138, 136, 0);
                    break;
                case ETableJoinColor.JOIN25:
                    cColor = Color.FromArgb(210, 105, 30);
                    break;
                case ETableJoinColor.JOIN26:
                    cColor = Color.FromArgb(225, 0, 105);
                    break;
                case ETableJoinColor.JOIN27:
                    cColor = Color.FromArgb(221, 160, 221);
                    break;
                case ETableJoinColor.JOIN28:
                    cColor = Color.FromArgb(193, 198, 188);
                    break;
                case ETableJoinColor.JOIN29:
                    cColor = Color.FromArgb(107, 255, 87);
                    break;
                case ETableJoinColor.JOIN30:
                    cColor = Color.FromArgb(176, 224, 230);
                    break;
                default:
                    // Same fallback as the initial value, kept for out-of-range enum values.
                    cColor = Color.White;
                    break;
            }
            return cColor;
        }
        /// <summary>
        /// 結合色を取得
        /// </summary>
        /// <param name="BorrowColor">取得した結合色を返却</param>
        /// <returns>エラーフラグ</returns>
        public bool BorrowColor(out Color BorrowColor)
        {
            bool bRet = false;
            // Assigned up front because out parameters must be set before any return path.
            BorrowColor = Color.Black;

            // 結合色を順次確認し、空いてる色を発見したら、早々に処理を終了
            foreach (ETableJoinColor eTableJoinColor in System.Enum.GetValues(typeof(ETableJoinColor)))
            {
                // The out value is overwritten on each attempt. If all 30 are in use, the method
                // returns false with the last palette color still in the out value.
                BorrowColor = GetColor(eTableJoinColor);
                int nColorHashCode = BorrowColor.GetHashCode();
                // Keying by hash code means a color counts as taken whenever its hash is already
                // recorded.
                if (m_UsedColorList.ContainsKey(nColorHashCode) == false)
                {
                    // Recording the color reserves it until ReturnColor or ReturnAllColor releases
                    // it.
                    m_UsedColorList.Add(nColorHashCode, BorrowColor);
                    bRet = true;
                    break;
                }
            }

            return bRet;
        }
        /// <summary>
        /// 指定された色を解放する
        /// </summary>
        /// <param name="BorrowColor">解放する結合色</param>
        public bool ReturnColor(Color BorrowColor)
        {
            bool bRet = false;

            // Releases by the color's hash code; passing the value obtained from BorrowColor gives
            // the same key. Dictionary.Remove returns false when nothing was recorded, e.g. on a
            // second return of the same color.
            bRet = m_UsedColorList.Remove(BorrowColor.GetHashCode());

            return bRet;
        }
        /// <summary>
        /// すべての色を解放する
        /// </summary>
        public void ReturnAllColor()
        {
            // After this, BorrowColor starts again from the first palette entry.
            m_UsedColorList.Clear();
        }
    }
}
