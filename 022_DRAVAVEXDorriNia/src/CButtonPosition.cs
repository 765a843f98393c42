/*
 * Lays out fixed-size buttons inside a rectangular client area and maps between button slot
 * indexes and pixel positions. Every change to button size, area size, area origin or view style
 * reruns AdjustButtonPosition, which recomputes the shared row, column and visible-slot counts.
 * GetButtomLocation, GetButtonIndex and the scroll-step getters read those counts, so they always
 * match the latest settings. A slot index runs down columns first in POLY_VER and across rows
 * first in POLY_HOR. The single-line styles just step by whole button heights or widths.
 */
using System.Drawing;
using System;
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ボタン位置指定クラス
    /// </summary>
    public class CButtonPosition
    {
        /*****************************************************************************/
        // メンバ変数
        /*****************************************************************************/
        private EViewStyle m_eViewStyle = EViewStyle.MONO_VER;      // ボタンの並べ方
        /// <summary>
        /// Default size used until ButtonSize is set; AdjustButtonPosition replaces a zero width or
        /// height here with 1.
        /// </summary>
        private Size m_ButtonSize = new Size(70, 30);               // ホ゛タンサイス゛
        /// <summary>
        /// Together with m_ClientAreaPoint this bounds the usable space: the counts use Size minus
        /// Point on each axis, not Size alone.
        /// </summary>
        private Size m_ClientAreaSize;                // 矩形サイズ
        /// <summary>
        /// Origin of slot 0; every button position is offset from this point.
        /// </summary>
        private Point m_ClientAreaPoint;                             // 矩形位置
        /// <summary>
        /// Total slots derived by AdjustButtonPosition, including the extra row or column added
        /// along the scroll direction.
        /// </summary>
        private int m_nVisibleBtnCnt = 0;
        /// <summary>
        /// Number of button rows that fit in one column, never below 1 after AdjustButtonPosition.
        /// </summary>
        private int m_nVerticalViewCnt = 0;
        /// <summary>
        /// Number of buttons that fit in one row, never below 1 after AdjustButtonPosition.
        /// </summary>
        private int m_nHorizonViewCnt = 0;
        /************************************************************/
        /// <summary>
        /// EViewStyle：矩形内のボタンの並べ方
        /// MONO_VER：ヨコ1列、タテに並べる
        /// POLY_VER：タテ優先で複数列に並べる
        /// MONO_HOR：タテ1行、ヨコに並べる
        /// POLY_HOR：ヨコ優先で複数行に並べる
        /// </summary>
        public enum EViewStyle
        {
            MONO_VER,
            POLY_VER,
            MONO_HOR,
            POLY_HOR,
        }
        /*****************************************************************************/
        // プロパティ
        /*****************************************************************************/
        public Size ButtonSize
        {
            get
            {
                return m_ButtonSize;
            }
            set
            {
                m_ButtonSize = value;
                // Recomputing in every setter keeps the counts consistent whatever order the
                // properties are set in, since the result depends only on the current field
                // values.
                this.AdjustButtonPosition();
            }
        }
        /*****************************************************************************/
        // プロパティ
        /*****************************************************************************/
        public Size ClientAreaSize
        {
            get
            {
                return m_ClientAreaSize;
            }
            set
            {
                m_ClientAreaSize = value;
                this.AdjustButtonPosition();
            }
        }
        /*****************************************************************************/
        // プロパティ
        /*****************************************************************************/
        public Point ClientAreaPoint
        {
            get
            {
                return m_ClientAreaPoint;
            }
            set
            {
                m_ClientAreaPoint = value;
                this.AdjustButtonPosition();
            }
        }
        /*****************************************************************************/
        // プロパティ
        /*****************************************************************************/
        public EViewStyle ViewStyle
        {
            get
            {
                return m_eViewStyle;
            }
            set
            {
                m_eViewStyle = value;
                this.AdjustButtonPosition();
            }
        }
        /*****************************************************************************/
        // コンストラクタ
        /*****************************************************************************/
        public CButtonPosition(Size ClientAreaSize, Point ClientAreaPoint)
        {
            // The style is reset to MONO_VER here, and the 70x30 default button size is what the
            // first count calculation uses.
            m_eViewStyle = EViewStyle.MONO_VER;
            m_ClientAreaSize = ClientAreaSize;
            m_ClientAreaPoint = ClientAreaPoint;
            // Runs after both area fields are assigned, because the counts depend on them.
            AdjustButtonPosition();
        }
        /*****************************************************************************/
        // メソッド
        /*****************************************************************************/
        /// <summary>
        /// 指定されたボタン位置オブジェクトの内容を、このオブジェクトにコピー
        /// </summary>
        /// <param name="cButtonPosition">コピー元</param>
        public void Copy(CButtonPosition cButtonPosition)
        {
            // The derived counts are copied directly instead of recomputed; they stay valid
            // because they already match the source's copied fields. A null source throws
            // NullReferenceException.
            this.m_eViewStyle = cButtonPosition.m_eViewStyle;
            this.m_ButtonSize = cButtonPosition.m_ButtonSize;
            this.m_ClientAreaSize = cButtonPosition.m_ClientAreaSize;
            this.m_ClientAreaPoint = cButtonPosition.m_ClientAreaPoint;
            this.m_nVisibleBtnCnt = cButtonPosition.m_nVisibleBtnCnt;
            this.m_nVerticalViewCnt = cButtonPosition.m_nVerticalViewCnt;
            this.m_nHorizonViewCnt = cButtonPosition.m_nHorizonViewCnt;
        }
        //***********************************************************************
        /// <summary>
        ///  ボタンサイズで分割した場合の、表示可能なボタン数を計算する
        ///  画面バッファの関係から、表示ボタン数+1で計算する
        /// </summary>
        //***********************************************************************
        private void AdjustButtonPosition()
        {
            // A zero height is replaced by 1 and stored, so the division below stays finite and
            // ButtonSize reports 1 afterwards.
            if (m_ButtonSize.Height == 0)
            {
                m_ButtonSize.Height = 1;
            }
            // タテ方向の表示可能数を計算
            m_nVerticalViewCnt = (int)Math.Floor((double)(m_ClientAreaSize.Height - m_ClientAreaPoint.Y) / m_ButtonSize.Height);
            // When the area is shorter than one button, or the origin lies below the area height,
            // the result is zero or negative; it is clamped so at least one row exists.
            if (m_nVerticalViewCnt <= 0)
            {
                m_nVerticalViewCnt = 1;
            }
            if (m_ButtonSize.Width == 0)
            {
                m_ButtonSize.Width = 1;
            }
            // ヨコ方向の表示可能数を計算
            m_nHorizonViewCnt = (int)Math.Floor((double)(m_ClientAreaSize.Width - m_ClientAreaPoint.X) / m_ButtonSize.Width);
            if (m_nHorizonViewCnt <= 0)
            {
                m_nHorizonViewCnt = 1;
            }
            // 切り上げ分をプラスする
            switch (m_eViewStyle)
            {
                case EViewStyle.MONO_VER:
                case EViewStyle.POLY_HOR:
                    m_nVerticalViewCnt++;
                    break;
                case EViewStyle.POLY_VER:
                case EViewStyle.MONO_HOR:
                    m_nHorizonViewCnt++;
                    break;
            }
            // タイプ別の表示可能数を計算
            switch (m_eViewStyle)
            {
                // Continuing the 200x100 example: MONO_VER gives 4 slots, MONO_HOR 3, POLY_VER 3x3
                // = 9 and POLY_HOR 4x2 = 8.
                case EViewStyle.MONO_VER:
                    m_nVisibleBtnCnt = m_nVerticalViewCnt;
                    break;
                case EViewStyle.MONO_HOR:
                    m_nVisibleBtnCnt = m_nHorizonViewCnt;
                    break;
                case EViewStyle.POLY_VER:
                    m_nVisibleBtnCnt = m_nVerticalViewCnt * m_nHorizonViewCnt;
                    break;
                case EViewStyle.POLY_HOR:
                    m_nVisibleBtnCnt = m_nVerticalViewCnt * m_nHorizonViewCnt;
                    break;
            }
        }
        /*****************************************************************************/
        /// <summary>
        /// 指定されたボタンの表示位置を取得
        /// </summary>
        /// <param name="nVisibleButtonIndex">検索ボタン位置</param>
        /*****************************************************************************/
        public Point GetButtomLocation(int nVisibleButtonIndex)
        {
            // Stays (0,0) for a style value outside the four enum members.
            Point nPoint = new Point();
            switch (m_eViewStyle)
            {
                case EViewStyle.MONO_VER:
                    nPoint.X = m_ClientAreaPoint.X;
                    // The index is not range-checked, so indexes at or past the visible count give
                    // positions beyond the area.
                    nPoint.Y = m_ClientAreaPoint.Y + (m_ButtonSize.Height * nVisibleButtonIndex);
                    break;
                case EViewStyle.MONO_HOR:
                    nPoint.X = m_ClientAreaPoint.X + (m_ButtonSize.Width * nVisibleButtonIndex);
                    nPoint.Y = m_ClientAreaPoint.Y;
                    break;
                case EViewStyle.POLY_VER:
                    // Column = index / rows and row = index % rows. With 3 rows and a 70x30
                    // button, index 4 lands at column 1, row 1, i.e. origin plus (70, 30).
                    nPoint.X = m_ClientAreaPoint.X + (m_ButtonSize.Width * (nVisibleButtonIndex / m_nVerticalViewCnt));
                    nPoint.Y = m_ClientAreaPoint.Y + (m_ButtonSize.Height * (nVisibleButtonIndex % m_nVerticalViewCnt));
                    break;
                case EViewStyle.POLY_HOR:
                    // Column = index % columns and row = index / columns. With 2 columns, index 3
                    // lands at column 1, row 1.
                    nPoint.X = m_ClientAreaPoint.X + (m_ButtonSize.Width * (nVisibleButtonIndex % m_nHorizonViewCnt));
                    nPoint.Y = m_ClientAreaPoint.Y + (m_ButtonSize.Height * (nVisibleButtonIndex / m_nHorizonViewCnt));
                    break;
            }
            return nPoint;
        }
        /*****************************************************************************/
        /// <summary>
        /// 指定された位置を含むボタンを取得
        /// </summary>
        /// <param name="nPoint">検索位置</param>
        /// <param name="nButtonIndex">出力受け皿</param>
        /// <returns>有無</returns>
        /*****************************************************************************/
        public bool GetButtonIndex(Point nPoint, out int nButtonIndex)
        {
            bool bRet = false;
            Point nButtonMin = new Point();
            // The out value doubles as the loop counter, so it is always assigned.
            nButtonIndex = 0;
            // Slots are tested in index order; if none contains the point, the method returns
            // false with nButtonIndex equal to m_nVisibleBtnCnt.
            for (nButtonIndex = 0; nButtonIndex < m_nVisibleBtnCnt; nButtonIndex++)
            {
                // These offsets repeat the GetButtomLocation formulas so the hit test matches
                // where buttons are drawn.
                switch (m_eViewStyle)
                {
                    case EViewStyle.MONO_VER:
                        nButtonMin.X = m_ClientAreaPoint.X;
                        nButtonMin.Y = m_ClientAreaPoint.Y + (m_ButtonSize.Height * nButtonIndex);
                        break;
                    case EViewStyle.MONO_HOR:
                        nButtonMin.X = m_ClientAreaPoint.X + (m_ButtonSize.Width * nButtonIndex);
                        nButtonMin.Y = m_ClientAreaPoint.Y;
                        break;
                    case EViewStyle.POLY_VER:
                        nButtonMin.X = m_ClientAreaPoint.X + (m_ButtonSize.Width * (nButtonIndex / m_nVerticalViewCnt));
                        nButtonMin.Y = m_ClientAreaPoint.Y + (m_ButtonSize.Height * (nButtonIndex % m_nVerticalViewCnt));
                        break;
                    case EViewStyle.POLY_HOR:
                        nButtonMin.X = m_ClientAreaPoint.X + (m_ButtonSize.Width * (nButtonIndex % m_nHorizonViewCnt));
                        nButtonMin.Y = m_ClientAreaPoint.Y + (m_ButtonSize.Height * (nButtonIndex / m_nHorizonViewCnt));
                        break;
                }
                // Both edges are inclusive, so a point on the border shared by two slots, e.g. Y =
                // 30 with height 30, matches the lower index first.
                if (
                        nButtonMin.X <= nPoint.X
                    &&
                        nPoint.X <= nButtonMin.X + ButtonSize.Width
                    &&
                        nButtonMin.Y <= nPoint.Y
                    &&
                        nPoint.Y <= nButtonMin.Y + ButtonSize.Height
                    )
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }
        /*****************************************************************************/
        /// <summary>
        /// 表示可能ボタン数を返す
        /// </summary>
        /// <returns>数</returns>
        /*****************************************************************************/
        public int GetVisibleBtnCnt()
        {
            // Includes the extra slot added along the scroll direction.
            return this.m_nVisibleBtnCnt;
        }
        /*****************************************************************************/
        /// <summary>
        /// ボタン一頁分を返す
        /// </summary>
        /// <returns>数</returns>
        /*****************************************************************************/
        public int GetScrollLargeChange()
        {
            // One page equals every visible slot, the same value GetVisibleBtnCnt returns.
            return this.m_nVisibleBtnCnt;
        }
        /*****************************************************************************/
        /// <summary>
        /// ボタン一行分を返す
        /// </summary>
        /// <returns>数</returns>
        /*****************************************************************************/
        public int GetScrollSmallChange()
        {
            // One step moves a whole line of slots: 1 for single-line styles, a full column (row
            // count) for POLY_VER, and a full row (column count) for POLY_HOR.
            int nRet = 1;
            switch (m_eViewStyle)
            {
                case EViewStyle.MONO_VER:
                case EViewStyle.MONO_HOR:
                    nRet = 1;
                    break;
                case EViewStyle.POLY_VER:
                    nRet = m_nVerticalViewCnt;
                    break;
                case EViewStyle.POLY_HOR:
                    nRet = m_nHorizonViewCnt;
                    break;
            }
            return nRet;
        }
    }
}
