/*
 * Reads a delimited file through CCsvRead into an in-memory grid of strings, starting at the item
 * header row and stopping at a row limit, then serves cell lookups by row and column. The
 * constructor does all the reading, so every accessor sees only the rows loaded then. Row 0 of the
 * grid is the first row read, which GetItemName treats as the item names. Lookups past the end of
 * the grid return an empty string or zero instead of throwing.
 */
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public class CDataFileMngr
    {
        /// <summary>
        /// Width of the widest row read, not of the first row, so single rows may be shorter than
        /// this.
        /// </summary>
        private uint m_unColumnCount;
        /// <summary>
        /// Stays null unless the file existed when the constructor ran.
        /// </summary>
        private CReadFileInfo m_cReadFileInfo = null;
        private List<List<string>> m_SourceDataArray = new List<List<string>>();
        private uint m_unItemHeaderRowNo = 1;

        #region 関数
        #region コンストラクタ
        /// <summary>
        /// 対象ファイルを開きなおして、各データを保存する
        /// </summary>
        /// <param name="cReadFileInfo">開くファイルの情報</param>
        /// <param name="unItemHeaderRowNo">項目見出し行番号</param>
        /// <param name="unLimitRowCount">読込行数の上限</param>
        public CDataFileMngr(CReadFileInfo cReadFileInfo, uint unItemHeaderRowNo, uint unLimitRowCount)
        {
            m_unItemHeaderRowNo = unItemHeaderRowNo;
            if (File.Exists(cReadFileInfo.FilePath) == true)
            {
                using (CCsvRead cRead = new CCsvRead(cReadFileInfo))
                {
                    List<string> listRead = new List<string>();
                    // A header row number of 1 needs no move, so the reader is only repositioned
                    // for later header rows.
                    if (unItemHeaderRowNo > 1)
                    {
                        cRead.MoveRowIndex(unItemHeaderRowNo);
                    }

                    // Stops at end of input or after unLimitRowCount rows, so a limit of 0 loads
                    // nothing.
                    for (int i = 0; cRead.Peek && i < unLimitRowCount; i++)
                    {
                        // listRead is one buffer that is refilled on each pass.
                        cRead.GetCellData(ref listRead);
                        // Keeps the maximum width; for rows of 3, 5 and 4 cells the count ends at
                        // 5.
                        if (m_unColumnCount < listRead.Count)
                        {
                            m_unColumnCount = (uint)(listRead.Count);
                        }
                        // Copies the buffer so each stored row keeps its own cells after the next
                        // read refills listRead.
                        m_SourceDataArray.Add(new List<string>(listRead.ToArray()));
                    };
                }

                m_cReadFileInfo = cReadFileInfo;
            }
        }
        #endregion
        #region データ行数
        /// <summary>
        /// データ行数のカウントを取得する
        /// </summary>
        /// <returns>データ行数</returns>
        public uint RowCount
        {
            // Counts every row loaded, including row 0.
            get { return (uint)(m_SourceDataArray.Count); }
        }
        #endregion
        #region 行数
        /// <summary>
        /// 生データ行数のカウントを取得する
        /// </summary>
        /// <returns>生データ行数</returns>
        public uint RawCount
        {
            get
            {
                // Same count as RowCount.
                return (uint)(m_SourceDataArray.Count);
            }
        }
        #endregion
        #region データ項目列数
        /// <summary>
        /// データ項目列数のカウントを取得する
        /// </summary>
        /// <returns>データ項目列数</returns>
        public uint ColumnCount
        {
            get
            {
                return m_unColumnCount;
            }
        }
        #endregion
        #region ファイルパス
        /// <summary>
        /// ファイルパスを取得する
        /// </summary>
        /// <returns>ファイルパス</returns>
        public string FilePath
        {
            get
            {
                return this.m_cReadFileInfo.FilePath;
            }
        }
        #endregion
        #region データ項目列数
        /// <summary>
        /// データ項目列数のカウントを取得する
        /// </summary>
        /// <returns>データ項目列数</returns>
        public int GetColumnCount(int nRow)
        {
            int nDataRowNo = nRow;
            int nResult = 0;
            // A row at or past the end gives 0.
            if (nDataRowNo < m_SourceDataArray.Count)
            {
                nResult = m_SourceDataArray[nDataRowNo].Count;
            }
            return nResult;
        }
        #endregion
        #region 生データ取得
        /// <summary>
        /// 生データ行列番号のデータを取得する
        /// </summary>
        /// <param name="nRow">行番号</param>
        /// <param name="nColumn">列番号</param>
        /// <returns>生データ行列番号のデータ</returns>
        public string GetRawData(int nRow, int nColumn)
        {
            string strResult = string.Empty;
            // Both checks are needed because a row can be shorter than ColumnCount; a missing cell
            // gives an empty string.
            if (nRow < m_SourceDataArray.Count && nColumn < m_SourceDataArray[nRow].Count)
            {
                strResult = m_SourceDataArray[nRow][nColumn];
            }

            return strResult;
        }
        #endregion
        #region データ取得
        /// <summary>
        /// 指定行列番号のデータを取得する
        /// </summary>
        /// <param name="nRow">行番号</param>
        /// <param name="nColumn">列番号</param>
        /// <returns>指定行列番号のデータ</returns>
        public string GetData(int nRow, int nColumn)
        {
            int nDataRowNo = nRow;
            string strResult = string.Empty;
            // Same lookup as GetRawData on the same grid.
            if (nDataRowNo < m_SourceDataArray.Count && nColumn < m_SourceDataArray[nDataRowNo].Count)
            {
                strResult = m_SourceDataArray[nDataRowNo][nColumn];
            }

            return strResult;
        }
        #endregion
        #region データ項目名取得
        /// <summary>
        /// 指定列のデータ項目名を取得する
        /// </summary>
        /// <param name="nColumn">列番号</param>
        /// <returns>指定列のデータ項目名</returns>
        public string GetItemName(int nColumn)
        {
            string strResult = string.Empty;
            // The Count check covers a missing or empty file, where no rows were loaded.
            if (m_SourceDataArray.Count > 0 && nColumn < m_SourceDataArray[0].Count)
            {
                strResult = m_SourceDataArray[0][nColumn];
            }
            return strResult;
        }
        #endregion
        #endregion
    }
}
