/*
 * Holds one client operation-log record: a file-access log category, an operation type, an
 * operation result and supplementary text, all as settable properties.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 操作ログ情報クラス
    /// </summary>
    public class CClientLogInfo
    {
        public CLogInfo.EFileAccessLogCategory FileAccessLogCategory            { get; set; }       //!< ファイルアクセスログ種別
        public SCLog.EOperationType OperationType         { get; set; }		//!< 操作種別
        public SCLog.EOperationResult OperationResult       { get; set; }		//!< 操作結果
        public string SupplementInfo          { get; set; }		//!< 補足情報

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CClientLogInfo()
        {
            // A new record defaults to the PARAM category, a successful read and empty
            // supplementary text rather than null, so callers only set what differs.
            FileAccessLogCategory = CLogInfo.EFileAccessLogCategory.PARAM;
            OperationResult = SCLog.EOperationResult.OPERESULT_SUCCESS;
            OperationType = SCLog.EOperationType.OPETYPE_READ;
            SupplementInfo = string.Empty;
        }

    }
}
