/*
 * Holds one template's HTML export settings for a property grid. Alongside the hierarchy, flag and
 * option fields, it keeps an output kind (standard HTML or Web report), a CSS file with its base
 * folder, and a static-file path for Web reports. IsAddProperty shows ExportKind only when
 * SystemInfo.Option_OutputWebReport is true and hands every other property to IsAddOptionProperty.
 * That method keys on TeikeiTypeFlags or falls back to CExportFileInfo. SystemInfo must be
 * assigned before the grid asks about ExportKind and before the absolute paths or the summary are
 * read. The static GetDefaultCss proposes a CSS file name for a template type.
 */
namespace DRAVAVEX.DorriNia
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.Drawing.Design; //Added 2012/11/15


    [TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CExportHtmlDetailedInfo : ICloneable
	{
		//-- Compile Definition --//
		//出力種別
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportKind
        {
            /// <summary>
            /// New instances start as HTML.
            /// </summary>
            [EnumDisplayName("標準")]
            HTML,

            [EnumDisplayName("Webレポート")]
            WEBREPORT,

        } //EExportKind

		//Property名
		public const string PROP_NAME_ExportKind = "ExportKind";
		/// <summary>
		/// Like the other names, ExportKind is compared upper-cased against
		/// PropertyDescriptor.Name. IsAddProperty checks it before any option rule.
		/// </summary>
		public const string PROP_NAME_HierarchyKind = "HierarchyKind";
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

		//--- 出力種別 ---//
		private EExportKind m_eExportKind;

		//--- ファイルパス・外部指定ファイルパス ---//
		private string m_strPathExport;

		//--- CSSファイルパス ---//
		private string m_strPathCss;
		/// <summary>
		/// This is the base folder for PathCss_Absolute. It is set only through FolderCss and
		/// starts as an empty string.
		/// </summary>
		private string m_strFolderCss;

		//--- 階層出力 ---//
		private CExportFileInfo.EExportHierarchyKind m_eHierarchyKind;

		//--- 階層範囲 ---//
		private CHierarchyRange m_HierarchyRange;

		//--- 集計項目名連続表示 ---//
		private CExportFileInfo.EContinuousDisplayDataFlag m_eContinuousDisplayDataFlag; //2015/09/17 Added

		//--- 文字データダブルクォーテーション ---//
		private CExportFileInfo.EDoubleQuotationFlag m_eDoubleQuotationFlag;

		//--- 列項目のタイトル重複なし ---//
		private CExportFileInfo.EExcludeSameDataFlag m_eExcludeSameDataFlag; //2015/09/17 Added

		private CExportOption m_ExportOption;
		private CExportCrossOptionForCooperation m_ExportCrossOptionForCooperation;
		private CExportListOptionForCooperation m_ExportListOptionForCooperation;

		/// <summary>
		/// This is null until assigned. PathExport_Absolute reads FolderWEB from it,
		/// PathExportForWebReport reads FolderStaticFile, and IsAddProperty reads
		/// Option_OutputWebReport, so each of these throws a NullReferenceException while it is
		/// null.
		/// </summary>
		private CSystemInfo	m_SystemInfo;	//2012/02/08 Added

		/// <summary>
		/// Compared for exact equality in IsAddOptionProperty. An unmatched combination makes every
		/// property other than ExportKind hidden.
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

		[CPropertyDisplayName("利用形態")]
		[CPropertyOrder(1)]
		[DefaultValue(EExportKind.HTML)]
		public EExportKind ExportKind
		{
			get { return m_eExportKind; }
			set { m_eExportKind = value; }
		}

		[CPropertyDisplayName("出力ファイル")]
		[CPropertyOrder(2)]
		[Editor(typeof(CFileNameEditorHtml), typeof(UITypeEditor))]
		[DefaultValue("")] //2015/12/17 Added
		public string PathExport
		{
			get
			{
				// The ".html" check result is stored back in the field, so reading the property
				// can change it.
				m_strPathExport = CCommonFile.CheckExtension(m_strPathExport, ".html");
				return m_strPathExport.Trim();
			}

			set
			{
				m_strPathExport = value.Trim();
			}
		}

		[Browsable(false)]
		public string PathExport_Absolute
		{
			get
			{
				return CCommonFile.MakeAbsolutePath(this.PathExport, SystemInfo.FolderWEB);
			}
		}

		//クライアント帳票をHTML出力した際のCSVデータの出力先パス
		[Browsable(false)]
		public string PathExportForWebReport
		{
			get
			{
				// This reads the field directly, so the ".html" check applies only if PathExport
				// was read earlier. Path.GetFileName drops any folder part, so a stored
				// "sub\report.html" becomes "report.html" inside FolderStaticFile.
				return Path.Combine(SystemInfo.FolderStaticFile, Path.GetFileName(m_strPathExport));
			}
		}

		[CPropertyDisplayName("CSSファイル")]
		[CPropertyOrder(3)]
		[Editor(typeof(CFileNameEditorCss), typeof(UITypeEditor))]
		[DefaultValue("")] //2015/12/17 Added
		public string PathCss
		{
			get
			{
				// Like PathExport, reading this stores the ".css" checked value back into the
				// field.
				m_strPathCss = CCommonFile.CheckExtension(m_strPathCss, ".css");

				return m_strPathCss.Trim();
			}

			set
			{
				m_strPathCss = value.Trim();
			}
		}

		[Browsable(false)]
		public string PathCss_Absolute
		{
			get
			{
				// This uses the raw field rather than the PathCss getter, with FolderCss as the
				// base. The ".css" check is therefore reflected only if PathCss was read before.
				return  CCommonFile.MakeAbsolutePath(this.m_strPathCss, this.m_strFolderCss);
			}
		}

		[Browsable(false)]
		public string FolderCss
		{
			get
			{
				return this.m_strFolderCss;
			}

			set
			{
				this.m_strFolderCss = value;
			}
		}
		
		[Browsable(false)]
		[CPropertyDisplayName("階層出力の種類")]
		[CPropertyOrder(5)]
		[DefaultValue(CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE)]
		public CExportFileInfo.EExportHierarchyKind HierarchyKind
		{
			get { return m_eHierarchyKind; }
			set { m_eHierarchyKind = value; }
		}

		[Browsable(false)]
		[CPropertyDisplayName("階層範囲")]
		[CPropertyOrder(6)]
		[Editor(typeof(CHierarchyRangeEditor), typeof(UITypeEditor))]
		public CHierarchyRange HierarchyRange
		{
			// There is no setter, so callers change Row and Col on the returned object. DeepCopy
			// replaces the field itself.
			get { return m_HierarchyRange; }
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

		[Browsable(false)]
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
		public CExportHtmlDetailedInfo()
		{
			// Both CSS strings start empty, and SystemInfo stays null until assigned.
			m_IsExport = true;

			m_unID = 0;

			m_eExportKind = EExportKind.HTML;

			m_strPathExport = "";

			m_strPathCss = "";
			m_strFolderCss = "";

			m_eHierarchyKind = CExportFileInfo.EExportHierarchyKind.BELONGTO_TOTAL_TABLE;

            m_HierarchyRange = new CHierarchyRange();

			m_ExportOption = new CExportOption();
			m_ExportCrossOptionForCooperation = new CExportCrossOptionForCooperation();
			m_ExportListOptionForCooperation = new CExportListOptionForCooperation();
		}

		#region ICloneable メンバ
		public object Clone()
		{
			// Shallow copy: the range and the option objects stay shared until DeepCopy replaces
			// them.
			return this.MemberwiseClone();
		}
		#endregion

		//ディープコピー
		public object DeepCopy()
		{
			// The clone gets its own range and option objects, and the values are copied into them.
			CExportHtmlDetailedInfo clone = (CExportHtmlDetailedInfo)Clone();

			if (clone != null)
			{
				// The string fields, including the CSS path and folder, already came across in
				// Clone. Strings cannot be changed in place, so sharing them does not tie the two
				// copies together.
				clone.m_HierarchyRange = new CHierarchyRange();
				clone.m_HierarchyRange.Row = this.m_HierarchyRange.Row;
				clone.m_HierarchyRange.Col = this.m_HierarchyRange.Col;

				clone.m_ExportOption = new CExportOption();
				clone.m_ExportCrossOptionForCooperation = new CExportCrossOptionForCooperation();
				clone.m_ExportListOptionForCooperation = new CExportListOptionForCooperation();
				//--- 付加情報をディープコピー ---//
				clone.ExportOption.Title	= this.m_ExportOption.Title;
				clone.ExportOption.DataInfo	= this.m_ExportOption.DataInfo;
				clone.ExportOption.Unit		= this.m_ExportOption.Unit;

				//--- 連携指定オプションをディープコピー ---//
				switch (this.TeikeiType)
				{
					//クロス集計
					case CImportHelper.ETeikeiType.TEIKEI_CROSS:
					// For example, a SINGLE_LAYER_TOTAL_TABLE_NEW template gets its cross values
					// copied, and its list option stays as newly constructed.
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

		//CSSファイルのデフォルト値を取得
		public static string GetDefaultCss(CImportHelper.ETeikeiType eType, string strFolderCSS)
		{ 
            string strPathCss = "";

			// A null, empty or missing folder skips the lookup and returns "".
			if (!string.IsNullOrEmpty(strFolderCSS) && Directory.Exists(strFolderCSS))
			{
				//テンプレート種別毎に固有のファイル名を設定
				switch (eType)
				{
					//クロス集計
					case CImportHelper.ETeikeiType.TEIKEI_CROSS:
						strPathCss = "DnListCross.css";
						break;
					//一覧集計
					case CImportHelper.ETeikeiType.TEIKEI_LIST:
					case CImportHelper.ETeikeiType.TEIKEI_LISTGRAPH:
						strPathCss = "DnListStyle.css";
						break;
					//集計グラフ
					case CImportHelper.ETeikeiType.HSB_OPT:
					case CImportHelper.ETeikeiType.VSB_OPT:
					case CImportHelper.ETeikeiType.PIE_OPT:
						strPathCss = "DnGraphStyle.css";
						break;
					// Templates of any type not listed above get no default CSS.
					default:
						strPathCss = "";
						break;
				}

				//CSSファイルが存在しなければデフォルトパスを無効にする
				if (!string.IsNullOrEmpty(strPathCss) && !File.Exists(Path.Combine(strFolderCSS, strPathCss))) strPathCss = "";
			}

			// The result is a bare file name, not a path. For example, TEIKEI_LISTGRAPH with
			// DnListStyle.css present in the folder returns "DnListStyle.css", and the same call
			// with that file absent returns "".
			return strPathCss;

		} //GetDefaultCss()

		//プロパティウィンドウへの表示の追加・非表示を判定する
		public bool IsAddProperty(PropertyDescriptor desc)
		{
			// ExportKind is decided here first, so even with TeikeiTypeFlags NONE it never reaches
			// CExportFileInfo.
			bool isAdd = false;

			string strPropName = desc.Name.ToUpper();

			//出力種別
			if (strPropName.Equals(PROP_NAME_ExportKind.ToUpper()))
			{
				// This reads m_SystemInfo directly, so a null SystemInfo throws a
				// NullReferenceException the first time the grid asks about ExportKind.
				if (this.m_SystemInfo.Option_OutputWebReport == true)
				{
					isAdd = true;
				}
				else
				{
					isAdd = false;
				}
			}
			//オプションに対するプロパティウィンドウ表示判定
			else if(IsAddOptionProperty(desc) == false)
			{
				// Every property other than ExportKind follows IsAddOptionProperty's answer.
				isAdd = false;
			}
			else
			{
				isAdd = true;
			}

			return isAdd;

		} //IsAddProperty()

		//オプションに対するプロパティウィンドウ表示判定
		private bool IsAddOptionProperty(PropertyDescriptor desc)
		{
			string strPropName = desc.Name.ToUpper();
			bool isAdd = false;

			// With no flags set, the choice depends on TeikeiType through CExportFileInfo.
			if(m_eTeikeiTypeFlags  == SCDneDataMngrCommon.ETeikeiTypeFlags.NONE)
			{
				return CExportFileInfo.IsAddOptionProperty(desc, this.TeikeiType);
			}
			else if (m_eTeikeiTypeFlags == (SCDneDataMngrCommon.ETeikeiTypeFlags.CROSS | SCDneDataMngrCommon.ETeikeiTypeFlags.LIST))
			{
				// In CROSS|LIST mode, only ExportKind (subject to the Web report option) and
				// DoubleQuotationFlag can appear.
				if (strPropName.Equals(PROP_NAME_ExportKind.ToUpper()))
				{
					if (this.m_SystemInfo.Option_OutputWebReport == true)
					{
						isAdd = true;
					}
					else
					{
						isAdd = false;
					}
				}
				else if (strPropName.Equals(PROP_NAME_DoubleQuotationFlag.ToUpper()))
				{
					isAdd = true;
				}
			}
			else if (m_eTeikeiTypeFlags == SCDneDataMngrCommon.ETeikeiTypeFlags.CROSS)
			{
				// In CROSS mode, ExportKind, HierarchyKind, ContinuousDisplayDataFlag,
				// DoubleQuotationFlag and the CExportOption properties can appear. Other names go
				// to CExportCrossOptionForCooperation.
				if (strPropName.Equals(PROP_NAME_ExportKind.ToUpper()))
				{
					if (this.m_SystemInfo.Option_OutputWebReport == true)
					{
						isAdd = true;
					}
					else
					{
						isAdd = false;
					}
				}
				else if (strPropName.Equals(PROP_NAME_HierarchyKind.ToUpper()))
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
			else if (m_eTeikeiTypeFlags == SCDneDataMngrCommon.ETeikeiTypeFlags.LIST)
			{
				// LIST mode swaps the two cross-only flags for ExcludeSameDataFlag and defers
				// unmatched names to CExportListOptionForCooperation.
				if (strPropName.Equals(PROP_NAME_ExportKind.ToUpper()))
				{
					if (this.m_SystemInfo.Option_OutputWebReport == true)
					{
						isAdd = true;
					}
					else
					{
						isAdd = false;
					}
				}
				else if (strPropName.Equals(PROP_NAME_ExcludeSameDataFlag.ToUpper()))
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
			// This stays false for an unmatched flag value or a name no branch accepts.
			return isAdd;

		} //IsAddOptionProperty()

		//テンプレート詳細情報の取得
		public string GetDetailedInfoString()
		{
			string sInfo = "";

			// Each "■" heading is followed by its value on the next line, filling {0} to {7} in
			// order. The range prints as Row×Col, so Row 4 and Col 1 give "4×1". ExportKind goes
			// through CCommon.GetEnumMessage, while TeikeiType prints its enum name.
			try
			{
				//--- テンプレート基本情報 ---//
				sInfo = string.Format("\r\n■テンプレートID\r\n{0}\r\n■種別\r\n{1}\r\n■出力方法\r\n{2}\r\n■出力ファイル\r\n{3}\r\n■出力範囲\r\n{4}\r\n■階層範囲\r\n{5}×{6}\r\n■集計項目を連続表示する\r\n{7}\r\n",
					this.m_unID,
					this.m_eTeikeiType.ToString(),
					CCommon.GetEnumMessage(this.ExportKind, typeof(EExportKind)),
					this.PathExport_Absolute,
					CCommon.GetEnumMessage(this.m_eHierarchyKind, typeof(CExportFileInfo.EExportHierarchyKind)),
					this.m_HierarchyRange.Row,
					this.m_HierarchyRange.Col,
					CCommon.GetEnumMessage(this.m_eContinuousDisplayDataFlag, typeof(CExportFileInfo.EContinuousDisplayDataFlag))
				);


				//--- 付加情報 ---//
				sInfo += this.m_ExportOption.GetInfoString();

				//--- 連携指定オプション ---//
				if (this.m_eTeikeiType == CImportHelper.ETeikeiType.TEIKEI_CROSS)			//クロス集計
				{
					// Only TEIKEI_CROSS adds cross cooperation text, and only TEIKEI_LIST or
					// TEIKEI_LISTGRAPH add list text.
					sInfo += this.m_ExportCrossOptionForCooperation.GetInfoString();
				}
				else if ((this.m_eTeikeiType == CImportHelper.ETeikeiType.TEIKEI_LIST) ||	//一覧集計
                        (this.m_eTeikeiType == CImportHelper.ETeikeiType.TEIKEI_LISTGRAPH))
                {
					// A null list option adds nothing, because appending null leaves the string
					// unchanged.
					sInfo += this.m_ExportListOptionForCooperation != null ? this.m_ExportListOptionForCooperation.ToString() : null;
				}
            }
			catch (Exception e)
			{
				// The partial summary is dropped. For example, a null SystemInfo met in
				// PathExport_Absolute returns only this exception message.
				sInfo = CEventLog.MakeExceptionMessage("テンプレート毎の設定情報出力時に例外が発生しました。", e);
			}

			return sInfo;

		} //GetDetailedInfoString()

	}

}
