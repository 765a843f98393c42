/*
 * Turns one job's parameter file into the settings CFileTransform needs: CTextFileInfo file
 * formats, enum values, column numbers and item lists. The constructor opens the file once through
 * CIniFile and keeps it in m_objParam, and every Load... method reads its own section from it.
 * Text values become enums through the private _Enum... lookups, which scan a small table of
 * Skeywd pairs and fall back to a NOTDEFINE value when nothing matches. The Load methods write
 * into objects, lists and ref parameters that the caller owns. Their bool result tells whether the
 * keys the section needs were found.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
  //============================================================================
  public class CIniParam
  {
    //==========================================================================
    private struct Skeywd
    {
      /// <summary>
      /// Keyword text as it must appear in the parameter file. The == comparison in the lookups is
      /// ordinal and case-sensitive, so "comma" does not match "COMMA".
      /// </summary>
      public string strKey;
      /// <summary>
      /// Enum value stored as an int, so one struct type can serve every lookup table; each
      /// _Enum... method casts it back to its own enum type.
      /// </summary>
      public int    nKeyValue;

      //------------------------------------------------------------------------
      public Skeywd( string str, int value )
      {
        this.strKey    = str;
        this.nKeyValue = value;
      }
    }

    //==========================================================================
    public const string STR_SECT_INPUT       = "INPUT";
    public const string STR_SECT_SUMMARIZE   = "SUMMARIZE";
    public const string STR_SECT_CLASSIFY    = "CLASSIFY";
    public const string STR_SECT_JOIN_APPEND = "JOIN_APPEND";
    /// <summary>
    /// Formatted with the join section number, e.g. 2 gives "JOIN2"; LoadJoinSection builds its
    /// section name this way.
    /// </summary>
    public const string STR_SECT_JOIN_FMT    = "JOIN{0}";
    public const string STR_SECT_FIT_MERGE   = "FIT_MERGE";
    public const string STR_SECT_OUTPUTS     = "OUTPUTS";
    public const string STR_SECT_ERROR       = "ERROR";
    public const string STR_SECT_RESULT      = "RESULT";
    //--------------------------------------------------------------------------
    public const string STR_KEY_TYPE         = "TYPE";
    public const string STR_KEY_SOURCE       = "SOURCE";
    public const string STR_KEY_ITEMRECORD   = "ITEMRECORD";
    public const string STR_KEY_FLDDELIMITER = "FLDDELIMITER";
    public const string STR_KEY_LINEDELIMITER= "LINEDELIMITER";
    public const string STR_KEY_DATASTART    = "DATASTART";
    public const string STR_KEY_TARGETCOUNT  = "TARGETCOUNT";
    public const string STR_KEY_PROGRESS     = "PROGRESS";
    //--------------------------------------------------------------------------
    public const string STR_KEY_TARGET       = "TARGET";
    public const string STR_KEY_NUMITEM      = "NUMITEM";
    public const string STR_KEY_COUNT        = "COUNT";
    public const string STR_KEY_LIMIT        = "LIMIT";
    //--------------------------------------------------------------------------
    public const string STR_KEY_BASENAME     = "BASENAME";
    public const string STR_KEY_OPERATION    = "OPERATION";
    public const string STR_KEY_ORDER        = "ORDER";
    public const string STR_KEY_MASTERS      = "MASTERS";
    public const string STR_KEY_APPEND       = "APPEND";
    public const string STR_KEY_WILDCARD     = "WILDCARD";
    //--------------------------------------------------------------------------
    public const string STR_KEY_FILEID       = "FILEID";
    public const string STR_KEY_MASTER       = "MASTER";
    public const string STR_KEY_MATCHING     = "MATCHING";
    public const string STR_KEY_KEYITEM      = "KEYITEM";
    public const string STR_KEY_FILTERITEM   = "FILTERITEM";
    public const string STR_KEY_CONDITION    = "CONDITION";
    public const string STR_KEY_FILTERVALUE  = "FILTERVALUE";
    public const string STR_KEY_VALUETYPE    = "VALUETYPE";
    //--------------------------------------------------------------------------
    public const string STR_KEY_COMPNAME     = "COMPNAME";
    public const string STR_KEY_FITTINGS     = "FITTINGS";
    /// <summary>
    /// Formatted with 1, 2, ... up to the FITTINGS count, giving FITITEM1, FITITEM2, and so on.
    /// </summary>
    public const string STR_KEY_FITITEM_FMT  = "FITITEM{0}";
    //--------------------------------------------------------------------------
    public const string STR_KEY_FOLDER       = "FOLDER";
    public const string STR_KEY_OUTPUT       = "OUTPUT";
    public const string STR_KEY_ITEMS        = "ITEMS";
    /// <summary>
    /// Formatted with 1 up to the ITEMS count of OUTPUTS, giving ITEMINFO1, ITEMINFO2, and so on.
    /// </summary>
    public const string STR_KEY_ITEMINFO_FMT = "ITEMINFO{0}";
    //--------------------------------------------------------------------------
    public const string STR_KEY_ERRNO        = "ERRNO";
    public const string STR_KEY_FUNC         = "FUNC";
    public const string STR_KEY_ERRMSG       = "ERRMSG";
    //--------------------------------------------------------------------------
    public const string STR_VAL_COMMA        = "COMMA";
    public const string STR_VAL_TAB          = "TAB";
    //--------------------------------------------------------------------------
    public const string STR_VAL_CRLF         = "CRLF";
    public const string STR_VAL_LF           = "LF";
    public const string STR_VAL_CR           = "CR";
    //--------------------------------------------------------------------------
    public const string STR_VAL_TRUE         = "TRUE";
    public const string STR_VAL_FALSE        = "FALSE";
    //--------------------------------------------------------------------------
    public const string STR_VAL_ON           = "ON";
    public const string STR_VAL_OFF          = "OFF";
    //--------------------------------------------------------------------------
    public const string STR_VAL_APPEND       = "APPEND";
    public const string STR_VAL_JOIN         = "JOIN";
    public const string STR_VAL_PLUS_APPEND  = "+APPEND";
    public const string STR_VAL_APPEND_PLUS  = "APPEND+";
    public const string STR_VAL_JOIN_PLUS    = "JOIN+";
    //--------------------------------------------------------------------------
    public const string STR_VAL_DEFAULT      = "DEFAULT";
    public const string STR_VAL_BASE         = "BASE";
    public const string STR_VAL_MASTER       = "MASTER";
    //--------------------------------------------------------------------------
    public const string STR_VAL_EQ           = "EQ";
    public const string STR_VAL_NE           = "NE";
    public const string STR_VAL_GT           = "GT";
    public const string STR_VAL_GE           = "GE";
    public const string STR_VAL_LE           = "LE";
    public const string STR_VAL_LT           = "LT";
    //--------------------------------------------------------------------------
    public const string STR_VAL_TXT          = "TXT";
    public const string STR_VAL_NUM          = "NUM";
    //--------------------------------------------------------------------------
    public const string STR_VAL_LEFT         = "LEFT";
    public const string STR_VAL_EQUAL        = "EQUAL";
    public const string STR_VAL_NOTEQ        = "NOTEQ";
    //--------------------------------------------------------------------------
    public const string STR_VAL_ALLCSV       = "*.csv";
    //--------------------------------------------------------------------------
    public const string STR_VAL_NODATA       = "";
    //--------------------------------------------------------------------------
    public const string STR_VAL_FTINPUT      = "BF";
    /// <summary>
    /// Format string with one numeric placeholder.
    /// </summary>
    public const string STR_VAL_FTMASTER_FMT = "M{0}";
    public const string STR_VAL_FTNEWITEM    = "NF";
    public const string STR_VAL_FTMERGE      = "AF";

    public const int ZERO_COUNT       = 0;
    public const int NO_FILTER        = 0;
    /// <summary>
    /// Default first data row when DATASTART is not given; it equals CTextFileInfo's own default of
    /// 2, so the name row stays at 1.
    /// </summary>
    public const int DATA_START_RECORD= 2;

    //==========================================================================
    private CIniFile m_objParam = null;

    //------------------------------------------------------------------------
    public CIniParam( string strParameter )
    {
      // The catch takes every exception from opening the file or deleting its sections, so the
      // constructor itself does not throw.
      try {
        m_objParam = new CIniFile( strParameter );
        // Clearing the ERROR and RESULT sections first means a report written after this run never
        // shows an error or files left over from an earlier run.
        m_objParam.DeleteSection( STR_SECT_ERROR );
        m_objParam.DeleteSection( STR_SECT_RESULT );
      } catch( Exception ) {
        // パラメータファイルが開けません
      }

    }

    //------------------------------------------------------------------------
    private CFileTransform.EOuterJobType _EnumJobType( string strKeyValue )
    {
      // The keywords are the section-name constants, so TYPE=JOIN_APPEND selects the join/append
      // job, and likewise for FIT_MERGE, SUMMARIZE and CLASSIFY. INPUT, OUTPUTS, ERROR and RESULT
      // have no entry here, so they give NOTDEFINE.
      Skeywd[] keyword= new Skeywd[]{
        new Skeywd( STR_SECT_JOIN_APPEND, (int)CFileTransform.EOuterJobType.EOTJOB_TYPE_JOIN_APPEND  ),
        new Skeywd( STR_SECT_FIT_MERGE,   (int)CFileTransform.EOuterJobType.EOTJOB_TYPE_FIT_MERGE    ),
        new Skeywd( STR_SECT_SUMMARIZE,   (int)CFileTransform.EOuterJobType.EOTJOB_TYPE_SUMMARIZE    ),
        new Skeywd( STR_SECT_CLASSIFY,    (int)CFileTransform.EOuterJobType.EOTJOB_TYPE_CLASSIFY     )
      };

      // デフォルト値
      CFileTransform.EOuterJobType eJob = CFileTransform.EOuterJobType.EOTJOB_TYPE_NOTDEFINE;

      // The scan stops at the first exact match; with no match the NOTDEFINE default set above is
      // returned. The other _Enum... methods scan their tables in the same way.
      foreach ( Skeywd data in keyword ) {
        if ( data.strKey == strKeyValue ) {
          eJob = (CFileTransform.EOuterJobType)data.nKeyValue;
          break;
        }
      }

      return eJob;
    }

    //------------------------------------------------------------------------
    private CTextFileInfo.ESeparatorType _EnumSeparatorType( string strKeyValue )
    {
      // Only COMMA and TAB are known. Any other value, e.g. "SEMICOLON", gives NOTDEFINE, and
      // ToReadFileInfo's separator switch has no case for NOTDEFINE.
      Skeywd[] keyword= new Skeywd[]{
        new Skeywd( STR_VAL_COMMA,  (int)CTextFileInfo.ESeparatorType.ESEPATYPE_COMMA ),
        new Skeywd( STR_VAL_TAB,    (int)CTextFileInfo.ESeparatorType.ESEPATYPE_TAB   )
      };

      // デフォルト値
      CTextFileInfo.ESeparatorType eSeparator = CTextFileInfo.ESeparatorType.ESEPATYPE_NOTDEFINE;

      foreach ( Skeywd data in keyword ) {
        if ( data.strKey == strKeyValue ) {
          eSeparator = (CTextFileInfo.ESeparatorType)data.nKeyValue;
          break;
        }
      }

      return eSeparator;
    }

    //------------------------------------------------------------------------
    private CTextFileInfo.ETerminatorType _EnumTerminatorType( string strKeyValue )
    {
      // Maps CRLF, LF or CR to the terminator enum. The callers pass CRLF as the default when the
      // key is missing.
      Skeywd[] keyword= new Skeywd[]{
        new Skeywd( STR_VAL_CRLF, (int)CTextFileInfo.ETerminatorType.ETERMTYPE_CRLF ),
        new Skeywd( STR_VAL_LF,   (int)CTextFileInfo.ETerminatorType.ETERMTYPE_LF   ),
        new Skeywd( STR_VAL_CR,   (int)CTextFileInfo.ETerminatorType.ETERMTYPE_CR   )
      };

      // デフォルト値
      CTextFileInfo.ETerminatorType eTerminator = CTextFileInfo.ETerminatorType.ETERMTYPE_NOTDEFINE;

      foreach ( Skeywd data in keyword ) {
        if ( data.strKey == strKeyValue ) {
          eTerminator = (CTextFileInfo.ETerminatorType)data.nKeyValue;
          break;
        }
      }

      return eTerminator;
    }

    //------------------------------------------------------------------------
    private CTextFileInfo.ENameRecord _EnumNameRecord( string strKeyValue )
    {
      // Only the exact words TRUE and FALSE are recognised; "true" or "YES" gives
      // ENMREC_NOTDEFINE.
      Skeywd[] keyword= new Skeywd[]{
        new Skeywd( STR_VAL_TRUE,  (int)CTextFileInfo.ENameRecord.ENMREC_HAVE_NAME    ),
        new Skeywd( STR_VAL_FALSE, (int)CTextFileInfo.ENameRecord.ENMREC_NOTHAVE_NAME )
      };

      // デフォルト値
      CTextFileInfo.ENameRecord eNameRecord = CTextFileInfo.ENameRecord.ENMREC_NOTDEFINE;

      foreach ( Skeywd data in keyword ) {
        if ( data.strKey == strKeyValue ) {
          eNameRecord = (CTextFileInfo.ENameRecord)data.nKeyValue;
          break;
        }
      }

      return eNameRecord;
    }

    //------------------------------------------------------------------------
    private CFileTransform.EJoinOperation _EnumJoinOperation( string strKeyValue )
    {
      // Five operation words. The "+" in "+APPEND", "APPEND+" and "JOIN+" is part of the keyword,
      // so position matters: "+APPEND" maps to FRONT_APPEND and "APPEND+" maps to REAR_APPEND.
      Skeywd[] keyword= new Skeywd[]{
        new Skeywd( STR_VAL_APPEND,       (int)CFileTransform.EJoinOperation.EJOINOP_TYPE_APPEND      ),
        new Skeywd( STR_VAL_JOIN,         (int)CFileTransform.EJoinOperation.EJOINOP_TYPE_JOIN        ),
        new Skeywd( STR_VAL_PLUS_APPEND,  (int)CFileTransform.EJoinOperation.EJOINOP_TYPE_FRONT_APPEND),
        new Skeywd( STR_VAL_APPEND_PLUS,  (int)CFileTransform.EJoinOperation.EJOINOP_TYPE_REAR_APPEND ),
        new Skeywd( STR_VAL_JOIN_PLUS,    (int)CFileTransform.EJoinOperation.EJOINOP_TYPE_APPEND_JOIN )
      };

      // デフォルト値
      CFileTransform.EJoinOperation eJoinOperation = CFileTransform.EJoinOperation.EJOINOP_TYPE_NOTDEFINE;

      foreach ( Skeywd data in keyword ) {
        if ( data.strKey == strKeyValue ) {
          eJoinOperation = (CFileTransform.EJoinOperation)data.nKeyValue;
          break;
        }
      }

      return eJoinOperation;
    }

    //------------------------------------------------------------------------
    private CFileTransform.ERecordOrder _EnumRecOrder( string strKeyValue )
    {
      // ORDER keyword: DEFAULT, BASE or MASTER; anything else gives ERECORD_TYPE_NOTDEFINE.
      Skeywd[] keyword= new Skeywd[]{
        new Skeywd( STR_VAL_DEFAULT,      (int)CFileTransform.ERecordOrder.ERECORD_TYPE_DEFAULT ),
        new Skeywd( STR_VAL_BASE,         (int)CFileTransform.ERecordOrder.ERECORD_TYPE_BASE    ),
        new Skeywd( STR_VAL_MASTER,       (int)CFileTransform.ERecordOrder.ERECORD_TYPE_MASTER  )
      };

      // デフォルト値
      CFileTransform.ERecordOrder eRecordOrder = CFileTransform.ERecordOrder.ERECORD_TYPE_NOTDEFINE;

      foreach ( Skeywd data in keyword ) {
        if ( data.strKey == strKeyValue ) {
          eRecordOrder = (CFileTransform.ERecordOrder)data.nKeyValue;
          break;
        }
      }

      return eRecordOrder;
    }

    //------------------------------------------------------------------------
    private CFileTransform.ECompareOpe _EnumCompareOpe( string strKeyValue )
    {
      // CONDITION keyword for a join filter: one of six two-letter comparison codes; an unknown
      // code gives ECOMP_OPE_NOTDEFINE.
      Skeywd[] keyword= new Skeywd[]{
        new Skeywd( STR_VAL_EQ, (int)CFileTransform.ECompareOpe.ECOMP_OPE_EQ ),
	new Skeywd( STR_VAL_NE, (int)CFileTransform.ECompareOpe.ECOMP_OPE_NE ),
	new Skeywd( STR_VAL_GT, (int)CFileTransform.ECompareOpe.ECOMP_OPE_GT ),
	new Skeywd( STR_VAL_GE, (int)CFileTransform.ECompareOpe.ECOMP_OPE_GE ),
	new Skeywd( STR_VAL_LE, (int)CFileTransform.ECompareOpe.ECOMP_OPE_LE ),
	new Skeywd( STR_VAL_LT, (int)CFileTransform.ECompareOpe.ECOMP_OPE_LT )
      };

      // デフォルト値
      CFileTransform.ECompareOpe eCompareOpe = CFileTransform.ECompareOpe.ECOMP_OPE_NOTDEFINE;

      foreach ( Skeywd data in keyword ) {
        if ( data.strKey == strKeyValue ) {
          eCompareOpe = (CFileTransform.ECompareOpe)data.nKeyValue;
          break;
        }
      }

      return eCompareOpe;
    }

    //------------------------------------------------------------------------
    private CFileTransform.EJoinType _EnumJoinType( string strKeyValue )
    {
      // MATCHING keyword: LEFT, EQUAL or NOTEQ; LoadJoinSection passes LEFT as the default when
      // the key is missing.
      Skeywd[] keyword= new Skeywd[]{
        new Skeywd( STR_VAL_LEFT,   (int)CFileTransform.EJoinType.EJOIN_TYPE_LEFT  ),
	new Skeywd( STR_VAL_EQUAL,  (int)CFileTransform.EJoinType.EJOIN_TYPE_EQUAL ),
	new Skeywd( STR_VAL_NOTEQ,  (int)CFileTransform.EJoinType.EJOIN_TYPE_NOT_EQUAL )
      };

      // デフォルト値
      CFileTransform.EJoinType eJoinType = CFileTransform.EJoinType.EJOIN_TYPE_NOTDEFINE;

      foreach ( Skeywd data in keyword ) {
        if ( data.strKey == strKeyValue ) {
          eJoinType = (CFileTransform.EJoinType)data.nKeyValue;
          break;
        }
      }

      return eJoinType;
    }

    //------------------------------------------------------------------------
    public bool LoadInputSection( CTextFileInfo objFileInfo,
				  ref CFileTransform.EOuterJobType eJobType,
				  ref bool fShowProgress, ref int nTargetCount )
    {
      // TYPE and SOURCE are required. eJobType always receives the lookup result. The file info
      // and the other ref outputs are written only when the type is known and SOURCE is present;
      // otherwise the method returns false and leaves them unchanged.
      bool   fRet = false;
      string strValue;
      uint   uPos = 0;

      strValue = m_objParam.GetString( STR_SECT_INPUT, STR_KEY_TYPE, STR_VAL_NODATA );
      eJobType = this._EnumJobType( strValue );
      if ( eJobType != CFileTransform.EOuterJobType.EOTJOB_TYPE_NOTDEFINE ) {
        strValue = m_objParam.GetString( STR_SECT_INPUT, STR_KEY_SOURCE, STR_VAL_NODATA );
        if ( strValue != STR_VAL_NODATA ) {
          objFileInfo.Path = strValue;
          strValue = m_objParam.GetString( STR_SECT_INPUT, STR_KEY_FLDDELIMITER, STR_VAL_COMMA );
          objFileInfo.Separator = this._EnumSeparatorType( strValue );
          strValue = m_objParam.GetString( STR_SECT_INPUT, STR_KEY_LINEDELIMITER, STR_VAL_CRLF );
          objFileInfo.Terminator = this._EnumTerminatorType( strValue );
          strValue = m_objParam.GetString( STR_SECT_INPUT, STR_KEY_ITEMRECORD, STR_VAL_TRUE );
          objFileInfo.HaveName = this._EnumNameRecord( strValue );
          // Assigning DataPosition after HaveName matters: the setter moves the name row to the
          // row just before the data row. DATASTART=1 therefore switches HaveName to NOTHAVE even
          // when ITEMRECORD is TRUE, and DATASTART=0 is ignored by the setter.
          uPos = (uint)m_objParam.GetInt32( STR_SECT_INPUT, STR_KEY_DATASTART, DATA_START_RECORD );
          objFileInfo.DataPosition = uPos;
          strValue = m_objParam.GetString( STR_SECT_INPUT, STR_KEY_PROGRESS, STR_VAL_OFF );
          // Only the exact word ON turns the progress display on; "on", OFF or a missing key all
          // give false.
          fShowProgress = strValue == STR_VAL_ON ? true : false;
          // TARGETCOUNT defaults to 0 when absent; the value is passed through unchanged.
          nTargetCount = m_objParam.GetInt32( STR_SECT_INPUT, STR_KEY_TARGETCOUNT, ZERO_COUNT );
          fRet = true;
        }
      }
      return fRet;
    }

    //------------------------------------------------------------------------
    public bool LoadOutputsSection( CTextFileInfo objFileInfo, List<SItemInfo> vItemInfo )
    {
      // FOLDER takes precedence over OUTPUT. If both are missing, the method returns false before
      // it touches the format fields.
      bool   fRet = false;
      string strValue;
      int    cItems = 0;

      // アウトプットの指定が、フォルダならそのフォルダへ。
      strValue = m_objParam.GetString( STR_SECT_OUTPUTS, STR_KEY_FOLDER, STR_VAL_NODATA );
      if ( strValue != STR_VAL_NODATA ) {
        objFileInfo.Path = strValue;
      } else {
        // 旧仕様で、アウトプット指定がスケルトンファイル名ならそのファイル名へ。
        strValue = m_objParam.GetString( STR_SECT_OUTPUTS, STR_KEY_OUTPUT, STR_VAL_NODATA );
        if ( strValue == STR_VAL_NODATA ) {
          goto EXIT;
        }
        objFileInfo.Path = strValue;
      }
      strValue = m_objParam.GetString( STR_SECT_OUTPUTS, STR_KEY_FLDDELIMITER, STR_VAL_COMMA );
      objFileInfo.Separator = this._EnumSeparatorType( strValue );
      strValue = m_objParam.GetString( STR_SECT_OUTPUTS, STR_KEY_LINEDELIMITER, STR_VAL_CRLF );
      objFileInfo.Terminator = this._EnumTerminatorType( strValue );
      // Output files always get a name row. Assigning DataPosition=2 after this moves the name row
      // to 1, whatever row the object held before, so output data starts on row 2.
      objFileInfo.HaveName = CTextFileInfo.ENameRecord.ENMREC_HAVE_NAME;
      objFileInfo.DataPosition = DATA_START_RECORD;
      cItems = m_objParam.GetInt32( STR_SECT_OUTPUTS, STR_KEY_ITEMS, ZERO_COUNT );
      // The method returns true only when ITEMS is non-zero. With ITEMS=0 it still sets the path
      // and format and then returns false.
      if ( cItems != ZERO_COUNT ) {
        SItemInfo objItemInfo = new SItemInfo();
        string strKeyItemInfo = "";
        // Entries are appended to vItemInfo, which is not cleared. A missing ITEMINFOn key still
        // adds an entry, so ITEMS=3 always adds three entries, in key order.
        for ( int i = 1;  i <= cItems;  ++i ) {
          strKeyItemInfo = String.Format( STR_KEY_ITEMINFO_FMT, i );
          strValue = m_objParam.GetString( STR_SECT_OUTPUTS, strKeyItemInfo, STR_VAL_NODATA );
          // A fresh struct is made for each key, so fields that SplitAndSet does not reach do not
          // carry over from the previous entry.
          objItemInfo = new SItemInfo();
          objItemInfo.SplitAndSet( strValue );
          vItemInfo.Add( objItemInfo );
        }
        fRet = true;
      }
    EXIT:;
      return fRet;
    }

    //------------------------------------------------------------------------
    public bool LoadJoinAppendSection( ref CFileTransform.EJoinOperation eJoinOperation,
				       ref int cnMasterFiles, 
                                       ref CFileTransform.ERecordOrder eRecOrder, 
				       CTextFileInfo objAFileInfo, ref string strWildcard )
    {
      // OPERATION must be a known word, or the method returns false with nothing else read. Two
      // separate checks then decide what is read. Every operation except JOIN needs the APPEND
      // file and reads its format and WILDCARD. Every operation except APPEND reads ORDER and
      // MASTERS. For example, JOIN+ goes through both blocks, while JOIN reads only ORDER and
      // MASTERS and leaves objAFileInfo and strWildcard unchanged.
      bool   fRet = false;
      string strValue;
      uint   uPos = 0;

      strValue = m_objParam.GetString( STR_SECT_JOIN_APPEND, STR_KEY_OPERATION, STR_VAL_NODATA );
      eJoinOperation = this._EnumJoinOperation( strValue );
      if ( eJoinOperation == CFileTransform.EJoinOperation.EJOINOP_TYPE_NOTDEFINE ) goto EXIT;
      if ( eJoinOperation != CFileTransform.EJoinOperation.EJOINOP_TYPE_JOIN ) {
        strValue = m_objParam.GetString( STR_SECT_JOIN_APPEND, STR_KEY_APPEND, STR_VAL_NODATA );
        // A missing APPEND key returns false. eJoinOperation has already been set at this point,
        // but eRecOrder and cnMasterFiles have not.
        if ( strValue == STR_VAL_NODATA) {
          goto EXIT;
        }
        objAFileInfo.Path = strValue;
        strValue = m_objParam.GetString( STR_SECT_JOIN_APPEND, STR_KEY_FLDDELIMITER, STR_VAL_COMMA );
        objAFileInfo.Separator = this._EnumSeparatorType( strValue );
        strValue = m_objParam.GetString( STR_SECT_JOIN_APPEND, STR_KEY_LINEDELIMITER, STR_VAL_CRLF );
        objAFileInfo.Terminator = this._EnumTerminatorType( strValue );
        strValue = m_objParam.GetString( STR_SECT_JOIN_APPEND, STR_KEY_ITEMRECORD, STR_VAL_TRUE );
        objAFileInfo.HaveName = this._EnumNameRecord( strValue );
        uPos = (uint)m_objParam.GetInt32( STR_SECT_JOIN_APPEND, STR_KEY_DATASTART, DATA_START_RECORD );
        objAFileInfo.DataPosition = uPos;
        strWildcard = m_objParam.GetString( STR_SECT_JOIN_APPEND, STR_KEY_WILDCARD, STR_VAL_ALLCSV );
      }
      if ( eJoinOperation != CFileTransform.EJoinOperation.EJOINOP_TYPE_APPEND ) {
        strValue = m_objParam.GetString( STR_SECT_JOIN_APPEND, STR_KEY_ORDER, STR_VAL_DEFAULT );
        eRecOrder = this._EnumRecOrder( strValue );
        // MASTERS is the number of JOINn sections; the caller passes each number to
        // LoadJoinSection. It defaults to 0.
        cnMasterFiles = m_objParam.GetInt32( STR_SECT_JOIN_APPEND, STR_KEY_MASTERS, ZERO_COUNT );
      }
      else {
        // Plain APPEND uses no master files, so the order and master count are reset rather than
        // read.
        eRecOrder = CFileTransform.ERecordOrder.ERECORD_TYPE_NOTDEFINE;
	cnMasterFiles = ZERO_COUNT;
      }
      fRet = true;
    EXIT:;
      return fRet;
    }

    //------------------------------------------------------------------------
    public bool LoadJoinSection( int nSectionNo, ref int idMaster, CTextFileInfo objMasterInfo,
				 ref uint unColumnTrans, ref uint unColumnMaster,
                                 ref CFileTransform.EJoinType eJoinType, 
				 ref CFileTransform.SFilterInfo sFilter )
    {
      // Reads the JOINn section named after nSectionNo. FILEID is stored in idMaster before
      // anything is checked, so it is set even when the method returns false. MASTER is required.
      // KEYITEM must hold two column numbers; a single number such as "3" returns false after
      // objMasterInfo and eJoinType have already been filled.
      bool   fRet = false;
      string strSectionName = String.Format( STR_SECT_JOIN_FMT, nSectionNo );
      string strValue;
      uint   uPos = 0;
      string[] str = null;

      strValue = m_objParam.GetString( strSectionName, STR_KEY_FILEID, STR_VAL_NODATA );
      idMaster = CCommon.ConvertString2int( strValue, 0 );
      strValue = m_objParam.GetString( strSectionName, STR_KEY_MASTER, STR_VAL_NODATA );
      if ( strValue == STR_VAL_NODATA ) {
        goto EXIT;
      }
      objMasterInfo.Path = strValue;
      strValue = m_objParam.GetString( strSectionName, STR_KEY_FLDDELIMITER, STR_VAL_COMMA );
      objMasterInfo.Separator = this._EnumSeparatorType( strValue );
      strValue = m_objParam.GetString( strSectionName, STR_KEY_LINEDELIMITER, STR_VAL_CRLF );
      objMasterInfo.Terminator = this._EnumTerminatorType( strValue );
      strValue = m_objParam.GetString( strSectionName, STR_KEY_ITEMRECORD, STR_VAL_TRUE );
      objMasterInfo.HaveName = this._EnumNameRecord( strValue );
      uPos = (uint)m_objParam.GetInt32( strSectionName, STR_KEY_DATASTART, DATA_START_RECORD );
      objMasterInfo.DataPosition = uPos;
      strValue = m_objParam.GetString( strSectionName, STR_KEY_MATCHING, STR_VAL_LEFT );
      eJoinType = this._EnumJoinType( strValue );
      strValue = m_objParam.GetString( strSectionName, STR_KEY_KEYITEM, STR_VAL_NODATA );
      // KEYITEM is split on '-' or a space. "3-5" gives transaction column 3 and master column 5,
      // and any parts after the second are ignored.
      str = strValue.Split( new char[]{'-',' '} );
      if ( str.Count() >= 2 ) {
        unColumnTrans = (uint)CCommon.ConvertString2int( str[0], 0 );
        unColumnMaster= (uint)CCommon.ConvertString2int( str[1], 0 );
        // フィルタ情報のセット
        uPos = (uint)m_objParam.GetInt32( strSectionName, STR_KEY_FILTERITEM, NO_FILTER );
        // sFilter is replaced only when FILTERITEM is non-zero. Otherwise the caller's value is
        // kept as it was passed in.
        if ( uPos != NO_FILTER ) {
          uint unColumnFilter = uPos;
          CFileTransform.ECompareOpe eFilterOpe = CFileTransform.ECompareOpe.ECOMP_OPE_NOTDEFINE;
          string strFilterValue = "";
          CFileTransform.ECompareType eFilterType = CFileTransform.ECompareType.ECOMP_TYPE_TEXT;
          strValue = m_objParam.GetString( strSectionName, STR_KEY_CONDITION, STR_VAL_EQ );
          eFilterOpe = _EnumCompareOpe( strValue );
          strValue = m_objParam.GetString( strSectionName, STR_KEY_VALUETYPE, STR_VAL_TXT );
          // Only the exact word NUM selects a numeric comparison; every other value, including a
          // missing key, compares as text.
          eFilterType = ( strValue == STR_VAL_NUM ? CFileTransform.ECompareType.ECOMP_TYPE_NUMBER : CFileTransform.ECompareType.ECOMP_TYPE_TEXT );
          strFilterValue = m_objParam.GetString( strSectionName, STR_KEY_FILTERVALUE, STR_VAL_NODATA );
          sFilter = new CFileTransform.SFilterInfo( unColumnFilter, eFilterOpe,
                                                      strFilterValue, eFilterType );
        }

        fRet = true;
      }
    EXIT:;
      return fRet;
    }

    //------------------------------------------------------------------------
    public bool LoadFitMergeSection( CTextFileInfo objAFileInfo, 
                                     ref bool fAutoFitByName, ref string strWildCard, 
				     List<SFitInfo> vFitInfo )
    {
      // APPEND is the only required key, and once it is found the method always returns true.
      // COMPNAME=ON selects matching by item name and reads WILDCARD. Any other value clears
      // strWildCard and reads FITTINGS pairs of explicit columns into vFitInfo.
      bool   fRet = false;
      string strSectionName = STR_SECT_FIT_MERGE;
      string strValue;
      uint   uPos = 0;
      SFitInfo objFitInfo;

      strValue = m_objParam.GetString( strSectionName, STR_KEY_APPEND, STR_VAL_NODATA );
      if ( strValue == STR_VAL_NODATA ) {
        goto EXIT;
      }
      objAFileInfo.Path = strValue;
      strValue = m_objParam.GetString( strSectionName, STR_KEY_FLDDELIMITER, STR_VAL_COMMA );
      objAFileInfo.Separator = this._EnumSeparatorType( strValue );
      strValue = m_objParam.GetString( strSectionName, STR_KEY_LINEDELIMITER, STR_VAL_CRLF );
      objAFileInfo.Terminator = this._EnumTerminatorType( strValue );
      strValue = m_objParam.GetString( strSectionName, STR_KEY_ITEMRECORD, STR_VAL_TRUE );
      objAFileInfo.HaveName = this._EnumNameRecord( strValue );
      uPos = (uint)m_objParam.GetInt32( strSectionName, STR_KEY_DATASTART, DATA_START_RECORD );
      objAFileInfo.DataPosition = uPos;
      strValue = m_objParam.GetString( strSectionName, STR_KEY_COMPNAME, STR_VAL_OFF );
      fAutoFitByName = (strValue == STR_VAL_ON ? true : false);
      if ( fAutoFitByName ) {
        strWildCard = m_objParam.GetString( strSectionName, STR_KEY_WILDCARD, STR_VAL_ALLCSV );
      } else {
        strWildCard = "";
        // With FITTINGS missing or 0, the loop reads nothing and vFitInfo stays as the caller
        // passed it.
        int nFittings = m_objParam.GetInt32( strSectionName, STR_KEY_FITTINGS, 0 );
        string strKeyFitItemInfo = "";
        for ( int i = 1;  i <= nFittings;  ++i ) {
          strKeyFitItemInfo = String.Format( STR_KEY_FITITEM_FMT, i );
          strValue = m_objParam.GetString( strSectionName, strKeyFitItemInfo, STR_VAL_NODATA );
          objFitInfo = new SFitInfo();
          objFitInfo.SplitAndSet( strValue );
          // Each FITITEMn entry is appended in key order; vFitInfo is not cleared first.
          vFitInfo.Add( objFitInfo );
        }
      }
      fRet = true;
    EXIT:;
      return fRet;
    }

    //------------------------------------------------------------------------
    public bool LoadSummarizeSection( List<uint> vKeyColumns, List<uint> vSumColumns, ref bool fOutputCount )
    {
      // TARGET (key items) and NUMITEM (sum items) are 1-based column numbers joined by commas or
      // spaces, as the summary job writes them; COUNT other than 0 adds the record count of each
      // key. Without a key item the method returns false.
      _SplitColumns( m_objParam.GetString( STR_SECT_SUMMARIZE, STR_KEY_TARGET, STR_VAL_NODATA ), vKeyColumns );
      _SplitColumns( m_objParam.GetString( STR_SECT_SUMMARIZE, STR_KEY_NUMITEM, STR_VAL_NODATA ), vSumColumns );
      fOutputCount = m_objParam.GetInt32( STR_SECT_SUMMARIZE, STR_KEY_COUNT, ZERO_COUNT ) != ZERO_COUNT;
      // vKeyColumns is appended to rather than cleared. A list that already holds entries
      // therefore makes this return true even when TARGET gives no columns.
      return vKeyColumns.Count > 0;
    }

    //------------------------------------------------------------------------
    public bool LoadClassifySection( List<uint> vKeyColumns, ref int nLimit, ref string strBaseName )
    {
      // TARGET as in SUMMARIZE; LIMIT is the most files written (0: no limit); BASENAME names the
      // files BASENAME1.csv, BASENAME2.csv, ... and, when empty, each file is named after its key.
      _SplitColumns( m_objParam.GetString( STR_SECT_CLASSIFY, STR_KEY_TARGET, STR_VAL_NODATA ), vKeyColumns );
      nLimit = m_objParam.GetInt32( STR_SECT_CLASSIFY, STR_KEY_LIMIT, ZERO_COUNT );
      strBaseName = m_objParam.GetString( STR_SECT_CLASSIFY, STR_KEY_BASENAME, STR_VAL_NODATA );
      // The same appending rule applies here as in LoadSummarizeSection.
      return vKeyColumns.Count > 0;
    }

    //------------------------------------------------------------------------
    private static void _SplitColumns( string strValue, List<uint> vColumns )
    {
      // Parts that are not a positive number are skipped.
      foreach ( string strItem in strValue.Split( new char[]{',',' '}, StringSplitOptions.RemoveEmptyEntries ) ) {
        // Order and duplicates are kept and empty parts are dropped: "2,,5 5" gives [2, 5, 5].
        int nColumn = CCommon.ConvertString2int( strItem, 0 );
        if ( nColumn > 0 ) vColumns.Add( (uint)nColumn );
      }
    }

    //==========================================================================
    public struct SItemInfo
    {
      /// <summary>
      /// One output item entry, filled positionally from an ITEMINFOn value.
      /// </summary>
      public string m_strFileType;
      public uint   m_unColumn;
      public string m_strItemName;

      //------------------------------------------------------------------------
      public SItemInfo( string strFileType, uint unColumn, string strItemName )
      {
        this.m_strFileType = strFileType;
        this.m_unColumn    = unColumn;
        this.m_strItemName = strItemName;
      }

      //-------------------------------------------------------------------------
      public string FileType
      {
        get {
          return m_strFileType;
        }
      }

      //-------------------------------------------------------------------------
      public string ItemName
      {
        get {
          return m_strItemName;
        }
      }

      //-------------------------------------------------------------------------
      public uint Column
      {
        get {
          return m_unColumn;
        }
        set {
          m_unColumn = value;
        }
      }

      /// <summary>
      /// Fills fields by position: part 0 is the file type, part 1 the column, part 2 the item
      /// name, and later parts are ignored. "X,3,Price" gives FileType "X", Column 3 and ItemName
      /// "Price". Empty parts are kept, so "X, 3" splits into "X", "" and "3": the empty part takes
      /// the column slot and "3" becomes the name. Fields past the last part keep their earlier
      /// values.
      /// </summary>
      public void SplitAndSet( string strPair )
      {
        string[] item   = strPair.Split( new char[]{',',' '} );
        int      nItemNo= 0;
        for ( int i = 0;  i < item.Length;  ++nItemNo, ++i ) {
          string strItem = item[i];
          switch ( nItemNo ) {
          case 0: m_strFileType = strItem;  break;
          case 1: m_unColumn    = (uint)CCommon.ConvertString2int( strItem, 0 );  break;
          case 2: m_strItemName = strItem;  break;
          default: break;
          }
        }
      }
    }

    //==========================================================================
    public struct SFitInfo
    {
      /// <summary>
      /// One FITITEMn entry: an item name and column in the base file, paired with an item name and
      /// column in the append file.
      /// </summary>
      public string m_strBaseItem;
      public string m_strAppendItem;
      public uint   m_unColBase;
      public uint   m_unColAppend;

      /// <summary>
      /// Uses the same positional split as SItemInfo, with four slots: "A,1,B,4" gives base item
      /// "A" at column 1 and append item "B" at column 4.
      /// </summary>
      public void SplitAndSet( string strPair )
      {
        string[] item   = strPair.Split( new char[]{',',' '} );
        int      nItemNo= 0;
        for ( int i = 0;  i < item.Length;  ++nItemNo, ++i ) {
          string strItem = item[i];
          switch ( nItemNo ) {
          case 0: m_strBaseItem  = strItem;  break;
          case 1: m_unColBase    = (uint)CCommon.ConvertString2int( strItem, 0 );  break;
          case 2: m_strAppendItem= strItem;  break;
          case 3: m_unColAppend  = (uint)CCommon.ConvertString2int( strItem, 0 );  break;
          default: break;
          }
        }
      }
    }
  }
}
