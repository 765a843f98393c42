/*
 * Uses the enum member's name as the image-list key, so the images must be registered under
 * exactly those names.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// テンプレート一覧の表示。画像リストのキーは帳票種別の名前。
    /// </summary>
    public static class CTemplateListView
    {
        public static string GetImageKey(CImportHelper.ETeikeiType eTeikeiType)
        {
            return eTeikeiType.ToString();
        }
    }
}
