/*
 * Reads lines through StreamReader.ReadLine, which ends a line at CR, LF or CRLF, so this reader
 * serves the AUTO newline setting. Peek, progress and rewinding act directly on the StreamReader
 * and its FileStream, with the file length taken once at construction.
 */
using System;
using System.IO;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 補足）StreamReaderにおける改行コードのことは、どうもヤっているみたい
	/// </summary>
	public class CStreamReader:ICReader
	{
        private FileStream m_cFileStream;               // Disposeするために、IDisposable から得たオブジェクトについては using ブロックを使用*する*
        private readonly StreamReader m_cStreamReader;
        private readonly long m_lFileSize;              // ファイルサイズ

        private bool m_fDisposed;
		public CStreamReader(CReadFileInfo cReadFileInfo)
        {
            m_cFileStream = new System.IO.FileStream(cReadFileInfo.FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            m_cStreamReader = new System.IO.StreamReader(m_cFileStream, System.Text.Encoding.GetEncoding((int)cReadFileInfo.EncodeType));

            FileInfo cFileInfo = new FileInfo(cReadFileInfo.FilePath);
            m_lFileSize = cFileInfo.Length;     // ファイルの長さを取得する
        }
        ~CStreamReader()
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
                    m_cStreamReader.Close();
                    m_cFileStream.Close();
                }
            }
            m_fDisposed = true;
        }
        public string ReadLine()
        {
            // Returns null once the stream is at its end, so callers check Peek first.
            return(m_cStreamReader.ReadLine());
        }
        public bool Peek()
        {
            return (!m_cStreamReader.EndOfStream);
        }
        public Int32 GetRatioOfRead()
        {
            int nRatio = 0;

            if (0 < m_lFileSize)
            {
                // The stream position includes bytes that StreamReader has buffered ahead of the
                // returned lines; the scale is SCFileDifine.RATION_DENOMINATOR.
                nRatio = (int)((m_cStreamReader.BaseStream.Seek(0, SeekOrigin.Current) * SCFileDifine.RATION_DENOMINATOR) / m_lFileSize);
            }
            return (nRatio);
        }
        public void MoveBegin()
        {
            m_cStreamReader.BaseStream.Seek(0, SeekOrigin.Begin);
            // The decoded buffer must be discarded after the seek, or ReadLine would keep
            // returning text read before it.
            m_cStreamReader.DiscardBufferedData();
        }
	}
}
