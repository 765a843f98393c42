namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ抽出設定: the date precision the condition screen's unit combo boxes list,
    /// in the order of SCDBAccessCommon.EDateUnit.
    /// </summary>
    public static class CSetDataExtraction
    {
        public enum DATE_UNIT
        {
            DAY = SCDBAccessCommon.EDateUnit.YYYYMMDD,          // 年月日
            MONTH = SCDBAccessCommon.EDateUnit.YYYYMM,          // 年月
            YEAR = SCDBAccessCommon.EDateUnit.YYYY,             // 年
            MONTH_DAY = SCDBAccessCommon.EDateUnit.MMDD,        // 月日
            ONLY_MONTH = SCDBAccessCommon.EDateUnit.MM,         // 月
            ONLY_DAY = SCDBAccessCommon.EDateUnit.DD,           // 日
        }
    }
}
