/*
 * Holds the plain data records that describe table and list index positions, item, title and
 * conditional formatting, and slicing settings. Only CViewIndexInfo and CSlicingInfo carry logic.
 * CSlicingInfo writes itself to a FileStream and reads itself back from a byte buffer through
 * SCPartFile helpers, and GetSize reports how many bytes Write will emit. The three slicing
 * methods must keep the same field order to stay compatible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 表インデックス参照用情報
    /// </summary>
    public class CViewIndexInfo
    {
    	/// <summary>
    	/// IsSameHierarchy
    	/// </summary>
        public bool IsSameHierarchy( uint[] punRowNo, uint[] punColNo )
        {
        	// Both arguments need at least 8 elements. The int entries are compared with uint
        	// values after both widen to long, so a negative index never equals any uint value.
        	for ( int nIdx = 0; nIdx < 8; ++nIdx ) {
        		if ( RowIndex[nIdx] != punRowNo[nIdx] ) {
        			return false;
        		}
        	}
        	// Columns are checked only after all 8 row levels match; the first mismatch returns
        	// false.
        	for ( int nIdx = 0; nIdx < 8; ++nIdx ) {
        		if ( ColumnIndex[nIdx] != punColNo[nIdx] ) {
        			return false;
        		}
        	}
        	return true;
        }
        public int[] RowIndex = new int[8];
        public int[] ColumnIndex = new int[8];
        public CLinearPosition LinearPosition = new CLinearPosition();
    }

    /// <summary>
    /// リスト参照用情報
    /// </summary>
    public class CListIndexInfo
    {
        /// <summary>
        /// Holds one unsigned index per hierarchy level, with 8 levels as in CViewIndexInfo.
        /// </summary>
        public uint[] HierarchyIndex = new uint[8];
        // 論理位置->物理位置参照用情報
        public CLinearPosition LinearPosition = new CLinearPosition();
    }
    /// <summary>
    /// Item書式情報
    /// </summary>
    public class CItemFormat
    {
        public string     FontName;
        public int        FontSize;
        public SCPartFile.EHorizontalAlign Horizotal;
        public SCPartFile.EVerticalAlign   Vertical;
        public Color      BackColor;
    }
    /// <summary>
    /// リスト項目書式情報
    /// </summary>
    public class CListItemFormat : CItemFormat
    {
    	public SCPartFile.EItemAttr  ItemAttr;
    }
    /// <summary>
    /// リスト項目情報
    /// </summary>
	public class CListItemInfo
	{
    	public string     Name;
    	public SCPartFile.EItemAttr  ItemAttr;
        public Color      BackColor;
	}
    /// <summary>
    /// タイトル書式情報
    /// </summary>
    public class CTitle
    {
    	public string Name;
    	public string     FontName;
    	public int        FontSize;
    	public SCPartFile.EHorizontalAlign Horizotal;
    }

    /// <summary>
    /// 条件書式情報
    /// </summary>
    public class CConditionFormat
    {
    	public int    No;
    	public bool   Italic;
    	public bool   Bold;
    	public bool   BackColorEnable;
    	public Color  BackColor;
    }
    /// <summary>
    /// スライシング情報
    /// </summary>
    public class CSlicingInfo
    {
    	public string TargetItemName = string.Empty;
    	public List<string> SlicingItemNameList = new List<string>();
    	public List<CLinearPosition> SlicingPositionList = new List<CLinearPosition>();
    	
    	/// <summary>
    	/// Sizes the record as the target name, a 4-byte count, and then each name plus 12 bytes
    	/// for its 8-byte start and 4-byte size. For example, two slicing items give
    	/// size(target)+4+size(n1)+12+size(n2)+12.
    	/// </summary>
    	public int GetSize()
    	{
    		int nSize = 0;
			nSize += SCPartFile.GetSize( TargetItemName );
			nSize += sizeof(Int32);
			for ( int nCnt = 0; nCnt < SlicingItemNameList.Count; ++nCnt ) {
				nSize += SCPartFile.GetSize( SlicingItemNameList[nCnt] );
				nSize += sizeof(Int64);
				nSize += sizeof(Int32);
			}
			return nSize;
    	}
		/// <summary>
		/// Writes the target name, the name count and then a name, start and size for each entry.
		/// SlicingPositionList must hold at least as many entries as SlicingItemNameList.
		/// </summary>
		public void Write( FileStream cFileStream )
		{
			SCPartFile.WriteBinary( cFileStream, TargetItemName ); 
			SCPartFile.WriteBinary( cFileStream, BitConverter.GetBytes(SlicingItemNameList.Count) ); 
			for ( int nCnt = 0; nCnt < SlicingItemNameList.Count; ++nCnt ) {
				SCPartFile.WriteBinary( cFileStream, SlicingItemNameList[nCnt] ); 
				SCPartFile.WriteBinary( cFileStream, BitConverter.GetBytes(SlicingPositionList[nCnt].StartPosition) ); 
				SCPartFile.WriteBinary( cFileStream, BitConverter.GetBytes(SlicingPositionList[nCnt].Size) ); 
			}
		}
		/// <summary>
		/// Reads fields in the same order that Write emits them and advances nReadLen past each
		/// one. Both lists are cleared first, so calling Read again replaces the contents instead
		/// of appending to them.
		/// </summary>
		public void Read( byte[] bytes, ref int nReadLen )
		{
	        TargetItemName = SCPartFile.ReadString( bytes, ref nReadLen );
	        int nCount = SCPartFile.ReadInt32( bytes, ref nReadLen );
			SlicingItemNameList.Clear();
			SlicingPositionList.Clear();
	        for ( int nIdx = 0; nIdx < nCount; ++nIdx ) {
	            string strWk = SCPartFile.ReadString( bytes, ref nReadLen );
				SlicingItemNameList.Add( strWk );
				CLinearPosition cLinearPos = new CLinearPosition();
				cLinearPos.StartPosition = SCPartFile.ReadLong( bytes, ref nReadLen ); 
				cLinearPos.Size = SCPartFile.ReadInt32( bytes, ref nReadLen ); 
				SlicingPositionList.Add( cLinearPos );
	        }
			
		}

    }
}
