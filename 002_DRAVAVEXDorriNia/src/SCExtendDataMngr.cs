/*
 * Gives CImportHelper.ESourceDataOpen an extension method, called as value.ToErrorMessageString(),
 * that turns a source-data open result into a Japanese message for display.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データのエラー情報の解析・表示文字列の生成を拡張メソッドとして定義したstaticクラス
    /// </summary>
    public static class SCExtendDataMngr
    {
        /// <summary>
        /// ソースデータのオープンエラーの情報から、表示用メッセージを取得します
        /// </summary>
        /// <param name="eSourceDataOpen">ソースデータのオープンエラー</param>
        /// <returns>エラーメッセージ</returns>
        public static string ToErrorMessageString(this CImportHelper.ESourceDataOpen eSourceDataOpen)
        {
            // 切分け処理で返される戻り値の表示文字列を作成する
            string strErrorMessage = string.Empty;

            // Eleven members map to fixed messages here. The switch is the whole lookup, so a
            // member without a case still gets a message through default.
            switch (eSourceDataOpen)
            {
                case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_FILE_NOT_FOUND:
                    strErrorMessage = "指定されたファイルが見つかりません。";
                    break;
                case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_FILE_OPEN:
                    strErrorMessage = "ファイルのオープンに失敗しました。";
                    break;
                case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_PASSWORD_WRONG:
                    strErrorMessage = "パスワードが間違っています。";
                    break;
                case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_ACCESS_DENIED:
                    strErrorMessage = "ファイルへのアクセスが拒否されました。";
                    break;
                case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_ACCESS_VIOLATION:
                    strErrorMessage = "ファイルに対して、別のプロセスが使用中もしくはロックしているため開けませんでした。";
                    break;
                case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_DISK_FULL:
                    strErrorMessage = "ディスクの容量が足りません。";
                    break;
                case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_BUFFER_OVERFLOW:
                    strErrorMessage = "ファイルパスが長すぎます。";
                    break;
                case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_FILE_READ:
                    strErrorMessage = "ソースファイルの読み込みに失敗しました。";
                    break;
                case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_FILE_TYPE:
                    strErrorMessage = "存在しないファイルタイプが指定されました。";
                    break;
                case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_FIXFILE_READ:
                    strErrorMessage = "固定長ファイルの読み込みで失敗しました。";
                    break;
                case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_GET_TMPFILE_NAME:
                    strErrorMessage = "テンポラリファイル名の取得に失敗しました。";
                    break;
                // Every other value, named or not, lands here and is shown through ToString. An
                // unlisted member appears by name, while a number cast into the enum with no name,
                // say 99, appears as its digits: 予期せぬエラーが発生しました(99).
                default:
                    strErrorMessage = string.Format("予期せぬエラーが発生しました({0})", eSourceDataOpen.ToString());
                    break;
            }

            // Every path through the switch assigns the message, so the string.Empty start value
            // is never what gets returned.
            return strErrorMessage;
        }
    }
}
