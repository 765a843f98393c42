/*
 * Defines the uint result codes of a password change: 0 for success, consecutive small values for
 * refusals, and fixed high values for encryption, packet and unspecified failures.
 */
namespace DRAVAVEX.DorriNia
{
    public static partial class SCProtocol
    {
        public enum EChangePassError : uint
        {
            CHANGEPASS_ERR_NONE = 0x00,                                                                         //変更成功
            CHANGEPASS_ERR_NOT_CONNECTED = 0x01,                                                                //未接続
            /// <summary>
            /// Implicitly numbered after NOT_CONNECTED at 1: USERNAME_OR_PASSWORD is 2,
            /// NEW_PASSWORD 3 and ACTIVE_DIRECTORY 4.
            /// </summary>
            CHANGEPASS_ERR_USERNAME_OR_PASSWORD,                                                                //従業員番号またはパスワード誤り
            CHANGEPASS_ERR_NEW_PASSWORD,                                                                        //変更後文字列
            CHANGEPASS_ERR_ACTIVE_DIRECTORY,                                                                    //ADS内で利用者が削除されている

            CHANGEPASS_ERR_ENCODE_MESSAGE = 0x10000000,                                                         //暗号化エラー
            CHANGEPASS_ERR_BROKEN_MESSAGE = 0x10000001,                                                         //パケット破損
            CHANGEPASS_ERR_OTHERS = 0xFFFFFFFF,                                                                 //その他
        }
    }
}
