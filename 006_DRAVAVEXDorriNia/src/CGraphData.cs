/*
 * Serializes two kinds of chart result data to a part file and reads them back. CViewGraphData
 * holds a list of row-by-column grids of doubles, matching lists of totals and display strings,
 * and optional ranking grids; CListGraphData holds the same kinds of data as plain lists. Each
 * class's Write seeks to a start offset, writes its fields in a fixed order through SCPartFile
 * helpers, and returns the stream position where it stopped. Its Read loads the byte range named
 * by a CLinearPosition into memory and decodes the fields in exactly the same order. Any change to
 * one method's field order or encoding must be mirrored in the other.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static DRAVAVEX.DorriNia.SCPartFile;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// Every grid in NumericValue, NumericStringValue and RankingsForAll is taken to be
	/// (RowItemCount + 1) by (ColumnItemCount + 1). Write indexes that full range and Read
	/// allocates exactly that shape, so the counts must match the grids before writing.
	/// </summary>
	public class CViewGraphData
	{
		public string MainTitle = string.Empty;
		public string TargetData = string.Empty;

		// 行軸名称
		public List<CDataUnit> RowItemName = new List<CDataUnit>();
		// 列軸名称
		public List<CDataUnit> ColumnItemName = new List<CDataUnit>();
		// 数値項目名称
		public List<CNumDataItem> NumericDataItem = new List<CNumDataItem>();

		// 数値
		public List<double[,]> NumericValue = new List<double[,]>();
		// 行合計
		public List<double[]> RowTotalValue = new List<double[]>();
		// 列合計
		public List<double[]> ColumnTotalValue = new List<double[]>();

		/// <summary>
		/// Text counterparts of the three numeric lists above, written and read in the same shapes.
		/// </summary>
		public List<string[,]> NumericStringValue = new List<string[,]>();
		public List<string[]> RowTotalStringValue = new List<string[]>();
		public List<string[]> ColumnTotalStringValue = new List<string[]>();
		// 順位データ用配列
		public List<int[,]> RankingsForAll = new List<int[,]>();

		// 行軸項目数
		public uint RowItemCount;
		// 列軸項目数
		public uint ColumnItemCount;

		/// <summary>
		/// Writes all fields starting at lStartPos and returns the offset just past the last byte
		/// written, which the caller can use as the start of the next block. Grids carry no
		/// dimensions of their own, because the reader rebuilds them from RowItemCount and
		/// ColumnItemCount.
		/// </summary>
		public long Write(FileStream cFileStream, long lStartPos)
		{
			cFileStream.Seek(lStartPos, SeekOrigin.Begin);

			SCPartFile.WriteBinary(cFileStream, MainTitle);
			SCPartFile.WriteBinary(cFileStream, TargetData);
			// Every list is preceded by its element count as a 32-bit value, so Read knows how
			// many entries to decode.
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RowItemName.Count));
			foreach (CDataUnit cDataUnit in RowItemName)
			{
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataUnit.Id));
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataUnit.OrderId));
				SCPartFile.WriteBinary(cFileStream, cDataUnit.Name);
			}
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(ColumnItemName.Count));
			foreach (CDataUnit cDataUnit in ColumnItemName)
			{
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataUnit.Id));
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataUnit.OrderId));
				SCPartFile.WriteBinary(cFileStream, cDataUnit.Name);
			}
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(NumericDataItem.Count));
			foreach (CNumDataItem cDataItem in NumericDataItem)
			{
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataItem.Id));
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataItem.OrderId));
				SCPartFile.WriteBinary(cFileStream, cDataItem.Name);
			}

			// The two axis counts are written before any grid so Read has them when it allocates
			// the grids that follow. They are written as given, not taken from the lengths of
			// RowItemName or ColumnItemName.
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RowItemCount));
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(ColumnItemCount));

			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(NumericValue.Count));
			foreach (double[,] cDataValue in NumericValue)
			{
				// Row-major walk of the (RowItemCount + 1) by (ColumnItemCount + 1) grid. With 3
				// rows and 2 columns that is 4 × 3 = 12 doubles per grid. A grid smaller than that
				// shape throws IndexOutOfRangeException here.
				for (int iRowCnt = 0; iRowCnt < RowItemCount + 1; ++iRowCnt)
				{
					for (int iColumnCnt = 0; iColumnCnt < ColumnItemCount + 1; ++iColumnCnt)
					{
						SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataValue[iRowCnt, iColumnCnt]));
					}
				}
			}
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RowTotalValue.Count));
			foreach (double[] cRowTotalValue in RowTotalValue)
			{
				// Unlike the grids, each total array carries its own length prefix, so its size
				// need not follow the axis counts.
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cRowTotalValue.Length));
				foreach (double cRowTotalValueForNumItem in cRowTotalValue)
				{
					SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cRowTotalValueForNumItem));
				}
			}
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(ColumnTotalValue.Count));
			foreach (double[] cColumnTotalValue in ColumnTotalValue)
			{
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cColumnTotalValue.Length));
				foreach (double cColumnTotalValueForNumItem in cColumnTotalValue)
				{
					SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cColumnTotalValueForNumItem));
				}
			}

			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(NumericStringValue.Count));
			foreach (string[,] cDataValue in NumericStringValue)
			{
				for (int iRowCnt = 0; iRowCnt < RowItemCount + 1; ++iRowCnt)
				{
					for (int iColumnCnt = 0; iColumnCnt < ColumnItemCount + 1; ++iColumnCnt)
					{
						// A null cell is written as an empty string. Read turns empty cells back
						// into null, so null and empty cells both come back as null.
						if (cDataValue[iRowCnt, iColumnCnt] != null)
						{
							SCPartFile.WriteBinary(cFileStream, cDataValue[iRowCnt, iColumnCnt]);
						} else
						{
							SCPartFile.WriteBinary(cFileStream, string.Empty);
						}
					}
				}
			}
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RowTotalStringValue.Count));
			foreach (string[] cRowTotalValue in RowTotalStringValue)
			{
				// Total strings are handed to WriteBinary as they are, without the null-to-empty
				// mapping applied to grid cells above.
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cRowTotalValue.Length));
				foreach (string cRowTotalValueForNumItem in cRowTotalValue)
				{
					SCPartFile.WriteBinary(cFileStream, cRowTotalValueForNumItem);
				}
			}
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(ColumnTotalStringValue.Count));
			foreach (string[] cColumnTotalValue in ColumnTotalStringValue)
			{
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cColumnTotalValue.Length));
				foreach (string cColumnTotalValueForNumItem in cColumnTotalValue)
				{
					SCPartFile.WriteBinary(cFileStream, cColumnTotalValueForNumItem);
				}
			}

			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RankingsForAll.Count));
			foreach (int[,] cDataValue in RankingsForAll)
			{
				// One boolean precedes each ranking entry. True means a full grid follows; false
				// marks a null entry, and nothing else is written for it, which keeps the entry
				// count and positions intact.
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataValue == null ? false : true));
                if (cDataValue != null)
                {
                    for (int iRowCnt = 0; iRowCnt < RowItemCount + 1; ++iRowCnt)
                    {
                        for (int iColumnCnt = 0; iColumnCnt < ColumnItemCount + 1; ++iColumnCnt)
                        {
                            SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataValue[iRowCnt, iColumnCnt]));
                        }
                    }
                }
			}
			// Seeking by zero from the current position just reports where writing ended.
			return cFileStream.Seek(0, SeekOrigin.Current);
		}

		/// <summary>
		/// Rebuilds every field from the byte range described by cLinearPosition and replaces
		/// whatever the object held. Position is advanced by each SCPartFile read call, so fields
		/// must be decoded in exactly the order Write produced them.
		/// </summary>
		public void Read(string FilePath, CLinearPosition cLinearPosition)
		{
			int Position = 0;
			byte[] Buffer = new byte[cLinearPosition.Size];

			using (FileStream cStream = File.OpenRead(FilePath))
			{
				cStream.Seek(cLinearPosition.StartPosition, SeekOrigin.Begin);
				// Size bytes starting at StartPosition are copied into Buffer, and the file is
				// closed before decoding starts.
				cStream.Read(Buffer, 0, cLinearPosition.Size);
			}
			Position = 0;

			MainTitle = SCPartFile.ReadString(Buffer, ref Position);
			TargetData = SCPartFile.ReadString(Buffer, ref Position);
			// Each list is cleared before it is filled, so reading into a reused object does not
			// append to old content.
			RowItemName.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; lCnt++)
				{
					uint Id = (uint)SCPartFile.ReadInt32(Buffer, ref Position);
					int OrderId = SCPartFile.ReadInt32(Buffer, ref Position);
					string Name = SCPartFile.ReadString(Buffer, ref Position);
					RowItemName.Add(new CDataUnit(OrderId, Name, Id));
				}
			}
			ColumnItemName.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; lCnt++)
				{
					uint Id = (uint)SCPartFile.ReadInt32(Buffer, ref Position);
					int OrderId = SCPartFile.ReadInt32(Buffer, ref Position);
					string Name = SCPartFile.ReadString(Buffer, ref Position);
					ColumnItemName.Add(new CDataUnit(OrderId, Name, Id));
				}
			}
			NumericDataItem.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; lCnt++)
				{
					uint Id = (uint)SCPartFile.ReadInt32(Buffer, ref Position);
					int OrderId = SCPartFile.ReadInt32(Buffer, ref Position);
					string Name = SCPartFile.ReadString(Buffer, ref Position);
					NumericDataItem.Add(new CNumDataItem(OrderId, Name, Id));
				}
			}

			// These counts must be read before the grids below, since they fix each grid's
			// allocated shape.
			RowItemCount = (uint)SCPartFile.ReadInt32(Buffer, ref Position);
			ColumnItemCount = (uint)SCPartFile.ReadInt32(Buffer, ref Position);

			NumericValue.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; ++lCnt)
				{
					// Allocated with the same +1 on each axis that Write iterates, so each grid
					// consumes exactly the number of values Write emitted.
					double[,] cDataValue = new double[RowItemCount + 1, ColumnItemCount + 1];
					for (int iRowCnt = 0; iRowCnt < RowItemCount + 1; ++iRowCnt)
					{
						for (int iColumnCnt = 0; iColumnCnt < ColumnItemCount + 1; ++iColumnCnt)
						{
							cDataValue[iRowCnt, iColumnCnt] = SCPartFile.ReadDouble(Buffer, ref Position);
						}
					}
					NumericValue.Add(cDataValue);
				}
			}
			RowTotalValue.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; ++lCnt)
				{
					// The length prefix written for each total array sizes it here.
					int iCount = SCPartFile.ReadInt32(Buffer, ref Position);
					double[] cRowTotalValue = new double[iCount];
					for (int iCnt = 0; iCnt < iCount; ++iCnt)
					{
						cRowTotalValue[iCnt] = SCPartFile.ReadDouble(Buffer, ref Position);
					}
					RowTotalValue.Add(cRowTotalValue);
				}
			}
			ColumnTotalValue.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; ++lCnt)
				{
					int iCount = SCPartFile.ReadInt32(Buffer, ref Position);
					double[] cColumnTotalValue = new double[iCount];
					for (int iCnt = 0; iCnt < iCount; ++iCnt)
					{
						cColumnTotalValue[iCnt] = SCPartFile.ReadDouble(Buffer, ref Position);
					}
					ColumnTotalValue.Add(cColumnTotalValue);
				}
			}

			NumericStringValue.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; ++lCnt)
				{
					string[,] cDataValue = new string[RowItemCount + 1, ColumnItemCount + 1];
					for (int iRowCnt = 0; iRowCnt < RowItemCount + 1; ++iRowCnt)
					{
						for (int iColumnCnt = 0; iColumnCnt < ColumnItemCount + 1; ++iColumnCnt)
						{
							cDataValue[iRowCnt, iColumnCnt] = SCPartFile.ReadString(Buffer, ref Position);
							// Empty strings become null again, which reverses the mapping Write
							// applies to null cells.
							if (string.IsNullOrEmpty(cDataValue[iRowCnt, iColumnCnt]))
							{
								cDataValue[iRowCnt, iColumnCnt] = null;
							}
						}
					}
					NumericStringValue.Add(cDataValue);
				}
			}
			RowTotalStringValue.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; ++lCnt)
				{
					int iCount = SCPartFile.ReadInt32(Buffer, ref Position);
					string[] cRowTotalValue = new string[iCount];
					for (int iCnt = 0; iCnt < iCount; ++iCnt)
					{
						cRowTotalValue[iCnt] = SCPartFile.ReadString(Buffer, ref Position);
					}
					RowTotalStringValue.Add(cRowTotalValue);
				}
			}
			ColumnTotalStringValue.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; ++lCnt)
				{
					int iCount = SCPartFile.ReadInt32(Buffer, ref Position);
					string[] cColumnTotalValue = new string[iCount];
					for (int iCnt = 0; iCnt < iCount; ++iCnt)
					{
						cColumnTotalValue[iCnt] = SCPartFile.ReadString(Buffer, ref Position);
					}
					ColumnTotalStringValue.Add(cColumnTotalValue);
				}
			}

			RankingsForAll.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; ++lCnt)
				{
					int[,] cDataValue = null;
                    // isNotData is true when a ranking grid follows. When it is false, a null
                    // entry is added so list indices stay aligned with what was written.
                    bool isNotData = SCPartFile.ReadBoolean(Buffer, ref Position);
                    if (isNotData)
                    {
                        cDataValue = new int[RowItemCount + 1, ColumnItemCount + 1];
                        for (int iRowCnt = 0; iRowCnt < RowItemCount + 1; ++iRowCnt)
                        {
                            for (int iColumnCnt = 0; iColumnCnt < ColumnItemCount + 1; ++iColumnCnt)
                            {
                                cDataValue[iRowCnt, iColumnCnt] = SCPartFile.ReadInt32(Buffer, ref Position);
                            }
                        }
                    }
					RankingsForAll.Add(cDataValue);
				}
			}
		}
	}

	/// <summary>
	/// List-shaped counterpart of CViewGraphData. It holds one title pair, item and numeric-item
	/// names, and lists of values, display strings and rankings, each inner list carrying its own
	/// length.
	/// </summary>
	public class CListGraphData
	{
		public string MainTitle = string.Empty;
		public string SubTitle = string.Empty;

		public List<CDataUnit> ItemNameList = new List<CDataUnit>();

		// 数値項目名称
		public List<CNumDataItem> NumericDataItem = new List<CNumDataItem>();

		/// <summary>
		/// Inner lists may differ in length; each is written with its own count.
		/// </summary>
		public List<List<double>> NumericData = new List<List<double>>();
		// 結果表示データ（文字列}
		public List<List<string>> NumericStringData = new List<List<string>>();
		// 順位データ
		public List<List<int>> RankingsData = new List<List<int>>();
		/// <summary>
		/// Written and read before RankingsData, even though it is declared after it.
		/// </summary>
		public List<bool> RankingEnabled = new List<bool>();

		/// <summary>
		/// Follows the same contract as CViewGraphData.Write: it starts at lStartPos, writes
		/// count-prefixed lists and returns the offset after the last byte.
		/// </summary>
		public long Write(FileStream cFileStream, long lStartPos)
		{
			cFileStream.Seek(lStartPos, SeekOrigin.Begin);

			SCPartFile.WriteBinary(cFileStream, MainTitle);
			SCPartFile.WriteBinary(cFileStream, SubTitle);
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(ItemNameList.Count));
			foreach (CDataUnit cDataUnit in ItemNameList)
			{
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataUnit.Id));
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataUnit.OrderId));
				SCPartFile.WriteBinary(cFileStream, cDataUnit.Name);
			}
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(NumericDataItem.Count));
			foreach (CNumDataItem cDataItem in NumericDataItem)
			{
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataItem.Id));
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataItem.OrderId));
				SCPartFile.WriteBinary(cFileStream, cDataItem.Name);
			}
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(NumericData.Count));
			foreach (List<double> cDataValue in NumericData)
			{
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataValue.Count));
				foreach (double dValue in cDataValue)
				{
					SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(dValue));
				}
			}
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(NumericStringData.Count));
			foreach (List<string> cDataValue in NumericStringData)
			{
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataValue.Count));
				foreach (string cValue in cDataValue)
				{
					SCPartFile.WriteBinary(cFileStream, cValue);
				}
			}
			// RankingEnabled comes before RankingsData in the stream, and Read follows this order.
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RankingEnabled.Count));
			foreach (bool value in RankingEnabled)
			{
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(value));
			}
			SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(RankingsData.Count));
			foreach (List<int> cDataValue in RankingsData)
			{
				SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(cDataValue.Count));
				foreach (int value in cDataValue)
				{
					SCPartFile.WriteBinary(cFileStream, BitConverter.GetBytes(value));
				}
			}

			return cFileStream.Seek(0, SeekOrigin.Current);
		}

		/// <summary>
		/// Uses the same approach as CViewGraphData.Read: it buffers the whole region, clears each
		/// list, then decodes fields in Write's order.
		/// </summary>
		public void Read(string FilePath, CLinearPosition cLinearPosition)
		{
			int Position = 0;
			byte[] Buffer = new byte[cLinearPosition.Size];

			using (FileStream cStream = File.OpenRead(FilePath))
			{
				cStream.Seek(cLinearPosition.StartPosition, SeekOrigin.Begin);
				cStream.Read(Buffer, 0, cLinearPosition.Size);
			}
			Position = 0;

			MainTitle = SCPartFile.ReadString(Buffer, ref Position);
			SubTitle = SCPartFile.ReadString(Buffer, ref Position);
			ItemNameList.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; lCnt++)
				{
					uint Id = (uint)SCPartFile.ReadInt32(Buffer, ref Position);
					int OrderId = SCPartFile.ReadInt32(Buffer, ref Position);
					string Name = SCPartFile.ReadString(Buffer, ref Position);
					ItemNameList.Add(new CDataUnit(OrderId, Name, Id));
				}
			}
			NumericDataItem.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; lCnt++)
				{
					uint Id = (uint)SCPartFile.ReadInt32(Buffer, ref Position);
					int OrderId = SCPartFile.ReadInt32(Buffer, ref Position);
					string Name = SCPartFile.ReadString(Buffer, ref Position);
					NumericDataItem.Add(new CNumDataItem(OrderId, Name, Id));
				}
			}
			NumericData.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; lCnt++)
				{
					int iCount = SCPartFile.ReadInt32(Buffer, ref Position);
					List<double> cDataValue = new List<double>();
					for (int iCnt = 0; iCnt < iCount; ++iCnt)
					{
						cDataValue.Add(SCPartFile.ReadDouble(Buffer, ref Position));
					}
					NumericData.Add(cDataValue);
				}
			}
			NumericStringData.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; lCnt++)
				{
					int iCount = SCPartFile.ReadInt32(Buffer, ref Position);
					List<string> cDataValue = new List<string>();
					for (int iCnt = 0; iCnt < iCount; ++iCnt)
					{
						cDataValue.Add(SCPartFile.ReadString(Buffer, ref Position));
					}
					NumericStringData.Add(cDataValue);
				}
			}

			RankingEnabled.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; lCnt++)
				{
					RankingEnabled.Add(SCPartFile.ReadBoolean(Buffer, ref Position));
				}
			}

			// Each ranking list is rebuilt from its own count prefix, so an empty list is read
			// back as empty.
			RankingsData.Clear();
			{
				int Count = SCPartFile.ReadInt32(Buffer, ref Position);
				for (int lCnt = 0; lCnt < Count; lCnt++)
				{
					int iCount = SCPartFile.ReadInt32(Buffer, ref Position);
					List<int> cDataValue = new List<int>();
					for (int iCnt = 0; iCnt < iCount; ++iCnt)
					{
						cDataValue.Add(SCPartFile.ReadInt32(Buffer, ref Position));
					}
					RankingsData.Add(cDataValue);
				}
			}
		}
	}
}
