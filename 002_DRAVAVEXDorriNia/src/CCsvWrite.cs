/*
 * Writes rows of cells to a CSV file encoded in code page 932, with commas between cells. A cell
 * containing a comma or quote is wrapped in quotes, and each row ends with CRLF. Rows collect in a
 * StringBuilder and reach the StreamWriter through InnerWrite, called when the buffer passes
 * BUFF_SIZE chars and from Flush, WriteEnd and Dispose. Flush also closes and reopens the writer
 * in append mode each time the file grows past another 1 GiB step. Dispose writes what is left and
 * closes the writer; a later write reopens it in append mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public class CCsvWrite : IDisposable
    {
        /// <summary>
        /// 1024 * 1024 * 1024 = 1,073,741,824, which still fits the int arithmetic before it is
        /// widened to long.
        /// </summary>
        private const long STREAM_MAX_SIZE = (1024 * 1024 * 1024) * 1;    // 1G

	    private string m_FilePath;              // CSV出力ファイルパス
        private StreamWriter m_cStreamWriter;   // ストリームライターオブジェクト
        private bool m_fDoEndWrite;             // WriteEndメソッドすでに実行されているか判断
        private bool m_fDisposed;               // すでにDispose実行されているか判断

        private StringBuilder m_sbWriteData = new StringBuilder();  // 出力データ
        /// <summary>
        /// The file size at which Flush next reopens the writer; it is raised by STREAM_MAX_SIZE
        /// each time.
        /// </summary>
        private long m_lStreamSize = STREAM_MAX_SIZE;   // ストリーム出力サイズ

        #region プロパティ
        // 読込時と異なり書込時はパス保持が必要
        public string FilePath  // CSV出力ファイルパス
        {
            get { return m_FilePath; }
        }
        #endregion

        #region コンストラクタ
        public CCsvWrite(string FilePath)
        {
            Initialize(FilePath, false);
        }

        public CCsvWrite(string FilePath, bool fIsAddWrite)
        {
            Initialize(FilePath, fIsAddWrite);

        }

        private void Initialize(string FilePath, bool fIsAddWrite)
        {
            m_FilePath = FilePath;
            // fIsAddWrite set to true appends to an existing file; false replaces its contents.
            m_cStreamWriter = new StreamWriter(m_FilePath, fIsAddWrite, Encoding.GetEncoding(932));
            // コンストラクタ終了時、ストリームライターを開いた状態にする
        }

        ~CCsvWrite()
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
            // A writer used again after Dispose (InnerWrite reopens it) still writes what it holds
            if (!m_fDisposed || m_sbWriteData.Length > 0)
            {
                if (fDisposing)
                {
                    WriteEnd();
                    // 管理リソースの開放
                    m_cStreamWriter.Close();
                    // Set to null so that InnerWrite knows the writer must be reopened.
                    m_cStreamWriter = null;
                }
            }
            this.m_fDisposed = true;
        }
        #endregion

        #region Method
        /// <summary>
        /// The comma is fixed here and is not taken from any separator setting. For example, the
        /// cells a, b,c and say "hi" give the row a,"b,c","say ""hi""" followed by CRLF.
        /// </summary>
        public void WriteCellData(List<string> CellDataList)
        {

            bool fTmpInit = true;
            foreach (string strData in CellDataList)
            {
                if (!fTmpInit)
                {
                    m_sbWriteData.Append(',');  // 最初は
                }

                bool fDblQuotsInTencluded = false;

                string strTmp = strData;

                if (0 <= strTmp.IndexOf(','))
                {
                    fDblQuotsInTencluded = true;
                }

                if (0 <= strTmp.IndexOf('"'))
                {
                    // Quotes are doubled before the cell is wrapped, so a reader can tell them
                    // apart from the closing quote.
                    strTmp = strTmp.Replace("\"", "\"\"");

                    fDblQuotsInTencluded = true;
                }

                if (true == fDblQuotsInTencluded)
                {
                    m_sbWriteData.Append('"');
                    m_sbWriteData.Append(strTmp);
                    m_sbWriteData.Append('"');
                }
                else
                {
                    m_sbWriteData.Append(strTmp);
                }
                fTmpInit = false;
            }

            // Rows always end in CRLF, as Environment.NewLine gives on Windows (on Mono it is LF).
            m_sbWriteData.Append("\r\n");

            // The check runs only after a whole row, so the buffer may pass BUFF_SIZE by up to one
            // row before it is written.
            if (SCFileDifine.BUFF_SIZE < m_sbWriteData.Length)
            {
                Flush();// 書き込みバッファーがいっぱいになったのでFlush
            }
        }
        // ライターのFlushも実行されるために、書き込み保証を行えるようになる
        // 補足）
        // 1個のCSVファイルには前半と後半データに分けて管理する
        // データ出力中にFlush()が実行される　→　もし、StreamWriterが、閉じる、または、Disopseとなった場合はデータ消失する
        public void Flush()
        {
            InnerWrite();
            ////////////////////////////////////////////////////////////
            // EXCELの読み取りデータ異常問題への対策, 万が一、読み取りマージンが想定より大きい場合に備える
            if (m_lStreamSize < m_cStreamWriter.BaseStream.Position)
            {
                m_lStreamSize += STREAM_MAX_SIZE;
                m_cStreamWriter.Flush();
                m_cStreamWriter.Close();
                m_cStreamWriter = new StreamWriter(m_FilePath, true, Encoding.GetEncoding(932));
            }
        }
        // 書き込み終了を明示的に表現する必要がでてきた場合は、Disposeが呼ばれるまでにこれを実行させる
        public void WriteEnd()
        {
            // The first call writes the buffer; a later one only what was added since (Dispose also
            // calls this, so calling WriteEnd first does not write twice).
            if (!m_fDoEndWrite || m_sbWriteData.Length > 0)
            {
                InnerWrite();
            }

            m_fDoEndWrite = true;
        }
        private void InnerWrite()
        {
            if (m_cStreamWriter == null)
            {
                // After Dispose has set the writer to null, writing reopens the same path in
                // append mode, so earlier rows are kept.
                m_cStreamWriter = new StreamWriter(m_FilePath, true, Encoding.GetEncoding(932));
                m_fDisposed = false;
            }

            m_cStreamWriter.Write(m_sbWriteData.ToString());
            m_sbWriteData.Length = 0;
        }
        #endregion
    }
}
