namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// DBMS共通の表示文字列: the aggregate labels CPostgreSQL and COtherDB list
    /// (the other dialects write the same labels inline).
    /// </summary>
    public static class CDBMS
    {
        public const string STR_METHOD_NON = "指定なし";
        public const string STR_METHOD_SUM = "合計";
        public const string STR_METHOD_COUNT = "件数";
        public const string STR_METHOD_AVERAGE = "平均";
        public const string STR_METHOD_MIN = "最小";
        public const string STR_METHOD_MAX = "最大";
    }
}
