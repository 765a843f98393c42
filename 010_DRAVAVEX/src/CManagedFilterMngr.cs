using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;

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
            CImportHelper.EMthRetOfReadXML emthRetOfReadXml = unchecked((CImportHelper.EMthRetOfReadXML)(-1));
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
            emthRetOfReadXml = unchecked((CImportHelper.EMthRetOfReadXML)(-1));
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
        
        /// <summary>
        /// 自動フィルターファイルを読み込み、指定されたグループIDに対する自動フィルターを作成します。
        /// </summary>
        public unsafe CImportHelper.EMthRetOfReadXML BuildAutoFilter(string A_0, List<ulong> A_1)
        {
            CManagedAutoFilter autoFilter = new CManagedAutoFilter();
            CImportHelper.EMthRetOfReadXML emthRetOfReadXml = autoFilter.ReadSpecByXML(A_0);
            if (emthRetOfReadXml == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE)
            {
                CFilterMngrState state = CNativeHeap.Get<CFilterMngrState>(this.m_pFilterMngr);
                state.AutoFilter = autoFilter;
                state.GroupIDs = new List<ulong>(A_1 ?? new List<ulong>());
            }
            GC.KeepAlive((object) this);
            return emthRetOfReadXml;
        }

        /// <summary>
        /// フィルター処理を実施して該当件数ファイルを出力します。
        /// A_4 / A_5 には対象データファイル / 出力ファイルを開いた結果(0 = 成功, 0以外 = Windowsシステムコード)を返します。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExecFilter(string A_0, string A_1, string A_2, ref uint A_3, ref uint A_4, ref uint A_5)
        {
            A_4 = 0;
            A_5 = 0;
            bool fRet = CFilterEngine.Execute(CNativeHeap.Get<CFilterMngrState>(this.m_pFilterMngr), A_0, A_2 ?? string.Empty, ref A_3, ref A_4, ref A_5);
            GC.KeepAlive((object) this);
            return fRet;
        }

        /// <summary>
        /// フィルター処理を実施して該当件数のみ求めます。対象データファイルを開いた結果を返します。
        /// </summary>
        public unsafe uint ExecFilter(string A_0, string A_1, ref uint A_2)
        {
            uint unDataRet = 0;
            uint unOutputRet = 0;
            CFilterEngine.Execute(CNativeHeap.Get<CFilterMngrState>(this.m_pFilterMngr), A_0, null, ref A_2, ref unDataRet, ref unOutputRet);
            GC.KeepAlive((object) this);
            return unDataRet;
        }

        /// <summary>
        /// ひな形と対象データファイル(またはひな形の選択条件ファイル)から、条件値の入力に使う補足ファイルを作成します。
        /// A_5 にはデータファイルを開いた結果、A_6 にはひな形の読み込み結果、A_7 には失敗したファイルのパスを返します。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool WriteNarrowCndSppFile(string A_0, string A_1, ulong A_2, string A_3, string A_4, ref uint A_5, ref CImportHelper.EMthRetOfReadXML A_6, ref string A_7)
        {
            CManagedNarrowCndTmp tmp = new CManagedNarrowCndTmp();
            CNarrowCndSppState spp = new CNarrowCndSppState();
            A_5 = 0;
            A_6 = tmp.ReadSpecByXML(A_3);
            if (A_6 != CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE)
            {
                A_7 = A_3;
                return false;
            }
            A_5 = CFilterEngine.BuildSupplement(tmp, A_0, spp);
            if (A_5 != 0)
            {
                A_7 = A_0;
                return false;
            }
            A_5 = CFilterEngine.WriteNarrowCndSpp(A_4, spp);
            if (A_5 != 0)
            {
                A_7 = A_4;
                return false;
            }
            return true;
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
