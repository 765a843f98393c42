/*
 * Manages an XML log file at PathLog. Load parses the file into XmlDoc, callers work on that
 * document, and Save writes it back to the same path. A separate StreamReader on the file can be
 * opened and closed, and Save closes it first so the reader does not hold the file while it is
 * rewritten. Load, Save, OpenStream and CloseStream each catch their own exceptions and log them
 * to the application event log without rethrowing, so callers see only the resulting state.
 * PathLog must be set before any of these calls, because the constructor leaves it empty.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Threading;
using System.Diagnostics;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ログ書込みマネージャクラス
    /// </summary>
    public class CLogWriteMngr
    {
        /// <summary>
        /// Counts total attempts, not extra ones. Load and Save try at most 3 times, so a file that
        /// always fails costs three event-log entries and about three seconds of sleeping.
        /// </summary>
        private const int	MAX_RETRY               = 3;						//!< 最大リトライ数

        private static readonly string	EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CLogWriteMngr;

        public	bool				IsRunning;						//!< 書込スレッド実行中の場合はtrue
        public	bool				IsLocking;						//!< ログ書込処理中(排他制御)なら true
        public	string				PathLog;                        //!< ログファイルパス
        private	StreamReader		StreamReader;					//!< ログ読み取りストリーム

        public	XmlDocument			XmlDoc;                         //!< XML意味解析

        public	uint				MaxSize;                        //!< ログファイルサイズ上限(MB)

        public	List<CLogInfo>		LogEntries;                     //!< ログ情報
        public	Thread				LogThread;                      //!< ログ書込みスレッド


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CLogWriteMngr()
        {
            IsRunning                               = true;
            IsLocking                               = false;
            PathLog                                 = "";
            StreamReader                            = null;
            XmlDoc                                  = null;
            MaxSize                                 = 2;
            LogEntries                              = new List<CLogInfo>();
        }

        /// <summary>
        /// ファイルのオープン
        /// </summary>
        public void OpenStream()
        {
            try
            {
                // Closing any reader that is already open means reopening never leaves an earlier
                // reader holding the file.
                if ( null != StreamReader )
                {
                    CloseStream();
                }
                // If this throws, the catch only logs it, so StreamReader stays null after a
                // failed open.
                StreamReader = new System.IO.StreamReader( PathLog, System.Text.Encoding.GetEncoding("UTF-8"));
            }
            catch( System.Exception ex)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error, CEventLog.MakeExceptionMessage("OpenStream", ex), 0, 0);
            }
        }

        /// <summary>
        /// ファイルのクローズ
        /// </summary>
        public void CloseStream()
        {
            try
            {
                if ( null != StreamReader )
                {
                    StreamReader.Close();
                    // Clearing the reference turns a second CloseStream call into a no-op instead
                    // of a second close.
                    StreamReader = null;
                }
            }
            catch( System.Exception ex)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error, CEventLog.MakeExceptionMessage("CloseStream", ex), 0, 0);
            }
        }

        /// <summary>
        /// ログ保存ファイルから読込
        /// </summary>
        /// <remarks>
        /// 読込に失敗した場合には、１秒待機して最大MAX_RETRY回リトライする。
        /// </remarks>
        public void Load()
        {
            for( int nRetry = 0; MAX_RETRY > nRetry; ++nRetry)
            {
                try
                {
                    // A fresh document is made on each attempt, so if all attempts fail, XmlDoc is
                    // left as a new empty document rather than null or the earlier content.
                    XmlDoc = new XmlDocument();
                    XmlDoc.Load( PathLog );
                }
                catch (System.Exception eRet)
                {
                    string strMessage = string.Format("{0} 読込時に例外が発生しました({1}回目)。\r\n\r\nLoad", PathLog, nRetry + 1);
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Load", eRet), 0, 0);
                    // The one-second pause also runs after the last failed attempt, before the
                    // loop ends.
                    Thread.Sleep( 1000 );
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// ログ情報をログ保存ファイルへ保存
        /// </summary>
        /// <remarks>
        /// 保存に失敗した場合には、１秒待機して最大MAX_RETRY回リトライする。
        /// </remarks>
        public void Save()
        {
            for( int nRetry = 0; MAX_RETRY > nRetry; ++nRetry)
            {
                try
                {
                    // XmlDoc must already hold a document from Load or the caller; if it is null,
                    // every attempt fails and is only logged.
                    CloseStream();
                    XmlDoc.Save( PathLog );
                }
                catch (System.Exception eRet)
                {
                    string	strMessage	= string.Format("{0} 保存時に例外が発生しました({1}回目)。\r\n\r\nSave", PathLog, nRetry + 1);
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error, CEventLog.MakeExceptionMessage(strMessage, eRet), 0, 0);
                    Thread.Sleep( 1000 );
                    continue;
                }
                break;
            }
        }
    }
}
