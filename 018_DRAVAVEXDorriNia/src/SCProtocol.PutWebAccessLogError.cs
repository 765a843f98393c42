/*
 * Defines the uint result codes for sending a web access log, inside a C_PROT region. It has no
 * small-valued failures. Besides success, its codes mirror the authentication enum's encryption,
 * connection-info, exception and catch-all values.
 */
namespace DRAVAVEX.DorriNia
{
    #region C_PROT

    public static partial class SCProtocol
    {
        // Webアクセスログエラー一覧
        public enum EPutWebAccessLogError : uint
        {
            PUTWEBACCESSLOG_ERR_NONE = 0x00,                                            // Webアクセスログエラー:なし

            PUTWEBACCESSLOG_ERR_ENCODE_MESSAGE = 0x10000000,                            // Webアクセスログエラー:暗号化エラー

            PUTWEBACCESSLOG_ERR_GET_CONNECTINFO = 0x20000000,                           // Webアクセスログエラー:接続情報の取得に失敗
            PUTWEBACCESSLOG_ERR_EXCEPTION = 0xF0000000,                                 // Webアクセスログエラー:未定義例外

            PUTWEBACCESSLOG_ERR_OTHERS = 0xFFFFFFFF,                                    // Webアクセスログエラー:その他
        }
    }

    #endregion
}
