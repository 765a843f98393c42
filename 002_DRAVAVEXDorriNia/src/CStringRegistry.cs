using System.Windows.Forms;
using DRAVAVEX.DorriNia;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Holds a cached string setting and reads it from the registry through the base class.
    /// </summary>
    class CStringRegistry : VCRegistryInf
    {
        // メンバ変数
        private string m_strValue;

        /// <summary>
        /// コンストラクタ　
        /// </summary>
        public CStringRegistry(CRegistryInf cRegistryinf)
            : base(cRegistryinf)
        {
            // Reads when the object is built. A missing value (null) is replaced by the configured
            // default, so the cache is not null unless that default is null.
            m_strValue = ReadStringRegistry();
            if (m_strValue == null)
            {
                m_strValue = cRegistryinf.strDefaultValue;
            }
        }

        /// <summary>
        /// 
        /// GetStringValueメソッド     メンバ変数strValue の値を返します。
        /// 
        /// @param         なし
        /// @retval　　　　string      strValue
        /// </summary>
        public string GetStringValue()
        {
            return m_strValue;
        }

        /// <summary>
        /// 
        /// GetStringValueメソッド     番号指定文字列をレジストリから読み込み、返します。
        /// 
        /// @param         nNumber     読み込みたい連番番号
        /// @retval　　　　string      strValue
        /// </summary>
        public string GetStringValue(int nNumber)
        {
            // Overwrites the cached value. No default is applied, so this can return null and
            // later calls to GetStringValue() will also return null.
            m_strValue = ReadStringRegistry(nNumber);
            return m_strValue;
        }

        /// <summary>
        /// 
        /// SetStringValueメソッド    strValue の値をレジストリ、メンバ変数にセット、書き出し
        /// 
        /// @param            string strValue      セットするstr値
        /// @retval　　　　   bool    true:成功　false:失敗
        /// </summary>
        public bool SetStringValue(string strValue)
        {
            // The cache is updated before the write, so GetStringValue returns the new value even
            // if the registry write fails.
            m_strValue = strValue;
            return WriteStringRegistry(strValue);
        }

        /// <summary>
        /// 
        /// SetStringValueメソッド     番号指定文字列をセットし、レジストリに書き出し
        /// 
        /// @param   strValue　　　　セットしたい文字列
        /// @param   nNumber           書き出したい連番番号
        /// @retval  bool              true：成功　false：失敗
        /// </summary>
        public bool SetStringValue(string strValue, int nNumber)
        {
            // Same as above: the cache keeps the new value regardless of whether the write
            // succeeds.
            m_strValue = strValue;
            return WriteStringRegistry(strValue, nNumber);
        }

        /// <summary>
        /// 
        /// ReadStringRegistryメソッド     値をレジストリから読み込む
        /// 
        /// @param         なし
        /// @retval　　　　string      文字列、取得できなかったらnull
        /// </summary>
        private string ReadStringRegistry()
        {
            object objValue = ReadRegistry();

            if (objValue == null)
            {
                return null;
            }
            // A stored value that is not a string causes an InvalidCastException here instead of a
            // null result.
            return (string)objValue;
        }

        /// <summary>
        /// 
        /// 番号累積指定文字列レジストリ読み込みメソッド     番号の書かれた文字列をレジストリから読み込む
        /// 
        /// @param   nNumber　　　読み込みたい連番番号
        /// @retval　string　　　　文字列、取得できなかったらnull
        /// </summary>
        private string ReadStringRegistry(int nNumber)
        {
            object objValue = ReadRegistry(nNumber);

            if (objValue == null)
            {
                return null;
            }
            return (string)objValue;
        }

        /// <summary>
        /// 
        /// WriteStringRegistryメソッド    値をレジストリに書き込む
        /// 
        /// @param     strValue 値
        /// @retval　　bool    true:成功　false:失敗　
        /// </summary>
        private bool WriteStringRegistry(string strValue)
        {
            return WriteRegistry(strValue);
        }


        /// <summary>
        /// 番号累積指定文字列レジストリ書き込みメソッド     番号の書かれた文字列をレジストリに書き込む
        /// </summary>
        /// <param name="strValue">書き込む文字列</param>
        /// <param name="nNumber">書き込みたい連番番号</param>
        /// <returns>true:成功　false:失敗</returns>
        private bool WriteStringRegistry(string strValue, int nNumber)
        {
            return WriteRegistry(strValue, nNumber);
        }

    }
}
