using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 数値入力コントロール。呼び出し側 (019 の階層設定、007 のページ設定) は NumericUpDown の
    /// メンバー (Minimum, Maximum, Value, TextAlign...) だけを使う。
    /// </summary>
    public class CCustomNumericUpDown : NumericUpDown
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Mono draws a right-aligned up-down's text shifted under its buttons, so only the first
            // digit shows: there the value is shown left-aligned.
            if (null != Type.GetType("Mono.Runtime") && HorizontalAlignment.Right == TextAlign)
            {
                TextAlign = HorizontalAlignment.Left;
            }
        }
    }
}
