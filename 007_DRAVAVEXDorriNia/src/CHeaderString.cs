/*
 * Holds shared state for header and page output: text values for header placeholders, page numbers
 * and counts, page formats, level selection and record counters. Other code fills and reads these
 * through public properties and fields. The constructor sets defaults and creates the header,
 * table format and data objects, which are exposed read-only through ObjHeader, ObjFormat and
 * Data.
 */
namespace DRAVAVEX {
	/// <summary>
	/// Class If proper package all of the item in the form,describ operation method for the value of this class.
	/// </summary>
	[datHOS.datHOS("CHeaderString", Ver = "3.0.0.0", UpDate = "28.6.20 16:51")]
	public class CHeaderString {
		//プロパティ領域 //
		//入力項目の配列みたいな物。
		
		//---- 定義 ----
		// ヘッダ領域
		// 項目の数
		public const int COUNT_HEADER_ITEM = 14;
		/// <summary>
		/// Builds a new pair on every read from the current values, with m_Hor first and m_Ver
		/// second.
		/// </summary>
		public CDxPair<int> HorAndVer{ get{ return new CDxPair<int>( m_Hor, m_Ver ); } }
		/// <summary>
		/// Also built fresh on each read, with the width format first and the vertical format
		/// second.
		/// </summary>
		public CDxPair<EPAGEFORMAT> ePageFormat{ get{ return new CDxPair<EPAGEFORMAT>( m_ePageWid, m_ePageVer ); } }
		
		/// <summary>
		/// The three objects are assigned only in the constructor and have no setter, so every
		/// caller gets the same instances for the lifetime of this object.
		/// </summary>
		public CObjHeader ObjHeader{ get{ return m_ObjHeader; } }
		public CTableFormat ObjFormat{ get{ return m_Format; } }
		public CData Data{ get{ return m_DataProperty; } }
		
		public int INDEXLEVEL{ get; set; }

		public string _ItemName{ get; set; }
		public string T1{ get; set; }
		public string T2{ get; set; }
		public string Tag{ get; set; }
		public string Unit{ get; set; }
		public string Data1{ get; set; }
		public string Data2{ get; set; }
		public string Data3{ get; set; }
		public string Data4{ get; set; }
		public string Data5{ get; set; }
		public string Data6{ get; set; }
		public CDxPair<int> PageHM{ get; set; }
		public string Print1{ get; set; }
		public string Print2{ get; set; }
		public string FDate1_8{ get; set; }
		public string FTime9_14{ get; set; }
		public string FDataPath{ get; set; }
		public string FDataName { get; set; }
		public string FDate1_8_15_10{ get; set; }
		public string FTime9_14_21_6{ get; set; }
		public string PageHealder{ get; set; }
		public int m_PageVer1 { get; set; }
		public int m_PageVer2 { get; set; }
		public int m_PageWid1 { get; set; }
		public int m_PageWid2 { get; set; }

		public EPAGEFORMAT m_ePageWid { get; set; }
		public EPAGEFORMAT m_ePageVer { get; set; }
		public EPAGEFORMAT m_ePageHideWid { get; set; }
		public EPAGEFORMAT m_ePageHideVer { get; set; }

		private CObjHeader m_ObjHeader;
		private CTableFormat m_Format;
		private CData m_DataProperty;

		public int		m_Ver{ get; set; }
		public int		m_Hor{ get; set; }

		public int		m_selectLevelNo;
		public string	m_selectLevelName = "";
		public string	printLevelName = "";

		public string _QunatifyItemName { get; set; }

		// 計算結果の調整 - 数え上げのバグ対応
		public long		iTotalCount;
		public string	m_OutFileName = "";
		
		public dnaCommon.HOS.CLicense	License;

		/// <summary>
		/// Not set by the constructor, so it stays null until other code assigns it.
		/// </summary>
		public CDxPair<int> HorAndVerHoid; // ヘッダーとフッターのマージン

		public int		nRow;
		public int		nCol;
		public int		m_iDataCount;
		public int		m_iLevel;
		public int		m_iBeforeLevel;
		public int		m_iLevelID;
		public long		nPageNumber;
		public long		nTotalPageNumber;
		public long		nCountAllPages;
		public long		nTotalRecord;
		
		/// <summary>
		/// The list is created with the object, but objQaInfo stays null until it is assigned.
		/// </summary>
		public CQaInfoList	aQaInfoList = new CQaInfoList();
		public CQaInfo		objQaInfo;

		public CEditableTable	m_pEditableTable;

		/// <summary>
		/// Defaults to false.
		/// </summary>
		public bool CHECK_PageCount{ get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CHeaderString () {
			// Starts empty rather than null. Both hidden page formats default to PAGE_1, while
			// m_ePageWid and m_ePageVer keep the enum's zero value.
			PageHealder = "";
			m_ePageHideVer = EPAGEFORMAT.PAGE_1;
			m_ePageHideWid = EPAGEFORMAT.PAGE_1;

			_QunatifyItemName = "";

			m_selectLevelNo = 0;

			// These fields have no initializer, so each of the three objects is created here once
			// per instance.
			if( m_ObjHeader == null ) {
				m_ObjHeader = new CObjHeader();
			}
			if( m_Format == null ) {
				m_Format = new CTableFormat();
			}
			if( m_DataProperty == null ) {
				m_DataProperty = new CData();
			}
		}
	}
}
