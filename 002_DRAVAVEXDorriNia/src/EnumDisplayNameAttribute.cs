/*
 * Attaches display text to an enum member, which is a field. EnumDisplayNameConverter reads it,
 * and each field may carry only one.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 列挙値の表示名（画面・メッセージに出す文字列）を指定する属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class EnumDisplayNameAttribute : Attribute
    {
        /// <summary>表示名</summary>
        public string DisplayName { get; }

        public EnumDisplayNameAttribute(string displayName)
        {
            this.DisplayName = displayName;
        }
    }
}
