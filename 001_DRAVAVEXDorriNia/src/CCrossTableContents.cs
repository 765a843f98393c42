/*
 * Holds the data behind one cross-tabulation table: row and column header units, the numeric
 * items, and for each numeric item a row-by-column value array, with string, ranking and total
 * arrays kept in parallel lists indexed by numeric item. Callers fill it through the properties,
 * then read min/max ranges for scaling, ranking flags and absolute values. The absolute-value
 * arrays are built lazily on first read and discarded by the setters that replace values, totals
 * or rankings. Header and numeric-item text sizes are measured with a hidden Label's Graphics. The
 * copy constructor shares every list, while Clone shares the values but gives the copy its own
 * header units.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    //データ行ものを抜き出したクラス(テーブル出力に必要な物を抜き出してるだけ(完全クローンではない))
    //テーブルクロス用に変更
    public class CCrossTableContents : System.ICloneable
    {
        /// <summary>
        /// Only stored and returned here; copies made by either constructor path share the same
        /// spec object.
        /// </summary>
        private CCrossTableSpec m_crossSpec;//クロス集計表クラスを追加！！ 22/9/25
        //所有--これがメイン
        protected List<CDataUnit> m_ldataRows = new List<CDataUnit>();//行データ(経営支援、課ってやつ　行名)
        protected List<CDataUnit> m_ldataCols = new List<CDataUnit>();//列データ(経営支援、課ってやつ　列名)
        protected List<CNumDataItem> m_lnumItems = new List<CNumDataItem>();//数値データ(人件費、勤勉手当ってやつ)
        /// <summary>
        /// Indexed as m_ldVals[numeric item][row, col]. GetMinMaxValueTotalRow and
        /// GetMinMaxValueTotalColumn also read row index RowDataList.Count and column index
        /// ColDataList.Count, so arrays they read need one extra row and column holding the sums.
        /// </summary>
        protected List<double[,]> m_ldVals = new List<double[,]>();//数値テーブル（元データ）　順序は　"行"→"列"→"数値のID"　(数値の値ってやつ)
        protected List<string[,]> m_strVals = new List<string[,]>();//文字列テーブル（元データ・ソート前）　順序は　"行"→"列"→"数値のID"　(数値の値ってやつ)
        /// <summary>
        /// Same indexing as m_ldVals. A null entry means ranking is off for that numeric item, and
        /// a cell value of 0 means no rank. The sum flags read the extra row at RowDataList.Count
        /// and the extra column at ColDataList.Count.
        /// </summary>
        protected List<int[,]> m_lRankings = new List<int[,]>();//ランキングの値
        /// <summary>
        /// One array per numeric item, read by index up to RowDataList.Count - 1, so each must be
        /// at least that long.
        /// </summary>
        protected List<double[]> m_ldTotalRow = new List<double[]>();//数値テーブルの行合計　順序は　"行"→"数値のID"　(行合計の値ってやつ)
        /// <summary>
        /// One array per numeric item, read by index up to ColDataList.Count - 1.
        /// </summary>
        protected List<double[]> m_ldTotalCol = new List<double[]>();//数値テーブルの列合計　順序は　"列"→"数値のID"　(列合計の値ってやつ)
        protected List<string[]> m_strTotalRow = new List<string[]>();//文字列テーブルの行合計　順序は　"行"→"数値のID"　(行合計の値ってやつ)
        protected List<string[]> m_strTotalCol = new List<string[]>();//文字列テーブルの列合計　順序は　"列"→"数値のID"　(列合計の値ってやつ)
        //保持用
        protected List<double[,]> m_ldAbsVals = null;//数値テーブルの絶対値　順序は　"行"→"列"→"数値のID"　(数値の値ってやつ)
        /// <summary>
        /// Null is the signal to rebuild; NumDataAbsValues fills this and the two neighbouring
        /// caches together in one pass.
        /// </summary>
        protected List<double[]> m_ldAbsTotalRow = null;//数値テーブルの絶対値・行合計　順序は　"行"→"数値のID"　(行合計の値ってやつ)
        protected List<double[]> m_ldAbsTotalCol = null;//数値テーブルの絶対値・列合計　順序は　"列"→"数値のID"　(列合計の値ってやつ)
        /// <summary>
        /// Set only by the constructors and exposed read-only; nothing here compares it with the
        /// header list sizes.
        /// </summary>
        private int m_rowMaxCount;
        private int m_colMaxCount;

        //ダミー描画用
        private Label m_label = new Label();
        /// <summary>
        /// Compared with the requested font by the Measure...(Font) methods; when equal, the four
        /// sizes below are returned without measuring again.
        /// </summary>
        private Font m_fontForScale;//計測に使ったフォント
        /// <summary>
        /// The four sizes are always filled together by MeasureMaxDataStringWidth from the current
        /// row and column names.
        /// </summary>
        private float m_maxWidthRow;
        private float m_maxWidthCol;
        private float m_maxHeightRow;
        private float m_maxHeightCol;

        //コンストラクタ
        public CCrossTableContents(int rowMaxCount, int colMaxCount)
        {
            // Only the limits are stored; every list starts empty from its initializer and the
            // absolute-value caches start null.
            m_rowMaxCount = rowMaxCount;
            m_colMaxCount = colMaxCount;
        }

        //コンストラクタ
        /// <summary>
        /// 参照のシャローコピー
        /// </summary>
        public CCrossTableContents(CCrossTableContents src)
        {
            // Every list is shared by reference, so adding to or editing a list through either
            // object shows in both. The label and measured sizes are not copied, so the copy
            // measures text on its own.
            m_crossSpec = src.m_crossSpec;
            m_ldataRows = src.m_ldataRows;
            m_ldataCols = src.m_ldataCols;
            m_lnumItems = src.m_lnumItems;
            m_ldVals = src.m_ldVals;
            m_strVals = src.m_strVals;
            m_ldAbsVals = src.m_ldAbsVals;
            m_lRankings = src.m_lRankings;
            m_ldTotalRow = src.m_ldTotalRow;
            m_ldTotalCol = src.m_ldTotalCol;
            m_strTotalRow = src.m_strTotalRow;
            m_strTotalCol = src.m_strTotalCol;
            m_ldAbsTotalRow = src.m_ldAbsTotalRow;
            m_ldAbsTotalCol = src.m_ldAbsTotalCol;
            m_rowMaxCount = src.m_rowMaxCount;
            m_colMaxCount = src.m_colMaxCount;
        }
        public CCrossTableSpec CrossSpec
        {
            get { return m_crossSpec; }
            set { m_crossSpec = value; }
        }
        //クロス集計表データ数値アイテム一覧【Item 2d[行,列]で保存されてる】
        public List<CNumDataItem> NumDataItems
        {
            get { return m_lnumItems; }
            set { m_lnumItems = value; }
        }
        /// <summary>
        /// Returns the row header list itself, so changes to it reach this table.
        /// </summary>
        public List<CDataUnit> GetSwitchableItemList()
        {
            return RowDataList;
        }
        //クロス集計表データの行ヘッダー用データ一覧
        public List<CDataUnit> RowDataList
        {
            get { return m_ldataRows; }
            set { m_ldataRows = value; }
        }
        //クロス集計表データの列ヘッダー用データ一覧//List.index と、NumDataItems.idが一致するわけじゃない？
        public List<CDataUnit> ColDataList
        {
            get { return m_ldataCols; }
            set { m_ldataCols = value; }
        }
        //クロス集計表データの数値実データ一覧
        public List<double[,]> NumDataValues//a = m_lnumItems.Count, c = m_ldataRows.Count (行)縦に
        {
            get { return m_ldVals; }
            // Only replacing the whole list resets the cache; SetInnerValues and writes into
            // existing arrays leave already built absolute arrays as they were.
            set { m_ldVals = value; m_ldAbsVals = null; m_ldAbsTotalRow = null; m_ldAbsTotalCol = null; }//参照先変わるのでキャッシュ飛ばしとく
        }
        //クロス集計表データの文字列実データ一覧
        public List<string[,]> StrDataValues
        {
            get { return m_strVals; }
            set { m_strVals = value; }
        }

        public List<double[,]> NumDataAbsValues//a = m_lnumItems.Count, c = m_ldataRows.Count (行)縦に
        {
            get//プロパティの絶対値取るやつ。参照でOK. 厳密に言えば表データ更新するたびにリセットすると良さ
            {
                // For each numeric item builds a (rows+1)×(cols+1) array: |value| in the data
                // area, |row total| in the last column, |column total| in the last row, and the
                // corner [rows, cols] left at 0. Example with 2 rows, 1 column, values -3 and 4,
                // row totals -3 and 4, column total 1: result rows are [3,3], [4,4], [1,0].
                if (m_ldAbsVals == null)
                {
                    // Sizes come from the header lists, so each m_ldVals entry must be at least
                    // this large and each total array at least this long, or the indexers throw.
                    int maxrow = m_ldataRows.Count;
                    int maxcol = m_ldataCols.Count;
                    m_ldAbsVals = new List<double[,]>();
                    m_ldAbsTotalRow = new List<double[]>();
                    m_ldAbsTotalCol = new List<double[]>();
                    // Runs once per numeric item, so m_ldVals, m_ldTotalRow and m_ldTotalCol each
                    // need an entry for every item.
                    for (int i = 0; i < m_lnumItems.Count; i++)//数値の種類数
                    {
                        double[,] tmp = new double[maxrow + 1, maxcol + 1];//sumrow+sumcol+sum
                        for (int j = 0; j < maxrow; j++)
                        {
                            for (int k = 0; k < maxcol; k++)
                            {
                                double inny = m_ldVals[i][j, k];
                                tmp[j, k] = inny < 0 ? -inny : inny;//絶対値とるだけ
                            }
                        }
                        // The absolute totals are also kept as separate arrays so
                        // NumDataAbsValuesRowTotal and NumDataAbsValuesColTotal can hand them out
                        // directly.
                        double[] tmprow = new double[maxrow];
                        for (int j = 0; j < maxrow; j++)
                        {
                            double rowtotal = m_ldTotalRow[i][j];
                            tmprow[j] = rowtotal < 0 ? -rowtotal : rowtotal;
                            tmp[j, maxcol] = tmprow[j];
                        }
                        double[] tmpcol = new double[maxcol];
                        for (int k = 0; k < maxcol; k++)
                        {
                            double coltotal = m_ldTotalCol[i][k];
                            tmpcol[k] = coltotal < 0 ? -coltotal : coltotal;
                            tmp[maxrow, k] = tmpcol[k];
                        }
                        // The three lists are appended in step, so index i means numeric item i in
                        // all of them.
                        m_ldAbsVals.Add(tmp);
                        m_ldAbsTotalCol.Add(tmpcol);
                        m_ldAbsTotalRow.Add(tmprow);
                    }
                }
                return m_ldAbsVals;

            }
        }
        //クロス集計表データのランキングデータ一覧
        public List<int[,]> Rankings//src.Rankings [a = m_lnumItems.Count, c = m_ldataRows.Count] (行)縦に並んだ箱
        {//[サム行rows、サム列cols]で表示したいので、[そのまま,特殊ケース両方]をそれぞれ保持しておくべきかも
            get { return m_lRankings; }
            set { m_lRankings = value; m_ldAbsVals = null; m_ldAbsTotalRow = null; m_ldAbsTotalCol = null; }//参照先変わるのでキャッシュ飛ばしとく
        }
        /// <summary>
        /// numId must be within the list, otherwise the indexer throws before the null test.
        /// </summary>
        public bool IsRankingEnabled(int numId)//Rankingが有効(TrueかFalseか)
        {
            return m_lRankings[numId] != null;
        }
        public bool IsRankingEnabled(int numId, int nRow, int nCol)
        {
            bool bRet = false;
            if (m_lRankings[numId] != null)
            {
                // True only when the item's ranking array exists and the cell holds a nonzero
                // rank; 0 counts as unranked.
                if (numId < m_lRankings.Count && nRow < m_lRankings[numId].Length && m_lRankings[numId][nRow, nCol] != 0)
                {
                    bRet = true;
                }
            }
            return bRet;
        }
        public bool IsRankingEnabledForSumRow(int numId)
        {
            // Reads the extra sum row at index RowDataList.Count, column 0; the ranking array must
            // include that row.
            return m_lRankings[numId][m_ldataRows.Count, 0] != 0;
        }
        public bool IsRankingEnabledForSumCol(int numId)
        {
            // Reads the extra sum column at index ColDataList.Count, row 0.
            return m_lRankings[numId][0, m_ldataCols.Count] != 0;
        }
        //クロス集計表データの数値行合計実データ一覧
        public List<double[]> NumDataValuesRowTotal//m_lnumItems.Count (ex) 20
        {
            get { return m_ldTotalRow; }
            // Also clears the absolute-value cache, because those arrays embed the totals.
            set { m_ldTotalRow = value; m_ldAbsVals = null; m_ldAbsTotalRow = null; m_ldAbsTotalCol = null; }
        }

        //クロス集計表データの数値列合計実データ一覧
        public List<double[]> NumDataValuesColTotal
        {
            get { return m_ldTotalCol; }
            set { m_ldTotalCol = value; m_ldAbsVals = null; m_ldAbsTotalRow = null; m_ldAbsTotalCol = null; }
        }
        //クロス集計表データの文字列行合計実データ一覧
        public List<string[]> StrNumDataValuesRowTotal
        {
            get { return m_strTotalRow; }
            set { m_strTotalRow = value; }
        }

        //クロス集計表データの文字列列合計実データ一覧
        public List<string[]> StrNumDataValuesColTotal
        {
            get { return m_strTotalCol; }
            set { m_strTotalCol = value; }
        }

        /// <summary>
        /// numDataValuesの絶対値を実データとして、クロス集計表データの数値行合計実データ一覧を取得（取得時にデータを作る）
        /// </summary>
        public List<double[]> NumDataAbsValuesRowTotal
        {
            get
            {
                if (m_ldAbsTotalRow == null)
                {
                    // The combined list is discarded; the call is made only so that all three
                    // caches get filled.
                    List<double[,]> dummy = this.NumDataAbsValues;
                }
                return m_ldAbsTotalRow;
            }
        }

        /// <summary>
        /// numDataValuesの絶対値を実データとして、クロス集計表データの数値列合計実データ一覧を取得
        /// </summary>
        public List<double[]> NumDataAbsValuesColTotal
        {
            get
            {
                if (m_ldAbsTotalCol == null)
                {
                    List<double[,]> dummy = this.NumDataAbsValues;
                }
                return m_ldAbsTotalCol;
            }
        }

        public int RowMaxCount
        {
            get { return m_rowMaxCount; }
        }
        public int ColMaxCount
        {
            get { return m_colMaxCount; }
        }
        public double[,] GetInnerValues(int whichNumItem)//ホームベース行数の数値配列出す
        {
            // Returns the stored array, so edits through it change the table directly.
            return m_ldVals[whichNumItem];
        }
        public void SetInnerValues(int whichNumItem, double[,] vals)
        {
            // Replaces an existing entry; the list must already hold an index whichNumItem.
            m_ldVals[whichNumItem] = vals;
        }
        public double GetOneInnerValue(int whichNumItem, int row, int col)
        {
            return m_ldVals[whichNumItem][row, col];
        }


        //cloneメソッド
        public object Clone()
        {
            // Lists not assigned below keep their empty initializers in the clone: string tables,
            // rankings and totals are not carried over, and the absolute caches start null.
            CCrossTableContents theClone = new CCrossTableContents(m_rowMaxCount, m_colMaxCount);
            theClone.m_crossSpec = m_crossSpec;
            theClone.m_lnumItems = this.m_lnumItems;
            theClone.m_ldVals = this.m_ldVals;

            //CDataUnitはソートで使用するので深いクローン
            theClone.m_ldataRows = new List<CDataUnit>(this.m_ldataRows);
            for (int i = 0, max = theClone.m_ldataRows.Count; i < max; i++)
            {
                theClone.m_ldataRows[i] = (CDataUnit)this.m_ldataRows[i].Clone();
            }
            theClone.m_ldataCols = new List<CDataUnit>(this.m_ldataCols);
            for (int i = 0, max = theClone.m_ldataCols.Count; i < max; i++)
            {
                theClone.m_ldataCols[i] = (CDataUnit)this.m_ldataCols[i].Clone();
            }
            return theClone;
        }
        public CMinMaxVal GetMinMaxValue(int numOrder)
        {
            CMinMaxVal ret = new CMinMaxVal();

            //洞察シートだと行が0になることがある!!
            int nRow = m_ldataRows.Count;
            int nCol = m_ldataCols.Count;
            if (nRow == 0 || nCol == 0)
            {
                return ret;
            }


            List<double[,]> LList = this.m_ldVals;
            double max, min;
            max = min = LList[numOrder][0, 0];
            // The seed is the first cell; a NaN there seeds 0, which then stays in the range.
            // Example: cells NaN, 5, 7 give min 0 and max 7, while cells 5, 7 give min 5 and max
            // 7.
            if (double.IsNaN(max))
            {
                max = min = 0;
            }

            for (int i = 0; i < nRow; i++)
            {
                for (int j = 0; j < nCol; j++)
                {
                    if (!double.IsNaN(LList[numOrder][i, j]))
                    {
                        if (LList[numOrder][i, j] > max)
                        {
                            max = LList[numOrder][i, j];
                        }
                        if (LList[numOrder][i, j] < min)
                        {
                            min = LList[numOrder][i, j];
                        }
                    }
                }
            }

            ret.m_enabled = true;
            ret.m_dMax = max;
            ret.m_dMin = min;

            return ret;
        }

        //row total
        public CMinMaxVal GetMinMaxRowTotalValue(int numOrder)
        {
            CMinMaxVal ret = new CMinMaxVal();

            //洞察シートだと行が0になることがある!!
            int nRow = m_ldataRows.Count;
            int nCol = m_ldataCols.Count;
            if (nRow == 0 || nCol == 0)
            {
                return ret;
            }


            // One total per row; the column count check still stops it when the table has no
            // columns.
            List<double[]> LList = this.m_ldTotalRow;
            double max, min;
            max = min = LList[numOrder][0];
            if (double.IsNaN(max))
            {
                max = min = 0;
            }

            for (int i = 0; i < nRow; i++)
            {
                if (!double.IsNaN(LList[numOrder][i]))
                {
                    if (LList[numOrder][i] > max)
                    {
                        max = LList[numOrder][i];
                    }
                    if (LList[numOrder][i] < min)
                    {
                        min = LList[numOrder][i];
                    }
                }
            }

            ret.m_enabled = true;
            ret.m_dMax = max;
            ret.m_dMin = min;

            return ret;
        }
        //col total
        public CMinMaxVal GetMinMaxColumnTotalValue(int numOrder)
        {
            CMinMaxVal ret = new CMinMaxVal();

            //洞察シートだと行が0になることがある!!
            int nRow = m_ldataRows.Count;
            int nCol = m_ldataCols.Count;
            if (nRow == 0 || nCol == 0)
            {
                return ret;
            }


            // One total per column, scanned the same way with the same NaN seed rule.
            List<double[]> LList = this.m_ldTotalCol;
            double max, min;
            max = min = LList[numOrder][0];
            if (double.IsNaN(max))
            {
                max = min = 0;
            }

            for (int i = 0; i < nCol; i++)
            {
                if (!double.IsNaN(LList[numOrder][i]))
                {
                    if (LList[numOrder][i] > max)
                    {
                        max = LList[numOrder][i];
                    }
                    if (LList[numOrder][i] < min)
                    {
                        min = LList[numOrder][i];
                    }
                }
            }

            ret.m_enabled = true;
            ret.m_dMax = max;
            ret.m_dMin = min;

            return ret;
        }

        public CMinMaxVal GetMinMaxValueSpecifiedRow(long specifiedRow, List<int> orders)
        {
            CMinMaxVal ret = new CMinMaxVal();
            List<double[,]> LList = this.m_ldVals;

            //洞察シートだと行が0になることがある!!
            int nRow = m_ldataRows.Count;
            int nCol = m_ldataCols.Count;
            if (nRow == 0 || nCol == 0)
            {
                return ret;
            }

            double max, min;
            // orders must hold at least one numeric item index. The min and max are taken over
            // every listed item's cells in this one row.
            max = min = LList[orders[0]][specifiedRow, 0];
            if (double.IsNaN(max))
            {
                max = min = 0;
            }

            for (int numidx = 0; numidx < orders.Count; numidx++)
            {
                for (int j = 0; j < nCol; j++)
                {
                    if (!double.IsNaN(LList[orders[numidx]][specifiedRow, j]))
                    {
                        if (LList[orders[numidx]][specifiedRow, j] > max)
                        {
                            max = LList[orders[numidx]][specifiedRow, j];
                        }
                        if (LList[orders[numidx]][specifiedRow, j] < min)
                        {
                            min = LList[orders[numidx]][specifiedRow, j];
                        }
                    }
                }
            }
            ret.m_enabled = true;
            ret.m_dMax = max;
            ret.m_dMin = min;

            return ret;
        }
        public CMinMaxVal GetMinMaxValueSpecifiedRowTotalNum(long specifiedRow, List<int> orders)
        {
            CMinMaxVal ret = new CMinMaxVal();
            List<double[,]> LList = this.m_ldVals;

            //洞察シートだと行が0になることがある!!
            int nRow = m_ldataRows.Count;
            int nCol = m_ldataCols.Count;
            if (nRow == 0 || nCol == 0)
            {
                return ret;
            }
            double[] tmp = new double[nCol];
            // Builds one stacked value per column by summing the listed items, with NaN cells
            // adding nothing. Example with orders {0,1}: item 0 row [1, NaN] and item 1 row [2, 3]
            // give sums [3, 3], so min = max = 3.
            for (int j = 0; j < nCol; j++)//原点はずれるとこだけど、ここでは最大最小を見るので問題ない
            {
                tmp[j] = 0;
                for (int numidx = 0; numidx < orders.Count; numidx++)
                {
                    if (!double.IsNaN(LList[orders[numidx]][specifiedRow, j]))
                    {
                        tmp[j] += m_ldVals[orders[numidx]][specifiedRow, j];
                    }
                }
            }
            double max, min;
            max = min = tmp[0];
            if (double.IsNaN(max))
            {
                max = min = 0;
            }
            for (int j = 0; j < nCol; j++)
            {
                if (!double.IsNaN(tmp[j]))
                {
                    if (tmp[j] > max)
                    {
                        max = tmp[j];
                    }
                    if (tmp[j] < min)
                    {
                        min = tmp[j];
                    }
                }
            }
            ret.m_enabled = true;
            ret.m_dMax = max;
            ret.m_dMin = min;

            return ret;
        }
        public CMinMaxVal GetMinMaxValueSpecifiedColumn(long specifiedCol, List<int> orders)
        {
            CMinMaxVal ret = new CMinMaxVal();
            List<double[,]> LList = this.m_ldVals;

            //洞察シートだと行が0になることがある!!
            int nRow = m_ldataRows.Count;
            int nCol = m_ldataCols.Count;
            if (nRow == 0 || nCol == 0)
            {
                return ret;
            }

            double max, min;
            // Same as the row version but walks down one column across the listed items; orders
            // must not be empty.
            max = min = LList[orders[0]][0, specifiedCol];
            if (double.IsNaN(max))
            {
                max = min = 0;
            }

            for (int numidx = 0; numidx < orders.Count; numidx++)
            {
                for (int j = 0; j < nRow; j++)
                {
                    if (!double.IsNaN(LList[orders[numidx]][j, specifiedCol]))
                    {
                        if (LList[orders[numidx]][j, specifiedCol] > max)
                        {
                            max = LList[orders[numidx]][j, specifiedCol];
                        }
                        if (LList[orders[numidx]][j, specifiedCol] < min)
                        {
                            min = LList[orders[numidx]][j, specifiedCol];
                        }
                    }
                }
            }
            ret.m_enabled = true;
            ret.m_dMax = max;
            ret.m_dMin = min;

            return ret;
        }
        public CMinMaxVal GetMinMaxValueSpecifiedColumnTotalNum(long specifiedCol, List<int> orders)
        {
            CMinMaxVal ret = new CMinMaxVal();
            List<double[,]> LList = this.m_ldVals;

            //洞察シートだと行が0になることがある!!
            int nRow = m_ldataRows.Count;
            int nCol = m_ldataCols.Count;
            if (nRow == 0 || nCol == 0)
            {
                return ret;
            }
            double[] tmp = new double[nRow];
            // One stacked value per row, summing the listed items' cells in this column and
            // skipping NaN.
            for (int j = 0; j < nRow; j++)
            {
                tmp[j] = 0;
                for (int numidx = 0; numidx < orders.Count; numidx++)
                {
                    if (!double.IsNaN(LList[orders[numidx]][j, specifiedCol]))
                    {
                        tmp[j] += m_ldVals[orders[numidx]][j, specifiedCol];
                    }
                }
            }
            double max, min;
            max = min = tmp[0];
            if (double.IsNaN(max))
            {
                max = min = 0;
            }
            for (int j = 0; j < nRow; j++)
            {
                if (!double.IsNaN(tmp[j]))
                {
                    if (tmp[j] > max)
                    {
                        max = tmp[j];
                    }
                    if (tmp[j] < min)
                    {
                        min = tmp[j];
                    }
                }
            }
            ret.m_enabled = true;
            ret.m_dMax = max;
            ret.m_dMin = min;

            return ret;
        }

        public CMinMaxVal GetMinMaxValueTotalRow(List<int> orders)
        {
            CMinMaxVal ret = new CMinMaxVal();
            List<double[,]> LList = this.m_ldVals;

            // The sum row is stored inside each m_ldVals array at index RowDataList.Count, just
            // past the data rows.
            int specifiedRow = m_ldataRows.Count;

            int nRow = m_ldataRows.Count;
            int nCol = m_ldataCols.Count;
            if (nRow == 0 || nCol == 0)
            {
                return ret;
            }

            double max, min;
            max = min = LList[orders[0]][specifiedRow, 0];
            if (double.IsNaN(max))
            {
                max = min = 0;
            }

            for (int numidx = 0; numidx < orders.Count; numidx++)
            {
                for (int j = 0; j < nCol; j++)
                {
                    if (!double.IsNaN(LList[orders[numidx]][specifiedRow, j]))
                    {
                        if (LList[orders[numidx]][specifiedRow, j] > max)
                        {
                            max = LList[orders[numidx]][specifiedRow, j];
                        }
                        if (LList[orders[numidx]][specifiedRow, j] < min)
                        {
                            min = LList[orders[numidx]][specifiedRow, j];
                        }
                    }
                }
            }
            ret.m_enabled = true;
            ret.m_dMax = max;
            ret.m_dMin = min;

            return ret;
        }
        public CMinMaxVal GetMinMaxValueTotalColumn(List<int> orders)
        {
            CMinMaxVal ret = new CMinMaxVal();
            List<double[,]> LList = this.m_ldVals;

            // The sum column sits at index ColDataList.Count, just past the data columns.
            int specifiedCol = m_ldataCols.Count;
            int nRow = m_ldataRows.Count;
            int nCol = m_ldataCols.Count;
            if (nRow == 0 || nCol == 0)
            {
                return ret;
            }

            double max, min;
            max = min = LList[orders[0]][0, specifiedCol];
            if (double.IsNaN(max))
            {
                max = min = 0;
            }

            for (int numidx = 0; numidx < orders.Count; numidx++)
            {
                for (int j = 0; j < nRow; j++)
                {
                    if (!double.IsNaN(LList[orders[numidx]][j, specifiedCol]))
                    {
                        if (LList[orders[numidx]][j, specifiedCol] > max)
                        {
                            max = LList[orders[numidx]][j, specifiedCol];
                        }
                        if (LList[orders[numidx]][j, specifiedCol] < min)
                        {
                            min = LList[orders[numidx]][j, specifiedCol];
                        }
                    }
                }
            }
            ret.m_enabled = true;
            ret.m_dMax = max;
            ret.m_dMin = min;

            return ret;
        }
        private void MeasureMaxDataStringWidth(Font font)
        {
            // Width is the widest MeasureString result among the names. Height is for names
            // written one character per line: one full-width character's height times the longest
            // name's character count. Example: a character height of 12 and a longest name of 5
            // characters give 60.
            Graphics g = m_label.CreateGraphics();
            SizeF size = new SizeF(0,0);

            int maxlen = 0;
            foreach (CDataUnit it in m_ldataRows)
            {
                SizeF sz = g.MeasureString(it.Name, font);
                if (sz.Width > size.Width)
                    size.Width = sz.Width;
                // Length counts UTF-16 chars, so this is the number of stacked lines for text
                // built by CSHorizontalStringToColumnar.
                if (it.Name.Length > maxlen)
                    maxlen = it.Name.Length;
            }
            m_maxWidthRow = size.Width;

            SizeF szt = g.MeasureString("高", font);
            float h = szt.Height * maxlen;
            m_maxHeightRow = h;

            SizeF size2 = new SizeF(0, 0);

            int maxlen2 = 0;

            foreach (CDataUnit it in m_ldataCols)
            {
                SizeF sz = g.MeasureString(it.Name, font);
                if (sz.Width > size2.Width)
                    size2.Width = sz.Width;
                if (it.Name.Length > maxlen2)
                    maxlen2 = it.Name.Length;
            }
            m_maxWidthCol = size2.Width;

            SizeF szt2 = g.MeasureString("高", font);
            float h2 = szt2.Height * maxlen2;
            m_maxHeightCol = h2;

            // Disposed here because the Graphics came from CreateGraphics on each call.
            g.Dispose();
        }

        public float MeasureMaxRowDataStringWidth(Font font)
        {
            // On a cache miss the full measurement recomputes all four sizes, not only the one
            // returned.
            if (m_fontForScale != null && m_fontForScale.Equals(font))
                return m_maxWidthRow;
            MeasureMaxDataStringWidth(font);
            return m_maxWidthRow;
        }

        public float MeasureMaxColDataStringWidth(Font font)
        {
            if (m_fontForScale != null && m_fontForScale.Equals(font))
                return m_maxWidthCol;
            MeasureMaxDataStringWidth(font);
            return m_maxWidthCol;
        }

        public float MeasureMaxRowDataStringColumnarHeight(Font font)
        {
            if (m_fontForScale != null && m_fontForScale.Equals(font))
                return m_maxHeightRow;
            MeasureMaxDataStringWidth(font);
            return m_maxHeightRow;
        }

        public float MeasureMaxColDataStringColumnarHeight(Font font)
        {
            if (m_fontForScale != null && m_fontForScale.Equals(font))
                return m_maxHeightCol;
            MeasureMaxDataStringWidth(font);
            return m_maxHeightCol;
        }

        public float MeasureMaxNumStringWidth(Font font)
        {
            // Not cached; measures every numeric item name on each call and returns 0 when there
            // are none.
            Graphics g = m_label.CreateGraphics();
            SizeF size = new SizeF(0, 0);
            foreach (CNumDataItem it in this.NumDataItems)
            {
                SizeF sz = g.MeasureString(it.Name, font);
                if (sz.Width > size.Width)
                    size.Width = sz.Width;
            }
            g.Dispose();
            return size.Width;
        }
    }
}
