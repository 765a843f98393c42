/*
 * Defines the uint result codes of a logoff: success, not logged in, encryption failure, broken
 * packet and the 0xFFFFFFFF catch-all.
 */
namespace DRAVAVEX.DorriNia
{
    public static partial class SCProtocol
    {
        //ログオフエラー列挙型
        public enum ELogoffError : uint
        {
            LOGOFF_ERR_NONE = 0x00,                                                                     //ログオフ成功
            /// <summary>
            /// Value 1 goes to the not-logged-in case, the slot the other enums give to not
            /// connected.
            /// </summary>
            LOGOFF_ERR_NOT_LOGGEDIN = 0x01,                                                             //ログインしていない

            LOGOFF_ERR_ENCODE_MESSAGE = 0x10000000,                                                     //暗号化エラー
            LOGOFF_ERR_BROKEN_MESSAGE = 0x10000001,                                                     //パケット破損
            LOGOFF_ERR_OTHERS = 0xFFFFFFFF,                                                             //その他
        }
    }
}
