/*
 * Describes the format of one delimited text file: its path, field separator, line terminator,
 * whether it has a row of item names, and the row numbers of that name row and of the first data
 * row. The DataPosition and NamePosition setters keep the name row in front of the data row by
 * adjusting the other value, and can switch the name record off. ToReadFileInfo converts these
 * settings into a CReadFileInfo with a fixed encoding and line size. CIniParam fills instances
 * from parameter sections.
 */
namespace DRAVAVEX.DorriNia
{
  //============================================================================
  public class CTextFileInfo
  {
    //------------------------------------------------------------------------
    // レコード区切り記号のタイプ
    //------------------------------------------------------------------------
    public enum ETerminatorType {
      /// <summary>
      /// NOTDEFINE (0) is what CIniParam's lookup returns for an unknown keyword.
      /// </summary>
      ETERMTYPE_NOTDEFINE = 0,
      ETERMTYPE_CRLF,
      ETERMTYPE_LF,
      ETERMTYPE_CR,
      ETERMTYPE_BOTTOM
    }

    //------------------------------------------------------------------------
    // データ区切り記号のタイプ
    //------------------------------------------------------------------------
    public enum ESeparatorType {
      ESEPATYPE_NOTDEFINE = 0,
      ESEPATYPE_COMMA,
      ESEPATYPE_TAB,
      ESEPATYPE_BOTTOM
    }

    //------------------------------------------------------------------------
    // 項目名レコードの有無
    //------------------------------------------------------------------------
    public enum ENameRecord {
      ENMREC_NOTDEFINE = 0,
      ENMREC_HAVE_NAME,
      ENMREC_NOTHAVE_NAME,
      ENMREC_BOTTOM
    }

    //========================================================================
    // メンバー変数
    //------------------------------------------------------------------------
    protected string                m_strFilePath    = "";
    protected ESeparatorType        m_eSeparator     = ESeparatorType.ESEPATYPE_COMMA;
    protected ETerminatorType       m_eTerminator    = ETerminatorType.ETERMTYPE_CRLF;
    protected ENameRecord           m_eHaveName      = ENameRecord.ENMREC_HAVE_NAME;
    /// <summary>
    /// Row numbers count from 1. A name row of 0 means there is no name row, which is how the
    /// DataPosition setter uses it.
    /// </summary>
    protected uint                  m_unPosDataStart = 2;
    protected uint                  m_unPosNames     = 1;

    //========================================================================
    // コンストラクタ
    //------------------------------------------------------------------------
    public CTextFileInfo()
    {
      m_strFilePath    = "";
      m_eSeparator     = ESeparatorType.ESEPATYPE_COMMA;
      m_eTerminator    = ETerminatorType.ETERMTYPE_CRLF;
      m_eHaveName      = ENameRecord.ENMREC_HAVE_NAME;
      m_unPosDataStart = 2;
      m_unPosNames     = 1;
    }

    //------------------------------------------------------------------------
    public CTextFileInfo( CTextFileInfo objTextFileInfo )
    {
      // Reads through the getters and writes the fields directly, so the row pair is copied as it
      // is, without the adjustments the setters would make.
      m_strFilePath    = objTextFileInfo.Path;
      m_eSeparator     = objTextFileInfo.Separator;
      m_eTerminator    = objTextFileInfo.Terminator;
      m_eHaveName      = objTextFileInfo.HaveName;
      m_unPosDataStart = objTextFileInfo.DataPosition;
      m_unPosNames     = objTextFileInfo.NamePosition;
    }

    //========================================================================
    // プロパティー
    //------------------------------------------------------------------------
    // ファイルパス(ファイル名を含む)
    //------------------------------------------------------------------------
    public string Path
    {
      get {
        return m_strFilePath;
      }
      set {
        m_strFilePath = value;
      }
    }

    //------------------------------------------------------------------------
    // 区切り文字
    //------------------------------------------------------------------------
    public ESeparatorType Separator
    {
      get {
        return m_eSeparator;
      }
      set {
        m_eSeparator = value;
      }
    }

    //------------------------------------------------------------------------
    // レコード区切り文字
    //------------------------------------------------------------------------
    public ETerminatorType Terminator
    {
      get {
        return m_eTerminator;
      }
      set {
        m_eTerminator = value;
      }
    }

    //------------------------------------------------------------------------
    // 命名レコードの有無
    //------------------------------------------------------------------------
    public ENameRecord HaveName
    {
      get {
        return m_eHaveName;
      }
      set {
        m_eHaveName = value;
      }
    }

    //------------------------------------------------------------------------
    // データ開始行
    //------------------------------------------------------------------------
    public uint DataPosition
    {
      get {
        return m_unPosDataStart;
      }
      set {
        // A value of 0 is ignored. Both branches end with the name row directly before the data
        // row: data 5 gives names 4. Only data 1 makes the name row 0 and also sets HaveName to
        // NOTHAVE_NAME. HaveName is never set back to HAVE_NAME here.
        if ( value > 0 ) {
          m_unPosDataStart = value;
          if ( value <= m_unPosNames ) {
            m_unPosNames = value - 1;
            if ( m_unPosNames == 0 ) {
              m_eHaveName = ENameRecord.ENMREC_NOTHAVE_NAME;
            }
          } else {
            m_unPosNames = value - 1;
          }
        }
      }
    }

    //-------------------------------------------------------------------------
    // 項目名行
    //-------------------------------------------------------------------------
    public uint NamePosition
    {
      get {
        return m_unPosNames;
      }
      set {
        // A value of 0 is ignored. The data row moves only when the name row reaches or passes it:
        // with data at 2, names 3 moves data to 4. With data at 5, names 2 leaves data at 5, so a
        // gap between the two rows can remain.
        if ( value > 0 ) {
          m_unPosNames = value;
          if ( value >= m_unPosDataStart ) {
            m_unPosDataStart = value + 1;
          }
        }
      }
    }

    //-------------------------------------------------------------------------
    /// <summary>
    /// 規定のフォーマットに合わせた読み出し情報に変換して返します。
    /// </summary>
    public CReadFileInfo ToReadFileInfo()
    {
      // The encoding is always Shift_JIS and the line limit is 8 * 1024 = 8192, whatever the
      // parameter file says.
      CReadFileInfo objReadFileInfo = new CReadFileInfo();
      objReadFileInfo.FilePath = m_strFilePath;
      objReadFileInfo.EncodeType = SCFileDifine.EEncodeType.SHIFT_JIS;
      objReadFileInfo.LineMaxSize = 8 * 1024;
      // NOTDEFINE and BOTTOM have no case, so NewLineCode is not assigned here for them.
      switch ( m_eTerminator ) {
      case ETerminatorType.ETERMTYPE_CRLF:
        objReadFileInfo.NewLineCode = SCFileDifine.ENewLineCode.CRLF;
        break;
      case ETerminatorType.ETERMTYPE_LF :
        objReadFileInfo.NewLineCode = SCFileDifine.ENewLineCode.LF;
        break;
      case ETerminatorType.ETERMTYPE_CR :
        objReadFileInfo.NewLineCode = SCFileDifine.ENewLineCode.CR;
        break;
      }
      // Only comma and tab are mapped; for any other value the Separator of the new object is not
      // assigned here.
      switch ( m_eSeparator ) {
      case ESeparatorType.ESEPATYPE_COMMA:
        objReadFileInfo.Separator = ',';
        break;
      case ESeparatorType.ESEPATYPE_TAB :
        objReadFileInfo.Separator = '\t';
        break;
      }

      return objReadFileInfo;
    }
  }
}
