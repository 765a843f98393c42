/*
 * Reads a text file through a StreamReader in char blocks of BUFF_SIZE and splits it into lines by
 * the configured newline kind. CR and LF characters that do not end a line are dropped. The block
 * buffer and its two counters persist between calls, so ReadLine, Peek and MoveBegin share one
 * read position. Peek may fill the buffer ahead of the next ReadLine. Progress compares the
 * FileStream position with the file length taken when the reader is opened.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace DRAVAVEX.DorriNia
{
	public class CCommonStreamReader:ICReader
	{
	    private readonly SCFileDifine.ENewLineCode m_eNewLineCode;  // ファイル改行コード情報
        private readonly int m_nLineMaxSize;                        // 行の文字数の最大数( WIDTH + NEW-LINE-CODEの最大のサイズ )
        private readonly StreamReader m_cStreamReader;
        private readonly long m_lFileSize;                          // ファイルサイズ

        private FileStream m_cFileStream;
        /// <summary>
        /// Reused for every line: Length is reset to zero and ToString returns a new string each
        /// time.
        /// </summary>
        private StringBuilder m_LineData = new StringBuilder();     //CSVの行データ
        private char[] m_ReadBuffArea;                              // 一度に読みこむために確保する領域
        /// <summary>
        /// Index of the next char to examine in m_ReadBuffArea.
        /// </summary>
        private int m_nReadPointerPos;                              // 現在のポジションを返すようにし、前回読み込みバッファー位置として保持しておく
        /// <summary>
        /// Number of valid chars in m_ReadBuffArea; when it equals m_nReadPointerPos, the buffer is
        /// used up.
        /// </summary>
        private int m_nReadCount;                                   // 最終読み込みバッファーサイズ

        private bool m_fDisposed;
		public CCommonStreamReader(CReadFileInfo cReadFileInfo)
        {
            m_eNewLineCode = cReadFileInfo.NewLineCode;
            m_nLineMaxSize = cReadFileInfo.LineMaxSize;

            // FileShare.ReadWrite lets other processes keep the file open for writing while it is
            // read here.
            m_cFileStream = new System.IO.FileStream(cReadFileInfo.FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            m_cStreamReader = new System.IO.StreamReader(m_cFileStream, System.Text.Encoding.GetEncoding((int)cReadFileInfo.EncodeType));

            FileInfo cFileInfo = new FileInfo(cReadFileInfo.FilePath);
            // Taken once here, so if the file grows later, GetRatioOfRead does not see it.
            m_lFileSize = cFileInfo.Length;     // ファイルの長さを取得する

            m_nReadCount = 0;

            m_ReadBuffArea = new char[SCFileDifine.BUFF_SIZE];
        }

        ~CCommonStreamReader()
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
                    // Closing the StreamReader already closes the FileStream it wraps; the second
                    // Close does nothing more.
                    m_cStreamReader.Close();
                    m_cFileStream.Close();
                }
            }
            m_fDisposed = true;
        }
        /// <summary>
        /// Chars other than CR and LF are appended, and a newline that completes the configured
        /// kind ends the line. In CRLF mode "a\nb\r\n" returns "ab", because the lone LF is
        /// dropped. At end of data the collected text is returned, and an empty string once nothing
        /// remains, so callers use Peek to know when to stop.
        /// </summary>
        public String ReadLine()
        {
            bool fCROn = false;
            m_LineData.Length = 0;              // ファイル終端EOFとしても利用できる
            while (true)
            {
                ////////////////////////////////////////////////////////////
                // 現在読み込み中のローカルバッファから全て検査し終了した場合
                if (m_nReadCount == m_nReadPointerPos)
                {
                    // At end of stream both counters are zeroed, so the state matches a newly
                    // opened reader.
                    if (m_cStreamReader.EndOfStream)
                    {
                        // Trick：
                        // EndOfStreamで抜けたときにm_nReadCountにゴミが残っているとm_LineDataの最終行末尾にゴミが残る
                        // そのため、ここでm_nReadCountをゼロクリアしてあげることで、週末からの呼び出しに際して
                        // m_nReadCountをはじめから初期化した場合と同じ状態にセットしてあげる
                        m_nReadCount = 0;
                        m_nReadPointerPos = 0;
                        break;  // EOFまで検出したら終了
                    }

                    m_nReadCount = m_cStreamReader.ReadBlock(m_ReadBuffArea, 0, SCFileDifine.BUFF_SIZE);   // ブロック読み込み

                    m_nReadPointerPos = 0;

                    // ReadBlock returned nothing, so no data is left.
                    if (m_nReadCount == 0)
                    {
                        break;
                    }
                }
                ////////////////////////////////////////////////////////////
                char cWorkData = m_ReadBuffArea[m_nReadPointerPos++];    // 検査する文字をセット

                if ('\r' == cWorkData)      // CR
                {
                    fCROn = true;
                    if (SCFileDifine.ENewLineCode.CR == m_eNewLineCode)
                    {
                        break;  // 改行コードがCRの場合は改行した事になる
                    }
                }
                else if ('\n' == cWorkData)      // LF
                {
                    // CR mode stops at any CR, LF mode at any LF, and CRLF mode only at an LF
                    // right after a CR. Any other setting, such as AUTO, never stops here, so the
                    // line runs to the end of the data.
                    if ((SCFileDifine.ENewLineCode.LF == m_eNewLineCode) ||
                        ((SCFileDifine.ENewLineCode.CRLF == m_eNewLineCode) && fCROn))
                    {
                        break;  // 改行コードがLFの場合、改行コードがCRLFの場合はCR検知したときに改行した事になる
                    }
                    fCROn = false;
                }
                else
                {
                    m_LineData.Append(cWorkData);
                    fCROn = false;      // 改行コードがCR,LF以外の場合再初期化
                }
            }
            return (m_LineData.ToString());
        }
        public bool Peek()
        {
            // Refills the buffer ahead of time so that end of data is known exactly; ReadLine
            // later uses those chars.
            if (m_nReadCount == m_nReadPointerPos)
            {
                if (m_cStreamReader.EndOfStream)
                {
                    return (false);
                }
                m_nReadCount = m_cStreamReader.ReadBlock(m_ReadBuffArea, 0, SCFileDifine.BUFF_SIZE);   // ブロック読み込み
                m_nReadPointerPos = 0;
            }

            return ((0 != m_nReadCount) || (!m_cStreamReader.EndOfStream));
        }
        public Int32 GetRatioOfRead()
        {
            int nRatio = 0;

            if (0 < m_lFileSize)
            {
                // StreamReader reads ahead, so the stream position can be further on than the
                // chars returned as lines. The result is per mille: position 2048 in an 8192-byte
                // file gives 250.
                nRatio = (int)((m_cStreamReader.BaseStream.Seek(0, SeekOrigin.Current) * 1000) / m_lFileSize);
            }
            return (nRatio);
        }
        public void MoveBegin()
        {
            m_cStreamReader.BaseStream.Seek(0, SeekOrigin.Begin);
            // Without discarding, the StreamReader would still hand out chars it decoded before
            // the seek.
            m_cStreamReader.DiscardBufferedData();

            m_nReadPointerPos = 0;  // 現在のポジションを返すようにし、前回読み込みバッファー位置として保持しておく
            m_nReadCount = 0;       // 最終読み込みバッファーサイズ
        }
	}
}
