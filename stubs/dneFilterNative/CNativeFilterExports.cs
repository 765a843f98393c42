// Stand-in for the functions dneFilter.dll exports to its own managed half (the DllImports of
// CNarrowCndDataSetDlg): native object allocation, the template / supplement / values objects
// and their files.
using System;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
    internal static unsafe class CNativeFilterExports
    {
        public static void* AllocateNativeObject(ulong size)
        {
            return CNativeHeap.Alloc(size);
        }

        public static void FreeNativeObject(void* p, ulong size)
        {
            CNativeHeap.Free(p);
        }

        public static CNarrowCndTmp* NarrowCndTmpNew(CNarrowCndTmp* p)
        {
            CNativeHeap.Attach(p, new CManagedNarrowCndTmp());
            return p;
        }

        public static CNarrowCndSpp* NarrowCndSppNew(CNarrowCndSpp* p)
        {
            CNativeHeap.Attach(p, new CNarrowCndSppState());
            return p;
        }

        public static CNarrowCndData* NarrowCndDataNew(CNarrowCndData* p)
        {
            CNativeHeap.Attach(p, new CManagedNarrowCndData());
            return p;
        }

        /// <summary>A new supplement object holding only the condition ulIndex of pSpp (the caller frees it).</summary>
        public static CNarrowCndSpp* NarrowCndSppPart(CNarrowCndSpp* pSpp, uint ulIndex)
        {
            CNarrowCndSpp* p = NarrowCndSppNew((CNarrowCndSpp*)AllocateNativeObject(56uL));
            CNarrowCndSppState src = Spp(pSpp);
            if (src != null && ulIndex < src.Parts.Count)
            {
                Spp(p).Parts.Add(src.Parts[(int)ulIndex]);
            }
            return p;
        }

        /// <summary>Reads the supplement file; 0 or a Windows system error code.</summary>
        public static uint ImportNarrowCndSpp(CNarrowCndSpp* p, sbyte* pszFilePath)
        {
            CImportHelper.EMthRetOfReadXML ret = CFilterEngine.ReadNarrowCndSpp(CNativeHeap.ToStr(pszFilePath), CNativeHeap.Get<CNarrowCndSppState>(p));
            return (ret == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE) ? 0u
                 : (ret == CImportHelper.EMthRetOfReadXML.MRRX_ERR_OPENFILE) ? 2u : 13u;
        }

        public static CImportHelper.EMthRetOfReadXML ImportNarrowCndTmp(CNarrowCndTmp* p, sbyte* pszFilePath)
        {
            return CFilterEngine.ReadNarrowCndTmp(CNativeHeap.ToStr(pszFilePath), CNativeHeap.Get<CManagedNarrowCndTmp>(p));
        }

        public static uint WriteNarrowCndTmp(CNarrowCndTmp* p, sbyte* pszFilePath)
        {
            return CFilterEngine.WriteNarrowCndTmp(CNativeHeap.ToStr(pszFilePath), CNativeHeap.Get<CManagedNarrowCndTmp>(p));
        }

        /// <summary>Clears the template and ends its life (the block is freed by the caller).</summary>
        public static void ClearNarrowCndTmpData(CNarrowCndTmp* p)
        {
            CNativeHeap.Detach(p);
        }

        public static void ClearNarrowCndSppData(CNarrowCndSpp* p)
        {
            CNativeHeap.Detach(p);
        }

        public static uint WriteNarrowCndDataFile(CNarrowCndData* p, sbyte* pszFilePath)
        {
            return CFilterEngine.WriteNarrowCndData(CNativeHeap.ToStr(pszFilePath), CNativeHeap.Get<CManagedNarrowCndData>(p));
        }

        public static void FinalizeNarrowCndData(CNarrowCndData* p)
        {
            CNativeHeap.Detach(p);
        }

        // ** accessors the managed half reads the objects through **
        public static CManagedNarrowCndTmp Tmp(CNarrowCndTmp* p) { return CNativeHeap.Get<CManagedNarrowCndTmp>(p); }
        public static CNarrowCndSppState Spp(CNarrowCndSpp* p) { return CNativeHeap.Get<CNarrowCndSppState>(p); }
        public static CManagedNarrowCndData Data(CNarrowCndData* p) { return CNativeHeap.Get<CManagedNarrowCndData>(p); }
    }
}
