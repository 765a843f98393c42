using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// dneLogViewer.exe: ログビューアーの起動。
    /// dneLogViewer.exe [ログクライアントID] [アカウント] [ログ種別(CLogInfo.ELogKind の名前)] [管理者フラグ] [データ分類管理者フラグ]
    /// 引数は CheckParams が読む。管理者フラグは Windows の Administrators に属するときだけ有効。
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CDneLogViewerFrm frm = new CDneLogViewerFrm(args);
            if (!frm.CheckParams(args))
            {
                SCMessageBoxWrapper.ShowMsgBoxError("起動パラメータが正しくありません。", "ログビューアー");
                return 1;
            }
            Application.Run(frm);
            return 0;
        }
    }
}
