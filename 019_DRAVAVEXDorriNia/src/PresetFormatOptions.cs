/*
 * Defines three groups of export option settings and a property-grid editor for a hierarchy output
 * range. Each option class holds one EExportOptionFlag per extra item and is shown in a property
 * grid through CPropertyDisplayConverter, with category and display-name attributes. Its
 * PROP_NAME_ constants, IsXxxProperty check and PropertyValueChanged let calling code find the
 * nested option object by name and copy one changed value from one instance to another.
 * GetInfoString renders the current flags as a readable text block. CHierarchyRangeEditor opens a
 * modal dialog only when the edited export settings use hierarchy kind NEW_SETTING, and writes the
 * chosen row and column back into that object's HierarchyRange.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DRAVAVEX.DorriNia
{
  #region CExportOption
  /// <summary>
  /// Option set with three flags: title string, target data info and unit. Each flag decides
  /// whether that item is written with an export.
  /// </summary>
  [TypeConverter(typeof(CPropertyDisplayConverter))]
  public class CExportOption
  {
    #region 定数
    /// <summary>
    /// These names must match the property names below, because PropertyValueChanged compares them
    /// (case-insensitively) with the name of the property that changed.
    /// </summary>
    public const string PROP_NAME_Title = "Title";
    public const string PROP_NAME_DataInfo = "DataInfo";
    public const string PROP_NAME_Unit = "Unit";
    #endregion

    #region フィールド

    /// <summary>
    /// DefaultValue(NOT_EXPORT) on the properties affects only the property grid (bold display,
    /// reset and serialization checks); these fields themselves start at the enum's zero value.
    /// </summary>
    private CExportFileInfo.EExportOptionFlag m_eTitle;
    private CExportFileInfo.EExportOptionFlag m_eDataInfo;
    private CExportFileInfo.EExportOptionFlag m_eUnit;

    #endregion

    #region プロパティ


    /// <summary>
    /// 表題文字列
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("付加情報")]
    [CPropertyDisplayName("表題文字列")]
    public CExportFileInfo.EExportOptionFlag Title
    {
      get { return m_eTitle; }
      set { m_eTitle = value; }
    }


    /// <summary>
    /// 対象データ情報
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("付加情報")]
    [CPropertyDisplayName("対象データ情報")]
    public CExportFileInfo.EExportOptionFlag DataInfo
    {
      get { return m_eDataInfo; }
      set { m_eDataInfo = value; }
    }


    /// <summary>
    /// 単位
    /// </summary>
		[ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("付加情報")]
    [CPropertyDisplayName("単位")]
    public CExportFileInfo.EExportOptionFlag Unit
    {
      get { return m_eUnit; }
      set { m_eUnit = value; }
    }


    #endregion

    /// <summary>
    /// Builds a multi-line summary headed "■付加情報", with one "▼" caption line and one indented value
    /// line per flag, in the order title, data info, unit.
    /// </summary>
    public string GetInfoString()
    {
      // Each flag is turned into display text by CCommon.GetEnumMessage before being put into the
      // template; the lines are separated by CRLF and indented with a full-width space.
      return string.Format(
        "■付加情報\r\n　▼表題文字列\r\n　{0}\r\n　▼対象データ情報\r\n　{1}\r\n　▼単位\r\n　{2}",
        CCommon.GetEnumMessage(m_eTitle, typeof(CExportFileInfo.EExportOptionFlag)),
        CCommon.GetEnumMessage(m_eDataInfo, typeof(CExportFileInfo.EExportOptionFlag)),
        CCommon.GetEnumMessage(m_eUnit, typeof(CExportFileInfo.EExportOptionFlag))
      );
    }

    /// <summary>
    /// Tells whether a property descriptor is the one that holds this option set, by name alone and
    /// ignoring case. For example "exportOption" becomes "EXPORTOPTION", equals the target, and
    /// gives true. A null desc throws.
    /// </summary>
    public static bool IsExportOptionProperty(PropertyDescriptor desc)
    {
      bool bResult = false;
      string strCheckPropName = desc.Name.ToUpper();
      string strProp = ("ExportOption").ToUpper();
      if (strCheckPropName.Equals(strProp))
      {
        bResult = true;
      }

      return bResult;
    }



    /// <summary>
    /// Copies only the property named by strPropertyName from From to To, and leaves the other
    /// flags of To unchanged. The name match ignores case, so "unit" copies Unit. A name that
    /// matches none of the three constants changes nothing, and a null name throws.
    /// </summary>
    public static void PropertyValueChanged(string strPropertyName, CExportOption From, CExportOption To)
    {

      // Both sides are upper-cased, so the checks are case-insensitive; the first match returns at
      // once.
      if (CExportOption.PROP_NAME_Title.ToUpper() == strPropertyName.ToUpper())
      {
        To.Title = From.Title;
        return;
      }

      if (CExportOption.PROP_NAME_DataInfo.ToUpper() == strPropertyName.ToUpper())
      {
        To.DataInfo = From.DataInfo;
        return;
      }

      if (CExportOption.PROP_NAME_Unit.ToUpper() == strPropertyName.ToUpper())
      {
        To.Unit = From.Unit;
        return;
      }
      return;
    }

  }
  #endregion


  #region CExportCrossOptionForCooperation
  /// <summary>
  /// Option set for cross-table cooperation output, with six flags: row and column hierarchy
  /// counts, row and column item names, title and data info. It follows the same pattern as
  /// CExportOption.
  /// </summary>
  [TypeConverter(typeof(CPropertyDisplayConverter))]
  public class CExportCrossOptionForCooperation
  {
    #region 定数
    /// <summary>
    /// Used by PropertyValueChanged to match a changed property name; Title and DataInfo have the
    /// same text as in the other two option classes.
    /// </summary>
    public const string PROP_NAME_RowCount = "RowCount";
    public const string PROP_NAME_ColCount = "ColCount";
    public const string PROP_NAME_RowName = "RowName";
    public const string PROP_NAME_ColName = "ColName";
    public const string PROP_NAME_Title = "Title";
    public const string PROP_NAME_DataInfo = "DataInfo";
    #endregion

    #region フィールド

    private CExportFileInfo.EExportOptionFlag m_eRowCount;
    private CExportFileInfo.EExportOptionFlag m_eColCount;
    private CExportFileInfo.EExportOptionFlag m_eRowName;
    private CExportFileInfo.EExportOptionFlag m_eColName;
    private CExportFileInfo.EExportOptionFlag m_eTitle;
    private CExportFileInfo.EExportOptionFlag m_eDataInfo;

    #endregion

    #region プロパティ

    /// <summary>
    /// 集計表の行階層数
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("連携用オプション")]
    [CPropertyDisplayName("集計表の行階層数")]
    public CExportFileInfo.EExportOptionFlag RowCount
    {
      get { return m_eRowCount; }
      set { m_eRowCount = value; }
    }


    /// <summary>
    /// 集計表の列階層数
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("連携用オプション")]
    [CPropertyDisplayName("集計表の列階層数")]
    public CExportFileInfo.EExportOptionFlag ColCount
    {
      get { return m_eColCount; }
      set { m_eColCount = value; }
    }

    /// <summary>
    /// 集計表の行層項目名
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("連携用オプション")]
    [CPropertyDisplayName("集計表の行層項目名")]
    public CExportFileInfo.EExportOptionFlag RowName
    {
      get { return m_eRowName; }
      set { m_eRowName = value; }
    }


    /// <summary>
    /// 集計表の列層項目名
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("連携用オプション")]
    [CPropertyDisplayName("集計表の列層項目名")]
    public CExportFileInfo.EExportOptionFlag ColName
    {
      get { return m_eColName; }
      set { m_eColName = value; }
    }


    /// <summary>
    /// 表題文字列
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("連携用オプション")]
    [CPropertyDisplayName("表題文字列")]
    public CExportFileInfo.EExportOptionFlag Title
    {
      get { return m_eTitle; }
      set { m_eTitle = value; }
    }


    /// <summary>
    /// 対象データ情報
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("連携用オプション")]
    [CPropertyDisplayName("対象データ情報")]
    public CExportFileInfo.EExportOptionFlag DataInfo
    {
      get { return m_eDataInfo; }
      set { m_eDataInfo = value; }
    }

    #endregion

    /// <summary>
    /// Builds the "■クロス連携用オプション" summary block with six caption/value pairs, in the same order as
    /// the fields.
    /// </summary>
    public string GetInfoString()
    {

      // Unlike CExportOption's block, this one begins with a CRLF, so it starts on a new line when
      // written after another block.
      return string.Format(
        "\r\n■クロス連携用オプション\r\n　▼集計表の行階層数\r\n　{0}\r\n　▼集計表の列階層数\r\n　{1}\r\n　▼集計表の行層項目名\r\n　{2}\r\n　▼集計表の列層項目名\r\n　{3}\r\n　▼表題文字列\r\n　{4}\r\n　▼対象データ情報\r\n　{5}",
        CCommon.GetEnumMessage(m_eRowCount, typeof(CExportFileInfo.EExportOptionFlag)),
        CCommon.GetEnumMessage(m_eColCount, typeof(CExportFileInfo.EExportOptionFlag)),
        CCommon.GetEnumMessage(m_eRowName, typeof(CExportFileInfo.EExportOptionFlag)),
        CCommon.GetEnumMessage(m_eColName, typeof(CExportFileInfo.EExportOptionFlag)),
        CCommon.GetEnumMessage(m_eTitle, typeof(CExportFileInfo.EExportOptionFlag)),
        CCommon.GetEnumMessage(m_eDataInfo, typeof(CExportFileInfo.EExportOptionFlag))
      );
    }

    /// <summary>
    /// True when the descriptor's name equals "ExportCrossOptionForCooperation", ignoring case; any
    /// other name gives false.
    /// </summary>
    public static bool IsExportCrossOptionForCooperationProperty(PropertyDescriptor desc)
    {
      bool bResult = false;
      string strCheckPropName = desc.Name.ToUpper();
      string strProp = ("ExportCrossOptionForCooperation").ToUpper();
      if (strCheckPropName.Equals(strProp))
      {
        bResult = true;
      }

      return bResult;
    }

    /// <summary>
    /// Copies just the one named flag (one of six) from From to To and returns. An unknown name
    /// leaves To as it was.
    /// </summary>
    public static void PropertyValueChanged(string strPropertyName, CExportCrossOptionForCooperation From, CExportCrossOptionForCooperation To)
    {

      if (CExportCrossOptionForCooperation.PROP_NAME_RowCount.ToUpper() == strPropertyName.ToUpper())
      {
        To.RowCount = From.RowCount;
        return;
      }

      if (CExportCrossOptionForCooperation.PROP_NAME_ColCount.ToUpper() == strPropertyName.ToUpper())
      {
        To.ColCount = From.ColCount;
        return;
      }

      if (CExportCrossOptionForCooperation.PROP_NAME_RowName.ToUpper() == strPropertyName.ToUpper())
      {
        To.RowName = From.RowName;
        return;
      }

      if (CExportCrossOptionForCooperation.PROP_NAME_ColName.ToUpper() == strPropertyName.ToUpper())
      {
        To.ColName = From.ColName;
        return;
      }

      if (CExportCrossOptionForCooperation.PROP_NAME_Title.ToUpper() == strPropertyName.ToUpper())
      {
        To.Title = From.Title;
        return;
      }

      if (CExportCrossOptionForCooperation.PROP_NAME_DataInfo.ToUpper() == strPropertyName.ToUpper())
      {
        To.DataInfo = From.DataInfo;
        return;
      }
      return;
    }

  }
  #endregion

  #region CExportListOptionForCooperation
  /// <summary>
  /// Option set for list cooperation output, with five flags: display mode kind, key item count,
  /// key item position, title and data info.
  /// </summary>
  [TypeConverter(typeof(CPropertyDisplayConverter))]
  public class CExportListOptionForCooperation
  {
    #region 定数
    public const string PROP_NAME_Mode = "Mode";
    public const string PROP_NAME_KeyCount = "KeyCount";
    public const string PROP_NAME_KeyPos = "KeyPos";
    public const string PROP_NAME_Title = "Title";
    public const string PROP_NAME_DataInfo = "DataInfo";
    #endregion

    #region フィールド

    private CExportFileInfo.EExportOptionFlag m_eMode;
    private CExportFileInfo.EExportOptionFlag m_eKeyCount;
    private CExportFileInfo.EExportOptionFlag m_eKeyPos;
    private CExportFileInfo.EExportOptionFlag m_eTitle;
    private CExportFileInfo.EExportOptionFlag m_eDataInfo;

    #endregion

    #region プロパティ


    /// <summary>
    /// 表示モードの種別
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("連携用オプション")]
    [CPropertyDisplayName("表示モードの種別")]
    public CExportFileInfo.EExportOptionFlag Mode
    {
      get { return m_eMode; }
      set { m_eMode = value; }
    }


    /// <summary>
    /// 集計キーの項目数
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("連携用オプション")]
    [CPropertyDisplayName("集計キーの項目数")]
    public CExportFileInfo.EExportOptionFlag KeyCount
    {
      get { return m_eKeyCount; }
      set { m_eKeyCount = value; }
    }


    /// <summary>
    /// 集計キー項目の位置
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("連携用オプション")]
    [CPropertyDisplayName("集計キー項目の位置")]
    public CExportFileInfo.EExportOptionFlag KeyPos
    {
      get { return m_eKeyPos; }
      set { m_eKeyPos = value; }
    }

    /// <summary>
    /// 表題文字列
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("連携用オプション")]
    [CPropertyDisplayName("表題文字列")]
    public CExportFileInfo.EExportOptionFlag Title
    {
      get { return m_eTitle; }
      set { m_eTitle = value; }
    }


    /// <summary>
    /// 対象データ情報
    /// </summary>
    [ReadOnly(false)]
    [DefaultValue(CExportFileInfo.EExportOptionFlag.NOT_EXPORT)]
    [Category("連携用オプション")]
    [CPropertyDisplayName("対象データ情報")]
    public CExportFileInfo.EExportOptionFlag DataInfo
    {
      get { return m_eDataInfo; }
      set { m_eDataInfo = value; }
    }

    #endregion

    /// <summary>
    /// Builds the "■リスト連携用オプション" summary with five caption/value pairs. It also begins with a CRLF
    /// so it can follow another block.
    /// </summary>
    public string GetInfoString()
    {
      return string.Format(
        "\r\n■リスト連携用オプション\r\n　▼表示モードの種別\r\n　{0}\r\n　▼集計キーの項目数\r\n　{1}\r\n　▼集計キー項目の位置\r\n　{2}\r\n　▼表題文字列\r\n　{3}\r\n　▼対象データ情報\r\n　{4}",
        CCommon.GetEnumMessage(m_eMode, typeof(CExportFileInfo.EExportOptionFlag)),
        CCommon.GetEnumMessage(m_eKeyCount, typeof(CExportFileInfo.EExportOptionFlag)),
        CCommon.GetEnumMessage(m_eKeyPos, typeof(CExportFileInfo.EExportOptionFlag)),
        CCommon.GetEnumMessage(m_eTitle, typeof(CExportFileInfo.EExportOptionFlag)),
        CCommon.GetEnumMessage(m_eDataInfo, typeof(CExportFileInfo.EExportOptionFlag))
      );
    }

    /// <summary>
    /// True only when the descriptor is named "ExportListOptionForCooperation", in any letter case.
    /// </summary>
    public static bool IsExportListOptionForCooperationProperty(PropertyDescriptor desc)
    {
      bool bResult = false;
      string strCheckPropName = desc.Name.ToUpper();
      string strProp = ("ExportListOptionForCooperation").ToUpper();
      if (strCheckPropName.Equals(strProp))
      {
        bResult = true;
      }

      return bResult;
    }

    /// <summary>
    /// Copies the single flag named by strPropertyName from From to To. The names Title and
    /// DataInfo are the same as in the other classes, but here they reach this class's own
    /// properties.
    /// </summary>
    public static void PropertyValueChanged(string strPropertyName, CExportListOptionForCooperation From, CExportListOptionForCooperation To)
    {

      if (CExportListOptionForCooperation.PROP_NAME_Mode.ToUpper() == strPropertyName.ToUpper())
      {
        To.Mode = From.Mode;
        return;
      }

      if (CExportListOptionForCooperation.PROP_NAME_KeyCount.ToUpper() == strPropertyName.ToUpper())
      {
        To.KeyCount = From.KeyCount;
        return;
      }

      if (CExportListOptionForCooperation.PROP_NAME_KeyPos.ToUpper() == strPropertyName.ToUpper())
      {
        To.KeyPos = From.KeyPos;
        return;
      }

      if (CExportListOptionForCooperation.PROP_NAME_Title.ToUpper() == strPropertyName.ToUpper())
      {
        To.Title = From.Title;
        return;
      }

      if (CExportListOptionForCooperation.PROP_NAME_DataInfo.ToUpper() == strPropertyName.ToUpper())
      {
        To.DataInfo = From.DataInfo;
        return;
      }
      return;
    }

  }
  #endregion

  #region CHierarchyRangeEditor
  /// <summary>
  /// Modal property-grid editor for a hierarchy output range. It does not build a new value; it
  /// changes the Row and Col of the edited object's HierarchyRange in place.
  /// </summary>
  public class CHierarchyRangeEditor : UITypeEditor
  {
    private CHierarchyRangeEditor()
    {
    }

    /// <summary>
    /// Works out which export settings type is being edited, blocks the edit unless its hierarchy
    /// kind is NEW_SETTING, and then runs the dialog. Every path returns the incoming value
    /// unchanged, so the result lies only in the changed HierarchyRange.
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      // Starts as BELONGTO_TOTAL_TABLE, so an instance that is none of the three detailed-info
      // types ends in the warning below.
      CExportFileInfo.EExportHierarchyKind eExportHierarchyKind = CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE;
      if ( context.Instance is CExportExcelDetailedInfo )
      {
        eExportHierarchyKind = ((CExportExcelDetailedInfo)context.Instance).HierarchyKind;
      }
      else
      if ( context.Instance is CExportCsvDetailedInfo )
      {
        eExportHierarchyKind = ((CExportCsvDetailedInfo)context.Instance).HierarchyKind;
      }
      else
      if ( context.Instance is CExportWebReportDetailedInfo)
      {
        // Web report settings are always treated as NEW_SETTING, so they never get the warning.
        eExportHierarchyKind = CExportFileInfo.EExportHierarchyKind.NEW_SETTING;
      }
      // Excel or CSV settings with any hierarchy kind other than NEW_SETTING get a warning and no
      // dialog.
      if ( eExportHierarchyKind != CExportFileInfo.EExportHierarchyKind.NEW_SETTING )
      {
        SCMessageBoxWrapper.ShowMsgBoxWarning("出力範囲を変更する場合は、出力方法を階層一括展開に設定してください。");
        return value;
      }
      // The using block disposes the dialog after ShowDialog, whether or not it was accepted.
      using (CHierarkySettingDlg dlg = new CHierarkySettingDlg())
      {
        int r = 0;
        int c = 0;
        int maxr = 0;
        int maxc = 0;
        // Loads the current range and its maxima from whichever of the three types the instance
        // is, and tells the dialog which output function it serves. If none matches, all four
        // values stay 0.
        if (context.Instance is CExportExcelDetailedInfo)
        {
          dlg.FuncKind = CJobInfo.EFuncKind.EXCEL;
          r = ((CExportExcelDetailedInfo)context.Instance).HierarchyRange.Row;
          c = ((CExportExcelDetailedInfo)context.Instance).HierarchyRange.Col;
          maxr = ((CExportExcelDetailedInfo)context.Instance).HierarchyRange.RowMax;
          maxc = ((CExportExcelDetailedInfo)context.Instance).HierarchyRange.ColMax;
        }
        else
        if (context.Instance is CExportCsvDetailedInfo)
        {
          dlg.FuncKind = CJobInfo.EFuncKind.CSV;
          r = ((CExportCsvDetailedInfo)context.Instance).HierarchyRange.Row;
          c = ((CExportCsvDetailedInfo)context.Instance).HierarchyRange.Col;
          maxr = ((CExportCsvDetailedInfo)context.Instance).HierarchyRange.RowMax;
          maxc = ((CExportCsvDetailedInfo)context.Instance).HierarchyRange.ColMax;
        }
        else
        if (context.Instance is CExportWebReportDetailedInfo)
        {
          dlg.FuncKind = CJobInfo.EFuncKind.WEBREPORT;
          r = ((CExportWebReportDetailedInfo)context.Instance).HierarchyRange.Row;
          c = ((CExportWebReportDetailedInfo)context.Instance).HierarchyRange.Col;
          maxr = ((CExportWebReportDetailedInfo)context.Instance).HierarchyRange.RowMax;
          maxc = ((CExportWebReportDetailedInfo)context.Instance).HierarchyRange.ColMax;
        }
        // RowMax and ColMax only limit the dialog; the code never reads them back.
        dlg.Row = r;
        dlg.Col = c;
        dlg.RowMax = maxr;
        dlg.ColMax = maxc;
        // Writes back only on OK; on cancel HierarchyRange is left untouched.
        if (DialogResult.OK == dlg.ShowDialog())
        {
          // Only Row and Col are copied back, and only into the same concrete type that was read
          // from.
          r = dlg.Row;
          c = dlg.Col;
          if (context.Instance is CExportExcelDetailedInfo)
          {
            ((CExportExcelDetailedInfo)context.Instance).HierarchyRange.Row = r;
            ((CExportExcelDetailedInfo)context.Instance).HierarchyRange.Col = c;
          }
          else
          if (context.Instance is CExportCsvDetailedInfo)
          {
            ((CExportCsvDetailedInfo)context.Instance).HierarchyRange.Row = r;
            ((CExportCsvDetailedInfo)context.Instance).HierarchyRange.Col = c;
          }
          else
          if (context.Instance is CExportWebReportDetailedInfo)
          {
            ((CExportWebReportDetailedInfo)context.Instance).HierarchyRange.Row = r;
            ((CExportWebReportDetailedInfo)context.Instance).HierarchyRange.Col = c;
          }
        }
      }
      // The caller gets the original value object, so the change is in the mutated HierarchyRange,
      // not in a replaced property value.
      return value;
    }

    /// <summary>
    /// Requests a modal (ellipsis) editor only when there is a context with an instance, since
    /// EditValue reads context.Instance.
    /// </summary>
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      if (context != null && context.Instance != null)
      {
        return UITypeEditorEditStyle.Modal;
      }
      // With no context or instance, the base class style is used, so the grid does not offer this
      // dialog.
      return base.GetEditStyle(context);
    }  
  }

  #endregion
}
