// Stands in for the native analysis engine (the static functions of CImportHelper, which called into the
// engine DLL): plain stand-in. This file holds the store every part's CImportHelper.Engine.<NNN>.cs uses:
// a value set is the value read back; nothing is answered that was not given.
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public partial class CImportHelper
    {
        /// <summary>
        /// What the engine stand-in has been given, by name (and key).
        /// </summary>
        internal static class EngineStore
        {
            private static readonly object s_Lock = new object();
            private static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

            private static string MakeKey(string strName, object[] keys)
            {
                if (keys == null || keys.Length == 0) return strName;
                return strName + "|" + string.Join("|", Array.ConvertAll(keys, k => Convert.ToString(k)));
            }

            /// <summary>値を保持する</summary>
            public static void Set(string strName, object value, params object[] keys)
            {
                lock (s_Lock) { s_Values[MakeKey(strName, keys)] = value; }
            }

            /// <summary>保持した値を取り出す。なければ false</summary>
            public static bool TryGet<T>(string strName, out T value, params object[] keys)
            {
                lock (s_Lock)
                {
                    object o;
                    if (s_Values.TryGetValue(MakeKey(strName, keys), out o) && o is T)
                    {
                        value = (T)o;
                        return true;
                    }
                }
                value = default(T);
                return false;
            }

            /// <summary>保持した値、なければ既定値</summary>
            public static T Get<T>(string strName, T defaultValue, params object[] keys)
            {
                T value;
                return TryGet(strName, out value, keys) ? value : defaultValue;
            }

            private static readonly Dictionary<string, IntPtr> s_NativeStrings = new Dictionary<string, IntPtr>();

            /// <summary>保持した文字列をネイティブ文字列 (ANSI) で返す。同じ文字列は同じポインタ (解放しない)</summary>
            public static IntPtr NativeString(object value)
            {
                string str = value as string;
                if (str == null) return IntPtr.Zero;
                lock (s_Lock)
                {
                    IntPtr ptr;
                    if (!s_NativeStrings.TryGetValue(str, out ptr))
                    {
                        ptr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(str);
                        s_NativeStrings[str] = ptr;
                    }
                    return ptr;
                }
            }

            /// <summary>保持した配列を呼び出し元のバッファへ写す (収まる分だけ)。文字列はネイティブ文字列にする</summary>
            public static void CopyTo(object value, Array target)
            {
                Array source = value as Array;
                if (source == null || target == null) return;
                int n = Math.Min(source.Length, target.Length);
                for (int i = 0; i < n; i++)
                {
                    object o = source.GetValue(i);
                    if (target is IntPtr[] && o is string) o = NativeString(o);
                    target.SetValue(o, i);
                }
            }

            /// <summary>名前が strPrefix で始まる値を忘れる (印刷設定の初期化など)</summary>
            public static void RemoveByPrefix(string strPrefix)
            {
                lock (s_Lock)
                {
                    List<string> keys = new List<string>();
                    foreach (string key in s_Values.Keys)
                    {
                        if (key.StartsWith(strPrefix, StringComparison.Ordinal)) keys.Add(key);
                    }
                    foreach (string key in keys) s_Values.Remove(key);
                }
            }

            /// <summary>すべて忘れる (データの読み直し)</summary>
            public static void Clear()
            {
                lock (s_Lock) { s_Values.Clear(); }
            }
        }
    }
}
