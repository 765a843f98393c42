/*
 * Caches one multi-string registry value in m_strValue on top of the read and write helpers of
 * VCRegistryInf. The constructor reads the value once and falls back to the default array in
 * CRegistryInf when the read yields null. The overloads taking nNumber pass that number through to
 * the read or write, and each of them also overwrites the cached array.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// レジストリ複数文字列処理クラス
    /// </summary>
    class CMultiStringRegistry : VCRegistryInf 
    {
        private string[] m_strValue;
        #region 基本操作
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cRegistryinf"></param>
        public CMultiStringRegistry(CRegistryInf cRegistryinf)
            : base(cRegistryinf)
        {
            m_strValue = ReadMultiStringRegistry();
            // A missing value, reported as null by ReadRegistry, is replaced by the configured
            // default; a stored value of another type instead throws on the cast in
            // ReadMultiStringRegistry.
            if (m_strValue == null)
            {
                m_strValue = cRegistryinf.strDefaultMultiString;
            }
        }
        #endregion
        #region 複数文字列処理
        /// <summary>
        /// プロパティーにある値を取得
        /// </summary>
        /// <returns></returns>
        public string[] GetMultiStringValue()
        {
            return m_strValue;
        }
        /// <summary>
        /// 番号指定で値を取得、プロパティーも更新
        /// </summary>
        /// <param name="nNumber"></param>
        /// <returns></returns>
        public string[] GetMultiStringValue(int nNumber)
        {
            // No default is applied here, so a missing numbered value leaves the cache null.
            m_strValue = ReadMultiStringRegistry(nNumber);
            return m_strValue;
        }

        /// <summary>
        /// プロパティー、レジストリー両方に値をセット
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public bool SetMultiStringValue(string[] strValue)
        {
            // The cache changes before the write, so it holds the new array even when the write
            // returns false.
            m_strValue = strValue;
            return WriteStringRegistry(strValue);
        }
        /// <summary>
        /// 値と番号指定をして、プロパティー、レジストリー両方に値をセット
        /// ※プロパティーは番号一致のみセット
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="nNumber"></param>
        /// <returns></returns>
        public bool SetMultiStringValue(string[] strValue,int nNumber)
        {
            // The cache is replaced whatever nNumber is.
            m_strValue = strValue;
            return WriteStringRegistry(strValue, nNumber);
        }
        #endregion
        #region 独自関数
        /// <summary>
        /// プロパティーでのみ値を読み取る
        /// </summary>
        /// <returns></returns>
        private string[] ReadMultiStringRegistry()
        {
            object objRead = ReadRegistry();
            // The cast assumes the stored object is a string array; anything else throws
            // InvalidCastException.
            return objRead==null ? null : (string[])objRead;
        }
        /// <summary>
        /// 番号指定読み取り
        /// </summary>
        /// <param name="nNumber"></param>
        /// <returns></returns>
        private string[] ReadMultiStringRegistry(int nNumber)
        {
            object objRead = ReadRegistry(nNumber);
            return objRead == null ? null : (string[])objRead;
        }
        #endregion
        #region レジストリー書込み
        /// <summary>
        /// レジストリー書込み
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private bool WriteStringRegistry(string[] strValue)
        {
            return WriteRegistry(strValue);
        }
        private bool WriteStringRegistry(string[] strValue,int nNumber)
        {
            return WriteRegistry(strValue,nNumber);
        }
        #endregion
    }
}
