// Stand-in for the native licence decoder linked into dnaLicense.dll (005): NativeModule's functions and the
// CLicenseConversion object. It decodes no key, ever: every decode is refused. No key format is known here.
using System;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia {
  /// <summary>
  /// The native conversion object CLicense holds by pointer (72 bytes, the size CLicense deletes).
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 72)]
  public struct CLicenseConversion {
  }

  public static unsafe class NativeModule {
    // The key format that bounds these fields belongs to the decoder and is not known here: each is bounded by its type.
    public const uint LICENSE_NUM_MAX = uint.MaxValue;
    public const uint LICENSE_SUBNUM_MAX = uint.MaxValue;
    public const uint LICENSE_CNT_MAX = uint.MaxValue;
    public const ushort TRIAL_DAYS_MAX = ushort.MaxValue;

    /// <summary>Native bool array of vunCount elements, all false.</summary>
    public static void* AllocBoolArray(uint vunCount) {
      IntPtr p = Marshal.AllocHGlobal((int)Math.Max(1u, vunCount) * sizeof(bool));
      for (uint i = 0; i < vunCount; i++) ((bool*)p)[i] = false;
      return (void*)p;
    }

    public static void FreeArray(void* p) {
      if (p != null) Marshal.FreeHGlobal((IntPtr)p);
    }

    public static CLicenseConversion* CreateLicenseConversion() {
      CLicenseConversion* p = (CLicenseConversion*)Marshal.AllocHGlobal(sizeof(CLicenseConversion));
      *p = default(CLicenseConversion);
      return p;
    }

    /// <summary>The stand-in object holds nothing to release; its memory goes with delete.</summary>
    public static void DestroyLicenseConversion(CLicenseConversion* p) {
    }

    public static void delete(void* p, int vnSize) {
      if (p != null) Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>No licence numbering is known here, so no product number is derived from a licence number.</summary>
    public static int GetProvProductNum(uint vunLicenseNum) {
      return 0;
    }

    /// <summary>Decodes one key of the given product generation (client or server form): refused, always.</summary>
    public static bool DecodeLicenseKey(CLicenseConversion* p, int vnProductNum, bool vfServer, string vstrLicenseKey) {
      return false;
    }
  }
}
