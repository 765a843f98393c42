using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ログ出力 (static log facade over CLogClient)
    /// </summary>
    public static class SCLog
    {
        /// <summary>操作種別</summary>
        public enum EOperationType
        {
            OPETYPE_READ = 0,       // 読込
            OPETYPE_WRITE = 1,      // 書込
        }

        /// <summary>操作結果</summary>
        public enum EOperationResult
        {
            OPERESULT_SUCCESS = 0,  // 成功
            OPERESULT_FAILED = 1,   // 失敗
        }
    }
}
