/*
 * Defines the uint result codes for fetching license options, the smallest of these sets: success,
 * no connection, encryption failure, broken packet and a 0xFFFFFFFF catch-all.
 */
namespace DRAVAVEX.DorriNia
{
    public static partial class SCProtocol
    {
        // ライセンスオプション取得 エラー一覧
        public enum EGetLicenseOptionError : uint
        {
            GETLICENSEOPT_ERR_NONE = 0x00,                                                                                     // ライセンスオプション取得エラー:なし
            GETLICENSEOPT_ERR_NOT_CONNECTED = 0x01,                                                                            // ライセンスオプション取得エラー:未接続

            /// <summary>
            /// These two values match the encryption and packet codes of the other error enums in
            /// SCProtocol.
            /// </summary>
            GETLICENSEOPT_ERR_ENCODE_MESSAGE = 0x10000000,                                                                     // ライセンスオプション取得エラー:暗号化エラー
            GETLICENSEOPT_ERR_BROKEN_MESSAGE = 0x10000001,                                                                     // ライセンスオプション取得エラー:パケット破損

            GETLICENSEOPT_ERR_OTHERS = 0xFFFFFFFF,                                                                             //　ライセンスオプション取得エラー:その他
        }
    }
}
