/*
 * Stores a list table's spec and records, derives a lazily built data-unit list from the records,
 * finds the numeric range over chosen columns, and measures text sizes for layout through graphics
 * created from a private Label. MeasureMaxDataStringSize fills the width and height fields that
 * the two getters below return, so those getters re-measure before reading whenever their font
 * check fails. The copy constructor shares the source's lists, while Clone gives the copy its own
 * cloned records.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

#endregion
namespace DRAVAVEX.DorriNia {
    public class CListTableContents: ICloneable {
        private CListTableSpec m_listSpec;
        protected List<CListTableRecord> m_lRecords = new List<CListTableRecord>();
        /// <summary>
        /// Built on first read of DataList from each record's DataUnit and then kept, so later
        /// changes to m_lRecords are not reflected here.
        /// </summary>
        protected List<CDataUnit> m_lItems;
        private int m_maxCount;
        private Label m_label = new Label();
        private Font m_fontForScale;
        private float m_maxWidth;
        private float m_maxHeight;

        public CListTableContents(int maxCount) {
            m_maxCount = maxCount;
        }
        /// <summary>
        /// Copies the references, so this instance and src share the same spec, record list and
        /// item list, but each keeps its own Label.
        /// </summary>
        public CListTableContents(CListTableContents src) {
            m_listSpec = src.m_listSpec;
            m_lRecords = src.m_lRecords;
            m_lItems = src.m_lItems;
            m_maxCount = src.m_maxCount;
        }

        public CListTableSpec ListSpec {
            get { return m_listSpec; }
            set { m_listSpec = value; }
        }
        public List<CListTableRecord> RecordDataList {
            get { return m_lRecords; }
            set{ m_lRecords=value; }
        }
        public List<CDataUnit> DataList {
            get {
                // Lazy build; this stays null after Clone, so the clone rebuilds it from its own
                // records.
                if (m_lItems == null) {
                    m_lItems = new List<CDataUnit>();
                    foreach(CListTableRecord v in m_lRecords) {
                        m_lItems.Add(v.DataUnit); }
                }
                return m_lItems;
            }
        }
        public int MaxCount {
            get { return m_maxCount; }
        }

        /// <summary>
        /// orders must be non-empty when there are records, since the seed reads orders[0] from the
        /// first record.
        /// </summary>
        public CMinMaxVal GetMinMaxValue(List<int> orders) {//orderは数値データ列配列
            int n = m_lRecords.Count;
            // With no records the range is the default CMinMaxVal, not one with m_enabled set.
            if (n == 0) { return new CMinMaxVal(); }
            double min = m_lRecords[0].NumDataValues[orders[0]],
                max = min;
            // A NaN seed becomes 0, which then stays in the range: seed NaN with later values 5
            // and 7 gives min 0, max 7, while seed 5 gives min 5, max 7.
            if (Double.IsNaN(min)) {
                min = max = 0;
            }
            for (int j = 0; j < orders.Count; j++) {
                for (int i = 0; i < n; i++) {
                    // NaN cells are skipped, so they never widen the range.
                    if (!Double.IsNaN(m_lRecords[i].NumDataValues[orders[j]])) {
                        if (m_lRecords[i].NumDataValues[orders[j]] > max) {
                            max = m_lRecords[i].NumDataValues[orders[j]];
                        }
                        if (m_lRecords[i].NumDataValues[orders[j]] < min) {
                            min = m_lRecords[i].NumDataValues[orders[j]];
                        }
                    }
                }
            }
            return new CMinMaxVal() {
                m_enabled = true,
                m_dMax = max, m_dMin = min 
            };
        }

        /// <summary>
        /// 最も必要になるデータ文字列の高さと長さを測定して記録する
        /// </summary>
        public void MeasureMaxDataStringSize(Font font) {
            Graphics g = m_label.CreateGraphics();
            SizeF maxSize = new SizeF(0.0f, 0.0f);
            int nMaxLength = 0;

            foreach (CListTableRecord v in RecordDataList) {
                SizeF size = g.MeasureString(v.DataUnit.Name, font);
                if (size.Width > maxSize.Width) {
                    maxSize.Width = size.Width;
                }
                if (v.DataUnit.Name.Length > nMaxLength) {
                    nMaxLength = v.DataUnit.Name.Length;
                }
            }
            m_maxWidth = maxSize.Width;
            SizeF oneCharSize = g.MeasureString("高", font);
            // The height covers the longest name written one character per row: a one-character
            // height of 12 and a longest name of 5 characters give 60.
            float columnarHeight = (float)oneCharSize.Height * nMaxLength;
            m_maxHeight = columnarHeight;
            g.Dispose();
            return;
        }
        /// <summary>
        /// 最も必要になるデータ文字列の長さを調べてピクセルで返す。
        /// 必要になったらデータを再スキャンする。
        /// </summary>
        public float MeasureMaxDataStringWidth(Font font) {
            // This re-measures unless m_fontForScale is set and equal to the requested font.
            if (m_fontForScale == null || !m_fontForScale.Equals(font)) {
                MeasureMaxDataStringSize(font);
            }
            return m_maxWidth;
        }
        /// <summary>
        ///  必要になったらデータを再スキャンする。
        /// </summary>
        public float MeasureMaxDataStringColumnarHeight(Font font) {
            if (m_fontForScale == null || !m_fontForScale.Equals(font)) {
                MeasureMaxDataStringSize(font);
            }
            return m_maxHeight;
        }

        /// <summary>
        /// Measures the widest numeric item name from the spec on every call; nothing is stored.
        /// </summary>
        public float MeasureMaxNumStringWidth(Font font) {
            Graphics g = m_label.CreateGraphics();
            SizeF maxSize = new SizeF(0.0f, 0.0f);

            foreach (CNumDataItem v in m_listSpec.NumDataItems) {
                SizeF size = g.MeasureString(v.Name, font);
                if (size.Width > maxSize.Width) {
                    maxSize.Width = size.Width;
                }
            }
            g.Dispose();
            return maxSize.Width;
        }

        public object Clone() {
            CListTableContents ret = new CListTableContents(m_maxCount);
            ret.m_listSpec = m_listSpec;
            // The list is copied first so that each slot can then be replaced by a clone of the
            // matching source record.
            ret.m_lRecords = new List<CListTableRecord>(m_lRecords);
            int n = ret.m_lRecords.Count;
            for (int i = 0; i < n; i++) {
                ret.m_lRecords[i] = (CListTableRecord)(m_lRecords[i].Clone());
            }
            return ret;
        }
    }
}
