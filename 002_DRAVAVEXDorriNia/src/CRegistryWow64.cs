/*
 * Opens a registry subkey with an explicit 64-bit or 32-bit view flag through the native
 * RegOpenKeyEx call, then wraps the returned native handle back into a managed RegistryKey.
 * Reflection reads the handle from the parent key's non-public hkey field and calls non-public
 * SafeRegistryHandle and RegistryKey constructors, so this depends on those internal members
 * existing in the runtime in use.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace DRAVAVEX.DorriNia
{
	public class CRegistryWow64
    {
		public enum ERegistryRights
		{
            ReadKey = 131097, 
            WriteKey = 131078
		}

		/// <summary>
		/// These values are OR-ed into the access mask passed to RegOpenKeyEx; None leaves the
		/// default view.
		/// </summary>
		public enum ERegWow64Options
		{
			None = 0,
			KEY_WOW64_64KEY = 256,
			KEY_WOW64_32KEY = 512
		}

		public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr(2147483650u);
		public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(2147483649u);
		[DllImport("advapi32.dll", CharSet = CharSet.Auto)]
		public static extern int RegOpenKeyEx(UIntPtr hKey, string subKey, int ulOptions, int samDesired, out UIntPtr hkResult);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto)]
		public static extern int RegOpenKeyEx(IntPtr hKey, string subKey, int ulOptions, int samDesired, out int phkResult);

		[DllImport("advapi32.dll", CharSet = CharSet.Auto)]
		private static extern int RegOpenKeyEx(IntPtr hKey, string subKey, int ulOptions, int samDesired, out IntPtr phkResult);

        public static RegistryKey OpenSubKey(RegistryKey parentKey, string subKeyName, bool writable, ERegWow64Options options)
        {
            // A null parent, or one whose handle is zero, gives null instead of an exception.
            if (parentKey == null || _getRegistryKeyHandle(parentKey) == IntPtr.Zero)
            {
                return null;
            }

            // Same values as ERegistryRights.ReadKey and WriteKey; writable selects the write
            // mask.
            int num = 131097;
            if (writable)
            {
                num = 131078;
            }

            IntPtr result;
            // The IntPtr overload receives the handle, so it keeps its full pointer width on both
            // 32-bit and 64-bit processes.
            int num2 = RegOpenKeyEx(_getRegistryKeyHandle(parentKey), subKeyName, 0, num | (int)options, out result);
            // A nonzero return is the Win32 error code, kept as the inner Win32Exception.
            if (num2 != 0)
            {
                throw new Exception("Exception encountered opening registry key.", new Win32Exception(num2));
            }

            // With ownsHandle false, the wrapping SafeRegistryHandle does not close the native
            // handle when the key is disposed.
            return _pointerToRegistryKey(result, writable, ownsHandle: false);
        }

        private static IntPtr _getRegistryKeyHandle(RegistryKey registryKey)
        {
            // Reads the private hkey SafeHandle and takes its raw value without adding a
            // reference.
            return ((SafeHandle)typeof(RegistryKey).GetField("hkey", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(registryKey)).DangerousGetHandle();
        }

        private static RegistryKey _pointerToRegistryKey(IntPtr hKey, bool writable, bool ownsHandle)
        {
            //-- for .NET 3.5, 4.0 ***
            BindingFlags _bindingFlags = BindingFlags.Instance | BindingFlags.NonPublic;
            Type _baseKey = typeof(Microsoft.Win32.SafeHandles.SafeHandleZeroOrMinusOneIsInvalid).Assembly.GetType("Microsoft.Win32.SafeHandles.SafeRegistryHandle");
            Type[] _cParam = new Type[] { typeof(IntPtr), typeof(Boolean) };
            // Builds the handle wrapper from the raw pointer and ownership flag through its
            // non-public (IntPtr, bool) constructor.
            Object _safeRegistryHandle = _baseKey.GetConstructor(_bindingFlags, null, _cParam, null).Invoke(new Object[] { hKey, ownsHandle });

            Type typeRegKey = typeof(RegistryKey);
            Type[] _cParam2 = new Type[] { _baseKey, typeof(Boolean) };
            RegistryKey _result = (RegistryKey)typeRegKey.GetConstructor(_bindingFlags, null, _cParam2, null).Invoke(new Object[] { _safeRegistryHandle, writable });
            return _result;
        }
    }
}
