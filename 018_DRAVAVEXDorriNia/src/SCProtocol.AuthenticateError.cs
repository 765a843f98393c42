/*
 * Defines the uint result codes for authentication, nested in the partial SCProtocol class. Zero
 * means success and small values report outcomes of the check itself; the high ranges from
 * 0x10000000, 0x20000000 and 0xF0000000 hold message, connection-info and exception failures, with
 * 0xFFFFFFFF as the catch-all.
 */
namespace DRAVAVEX.DorriNia
{
    public static partial class SCProtocol
    {
        public enum EAuthenticateError : uint
        {
            AUTHENTICATE_ERR_NONE = 0x00,                                                                     //認証成功
            /// <summary>
            /// These values are implicit: TIMEOUT is 1, USERNAME_OR_PASSWORD 2 and TRIAL_EXPIRED 3,
            /// so inserting a member above them shifts their numbers.
            /// </summary>
            AUTHENTICATE_ERR_TIMEOUT,                                                                         //認証時間切れ
            AUTHENTICATE_ERR_USERNAME_OR_PASSWORD,                                                            //従業員番号またはパスワード誤り
            AUTHENTICATE_ERR_TRIAL_EXPIRED,                                                                   //試用期限切れ
            /// <summary>
            /// Numbering restarts at 0x10 for the password-change group, which leaves 4 to 0x0F
            /// unassigned.
            /// </summary>
            AUTHENTICATE_ERR_CHANGEPASS_NOTVALID = 0x10,                                                      //ドメインパスワードが規則を満たしていない
            AUTHENTICATE_ERR_CHANGEPASS_ACTIVE_DIRECTORY = 0x11,                                              //Active Direcroty内で従業員が削除されている
            AUTHENTICATE_ERR_CHANGEPASS_PROHIBITION = 0x12,                                                   //ドメインパスワードの変更が禁止されている
            AUTHENTICATE_ERR_ENCODE_MESSAGE = 0x10000000,                                                     //暗号化エラー
            AUTHENTICATE_ERR_BROKEN_MESSAGE = 0x10000001,                                                     //パケット破損

            AUTHENTICATE_ERR_GET_CONNECTINFO = 0x20000000,                                                    //接続情報の取得に失敗
            AUTHENTICATE_ERR_EXCEPTION = 0xF0000000,                                                          //未定義例外
            AUTHENTICATE_ERR_OTHERS = 0xFFFFFFFF,                                                             //その他
        }
    }
}
