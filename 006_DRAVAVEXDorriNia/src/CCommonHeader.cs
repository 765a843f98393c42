/*
 * Reads and writes the binary header blocks of a part file. CCommonHeaderInfo writes a fixed run
 * of fields: size, version, update time, view type, graph type, comment, then start/size pairs
 * that locate the view, list and graph headers. Read parses them back in the same order, so Write,
 * Read and GetHeaderSize must change together. CViewHeader reads the view header at one of those
 * locations through CViewHeaderInfo and splits its tab-separated name fields into lists. It drops
 * empty sum-item names and works out whether the row and column sum-item labels are shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace DRAVAVEX.DorriNia
{
	public class CViewHeader
	{
		public CTitle Title { get; set; }
		public string UnitName { get; set; }
		public string Comment { get; set; }

		public List<string> RowHierarchyName { get; set; }
		public List<string> ColumnHierarchyName { get; set; }
		public List<string> RowSumItemName { get; set; }
		public List<string> ColumnSumItemName { get; set; }

		public bool VisibleRowTotal { get; set; }
		public CImportHelper.EPatList PositionRowTotal { get; set; }
		public List<string> RowTotalSumItemName { get; set; }
		public bool VisibleColumnTotal { get; set; }
		public CImportHelper.EPatList PositionColumnTotal { get; set; }
		public List<string> ColumnTotalSumItemName { get; set; }

		private int m_nVersion;
		private bool m_fVisibleRowSumItem;
		private bool m_fVisibleColSumItem;

		public bool VisibleRowSumItem
		{
			get { return m_fVisibleRowSumItem; }
		}
		public bool VisibleColumnSumItem
		{
			get { return m_fVisibleColSumItem; }
		}

		public SCPartFile.EWidthAdjust WidthAdjust { get; set; }

		public Dictionary<int, CConditionFormat> ConditionFormatList { get; set; }

		public long DataStartPos { get; set; }

		/// <summary>
		/// スライス位置情報
		/// </summary>
		public CSlicingInfo SlicingInfo { get; set; }

		/// <summary>
		/// スライス変更項目名
		/// </summary>
		public List<string> SlicingItemNameList { get; set; }

		/// <summary>
		/// Initial runs first so the lists and total positions have defaults; ReadHeader then
		/// replaces them with values from the view header at cLinearPosition.
		/// </summary>
		public CViewHeader(string PartFilePath, CLinearPosition cLinearPosition)
		{
			Initial();
			ReadHeader(PartFilePath, cLinearPosition);
		}
		public CViewHeader()
		{
			Initial();
		}
		public void Initial()
		{
			RowHierarchyName = new List<string>();
			ColumnHierarchyName = new List<string>();
			RowSumItemName = new List<string>();
			ColumnSumItemName = new List<string>();
			RowTotalSumItemName = new List<string>();
			ColumnTotalSumItemName = new List<string>();

			ConditionFormatList = new Dictionary<int, CConditionFormat>();

			SlicingInfo = new CSlicingInfo();
			SlicingItemNameList = new List<string>();

			PositionRowTotal = CImportHelper.EPatList.HSM_PATLIST_REGULAR;
			PositionColumnTotal = CImportHelper.EPatList.HSM_PATLIST_REGULAR;
			m_fVisibleRowSumItem = false;
			m_fVisibleColSumItem = false;
		}//Initial()

		private void ReadHeader(string PartFilePath, CLinearPosition cLinearPosition)
		{
			CViewHeaderInfo cViewHeaderInfo = new CViewHeaderInfo();
			cViewHeaderInfo.Read(PartFilePath, cLinearPosition);
			m_nVersion = cViewHeaderInfo.Version;

			Title = cViewHeaderInfo.cTitle;
			UnitName = cViewHeaderInfo.UnitName;
			Comment = cViewHeaderInfo.Comment;

			// Hierarchy names are split on tabs but, unlike the sum-item lists below, keep their
			// empty entries. Two adjacent tabs leave an empty name in the list, and an empty field
			// gives a one-element list holding an empty string.
			RowHierarchyName = new List<string>(cViewHeaderInfo.RowLayerItemName.Split(new char[] { '\t' }));
			ColumnHierarchyName = new List<string>(cViewHeaderInfo.ColumnLayerItemName.Split(new char[] { '\t' }));

			VisibleRowTotal = cViewHeaderInfo.RowTotalVisible;
			PositionRowTotal = cViewHeaderInfo.RowTotalPosition;
			RowTotalSumItemName = new List<string>(cViewHeaderInfo.RowTotalSumItemName.Split(new char[] { '\t' }));
			// Walks backwards so that RemoveAt never shifts an entry still to be checked. For
			// example, A, tab, tab, B splits into A, empty, B and ends as A, B; an empty field
			// ends as an empty list.
			for (int i = (RowTotalSumItemName.Count - 1); 0 <= i; i--)
			{
				if (string.IsNullOrEmpty(RowTotalSumItemName[i]))
				{
					RowTotalSumItemName.RemoveAt(i);
				}
			}

			VisibleColumnTotal = cViewHeaderInfo.ColumnTotalVisible;
			PositionColumnTotal = cViewHeaderInfo.ColumnTotalPosition;
			ColumnTotalSumItemName = new List<string>(cViewHeaderInfo.ColumnTotalSumItemName.Split(new char[] { '\t' }));
			for (int i = (ColumnTotalSumItemName.Count - 1); 0 <= i; i--)
			{
				if (string.IsNullOrEmpty(ColumnTotalSumItemName[i]))
				{
					ColumnTotalSumItemName.RemoveAt(i);
				}
			}

			ColumnSumItemName = new List<string>(cViewHeaderInfo.ColumnSumItemName.Split(new char[] { '\t' }));
			for (int i = (ColumnSumItemName.Count - 1); 0 <= i; i--)
			{
				if (string.IsNullOrEmpty(ColumnSumItemName[i]))
				{
					ColumnSumItemName.RemoveAt(i);
				}
			}

			RowSumItemName = new List<string>(cViewHeaderInfo.RowSumItemName.Split(new char[] { '\t' }));
			for (int i = (RowSumItemName.Count - 1); 0 <= i; i--)
			{
				if (string.IsNullOrEmpty(RowSumItemName[i]))
				{
					RowSumItemName.RemoveAt(i);
				}
			}

			GetVisibleInfoOfSumItem(RowSumItemName, RowTotalSumItemName, ColumnSumItemName, ColumnTotalSumItemName,
									out m_fVisibleRowSumItem, out m_fVisibleColSumItem);

			WidthAdjust = cViewHeaderInfo.AutoWidth ? (SCPartFile.EWidthAdjust.AUTO) : (SCPartFile.EWidthAdjust.FIX);

			ConditionFormatList = new Dictionary<int, CConditionFormat>();
			// Keyed by each format's No; when two formats share a number, the first one read is
			// kept and later ones are dropped.
			foreach (CConditionFormat Item in cViewHeaderInfo.ConditionFormatList)
			{
				if (!ConditionFormatList.ContainsKey(Item.No))
				{
					ConditionFormatList.Add(Item.No, Item);
				}
			}

			DataStartPos = cViewHeaderInfo.DataStartPos;

			SlicingInfo = cViewHeaderInfo.SlicingInfo;
			SlicingItemNameList = SlicingInfo.SlicingItemNameList;
		} //ReadHeader()

		/// <summary>
		/// If any of the four lists holds more than one name, each axis is visible when both of its
		/// lists are non-empty. Otherwise the row flag turns on only when the single row sum item
		/// differs from the single row total item. Failing that test, the column pair is checked
		/// the same way, and the other axis still needs both of its lists non-empty.
		/// </summary>
		public static void GetVisibleInfoOfSumItem(List<string> lstRowSumItemName, List<string> lstRowTotalSumItemName,
													List<string> lstColumnSumItemName, List<string> lstColumnTotalSumItemName,
													out bool fVisibleRowSumItem, out bool fVisibleColSumItem)
		{
			fVisibleRowSumItem = false;
			fVisibleColSumItem = false;

			if ((lstRowSumItemName.Count > 1) || (lstRowTotalSumItemName.Count > 1)
				|| (lstColumnSumItemName.Count > 1) || (lstColumnTotalSumItemName.Count > 1))
			{
				fVisibleRowSumItem = ((lstRowSumItemName.Count != 0) && (lstRowTotalSumItemName.Count != 0)) ? true : false;
				fVisibleColSumItem = ((lstColumnSumItemName.Count != 0) && (lstColumnTotalSumItemName.Count != 0)) ? true : false;
				return;
			}

			// Example: row sum [Sales] and row total [Count] differ, so the row flag is true. If
			// both were [Sales], both flags stay false, and because this branch was taken the
			// column pair is never examined.
			if ((lstRowSumItemName.Count == 1) && (lstRowTotalSumItemName.Count == 1))
			{
				if (lstRowSumItemName[0] != lstRowTotalSumItemName[0])
				{
					fVisibleRowSumItem = true;
					fVisibleColSumItem = ((lstColumnSumItemName.Count != 0) && (lstColumnTotalSumItemName.Count != 0)) ? true : false;
				}
			}
			else if ((lstColumnSumItemName.Count == 1) && (lstColumnTotalSumItemName.Count == 1)
					&& (lstColumnSumItemName[0] != lstColumnTotalSumItemName[0]))
			{
				fVisibleRowSumItem = ((lstRowSumItemName.Count != 0) && (lstRowTotalSumItemName.Count != 0)) ? true : false;
				fVisibleColSumItem = true;
			}
		}
	}

	public class CCommonHeaderInfo
	{
		/// <summary>
		/// Read copies this from the first four bytes; Write emits whatever the caller stored here
		/// and does not recompute it from GetHeaderSize.
		/// </summary>
		public int HeaderSize;
		public int Version;
		public string UpDateTime;
		public SCPartFile.EViewType ViewType;
		public SCPartFile.EExpressGraphType ExpressGraphType;
		public string Comment;

		public CLinearPosition ViewHeaderPos = new CLinearPosition();

		public CLinearPosition ListHeaderPos = new CLinearPosition();

		public CLinearPosition GraphHeaderPos = new CLinearPosition();

		public CCommonHeaderInfo()
		{

		}//public CCommonHeaderInfo()

		/// <summary>
		/// Byte size of the layout Write produces, in the same field order. The fixed part is four
		/// ints (16 bytes) plus three long/int location pairs (36 bytes), 52 bytes in all;
		/// SCPartFile.GetSize adds the encoded UpDateTime and Comment.
		/// </summary>
		public int GetHeaderSize()
		{
			return sizeof(int)
				+ sizeof(int)
				+ SCPartFile.GetSize(UpDateTime)
				+ sizeof(int)
				+ sizeof(int)
				+ SCPartFile.GetSize(Comment)
				+ sizeof(long)
				+ sizeof(int)

				+ sizeof(long)
				+ sizeof(int)

				+ sizeof(long)
				+ sizeof(int);
		}//public int GetHeaderSize()

		/// <summary>
		/// Writes the header fields starting at lStartPos and returns the stream position just past
		/// the last byte, where a following block can start.
		/// </summary>
		public long Write(string FilePath, long lStartPos)
		{
			long lWritePosition = lStartPos;

			// File.Create creates the file or truncates an existing one, so anything already in it
			// is discarded before the seek to lStartPos.
			using (FileStream fs = File.Create(FilePath))
			{
				fs.Seek(lStartPos, SeekOrigin.Begin);

				SCPartFile.WriteBinary(fs, BitConverter.GetBytes(HeaderSize));
				SCPartFile.WriteBinary(fs, BitConverter.GetBytes(Version));
				SCPartFile.WriteBinary(fs, UpDateTime);
				SCPartFile.WriteBinary(fs, BitConverter.GetBytes((int)ViewType));
				SCPartFile.WriteBinary(fs, BitConverter.GetBytes((int)ExpressGraphType));
				SCPartFile.WriteBinary(fs, Comment);

				SCPartFile.WriteBinary(fs, BitConverter.GetBytes(ViewHeaderPos.StartPosition));
				SCPartFile.WriteBinary(fs, BitConverter.GetBytes(ViewHeaderPos.Size));

				SCPartFile.WriteBinary(fs, BitConverter.GetBytes(ListHeaderPos.StartPosition));
				SCPartFile.WriteBinary(fs, BitConverter.GetBytes(ListHeaderPos.Size));

				SCPartFile.WriteBinary(fs, BitConverter.GetBytes(GraphHeaderPos.StartPosition));
				SCPartFile.WriteBinary(fs, BitConverter.GetBytes(GraphHeaderPos.Size));

				lWritePosition = fs.Seek(0, SeekOrigin.Current);
			}

			return lWritePosition;
		}//public long Write( string FilePath, long lStartPos )

		/// <summary>
		/// Parses a header laid out by Write, reading the size prefix first and then the whole
		/// block into memory before decoding it.
		/// </summary>
		public void Read(string FilePath, long lStartPos)
		{
			byte[] tmp = new byte[4];

			using (FileStream fs = File.OpenRead(FilePath))
			{
				fs.Seek(lStartPos, SeekOrigin.Begin);

				fs.Read(tmp, 0, 4);
				int nSizeIndex = 0;
				int nHeaderSize = SCPartFile.ReadInt32(tmp, ref nSizeIndex);
				// A size smaller than its own 4-byte prefix, or one that runs past the end of the
				// file, is rejected before a buffer of that size is allocated.
				if ((nHeaderSize < sizeof(int)) || ((fs.Length - lStartPos) < nHeaderSize))
				{
					throw new InvalidDataException("Invalid header size.");
				}

				// Rereads from lStartPos rather than continuing, so the buffer starts with the
				// size prefix again and decoding begins at index 0.
				tmp = new byte[nHeaderSize];
				fs.Seek(lStartPos, SeekOrigin.Begin);
				fs.Read(tmp, 0, nHeaderSize);
			}

			// nIndex advances past each field as it is decoded, so this order must match Write
			// field for field; the two type fields are converted from their stored ints.
			int nIndex = 0;
			HeaderSize = SCPartFile.ReadInt32(tmp, ref nIndex);
			Version = SCPartFile.ReadInt32(tmp, ref nIndex);
			UpDateTime = SCPartFile.ReadString(tmp, ref nIndex);
			ViewType = Extensions.ToViewType(SCPartFile.ReadInt32(tmp, ref nIndex));
			ExpressGraphType = Extensions.ToExpressGraphType(SCPartFile.ReadInt32(tmp, ref nIndex));
			Comment = SCPartFile.ReadString(tmp, ref nIndex);

			ViewHeaderPos.StartPosition = SCPartFile.ReadLong(tmp, ref nIndex);
			ViewHeaderPos.Size = SCPartFile.ReadInt32(tmp, ref nIndex);

			ListHeaderPos.StartPosition = SCPartFile.ReadLong(tmp, ref nIndex);
			ListHeaderPos.Size = SCPartFile.ReadInt32(tmp, ref nIndex);

			GraphHeaderPos.StartPosition = SCPartFile.ReadLong(tmp, ref nIndex);
			GraphHeaderPos.Size = SCPartFile.ReadInt32(tmp, ref nIndex);
		}//public void Read( string FilePath, long lStartPos )

	};//public class CCommonHeaderInfo
}
