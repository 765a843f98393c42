/*
 * Holds the path and parameter string of an external program, shown read-only in a property grid
 * through the ReadOnly attributes and CPropertyDisplayConverter.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 外部実行プログラム実行情報
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CExAppExcecuteProgram
    {
        /// <summary>
        /// 実行プログラムパス
        /// </summary>
        private string m_strPathApp;

        /// <summary>
        /// 実行プログラムパラメータ
        /// </summary>
        private string m_strParameter;

        /// <summary>
        /// 実行プログラムパス
        /// </summary>
        [CPropertyDisplayName("実行プログラム"),
        ReadOnly(true),
        DefaultValue("")]
        public string PathApp
        {
            get { return this.m_strPathApp; }
            set { this.m_strPathApp = value; }
        }

        /// <summary>
        /// 実行プログラムパラメータ
        /// </summary>
        [CPropertyDisplayName("パラメーター"),
        ReadOnly(true),
        DefaultValue("")]
        public string Parameter
        {
            get { return this.m_strParameter; }
            set { this.m_strParameter = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CExAppExcecuteProgram()
        {
            // Both values start as empty strings, so readers get "" rather than null before any
            // assignment.
            this.m_strPathApp   = "";
            this.m_strParameter = "";
        }
    }
}
