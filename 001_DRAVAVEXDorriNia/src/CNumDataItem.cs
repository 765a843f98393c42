namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// 比較フォームのリストボックスの要素等に使われる項目のクラス。
    /// 昼間／夜間等のデータセット番号等を保持したいため、論理パスのOrderIdも保持する構成としている。
    /// </summary>
    public class CNumDataItem : CNamedData {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="OrderId">論理パスのOrderId</param>
        /// <param name="numName">この項目の表示名称</param>
        public CNumDataItem(int OrderId, string numName)
            : base(OrderId, numName) {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="OrderId">論理パスのOrderId</param>
        /// <param name="numName">この項目の表示名称</param>
        /// <param name="Id">データセット番号</param>
        public CNumDataItem(int OrderId, string numName, uint Id)
            : base(OrderId, numName, Id) {
        }
    }               
}
