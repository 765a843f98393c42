namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// DNE3.2(ver 3.1以前)のジョブ情報クラス
    /// </summary>
    public abstract class VCDne3JobInfo
    {
        /// <summary>
        /// ジョブ名
        /// </summary>
        public string Process { get; set; }

        /// <summary>
        /// 登録日
        /// </summary>
        public string TimeCreate { get; set; }

        /// <summary>
        /// 更新日
        /// </summary>
        public string TimeUpdate { get; set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public VCDne3JobInfo()
        {
        }
    }
}
