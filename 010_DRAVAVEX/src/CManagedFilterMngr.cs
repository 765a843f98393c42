/*
 * Wraps one native filter manager, reached through a raw pointer, so that managed callers can load
 * filter definitions, run filters and release the native side. The constructor allocates the
 * native object and initializes it. The template and data loaders pass the pointer and an ANSI
 * copy of a path to native routines. BuildAutoFilter stores an auto filter and group IDs in a
 * CFilterMngrState looked up from the pointer through CNativeHeap.Get, and both ExecFilter
 * overloads hand that state to CFilterEngine.Execute. WriteNarrowCndSppFile is static and uses no
 * manager instance.
 */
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
        /// <summary>
        /// Holds null when the allocation returned null, and again after DestroyNative has run.
        /// </summary>
        unsafe private CFilterMngr* m_pFilterMngr;                   
        /// <summary>
        /// Both codes are assigned in the static constructor and are read by no code in this class.
        /// </summary>
        public static int ERR_INVALID_XDSF_PASSWORD;        
        public static int ERR_INVALID_FILTER_DATA;                
        
        public unsafe CManagedFilterMngr()
        {
            // Receives the result of initializing the block, or null when there is no block to
            // initialize.
            CFilterMngr* __dest;
      
            // This size must match the 152 passed to delete in DestroyNative.
            CFilterMngr* nativeSimpleFilterMngr0 = (CFilterMngr*) Module1.@new(152UL);
            bool flag = false;
            try
            {
              // A null block is not initialized, so the instance keeps a null pointer instead of
              // failing.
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
            GC.KeepAlive(this);
        }        
        
        /// <summary>
        /// Initializes nothing. It runs the native release call, then returns the block with the
        /// same 152 size that the constructor allocated.
        /// </summary>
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
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Converts the path to a temporary ANSI string, because the native loader takes a narrow
        /// char pointer, and returns the loader's result code.
        /// </summary>
        public unsafe CImportHelper.EMthRetOfReadXML BuildFilterTmp(string strNarrowCndTmpFilePath)
        {
            CImportHelper.EMthRetOfReadXML emthRetOfReadXml = unchecked((CImportHelper.EMthRetOfReadXML)(-1));
            IntPtr ptrTmpFilePath = IntPtr.Zero;
            try
            {
              ptrTmpFilePath = Marshal.StringToHGlobalAnsi(strNarrowCndTmpFilePath);
              emthRetOfReadXml = Module1.dec(this.m_pFilterMngr, (sbyte*) ptrTmpFilePath.ToPointer());
            }
            finally
            {
              // This runs even when conversion or the native call throws. FreeHGlobal ignores
              // IntPtr.Zero, so an early failure is covered.
              Marshal.FreeHGlobal(ptrTmpFilePath);
            }
            GC.KeepAlive(this);
            return emthRetOfReadXml;
        }

        /// <summary>
        /// Works like BuildFilterTmp, but passes the data file path to the data loader.
        /// </summary>
        public unsafe CImportHelper.EMthRetOfReadXML BuildFilterData(string strNarrowCndDataFilePath)
        {
            CImportHelper.EMthRetOfReadXML emthRetOfReadXml ;
            IntPtr ptrDataFilePath = IntPtr.Zero;
            emthRetOfReadXml = unchecked((CImportHelper.EMthRetOfReadXML)(-1));
            try
            {
              ptrDataFilePath = Marshal.StringToHGlobalAnsi(strNarrowCndDataFilePath);
              emthRetOfReadXml = Module1.ded(this.m_pFilterMngr, (sbyte*) ptrDataFilePath.ToPointer());
            }
            finally
            {
              Marshal.FreeHGlobal(ptrDataFilePath);
            }
            GC.KeepAlive(this);
            return emthRetOfReadXml;
        }
        
        /// <summary>
        /// 自動フィルターファイルを読み込み、指定されたグループIDに対する自動フィルターを作成します。
        /// </summary>
        public unsafe CImportHelper.EMthRetOfReadXML BuildAutoFilter(string strAutoFilterFilePath, List<ulong> lstGroupID)
        {
            // Reads the auto filter into a fresh object first, so a failed read leaves any earlier
            // auto filter and group IDs unchanged.
            CManagedAutoFilter autoFilter = new CManagedAutoFilter();
            CImportHelper.EMthRetOfReadXML emthRetOfReadXml = autoFilter.ReadSpecByXML(strAutoFilterFilePath);
            if (emthRetOfReadXml == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE)
            {
                CFilterMngrState state = CNativeHeap.Get<CFilterMngrState>(this.m_pFilterMngr);
                state.AutoFilter = autoFilter;
                // Copies the caller's list, so later changes to it do not reach the stored state.
                // A null list is stored as an empty list.
                state.GroupIDs = new List<ulong>(lstGroupID ?? new List<ulong>());
            }
            GC.KeepAlive(this);
            return emthRetOfReadXml;
        }

        /// <summary>
        /// フィルター処理を実施して該当件数ファイルを出力します。
        /// unTargetDataFileRet / unOutputFileRet には対象データファイル / 出力ファイルを開いた結果(0 = 成功, 0以外 = Windowsシステムコード)を返します。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExecFilter(string strTargetDataFilePath, string strTargetDataFilePassword, string strOutputFilePath, ref uint unHitRecCnt, ref uint unTargetDataFileRet, ref uint unOutputFileRet)
        {
            // Both codes start at zero, so a code that Execute leaves untouched reads as success.
            unTargetDataFileRet = 0;
            unOutputFileRet = 0;
            // A null output path becomes an empty string here, while the count-only overload
            // passes null. The output path is the only argument in which the two calls differ.
            bool fRet = CFilterEngine.Execute(CNativeHeap.Get<CFilterMngrState>(this.m_pFilterMngr), strTargetDataFilePath, strOutputFilePath ?? string.Empty, ref unHitRecCnt, ref unTargetDataFileRet, ref unOutputFileRet);
            GC.KeepAlive(this);
            return fRet;
        }

        /// <summary>
        /// フィルター処理を実施して該当件数のみ求めます。対象データファイルを開いた結果を返します。
        /// </summary>
        public unsafe uint ExecFilter(string strTargetDataFilePath, string strTargetDataFilePassword, ref uint unHitRecCnt)
        {
            uint unDataRet = 0;
            uint unOutputRet = 0;
            // The boolean result of Execute is discarded. The caller sees only the hit count and
            // the code for opening the data file.
            CFilterEngine.Execute(CNativeHeap.Get<CFilterMngrState>(this.m_pFilterMngr), strTargetDataFilePath, null, ref unHitRecCnt, ref unDataRet, ref unOutputRet);
            GC.KeepAlive(this);
            return unDataRet;
        }

        /// <summary>
        /// ひな形と対象データファイル(またはひな形の選択条件ファイル)から、条件値の入力に使う補足ファイルを作成します。
        /// unFileRet にはデータファイルを開いた結果、enTmpRet にはひな形の読み込み結果、strErrFilePath には失敗したファイルのパスを返します。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool WriteNarrowCndSppFile(string strTargetDataFilePath, string strTargetDataFilePassword, ulong ullGroupID, string strNarrowCndTmpFilePath, string strNarrowCndSppFilePath, ref uint unFileRet, ref CImportHelper.EMthRetOfReadXML enTmpRet, ref string strErrFilePath)
        {
            // Runs three stages in order and stops at the first failure. strErrFilePath is written
            // only on failure and names the file of the stage that failed.
            CManagedNarrowCndTmp tmp = new CManagedNarrowCndTmp();
            CNarrowCndSppState spp = new CNarrowCndSppState();
            unFileRet = 0;
            // If the template fails to read, the method returns here with unFileRet still zero, so
            // enTmpRet carries the error.
            enTmpRet = tmp.ReadSpecByXML(strNarrowCndTmpFilePath);
            if (enTmpRet != CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE)
            {
                strErrFilePath = strNarrowCndTmpFilePath;
                return false;
            }
            // Example: the template reads, but the data file cannot be opened. unFileRet is then
            // nonzero, enTmpRet is MRRX_ERR_NONE and strErrFilePath is the data path.
            unFileRet = CFilterEngine.BuildSupplement(tmp, strTargetDataFilePath, spp);
            if (unFileRet != 0)
            {
                strErrFilePath = strTargetDataFilePath;
                return false;
            }
            // The supplement file is written only after the data stage has returned zero.
            unFileRet = CFilterEngine.WriteNarrowCndSpp(strNarrowCndSppFilePath, spp);
            if (unFileRet != 0)
            {
                strErrFilePath = strNarrowCndSppFilePath;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The disposing flag is not checked, so the native object is destroyed on every path that
        /// reaches this method.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.DestroyNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime that no finalization pass is needed once the native object is
            // gone.
            GC.SuppressFinalize(this);
        }
        
        static CManagedFilterMngr()
        {
            // Example: a caller comparing a returned code against 65534 is matching
            // ERR_INVALID_FILTER_DATA as set here.
            CManagedFilterMngr.ERR_INVALID_FILTER_DATA = 65534;
            CManagedFilterMngr.ERR_INVALID_XDSF_PASSWORD = 65535;
        }
    }
}
