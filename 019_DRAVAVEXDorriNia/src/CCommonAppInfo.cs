namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// アプリケーションの XML 名前空間（接頭辞 dna とその URI）
    /// </summary>
    public static class CCommonAppInfo
    {
        public const string DRAVAVEX_APP_NAMESPACE = "dna";
        public const string DRAVAVEX_APP_URI = SCDneSvrMngrStrDef.XML_NAMESPACEVALUE_DNA;
    }
}
