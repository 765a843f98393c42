/*
 * Caches one integer registry value in m_nValue over the VCRegistryInf read and write helpers,
 * using int.MaxValue as the marker for a value that could not be read. The constructor substitutes
 * the default from CRegistryInf for that marker, while the numbered read returns it unchanged.
 * Both setters update the cache and then return the result of the registry write.
 */
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// レジストリ数値処理クラス
    /// 
    /// </summary>
    class CNumericRegistry : VCRegistryInf
    {
        private int m_nValue;
        #region 基本操作
        public CNumericRegistry(CRegistryInf cCRegistryInf)
            : base(cCRegistryInf)
        {
            m_nValue = ReadNumericRegistry();
            // Because int.MaxValue marks a missing value, a stored 2147483647 is also replaced by
            // nDefaultValue here.
            if (m_nValue == int.MaxValue)
            {
                m_nValue = cCRegistryInf.nDefaultValue;
            }
        }
        #endregion
        #region 数値処理
        /// <summary>
        /// プロパティーにある値を取得
        /// </summary>
        /// <returns></returns>
        public int GetNumericValue()
        {
            return m_nValue;
        }
        /// <summary>
        /// 番号指定で値を取得、プロパティーも更新
        /// </summary>
        /// <param name="nNumber"></param>
        /// <returns></returns>
        public int GetNumericValue(int nNumber)
        {
            // With no default fallback, a missing numbered value leaves int.MaxValue in both the
            // cache and the return value.
            m_nValue = ReadNumericRegistry(nNumber);
            return m_nValue;
        }
        /// <summary>
        /// プロパティー、レジストリー両方に値をセット
        /// </summary>
        /// <param name="nValue"></param>
        /// <returns></returns>
        public bool SetNumericValue(int nValue)
        {
            m_nValue = nValue;
            return WriteNumericRegistry(nValue);
        }
        /// <summary>
        /// 値と番号指定をして、プロパティー、レジストリー両方に値をセット
        /// ※プロパティーは番号一致のみセット
        /// </summary>
        /// <param name="nValue"></param>
        /// <param name="nNumber"></param>
        /// <returns></returns>
        public bool SetNumericValue(int nValue, int nNumber)
        {
            // The cache is updated before the write and for any nNumber, so it can differ from the
            // registry if the write fails.
            m_nValue = nValue;
            return WriteNumericRegistry(nValue, nNumber);
        }
        #endregion
        #region 独自関数
        /// <summary>
        /// プロパティーでのみ値を読み取る
        /// </summary>
        /// <returns></returns>
        private int ReadNumericRegistry()
        {
            object objRead = ReadRegistry();
            // Unboxing to int needs the stored object to be exactly a boxed int; other numeric
            // types throw InvalidCastException.
            return objRead == null ? int.MaxValue : (int)objRead;
        }
        /// <summary>
        /// 番号指定読み取り
        /// </summary>
        /// <param name="nNumber"></param>
        /// <returns></returns>
        private int ReadNumericRegistry(int nNumber)
        {
            object objRead = ReadRegistry(nNumber);
            return objRead == null ? int.MaxValue : (int)objRead;
        }

        #endregion
        #region レジストリー書込み
        /// <summary>
        /// レジストリー書込み
        /// </summary>
        /// <param name="nValue"></param>
        /// <returns></returns>
        private bool WriteNumericRegistry(int nValue)
        {
            return WriteRegistry(nValue);
        }
        private bool WriteNumericRegistry(int nValue, int nNumber)
        {
            return WriteRegistry(nValue, nNumber);
        }
        #endregion

    }
}
