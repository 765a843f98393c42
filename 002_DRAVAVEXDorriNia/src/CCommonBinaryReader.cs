/*
 * Reads a text file as raw bytes in blocks of SCFileDifine.BUFF_SIZE and splits it into lines
 * using only the configured newline kind. Each line's bytes are decoded with the code page given
 * by CReadFileInfo.EncodeType. ReadLine copies the bytes of a line, without CR and LF bytes, into
 * a fixed line buffer sized LineMaxSize and decodes that buffer. m_lFilePointerPos counts the
 * bytes of buffers already used up, and m_nReadPointerPos is the position inside the current
 * buffer. Peek, GetRatioOfRead and MoveBegin read or reset this shared position.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;                // FileStream::

namespace DRAVAVEX.DorriNia
{
    public class CCommonBinaryReader:ICReader
    {
        private readonly SCFileDifine.ENewLineCode m_eNewLineCode;  // ファイル改行コード情報
        private readonly int m_nLineMaxSize;                        // 行のバイト数の最大数( WIDTH + NEW-LINE-CODE のサイズの最大値 )
        private readonly BinaryReader m_cBinaryReader;                     // BinaryReaderクラスのオブジェクト参照
        private Encoding m_cEncoding;                     // Encoding クラス
        private readonly long m_lFileSize;                         // ファイルサイズ
        /// <summary>
        /// Advances only when a buffer is used up, so the real read position is this value plus
        /// m_nReadPointerPos.
        /// </summary>
        private long m_lFilePointerPos;                   // ファイル内バイトポジション値

        private byte[] m_ReadBuffArea;                     // 一度に読みこむために確保する領域バイト
        private int m_nReadSize;                        // バッファー読み込みサイズ
        private int m_nReadPointerPos;                  // 読み込みバイトポジション

        /// <summary>
        /// Holds at most LineMaxSize bytes; a line with more non-newline bytes than that makes
        /// Array.Copy throw ArgumentException.
        /// </summary>
        private byte[] m_LineBuffArea;                     // 1行分のテキストデータを保持するバイト配列領域
        protected bool m_fDisposed;
        public CCommonBinaryReader(CReadFileInfo cReadFileInfo)
        {
            m_eNewLineCode = cReadFileInfo.NewLineCode;
            m_nLineMaxSize = cReadFileInfo.LineMaxSize;
            FileStream cFileStream = File.OpenRead(cReadFileInfo.FilePath);
            m_lFileSize = cFileStream.Length;
            m_cBinaryReader = new BinaryReader(cFileStream);

            // The enum's numeric value is passed directly as a code page number.
            m_cEncoding = Encoding.GetEncoding((int)cReadFileInfo.EncodeType);

            m_ReadBuffArea = new byte[SCFileDifine.BUFF_SIZE];

            m_LineBuffArea = new byte[m_nLineMaxSize];
        }
        ~CCommonBinaryReader()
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
                    // Closing the BinaryReader also closes the FileStream it wraps; the finalizer
                    // path does not close it.
                    m_cBinaryReader.Close();
                }
            }
            m_fDisposed = true;
        }
        /// <summary>
        /// nTmpRdPointerPos marks where the pending segment starts in the read buffer,
        /// nEndLinePointerPos counts the kept bytes, and nBgnLinePointerPos counts how many of them
        /// are already copied. A segment is copied whenever a CR or LF byte is met or the buffer is
        /// refilled, so a line split across two blocks is joined. In LF mode, "ab\r\ncd\n" yields
        /// "ab" and then "cd", because the CR is dropped.
        /// </summary>
        public String ReadLine()
        {
            bool fCROn = false;                 // 改行コードCR検知フラグ
            int nBgnLinePointerPos = 0;         // 行の開始位置
            int nEndLinePointerPos = 0;         // テキストデータの終了位置

            int nTmpRdPointerPos = m_nReadPointerPos;

            while (true)
            {
                // The buffer is used up: its size is added to the file position and reading stops
                // at end of file. Otherwise the pending segment is saved before the buffer is
                // replaced. On the very first call m_nReadSize is 0, so this branch does the first
                // read.
                if (m_nReadSize == m_nReadPointerPos)
                {
                    m_lFilePointerPos += m_nReadPointerPos;

                    if (m_lFileSize <= m_lFilePointerPos)
                    {
                        break;
                    }
                    Array.Copy(m_ReadBuffArea, nTmpRdPointerPos, m_LineBuffArea, nBgnLinePointerPos, nEndLinePointerPos - nBgnLinePointerPos);
                    nBgnLinePointerPos = nEndLinePointerPos;
                    // The last block is shorter: with a BUFF_SIZE of 4096 and 1000 bytes left,
                    // 1000 bytes are read.
                    m_nReadSize = (int)Math.Min(SCFileDifine.BUFF_SIZE, m_lFileSize - m_lFilePointerPos);
                    m_ReadBuffArea = m_cBinaryReader.ReadBytes(m_nReadSize);
                    nTmpRdPointerPos = m_nReadPointerPos = 0;
                }

                byte cWork = m_ReadBuffArea[m_nReadPointerPos++];
                // Newline bytes are never copied; the bytes before them go to the line buffer and
                // the next segment starts after this byte.
                if ((SCFileDifine.BYTE_CR == cWork) || (SCFileDifine.BYTE_LF == cWork))
                {
                    Array.Copy(m_ReadBuffArea, nTmpRdPointerPos, m_LineBuffArea, nBgnLinePointerPos, nEndLinePointerPos - nBgnLinePointerPos);
                    nBgnLinePointerPos = nEndLinePointerPos;
                    nTmpRdPointerPos = m_nReadPointerPos;
                }
                if (SCFileDifine.BYTE_CR == cWork)      // CR
                {
                    fCROn = true;
                    if (m_eNewLineCode == SCFileDifine.ENewLineCode.CR)
                    {
                        break;  // 改行コードがCRの場合は改行した事になる
                    }
                }
                else if (SCFileDifine.BYTE_LF == cWork) // LF
                {
                    // In CRLF mode a line ends only at an LF that directly follows a CR. A lone
                    // LF, and any CR or LF that does not match the mode, is dropped and the line
                    // goes on. AUTO matches neither case, so the line never ends here.
                    if ((m_eNewLineCode == SCFileDifine.ENewLineCode.LF) ||
                        ((m_eNewLineCode == SCFileDifine.ENewLineCode.CRLF) && fCROn))
                    {
                        break;  // 改行コードがLFの場合、改行コードがCRLFの場合はCR検知したときに改行した事になる
                    }
                    fCROn = false;
                }
                else
                {
                    fCROn = false;      // 改行コードがCR,LF以外の場合再初期化
                    nEndLinePointerPos++;
                }
            }

            // Copies the last pending segment; at end of file the line is whatever was collected,
            // which is empty when nothing remained.
            Array.Copy(m_ReadBuffArea, nTmpRdPointerPos, m_LineBuffArea, nBgnLinePointerPos, nEndLinePointerPos - nBgnLinePointerPos);
            return (m_cEncoding.GetString(m_LineBuffArea, 0, nEndLinePointerPos));

        }

        // 全バイト読み込んでいるか判断する
        public bool Peek()
        {
            // True while unread bytes remain, counting the position inside the current buffer.
            return (m_lFilePointerPos + m_nReadPointerPos < m_lFileSize);
        }

        // 読み込み進捗（割合）取得
        public Int32 GetRatioOfRead()
        {
            int nRatio = 0;
            if (0 < m_lFileSize)
            {
                // Per mille of the bytes from used-up buffers: 4096 used of 10000 gives 409.
                nRatio = (int)((m_lFilePointerPos * 1000) / m_lFileSize);
            }
            return (nRatio);
        }

        // CSV先頭のヘッダー行読み込みの為に位置を先頭に戻す用途のために追加
        public void MoveBegin()
        {
            m_cBinaryReader.BaseStream.Seek(0, SeekOrigin.Begin);

            // A read size of zero makes the next ReadLine refill from the start of the file, so
            // old buffer contents are never read.
            m_nReadSize = 0;
            m_lFilePointerPos = 0;
            m_nReadPointerPos = 0;   // 読み込みバイトポジション
        }
    }
}
