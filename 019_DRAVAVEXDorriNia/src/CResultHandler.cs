/*
 * Holds one result handler's settings: whether the default handling is used, an interval, switches
 * for handing on auto input and output files, and the chosen handling (stop the task, run a job or
 * retry) with its retry count, retry interval and next job number. The constructor calls Init, so
 * a new instance starts with the values Init writes, not with field zeroes. The numeric setters
 * cap values only from above. Clone and DeepCopy both return a memberwise copy, which is complete
 * here because every field is an enum or an int.
 */
using System;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 処理結果ハンドラクラス
    /// </summary>
    public class CResultHandler : ICloneable
    {
        #region 定数

        /// <summary>
        /// The RetryTimes setter enforces this upper bound, but there is no lower bound, so zero or
        /// negative counts are stored as given.
        /// </summary>
        public const int MAX_RETRY_TIMES = 99; //リトライ回数の範囲
        public const int DEF_RETRY_TIMES = 1; //リトライ回数のデフォルト値
        /// <summary>
        /// Init applies this default to both Interval and RetryInterval.
        /// </summary>
        public const int DEF_INTERVAL = 0; //インターバルのデフォルト値

        #endregion

        #region 列挙型

        /// <summary>
        /// (Result Handlerタブ)デフォルトの使わない／使う
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EResultHandlerDefault
        {
            /// <summary>
            /// NONE is the zero member, so an EResultHandlerDefault that is never assigned reads as
            /// NONE.
            /// </summary>
            [EnumDisplayName("使用しない")]
            NONE,
            [EnumDisplayName("使用する")]
            DO,
        }

        /// <summary>
        /// (Result Handlerタブ)→デフォルト使わない設定時
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EResultHandlerKind
        {
            /// <summary>
            /// STOP is the zero member, and Init also assigns it.
            /// </summary>
            [EnumDisplayName("タスクを終了する")]
            STOP,
            [EnumDisplayName("ジョブを実行する")]
            EXECUTE_JOB,
            [EnumDisplayName("リトライする")]
            RETRY,
        }

        /// <summary>
        /// (Result handlerタブ)自動インプットファイルの使わない／使う
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EAutoInputFile
        {
            [EnumDisplayName("使用しない")]
            NONE,
            [EnumDisplayName("使用する")]
            DO,
        }

        /// <summary>
        /// (Result handlerタブ)自動アウトプットファイルの使わない／使う
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EAutoOutputFile
        {
            [EnumDisplayName("使用しない")]
            NONE,
            [EnumDisplayName("使用する")]
            DO,
        }

        #endregion

        #region フィールド

        /// <summary>
        /// These four fields apply whatever handling is chosen.
        /// </summary>
        EResultHandlerDefault m_eResultHandlerDefault;
        int m_nInterval;
        EAutoInputFile m_eAutoInputFile;
        EAutoOutputFile m_eAutoOutputFile;

        /// <summary>
        /// The kind chosen here decides which of the fields below is used: the two retry fields for
        /// RETRY, and ExecuteNextJobNo for EXECUTE_JOB.
        /// </summary>
        EResultHandlerKind m_eResultHandlerKind;
        int m_nRetryTimes;
        int m_nRetryInterval;
        int m_nExecuteNextJobNo;

        #endregion

        #region プロパティ

        /// <summary>
        /// Result Handlerタブ
        /// デフォルトで使う／使わない
        /// </summary>
        [DefaultValue(EResultHandlerDefault.NONE)]
        public EResultHandlerDefault ResultHandlerDefault
        {
            get { return m_eResultHandlerDefault; }
            set { m_eResultHandlerDefault = value;}
        }

        /// <summary>
        /// Result Handlerタブ
        /// インターバル
        /// （単位：分）
        /// </summary>
        [DefaultValue(0)]
        public int Interval
        {
            get { return m_nInterval; }
            set 
            {
                // Values above Int16.MaxValue are capped, so 40000 is stored as 32767. Anything
                // lower, negatives included, is stored unchanged.
                if (value > System.Int16.MaxValue)
                    m_nInterval = System.Int16.MaxValue;
                else
                    m_nInterval = value;
            }
        }

        /// <summary>
        /// Result Handlerタブ
        /// デフォルトで使わないに設定した場合のみ有効
        /// 自動インプットファイルを引き渡すか否か
        /// </summary>
        [DefaultValue(EAutoInputFile.NONE)]
        public EAutoInputFile AutoInputFile
        {
            get { return m_eAutoInputFile; }
            set { m_eAutoInputFile = value; }
        }

        /// <summary>
        /// Result Handlerタブ
        /// デフォルトで使わないに設定した場合のみ有効
        /// 自動アウトプットファイルを引き渡すか否か
        /// </summary>
        [DefaultValue(EAutoOutputFile.NONE)]
        public EAutoOutputFile AutoOutputFile
        {
            get { return m_eAutoOutputFile; }
            set { m_eAutoOutputFile = value; }
        }

        /// <summary>
        /// Result Handlerタブ
        /// デフォルトで使わないに設定した場合のみ有効
        /// 結果ハンドラ処理内容
        /// </summary>
        [DefaultValue(EResultHandlerKind.STOP)]
        public EResultHandlerKind ResultHandlerKind
        {
            get { return m_eResultHandlerKind; }
            set
            {
                m_eResultHandlerKind = value;
            }
        }

        /// <summary>
        /// Result Handlerタブ
        /// デフォルトで使わないに設定した場合のみ有効
        /// 結果ハンドラ処理内容でリトライを選択した場合のみ有効
        /// リトライ回数
        /// </summary>
        [DefaultValue(DEF_RETRY_TIMES)]
        public int RetryTimes
        {
            get { return m_nRetryTimes; }
            set 
            {
                // Values above 99 are clamped, so 150 is stored as 99, while 5 or -1 are kept as
                // given.
                if (value > MAX_RETRY_TIMES)
                    m_nRetryTimes = MAX_RETRY_TIMES;
                else
                    m_nRetryTimes = value;
            }
        }

        /// <summary>
        /// Result Handlerタブ
        /// デフォルトで使わないに設定した場合のみ有効
        /// 結果ハンドラ処理内容でリトライを選択した場合のみ有効
        /// リトライインターバル
        /// （単位：分）
        /// </summary>
        [DefaultValue(DEF_INTERVAL)]
        public int RetryInterval
        {
            get { return m_nRetryInterval; }
            set 
            {
                // This uses the same 32767 cap as Interval, so 50000 becomes 32767.
                if (value > System.Int16.MaxValue)
                    m_nRetryInterval = System.Int16.MaxValue;
                else
                    m_nRetryInterval = value;
            }
        }

        /// <summary>
        /// Result Handlerタブ
        /// デフォルトで使わないに設定した場合のみ有効
        /// 結果ハンドラ処理内容でジョブの実行を選択した場合のみ有効
        /// 次に実行するジョブには左記のジョブの次のジョブ番号を登録してあるので
        /// この値は０でよい（Settingファイルでは０を登録する事）
        /// </summary>
        [DefaultValue(0)]
        public int ExecuteNextJobNo
        {
            get { return m_nExecuteNextJobNo; }
            set { m_nExecuteNextJobNo = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        public CResultHandler()
        {
            // Without this call every field would hold its zero value, leaving
            // ResultHandlerDefault at NONE and RetryTimes at 0 instead of DO and 1.
            Init();
        }

        public object Clone()
        {
            // All fields are value types, so the copy shares no state with the original.
            return MemberwiseClone();
        }

        /// <summary>
        /// This returns the same memberwise copy as Clone; because it is virtual, a derived class
        /// can replace it.
        /// </summary>
        public virtual object DeepCopy()
        {
            return (CResultHandler)MemberwiseClone();
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public void Init()
        {
            // Init can also be called on an existing instance to reset every setting. It writes
            // the fields directly and bypasses the clamping setters, so these constants are not
            // checked against the caps.
            m_eResultHandlerDefault = EResultHandlerDefault.DO;
            m_nInterval = DEF_INTERVAL;
            m_eAutoInputFile = EAutoInputFile.NONE;
            m_eAutoOutputFile = EAutoOutputFile.NONE;          

            m_eResultHandlerKind = EResultHandlerKind.STOP;
            m_nRetryTimes = DEF_RETRY_TIMES;
            m_nRetryInterval = DEF_INTERVAL;
            m_nExecuteNextJobNo = 0;
        }

        #endregion
    }
}
