/*
 * Holds one template's CSV export settings and feeds them to a property grid.
 * CPropertyDisplayConverter is attached to the class, and IsAddProperty decides for each property
 * descriptor whether its row is shown. When TeikeiTypeFlags equals NONE, that decision is left to
 * CExportFileInfo.IsAddOptionProperty with TeikeiType; otherwise the flags decide here. SystemInfo
 * has to be assigned before PathExport_Absolute or GetDetailedInfoString is used, because the
 * absolute path is resolved against its FolderData. DeepCopy starts from the shallow Clone and
 * gives the copy fresh range and option objects, filling only the cooperation option that matches
 * TeikeiType.
 */
namespace DRAVAVEX.DorriNia
{
	using System;

	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing.Design;


	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CExportCsvDetailedInfo : ICloneable
	{
		//-- Compile Definition --//
		//Property名
		public const string PROP_NAME_HierarchyKind = "HierarchyKind";
		/// <summary>
		/// These names are compared with PropertyDescriptor.Name after both are upper-cased, so
		/// each must match its property's name apart from letter case. Renaming a property without
		/// its constant stops the name checks in IsAddOptionProperty from matching it.
		/// </summary>
		public const string PROP_NAME_DoubleQuotationFlag = "DoubleQuotationFlag";
		public const string PROP_NAME_ContinuousDisplayDataFlag = "ContinuousDisplayDataFlag";
		public const string PROP_NAME_ExcludeSameDataFlag = "ExcludeSameDataFlag";
		
		public const string PROP_NAME_PathExport = "PathExport";

        #region メンバー変数
        //--- 選択中フラグ ---//
        private bool m_IsExport;

		//--- テンプレートの種別 ---//
		private CImportHelper.ETeikeiType m_eTeikeiType;

		//--- テンプレートID ---//
		private UInt32 m_unID;

		//--- ファイルパス・外部指定エクセルファイルパス ---//
		private string m_strPathExport;

		//--- 階層出力 ---//
		private CExportFileInfo.EExportHierarchyKind m_eHierarchyKind;

		//--- 階層範囲 ---//
		private CHierarchyRange m_HierarchyRange;

		//--- 集計項目名連続表示 ---//
		private CExportFileInfo.EContinuousDisplayDataFlag m_eContinuousDisplayDataFlag;

		//--- 文字データダブルクォーテーション ---//
		private CExportFileInfo.EDoubleQuotationFlag m_eDoubleQuotationFlag;

		//--- 列項目のタイトル重複なし ---//
		private CExportFileInfo.EExcludeSameDataFlag m_eExcludeSameDataFlag;


		/// <summary>
		/// The constructor creates all three option objects. DeepCopy gives the copy new instances,
		/// so a reference taken before the copy still points at the original's objects.
		/// </summary>
		private CExportOption m_ExportOption;
		private CExportCrossOptionForCooperation m_ExportCrossOptionForCooperation;
		private CExportListOptionForCooperation  m_ExportListOptionForCooperation;

		/// <summary>
		/// The constructor does not set this, so it is null until a caller assigns it. Until then
		/// PathExport_Absolute throws a NullReferenceException when it reads FolderData.
		/// </summary>
		private CSystemInfo	m_SystemInfo;		//2012/01/29 Added

		/// <summary>
		/// The constructor leaves this at the enum's zero value. IsAddOptionProperty tests it for
		/// exact equality, so any combination other than NONE, CROSS, LIST or CROSS|LIST shows no
		/// property at all.
		/// </summary>
		private SCDneDataMngrCommon.ETeikeiTypeFlags m_eTeikeiTypeFlags;	//2012/12/20 Added
		#endregion

		//-- Properties --//
        #region プロパティ

		[Browsable(false)]
		public bool IsExport
		{
			get { return m_IsExport; }
			set { m_IsExport = value; }
		}

		[Browsable(false)]
		public CImportHelper.ETeikeiType TeikeiType
		{
			get { return m_eTeikeiType; }
			set { m_eTeikeiType = value; }
		}
		
		[Browsable(false)]
		public UInt32 ID
		{
			get { return m_unID; }
			set { m_unID = value; }
		}

		[CPropertyDisplayName("出力ファイル")]
		[CPropertyOrder(1)]
		[Editor(typeof(CFileNameEditorCsvExport), typeof(UITypeEditor))]
		[DefaultValue("")]
		public string PathExport
		{
			get
			{
				// The checked result is written back into the field, so merely reading PathExport
				// can change the stored path.
				m_strPathExport = CCommonFile.CheckExtension(m_strPathExport, ".csv");
				return m_strPathExport.Trim();
			}
			set
			{
				// Because of the Trim call, assigning null throws a NullReferenceException and
				// never stores null.
				m_strPathExport = value.Trim();
			}
		}

		[Browsable(false)]
		public string PathExport_Absolute
		{
			get
			{
				// This goes through the PathExport getter, so the ".csv" check runs before the
				// path is combined with SystemInfo.FolderData.
				return CCommonFile.MakeAbsolutePath(this.PathExport, SystemInfo.FolderData);
			}
		}

		[CPropertyDisplayName("出力方法")]
		[CPropertyOrder(2)]
		[DefaultValue(CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE)]
		public CExportFileInfo.EExportHierarchyKind HierarchyKind
		{
			get { return m_eHierarchyKind; }
			set { m_eHierarchyKind = value; }
		}

		[CPropertyDisplayName("出力範囲")]
		[CPropertyOrder(3)]
		[Editor(typeof(CHierarchyRangeEditor), typeof(UITypeEditor))]
		public CHierarchyRange HierarchyRange
		{
			get { return m_HierarchyRange; }
			set { m_HierarchyRange = value; }
		}

		[CPropertyDisplayName("集計項目名を連続表示する")]
		[CPropertyOrder(4)]
		[DefaultValue(CExportFileInfo.EContinuousDisplayDataFlag.NONE)]
		public CExportFileInfo.EContinuousDisplayDataFlag ContinuousDisplayDataFlag
		{
			get { return m_eContinuousDisplayDataFlag; }
			set { m_eContinuousDisplayDataFlag = value; }
		}

		[CPropertyDisplayName("列項目の重複データを省略する")]
		[CPropertyOrder(5)]
		[DefaultValue(CExportFileInfo.EExcludeSameDataFlag.NONE)]
		public CExportFileInfo.EExcludeSameDataFlag ExcludeSameDataFlag
		{
			get { return m_eExcludeSameDataFlag; }
			set { m_eExcludeSameDataFlag = value; }
		}

		[CPropertyDisplayName("文字データをダブルクォーテーションで括る")]
		[CPropertyOrder(6)]
		[DefaultValue(CExportFileInfo.EDoubleQuotationFlag.NONE)]
		public CExportFileInfo.EDoubleQuotationFlag DoubleQuotationFlag
		{
			get { return m_eDoubleQuotationFlag; }
			set { m_eDoubleQuotationFlag = value; }
		}

		[CPropertyDisplayName("付加情報")]
		[CPropertyOrder(7)]
		[Editor(typeof(CFileNameEditorExcel), typeof(UITypeEditor))]
		public CExportOption ExportOption
		{
			get { return m_ExportOption; }
			set { m_ExportOption = value; }
		}

		[CPropertyDisplayName("連携用オプション")]
		[CPropertyOrder(8)]
		public CExportCrossOptionForCooperation ExportCrossOptionForCooperation
		{
			get { return m_ExportCrossOptionForCooperation; }
			set { m_ExportCrossOptionForCooperation = value; }
		}

		[CPropertyDisplayName("連携用オプション")]
		[CPropertyOrder(9)]
		public CExportListOptionForCooperation ExportListOptionForCooperation
		{
			get { return m_ExportListOptionForCooperation; }
			set { m_ExportListOptionForCooperation = value; }
		}

		[Browsable(false)]
		public CSystemInfo SystemInfo
		{
			get { return m_SystemInfo; }
			set { m_SystemInfo = value; }
		}

		[Browsable(false)]
		public SCDneDataMngrCommon.ETeikeiTypeFlags TeikeiTypeFlags
		{
			get { return m_eTeikeiTypeFlags; }
			set { m_eTeikeiTypeFlags = value; }
		}
        #endregion

		//-- Public Function --//
		public CExportCsvDetailedInfo()
		{
			// TeikeiType, TeikeiTypeFlags and the three flag enums are not assigned here and keep
			// their zero values.
			m_IsExport = true;

			m_unID = 0;

			m_strPathExport = "";

			m_eHierarchyKind = CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE;

            m_HierarchyRange = new CHierarchyRange();
			m_ExportOption = new CExportOption();
			m_ExportCrossOptionForCooperation = new CExportCrossOptionForCooperation();
			m_ExportListOptionForCooperation = new CExportListOptionForCooperation();
            
        }

		#region ICloneable メンバ
		public object Clone()
		{
			// This is a shallow copy: HierarchyRange and the three option objects stay shared with
			// the original until DeepCopy replaces them.
			return this.MemberwiseClone();
		}
		#endregion

		//ディープコピー
		public object DeepCopy()
		{
			// The clone gets its own range and option objects, and the assignments below copy
			// this instance's values into them.
			CExportCsvDetailedInfo clone = (CExportCsvDetailedInfo)Clone();

			if (clone != null)
			{
				// The range is a new object, so changing Row or Col on one instance's range leaves
				// the other's untouched.
				clone.m_HierarchyRange = new CHierarchyRange();
				clone.m_ExportOption = new CExportOption();
				clone.m_ExportCrossOptionForCooperation = new CExportCrossOptionForCooperation();
				clone.m_ExportListOptionForCooperation = new CExportListOptionForCooperation();
				clone.HierarchyRange.Row = this.m_HierarchyRange.Row;
				clone.HierarchyRange.Col = this.m_HierarchyRange.Col;
				//--- 付加情報をディープコピー ---//
				clone.ExportOption.Title	= this.m_ExportOption.Title;
				// Only Title, DataInfo and Unit are carried over. Anything else on the clone's
				// ExportOption is whatever the CExportOption constructor sets.
				clone.ExportOption.DataInfo	= this.m_ExportOption.DataInfo;
				clone.ExportOption.Unit		= this.m_ExportOption.Unit;

				//--- 連携指定オプションをディープコピー ---//
				switch (this.TeikeiType)
				{
					//クロス集計
					case CImportHelper.ETeikeiType.TEIKEI_CROSS:
					// TeikeiType picks which cooperation option gets filled. For example, a
					// TOTAL_TABLE template gets the six cross values copied while the clone's list
					// option keeps its freshly constructed defaults. A type in neither case list,
					// such as HSB_OPT, leaves both options at their defaults.
					case CImportHelper.ETeikeiType.TOTAL_TABLE:
					case CImportHelper.ETeikeiType.SINGLE_LAYER_TOTAL_TABLE_NEW:
						clone.ExportCrossOptionForCooperation.RowCount	= this.m_ExportCrossOptionForCooperation.RowCount;
						clone.ExportCrossOptionForCooperation.ColCount	= this.m_ExportCrossOptionForCooperation.ColCount;
						clone.ExportCrossOptionForCooperation.RowName	= this.m_ExportCrossOptionForCooperation.RowName;
						clone.ExportCrossOptionForCooperation.ColName	= this.m_ExportCrossOptionForCooperation.ColName;
						clone.ExportCrossOptionForCooperation.Title		= this.m_ExportCrossOptionForCooperation.Title;
						clone.ExportCrossOptionForCooperation.DataInfo	= this.m_ExportCrossOptionForCooperation.DataInfo;
						break;

					//一覧集計
					case CImportHelper.ETeikeiType.TEIKEI_LIST:
					case CImportHelper.ETeikeiType.TEIKEI_LISTGRAPH:
					case CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE:
					case CImportHelper.ETeikeiType.SPLIT_KEYWORD:
					case CImportHelper.ETeikeiType.SPLIT_ATTRIBUTE_NEW:
					case CImportHelper.ETeikeiType.SPLIT_KEYWORD_NEW:
						clone.ExportListOptionForCooperation.Mode		= this.m_ExportListOptionForCooperation.Mode;
						clone.ExportListOptionForCooperation.KeyCount	= this.m_ExportListOptionForCooperation.KeyCount;
						clone.ExportListOptionForCooperation.KeyPos		= this.m_ExportListOptionForCooperation.KeyPos;
						clone.ExportListOptionForCooperation.Title		= this.m_ExportListOptionForCooperation.Title;
						clone.ExportListOptionForCooperation.DataInfo	= this.m_ExportListOptionForCooperation.DataInfo;
						break;
				}
			}

			return clone;
		}

		//プロパティウィンドウへの表示の追加・非表示を判定する
		public bool IsAddProperty(PropertyDescriptor desc)
		{
			return IsAddOptionProperty(desc);

		} //IsAddProperty()

		//オプションに対するプロパティウィンドウ表示判定
		private bool IsAddOptionProperty(PropertyDescriptor desc)
		{
			string strPropName = desc.Name.ToUpper();
			bool isAdd = false;

			// With no flags set, visibility falls back to CExportFileInfo for this template's
			// TeikeiType. For example, with flags CROSS|LIST the branch below accepts only
			// DoubleQuotationFlag.
			if(m_eTeikeiTypeFlags == SCDneDataMngrCommon.ETeikeiTypeFlags.NONE)
			{
				return CExportFileInfo.IsAddOptionProperty(desc, this.TeikeiType);
			}
			else if (m_eTeikeiTypeFlags == (SCDneDataMngrCommon.ETeikeiTypeFlags.CROSS | SCDneDataMngrCommon.ETeikeiTypeFlags.LIST ))
			{
				if (strPropName.Equals(PROP_NAME_DoubleQuotationFlag.ToUpper()))
				{
					isAdd = true;
				}
			}
			else if(m_eTeikeiTypeFlags == SCDneDataMngrCommon.ETeikeiTypeFlags.CROSS)
			{
				// CROSS shows HierarchyKind, ContinuousDisplayDataFlag, DoubleQuotationFlag and
				// the additional-info properties CExportOption recognises. Any other name is left
				// to CExportCrossOptionForCooperation.
				if (strPropName.Equals(PROP_NAME_HierarchyKind.ToUpper()))
				{
					isAdd = true;
				}
				else if (strPropName.Equals(PROP_NAME_ContinuousDisplayDataFlag.ToUpper()))
				{
					isAdd = true;
				}
				else if (strPropName.Equals(PROP_NAME_DoubleQuotationFlag.ToUpper()))
				{
					isAdd = true;
				}
				//--- 付加情報項目 ---//
				else if (CExportOption.IsExportOptionProperty(desc))
				{
					isAdd = true;
				}
				//--- クロス集計:連携用オプション項目 ---//
				else
				{
					isAdd = CExportCrossOptionForCooperation.IsExportCrossOptionForCooperationProperty(desc);
				}
			}
			else if(m_eTeikeiTypeFlags == SCDneDataMngrCommon.ETeikeiTypeFlags.LIST)
			{
				// LIST shows ExcludeSameDataFlag in place of the two cross-only flags, and leaves
				// unmatched names to CExportListOptionForCooperation.
				if (strPropName.Equals(PROP_NAME_ExcludeSameDataFlag.ToUpper()))
				{
					isAdd = true;
				}
				else if (strPropName.Equals(PROP_NAME_DoubleQuotationFlag.ToUpper()))
				{
					isAdd = true;
				}
				//--- 付加情報項目 ---//
				else if (CExportOption.IsExportOptionProperty(desc))
				{
					isAdd = true;
				}
				//--- 一覧集計:連携用オプション項目 ---//
				else
				{
					isAdd = CExportListOptionForCooperation.IsExportListOptionForCooperationProperty(desc);
				}
			}
            // This stays false for any flag value not matched above and for names no branch
            // accepts.
            return isAdd;

		} //IsAddOptionProperty()

		//テンプレート詳細情報の取得
		public string GetDetailedInfoString()
		{
			string sInfo = "";

			try
			{
				//--- テンプレート基本情報 ---//
				sInfo = string.Format("\r\nID  \u3000 \u3000 \u3000：{0}\r\n種別\u3000\u3000\u3000\u3000：{1}\r\n出力ファイル：{2}\r\n出力範囲\u3000\u3000：{3}\r\n階層範囲\u3000\u3000：{4}×{5}\r\n集計項目を連続表示する：{6}\r\n文字データをダブルクォーテーションで括る：{7}\r\n",
					this.m_unID,
					this.m_eTeikeiType.ToString(),
					this.PathExport_Absolute,
					CCommon.GetEnumMessage(this.m_eHierarchyKind, typeof(CExportFileInfo.EExportHierarchyKind)),
					this.m_HierarchyRange.Row,
					this.m_HierarchyRange.Col,
					CCommon.GetEnumMessage(this.m_eContinuousDisplayDataFlag, typeof(CExportFileInfo.EContinuousDisplayDataFlag)),
					CCommon.GetEnumMessage(this.m_eDoubleQuotationFlag, typeof(CExportFileInfo.EDoubleQuotationFlag))
				);
				//---------------------------//

				//--- 付加情報 ---//
				sInfo += this.m_ExportOption.GetInfoString();

				//--- 連携指定オプション ---//
				if(this.m_eTeikeiType == CImportHelper.ETeikeiType.TEIKEI_CROSS)			//クロス集計
				{
					// Only TEIKEI_CROSS appends cross cooperation text here, and only TEIKEI_LIST
					// or TEIKEI_LISTGRAPH append list text. Every other type adds nothing after
					// the additional info.
					sInfo += this.m_ExportCrossOptionForCooperation.GetInfoString();
				}
				else if( (this.m_eTeikeiType == CImportHelper.ETeikeiType.TEIKEI_LIST) ||	//一覧集計
						(this.m_eTeikeiType == CImportHelper.ETeikeiType.TEIKEI_LISTGRAPH))
				{
					// Appending null to a string adds nothing, so a null list option leaves the
					// summary as it is.
					sInfo += this.m_ExportListOptionForCooperation != null ? this.m_ExportListOptionForCooperation.ToString() : null;
				}
			}
			catch (Exception e)
			{
				// Whatever was built before the exception is discarded. A null SystemInfo reached
				// through PathExport_Absolute is one way to end up here.
				sInfo = CEventLog.MakeExceptionMessage("テンプレート毎の設定情報出力時に例外が発生しました。", e);
			}

			return sInfo;

		} //GetDetailedInfoString()
    }
}
