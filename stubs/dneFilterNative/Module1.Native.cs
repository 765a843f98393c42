// Stand-in for Module1's native thunks and data in the mixed C++/CLI assembly dneFilter.dll
// (operator new/delete, the CFilterMngr constructor/destructor and loaders, the template part
// count, the data-type check and the native string and length data). Data strings answer with the
// identifier of the managed field they fill (STR_DATATYP_NUM -> "NUM", STR_AND -> "AND").
using System;
using System.Runtime.InteropServices;
using DRAVAVEX.DorriNia;

internal unsafe partial class Module1
{
	// ** native string data (CManagedNarrowCndTmp's data types and operators) **
	internal static sbyte* but = CNativeHeap.Str("STR");
	internal static sbyte* bty = CNativeHeap.Str("NUM");
	internal static sbyte* bsk = CNativeHeap.Str("DATE_YYYYMMDD_SLASH");
	internal static sbyte* bum = CNativeHeap.Str("DATE_YYYYMMDD_HYPHEN");
	internal static sbyte* bso = CNativeHeap.Str("DATE_YYYYMMDD_NONE");
	internal static sbyte* buh = CNativeHeap.Str("DATE_YYYYMM_SLASH");
	internal static sbyte* bte = CNativeHeap.Str("DATE_YYYYMM_HYPHEN");
	internal static sbyte* btt = CNativeHeap.Str("DATE_YYYYMM_NONE");
	internal static sbyte* bue = CNativeHeap.Str("DATE_FISCAL_GRGYEAR");
	internal static sbyte* bsh = CNativeHeap.Str("DATE_HALFTERM");
	internal static sbyte* bsu = CNativeHeap.Str("DATE_QUARTERTERM");
	internal static sbyte* btw = CNativeHeap.Str("DATE_GRGYEAR_MONTH");
	// Pointers to the string pointers of OR and AND.
	internal static sbyte** bzx = NewPtr(CNativeHeap.Str("OR"));
	internal static sbyte** bzy = NewPtr(CNativeHeap.Str("AND"));

	// ** native length data **
	// Maximum byte length of an integer (date/number) bound.
	internal static uint bob = 20;
	// Maximum byte length of a signed decimal bound (integral, decimal and total).
	internal static uint* cac = NewUInt(15);

	// ** size limits read by Module1.cs **
	internal static uint sizeLimit;
	internal static uint secondLimit;
	internal static uint thirdLimit;
	internal static uint productLimit;
	internal static uint* sizeLimitSource = NewUInt(0x10000);
	internal static uint* secondLimitSource = NewUInt(0x10000);
	internal static uint* thirdLimitSource = NewUInt(0x10000);
	internal static uint* firstFactor = NewUInt(0x100);
	internal static uint* secondFactor = NewUInt(0x100);

	static Module1()
	{
		InitSizeLimit();
		InitSecondLimit();
		InitThirdLimit();
		InitProductLimit();
	}

	private static sbyte** NewPtr(sbyte* p)
	{
		sbyte** pp = (sbyte**)CNativeHeap.Alloc((ulong)sizeof(IntPtr));
		*pp = p;
		return pp;
	}

	private static uint* NewUInt(uint v)
	{
		uint* p = (uint*)CNativeHeap.Alloc(sizeof(uint));
		*p = v;
		return p;
	}

	// ** operator new / delete **
	internal static void* @new(ulong size)
	{
		return CNativeHeap.Alloc(size);
	}

	internal static void delete(void* p, ulong size)
	{
		CNativeHeap.Free(p);
	}

	// ** CFilterMngr **
	/// <summary>CFilterMngr::CFilterMngr</summary>
	internal static CFilterMngr* dde(CFilterMngr* p)
	{
		CNativeHeap.Attach(p, new CFilterMngrState());
		return p;
	}

	/// <summary>CFilterMngr::~CFilterMngr</summary>
	internal static void ddf(CFilterMngr* p)
	{
		CNativeHeap.Detach(p);
	}

	/// <summary>CFilterMngr::BuildFilterTmp: reads the template file.</summary>
	internal static CImportHelper.EMthRetOfReadXML dec(CFilterMngr* p, sbyte* pszFilePath)
	{
		CManagedNarrowCndTmp tmp = new CManagedNarrowCndTmp();
		CImportHelper.EMthRetOfReadXML ret = CFilterEngine.ReadNarrowCndTmp(CNativeHeap.ToStr(pszFilePath), tmp);
		CNativeHeap.Get<CFilterMngrState>(p).Tmp = (ret == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE) ? tmp : null;
		return ret;
	}

	/// <summary>CFilterMngr::BuildFilterData: reads the condition values file.</summary>
	internal static CImportHelper.EMthRetOfReadXML ded(CFilterMngr* p, sbyte* pszFilePath)
	{
		CManagedNarrowCndData data = new CManagedNarrowCndData();
		CImportHelper.EMthRetOfReadXML ret = CFilterEngine.ReadNarrowCndData(CNativeHeap.ToStr(pszFilePath), data);
		CNativeHeap.Get<CFilterMngrState>(p).Data = (ret == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE) ? data : null;
		return ret;
	}

	// ** CNarrowCndTmp **
	/// <summary>The number of conditions of a template.</summary>
	internal static uint dff(CNarrowCndTmp* p)
	{
		CManagedNarrowCndTmp tmp = CNativeHeap.Get<CManagedNarrowCndTmp>(p);
		return (tmp == null || tmp.NarrowCndPartList == null) ? 0u : (uint)tmp.NarrowCndPartList.Count;
	}

	/// <summary>Whether a data type is entered without IME (numbers and dates).</summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool dfw(SCFilterCom.EDataType eDataType)
	{
		return eDataType != SCFilterCom.EDataType.STRING && eDataType != SCFilterCom.EDataType.FURIGANA;
	}
}
