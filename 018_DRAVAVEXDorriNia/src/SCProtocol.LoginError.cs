/*
 * Defines the uint result codes of a login. After 0 for success, values 1 to 5 count up for
 * rejections. The 0x10000000 group runs through 0x10000005 for encryption, packet, transfer and
 * notification-file failures, ending with the 0xFFFFFFFF catch-all.
 */
namespace DRAVAVEX.DorriNia
{
    public static partial class SCProtocol
    {
        public enum ELoginError : uint
        {
            LOGIN_ERR_NONE = 0x00,                                                      //ログイン成功
            LOGIN_ERR_ALREADY_LOGGEDIN = 0x01,                                          //他端末でログインしている
            /// <summary>
            /// These values are implicit: USERNAME_OR_PASSWORD is 2, MAX_CONNECT 3, TRIAL_EXPIRED 4
            /// and DIFFER_VERSION 5, so reordering these lines changes their numbers.
            /// </summary>
            LOGIN_ERR_USERNAME_OR_PASSWORD,                                             //従業員番号またはパスワード誤り
            LOGIN_ERR_MAX_CONNECT,                                                      //クライアント接続数オーバー
            LOGIN_ERR_TRIAL_EXPIRED,                                                    //試用期限切れ
            LOGIN_ERR_DIFFER_VERSION,                                                   //バージョン異常

            LOGIN_ERR_ENCODE_MESSAGE = 0x10000000,                                      //暗号化エラー
            LOGIN_ERR_BROKEN_MESSAGE = 0x10000001,                                      //パケット破損
            LOGIN_ERR_START_TRANSFER = 0x10000002,                                      //データ送信開始エラー
            LOGIN_ERR_EXEC_TRANSFER = 0x10000003,                                       //データ送信中エラー
            LOGIN_ERR_CREATE_FILE = 0x10000004,                                         //利用者情報通知ファイル作成失敗
            LOGIN_ERR_BROKEN_FILE = 0x10000005,                                         //利用者情報通知ファイル破損
            LOGIN_ERR_OTHERS = 0xFFFFFFFF,                                              //その他
        }
    }
}
