namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クロス集計表の「任意指定」ダイアログ (呼び出し側: CCrossTotalTableSettingDlg)。
    /// 呼び出し側は ShowDialog で開くだけで、結果を読まない。
    /// 中身はリストの「任意指定」ダイアログ (CListOptionDlg) と同じ。
    /// </summary>
    public class CCrossOptionDlg : CListOptionDlg
    {
    }
}
