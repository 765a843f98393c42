/*
 * Defines the uint result codes of the extract operation: 0 is success, 1 reports no connection,
 * values from 0x10000000 cover encryption, packet, transfer and file-output failures, and
 * 0xFFFFFFFF collects anything else.
 */
namespace DRAVAVEX.DorriNia
{
    public static partial class SCProtocol
    {
        // Extract エラー一覧
        public enum EExtractError : uint
        {
            EXTRACT_ERR_NONE = 0x00,                                                                         // 抽出エラー:なし
            EXTRACT_ERR_NOT_CONNECTED = 0x01,                                                                // 抽出エラー:未接続

            EXTRACT_ERR_ENCODE_MESSAGE = 0x10000000,                                                         // 抽出エラー:暗号化エラー
            EXTRACT_ERR_BROKEN_MESSAGE = 0x10000001,                                                         // 抽出エラー:パケット破損

            /// <summary>
            /// The transfer and file codes continue the same 0x1000000x sequence, so a new failure
            /// here would take the next free value, 0x10000005.
            /// </summary>
            EXTRACT_ERR_START_TRANSFER = 0x10000002,                                                         // 抽出エラー:データ送信開始エラー
            EXTRACT_ERR_EXEC_TRANSFER = 0x10000003,                                                          // 抽出エラー:データ送信中エラー

            EXTRACT_ERR_CREATE_FILE = 0x10000004,                                                            // データ通信エラー:受信ファイル出力失敗

            EXTRACT_ERR_OTHERS = 0xFFFFFFFF,                                                                 //　エラー:その他
        }
    }
}
