using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 数値入力コントロール。呼び出し側 (019 の階層設定、007 のページ設定) は NumericUpDown の
    /// メンバー (Minimum, Maximum, Value, TextAlign...) だけを使う。
    /// </summary>
    public class CCustomNumericUpDown : NumericUpDown
    {
    }
}
