/*
 * A TypeConverter for enums that turns values into EnumDisplayName text and turns text back into
 * values. Anything it cannot map falls through to EnumConverter's standard handling. The static
 * helpers do the reflection work and can also be called without a converter instance.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 列挙値とその EnumDisplayName 属性の表示名とを相互に変換するコンバータ
    /// </summary>
    public class EnumDisplayNameConverter : EnumConverter
    {
        public EnumDisplayNameConverter(Type type) : base(type)
        {
        }

        /// <summary>列挙値の表示名（属性がなければ値の名前）</summary>
        public static string GetDisplayName(Type type, object value)
        {
            // GetName is null for a value that is not a defined member; such a value falls back to
            // its own string form, so an undefined 7 gives "7".
            string name = Enum.GetName(type, value);
            if (name == null)
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            FieldInfo field = type.GetField(name);
            EnumDisplayNameAttribute attr = (EnumDisplayNameAttribute)Attribute.GetCustomAttribute(field, typeof(EnumDisplayNameAttribute));
            return attr != null ? attr.DisplayName : name;
        }

        /// <summary>表示名（または値の名前）から列挙値を求める。見つからなければ null</summary>
        public static object GetValue(Type type, string text)
        {
            // Display names are checked first, so a display name equal to another member's name
            // wins: if B shows as "A", the text "A" returns B, not A.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                EnumDisplayNameAttribute attr = (EnumDisplayNameAttribute)Attribute.GetCustomAttribute(field, typeof(EnumDisplayNameAttribute));
                if (attr != null && attr.DisplayName == text)
                {
                    return field.GetValue(null);
                }
            }
            // Then exact, case-sensitive member names are checked, so plain names still convert
            // back.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.Name == text)
                {
                    return field.GetValue(null);
                }
            }
            // Returning null makes ConvertFrom hand the text to the base EnumConverter.
            return null;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only a value of exactly this enum type is mapped; other values, such as a plain int,
            // go to the base converter.
            if (destinationType == typeof(string) && value != null && value.GetType() == this.EnumType)
            {
                return GetDisplayName(this.EnumType, value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                object result = GetValue(this.EnumType, text);
                // Text matching neither a display name nor a member name falls to the base parse.
                if (result != null)
                {
                    return result;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
