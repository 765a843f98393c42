using System;

using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// CDBAExtractに渡す情報の集まり
    /// </summary>
    public class CDBAExtractInfo :CDBACommonInfo
    {
        /// <summary>
        /// 抽出条件ファイルのデフォルト名
        /// </summary>
        public String SpecFileDefaultName { set; get; }

        /// <summary>
        /// 抽出条件ファイルのデフォルトフォルダ
        /// </summary>
        public String SpecFileDefaultDirectory { set; get; }

        /// <summary>
        ///　出力ファイルのデフォルトフォルダ
        /// </summary>
        public String OutputFileDefaultDirectory { set; get; }

        /// <summary>
        /// ネイティブドライバフラグ
        /// </summary>
        public bool IsNativeDriver { get; set; }
    }
}
