namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ヘッダー・フッターの「任意指定」ダイアログ (呼び出し側: CPageSettingDlg)。
    /// 呼び出し側は ShowDialog で開くだけで、結果を読まない。
    /// 中身はリストの「任意指定」ダイアログ (CListOptionDlg) と同じ。
    /// </summary>
    public class CHeaderOptionDlg : CListOptionDlg
    {
    }
}
