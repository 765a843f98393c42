/*
 * Holds the settings of a file-merge job and moves them between a property grid, an XML job
 * element, an INI parameter file and column lists used by editors. The job joins a source
 * delimited file with an append file and writes selected columns to an output file.
 * LoadElement_Item and SaveElement_Item round-trip the per-file path, header, start row, delimiter
 * and line-ending settings, plus the added column names, relations and export entries.
 * CreateParamFile writes the same state as INPUT, FIT_MERGE and OUTPUTS sections.
 * GetSourceFieldData rebuilds m_lstColumn_PathSource from the file plus added names, and
 * GetSourceFieldLine and GetAppendFieldLine hand the two column lists to
 * CDataMatchingInfo.GetFieldLine. The index-based checks and ResetExportColumnsNames read those
 * lists, so they expect the lists to be filled first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia {
	/// <summary>
	/// The attributes on each property set its grid category, display name and order;
	/// DefaultProperty makes PathSource the property the grid selects first.
	/// </summary>
	[TypeConverter(typeof(CPropertyDisplayConverter))]		//	ソートを有効にする
	[DefaultProperty("PathSource")]
	public class CFileAppendInfo : CJobInfo {
	#region 定数・列挙型 -------------------------------------------------------------
		/// <summary>
		/// Default 1-based data start row: with a header on row 1, data begins on row 2.
		/// WriteIniParam_HeaderAndDataStart also uses it as the lowest DATASTART written when a
		/// header row exists.
		/// </summary>
		public const int DEF_START_RECORD = 2;

		///	ファイル統合設計書XMLのタグ・属性名
		public const string XML_ELE_ROOT_FILE_APPEND = "Root_FileAppend";
		public const string XML_ELE_FOLDER_FILE_APPEND = "Folder_FileAppend";
		/// <summary>
		/// The item element name is what the constructor assigns to Element.
		/// </summary>
		public const string XML_ELE_ITEM_FILE_APPEND = "Item_FileAppend";

		//	項目の関連設定
		public const string XML_ELE_RelationInfo = "RelationInfo";
		/// <summary>
		/// Written on RelationInfo and ExportInfo with the number of children; loading builds the
		/// lists from the child elements actually present. The NewColumnInfo load and save use the
		/// literal "count", so it must stay equal to this value.
		/// </summary>
		public const string XML_ATR_Count = "count";
		public const string XML_ELE_Relation = "Relation";
		public const string XML_ATR_ColumnType = "columnType";
		public const string XML_ATR_NewColumnName = "newColumnName";
		/// <summary>
		/// Both relational indexes are 0-based as stored; CreateParamFile adds 1 to each when it
		/// writes the FITITEM values.
		/// </summary>
		public const string XML_ATR_RelationalIndex_PathSource = "relationalIndex_PathSource";
		public const string XML_ATR_RelationalIndex_PathAppend = "relationalIndex_PathAppend";

		//	項目挿入
		public const string XML_ELE_NewColumnInfo = "NewColumnInfo";
		public const string XML_ELE_NewColumn = "NewColumn";
		/// <summary>
		/// Loading reads this attribute through the literal "name", so the two must stay equal.
		/// </summary>
		public const string XML_ATR_name = "name";
		[TypeConverter(typeof(EnumDisplayNameConverter))]
		public enum EColumnType : int {
			/// <summary>
			/// A SOURCE relation ties a source-file column index to an append column, and a
			/// NEW_COLUMN relation ties a user-added column name to one. Values are saved by member
			/// name through ToString.
			/// </summary>
			[EnumDisplayNameAttribute("基ファイル")]
			SOURCE = 0,
			[EnumDisplayNameAttribute("追加項目")]
			NEW_COLUMN,
		}

		//	出力対象項目の関連設定
		public const string XML_ELE_ExportInfo = "ExportInfo";
		public const string XML_ELE_Export = "Export";
		public const string XML_ATR_ExportFileColumnKind = "exportFileColumnKind";
		[TypeConverter(typeof(EnumDisplayNameConverter))]
		public enum EExportFileColumnKind : int {
			/// <summary>
			/// An export entry names where its column comes from: the source file, an added column
			/// or the append file. Values are saved by member name, and
			/// ConvertExportFileColumnKind2ColumnType folds APPEND into SOURCE.
			/// </summary>
			[EnumDisplayName("BF")]
			SOURCE = 0,
			[EnumDisplayName("NF")]
			NEW_COLUMN,
			[EnumDisplayName("AF")]
			APPEND,
		}
		public const string XML_ATR_ColumnIndex = "columnIndex";
		public const string XML_ATR_ColumnName = "columnName";
		public const string XML_ATR_OutputColumnName = "outputColumnName";

		//	１．　基ファイルの設定
		public const string XML_ATR_COLUMN_EXISTS_SOURCE = "columnExists_PathSource";
		public const string XML_ATR_START_DATA_REC_SOURCE = "startDataRecord_PathSource";
		public const string XML_ATR_DelimiterKind_SOURCE = "delimiterKind_PathSource";
		public const string XML_ATR_LineFeedCodeKind_SOURCE = "lineFeedCodeKind_PathSource";

		//	２．　連結用ファイルの設定
		public const string XML_ATR_PATH_APPEND = "pathAppend";
		/// <summary>
		/// The append path key above has its own constant here, whereas the source and export paths
		/// use the inherited CJobInfo keys.
		/// </summary>
		public const string XML_ATR_COLUMN_EXISTS_APPEND = "columnExists_PathAppend";
		public const string XML_ATR_START_DATA_REC_APPEND = "startDataRecord_PathAppend";
		public const string XML_ATR_DelimiterKind_APPEND = "delimiterKind_PathAppend";
		public const string XML_ATR_LineFeedCodeKind_APPEND = "lineFeedCodeKind_PathAppend";

		//	出力ファイルで追加された項目の数
		public const string XML_ATR_NewColumnsCount = "newColumnsCount";
		public const string XML_ATR_EXPORT_COLUMNS = "exportColumns";
	#endregion

	#region 変数 ---------------------------------------------------------------------

		/// <summary>
		/// Source-file settings. The path is kept as entered, possibly relative, and is resolved
		/// against SystemInfo.FolderData only when an absolute path is asked for.
		/// </summary>
		private string m_strPathSource;
		private CJobInfo.EColumnRecordExists m_eColumnExists_PathSource;
		private uint m_unStartDataRecord_PathSource;
		private CSummaryInfo.EDelimiterKind m_eDelimiterKind_PathSource;
		private CSummaryInfo.ELineFeedCodeKind m_eLineFeedCodeKind_PathSource;
		/// <summary>
		/// Column names of the source file. GetSourceFieldData replaces them with the file's names
		/// followed by the added column names, and each relation loaded from XML gets its own copy.
		/// </summary>
		private List<string> m_lstColumn_PathSource;

		/// <summary>
		/// Append-file settings mirror the source ones field for field.
		/// </summary>
		private string m_strPathAppend;
		private CJobInfo.EColumnRecordExists m_eColumnExists_PathAppend;
		private uint m_unStartDataRecord_PathAppend;
		private CSummaryInfo.EDelimiterKind m_eDelimiterKind_PathAppend;
		private CSummaryInfo.ELineFeedCodeKind m_eLineFeedCodeKind_PathAppend;
		/// <summary>
		/// Column names of the append file. Every loaded relation gets a copy, and
		/// GetExportColumnsList lists these names first.
		/// </summary>
		private List<string> m_lstColumn_PathAppend;

		/// <summary>
		/// Output path only. CreateParamFile fixes the output delimiter and line ending, so neither
		/// is stored.
		/// </summary>
		private string m_strPathExport;
		/// <summary>
		/// Holds the relations between source or added columns and append columns, and the added
		/// column names in NewColumns; DeepCopy gives the copy its own instance.
		/// </summary>
		private CFileAppendRelationInfo m_cFileAppendRelationInfo;

		//	関連付け編集用（データコンテクスト）
		private CRelationColumnProperty m_clsAppendRelationColumn;

		//	出力ファイル
		List<CExportColumnPropertyForFileAppend> m_listExportColumnProperty;
		private string m_strExportColumns;
	#endregion

	#region パブリック・プロパティ ---------------------------------------------------

	#region 基ファイルの設定
		/// <summary>
		/// 基ファイル
		/// </summary>
		[Category("1.基ファイルの設定")]
		[CPropertyDisplayName("基ファイル")]
		[CPropertyOrder(1)]
		[Editor(typeof(CFileNameEditorCsvTxtSource), typeof(UITypeEditor))]
		[DefaultValue("")]
		public string PathSource {
			// The getter writes the CheckExtension result back into the field, so reading the
			// property can change the stored path. PathSource_Absolute reads the field directly,
			// not this getter.
			get {
				//	拡張子が「csv」又は「txt」でない場合、「csv」を追加する
				m_strPathSource = CCommonFile.CheckExtension(m_strPathSource, ".csv", CCommonFile.ECheckExtensionKind.EMPTY);
				return m_strPathSource;
			}
			// Only a changed path resets the delimiter: a .csv extension in any case picks COMMA,
			// and anything else picks TAB. For example, "a.TXT" gives TAB and "b.CSV" gives COMMA.
			// Setting DelimiterKind_PathSource afterwards overrides this guess.
			set {
				if (m_strPathSource != value) {
					m_strPathSource = value;

					if (Path.GetExtension(m_strPathSource).ToLower() == ".csv") {
						m_eDelimiterKind_PathSource = CSummaryInfo.EDelimiterKind.COMMA;
					} else {
						m_eDelimiterKind_PathSource = CSummaryInfo.EDelimiterKind.TAB;
					}
				}
			}
		}

		/// <summary>
		/// 基ファイルの絶対パス
		/// </summary>
		[Browsable(false)]
		public string PathSource_Absolute {
			get {
				// The path is resolved against SystemInfo.FolderData on every call, so a change of
				// that folder changes the result.
				return CCommonFile.MakeAbsolutePath(m_strPathSource, SystemInfo.FolderData);
			}
		}
		[Browsable(false)]
		public SCFileDifine.ENewLineCode NewLineCode_PathSource {
			get {
				return CSummaryInfo.ConvertToNewLineCode(m_eLineFeedCodeKind_PathSource);
			}
		}

		/// <summary>
		/// 区切り文字
		/// </summary>
		[Browsable(false)]
		public char Separator_PathSource {
			get {
				// Only TAB gives a tab; every other delimiter kind falls back to a comma.
				if (m_eDelimiterKind_PathSource == CSummaryInfo.EDelimiterKind.TAB) {
					return '\t';
				}
				return ',';
			}
		}

		/// <summary>
		/// 項目行の有無
		/// </summary>
		[Category("1.基ファイルの設定")]
		[CPropertyDisplayName("項目行の有無")]
		[CPropertyOrder(2)]
		[DefaultValue(CJobInfo.EColumnRecordExists.EXISTS)]
		public CJobInfo.EColumnRecordExists ColumnExists_PathSource {
			get { return m_eColumnExists_PathSource; }
			set { m_eColumnExists_PathSource = value; }
		}

		/// <summary>
		/// データ開始位置
		/// </summary>
		[Category("1.基ファイルの設定")]
		[CPropertyDisplayName("データ開始位置")]
		[CPropertyOrder(3)]
		[TypeConverter(typeof(EnumDisplayNameAttribute))]
		[DefaultValue(CFileAppendInfo.DEF_START_RECORD)]
		public uint StartDataRecord_PathSource {
			get { return m_unStartDataRecord_PathSource; }
			set { m_unStartDataRecord_PathSource = value; }
		}

		/// <summary>
		/// 区切り文字
		/// </summary>
		[Category("1.基ファイルの設定")]
		[CPropertyDisplayName("区切り文字")]
		[CPropertyOrder(4)]
		[TypeConverter(typeof(EnumDisplayNameAttribute))]
		[DefaultValue(CSummaryInfo.EDelimiterKind.COMMA)]
		public CSummaryInfo.EDelimiterKind DelimiterKind_PathSource {
			get { return m_eDelimiterKind_PathSource; }
			set { m_eDelimiterKind_PathSource = value; }
		}

		/// <summary>
		/// 改行コード
		/// </summary>
		[Category("1.基ファイルの設定")]
		[CPropertyDisplayName("改行コード")]
		[CPropertyOrder(5)]
		[TypeConverter(typeof(EnumDisplayNameAttribute))]
		[DefaultValue(CSummaryInfo.ELineFeedCodeKind.CRLF)]
		public CSummaryInfo.ELineFeedCodeKind LineFeedCodeKind_PathSource {
			get { return m_eLineFeedCodeKind_PathSource; }
			set { m_eLineFeedCodeKind_PathSource = value; }
		}

		/// <summary>
		/// 基ファイルの項目列
		/// </summary>
		[Browsable(false)]
		public List<string> Columns_PathSource {
			get {
				return m_lstColumn_PathSource;
			}
			set {
				m_lstColumn_PathSource = value;
			}
		}
	#endregion

	#region 連結用ファイルの設定

		/// <summary>
		/// 連結用ファイル
		/// </summary>
		[Category("2.連結用ファイルの設定")]
		[CPropertyDisplayName("連結用ファイル")]
		[CPropertyOrder(1)]
		[Editor(typeof(CFileNameEditorCsvTxtAppend), typeof(UITypeEditor))]
		[DefaultValue("")]
		public string PathAppend {
			// Like PathSource, the getter stores the extension-checked path back into the field.
			get {
				//	拡張子が「csv」又は「txt」でない場合、「csv」を追加する
				m_strPathAppend = CCommonFile.CheckExtension(m_strPathAppend, ".csv", CCommonFile.ECheckExtensionKind.EMPTY);
				return m_strPathAppend;
			}
			// Same rule as the PathSource setter: the delimiter is re-guessed from the extension
			// only when the path actually changes.
			set {
				if (m_strPathAppend != value) {
					m_strPathAppend = value;

					if (Path.GetExtension(m_strPathAppend).ToLower() == ".csv") {
						m_eDelimiterKind_PathAppend = CSummaryInfo.EDelimiterKind.COMMA;
					} else {
						m_eDelimiterKind_PathAppend = CSummaryInfo.EDelimiterKind.TAB;
					}
				}
			}
		}

		/// <summary>
		/// 連結用ファイルの絶対パス
		/// </summary>
		[Browsable(false)]
		public string PathAppend_Absolute {
			get {
				return CCommonFile.MakeAbsolutePath(m_strPathAppend, SystemInfo.FolderData);
			}
		}
		[Browsable(false)]
		public SCFileDifine.ENewLineCode NewLineCode_PathAppend {
			get {
				return CSummaryInfo.ConvertToNewLineCode(m_eLineFeedCodeKind_PathAppend);
			}
		}
		/// <summary>
		/// 区切り文字
		/// </summary>
		[Browsable(false)]
		public char Separator_PathAppend {
			get {
				// Only TAB gives a tab; any other delimiter kind yields a comma.
				if (m_eDelimiterKind_PathAppend == CSummaryInfo.EDelimiterKind.TAB) {
					return '\t';
				}
				return ',';
			}
		}

		/// <summary>
		/// 項目行の有無
		/// </summary>
		[Category("2.連結用ファイルの設定")]
		[CPropertyDisplayName("項目行の有無")]
		[CPropertyOrder(2)]
		[DefaultValue(CJobInfo.EColumnRecordExists.EXISTS)]
		public CJobInfo.EColumnRecordExists ColumnExists_PathAppend {
			get { return m_eColumnExists_PathAppend; }
			set { m_eColumnExists_PathAppend = value; }
		}

		/// <summary>
		/// データ開始位置
		/// </summary>
		[Category("2.連結用ファイルの設定")]
		[CPropertyDisplayName("データ開始位置")]
		[CPropertyOrder(3)]
		[TypeConverter(typeof(EnumDisplayNameAttribute))]
		[DefaultValue(CFileAppendInfo.DEF_START_RECORD)]
		public uint StartDataRecord_PathAppend {
			get { return m_unStartDataRecord_PathAppend; }
			set { m_unStartDataRecord_PathAppend = value; }
		}

		/// <summary>
		/// 区切り文字
		/// </summary>
		[Category("2.連結用ファイルの設定")]
		[CPropertyDisplayName("区切り文字")]
		[CPropertyOrder(4)]
		[TypeConverter(typeof(EnumDisplayNameAttribute))]
		[DefaultValue(CSummaryInfo.EDelimiterKind.COMMA)]
		public CSummaryInfo.EDelimiterKind DelimiterKind_PathAppend {
			get { return m_eDelimiterKind_PathAppend; }
			set { m_eDelimiterKind_PathAppend = value; }
		}

		/// <summary>
		/// 改行コード
		/// </summary>
		[Category("2.連結用ファイルの設定")]
		[CPropertyDisplayName("改行コード")]
		[CPropertyOrder(5)]
		[TypeConverter(typeof(EnumDisplayNameAttribute))]
		[DefaultValue(CSummaryInfo.ELineFeedCodeKind.CRLF)]
		public CSummaryInfo.ELineFeedCodeKind LineFeedCodeKind_PathAppend {
			get { return m_eLineFeedCodeKind_PathAppend; }
			set { m_eLineFeedCodeKind_PathAppend = value; }
		}

		/// <summary>
		/// 連結用ファイルの項目列
		/// </summary>
		[Browsable(false)]
		public List<string> Columns_PathAppend {
			get {
				return m_lstColumn_PathAppend;
			}
			set {
				m_lstColumn_PathAppend = value;
			}
		}
	#endregion

	#region 関連付け

		/// <summary>
		/// 関連付け項目
		/// </summary>
		[Category("3.関連付け")]
		[CPropertyDisplayName("関連付け項目")]
		[ReadOnly(true)]
		[Editor(typeof(CFileAppendRelationColumnEditor), typeof(UITypeEditor))]
		[CPropertyOrder(30)]
		public string FileAppendRelationInfoDisplay {
			get {
				// Shows the configured text as soon as one relation exists. The grid marks this
				// read-only, so the value is edited through the editor type.
				if (0<m_cFileAppendRelationInfo.FileAppendRelation.Count) {
					return "設定済";
				} else {
					return "未設定";
				}
			}
		}

		/// <summary>
		/// ファイル統合ファイルの関連付け情報
		/// </summary>
		[Browsable(false)]
		public CFileAppendRelationInfo FileAppendRelationInfo {
			get {
				return m_cFileAppendRelationInfo;
			}
			set {
				m_cFileAppendRelationInfo = value;
			}
		}
	#endregion

	#region 出力ファイルの設定

		/// <summary>
		/// 出力ファイル
		/// </summary>
		[Category("4.出力ファイルの設定")]
		[CPropertyDisplayName("出力ファイル")]
		[CPropertyOrder(50)]
		[Editor(typeof(CFileNameEditorCsvExport), typeof(UITypeEditor))]
		[DefaultValue("")]
		public string PathExport {
			// The getter stores the extension-checked value as PathSource does. The setter has no
			// delimiter logic because the output delimiter is fixed when the parameter file is
			// written.
			get {
				//	拡張子が「csv」又は「txt」でない場合、「csv」を追加する
				m_strPathExport = CCommonFile.CheckExtension(m_strPathExport, ".csv", CCommonFile.ECheckExtensionKind.EMPTY);
				return m_strPathExport;
			}
			set {
				m_strPathExport = value;
			}
		}
		/// <summary>
		/// 出力ファイルの絶対パス
		/// </summary>
		[Browsable(false)]
		public string PathExport_Absolute {
			get {
				return CCommonFile.MakeAbsolutePath(m_strPathExport, SystemInfo.FolderData);
			}
		}

		/// <summary>
		/// 出力項目の設定
		/// </summary>
		[Category("4.出力ファイルの設定")]
		[CPropertyDisplayName("出力項目")]
		[CPropertyOrder(51)]
		[Editor(typeof(CFileAppendSelectExportColumnEditor), typeof(UITypeEditor))]
		[DefaultValue("")]
		public string ExportColumnsDisplay {
			get {
				// The status text depends only on whether the export list has any entries.
				if (0 < m_listExportColumnProperty.Count) {
					return "設定済";
				} else {
					return "未設定";
				}
			}
		}
		/// <summary>
		/// 出力項目関連のオブジェクト
		/// </summary>
		[Browsable(false)]
		public List<CExportColumnPropertyForFileAppend> ExportColumnProperty {
			get {
				return m_listExportColumnProperty;
			}
			set {
				m_listExportColumnProperty = value;
			}
		}
	#endregion

	#region バックアップの設定
		/// <summary>
		/// バックアップの設定
		/// </summary>
		[Category("4.出力ファイルの設定")]
		[CPropertyDisplayName("出力ファイルのバックアップ")]
		[CPropertyOrder(52)]
		[Editor(typeof(CFileBackupSettingInfoEditor), typeof(UITypeEditor))]
		public string FileBackupSettingInfoDisplay {
			get {
				// The text comes from CCommon.GetEnumMessage on the inherited backup setting; the
				// XML load and save in this class carry no backup attribute.
				string strResult = "";
				strResult = CCommon.GetEnumMessage(
					FileBackupSettingInfo.IsFileBackupExecute
					, typeof(CFileBackupSettingInfo.EIsFileBackupExecute));
				return strResult;
			}
		}
	#endregion
	#endregion

	#region コンストラクタ・デストラクタ ---------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CFileAppendInfo(CSystemInfo cSystemInfo) {
			// Gives every setting its default so a new job is usable before any XML is loaded:
			// empty paths, header present, data from row 2, comma, CRLF, and empty column,
			// relation and export lists.
			SystemInfo = cSystemInfo;

			Element = XML_ELE_ITEM_FILE_APPEND;
			ElementType = CJobInfo.EElementType.ITEM;

			FuncKind = CJobInfo.EFuncKind.FILE_APPEND;
			FuncName = "ファイル統合設定";
			
			//	１基ファイルの設定
			m_strPathSource = "";
			m_eColumnExists_PathSource = CJobInfo.EColumnRecordExists.EXISTS;
			m_unStartDataRecord_PathSource = CFileAppendInfo.DEF_START_RECORD;
			m_eDelimiterKind_PathSource = CSummaryInfo.EDelimiterKind.COMMA;
			m_eLineFeedCodeKind_PathSource = CSummaryInfo.ELineFeedCodeKind.CRLF;
			m_lstColumn_PathSource = new List<string>();

			//	２．　連結用ファイルの設定
			m_strPathAppend = "";
			m_eColumnExists_PathAppend = CJobInfo.EColumnRecordExists.EXISTS;
			m_unStartDataRecord_PathAppend = CFileAppendInfo.DEF_START_RECORD;
			m_eDelimiterKind_PathAppend = CSummaryInfo.EDelimiterKind.COMMA;
			m_eLineFeedCodeKind_PathAppend = CSummaryInfo.ELineFeedCodeKind.CRLF;
			m_lstColumn_PathAppend = new List<string>();

			//	関連付け
			m_cFileAppendRelationInfo = new CFileAppendRelationInfo();

			//	出力ファイル
			m_strPathExport = "";

			m_cFileAppendRelationInfo.Init();

			//	出力ファイルの項目
			m_listExportColumnProperty = new List<CExportColumnPropertyForFileAppend>();

			//	関連付け編集用（データコンテクスト）
			m_clsAppendRelationColumn = new CRelationColumnProperty();
		}

		/// <summary>
		/// MemberwiseClone copies reference fields by reference. The clone therefore gets a new
		/// relation-info object built from the current one and a clone of each export entry. The
		/// column name lists, the relation-editing object and any other references stay shared with
		/// the original.
		/// </summary>
		public override object DeepCopy() {
			CFileAppendInfo obj = (CFileAppendInfo)this.MemberwiseClone();

			if (null != obj) {
				obj.FileAppendRelationInfo = new CFileAppendRelationInfo(m_cFileAppendRelationInfo);

				obj.ExportColumnProperty = new List<CExportColumnPropertyForFileAppend>();
				foreach (CExportColumnPropertyForFileAppend clsItem in m_listExportColumnProperty) {
					obj.ExportColumnProperty.Add((CExportColumnPropertyForFileAppend)clsItem.Clone());
				}
			}
			return obj;
		}
	#endregion

	#region パブリック・内部メソッド -------------------------------------------------
		/// <summary>
		/// ジョブ登録
		/// </summary>
		public override bool CreateJob() {
			// The base registration runs first. Only when it succeeds are Expand cleared and the
			// creation and update times set to the same moment.
			bool Result = base.CreateJob();
			if (Result) {
				Expand = false;

				DateCreate = DateTime.Now;
				DateUpdate = DateCreate;
			}
			return Result;
		}
		/// <summary>
		/// ジョブ更新
		/// </summary>
		public override bool UpdateJob() {
			// Adds nothing to the base update; its result is passed through.
			bool Result = base.UpdateJob();
			return Result;
		}

		/// <summary>
		/// 子XMLノードから項目を読込
		/// </summary>
		/// <param name="xmlNode"></param>
		/// <returns></returns>
		public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode) {
			// Everything below runs only when the base load succeeded; otherwise the base result
			// is returned and no field is touched here.
			bool Result = base.LoadElement_Item(xmlNode, treeNode);
			if (Result) {
				//	基ファイルの設定
				PathSource = ((XmlElement)xmlNode).GetAttribute(CJobInfo.XML_ATR_PATH_SOURCE);
				// Each conversion receives the same value the constructor uses: EXISTS,
				// DEF_START_RECORD, COMMA or CRLF.
				ColumnExists_PathSource = (CJobInfo.EColumnRecordExists)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(CFileAppendInfo.XML_ATR_COLUMN_EXISTS_SOURCE), CJobInfo.EColumnRecordExists.EXISTS);
				StartDataRecord_PathSource = CCommon.ConvertString2uint(((XmlElement)xmlNode).GetAttribute(CFileAppendInfo.XML_ATR_START_DATA_REC_SOURCE), CFileAppendInfo.DEF_START_RECORD);
				DelimiterKind_PathSource = (CSummaryInfo.EDelimiterKind)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(CFileAppendInfo.XML_ATR_DelimiterKind_SOURCE), CSummaryInfo.EDelimiterKind.COMMA);
				LineFeedCodeKind_PathSource = (CSummaryInfo.ELineFeedCodeKind)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(CFileAppendInfo.XML_ATR_LineFeedCodeKind_SOURCE), CSummaryInfo.ELineFeedCodeKind.CRLF);

				//	連結用ファイルの設定
				PathAppend = ((XmlElement)xmlNode).GetAttribute(CFileAppendInfo.XML_ATR_PATH_APPEND);
				ColumnExists_PathAppend = (CJobInfo.EColumnRecordExists)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(CFileAppendInfo.XML_ATR_COLUMN_EXISTS_APPEND), CJobInfo.EColumnRecordExists.EXISTS);
				StartDataRecord_PathAppend = CCommon.ConvertString2uint(((XmlElement)xmlNode).GetAttribute(CFileAppendInfo.XML_ATR_START_DATA_REC_APPEND), CFileAppendInfo.DEF_START_RECORD);
				DelimiterKind_PathAppend = (CSummaryInfo.EDelimiterKind)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(CFileAppendInfo.XML_ATR_DelimiterKind_APPEND), CSummaryInfo.EDelimiterKind.COMMA);
				LineFeedCodeKind_PathAppend = (CSummaryInfo.ELineFeedCodeKind)CCommon.ConvertString2Enum(((XmlElement)xmlNode).GetAttribute(CFileAppendInfo.XML_ATR_LineFeedCodeKind_APPEND), CSummaryInfo.ELineFeedCodeKind.CRLF);

				//	基ファイルと連結用ファイルの関連設定
				//	先にユーザーが追加した項目情報を取得しておく
				m_cFileAppendRelationInfo.NewColumns.Clear();
				// This first pass reads only NewColumnInfo, so NewColumns is complete before the
				// second pass builds any relation, whatever the order of the child elements.
				foreach (XmlNode xmlChildNode in xmlNode.ChildNodes) {
					switch (xmlChildNode.Name) {
					case CFileAppendInfo.XML_ELE_NewColumnInfo:
						//	複数の出力項目情報を取得する
						int newColumnCount = CCommon.ConvertString2int(((XmlElement)xmlChildNode).GetAttribute("count"), 0);
						foreach (XmlNode xmlChildChildNode001 in xmlChildNode.ChildNodes) {
							switch (xmlChildChildNode001.Name) {
							case CFileAppendInfo.XML_ELE_NewColumn:
								// Names are added in document order, and duplicates are kept.
								m_cFileAppendRelationInfo.NewColumns.Add(((XmlElement)xmlChildChildNode001).GetAttribute("name"));
								break;
							default:
								break;
							}
						}
						break;
					default:
						break;
					}
				}

				//	各子ノードから値を取得
				foreach (XmlNode xmlChildNode in xmlNode.ChildNodes) {
					switch (xmlChildNode.Name) {
					//-----------------------------------------------
					case XML_ELE_RelationInfo:
						//	複数のフィールド名を取得する
						int relationCount = CCommon.ConvertString2int(((XmlElement)xmlChildNode).GetAttribute(XML_ATR_Count), 0);
						foreach (XmlNode xmlChildChildNode001 in xmlChildNode.ChildNodes) {
							switch (xmlChildChildNode001.Name) {
							case CFileAppendInfo.XML_ELE_Relation:
								CFileAppendRelation relation = new CFileAppendRelation();
								// Missing relation attributes get SOURCE, an empty name, or index
								// 0 as the value passed to each conversion.
								relation.ColumnType = (CFileAppendInfo.EColumnType)CCommon.ConvertString2Enum(((XmlElement)xmlChildChildNode001).GetAttribute(CFileAppendInfo.XML_ATR_ColumnType), CFileAppendInfo.EColumnType.SOURCE);
								relation.NewColumnName = ((XmlElement)xmlChildChildNode001).GetAttribute(CFileAppendInfo.XML_ATR_NewColumnName);
								relation.RelationalIndex_PathSource = CCommon.ConvertString2int(((XmlElement)xmlChildChildNode001).GetAttribute(CFileAppendInfo.XML_ATR_RelationalIndex_PathSource), 0);
								relation.RelationalIndex_PathAppend = CCommon.ConvertString2int(((XmlElement)xmlChildChildNode001).GetAttribute(CFileAppendInfo.XML_ATR_RelationalIndex_PathAppend), 0);

								//	項目名はコピーしておく
								relation.RelationalName_PathSource = new List<string>(m_lstColumn_PathSource);
								relation.RelationalName_PathAppend = new List<string>(m_lstColumn_PathAppend);

								//	関連付けに追加する
								m_cFileAppendRelationInfo.Add(relation);
								break;
							default:
								break;
							}
						}
						break;
					//-----------------------------------------------
					//-----------------------------------------------
					case XML_ELE_ExportInfo:
						//	複数の出力項目情報を取得する
						int exportColumnCount = CCommon.ConvertString2int(((XmlElement)xmlChildNode).GetAttribute(XML_ATR_Count), 0);
						foreach (XmlNode xmlChildChildNode001 in xmlChildNode.ChildNodes) {
							switch (xmlChildChildNode001.Name) {
							case CFileAppendInfo.XML_ELE_Export:
								CExportColumnPropertyForFileAppend columnInfo = new CExportColumnPropertyForFileAppend();
								columnInfo.ExportFileColumnKind = (CFileAppendInfo.EExportFileColumnKind)CCommon.ConvertString2Enum(((XmlElement)xmlChildChildNode001).GetAttribute(CFileAppendInfo.XML_ATR_ExportFileColumnKind), CFileAppendInfo.EExportFileColumnKind.SOURCE);
								// ColumnIndex is given -1 as its conversion value, and entries
								// with a negative index are skipped, so an Export element without
								// a usable columnIndex is dropped. Entries that GetSourceFieldData
								// builds for added columns carry index 0, so they pass this check.
								columnInfo.ColumnIndex = CCommon.ConvertString2int(((XmlElement)xmlChildChildNode001).GetAttribute(CFileAppendInfo.XML_ATR_ColumnIndex), -1);
								if (0 <= columnInfo.ColumnIndex) {
									//	基ファイルを使用しているとき
									columnInfo.ColumnName = ((XmlElement)xmlChildChildNode001).GetAttribute(CFileAppendInfo.XML_ATR_ColumnName);
									columnInfo.OutputColumnName = ((XmlElement)xmlChildChildNode001).GetAttribute(CFileAppendInfo.XML_ATR_OutputColumnName);
									// Entries are appended to the current list in document order.
									m_listExportColumnProperty.Add(columnInfo);
								}
								break;
							default:
								break;
							}
						}
						break;
					//-----------------------------------------------
					default:
						break;
					}
				}

				//	出力ファイル
				PathExport = ((XmlElement)xmlNode).GetAttribute(CJobInfo.XML_ATR_PATH_EXPORT);

				//	出力ファイルのバックアップ設定		XML属性なし

				Result = true;

				//	出力項目・・・	特別処理が必要なので、CFileAppendInfoを制御するCUCtrlJobTreeで行う

			}
			return Result;
		}
		/// <summary>
		/// 要素ノード（ファイルアペンド）のセーブ
		/// </summary>
		/// <param name="jobInfo"></param>
		/// <param name="xmlElement"></param>
		/// <param name="xmlDoc"></param>
		/// <returns></returns>
		public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc) {
			// Attributes and the NewColumnInfo and RelationInfo counts come from jobInfo, while
			// the NewColumn, Relation and Export children come from this instance's own lists; the
			// two agree when jobInfo is this instance.
			bool Result = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
			if (Result) {
				// A jobInfo of another type throws InvalidCastException at this cast.
				CFileAppendInfo ruleInfo = (CFileAppendInfo)jobInfo;

				//	基ファイルの設定
				xmlElement.SetAttribute(CJobInfo.XML_ATR_PATH_SOURCE, ruleInfo.PathSource);
				// Enums are written by member name through ToString, which is the form the load
				// side converts back.
				xmlElement.SetAttribute(CFileAppendInfo.XML_ATR_COLUMN_EXISTS_SOURCE, ruleInfo.ColumnExists_PathSource.ToString());
				xmlElement.SetAttribute(CFileAppendInfo.XML_ATR_START_DATA_REC_SOURCE, ruleInfo.StartDataRecord_PathSource.ToString());
				xmlElement.SetAttribute(CFileAppendInfo.XML_ATR_DelimiterKind_SOURCE, ruleInfo.DelimiterKind_PathSource.ToString());
				xmlElement.SetAttribute(CFileAppendInfo.XML_ATR_LineFeedCodeKind_SOURCE, ruleInfo.LineFeedCodeKind_PathSource.ToString());

				//	連結用ファイルの設定
				xmlElement.SetAttribute(CFileAppendInfo.XML_ATR_PATH_APPEND, ruleInfo.PathAppend.ToString());
				xmlElement.SetAttribute(CFileAppendInfo.XML_ATR_COLUMN_EXISTS_APPEND, ruleInfo.ColumnExists_PathAppend.ToString());
				xmlElement.SetAttribute(CFileAppendInfo.XML_ATR_START_DATA_REC_APPEND, ruleInfo.StartDataRecord_PathAppend.ToString());
				xmlElement.SetAttribute(CFileAppendInfo.XML_ATR_DelimiterKind_APPEND, ruleInfo.DelimiterKind_PathAppend.ToString());
				xmlElement.SetAttribute(CFileAppendInfo.XML_ATR_LineFeedCodeKind_APPEND, ruleInfo.LineFeedCodeKind_PathAppend.ToString());

				//	項目挿入の設定
				XmlElement eleNewCol = xmlDoc.CreateElement(XML_ELE_NewColumnInfo);
				// The literal "count" matches XML_ATR_Count and the literal read on load.
				eleNewCol.SetAttribute("count", ruleInfo.FileAppendRelationInfo.NewColumns.Count.ToString());

				foreach (string strItem in m_cFileAppendRelationInfo.NewColumns) {
					XmlElement eleColumnRelation = xmlDoc.CreateElement(CFileAppendInfo.XML_ELE_NewColumn);
					eleColumnRelation.SetAttribute(CFileAppendInfo.XML_ATR_name, strItem);
					eleNewCol.AppendChild(eleColumnRelation);
				}
				xmlElement.AppendChild(eleNewCol);

				//	関連付け
				XmlElement relationInfo = xmlDoc.CreateElement(XML_ELE_RelationInfo);
				relationInfo.SetAttribute(XML_ATR_Count, ruleInfo.FileAppendRelationInfo.FileAppendRelation.Count.ToString());
				foreach (CFileAppendRelation columnInfo in m_cFileAppendRelationInfo.FileAppendRelation) {
					XmlElement columnRelation = xmlDoc.CreateElement(CFileAppendInfo.XML_ELE_Relation);
					columnRelation.SetAttribute(CFileAppendInfo.XML_ATR_ColumnType, columnInfo.ColumnType.ToString());
					// NewColumnName.ToString() needs a non-null name even for SOURCE relations;
					// relations loaded from XML get an empty string from GetAttribute when the
					// attribute is absent.
					columnRelation.SetAttribute(CFileAppendInfo.XML_ATR_NewColumnName, columnInfo.NewColumnName.ToString());
					columnRelation.SetAttribute(CFileAppendInfo.XML_ATR_RelationalIndex_PathSource, columnInfo.RelationalIndex_PathSource.ToString());
					columnRelation.SetAttribute(CFileAppendInfo.XML_ATR_RelationalIndex_PathAppend, columnInfo.RelationalIndex_PathAppend.ToString());
					relationInfo.AppendChild(columnRelation);
				}
				xmlElement.AppendChild(relationInfo);

				//	出力項目		※出力項目の要素で保存
				xmlElement.SetAttribute(XML_ATR_PATH_EXPORT, ruleInfo.PathExport.ToString());
				XmlElement exportInfo = xmlDoc.CreateElement(XML_ELE_ExportInfo);
				// Every export entry is saved. An entry with a negative ColumnIndex is still
				// written, but the loader drops it on reload.
				exportInfo.SetAttribute(XML_ATR_Count, m_listExportColumnProperty.Count.ToString());
				foreach (CExportColumnPropertyForFileAppend columnInfo in m_listExportColumnProperty) {
					XmlElement columnRelation = xmlDoc.CreateElement(CFileAppendInfo.XML_ELE_Export);
					columnRelation.SetAttribute(CFileAppendInfo.XML_ATR_ExportFileColumnKind, columnInfo.ExportFileColumnKind.ToString());
					columnRelation.SetAttribute(CFileAppendInfo.XML_ATR_ColumnIndex, columnInfo.ColumnIndex.ToString());
					columnRelation.SetAttribute(CFileAppendInfo.XML_ATR_ColumnName, columnInfo.ColumnName.ToString());
					columnRelation.SetAttribute(CFileAppendInfo.XML_ATR_OutputColumnName, columnInfo.OutputColumnName.ToString());
					exportInfo.AppendChild(columnRelation);
				}
				xmlElement.AppendChild(exportInfo);

				Result = true;
			}
			return Result;
		}

		public bool IsAddProperty(PropertyDescriptor desc) {
			// Every descriptor is accepted; the result does not depend on desc.
			bool Result = true;
			string strType = desc.Name.ToUpper();

			return Result;
		}

		/// <summary>
		/// 区切り文字をパラメータファイルに書込む
		/// </summary>
		private void WriteIniParam_LineDelimiter(CIniFile IniFile, string strSession, CSummaryInfo.EDelimiterKind eDelimiter) {
			// Only TAB is written as TAB; any other delimiter kind becomes COMMA.
			string strValue = "COMMA";
			if (eDelimiter == CSummaryInfo.EDelimiterKind.TAB) {
				strValue = "TAB";
			}
			IniFile.WriteValue(strSession, "FLDDELIMITER", strValue);
		}
		/// <summary>
		/// 改行コードをパラメータファイルに書込む
		/// </summary>
		private void WriteIniParam_LineDelimiter(CIniFile IniFile, string strSession, CSummaryInfo.ELineFeedCodeKind eLineFeedKind) {
			// This overload is picked by the enum type of the third argument and writes
			// LINEDELIMITER. LF and CR are written by name, and every other line-ending kind falls
			// back to CRLF.
			string strValue = "CRLF";
			if (eLineFeedKind == CSummaryInfo.ELineFeedCodeKind.LF) {
				strValue = "LF";
			} else if (eLineFeedKind == CSummaryInfo.ELineFeedCodeKind.CR) {
				strValue = "CR";
			}
			IniFile.WriteValue(strSession, "LINEDELIMITER", strValue);
		}
		/// <summary>
		/// 項目行の有無とデータ開始位置をパラメータファイルに書込む
		/// </summary>
		private void WriteIniParam_HeaderAndDataStart(CIniFile IniFile, string strSession, CJobInfo.EColumnRecordExists eRecHeader, uint unStartRec) {
			// With a header row, DATASTART is raised to at least 2: EXISTS with start 1 writes
			// ITEMRECORD=TRUE and DATASTART=2, while start 5 stays 5. Without a header it writes
			// ITEMRECORD=FALSE and the start unchanged, even 0 or 1. The adjustment changes only
			// the local copy, not the stored setting.
			string strValue = "TRUE";
			if (eRecHeader != CJobInfo.EColumnRecordExists.EXISTS) {
				strValue = "FALSE";
			} else if (unStartRec < CFileAppendInfo.DEF_START_RECORD) {
				//	項目行がある場合、データは２行目以降
				unStartRec = CFileAppendInfo.DEF_START_RECORD;
			}
			IniFile.WriteValue(strSession, "ITEMRECORD", strValue);
			IniFile.WriteValue(strSession, "DATASTART", unStartRec.ToString());
		}

		/// <summary>
		/// パラメータファイル作成処理
		/// </summary>
		/// <param name="strPathParam">パラメータファイルのパス</param>
		/// <returns>true:成功、false:失敗</returns>
		public override bool CreateParamFile(string strPathParam, int nDataCount) {
			//	＜＜＜パラメータファイルの生成＞＞＞
			//
			//	パラメータファイルを作成する
			//		基ファイル「基.csv」、連結用「連結用.csv」、出力「出力.csv」の場合、
			//
			//　/////////////////////////////////////////////////////////////
			//　////			[INPUT]
			//　////TYPE=FIT_MERGE
			//　////SOURCE=基.csv
			//　////ITEMRECORD=TRUE
			//　////DATASTART=1
			//　////FLDDELIMITER=COMMA
			//　////LINEDELIMITER=CRLF
			//　////TARGETCOUNT=6
			//　////PROGRESS=OFF
			//　////
			//　/////////////////////////////////////////////////////////////
			//　////	 ■ファイル結合(FIT_MERGE)
			//　/////////////////////////////////////////////////////////////
			//　////
			//　////[FIT_MERGE]
			//　////APPEND=連結用.csv
			//　////ITEMRECORD=TRUE
			//　////DATASTART=1
			//　////FLDDELIMITER=COMMA
			//　////LINEDELIMITER=CRLF
			//　////COMPNAME=OFF
			//　////FITTINGS=2
			//　////FITITEM1=2,1,列2,1
			//　////FITITEM2=列3,3,列3,3
			//　////
			//　/////////////////////////////////////////////////////////////
			//　////	 ■出力情報(OUTPUTS)
			//　/////////////////////////////////////////////////////////////
			//　////
			//　////[OUTPUTS]
			//　////OUTPUT=出力.csv
			//　////FLDDELIMITER=COMMA
			//　////LINEDELIMITER=CRLF
			//　////ITEMS=5
			//　////ITEMINFO1=0,3,列3
			//　////ITEMINFO2=0,2,列2
			//　////ITEMINFO3=0,1,列1
			//　////ITEMINFO4=1,0,列4
			//　////ITEMINFO5=2,0,列5

			bool Result = true;
			// Writes the sections in the order COMMON, INPUT, FIT_MERGE, OUTPUTS through a
			// CIniFile opened on strPathParam, with nDataCount going to TARGETCOUNT. Result is
			// never set false, so the method reports true whenever no exception escapes.
			string strValue = "";
			CIniFile iniFile = new CIniFile(strPathParam);

			//	共通パート
			iniFile.WriteValue(
				"COMMON"
				, "JOB_ID"
				, (float)JobID);
			// A positive JobID whose parent is SvrMngr or Invalid writes the plain name. Any other
			// parent adds a prefix; for example, parent Task and name A give 【Task】A. A JobID of 0
			// or below writes STR_JOB_NEMAE_NOT_INSERT instead.
			if (0 < JobID) {
				if (CJobInfo.EParentProcessType.SvrMngr == this.ParentProcessType || CJobInfo.EParentProcessType.Invalid == this.ParentProcessType) {
					iniFile.WriteValue(
						"COMMON"
						, "NAME"
						, this.Name);

				} else {
					iniFile.WriteValue(
						"COMMON"
						, "NAME"
						, string.Format("【{0}】{1}", ParentProcessType.ToString(), this.Name));
				}
			} else {
				iniFile.WriteValue(
					"COMMON"
					, "NAME"
					, STR_JOB_NEMAE_NOT_INSERT);
			}
			iniFile.WriteValue(
				"COMMON"
				, "JOB_EXECUTE_ID"
				, this.JobExecuteID);

			//	DB接続情報
			iniFile.WriteValue(
				"COMMON"
				, "ACCOUNT_DATANATURE"
				, this.AccountDataNature);
			iniFile.WriteValue(
				"COMMON"
				, "ACCOUNT_WINDOWS"
				, this.AccountWindows);

			//	入力情報
			iniFile.WriteValue(
				"INPUT"
				, "TYPE"
				, "FIT_MERGE");
			// Paths are resolved here, so the parameter file holds absolute paths rather than
			// paths relative to FolderData.
			iniFile.WriteValue(
				"INPUT"
				, "SOURCE"
				, this.PathSource_Absolute);
			WriteIniParam_HeaderAndDataStart(
				iniFile
				, "INPUT"
				, m_eColumnExists_PathSource
				, m_unStartDataRecord_PathSource);
			WriteIniParam_LineDelimiter(
				iniFile
				, "INPUT"
				, m_eDelimiterKind_PathSource);
			WriteIniParam_LineDelimiter(
				iniFile
				, "INPUT"
				, m_eLineFeedCodeKind_PathSource);
			iniFile.WriteValue(
				"INPUT"
				, "TARGETCOUNT"
				, nDataCount);
			// Progress display is OFF only for a Task parent; every other parent type gets ON.
			if (CJobInfo.EParentProcessType.Task == ParentProcessType) {
				strValue = "OFF";
			} else {
				strValue = "ON";
			}
			iniFile.WriteValue(
				"INPUT"
				, "PROGRESS"
				, strValue);

			//	連結用ファイル
			iniFile.WriteValue(
				"FIT_MERGE"
				, "APPEND"
				, this.PathAppend_Absolute);
			WriteIniParam_HeaderAndDataStart(
				iniFile
				, "FIT_MERGE"
				, m_eColumnExists_PathAppend
				, m_unStartDataRecord_PathAppend);
			WriteIniParam_LineDelimiter(
				iniFile
				, "FIT_MERGE"
				, m_eDelimiterKind_PathAppend);
			WriteIniParam_LineDelimiter(
				iniFile
				, "FIT_MERGE"
				, m_eLineFeedCodeKind_PathAppend);
			// Name comparison is always written as OFF.
			iniFile.WriteValue(
				"FIT_MERGE"
				, "COMPNAME"
				, "OFF");

			//			FITTINGS、FITITEMn

			iniFile.WriteValue(
				"FIT_MERGE"
				, "FITTINGS"
				, FileAppendRelationInfo.FileAppendRelation.Count.ToString()
				);
			// FITITEMn keys are numbered from 1 in relation order, so the last key matches the
			// FITTINGS count written above.
			string strKeyName = "";
			int ndxItemNo = 0;
			foreach (CFileAppendRelation cItem in m_cFileAppendRelationInfo.FileAppendRelation) {
				strKeyName = string.Format("{0}{1}", "FITITEM", ++ndxItemNo);

				// Fields are name, source index, append name, append index. A SOURCE relation
				// gives the append column name, source index+1, the append name and append
				// index+1; for example, source index 1 and append index 0 give X,2,X,1. A
				// NEW_COLUMN relation gives the added name, 0, the append name and append index+1.
				strValue = string.Format("{0},{1},{2},{3}"
					, ((int)cItem.ColumnType == (int)CFileAppendInfo.EColumnType.SOURCE)
					? cItem.GetColumnName_PathAppend() : cItem.NewColumnName
					, ((int)cItem.ColumnType == (int)CFileAppendInfo.EColumnType.SOURCE)
					? (cItem.RelationalIndex_PathSource + 1).ToString() : "0"
					, cItem.GetColumnName_PathAppend()
					, (cItem.RelationalIndex_PathAppend + 1).ToString());

				iniFile.WriteValue(
					"FIT_MERGE"
					, strKeyName
					, strValue);
			}

			//	出力情報
			iniFile.WriteValue(
				"OUTPUTS"
				, "OUTPUT"
				, this.PathExport_Absolute);
			// The output delimiter and line ending are always COMMA and CRLF, whatever the input
			// settings.
			iniFile.WriteValue(
				"OUTPUTS"
				, "FLDDELIMITER"
				, "COMMA");
			iniFile.WriteValue(
				"OUTPUTS"
				, "LINEDELIMITER"
				, "CRLF");
			iniFile.WriteValue(
				"OUTPUTS"
				, "ITEMS"
				, m_listExportColumnProperty.Count.ToString());

			ndxItemNo = 0;
			foreach (CExportColumnPropertyForFileAppend cItem in m_listExportColumnProperty) {
				strKeyName = string.Format("{0}{1}", "ITEMINFO", ++ndxItemNo);

				// Each ITEMINFOn holds the kind text from CCommon.GetEnumMessage, then
				// ColumnIndex+1 for SOURCE entries or 0 for others, then the output name. For
				// example, a SOURCE entry with ColumnIndex 2 and output name X yields the kind
				// text followed by ,3,X.
				strValue = string.Format("{0},{1},{2}"
					, CCommon.GetEnumMessage(cItem.ExportFileColumnKind, typeof(CFileAppendInfo.EExportFileColumnKind))
					, ((int)cItem.ExportFileColumnKind == (int)CFileAppendInfo.EExportFileColumnKind.SOURCE)
					? cItem.ColumnIndex + 1 : 0
					, cItem.OutputColumnName);

				iniFile.WriteValue(
					"OUTPUTS"
					, strKeyName
					, strValue);
			}

			return Result;
		}
		/// <summary>
		/// 実行時用の値のチェックを行う
		/// </summary>
		/// <returns>実行不可区分</returns>
		public CJobInfo.EErrCode_Execute CheckValuesForExecute() {
			// Checks stop at the first failure, in the order source, append, export directory, so
			// only one code is returned. The export file itself need not exist, only its
			// directory.
			CJobInfo.EErrCode_Execute Result = EErrCode_Execute.SUCCESS;

			//	基ファイルのパスチェック
			if (!CCommonFile.IsExistsPath(this.PathSource_Absolute)) {
				return CJobInfo.EErrCode_Execute.NOT_FOUND_SOURCE;
			}
			//	連結用ファイルのパスチェック
			if (!CCommonFile.IsExistsPath(this.PathAppend_Absolute)) {
				return CJobInfo.EErrCode_Execute.NOT_FOUND_APPEND;
			}
			//	出力ファイルのディレクトリが存在するかチェック
			string strParent = Path.GetDirectoryName(this.PathExport_Absolute);
			if (!CCommonFile.IsExistsPath(strParent)) {
				return CJobInfo.EErrCode_Execute.NOT_FOUND_EXPORT_DIRECTORY;
			}

			return Result;
		}
		/// <summary>
		/// パラメータファイルから各パスを読込む（テスト用）
		/// </summary>
		/// <param name="strPathParam"></param>
		/// <returns></returns>
		public bool ReadParamFile(string strPathParam) {
			// Each section is read only if the previous one loaded, and each path is stored as
			// soon as its section succeeds. A later failure therefore returns false with the
			// earlier paths already replaced. Fields are written directly, bypassing the setters,
			// so the delimiters are not re-guessed from the new extensions. The other values read
			// from the sections are discarded.
			bool Result = false;
			CIniParam iniParam = new CIniParam(strPathParam);
			CTextFileInfo inputInfo = new CTextFileInfo();
			CTextFileInfo outputInfo = new CTextFileInfo();
			CTextFileInfo fitMergeInfo = new CTextFileInfo();
			CFileTransform.EOuterJobType fileTransType = new CFileTransform.EOuterJobType();
			int targetcount = 0;
			bool Progress = false;
			//---
			bool compname = false;
			string compstr = "";
			List<CIniParam.SItemInfo> colList = new List<CIniParam.SItemInfo>();
			List<CIniParam.SFitInfo> fitList = new List<CIniParam.SFitInfo>();

			if (iniParam.LoadInputSection(inputInfo, ref fileTransType, ref Progress, ref targetcount)) {
				this.m_strPathSource = inputInfo.Path;

				if (iniParam.LoadOutputsSection(outputInfo, colList)) {
					this.m_strPathExport = outputInfo.Path;

					if (iniParam.LoadFitMergeSection(fitMergeInfo, ref compname, ref compstr, fitList)) {
						this.m_strPathAppend = fitMergeInfo.Path;

						Result = true;
					}
				}
			}
			return Result;
		}
		public override string GetJobInfoString() {
			// Appends three headed blocks holding the absolute source, append and output paths
			// after the base text, separated by CRLF.
			string Result = base.GetJobInfoString();
			Result += string.Format(
				"\r\n■{0}\r\n{1}\r\n■{2}\r\n{3}\r\n■{4}\r\n{5}\r\n"
				, "基ファイル", PathSource_Absolute
				, "連結用ファイル", PathAppend_Absolute
				, "出力ファイル", PathExport_Absolute);
			return Result;
		}

		/// <summary>
		/// 基ファイルの項目列を取得する
		/// </summary>
		/// <returns></returns>
		public bool GetSourceFieldLine() {
			// The row passed to GetFieldLine is 1 unless the data start is above 2, in which case
			// it is the row before the data start. For example, a start of 2 or less gives 1, and
			// a start of 5 gives 4.
			CReadFileInfo cReadFile = new CReadFileInfo(this.PathSource_Absolute);
			cReadFile.Separator = this.Separator_PathSource;
			cReadFile.NewLineCode = CSummaryInfo.ConvertToNewLineCode(this.m_eLineFeedCodeKind_PathSource);
			uint uRecord = 1;
			if (CFileAppendInfo.DEF_START_RECORD < this.m_unStartDataRecord_PathSource) {
				uRecord = this.m_unStartDataRecord_PathSource - 1;
			}
			bool Result = CDataMatchingInfo.GetFieldLine(cReadFile, this.ColumnExists_PathSource, this.m_lstColumn_PathSource, uRecord);
			return Result;
		}
		/// <summary>
		/// 連結用ファイルの項目を取得する
		/// </summary>
		/// <returns></returns>
		public bool GetAppendFieldLine() {
			// Same row rule as GetSourceFieldLine, applied to the append settings and the append
			// column list.
			CReadFileInfo cReadFile = new CReadFileInfo(this.PathAppend_Absolute);
			cReadFile.Separator = this.Separator_PathAppend;
			cReadFile.NewLineCode = CSummaryInfo.ConvertToNewLineCode(this.m_eLineFeedCodeKind_PathAppend);
			uint uRecord = 1;
			if (CFileAppendInfo.DEF_START_RECORD < this.m_unStartDataRecord_PathAppend) {
				uRecord = this.m_unStartDataRecord_PathAppend - 1;
			}
			bool Result = CDataMatchingInfo.GetFieldLine(cReadFile, this.ColumnExists_PathAppend, this.m_lstColumn_PathAppend, uRecord);
			return Result;
		}
		public bool IsRelatedColumn(CExportColumnPropertyForFileAppend Value) {
			// A SOURCE entry matches any relation whose source index equals its ColumnIndex,
			// whatever that relation's ColumnType; a NEW_COLUMN entry matches by added name.
			// APPEND entries, a null argument and an empty relation list all return false.
			if (Value == null) { return false; }	//	引数チェック
			//-------------------

			foreach (CFileAppendRelation item in m_cFileAppendRelationInfo.FileAppendRelation) {
				if (CFileAppendInfo.EExportFileColumnKind.SOURCE == Value.ExportFileColumnKind) {
					//	基ファイル
					if (Value.ColumnIndex != item.RelationalIndex_PathSource) {
						continue;
					}
					//	値が一致した
					return true;
				} else if (CFileAppendInfo.EExportFileColumnKind.NEW_COLUMN == Value.ExportFileColumnKind) {
					//	新規追加項目
					if (Value.ColumnName != item.NewColumnName) {
						continue;
					}
					//	値が一致した
					return true;
				}
			}
			return false;
		}
		public bool IsRelatedColumn(int ndxColumn, string strItemName) {
			// ndxColumn counts source columns first, then added columns. Below the source list
			// size it is compared with the source index of SOURCE relations. Otherwise the offset
			// into NewColumns must be in range before strItemName is compared with NEW_COLUMN
			// relations. For example, 3 source names and ndxColumn 4 give offset 1, which needs at
			// least 2 added names.
			bool Result = false;

			if (ndxColumn < this.m_lstColumn_PathSource.Count) {
				//	基ファイルの項目
				foreach (CFileAppendRelation cItem in this.m_cFileAppendRelationInfo.FileAppendRelation) {
					//		タイプ比較
					if (cItem.ColumnType == CFileAppendInfo.EColumnType.SOURCE) {
						//	項目比較
						if (ndxColumn == cItem.RelationalIndex_PathSource) {
							Result = true;
							break;
						}
					}
				}
			} else {
				//	新規追加項目
				ndxColumn = ndxColumn - this.m_lstColumn_PathSource.Count;
				if (ndxColumn < this.m_cFileAppendRelationInfo.NewColumns.Count) {
					foreach (CFileAppendRelation cItem in this.m_cFileAppendRelationInfo.FileAppendRelation) {
						//		タイプ比較
						if (cItem.ColumnType == CFileAppendInfo.EColumnType.NEW_COLUMN) {
							//	項目比較
							if (strItemName == cItem.NewColumnName) {
								Result = true;
								break;
							}
						}
					}
				}
			}
			return Result;
		}
		public bool IsExportColumn(
					CFileAppendInfo.EExportFileColumnKind eColType
					, int ndxColumn
					, string strItemName) {
			// SOURCE with an index inside the source list checks export entries by index. Anything
			// else, including SOURCE past the list or APPEND, falls to a name match against
			// NEW_COLUMN export entries.
			bool Result = false;

			if ((CFileAppendInfo.EExportFileColumnKind.SOURCE == eColType)
				&& (ndxColumn < this.m_lstColumn_PathSource.Count)) {
				//	基ファイルの項目
				foreach (CExportColumnPropertyForFileAppend cItem in this.m_listExportColumnProperty) {
					//		タイプ比較
					if (cItem.ExportFileColumnKind == CFileAppendInfo.EExportFileColumnKind.SOURCE) {
						//	項目比較
						if (ndxColumn == cItem.ColumnIndex) {
							Result = true;
							break;
						}
					}
				}
			} else {
				//	新規追加項目
				foreach (CExportColumnPropertyForFileAppend cItem in this.m_listExportColumnProperty) {
					//		タイプ比較
					if (cItem.ExportFileColumnKind == CFileAppendInfo.EExportFileColumnKind.NEW_COLUMN) {
						//	項目比較
						if (strItemName == cItem.ColumnName) {
							Result = true;
							break;
						}
					}
				}
			}
			return Result;
		}
		/// <summary>
		/// 新規追加項目が出力リスト中にあるかどうかを検出し、
		/// 新規追加項目がなくなっていたら、出力リストから削除する
		/// </summary>
		public void VerifyNewColumnsInExportList() {
			// Only NEW_COLUMN export entries can be removed, and only when their ColumnName equals
			// none of NewColumns under exact, case-sensitive comparison. For example, once A is no
			// longer in NewColumns, the export entry A is removed, while SOURCE and APPEND entries
			// stay.
			bool nowExists = false;

			//	降順にしないと、削除した際にインデックスがずれてしまうので
			for (int intDesc = this.m_listExportColumnProperty.Count - 1; 0 <= intDesc; intDesc--) {
				if (this.m_listExportColumnProperty[intDesc].ExportFileColumnKind == CFileAppendInfo.EExportFileColumnKind.NEW_COLUMN) {
					//	新規追加項目なら、存在するかチェック
					nowExists = false;
					foreach (string strNewCol in this.m_cFileAppendRelationInfo.NewColumns) {
						if (this.m_listExportColumnProperty[intDesc].ColumnName == strNewCol) {
							nowExists = true;
							break;
						}
					}
					//		新規追加項目が存在しなかったら削除
					if (nowExists == false) {
						this.m_listExportColumnProperty.RemoveAt(intDesc);
					}
				}
			}
		}

		public int GetRelationalIndex_PathAppend(CExportColumnPropertyForFileAppend Value) {
			// Uses the same matching as IsRelatedColumn(Value) but returns the append index of the
			// first matching relation, or -1 when nothing matches or the entry is APPEND.
			foreach (CFileAppendRelation item in m_cFileAppendRelationInfo.FileAppendRelation) {
				if (CFileAppendInfo.EExportFileColumnKind.SOURCE == Value.ExportFileColumnKind) {
					//	基ファイル
					if (Value.ColumnIndex != item.RelationalIndex_PathSource) {
						continue;
					}
					//	値が一致した
					return item.RelationalIndex_PathAppend;
				} else if (CFileAppendInfo.EExportFileColumnKind.NEW_COLUMN == Value.ExportFileColumnKind) {
					//	新規追加項目
					if (Value.ColumnName != item.NewColumnName) {
						continue;
					}
					//	値が一致した
					return item.RelationalIndex_PathAppend;
				}
			}
			return -1;
		}
		/// <summary>
		/// 基ファイルのデータを取得する
		/// </summary>
		/// <param name="lstItem">基ファイルの項目と新規追加項目の一覧</param>
		/// <returns>true:成功、false:失敗</returns>
		public bool GetSourceFieldData(out List<CExportColumnPropertyForFileAppend> lstItem) {
			// lstItem becomes an empty list before reading. On an exception, false is returned and
			// lstItem still holds any entries added before the failure.
			lstItem = null;
			try {
				lstItem = new List<CExportColumnPropertyForFileAppend>();

				uint uRecord = 0;
				// A data start of 2 passes 1 to the reader, and a start of 5 passes 4; without a
				// header, 0 is passed.
				if (CJobInfo.EColumnRecordExists.EXISTS == this.ColumnExists_PathSource) {
					//	項目行がある場合、項目行から読込
					uRecord = this.m_unStartDataRecord_PathSource - 1;
				} else {
					//	項目行がない場合、先頭から読込
					uRecord = 0;
				}

				//	ファイル読込情報の構造体
				CReadFileInfo cReadFile = new CReadFileInfo(this.PathSource_Absolute);
				cReadFile.Separator = this.Separator_PathSource;
				cReadFile.NewLineCode = CSummaryInfo.ConvertToNewLineCode(this.m_eLineFeedCodeKind_PathSource);

				//	必要なレコードを格納しておく
				int ndx;
				CDataFileMngr clsDataKeeper = new CDataFileMngr(cReadFile, uRecord, 1000);
				uint uCount = clsDataKeeper.ColumnCount;
				// Columns past the cap are not listed; for example, a 300-column file yields
				// entries for indexes 0 to 254 only.
				if (255<clsDataKeeper.ColumnCount) {
					//	出力項目が 256以上
					uCount = 255;
				}
				for (int ndxCol = 0; ndxCol < (long)uCount; ++ndxCol) {
					CExportColumnPropertyForFileAppend clsOneItem
						= new CExportColumnPropertyForFileAppend();
					clsOneItem.ColumnIndex = ndxCol;
					clsOneItem.No = ndxCol + 1;
					clsOneItem.ExportFileColumnKind = CFileAppendInfo.EExportFileColumnKind.SOURCE;
					// Without a header, names are built from the 1-based column number with three
					// digits, so column index 0 becomes 項目001.
					if (CJobInfo.EColumnRecordExists.EXISTS == this.ColumnExists_PathSource) {
						//	項目行が存在する場合、項目行の値から
						clsOneItem.ColumnName = clsDataKeeper.GetItemName(ndxCol);
					} else {
						//	項目行が存在しない場合、仮の項目名を付ける
						clsOneItem.ColumnName = string.Format("項目{0:D3}", ndxCol+1);
					}
					//	レコードの情報を取得
					for (ndx=0; ndx<clsDataKeeper.RowCount; ndx++) {
						//	>>>>>>カンマ、改行LFの入ったデータ
						clsOneItem.Data.Add(clsDataKeeper.GetRawData(ndx, ndxCol));
					}
					lstItem.Add(clsOneItem);
				}

				//--- 新規追加項目を追加する
				int indexNewColInfo = (int)clsDataKeeper.ColumnCount + 1;
				foreach (string strNewCol in this.m_cFileAppendRelationInfo.NewColumns) {
					CExportColumnPropertyForFileAppend clsOneItem
						= new CExportColumnPropertyForFileAppend();
					clsOneItem.ColumnIndex = 0;
					clsOneItem.No = indexNewColInfo++;
					clsOneItem.ExportFileColumnKind = CFileAppendInfo.EExportFileColumnKind.NEW_COLUMN;
					clsOneItem.ColumnName = strNewCol;
					lstItem.Add(clsOneItem);
				}

				//---
				this.m_lstColumn_PathSource.Clear();
				foreach (CExportColumnPropertyForFileAppend clsOne in lstItem) {
					this.m_lstColumn_PathSource.Add(clsOne.ColumnName);
				}
			} catch (System.Exception) {
				return false;
			}
			return true;
		}
		/// <summary>
		/// 連結用ファイルのデータを取得する
		/// </summary>
		/// <param name="lstItem">連結用ファイルの項目の一覧</param>
		/// <returns>true:成功、false:失敗</returns>
		public bool GetAppendFieldData(out List<CExportColumnPropertyForFileAppend> lstItem) {
			// Reading starts at the same row as in GetSourceFieldData, but there is no column cap.
			// Names always come from GetItemName, even when the append file has no header row.
			// m_lstColumn_PathAppend is not updated here.
			lstItem = null;
			try {
				lstItem = new List<CExportColumnPropertyForFileAppend>();

				uint uRecord = 0;
				if (CJobInfo.EColumnRecordExists.EXISTS == this.ColumnExists_PathAppend) {
					//	項目行がある場合、項目行から読込
					uRecord = this.m_unStartDataRecord_PathAppend - 1;
				} else {
					//	項目行がない場合、先頭から読込
					uRecord = 0;
				}

				//	ファイル読込情報の構造体
				CReadFileInfo cReadFile = new CReadFileInfo(this.PathAppend_Absolute);
				cReadFile.Separator = this.Separator_PathAppend;
				cReadFile.NewLineCode = CSummaryInfo.ConvertToNewLineCode(this.m_eLineFeedCodeKind_PathAppend);

				//	必要なレコードを格納しておく
				int ndx;
				CDataFileMngr clsDataKeeper = new CDataFileMngr(cReadFile, uRecord, 1000);
				for (int ndxCol = 0; ndxCol < clsDataKeeper.ColumnCount; ++ndxCol) {
					CExportColumnPropertyForFileAppend clsOneItem
						= new CExportColumnPropertyForFileAppend();
					clsOneItem.ColumnIndex = ndxCol;
					clsOneItem.No = ndxCol + 1;
					clsOneItem.ExportFileColumnKind = CFileAppendInfo.EExportFileColumnKind.APPEND;
					clsOneItem.ColumnName = clsDataKeeper.GetItemName(ndxCol);
					//	レコードの情報を取得
					for (ndx=0; ndx<clsDataKeeper.RowCount; ndx++) {
						//	>>>>>>カンマ、改行LFの入ったデータ
						clsOneItem.Data.Add(clsDataKeeper.GetRawData(ndx, ndxCol));
					}
					lstItem.Add(clsOneItem);
				}
			}catch(System.Exception){
				return false;
			}
			return true;
		}

		public List<string> GetExportColumnsList() {
			// Returns append column names first, then the added names, with duplicates kept. The
			// list is new on each call, so changing it leaves the job's lists untouched.
			List<string> lstColumnNames = new List<string>();
			//	連結用項目、新規追加項目を出力可能リストに加える
			foreach (string strColName in this.m_lstColumn_PathAppend) {
				lstColumnNames.Add(strColName);
			}
			foreach (string strColName in this.m_cFileAppendRelationInfo.NewColumns) {
				lstColumnNames.Add(strColName);
			}
			return lstColumnNames;
		}

		/// <summary>
		/// 出力項目リストの、BF相当の項目名を、項目名に再設定する。
		/// </summary>
		public void ResetExportColumnsNames() {
			// Precondition: m_lstColumn_PathSource must cover the ColumnIndex of every SOURCE
			// entry, or the indexer throws ArgumentOutOfRangeException. Both the column name and
			// the output name are reset, so any custom output name is lost.
			foreach (CExportColumnPropertyForFileAppend infoColItem in this.m_listExportColumnProperty) {
				if (CFileAppendInfo.EExportFileColumnKind.SOURCE == infoColItem.ExportFileColumnKind) {
					//	項目名をリセット
					infoColItem.ColumnName = this.m_lstColumn_PathSource[infoColItem.ColumnIndex];
					infoColItem.OutputColumnName = this.m_lstColumn_PathSource[infoColItem.ColumnIndex];
				}
			}
		}
		public static CFileAppendInfo.EColumnType ConvertExportFileColumnKind2ColumnType(
													CFileAppendInfo.EExportFileColumnKind eExportFileColumnKind) {
			// APPEND has no column type of its own and maps to SOURCE, as does any undefined value
			// through default.
			CFileAppendInfo.EColumnType eColumnType = CFileAppendInfo.EColumnType.SOURCE;
			switch (eExportFileColumnKind) {
			case EExportFileColumnKind.SOURCE:
				eColumnType = CFileAppendInfo.EColumnType.SOURCE;
				break;
			case EExportFileColumnKind.NEW_COLUMN:
				eColumnType = CFileAppendInfo.EColumnType.NEW_COLUMN;
				break;
			case EExportFileColumnKind.APPEND:
			default:
				eColumnType = CFileAppendInfo.EColumnType.SOURCE;
				break;
			}
			return eColumnType;
		}
	#endregion
	}
}
