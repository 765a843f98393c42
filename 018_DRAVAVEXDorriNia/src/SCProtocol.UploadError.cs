/*
 * Defines the uint result codes of an upload. Values 1 to 4 are explicit and cover a missing
 * connection, folder, permission or file access. The codes 0x10000000 to 0x10000004 and 0xFFFFFFFF
 * follow the same numbering as the extract enum.
 */
namespace DRAVAVEX.DorriNia
{
    public static partial class SCProtocol
    {
        // Upload エラー一覧
        public enum EUploadError : uint
        {
            UPLOAD_ERR_NONE = 0x00,                                                                         // アップロードエラー:なし
            UPLOAD_ERR_NOT_CONNECTED = 0x01,                                                                // アップロードエラー:未接続
            UPLOAD_ERR_NOT_FOLDER = 0x02,                                                                   // アップロードエラー:フォルダが見つからない
            UPLOAD_ERR_NOT_AUTHORITY = 0x03,                                                                // アップロードエラー:フォルダに権限がない

            /// <summary>
            /// FILE_ACCESS at 4 belongs to the small range even though it sits next to the
            /// 0x10000000 group; the ranges are split by value, not by line order.
            /// </summary>
            UPLOAD_ERR_FILE_ACCESS = 0x04,                                                                  // アップロードエラー:ファイルアクセスエラー
            UPLOAD_ERR_ENCODE_MESSAGE = 0x10000000,                                                         // アップロードエラー:暗号化エラー
            UPLOAD_ERR_BROKEN_MESSAGE = 0x10000001,                                                         // アップロードエラー:パケット破損

            UPLOAD_ERR_START_TRANSFER = 0x10000002,                                                         // アップロードエラー:データ送信開始エラー
            UPLOAD_ERR_EXEC_TRANSFER = 0x10000003,                                                          // アップロードエラー:データ送信中エラー

            UPLOAD_ERR_CREATE_FILE = 0x10000004,                                                            // データ通信エラー:受信ファイル出力失敗

            /// <summary>
            /// 0xFFFFFFFF is uint.MaxValue, which needs the uint base type; with an int base this
            /// literal would not compile.
            /// </summary>
            UPLOAD_ERR_OTHERS = 0xFFFFFFFF,                                                                 //　エラー:その他
        }
    }
}
