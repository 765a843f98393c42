/*
 * Defines two uint enums: EUserInfoType, whose values 0x01 and 0x02 sit on separate bits, and
 * EGetUserInfoError, the result codes of fetching user information. The error set adds BROKEN_FILE
 * at 0x10000005, beyond the transfer and file-creation codes it shares with the other operations.
 */
namespace DRAVAVEX.DorriNia
{
    public static partial class SCProtocol
    {
        // 利用者情報取得フラグ
        public enum EUserInfoType : uint
        {
            /// <summary>
            /// The values occupy distinct bits, so 0x01 | 0x02 gives 0x03 and each part stays
            /// testable by masking. The enum has no Flags attribute, so ToString on 3 prints the
            /// number rather than the member names.
            /// </summary>
            USERINFOTYP_PUBDIR =                               0x01,                                               // 利用者情報取得フラグ:公用フォルダ取得
            USERINFOTYP_CONTROL =                              0x02,                                               // 利用者情報取得フラグ:利用者情報取得


        }
        // 利用者情報取得 エラー一覧
        public enum EGetUserInfoError : uint
        {
            GETUSERINFO_ERR_NONE = 0x00,                                                                         // 利用者情報取得エラー:なし
            GETUSERINFO_ERR_NOT_CONNECTED = 0x01,                                                                // 利用者情報取得エラー:未接続

            GETUSERINFO_ERR_ENCODE_MESSAGE = 0x10000000,                                                         // 利用者情報取得エラー:暗号化エラー
            GETUSERINFO_ERR_BROKEN_MESSAGE = 0x10000001,                                                         // 利用者情報取得エラー:パケット破損

            GETUSERINFO_ERR_START_TRANSFER = 0x10000002,                                                         // 利用者情報取得エラー:データ送信開始エラー
            GETUSERINFO_ERR_EXEC_TRANSFER = 0x10000003,                                                          // 利用者情報取得エラー:データ送信中エラー

            GETUSERINFO_ERR_CREATE_FILE = 0x10000004,                                                            // 利用者情報受信ファイルの作成に失敗
            GETUSERINFO_ERR_BROKEN_FILE = 0x10000005,                                                            // 利用者情報受信ファイルが破損

            GETUSERINFO_ERR_OTHERS = 0xFFFFFFFF,                                                                 //　利用者情報取得エラー:その他
        }
    }
}
