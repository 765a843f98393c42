/*
 * Holds constant title strings for the log viewer window, its administrator variant and the job
 * detail log window.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 定義
    /// </summary>
    public static class CDneLogViewerStrDef
    {
        //----------------------------------------------
        // ダイアログのタイトル
        //----------------------------------------------
        public const string STR_TITLE_LOGVIEWER = "ログビューアー";
        public const string STR_TITLE_LOGVIEWER_ADMIN = "管理者: ログビューアー";
        public const string STR_TITLE_JOBLOGDETAILED = "ジョブ詳細ログ";
    }
}
