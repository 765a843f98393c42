/*
 * Holds the help kind and the data-management help IDs as enums, so callers pass typed values
 * whose underlying numbers are what the help call receives.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// サーバーのヘルプの種別とヘルプID（SCServerHelp.ShowHelp に渡す番号）。
    /// データ管理は 15（同じダイアログ群の呼び出しと同じ）。個々のIDはヘルプファイルがここにないため、
    /// 隣の呼び出し（220, 222）に続く番号を振っている。
    /// </summary>
    public static class CServerHelp
    {
        public enum HELP_KINDID
        {
            DATA_MANAGE = 15,
        }

        public enum HELP_ID_DATA_MANAGE
        {
            EXPORT_WEBREPORT_DATASELECTOR_SETTING = 223,
            EXPORT_CSV_DETAILED_SETTING = 224,
            EXPORT_EXCEL_DETAILED_SETTING = 225,
            EXPORT_WEBREPORT_SHEETSETTING_WEBREPORT_RANGE = 226,
        }
    }
}
