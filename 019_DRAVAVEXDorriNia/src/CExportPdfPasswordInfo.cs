/*
 * PDF owner and user password settings for the property grid. The real passwords sit in hidden
 * properties, and the grid shows the Display properties instead. Their getters only report 設定済 or
 * 未設定, while their setters hand the editor's result to the hidden ones. Both start empty, so a new
 * object shows 未設定 twice.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// PDFファイル出力のパスワード設定（オーナー/ユーザー）
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CExportPdfPasswordInfo
    {
        [CPropertyDisplayName("パスワードの設定方法"), CPropertyOrder(1)]
        [DefaultValue(CExportFileInfo.EApplyDefaultPassword.DO)]
        public CExportFileInfo.EApplyDefaultPassword ApplyDefaultPassword { get; set; }

        [Browsable(false)]
        public string DefaultOwnerPassword { get; set; }

        [Browsable(false)]
        public string DefaultUserPassword { get; set; }

        /// <summary>オーナーパスワード（表示は設定済/未設定のみ）</summary>
        [CPropertyDisplayName("オーナーパスワード"), CPropertyOrder(2)]
        [Editor(typeof(CPasswordEditor), typeof(UITypeEditor))]
        public string DefaultOwnerPasswordDisplay
        {
            // Null and empty both count as not set; any other text, even a single space, shows
            // 設定済.
            get { return string.IsNullOrEmpty(DefaultOwnerPassword) ? "未設定" : "設定済"; }
            set { DefaultOwnerPassword = value; }
        }

        /// <summary>ユーザーパスワード（表示は設定済/未設定のみ）</summary>
        [CPropertyDisplayName("ユーザーパスワード"), CPropertyOrder(3)]
        [Editor(typeof(CPasswordEditor), typeof(UITypeEditor))]
        public string DefaultUserPasswordDisplay
        {
            get { return string.IsNullOrEmpty(DefaultUserPassword) ? "未設定" : "設定済"; }
            // Whatever CPasswordEditor returns, including an empty string, replaces the stored
            // user password.
            set { DefaultUserPassword = value; }
        }

        public CExportPdfPasswordInfo()
        {
            ApplyDefaultPassword = CExportFileInfo.EApplyDefaultPassword.DO;
            DefaultOwnerPassword = "";
            DefaultUserPassword = "";
        }

        public virtual object DeepCopy()
        {
            return MemberwiseClone();
        }
    }
}
