/*
 * Writes tab-separated, timestamped lines to a log file in Shift_JIS. The constructor opens the
 * file, truncating it, and keeps the writer open. PutLog and PutLineFeed append lines and report
 * any failure as false rather than throwing. Close releases the writer, and the finalizer calls
 * Close as a fallback.
 */
using System;
using System.Text;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public class CLogWriter
    {
        //---------------------------------------------------
        // メンバ変数
        //---------------------------------------------------
        private string m_strPathLog = null;                 // ログファイル名
        /// <summary>
        /// Open from construction until Close; null afterwards, so later writes hit a
        /// NullReferenceException that the write methods catch, and they return false.
        /// </summary>
        private StreamWriter m_StreamWriter = null;        // ストリーム

        //---------------------------------------------------
        // パブリック属性
        //---------------------------------------------------
        /// <summary>
        /// ログファイル名属性
        /// </summary>
        public string PathLog
        {
            get { return m_strPathLog; }
        }

        //---------------------------------------------------
        // コンストラクタ
        //---------------------------------------------------
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private CLogWriter()
        { }

        /// <summary>
        /// 引数付きコンストラクタ
        /// </summary>
        public CLogWriter(string strPath)
        {
            m_strPathLog = strPath;
            // The false argument overwrites an existing file; a path that cannot be opened makes
            // the constructor throw.
            m_StreamWriter = new StreamWriter(m_strPathLog, false, System.Text.Encoding.GetEncoding(CCommonFile.SHIFT_JIS_ENCODING));
        }

        //---------------------------------------------------
        // デストラクタ
        //---------------------------------------------------
        ~CLogWriter()
        {
            try
            {
                // Exceptions during finalization are swallowed so that cleanup never throws from
                // the finalizer thread.
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        //---------------------------------------------------
        // 書き込み
        //---------------------------------------------------
        /// <summary>
        /// ログファイルに書き込む
        /// </summary>
        public bool PutLog(string strStatus, string strValue)
        {
            try
            {
                // Each line is the local time with milliseconds, a tab, the status, a tab, then
                // the value. StreamWriter does not flush automatically, so lines may stay buffered
                // until Close.
                string strLine = string.Format("{0}\t{1}\t{2}", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"), strStatus, strValue);
                m_StreamWriter.WriteLine(strLine);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 改行を追加する
        /// </summary>
        public bool PutLineFeed()
        {
            try
            {
                m_StreamWriter.WriteLine(@"");
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ストリーム ライターを閉じます。
        /// </summary>
        public void Close()
        {
            // The null check and reset make repeated Close calls do nothing.
            if (m_StreamWriter != null)
            {
                m_StreamWriter.Close();
                m_StreamWriter.Dispose();
                m_StreamWriter = null;
            }
        }

    }
}
