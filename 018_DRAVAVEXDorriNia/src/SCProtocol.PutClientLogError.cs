/*
 * Defines the uint result codes for sending a client log, inside a C_PROT region. Unlike most sets
 * it has no broken-packet code, only success, no connection, encryption failure and a catch-all.
 */
namespace DRAVAVEX.DorriNia
{
    #region C_PROT

    public static partial class SCProtocol
    {
        // クライアントログエラー一覧
        public enum EPutClientLogError : uint
        {
            PUTCLNTLOG_ERR_NONE = 0x00,                                                 // クライアントログエラー:なし
            PUTCLNTLOG_ERR_NOT_CONNECTED = 0x01,                                        // クライアントログエラー:未接続

            PUTCLNTLOG_ERR_ENCODE_MESSAGE = 0x10000000,                                 // クライアントログエラー:暗号化エラー

            PUTCLNTLOG_ERR_OTHERS = 0xFFFFFFFF,                                         // クライアントログエラー:その他
        }
    }

    #endregion
}
