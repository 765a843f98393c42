// Stand-in for the native half of the mixed C++/CLI assembly dneFilter.dll: the native objects
// (CFilterMngr, CNarrowCndTmp, CNarrowCndSpp, CNarrowCndData, CNarrowCndPart, CAutoFilterPart,
// CAutoFilter) that the managed code holds by pointer. Each object is a block of unmanaged memory
// whose first field holds a GC handle to the managed state (CFilterEngine's model classes), so
// the callers' pointer code (@new / construct / destruct / delete) runs unchanged.
using System;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
    /// <summary>Unmanaged blocks and the handle each constructed object keeps in its first field.</summary>
    internal static unsafe class CNativeHeap
    {
        public static void* Alloc(ulong size)
        {
            int n = (int)Math.Max(size, (ulong)IntPtr.Size);
            IntPtr p = Marshal.AllocHGlobal(n);
            for (int i = 0; i < n; i++) ((byte*)p)[i] = 0;
            return (void*)p;
        }

        public static void Free(void* p)
        {
            if (p != null) Marshal.FreeHGlobal((IntPtr)p);
        }

        public static void Attach(void* p, object state)
        {
            *(IntPtr*)p = GCHandle.ToIntPtr(GCHandle.Alloc(state));
        }

        public static T Get<T>(IntPtr h) where T : class
        {
            return (h == IntPtr.Zero) ? null : (T)GCHandle.FromIntPtr(h).Target;
        }

        public static T Get<T>(void* p) where T : class
        {
            return (p == null) ? null : Get<T>(*(IntPtr*)p);
        }

        public static void Detach(void* p)
        {
            if (p != null && *(IntPtr*)p != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(*(IntPtr*)p).Free();
                *(IntPtr*)p = IntPtr.Zero;
            }
        }

        /// <summary>An ANSI string in unmanaged memory kept for the life of the process (native string data).</summary>
        public static sbyte* Str(string s)
        {
            return (sbyte*)Marshal.StringToHGlobalAnsi(s).ToPointer();
        }

        public static string ToStr(sbyte* s)
        {
            return (s == null) ? null : Marshal.PtrToStringAnsi((IntPtr)s);
        }
    }

    /// <summary>フィルター管理 (native): the template, the data and the auto filter of one filter run.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CFilterMngr { internal IntPtr m_hState; }

    /// <summary>フィルター条件のひな形 (native)</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CNarrowCndTmp { internal IntPtr m_hState; }

    /// <summary>フィルター条件の補足情報 (native): item names and candidate values per condition.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CNarrowCndSpp { internal IntPtr m_hState; }

    /// <summary>フィルター条件の値 (native)</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CNarrowCndData { internal IntPtr m_hState; }

    /// <summary>One condition of a template (native); its first four bytes are its size value.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CNarrowCndPart { internal int m_nSize; }

    /// <summary>One item of an auto filter (native); its first four bytes are its size value.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CAutoFilterPart { internal int m_nSize; }

    /// <summary>自動フィルター (native)</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CAutoFilter
    {
        internal IntPtr m_hState;

        /// <summary>Allocates and constructs an empty auto filter.</summary>
        public static CAutoFilter* New()
        {
            CAutoFilter* p = (CAutoFilter*)CNativeHeap.Alloc((ulong)sizeof(CAutoFilter));
            CNativeHeap.Attach(p, new CManagedAutoFilter());
            return p;
        }

        public static void Delete(CAutoFilter* p)
        {
            CNativeHeap.Free(p);
        }

        public void dtor()
        {
            if (m_hState != IntPtr.Zero)
            {
                GCHandle.FromIntPtr(m_hState).Free();
                m_hState = IntPtr.Zero;
            }
        }

        /// <summary>The filter's state (name, comment, parts).</summary>
        internal CManagedAutoFilter State
        {
            get { return CNativeHeap.Get<CManagedAutoFilter>(m_hState); }
        }

        public uint WriteAutoFilterFile(sbyte* pszFilePath)
        {
            return State.WriteSpecByXML(CNativeHeap.ToStr(pszFilePath));
        }

        public CImportHelper.EMthRetOfReadXML ReadAutoFilterFile(sbyte* pszFilePath)
        {
            return State.ReadSpecByXML(CNativeHeap.ToStr(pszFilePath));
        }
    }
}
