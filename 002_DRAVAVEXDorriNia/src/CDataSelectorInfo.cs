namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// テンプレートのデータセレクタ情報
    /// </summary>
    public class CDataSelectorInfo
    {
        /// <summary>定型(テンプレート)ID</summary>
        public uint TeikeiID { get; set; }

        /// <summary>ボタンクラスID</summary>
        public uint BtnClsId { get; set; }

        /// <summary>ボタンクラス名</summary>
        public string BtnClsName { get; set; }

        /// <summary>部品ID</summary>
        public uint PartsId { get; set; }
    }
}
