/*
 * Gives the position of each field in the data array of each received message, one enum per
 * message. The members count up from 0, so a member's value is its index; the heading comment
 * gives the number of items. The uint constants give protocol meanings to values of other enums by
 * casting those values.
 */
namespace DRAVAVEX.DorriNia
{
    #region C_PROT

    // 受信メッセージのデータ配列の位置 (CSocketMngr が読む順)
    public static partial class SCProtocol
    {
        // ログオン要求 (5件)
        public enum INDEX_MESSAGE_LOGON
        {
            LOGIN_USER_NAME = 0,                                                        // ログオン名
            PASSWORD,                                                                   // パスワード
            MACHINE_NAME,                                                               // コンピュータ名
            WINDOWS_ACCOUNT_NAME,                                                       // Windowsアカウント名
            /// <summary>
            /// Index 4, the last of the five logon items.
            /// </summary>
            OUT_TIME,                                                                   // 接続確認タイムアウト(UInt32)
        }

        // Web認証要求 (8件)
        public enum INDEX_MESSAGE_WEB_LOGIN
        {
            LOGIN_USER_NAME = 0,                                                        // ログオン名
            PASSWORD,                                                                   // パスワード
            CHANGE_KICK,                                                                // パスワード変更要求(bool)
            CHANGE_PASSWORD,                                                            // 変更後パスワード
            WINDOWS_ACCOUNT_NAME,                                                       // Windowsアカウント名
            MACHINE_NAME,                                                               // コンピュータ名
            IP_ADDRESS,                                                                 // IPアドレス
            /// <summary>
            /// Index 7, the last of the eight items.
            /// </summary>
            SESSION_ID,                                                                 // セッションID
        }

        // Webアクセスログ (5件)
        public enum INDEX_MESSAGE_WEB_ACCESSLOG
        {
            LOGIN_USER_NAME = 0,                                                        // ログオン名
            WINDOWS_ACCOUNT_NAME,                                                       // Windowsアカウント名
            MACHINE_NAME,                                                               // コンピュータ名
            IP_ADDRESS,                                                                 // IPアドレス
            FOLDER_NAME,                                                                // フォルダ名
        }

        // 利用者情報要求 (1件)
        public enum INDEX_MESSAGE_GET_USERINFO
        {
            /// <summary>
            /// Compared with the USERINFO_KIND_* constants below.
            /// </summary>
            INFORMATION_KIND = 0,                                                       // 情報種別(UInt32: USERINFO_KIND_*)
        }

        // パスワード変更要求 (3件)
        public enum INDEX_MESSAGE_CHANGE_PASSWORD
        {
            LOGON_NAME = 0,                                                             // ログオン名
            OLD_PASSWORD,                                                               // 変更前パスワード
            NEW_PASSWORD,                                                               // 変更後パスワード
        }

        // パブリックフォルダファイル更新日時要求 (2件)
        public enum INDEX_MESSAGE_GET_PUBINFI_UPDATE
        {
            GET_FILE_PATH = 0,                                                          // ファイル相対パス
            /// <summary>
            /// This layout is the same as GET_PUBINFI's first two items.
            /// </summary>
            GROUP_ID,                                                                   // グループID(UInt64)
        }

        // パブリックフォルダファイル要求 (3件、パスワード付きは4件)
        public enum INDEX_MESSAGE_GET_PUBINFI
        {
            GET_FILE_PATH = 0,                                                          // ファイル相対パス
            GROUP_ID,                                                                   // グループID(UInt64)
            FILTER_USE,                                                                 // フィルター使用(bool)
            /// <summary>
            /// Index 3, present only in the four-item form that carries a password.
            /// </summary>
            PASSWORD,                                                                   // パスワード
        }

        // ファイル転送終了 (1件)
        public enum INDEX_MESSAGE_GET_TRANSFERRESULT
        {
            /// <summary>
            /// Zero means success; any other value is a failure.
            /// </summary>
            RESULT = 0,                                                                 // 転送結果(Int32: 0 成功)
        }

        // アップロード要求 (2件)
        public enum INDEX_MESSAGE_SEND_PUBFILE
        {
            RELATIVE_FILE_PATH = 0,                                                     // ファイル相対パス
            GROUP_ID,                                                                   // グループID(UInt64)
        }

        // フィルター結果件数要求 (2件)
        public enum INDEX_MESSAGE_GET_FILTER_COUNT
        {
            PUBLIC_FILE_PATH = 0,                                                       // ファイル相対パス
            GROUP_ID,                                                                   // グループID(UInt64)
        }

        // フィルター結果件数要求 パスワード付き (3件)
        public enum INDEX_MESSAGE_GET_FILTER_COUNT_ENC
        {
            /// <summary>
            /// Only the new position is declared. Items 0 and 1 keep the layout of
            /// INDEX_MESSAGE_GET_FILTER_COUNT, and the password follows as the third item.
            /// </summary>
            PASSWORD = 2,                                                               // パスワード
        }

        // 補足情報取込 (2件)
        public enum INDEX_MESSAGE_GET_FILTER_SUPLEMENT
        {
            PUBLIC_FILE_PATH = 0,                                                       // ファイル相対パス
            GROUP_ID,                                                                   // グループID(UInt64)
        }

        // 補足情報取込 パスワード付き (3件)
        public enum INDEX_MESSAGE_GET_FILTER_SUPLEMENT_ENC
        {
            /// <summary>
            /// Same scheme: items 0 and 1 follow INDEX_MESSAGE_GET_FILTER_SUPLEMENT, and the
            /// password is appended at index 2.
            /// </summary>
            PASSWORD = 2,                                                               // パスワード
        }

        // フィルターひな形読込 (2件)
        public enum INDEX_MESSAGE_GET_FILTER_RECIPE
        {
            /// <summary>
            /// GET_FILTER_COUNT, GET_FILTER_SUPLEMENT and this enum share the same two-item layout.
            /// </summary>
            PUBLIC_FILE_PATH = 0,                                                       // ファイル相対パス
            GROUP_ID,                                                                   // グループID(UInt64)
        }

        // データ抽出実行要求 (1件)
        public enum INDEX_MESSAGE_SEND_EXTRACT
        {
            /// <summary>
            /// The only item, read as UInt64.
            /// </summary>
            COUNT_ONLY = 0,                                                             // 件数のみ(UInt64)
        }

        // クライアントログ (9件、9件目は読まない)
        public enum INDEX_MESSAGE_CLIENTLOG
        {
            CATEGORY = 0,                                                               // 分類(UInt32)
            OPERATION,                                                                  // 操作(UInt32)
            STATUS,                                                                     // 状態(UInt32)
            LOG_MESSAGE,                                                                // ファイル相対パス
            GROUP_ID,                                                                   // グループID(UInt64)
            PROCESS_ID,                                                                 // プロセスID(Int32)
            PROCESS_NAME,                                                               // プロセス名
            /// <summary>
            /// Index 7. The ninth item, at index 8, has no member, so it is never read by name.
            /// </summary>
            FILE_SRC_ONMEM_MODE,                                                        // オンメモリ・モード(bool)
        }

        // 利用者情報の種別 (INDEX_MESSAGE_GET_USERINFO.INFORMATION_KIND)
        public const uint USERINFO_KIND_PUBLIC_FOLDER = (uint)EUserInfoType.USERINFOTYP_PUBDIR;     // パブリックフォルダ情報
        /// <summary>
        /// Each constant is cast from an EUserInfoType value, so it always equals that enum value.
        /// </summary>
        public const uint USERINFO_KIND_FUNC_BUTTON = (uint)EUserInfoType.USERINFOTYP_CONTROL;      // 機能ボタン情報

        // アップロード結果 (S_SEND_PUBFILE)
        public const uint UPLOAD_TO_PUBLIC_SUCCESS = (uint)EUploadError.UPLOAD_ERR_NONE;                        // 成功
        /// <summary>
        /// Like the success value, each upload result is cast from an EUploadError value, so a
        /// client compares against the same numbers.
        /// </summary>
        public const uint UPLOAD_TO_PUBLIC_ERROR_NO_AUTHORITY = (uint)EUploadError.UPLOAD_ERR_NOT_AUTHORITY;    // 権限なし
        public const uint UPLOAD_TO_PUBLIC_ERROR_NOT_EXIST_DESTINATION = (uint)EUploadError.UPLOAD_ERR_NOT_FOLDER; // アップロード先なし
        public const uint UPLOAD_TO_PUBLIC_ERROR_CANNOT_SAVE = (uint)EUploadError.UPLOAD_ERR_FILE_ACCESS;       // 保存失敗
        public const uint UPLOAD_TO_PUBLIC_ERROR_REPLY_FILE = (uint)EUploadError.UPLOAD_ERR_START_TRANSFER;     // ファイル受信の開始に失敗
        /// <summary>
        /// The catch-all result for any other upload failure.
        /// </summary>
        public const uint UPLOAD_TO_PUBLIC_ERROR_UNKOWN = (uint)EUploadError.UPLOAD_ERR_OTHERS;                 // その他

        // データ抽出: 抽出条件ファイルの受信を開始できない
        public const uint LEN_MESSAGE_FILETRANSFER_ERROR = (uint)EExtractError.EXTRACT_ERR_START_TRANSFER;
    }

    #endregion
}
