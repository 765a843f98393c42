/*
 * Relays log records and logging settings to whatever handler is attached to OnTrance, wrapping
 * each in a CLogRemoteTranceEventArg. CLogRemoteTrance derives from MarshalByRefObject, so through
 * .NET remoting a caller outside its application domain can invoke DataTrance on it by reference,
 * while the event argument is marked Serializable. Each DataTrance overload builds one argument
 * from an EDataKind and at most one payload: a CLogInfo, a folder path or a maximum size. It then
 * raises the event synchronously, and with no subscriber the call does nothing. The argument
 * constructors keep only the payload that the data kind's flag bits call for.
 */
namespace DRAVAVEX.DorriNia
{
    using System;

    /// <summary>
    /// リモートログ上のデータ転送クラス
    /// </summary>
    /// <remarks>
    /// dneLogdと通信を行い､データの受け渡しを行います｡
    /// </remarks>
    public class CLogRemoteTrance : System.MarshalByRefObject
    {
        /// <summary>
        /// ログイベントハンドラ用のデリゲート
        /// </summary>
        /// <param name="e">ログ処理のイベントデータ情報</param>
        public delegate void CallEventHandler(CLogRemoteTranceEventArg e);

        /// <summary>
        /// 処理したログ情報の種類
        /// </summary>
        /// <remarks>
        /// ログの種類を表します
        /// </remarks>
        [Flags]
        public enum EDataKind : short
        {
            /// <summary>
            /// 無効
            /// </summary>
            INVALID = 0,

            /// <summary>
            /// ログ情報の記録
            /// </summary>
            WRITE_LOG = 1,

            /// <summary>
            /// ユーザーアクセスログの最大ファイルサイズ設定
            /// </summary>
            SET_LOG_MAXSIZE_USER_ACCESS = 2,

            /// <summary>
            /// システムログの最大ファイルサイズ設定
            /// </summary>
            SET_LOG_MAXSIZE_SYSTEM = 4,

            /// <summary>
            /// ジョブログの最大ファイルサイズ設定
            /// </summary>
            SET_LOG_MAXSIZE_JOB = 8,

            /// <summary>
            /// ジョブ詳細ログの最大ファイルサイズ設定
            /// </summary>
            SET_LOG_MAXSIZE_JOB_DETAIL = 16,

            /// <summary>
            /// 操作ログの最大ファイルサイズ設定
            /// </summary>
            SET_LOG_MAXSIZE_OPERATION = 32,

            /// <summary>
            /// ファイルアクセスログの最大ファイルサイズ設定
            /// </summary>
            SET_LOG_MAXSIZE_FILE_ACCESS = 64,

            /// <summary>
            /// ログ出力ディレクトリの変更
            /// </summary>
            SET_LOG_FOLDER = 128,

            /// <summary>
            /// ログ情報(ログレベルとログファイルの出力先)の
            /// 更新通知
            /// </summary>
            RENEW_CDNELOGD = 256,

            /// <summary>
            /// Web アクセスログの最大ファイルサイズ設定
            /// </summary>
            SET_LOG_MAXSIZE_WEB_ACCESS = 512,
        }

        /// <summary>
        /// ログ情報の確認用デリゲート
        /// </summary>
        /// <returns>
        /// ログ情報更新情報が格納されているかどうか判定する。
        /// 「真」が返されたとき、更新情報が格納されている。
        /// </returns>
        public delegate bool DCDneLogedRenew();

        /// <summary>
        /// イベントを処理する
        /// </summary>
        public event CallEventHandler OnTrance;

        // Never expires: dneLogdV4 sets LifetimeServices.LeaseTime to zero, which .NET reads as an
        // infinite lease but Mono as one already over, dropping the object at once. A null lease
        // is infinite on both.
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// データ転送クラスの新規インスタンスを初期化します
        /// </remarks>
        public CLogRemoteTrance()
        {
        }


        /// <summary>
        /// クライアントとのデータ転送
        /// </summary>
        /// <param name="eDataKind">
        /// 処理するログ種別
        /// </param>
        /// <param name="Value">
        /// ログ情報
        /// </param>
        /// <remarks>
        /// クライアントとのデータ転送の処理を行います。
        /// </remarks>
        public void DataTrance(EDataKind eDataKind, CLogInfo Value)
        {
            // When no handler is attached, the data is dropped without error; nothing is queued
            // for a later subscriber.
            if (OnTrance != null)
            {
                // The handler runs on the calling thread inside this call, so its duration and any
                // exception it throws reach the caller of DataTrance.
                OnTrance(new CLogRemoteTranceEventArg(eDataKind, Value));
            }
        }

        /// <summary>
        /// クライアントとのデータ転送
        /// </summary>
        /// <param name="eDataKind">
        /// 処理する処理種別
        /// </param>
        /// <param name="strLogFolder">
        /// 出力ログファイルのフォルダ
        /// </param>
        /// <remarks>
        /// クライアントとのデータ転送の処理を行います。
        /// </remarks>
        public void DataTrance(EDataKind eDataKind, string strLogFolder)
        {
            // Same null guard as the CLogInfo overload: without a subscriber the folder change is
            // silently lost.
            if (OnTrance != null)
            {
                // Unlike the CLogInfo overload, the payload here is kept whatever the data kind;
                // SET_LOG_FOLDER is the flag that names a folder change.
                OnTrance(new CLogRemoteTranceEventArg(eDataKind, strLogFolder));
            }
        }

        /// <summary>
        /// クライアントとのデータ転送
        /// </summary>
        /// <param name="eDataKind">
        /// 処理する処理種別
        /// </param>
        /// <remarks>
        /// クライアントとのデータ転送の処理を行います。
        /// </remarks>
        public void DataTrance(EDataKind eDataKind)
        {
            // Same null guard as the other overloads.
            if (OnTrance != null)
            {
                // Only the kind travels, which suits payload-free signals such as RENEW_CDNELOGD;
                // LogInfo and LogFolder stay null and every size stays 0.
                OnTrance(new CLogRemoteTranceEventArg(eDataKind));
            }
        }

        /// <summary>
        /// クライアントとのデータ転送
        /// </summary>
        /// <param name="eValue">
        /// 最大サイズを設定するログの種類
        /// </param>
        /// <param name="unMaxSize">
        /// MAXサイズ
        /// </param>
        /// <remarks>
        /// ログファイルのMAXサイズの処理を行います。
        /// </remarks>
        public void DataTrance(CLogInfo.ELogKind eValue, uint unMaxSize)
        {
            // The kind is translated only when someone is listening; otherwise the size is
            // discarded.
            if (OnTrance != null)
            {
                // Starts as INVALID so a log kind without a matching size flag still produces a
                // defined value.
                EDataKind eDataKinf = EDataKind.INVALID;

                // Each log kind maps to its own single size flag, e.g. ELogKind.OPERATION becomes
                // SET_LOG_MAXSIZE_OPERATION (32). JOB_DETAIL, EVENT and INVALID have no case here
                // and reach default, even though SET_LOG_MAXSIZE_JOB_DETAIL exists in EDataKind.
                switch (eValue)
                {
                    case CLogInfo.ELogKind.USER_ACCESS:
                        eDataKinf = EDataKind.SET_LOG_MAXSIZE_USER_ACCESS;
                        break;

                    case CLogInfo.ELogKind.SYSTEM:
                        eDataKinf = EDataKind.SET_LOG_MAXSIZE_SYSTEM;
                        break;

                    case CLogInfo.ELogKind.JOB:
                        eDataKinf = EDataKind.SET_LOG_MAXSIZE_JOB;
                        break;

                    case CLogInfo.ELogKind.OPERATION:
                        eDataKinf = EDataKind.SET_LOG_MAXSIZE_OPERATION;
                        break;

                    case CLogInfo.ELogKind.FILE_ACCESS:
                        eDataKinf = EDataKind.SET_LOG_MAXSIZE_FILE_ACCESS;
                        break;

                    case CLogInfo.ELogKind.WEB_ACCESS:
                        eDataKinf = EDataKind.SET_LOG_MAXSIZE_WEB_ACCESS;
                        break;

                    default:
                        // INVALID has no size bit, so the event argument built below stores no
                        // size at all; the event is still raised and the handler sees kind INVALID
                        // with every size at 0.
                        eDataKinf = EDataKind.INVALID;
                        break;
                }

                // The size is passed on unchecked; the 1 to 99 range check happens in the
                // argument's size setters, not here.
                OnTrance(new CLogRemoteTranceEventArg(eDataKinf, unMaxSize));
            }
        }


        /// <summary>
        /// ログ転送のイベントデータ
        /// </summary>
        /// <remarks>
        /// 転送するログ情報や設定情報を保持します。
        /// </remarks>
        [Serializable]
        public class CLogRemoteTranceEventArg : System.EventArgs
        {
            /// <summary> データ種別 </summary>
            private EDataKind m_eDataKind;

            /// <summary>ログ情報</summary>
            private CLogInfo m_LogInfo;

            /// <summary>ユーザーアクセスログの最大ファイルサイズ</summary>
            private uint m_unMaxLogSizeUserAccess;

            /// <summary>システムログの最大ファイルサイズ</summary>
            private uint m_unMaxLogSizeSystem;

            /// <summary>ジョブログの最大ファイルサイズ</summary>
            private uint m_unMaxLogSizeJob;

            /// <summary>操作ログの最大ファイルサイズ</summary>
            private uint m_unMaxLogSizeOperation;

            /// <summary>ファイルアクセスログの最大ファイルサイズ</summary>
            private uint m_unMaxLogSizeFileAccess;

            /// <summary>Webアクセスログの最大ファイルサイズ</summary>
            private uint m_unMaxLogSizeWebAccess;

            /// <summary>ログファイルの出力フォルダ</summary>
            private string m_strLogFolder;


            /// <summary>
            /// データ種別プロパティ
            /// </summary>
            /// <value>データ種別</value>
            /// <remarks>データ種別を返します。</remarks>
            public EDataKind DataKind
            {
                // Read-only, so the kind cannot change after the constructor has used its flag
                // bits to decide which payload to keep.
                get { return m_eDataKind; }
            }


            /// <summary>
            /// ログ情報プロパティ
            /// </summary>
            /// <value>ログ情報</value>
            /// <remarks>ログ情報を返します。</remarks>
            public CLogInfo LogInfo
            {
                // Unlike the constructor, this setter stores any value whether or not the
                // WRITE_LOG bit is set.
                set { this.m_LogInfo = value; }
                get { return this.m_LogInfo; }
            }

            /// <summary>
            /// ユーザーアクセスログの最大ファイルサイズ
            /// </summary>
            /// <value>ユーザーアクセスログの最大ファイルサイズ</value>
            /// <remarks>ユーザーアクセスログの最大ファイルサイズの取得を行います。</remarks>
            public uint MaxLogSizeUserAccess
            {
                set
                {
                    // Accepts only MIN_LOG_SIZE to MAX_LOG_SIZE, 1 to 99 inclusive. A value
                    // outside is ignored without an error, so the field keeps its earlier value: 0
                    // or 100 on a fresh argument leaves it at 0.
                    if (CLogInfo.MIN_LOG_SIZE <= value && CLogInfo.MAX_LOG_SIZE >= value)
                    {
                        this.m_unMaxLogSizeUserAccess = value;
                    }
                }
                // Returns 0 until a valid size is stored; 0 is below MIN_LOG_SIZE and no setter
                // can store it, so a handler can tell an unset size from a set one.
                get { return this.m_unMaxLogSizeUserAccess; }
            }

            /// <summary>
            /// システムログの最大ファイルサイズ
            /// </summary>
            /// <value>システムログの最大ファイルサイズ</value>
            /// <remarks>システムログの最大ファイルサイズの処理を行います。</remarks>
            public uint MaxLogSizeSystem
            {
                set
                {
                    // Same 1 to 99 bounds as the user access size; out-of-range values leave the
                    // stored size unchanged.
                    if (CLogInfo.MIN_LOG_SIZE <= value && CLogInfo.MAX_LOG_SIZE >= value)
                    {
                        this.m_unMaxLogSizeSystem = value;
                    }
                }
                get { return this.m_unMaxLogSizeSystem; }
            }

            /// <summary>
            /// ジョブログの最大ファイルサイズ
            /// </summary>
            /// <value>ジョブログの最大ファイルサイズ</value>
            /// <remarks>ジョブログの最大ファイルサイズの取得を行います。</remarks>
            public uint MaxLogSizeJob
            {
                set
                {
                    // Same 1 to 99 bounds; rejected values are dropped silently.
                    if (CLogInfo.MIN_LOG_SIZE <= value && CLogInfo.MAX_LOG_SIZE >= value)
                    {
                        this.m_unMaxLogSizeJob = value;
                    }
                }
                get { return this.m_unMaxLogSizeJob; }
            }

            /// <summary>
            /// 操作ログの最大ファイルサイズ
            /// </summary>
            /// <value>操作ログの最大ファイルサイズ</value>
            /// <remarks>操作ログの最大ファイルサイズの取得を行います。</remarks>
            public uint MaxLogSizeOperation
            {
                set
                {
                    // Same 1 to 99 bounds; rejected values are dropped silently.
                    if (CLogInfo.MIN_LOG_SIZE <= value && CLogInfo.MAX_LOG_SIZE >= value)
                    {
                        this.m_unMaxLogSizeOperation = value;
                    }
                }
                get { return this.m_unMaxLogSizeOperation; }
            }

            /// <summary>
            /// ファイルアクセスログの最大ファイルサイズ
            /// </summary>
            /// <value>ファイルアクセスログの最大ファイルサイズ</value>
            /// <remarks>ファイルアクセスログの最大ファイルサイズの取得を行います。</remarks>
            public uint MaxLogSizeFileAccess
            {
                set
                {
                    // Same 1 to 99 bounds; rejected values are dropped silently.
                    if (CLogInfo.MIN_LOG_SIZE <= value && CLogInfo.MAX_LOG_SIZE >= value)
                    {
                        this.m_unMaxLogSizeFileAccess = value;
                    }
                }
                get { return this.m_unMaxLogSizeFileAccess; }
            }

            /// <summary>
            /// Webアクセスログの最大ファイルサイズ
            /// </summary>
            /// <value>Webアクセスログの最大ファイルサイズ</value>
            /// <remarks>Webアクセスログの最大ファイルサイズの取得を行います。</remarks>
            public uint MaxLogSizeWebAccess
            {
                set
                {
                    // Same 1 to 99 bounds; rejected values are dropped silently.
                    if (CLogInfo.MIN_LOG_SIZE <= value && CLogInfo.MAX_LOG_SIZE >= value)
                    {
                        this.m_unMaxLogSizeWebAccess = value;
                    }
                }
                get { return this.m_unMaxLogSizeWebAccess; }
            }


            /// <summary>
            /// ログファイルの出力フォルダ
            /// </summary>
            /// <value>ログファイルの出力フォルダ</value>
            /// <remarks>ログファイルの出力フォルダの取得を行います。</remarks>
            public string LogFolder
            {
                // Stores any string, including null or empty, without checking the data kind.
                set { this.m_strLogFolder = value; }
                get { return this.m_strLogFolder; }
            }

            /// <summary>
            /// ログ情報を指定するコンストラクタ
            /// </summary>
            /// <param name="eDataKind">データ種別</param>
            /// <param name="Value">ログ情報</param>
            /// <remarks>イベントデータの新規インスタンスを初期化します</remarks>
            public CLogRemoteTranceEventArg(EDataKind eDataKind, CLogInfo Value)
            {
                this.m_eDataKind = eDataKind;

                // Keeps the CLogInfo only when the WRITE_LOG bit (1) is present. For example, kind
                // 257 (WRITE_LOG plus RENEW_CDNELOGD) keeps it, while kind 128 (SET_LOG_FOLDER)
                // leaves LogInfo null even if a record was passed.
                if (0 != (EDataKind.WRITE_LOG & this.m_eDataKind))
                {
                    m_LogInfo = Value;
                }
            }


            /// <summary>
            /// ログファイルの出力フォルダを指定するコンストラクタ
            /// </summary>
            /// <param name="eDataKind">データ種別</param>
            /// <param name="strLogFolder">ログファイルの出力フォルダ</param>
            /// <remarks>イベントデータの新規インスタンスを初期化します</remarks>
            public CLogRemoteTranceEventArg(EDataKind eDataKind, string strLogFolder)
            {
                this.m_eDataKind = eDataKind;
                // The folder is stored as given, without testing for the SET_LOG_FOLDER bit or
                // checking the path.
                this.m_strLogFolder = strLogFolder;
            }

            /// <summary>
            /// 最大ファイルサイズを指定するコンストラクタ
            /// </summary>
            /// <param name="eDataKind">データ種別</param>
            /// <param name="unMaxSize">最大ファイルサイズ</param>
            /// <remarks>イベントデータの新規インスタンスを初期化します</remarks>
            public CLogRemoteTranceEventArg(EDataKind eDataKind, uint unMaxSize)
            {
                this.m_eDataKind = eDataKind;

                // Each size bit is tested separately, so a combined kind sets several fields to
                // the same size. Traced with kind 4 and size 5: 4 & 2 is 0, but 4 & 4 is nonzero,
                // so only MaxLogSizeSystem becomes 5. Kind 6 would set both the user access and
                // system sizes.
                if (0 != (EDataKind.SET_LOG_MAXSIZE_USER_ACCESS & this.m_eDataKind))
                {
                    // Assigning through the property rather than the field applies the 1 to 99
                    // check; a size of 0 leaves the field at 0.
                    MaxLogSizeUserAccess = unMaxSize;
                }

                if (0 != (EDataKind.SET_LOG_MAXSIZE_SYSTEM & this.m_eDataKind))
                {
                    MaxLogSizeSystem = unMaxSize;
                }

                if (0 != (EDataKind.SET_LOG_MAXSIZE_JOB & this.m_eDataKind))
                {
                    MaxLogSizeJob = unMaxSize;
                }

                if (0 != (EDataKind.SET_LOG_MAXSIZE_OPERATION & this.m_eDataKind))
                {
                    MaxLogSizeOperation = unMaxSize;
                }

                if (0 != (EDataKind.SET_LOG_MAXSIZE_FILE_ACCESS & this.m_eDataKind))
                {
                    MaxLogSizeFileAccess = unMaxSize;
                }

                if (0 != (EDataKind.SET_LOG_MAXSIZE_WEB_ACCESS & this.m_eDataKind))
                {
                    MaxLogSizeWebAccess = unMaxSize;
                }
            }


            /// <summary>
            /// データ種別のみを指定するコンストラクタ
            /// </summary>
            /// <param name="eDataKind">データ種別</param>
            /// <remarks>イベントデータの新規インスタンスを初期化します</remarks>
            public CLogRemoteTranceEventArg(EDataKind eDataKind)
            {
                // No payload is set: LogInfo and LogFolder stay null and every size stays 0.
                this.m_eDataKind = eDataKind;
            }
        }
    }
}
