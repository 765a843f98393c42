/*
 * Parses delimited text files one line at a time into lists of cell strings, handling
 * double-quoted cells with doubled quotes inside them. The constructor picks the line reader from
 * the newline setting. Each GetCellData call reads one line through that reader and advances the
 * row counter. MoveRowIndex uses the counter to skip forward or rewind to a given 1-based line.
 * Peek and ReadRatio come from the reader, and Length is the file size taken at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;            // StreamReader::
using System.Threading;     // Mutexクラス


namespace DRAVAVEX.DorriNia
{
    // CSVファイルクラス
     public class CCsvRead : IDisposable
    {
        private const uint START_ROW = 1;       // スプレッドの場合は行番号(1,2,3....)で管理し、配列要素としては1引いて管理する
        // (0) Header, (1) CellData1, (2) CellData2, (3) CellData3 ...
        // (1)先頭はヘッダーを示し、それ以外は配列要素番号に+1された値を示す

        private char m_charSeparator;           // 区切り文字
        private ICReader m_ICReader;            // 読み込みオブジェクト
        private long m_lFileLength;             // ファイルサイズ
        private bool m_fDisposed;               // Disposed判断
        StringBuilder m_sbCellData = new StringBuilder();
        /// <summary>
        /// Always one more than the number of lines read: 1 before any read and 2 after the first
        /// line, which is the line number the next GetCellData call returns.
        /// </summary>
        private uint m_unCurrentRowIndex = START_ROW;

        #region プロパティ
        public char Separator   // セパレータ
        {
            get { return m_charSeparator; }
            set { m_charSeparator = value; }
        }
        public bool Peek // データ有無
        {
            get
            {
                return (m_ICReader.Peek());
            }
        }
        // ファイル上の行位置
        public uint CurrentRowIndex
        {
            get
            {
                return (m_unCurrentRowIndex);
            }
        }
        // 読み込み進捗（割合）
        public Int32 ReadRatio
        {
            get
            {
                return (m_ICReader.GetRatioOfRead());
            }
        }
        // ファイルサイズ
        public long Length
        {
            get
            {
                return m_lFileLength;
            }
        }
        #endregion
        #region コンストラクタ
        public CCsvRead(CReadFileInfo cReadFileInfo)
        {
            Initialize(cReadFileInfo);
        }
        public CCsvRead(string ReadFilePath)
        {
            Initialize(new CReadFileInfo(ReadFilePath));
        }
        private void Initialize(CReadFileInfo cReadFileInfo)
        {
            FileInfo cFileInfo = new FileInfo(cReadFileInfo.FilePath);
            m_lFileLength = cFileInfo.Length;     // ファイルの長さを取得する
            m_charSeparator = cReadFileInfo.Separator;

            // AUTO uses CStreamReader, whose StreamReader.ReadLine accepts CR, LF or CRLF. A fixed
            // CR, LF or CRLF setting goes to CCommonStreamReader, which splits only on that kind.
            if (cReadFileInfo.NewLineCode == SCFileDifine.ENewLineCode.AUTO)
            {
                m_ICReader = new CStreamReader(cReadFileInfo);
            }
            else
            {
                m_ICReader = new CCommonStreamReader(cReadFileInfo);
            }
        }
        ~CCsvRead()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool fDisposing)
        {
            if (!m_fDisposed)
            {
                if (fDisposing)
                {
                    m_ICReader.Dispose();
                }
            }
            m_fDisposed = true;
        }
        #endregion
        #region Methodいろいろ
        /// <summary>
        /// Clears the caller's list and fills it with the cells of the next line. A quote at the
        /// start of a cell turns quoting on. Inside quotes, a quote followed by another quote gives
        /// one literal quote, and a quote followed by anything else ends quoting. With ',' as
        /// separator, "a,""b""",c gives the cells a,"b" and c. The separator outside quotes ends a
        /// cell, tabs become spaces, and other chars below space are dropped.
        /// </summary>
        public void GetCellData(ref List<string> CellDataList)
        {
            // Incremented before reading, so the counter always names the line after the one being
            // parsed.
            m_unCurrentRowIndex++;  // 最初から実施
            CellDataList.Clear();   // INIT

            string strLineData  = m_ICReader.ReadLine();

            bool fToBeInit = true;  // 初期状態かどうかの判断
            bool fDWAqOnce  = false; // ダブルクォーテーション発生時における最初のDWAq検出
            bool fDWAqOn = false;
            m_sbCellData.Length = 0;
            foreach (char chData in strLineData)
            {
                if ('"' == chData)     /*' " ' */
                {
                    if (fToBeInit)
                    {
                        // The quote that opens a cell is not stored.
                        fDWAqOn = true;
                    }
                    else if (fDWAqOn)
                    {
                        if (fDWAqOnce)
                        {
                            m_sbCellData.Append('"');
                            fDWAqOnce = false; ;
                        }
                        else
                        {
                            // Holds back this quote until the next char shows whether it is
                            // doubled or closing.
                            fDWAqOnce = true;
                            continue;   // DWAq多重検出のスキップをするため処理中断
                        }
                    }
                    else
                    {
                        // A quote in the middle of an unquoted cell is kept as written.
                        m_sbCellData.Append(chData);
                    }
                    fToBeInit = false;
                    fDWAqOnce = false;
                    continue;
                }
                fToBeInit = false;

                // The held-back quote was a closing one, because a non-quote char followed it.
                if (fDWAqOn && fDWAqOnce)
                {
                    fDWAqOn = false;    // ダブルクォーテーションOFF
                }

                if (m_charSeparator == chData)    //  区切り文字 -> ','
                {
                    if (fDWAqOn)
                    {
                        m_sbCellData.Append(chData);
                    }
                    else
                    {
                        CellDataList.Add(m_sbCellData.ToString());
                        m_sbCellData.Length = 0;
                        fToBeInit = true;
                    }
                }
                else if (' ' <= chData)    //  ペース以上である場合、格納して良いと判断
                {
                    m_sbCellData.Append(chData);
                }
                else if ('\t' == chData)
                {
                    // タブ検出は、スペースとして処理する
                    m_sbCellData.Append(' ');
                }
                fDWAqOnce = false;
            }
            // The last cell is added even when it is empty, so an empty line gives one empty cell
            // and a trailing separator gives a trailing empty cell.
            CellDataList.Add(m_sbCellData.ToString());
        }
        // 特定行インデックスに移動 注意：１始まり
        public bool MoveRowIndex(uint unRowIndex)
        {
           bool rt = false;
            if (0 == unRowIndex)
            {
                return (rt);
            }
            if (unRowIndex < m_unCurrentRowIndex)
            {
                m_ICReader.MoveBegin();
                m_unCurrentRowIndex = START_ROW;
            }

            List<string> CellDataList = new List<string>();    // 特別なデータなので、独立した領域を使用して影響を与えない
            // Checks Peek before each read and stops when data runs out; the counter then stays
            // below the target and false is returned.
            while ((m_unCurrentRowIndex < unRowIndex) && Peek)
            {
                GetCellData(ref CellDataList);
            }

            if (unRowIndex == m_unCurrentRowIndex)
            {
                rt = true;  //指定行が見付かった
            }
            return (rt);
        }
    }
    #endregion
}
