using System.Windows.Forms;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// CDBACommonInfoに渡す情報の集まり
    /// </summary>
    public class CDBACommonInfo
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public CDBACommonInfo()
        {
            // Defaults to the executable's folder. SCExport copies this value into
            // SCDBAccessCommon.SystemDirectory before it reads the system information file.
            SystemDirectory = Application.StartupPath;
        }


        /// <summary>
        /// 抽出条件ファイルのパス
        /// </summary>
        public string SpecFilePath { set; get; }

        /// <summary>
        /// 変数管理クラス
        /// </summary>
        public CVariableMngr VariableMngr { set; get; }

        /// <summary>
        /// ログ出力用のポインタ
        /// </summary>
        public CLogClient LogClient { set; get; }

        /// <summary>
        /// システムディレクトリ
        /// </summary>
        public string SystemDirectory { set; get; }
    }
}
