/*
 * Converts enum values to the Japanese strings shown in dialogs and job logs, and parses such
 * strings back into enums. ToInputTypeString and ToInputType use the same four strings, so
 * converting a listed member out and back gives the same member. Unmatched input falls back to a
 * default value instead of throwing.
 */
using System.Windows.Forms;
using static DRAVAVEX.DorriNia.SCDBAccessCommon;


namespace DRAVAVEX.DorriNia
{
    static class Extensions
    {
        /// <summary>
        /// NonUsedWord is only used for EXIST_FILTER_WORD. NOT_SELECT returns a fixed message
        /// asking for the Select clause to come first, and any other error value yields an empty
        /// string.
        /// </summary>
        public static string ToStringMsg(this CFilterWord.EError eError, string NonUsedWord)
        {
            switch (eError)
            {
                case CFilterWord.EError.NOT_SELECT:
                    return "Select句を先頭に記述してください。";

                case CFilterWord.EError.EXIST_FILTER_WORD:
                    // The {0} placeholder receives NonUsedWord, and the \n puts the request to
                    // check the SQL statement on its own line.
                    return string.Format("NGワード({0})が含まれています。\nSQL文を確認してください。", NonUsedWord);

                default:
                    return "";
            }
        }

        /// <summary>
        /// ジョブ詳細ログのステータスを取得
        /// </summary>
        /// <param name="eRetValue"></param>
        /// <returns></returns>
        public static string ToJobDetailedLogStatus(this ERetValue eRetValue)
        {
            // CANCEL maps to the "error" text, while NG and any unlisted value map to "failure".
            string ret = "失敗";

            switch (eRetValue)
            {
                case ERetValue.OK:
                    ret = "成功";
                    break;

                case ERetValue.CANCEL:
                    ret = "エラー";
                    break;

                case ERetValue.NG:
                    ret = "失敗";
                    break;

                default:
                    ret = "失敗";
                    break;
            }

            return ret;
        }
        /// <summary>
        /// EConnectType型へ変換
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static EConnectType ToConnectType(this string Value)
        {
            EConnectType conType = EConnectType.Old;

            // Matching is exact and case-sensitive. For example, "odbc", null or any unlisted
            // string leaves the default Old.
            switch (Value)
            {
                case "Old":
                    conType = EConnectType.Old;
                    break;
                case "ODBC":
                    conType = EConnectType.ODBC;
                    break;

                case "Oracle":
                    conType = EConnectType.Oracle;
                    break;

                case "SQLServer":
                    conType = EConnectType.SQLServer;
                    break;

                case "DB2":
                    conType = EConnectType.DB2;
                    break;
            }

            return conType;
        }

        public static string ToInputTypeString(this EInputType eInputType)
        {
            // Any enum value outside the four cases returns the free-input text.
            string ret = "自由入力";

            switch (eInputType)
            {
                case EInputType.File:
                    ret = "指定ファイルの項目から選択";
                    break;

                case EInputType.Free:
                    ret = "自由入力";
                    break;

                case EInputType.Variable:
                    ret = "管理ツールの変数を利用";
                    break;

                case EInputType.List:
                    ret = "設定したリストから選択";
                    break;
            }

            return ret;
        }

        public static EInputType ToInputType(this string Value)
        {
            EInputType eInputType = EInputType.Free;

            // Strings must match the output of ToInputTypeString exactly. Anything else, including
            // null, gives Free.
            switch (Value)
            {
                case "指定ファイルの項目から選択":
                    eInputType = EInputType.File;
                    break;

                case "自由入力":
                    eInputType = EInputType.Free;
                    break;

                case "管理ツールの変数を利用":
                    eInputType = EInputType.Variable;
                    break;

                case "設定したリストから選択":
                    eInputType = EInputType.List;
                    break;
            }

            return eInputType;
        }
    }
}
