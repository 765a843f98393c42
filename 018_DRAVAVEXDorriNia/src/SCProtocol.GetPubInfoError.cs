/*
 * Defines the uint result codes of fetching public information. Values 0 to 4 are explicit and
 * report success, no connection or missing data. The codes from 0x10000000 to 0x10000004 cover
 * encryption, packet, transfer and received-file failures, and 0xFFFFFFFF is the catch-all.
 */
namespace DRAVAVEX.DorriNia
{
    public static partial class SCProtocol
    {
        // 公用情報取得 エラー一覧
        public enum EGetPubInfoError : uint
        {
            GETPUBINFO_ERR_NONE = 0x00,                                                                         // 公用情報取得エラー:なし
            GETPUBINFO_ERR_NOT_CONNECTED = 0x01,                                                                // 公用情報取得エラー:未接続
            GETPUBINFO_ERR_NOT_EXISTED = 0x02,                                                                  // 公用情報取得エラー:利用者情報・制限情報なし
            GETPUBINFO_ERR_NOT_FILTERED = 0x03,                                                                 // 公用情報取得エラー:利用者情報・リクエスト制限情報なし
            GETPUBINFO_ERR_PASSWORD = 0x04,                                                                     // 公用情報取得エラー:パスワードなし

            GETPUBINFO_ERR_ENCODE_MESSAGE = 0x10000000,                                                         // 公用情報取得エラー:暗号化エラー
            GETPUBINFO_ERR_BROKEN_MESSAGE = 0x10000001,                                                         // 公用情報取得エラー:パケット破損

            GETPUBINFO_ERR_START_TRANSFER = 0x10000002,                                                         // 公用情報取得エラー:データ送信開始エラー
            GETPUBINFO_ERR_EXEC_TRANSFER = 0x10000003,                                                          // 公用情報取得エラー:データ送信中エラー

            /// <summary>
            /// CREATE_FILE at 0x10000004 shares its number with the file-output codes of the
            /// extract, user-info, login and upload enums.
            /// </summary>
            GETPUBINFO_ERR_CREATE_FILE = 0x10000004,                                                            // 公用情報受信ファイルの作成に失敗

            GETPUBINFO_ERR_OTHERS = 0xFFFFFFFF,                                                                 //　公用情報取得エラー:その他
        }
    }
}
