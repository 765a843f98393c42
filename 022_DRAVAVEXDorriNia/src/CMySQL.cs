using System.Xml.Serialization;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// MySQL用のVCDBMSの実装
    /// </summary>
    class CMySQL : COtherDB
    {
        #region CMySQL のコンストラクタ
        /// <summary>
        /// CMySQL のコンストラクタ
        /// </summary>
        public CMySQL()
		{
            // 引用符の修正
            // MySQLの引用符は標準SQLと異なり、「`」バッククオートで囲むらしい
            m_Quotation = "`";
        }
        #endregion
    }
}
