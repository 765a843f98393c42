/*
 * Holds a named, commented condition template as a list of parts. Each part picks a target field,
 * a data type and method, an optional master file with its field number and start record, a
 * forbid-all flag, parenthesis counts and a boolean operator string. A static constructor fills
 * the public data-type and operator strings once, before the class is first used, by reading ANSI
 * strings from native memory. The part list is copied on get and set, and reading and writing go
 * to CFilterEngine with this instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
  public class CManagedNarrowCndTmp
  {
    /// <summary>
    /// Runs once, before any member of the class is first touched. Each block wraps a native
    /// address in an IntPtr and reads a null-terminated ANSI string from it into one of the static
    /// fields. The fields are plain public statics, so any code may reassign them afterward.
    /// </summary>
    static unsafe CManagedNarrowCndTmp()
    {
      {
        IntPtr ptr = new IntPtr(Module1.but);
        STR_DATATYP_STR = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(Module1.bty);
        STR_DATATYP_NUM = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(Module1.bsk);
        STR_DATATYP_DATE_YYYYMMDD_SLASH = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(Module1.bum);
        STR_DATATYP_DATE_YYYYMMDD_HYPHEN = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(Module1.bso);
        STR_DATATYP_DATE_YYYYMMDD_NONE = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(Module1.buh);
        STR_DATATYP_DATE_YYYYMM_SLASH = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(Module1.bte);
        STR_DATATYP_DATE_YYYYMM_HYPHEN = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(Module1.btt);
        STR_DATATYP_DATE_YYYYMM_NONE = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(Module1.bue);
        STR_DATATYP_DATE_FISCAL_GRGYEAR = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(Module1.bsh);
        STR_DATATYP_DATE_HALFTERM = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(Module1.bsu);
        STR_DATATYP_DATE_QUARTERTERM = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(Module1.btw);
        STR_DATATYP_DATE_GRGYEAR_MONTH = Marshal.PtrToStringAnsi(ptr);
      }
      {
        // Unlike the blocks above, this one first reads a 64-bit number stored at the address.
        // That number is then used as the address of the string, which adds one more level of
        // indirection and is why the constructor is marked unsafe.
        IntPtr ptr = new IntPtr(*(long*)Module1.bzx);
        STR_OR = Marshal.PtrToStringAnsi(ptr);
      }
      {
        IntPtr ptr = new IntPtr(*(long*)Module1.bzy);
        STR_AND = Marshal.PtrToStringAnsi(ptr);
      }
    }

    public string Name
    {
      get { return m_pstrName; }
      set { m_pstrName = value; }
    }
    public string Comment
    {
      get { return m_pstrComment; }
      set { m_pstrComment = value; }
    }
    /// <summary>
    /// Returns null until a list is assigned, stores an empty list when given null, and copies
    /// every part in both directions.
    /// </summary>
    public List<SNarrowCndPart> NarrowCndPartList
    {
      get
      {
        List<SNarrowCndPart> plstNarrowCndPart = null;
        if (m_plstNarrowCndPart != null)
        {
          int i;

          plstNarrowCndPart = new List<SNarrowCndPart>(m_plstNarrowCndPart);
          for (i = 0; i < plstNarrowCndPart.Count; i++)
          {
            plstNarrowCndPart[i] = new SNarrowCndPart(plstNarrowCndPart[i]);
          }
        }
        return plstNarrowCndPart;
      }
      set
      {
        if (value != null)
        {
          int i;

          m_plstNarrowCndPart = new List<SNarrowCndPart>(value);
          for (i = 0; i < m_plstNarrowCndPart.Count; i++)
          {
            m_plstNarrowCndPart[i] = new SNarrowCndPart(m_plstNarrowCndPart[i]);
          }
        }
        else
        {
          m_plstNarrowCndPart = new List<SNarrowCndPart>();
        }
      }
    }

    /// <summary>
    /// The part list starts null, so NarrowCndPartList returns null until it is assigned.
    /// </summary>
    public CManagedNarrowCndTmp()
    {
      m_pstrName = null;
      m_pstrComment = null;
      m_plstNarrowCndPart = null;
    }
    public class SNarrowCndPart
    {
      public uint fnTargetFldNum;
      public string pstrDataType;
      public string pstrCndAppMethod;
      public string pstrMasterFilePath;
      public uint fnMasterFileFldNum;
      public uint rnMasterFileStartRecNum;
      public bool fForbidAllData;
      public uint ulOpenParenthesisCnt;
      public uint ulCloseParenthesisCnt;
      public string pstrBoolOperator;

      /// <summary>
      /// A field-by-field copy is complete here because every field is a number, a bool or an
      /// immutable string; a mutable field added later would need its own copy here.
      /// </summary>
      public SNarrowCndPart(SNarrowCndPart pNarrowCndPart)
      {
        fnTargetFldNum = pNarrowCndPart.fnTargetFldNum;
        pstrDataType = pNarrowCndPart.pstrDataType;
        pstrCndAppMethod = pNarrowCndPart.pstrCndAppMethod;
        pstrMasterFilePath = pNarrowCndPart.pstrMasterFilePath;
        fnMasterFileFldNum = pNarrowCndPart.fnMasterFileFldNum;
        rnMasterFileStartRecNum = pNarrowCndPart.rnMasterFileStartRecNum;
        fForbidAllData = pNarrowCndPart.fForbidAllData;
        ulOpenParenthesisCnt = pNarrowCndPart.ulOpenParenthesisCnt;
        ulCloseParenthesisCnt = pNarrowCndPart.ulCloseParenthesisCnt;
        pstrBoolOperator = pNarrowCndPart.pstrBoolOperator;
      }

      public SNarrowCndPart()
      {
        fnTargetFldNum = 0;
        pstrDataType = null;
        pstrCndAppMethod = null;
        pstrMasterFilePath = null;
        fnMasterFileFldNum = 0;
        rnMasterFileStartRecNum = 0;
        fForbidAllData = false;
        ulOpenParenthesisCnt = 0;
        ulCloseParenthesisCnt = 0;
        pstrBoolOperator = null;
      }
    }


    /// <summary>
    /// ひな形ファイルを読み込みます。
    /// </summary>
    public CImportHelper.EMthRetOfReadXML ReadSpecByXML(string pstrFilePath)
    {
      // Hands this instance and the path to the engine and returns its read status unchanged.
      return CFilterEngine.ReadNarrowCndTmp(pstrFilePath, this);
    }

    /// <summary>
    /// ひな形ファイルを書き込みます(0 = 成功, 0以外 = Windowsシステムコード)。
    /// </summary>
    public uint WriteSpecByXML(string pstrFilePath)
    {
      return CFilterEngine.WriteNarrowCndTmp(pstrFilePath, this);
    }

    /// <summary>
    /// Set by the static constructor, which the runtime runs before any of these fields can be
    /// read.
    /// </summary>
    public static string STR_DATATYP_STR;
    public static string STR_DATATYP_NUM;
    public static string STR_DATATYP_DATE_YYYYMMDD_SLASH;
    public static string STR_DATATYP_DATE_YYYYMMDD_HYPHEN;
    public static string STR_DATATYP_DATE_YYYYMMDD_NONE;
    public static string STR_DATATYP_DATE_YYYYMM_SLASH;
    public static string STR_DATATYP_DATE_YYYYMM_HYPHEN;
    public static string STR_DATATYP_DATE_YYYYMM_NONE;
    public static string STR_DATATYP_DATE_FISCAL_GRGYEAR;
    public static string STR_DATATYP_DATE_HALFTERM;
    public static string STR_DATATYP_DATE_QUARTERTERM;
    public static string STR_DATATYP_DATE_GRGYEAR_MONTH;

    public static string STR_AND;
    public static string STR_OR;

    private string m_pstrName;
    private string m_pstrComment;
    private List<SNarrowCndPart> m_plstNarrowCndPart;
  }
}
