/*
 * Describes a rectangular block of cells by its starting row and column, and by a row and column
 * count held between 1 and 8. Row and Col are shown in a property grid as read-only. RowMax and
 * ColMax are hidden from the grid and clamp any value they receive. Clone gives an independent
 * copy.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CHierarchyRange : ICloneable
    {
        #region  私メンバ
        /// <summary>
        /// 開始行番号
        /// </summary>
        private int m_nRow;
        /// <summary>
        /// 開始列番号
        /// </summary>
        private int m_nCol;
        /// <summary>
        /// 行数
        /// </summary>
        private int m_nRowMax;
        /// <summary>
        /// 列数
        /// </summary>
        private int m_nColMax;
        #endregion

        #region プロパティ
        /// <summary>
        /// 開始行番号取得設定
        /// </summary>
        [CPropertyDisplayName("行")]
        [CPropertyOrder(1)]
        [ReadOnly(true)]
        [DefaultValue(1)]
        public int Row
        {
            get
            {
                return m_nRow;
            }
            set
            {
                // Unlike RowMax, there is no range check here: zero, negatives or values above 8
                // are stored as given.
                m_nRow = value;
            }
        }

        /// <summary>
        /// 開始列番号取得設定
        /// </summary>
        [CPropertyDisplayName("列")]
        [CPropertyOrder(2)]
        [ReadOnly(true)]
        [DefaultValue(1)]
        public int Col
        {
            get
            {
                return m_nCol;
            }
            set
            {
                m_nCol = value;
            }
        }

        /// <summary>
        /// 行数取得設定
        /// </summary>
        [Browsable(false)]
        public int RowMax
        {
            get
            {
                return m_nRowMax;
            }
            set
            {
                // Out-of-range counts are clamped, not rejected: setting 12 stores 8, setting 0 or
                // -3 stores 1, and setting 5 stores 5.
                if (8 < value)
                {
                    m_nRowMax = 8;
                }
                else if (1 > value)
                {
                    m_nRowMax = 1;
                }
                else
                {
                    m_nRowMax = value;
                }
            }
        }

        /// <summary>
        /// 列数取得設定
        /// </summary>
        [Browsable(false)]
        public int ColMax
        {
            get
            {
                return m_nColMax;
            }
            set
            {
                // Uses the same 1 to 8 clamp as RowMax, applied to the column count.
                if (8 < value)
                {
                    m_nColMax = 8;
                }
                else if (1 > value)
                {
                    m_nColMax = 1;
                }
                else
                {
                    m_nColMax = value;
                }
            }
        }
        #endregion

        #region コンストラクタ
        public CHierarchyRange()
        {
            m_nRow = 1;
            m_nCol = 1;
            // A new range starts at row 1, column 1 and spans the full 8 rows by 8 columns.
            m_nRowMax = 8;
            m_nColMax = 8;
        }
        #endregion

        #region メソッド
        public object Clone()
        {
            // All four fields are ints, so the shallow member-wise copy shares nothing with the
            // original.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
