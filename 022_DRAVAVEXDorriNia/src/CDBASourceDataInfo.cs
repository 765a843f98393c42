using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// CDBASourceDataに渡す情報の集まり
    /// </summary>
    public class CDBASourceDataInfo 
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CDBASourceDataInfo()
        {
            // Defaults to the executable's folder, as in CDBACommonInfo. This class does not
            // derive from it, so the default is repeated here.
            SystemDirectory = Application.StartupPath;
        }


        /// <summary>
        /// ログ出力用オブジェクト
        /// </summary>
        public CLogClient LogClient { set; get; }

        /// <summary>
        /// インポート結果ファイル格納ディレクトリ
        /// </summary>
        public String ImportResultFileDirectory { set; get; }

        /// <summary>
        /// 抽出条件ファイルのデフォルトフォルダ
        /// </summary>
        public string SpecFileDefaultDirectory { get; set; }

        /// <summary>
        /// システムディレクトリ
        /// </summary>
        public string SystemDirectory { set; get; }
    }
}
