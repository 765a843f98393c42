// [C01] 共通ライブラリ項目繰返し上限取得対応（Ver.13.03用流用）:BEGIN --
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Loads up to a row limit of a CSV file into memory as rows of cells. It exposes them by data
    /// row and skips the header rows when the header type is ORDER.
    /// </summary>
    public class CSourceDataMngr
    {
        #region 変数

        /// <summary>
        /// Raw rows in row-major form, header rows included; rows can differ in length.
        /// </summary>
        private List<List<string>> m_SourceDataArray = new List<List<string>>();
        private SCDefine.EItemHeaderType m_eItemHeaderType = SCDefine.EItemHeaderType.ORDER;
        /// <summary>
        /// Under ORDER this is the number of rows to skip before data starts. It is also the
        /// one-based row that GetItemName reads names from.
        /// </summary>
        private uint m_unItemHeaderRowNo = 1;
        /// <summary>
        /// Width of the widest row seen while loading.
        /// </summary>
        private uint m_unColumnCount = 0;

        private CReadFileInfo m_cReadFileInfo = null;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cReadFileInfo">読み込みファイル情報</param>
        /// <param name="eItemHeaderType">項目ヘッダータイプ</param>
        /// <param name="unItemHeaderRowNo">項目ヘッダー行数</param>
        /// <param name="unLimitRowCount">上限取得行数</param>
        public CSourceDataMngr(CReadFileInfo cReadFileInfo,
                                SCDefine.EItemHeaderType eItemHeaderType,
                                uint unItemHeaderRowNo,
                                uint unLimitRowCount)
        {
            m_eItemHeaderType = eItemHeaderType;
            m_unItemHeaderRowNo = unItemHeaderRowNo;

            // If the file does not exist, the table stays empty and m_cReadFileInfo stays unset.
            if (File.Exists(cReadFileInfo.FilePath))
            {
                using (CCsvRead reader = new CCsvRead(cReadFileInfo))
                {
                    List<string> Temp = new List<string>();
                    // unLimitRowCount counts raw rows, header rows included.
                    for (int nRow = 0; nRow < unLimitRowCount && reader.Peek; ++nRow)
                    {
                        reader.GetCellData(ref Temp);
                        if (m_unColumnCount < Temp.Count)
                        {
                            m_unColumnCount = (uint)Temp.Count;
                        }
                        // GetCellData reuses Temp, so each row is stored as its own new list.
                        m_SourceDataArray.Add(new List<string>(Temp));
                    }
                }
                m_cReadFileInfo = cReadFileInfo;
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 行数の取得
        /// </summary>
        public uint RowCount
        {
            get
            {
                uint uResult = (uint)m_SourceDataArray.Count;
                switch (m_eItemHeaderType)
                {
                    case SCDefine.EItemHeaderType.ORDER:
                        // Under ORDER the header rows are subtracted, e.g. 10 raw rows with header
                        // row 1 gives 9. A header row number at or above the raw count gives 0.
                        // NONE and ADD return the raw count.
                        if (m_unItemHeaderRowNo < uResult)
                        {
                            uResult -= m_unItemHeaderRowNo;
                        }
                        else
                        {
                            uResult = 0;
                        }
                        break;
                }
                return uResult;
            }
        }

        /// <summary>
        /// 行数の取得
        /// </summary>
        public uint RawCount
        {
            get
            {
                return (uint)m_SourceDataArray.Count;
            }
        }

        /// <summary>
        /// 列数の取得
        /// </summary>
        public uint ColumnCount
        {
            get
            {
                return m_unColumnCount;
            }
        }

        /// <summary>
        /// ファイルパス
        /// </summary>
        public string FilePath
        {
            get
            {
                return m_cReadFileInfo.FilePath;
            }
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 指定行の列数を返します。
        /// </summary>
        /// <param name="nRow">対象行no</param>
        public int GetColumnCount(int nRow)
        {
            int nResult = nRow;
            switch (m_eItemHeaderType)
            {
                case SCDefine.EItemHeaderType.ORDER:
                    // Under ORDER the data row is shifted past the header rows, e.g. header row 1
                    // maps data row 0 to raw row 1. A row beyond those loaded gives 0.
                    nResult += (int)m_unItemHeaderRowNo;
                    break;
            }

            int nColumnCount = 0;
            if (nResult < m_SourceDataArray.Count)
            {
                nColumnCount = m_SourceDataArray[nResult].Count;
            }

            return nColumnCount;
        }

        /// <summary>
        /// ソースデータ(行数×項目数)から該当するデータを返します。
        /// </summary>
        /// <param name="nRow">データ行</param>
        /// <param name="nColumn">項目</param>
        /// <returns>データ</returns>
        public string GetRawData(int nRow, int nColumn)
        {
            // Indexes raw rows directly with no header shift, so row 0 can be a header row.
            string strResult = string.Empty;
            if (nRow < m_SourceDataArray.Count)
            {
                if (nColumn < m_SourceDataArray[nRow].Count)
                {
                    strResult = m_SourceDataArray[nRow][nColumn];
                }
            }
            return strResult;
        }

        /// <summary>
        /// ソースデータ(行数×項目数)から該当するデータを返します。
        /// </summary>
        /// <param name="nRow">データ行</param>
        /// <param name="nColumn">項目</param>
        /// <returns>データ</returns>
        public string GetData(int nRow, int nColumn)
        {
            int nResult = nRow;
            switch (m_eItemHeaderType)
            {
                case SCDefine.EItemHeaderType.ORDER:
                    // Same header shift as GetColumnCount. A missing row or cell gives an empty
                    // string.
                    nResult += (int)m_unItemHeaderRowNo;
                    break;
            }

            string strResult = string.Empty;

            if (nResult < m_SourceDataArray.Count)
            {
                if (nColumn < m_SourceDataArray[nResult].Count)
                {
                    strResult = m_SourceDataArray[nResult][nColumn];
                }
            }

            return strResult;
        }

        /// <summary>
        /// ソースデータ項目名(項目数)から該当する項目名を返します。
        /// </summary>
        /// <param name="nColumn">項目</param>
        /// <returns>データ</returns>
        public string GetItemName(int nColumn)
        {
            string strResult = string.Empty;
            switch (m_eItemHeaderType)
            {
                case SCDefine.EItemHeaderType.NONE:
                case SCDefine.EItemHeaderType.ADD:
                    // NONE and ADD take no names from the data, so a name is built from the
                    // one-based column number, e.g. column 0 gives 項目1.
                    strResult = string.Format("項目{0}", nColumn + 1);
                    break;
                case SCDefine.EItemHeaderType.ORDER:
                    // ORDER reads names from raw row m_unItemHeaderRowNo - 1, e.g. header row 1
                    // reads row 0.
                    if (m_unItemHeaderRowNo - 1 < m_SourceDataArray.Count)
                    {
                        if (nColumn < m_SourceDataArray[(int)m_unItemHeaderRowNo - 1].Count)
                        {
                            strResult = m_SourceDataArray[(int)m_unItemHeaderRowNo - 1][nColumn];
                        }
                    }
                    break;
            }
            return strResult;
        }
        #endregion
    }
}
// [C01] 共通ライブラリ項目繰返し上限取得対応（Ver.13.03用流用）:END --
