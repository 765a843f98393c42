/*
 * Excel output password settings for the property grid. The common password is masked by
 * PasswordPropertyText and edited through CPasswordEditor. DeepCopy is a memberwise copy, which
 * gives an independent object here because the members are an enum and an immutable string.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Excelファイル出力のパスワード設定
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CExportExcelPasswordInfo
    {
        [CPropertyDisplayName("パスワードの設定方法"), CPropertyOrder(1)]
        [DefaultValue(CExportFileInfo.EApplyDefaultPassword.DO)]
        public CExportFileInfo.EApplyDefaultPassword ApplyDefaultPassword { get; set; }

        [CPropertyDisplayName("共通のパスワード"), CPropertyOrder(2)]
        [Editor(typeof(CPasswordEditor), typeof(UITypeEditor))]
        [PasswordPropertyText(true)]
        [DefaultValue("")]
        public string Password { get; set; }

        public CExportExcelPasswordInfo()
        {
            ApplyDefaultPassword = CExportFileInfo.EApplyDefaultPassword.DO;
            Password = "";
        }

        public virtual object DeepCopy()
        {
            return MemberwiseClone();
        }
    }
}
