using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using DRAVAVEX.DRAVAVEXCore;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Owns one native CFilterMngr, which is freed only through Dispose.
    /// </summary>
    public class CManagedFilterMngr : IDisposable
    {             
        unsafe private CFilterMngr* m_pFilterMngr;                   
        public static int ERR_INVALID_XDSF_PASSWORD;        
        public static int ERR_INVALID_FILTER_DATA;                
        
        public unsafe CManagedFilterMngr()
        {
            CFilterMngr* __dest;
      
            // This size must match the 152 passed to delete in DestroyNative.
            CFilterMngr* nativeSimpleFilterMngr0 = (CFilterMngr*) Module1.@new(152UL);
            bool flag = false;
            try
            {
              if (nativeSimpleFilterMngr0 != null)
              {
                __dest = Module1.dde(nativeSimpleFilterMngr0);
                flag = true;
              }
              else
              {
                __dest = null;
                flag = true;
              }
            }
            finally
            {
              // If the native call throws, flag stays false and the 152-byte block is released
              // here. On success, ownership passes to m_pFilterMngr.
              if (!flag)
                Module1.delete((void*) nativeSimpleFilterMngr0, 152UL);
            }
            this.m_pFilterMngr = __dest;
            // Keeps this instance reachable until the native pointer has been stored.
            GC.KeepAlive((object) this);
        }        
        
        unsafe private void DestroyNative()
        {
            CFilterMngr* ptr = this.m_pFilterMngr;
            if (ptr != null)
            {
              Module1.ddf(ptr);
              Module1.delete((void*) ptr, 152UL);
            }
            // Clearing the pointer makes a second Dispose a no-op rather than a double delete.
            this.m_pFilterMngr = null;
            GC.KeepAlive((object) this);
        }

        public unsafe CImportHelper.EMthRetOfReadXML BuildFilterTmp(string A_0)
        {
            CImportHelper.EMthRetOfReadXML emthRetOfReadXml = (CImportHelper.EMthRetOfReadXML)(-1);
            IntPtr zero = IntPtr.Zero;
            try
            {
              zero = Marshal.StringToHGlobalAnsi(A_0);
              emthRetOfReadXml = Module1.dec(this.m_pFilterMngr, (sbyte*) zero.ToPointer());
            }
            finally
            {
              // This runs even when conversion or the native call throws. FreeHGlobal ignores
              // IntPtr.Zero, so an early failure is covered.
              Marshal.FreeHGlobal(zero);
            }
            GC.KeepAlive((object) this);
            return emthRetOfReadXml;
        }

        public unsafe CImportHelper.EMthRetOfReadXML BuildFilterData(string A_0)
        {
            CImportHelper.EMthRetOfReadXML emthRetOfReadXml ;
            IntPtr zero = IntPtr.Zero;
            emthRetOfReadXml = (CImportHelper.EMthRetOfReadXML)(-1);
            try
            {
              zero = Marshal.StringToHGlobalAnsi(A_0);
              emthRetOfReadXml = Module1.ded(this.m_pFilterMngr, (sbyte*) zero.ToPointer());
            }
            finally
            {
              Marshal.FreeHGlobal(zero);
            }
            GC.KeepAlive((object) this);
            return emthRetOfReadXml;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            this.DestroyNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object) this);
        }
        
        static CManagedFilterMngr()
        {
            CManagedFilterMngr.ERR_INVALID_FILTER_DATA = 65534;
            CManagedFilterMngr.ERR_INVALID_XDSF_PASSWORD = 65535;
        }
    }
}
