/*
 * Holds a named, commented auto-filter definition as a list of parts. Each part is tied to a
 * target field and carries per-key permission flags and per-key lists of data entries. The list
 * property copies every part on the way in and on the way out, so callers never share part objects
 * with the stored list. Reading and writing go through CFilterEngine, which receives this instance
 * together with the file path.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
  public partial class CManagedAutoFilter
  {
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
    /// The getter returns null until a list has been assigned, because the constructor leaves the
    /// field null. Otherwise it returns a new list of copied parts, so editing the result changes
    /// nothing stored until it is assigned back. The setter never stores null: a null value becomes
    /// an empty list.
    /// </summary>
    public List<SAutoFilterPart> AutoFilterPartList
    {
      get
      {
        List<SAutoFilterPart> plstAutoFilterPart = null;
        if (m_plstAutoFilterPart != null)
        {
          int i;

          // Copying the list alone would still share the part objects, so each element is then
          // replaced with its own copy.
          plstAutoFilterPart = new List<SAutoFilterPart>(m_plstAutoFilterPart);
          for (i = 0; i < plstAutoFilterPart.Count; i++)
          {
            plstAutoFilterPart[i] = new SAutoFilterPart(plstAutoFilterPart[i]);
          }
        }
        return plstAutoFilterPart;
      }
      set
      {
        if (value != null)
        {
          int i;

          m_plstAutoFilterPart = new List<SAutoFilterPart>(value);
          for (i = 0; i < m_plstAutoFilterPart.Count; i++)
          {
            m_plstAutoFilterPart[i] = new SAutoFilterPart(m_plstAutoFilterPart[i]);
          }
        }
        else
        {
          m_plstAutoFilterPart = new List<SAutoFilterPart>();
        }
      }
    }

    public CManagedAutoFilter()
    {
      m_pstrName = null;
      m_pstrComment = null;
      m_plstAutoFilterPart = null;
    }


    public class SAutoFilterData
    {
      public string pstrData;
      public bool fPermission;

      /// <summary>
      /// Copying both fields is enough here, since a bool is a value and strings cannot be changed
      /// in place.
      /// </summary>
      public SAutoFilterData(SAutoFilterData pAutoFilterData)
      {
        pstrData = pAutoFilterData.pstrData;
        fPermission = pAutoFilterData.fPermission;
      }

      public SAutoFilterData()
      {
        pstrData = String.Empty;
        fPermission = false;
      }
    }

    public partial class SAutoFilterPart
    {
      public uint fnTargetFldNum;
      public string pstrTargetFldName;
      public bool fExecAutoFilter;
      public Dictionary<UInt64, bool> pdicUnknownDataPermission;
      public Dictionary<UInt64, List<SAutoFilterData>> pdicAutoFilterData;

      /// <summary>
      /// The dictionaries and their lists are rebuilt, and every data entry is copied, so the copy
      /// shares nothing mutable with its source.
      /// </summary>
      public SAutoFilterPart(SAutoFilterPart pAutoFilterPart)
      {
        fnTargetFldNum = pAutoFilterPart.fnTargetFldNum;
        pstrTargetFldName = pAutoFilterPart.pstrTargetFldName;
        fExecAutoFilter = pAutoFilterPart.fExecAutoFilter;
        // The dictionary copy constructor suffices for this map because its values are bools,
        // which are copied by value.
        pdicUnknownDataPermission = new Dictionary<UInt64, bool>(pAutoFilterPart.pdicUnknownDataPermission);
        pdicAutoFilterData = new Dictionary<UInt64, List<SAutoFilterData>>();
        foreach (KeyValuePair<UInt64, List<SAutoFilterData>> pair in pAutoFilterPart.pdicAutoFilterData)
        {
          pdicAutoFilterData[pair.Key] = pair.Value.ConvertAll(delegate (SAutoFilterData d) { return new SAutoFilterData(d); });
        }
      }

      public SAutoFilterPart()
      {
        fnTargetFldNum = 0;
        pstrTargetFldName = String.Empty;
        fExecAutoFilter = false;
        pdicUnknownDataPermission = new Dictionary<UInt64, bool>();
        pdicAutoFilterData = new Dictionary<UInt64, List<SAutoFilterData>>();
      }
    }



    /// <summary>
    /// 自動フィルターファイルを読み込みます。
    /// </summary>
    public CImportHelper.EMthRetOfReadXML ReadSpecByXML(string pstrFilePath)
    {
      // Passes this instance itself, not a copy, to the engine and returns the engine's status
      // unchanged.
      return CFilterEngine.ReadAutoFilter(pstrFilePath, this);
    }

    /// <summary>
    /// 自動フィルターファイルを書き込みます(0 = 成功, 0以外 = Windowsシステムコード)。
    /// </summary>
    public uint WriteSpecByXML(string pstrFilePath)
    {
      return CFilterEngine.WriteAutoFilter(pstrFilePath, this);
    }

    private string m_pstrName;
    private string m_pstrComment;
    private List<SAutoFilterPart> m_plstAutoFilterPart;
  }
}
