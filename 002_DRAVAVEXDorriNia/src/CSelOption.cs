using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 選択肢ボタン (オプションボタン): COptionGroup / COptionPanel の中で、チェックされたものの Value がコンテナの Value になる
    /// </summary>
    public class CSelOption : RadioButton
    {
        /// <summary>この選択肢の値</summary>
        [DefaultValue(0)]
        public int Value { get; set; }
    }
}
