/*
 * Holds narrowing-condition values: a record-limit switch with its count, and a list of entries.
 * Each entry names a data type and an application method as strings and holds a list of string
 * values. The entry list is copied on get and set, and file input and output go to CFilterEngine
 * with this instance.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
  public class CManagedNarrowCndData
  {
    /// <summary>
    /// Both accessors mark the bool for marshaling as a one-byte value (U1) instead of the default
    /// wider form.
    /// </summary>
    public bool RecLimit
    {
      [return:MarshalAs(UnmanagedType.U1)]
      get { return m_fRecLimit; }
      [param:MarshalAs(UnmanagedType.U1)]
      set { m_fRecLimit = value; }
    }
    public uint RecLimitCnt
    {
      get { return m_rcRecLimitCnt; }
      set { m_rcRecLimitCnt = value; }
    }
    /// <summary>
    /// Returns null until a list has been assigned, and assigning null stores an empty list. Both
    /// directions copy every entry, so the caller's list and the stored one never share entries.
    /// </summary>
    public List<SNarrowCndData> NarrowCndDataList
    {
      get
      {
        List<SNarrowCndData> plstNarrowCndData = null;
        if (m_plstNarrowCndData != null)
        {
          int i;

          plstNarrowCndData = new List<SNarrowCndData>(m_plstNarrowCndData);
          for (i = 0; i < plstNarrowCndData.Count; i++)
          {
            plstNarrowCndData[i] = new SNarrowCndData(plstNarrowCndData[i]);
          }
        }
        return plstNarrowCndData;
      }
      set
      {
        if (value != null)
        {
          int i;

          m_plstNarrowCndData = new List<SNarrowCndData>(value);
          for (i = 0; i < m_plstNarrowCndData.Count; i++)
          {
            m_plstNarrowCndData[i] = new SNarrowCndData(m_plstNarrowCndData[i]);
          }
        }
        else
        {
          m_plstNarrowCndData = new List<SNarrowCndData>();
        }
      }
    }

    public CManagedNarrowCndData()
    {
      m_fRecLimit = false;
      m_rcRecLimitCnt = 0;
      m_plstNarrowCndData = null;
    }

    public class SNarrowCndData
    {
      public string pstrDataType;
      public string pstrCndAppMethod;
      public List<string> plstData;

      public SNarrowCndData(SNarrowCndData pNarrowCndData)
      {
        pstrDataType = pNarrowCndData.pstrDataType;
        pstrCndAppMethod = pNarrowCndData.pstrCndAppMethod;
        // A new list lets the copy's values be added or removed without touching the source; the
        // strings themselves can be shared because they are immutable.
        plstData = new List<string>(pNarrowCndData.plstData);
      }

      public SNarrowCndData()
      {
        pstrDataType = null;
        pstrCndAppMethod = null;
        plstData = new List<string>();
      }
    }


    /// <summary>
    /// 条件値ファイルを読み込みます。
    /// </summary>
    public CImportHelper.EMthRetOfReadXML ReadSpecByXML(string pstrFilePath)
    {
      return CFilterEngine.ReadNarrowCndData(pstrFilePath, this);
    }

    /// <summary>
    /// 条件値ファイルを書き込みます(0 = 成功, 0以外 = Windowsシステムコード)。
    /// </summary>
    public uint WriteSpecByXML(string pstrFilePath)
    {
      return CFilterEngine.WriteNarrowCndData(pstrFilePath, this);
    }

    private bool m_fRecLimit;
    private uint m_rcRecLimitCnt;
    private List<SNarrowCndData> m_plstNarrowCndData;
  }
}
