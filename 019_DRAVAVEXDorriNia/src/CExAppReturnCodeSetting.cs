/*
 * Holds the two read-only status texts the property grid shows under リターンコード設定, one for success
 * codes and one for failure codes. Both start as empty strings. CExAppInfo's RetuenCodeSetting
 * getter overwrites them with 設定済 or 未設定, based on its list counts, on every read.
 */
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 外部アプリケーション設定リターンコード設定クラス
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CExAppReturnCodeSetting
    {
        /// <summary>成功時のリターンコード</summary>
        string m_strReturnCodeSuccess;
        /// <summary>エラー時のリターンコード</summary>
        string m_strReturnCodeError;

        /// <summary>
        /// プロパティ：成功時のリターンコード
        /// </summary>
        [CPropertyDisplayName("成功時のリターンコード")]
        [ReadOnly(true)]
        [DefaultValue("")]
        public string ReturnCodeSuccess
        {
            set { m_strReturnCodeSuccess = value; }
            get { return m_strReturnCodeSuccess; }
        }

        /// <summary>
        /// プロパティ：エラー時のリターンコード
        /// </summary>
        [CPropertyDisplayName("失敗時のリターンコード")]
        [ReadOnly(true)]
        [DefaultValue("")]
        public string ReturnCodeError
        {
            set { m_strReturnCodeError = value; }
            get { return m_strReturnCodeError; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CExAppReturnCodeSetting()
        {
            // 初期化
            m_strReturnCodeSuccess = "";
            // Starting both at "" matches the DefaultValue("") attributes on the two properties.
            m_strReturnCodeError = "";
        }

    }// public class CExAppReturnCodeSetting
}
