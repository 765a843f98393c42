/*
 * Holds a data-processing setup and saves it to and loads it from an XML file. The setup has
 * generated columns keyed by a running ID, the creation order of those IDs, a separate output
 * order, and the sort and key-break settings. AddColumnData assigns the next ID and appends it to
 * both orders, and RemoveColumnData drops it from all three collections. The output order can be
 * read or set as IDs or as indices into the creation order. GetDeleteCreateIndexList finds later
 * columns that depend on a deleted creation index, and AdjustDeleteCreateColumn shifts the indices
 * held by later columns. Read rebuilds the state from the elements that Write emits, and
 * CColumnData reads and writes each column's own content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// データ加工情報を保持するクラス
	/// </summary>
	public class		CDataProcessingInfo
	{
		#region メンバー変数
		#region xml要素名・属性名定数
		/// <summary>
		/// Written as the dataVersion attribute of the root element; Read never looks at it.
		/// </summary>
		private const string STR_VERSION = "1.0";

		private const string XML_ROOT_ELEMENT = "ProcessingInformation";
		private const string XML_ATTR_DATA_VERSION = "dataVersion";

		/// <summary>
		/// Read and Write share these names, so renaming one makes files written with the old name
		/// unreadable.
		/// </summary>
		private const string XML_CREATE_ELEMENT = "CreateColumns";
		private const string XML_OUTPUT_ELEMENT = "OutputColumns";
		private const string XML_OUTPUT_COLUMN_ELEMENT = "OutputColumn";
		private const string XML_ATTR_ID = "id";
		private const string XML_ATTR_ORDER = "order";
		private const string XML_ATTR_USED_ID = "usedId";

		private const string XML_SORT_ORDER_ELEMENT = "SortOrder";
		private const string XML_ATTR_IS_USED = "isUsed";
		private const string XML_ATTR_SORT_TYPE = "sortType";
		private const string XML_ATTR_USE_MEMORY_SIZE = "useMemorySize";
		private const string XML_ATTR_IS_OUTPUT_KEY_BREAK = "isOutputKeyBreak";
		private const string XML_ATTR_IS_RESET_KEY_BREAK = "isResetKeyBreak";
		private const string XML_ATTR_RESET_PRIORITY_ORDER = "resetPriorityOrder";
		private const string XML_ATTR_KEY_BREAK_NAME = "keyBreakName";

		private const string XML_COLUMN_SORT_ELEMENT = "ColumnSortCondition";
		/// <summary>
		/// Write stores priority as the 1-based list position, but Read has no case for it and
		/// takes the priority from element order instead.
		/// </summary>
		private const string XML_ATTR_PRIORITY = "priority";
		private const string XML_ATTR_DATA_TYPE = "dataType";
		private const string XML_ATTR_ORDER_TYPE = "orderType";
		private const string XML_ATTR_OUTPUT_INDEX = "outputIndex";
		private const string XML_ATTR_CREATE_COLUMN_ID = "createColumnID";
		#endregion

		//---------------------------------------------------------------
		#region ソート条件
		/// <summary>
		/// ソートするかどうか
		/// </summary>
		public bool IsUseSort { get; set; }
		/// <summary>
		/// 分割ソートタイプ
		/// </summary>
		public CFileSortCondition.EDividType DividType { get; set; }
		/// <summary>
		/// 使用メモリサイズ（[MB]）
		/// </summary>
		public int UseMemorySize { get; set; }
		/// <summary>
		/// キーブレイクを使用するか
		/// </summary>
		public bool UseKeyBreak { get; set; }
		/// <summary>
		/// リセットキーブレイクを使用するか
		/// </summary>
		public bool UseResetKeyBreak { get; set; }
		/// <summary>
		/// リセットキーのインデックス（1～）
		/// </summary>
		public int ResetKeyBreakIndex { get; set; }
		/// <summary>
		/// キーブレイク項目名
		/// </summary>
		public string KeyBreakName { get; set; }

		/// <summary>
		/// ソート情報リスト
		/// </summary>
		private List<CProcessingSortInfo> m_SortInfoList = new List<CProcessingSortInfo>();
		#endregion

		//---------------------------------------------------------------

		/// <summary>
		/// 生成時ID
		/// </summary>
		private uint						m_unUsedID = 1;

		/// <summary>
		/// 生成時項目リスト
		/// </summary>
		private List<uint>					m_CreateColumnID = new List<uint>();

		/// <summary>
		/// 出力時項目リスト
		/// </summary>
		private List<uint>					m_OutputID = new List<uint>();

		/// <summary>
		/// 項目データ
		/// </summary>
		private Dictionary<uint, CColumnData>	m_ColumnMngr = new Dictionary<uint, CColumnData>();

		/// <summary>
		/// ファイル読み込みフラグ
		/// </summary>
		private bool						m_fDoneReadFile = false;
		#endregion

		//---------------------------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CDataProcessingInfo()
		{
			// These defaults survive a Read whenever the file lacks the SortOrder element or one
			// of its attributes, because Read only overwrites attributes that are present;
			// IsUseSort keeps its default of false.
			DividType			= CFileSortCondition.EDividType.ITEM;
			UseMemorySize		= 300;
			UseKeyBreak			= false;
			UseResetKeyBreak	= false;
			ResetKeyBreakIndex	= 1;
			KeyBreakName		= string.Empty;
		}

		//---------------------------------------------------------------
		#region プロパティ
		/// <summary>
		/// 生成時項目リスト
		/// </summary>
		public List<uint> CreateColumnID { get { return (new List<uint>(m_CreateColumnID)); } }
		
		/// <summary>
		/// 出力時項目リスト
		/// </summary>
		public List<uint> OutputID { get { return (new List<uint>(m_OutputID)); } }

		/// <summary>
		/// 項目データ
		/// </summary>
		public Dictionary<uint, CColumnData> ColumnMngr { get { return (new Dictionary<uint, CColumnData>(m_ColumnMngr)); } }

		/// <summary>
		/// ソート情報リスト
		/// </summary>
		public List<CProcessingSortInfo> SortInfoList { get { return (new List<CProcessingSortInfo>(m_SortInfoList)); } }
		/// <summary>
		/// ソート情報リストを設定します
		/// </summary>
		/// <param name="cProcessingSortInfoList"></param>
		public void AddSortInfo(List<CProcessingSortInfo> cProcessingSortInfoList)
		{
			// Stores the given list itself, not a copy, so this instance and the caller share it
			// afterwards, and a later Read clears it.
			m_SortInfoList = cProcessingSortInfoList;
		}


		/// <summary>
		/// 生成時項目数
		/// </summary>
		public int CreateColumnCount { get { return (m_CreateColumnID.Count); } }

		/// <summary>
		/// 出力時項目数
		/// </summary>
		public int OutputColumnCount { get { return (m_OutputID.Count); } }

		/// <summary>
		/// ファイル読み込みフラグを取得/設定
		/// </summary>
		public bool IsReadFile { get { return (m_fDoneReadFile); } set { m_fDoneReadFile = value; } }

		#endregion

		//---------------------------------------------------------------
		/// <summary>
		/// 指定した出力順の項目名（保存名称）を取得します
		/// </summary>
		/// <param name="nIndex">項目リストのインデックス番号</param>
		/// <param name="ItemName">項目名（保存名称）</param>
		/// <returns>取得に成功したかどうか</returns>
		public bool GetOutputItemName(int nIndex, out string ItemName)
		{
			bool		fResult = false;

			ItemName = string.Empty;
			// nIndex is a position in the output order, not the creation order; an index out of
			// range, or an ID with no column data, returns false with an empty name.
			if ((0 <= nIndex) && (nIndex < m_OutputID.Count))
			{
				if (m_ColumnMngr.ContainsKey(m_OutputID[nIndex]))
				{
					ItemName = m_ColumnMngr[m_OutputID[nIndex]].Name;
					fResult = true;
				}
			}

			return (fResult);
		}

		/// <summary>
		/// 出力順序を取得します
		/// </summary>
		/// <param name="OutputOrderList">出力順序リスト（0～）</param>
		public void GetOutputOrderList(out List<int> OutputOrderList)
		{
			OutputOrderList = new List<int>();

			foreach (uint nColumn in m_OutputID)
			{
				// Maps each output ID to its position in the creation order. For example, creation
				// [3,5,8] and output [8,3] give [2,0]; IDs missing from the creation order are
				// dropped, so the result can be shorter than OutputColumnCount.
				int nIndex = m_CreateColumnID.IndexOf(nColumn);

				if (0 <= nIndex)
				{
					OutputOrderList.Add(nIndex);
				}
			}
		}

		/// <summary>
		/// 出力順序を設定します
		/// </summary>
		/// <param name="OutputOrderList">出力順序リスト（0～）</param>
		public void SetOutputOrderList(List<int> OutputOrderList)
		{
			m_OutputID.Clear();

			foreach (int nOrder in OutputOrderList)
			{
				// Inverse of GetOutputOrderList: with creation [3,5,8], [2,0] gives output IDs
				// [8,3]. An index outside the creation list throws ArgumentOutOfRangeException
				// after the output list has already been cleared.
				m_OutputID.Add(m_CreateColumnID[nOrder]);
			}
		}

		/// <summary>
		/// 出力順序を設定します
		/// </summary>
		/// <param name="OutputID">出力順序リスト</param>
		public void SetOutputID(List<uint> OutputID)
		{
			// Copies the list so that later changes by the caller don't reach this instance; the
			// IDs are not checked against the creation order.
			m_OutputID = new List<uint>(OutputID);
		}

		/// <summary>
		/// 生成項目リストを取得します
		/// </summary>
		/// <param name="CreateColumnDataList">生成項目リスト</param>
		public void GetCreateColumnDataList(out List<CColumnData> CreateColumnDataList)
		{
			// Pre-sized with nulls so that each column lands at its creation index. A creation ID
			// with no column data leaves a null slot, and column data whose ID is not in the
			// creation order is skipped.
			CreateColumnDataList = new List<CColumnData>(new CColumnData[m_CreateColumnID.Count]);

			foreach (uint nColumn in m_ColumnMngr.Keys)
			{
				int nIndex = m_CreateColumnID.IndexOf(nColumn);

				if ((0 <= nIndex) && (nIndex < CreateColumnDataList.Count))
				{
					CreateColumnDataList[nIndex]	= m_ColumnMngr[nColumn];
				}
			}
		}

		#region 項目追加・変更・削除・取得
		/// <summary>
		/// 項目を追加します
		/// </summary>
		/// <param name="cColumnData">追加する項目データ</param>
		public void AddColumnData(CColumnData cColumnData)
		{
			// Overwrites any ID the column already had. IDs only count up and are not reused after
			// removal, which is why the counter is saved as usedId.
			cColumnData.ID	= m_unUsedID;

			m_CreateColumnID.Add(m_unUsedID);
			m_OutputID.Add(m_unUsedID);
			m_ColumnMngr.Add(m_unUsedID, cColumnData);
			m_unUsedID++;
		}

		/// <summary>
		/// 項目を変更します
		/// </summary>
		/// <param name="cColumnData">変更する項目データ</param>
		/// <returns>変更に成功したかどうか</returns>
		public bool SetColumnData(CColumnData cColumnData)
		{
			bool		fResult = false;

			// Matches by ID only: the stored object is replaced, while its creation and output
			// positions stay as they were.
			if (m_ColumnMngr.ContainsKey(cColumnData.ID))
			{
				m_ColumnMngr[cColumnData.ID] = cColumnData;
				fResult = true;
			}

			return (fResult);
		}

		/// <summary>
		/// 項目を削除します
		/// </summary>
		/// <param name="cColumnData">削除する項目データ</param>
		/// <returns>削除に成功したかどうか</returns>
		public bool	RemoveColumnData(CColumnData cColumnData)
		{
			bool		fResult = false;

			if (m_ColumnMngr.ContainsKey(cColumnData.ID))
			{
				// Removes every occurrence of the ID from both orders, so later columns move down
				// one position; index references held inside other columns are not changed by this
				// method.
				m_CreateColumnID.RemoveAll(s => s == cColumnData.ID);
				m_OutputID.RemoveAll(s => s == cColumnData.ID);
				m_ColumnMngr.Remove(cColumnData.ID);

				fResult = true;
			}

			return (fResult);
		}

		/// <summary>
		/// インデックス指定で項目データを取得します
		/// </summary>
		/// <param name="nIndexNo">項目のインデックス</param>
		/// <param name="cColumnData">項目データ</param>
		/// <returns>取得に成功したかどうか</returns>
		public bool GetColumnData(int nIndexNo, out CColumnData cColumnData)
		{
			cColumnData = null;

			bool		fResult = false;

			// nIndexNo is a creation-order index. The short-circuit keeps the list access in
			// range, and TryGetValue leaves cColumnData null when the ID has no data.
			if ((0 <= nIndexNo) && (nIndexNo < m_CreateColumnID.Count)
			&&	m_ColumnMngr.TryGetValue(m_CreateColumnID[nIndexNo], out cColumnData))
			{
				fResult = true;
			}

			return (fResult);
		}

		/// <summary>
		/// 指定した項目のインデックスにいる項目データの項目名（保存名称）を取得します
		/// </summary>
		/// <param name="nIndexNo">項目のインデックス</param>
		/// <param name="ItemName">項目名（保存名称）</param>
		/// <returns>取得に成功したかどうか</returns>
		public bool GetCreateColumnItemName(int nIndexNo, out string ItemName)
		{
			ItemName = string.Empty;

			bool		fResult = false;

			CColumnData cColumnData;
			// Shares GetColumnData's range and missing-data rules.
			if (GetColumnData(nIndexNo, out cColumnData))
			{
				ItemName = cColumnData.Name;
				fResult = true;
			}

			return (fResult);
		}

		/// <summary>
		/// 項目削除に伴い削除が必要になる項目リスト（インデックス番号）を取得します
		/// </summary>
		/// <param name="nCreateIndex">削除する項目のインデックス番号</param>
		/// <param name="DeleteCreateIndexList">削除が必要になる項目リスト（インデックス番号）</param>
		public void GetDeleteCreateIndexList(int nCreateIndex, out List<int> DeleteCreateIndexList)
		{
			DeleteCreateIndexList = new List<int>();
			// The result starts with the deleted index itself and grows as dependents are found.
			DeleteCreateIndexList.Add(nCreateIndex);

			// A single forward pass over the later columns. A column is added when its
			// creator-type target index, or an index used by one of its processings, is already in
			// the list, so chains are followed: deleting 1, where column 3 targets 1 and a
			// processing of column 5 uses 3, gives [1,3,5].
			for (int nIndex = nCreateIndex + 1; nIndex < m_CreateColumnID.Count; nIndex++)
			{
				CColumnData cColumnData;
				if (!m_ColumnMngr.TryGetValue(m_CreateColumnID[nIndex], out cColumnData))
				{
					continue;
				}

				// Only creator-type targets hold creation indices; other target types are left
				// alone.
				if (cColumnData.IsNeedTargetColumn
				&&	(cColumnData.TargetColumnType == SCDefine.EColumnType.CREATOR))
				{
					if (DeleteCreateIndexList.Contains(cColumnData.TargetColumnIndex))
					{
						DeleteCreateIndexList.Add(nIndex);
						// Skips the processing check, because the column is already listed.
						continue;
					}
				}

				for (int nProcess = 0; nProcess < cColumnData.ProcessingCount; nProcess++)
				{
					VCProcessing	cProcessing;
					cColumnData.GetProcessing(nProcess, out cProcessing);

					List<int>		UsedIndexList;
					cProcessing.GetUsedCreateIndex(out UsedIndexList);

					bool			fBreak = false;
					foreach (int nUsedIndex in UsedIndexList)
					{
						if (DeleteCreateIndexList.Contains(nUsedIndex))
						{
							DeleteCreateIndexList.Add(nIndex);
							fBreak = true;
							// Stops at the first match so that nIndex is added once.
							break;
						}
					}

					if (fBreak)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// 項目削除されたことの調整を行います
		/// </summary>
		/// <param name="nCreateIndex">削除した項目のインデックス番号</param>
		/// <param name="DeleteCreateIndexList">削除された項目リスト（インデックス番号）</param>
		public void AdjustDeleteCreateColumn(int nCreateIndex, List<int> DeleteCreateIndexList)
		{
			// For each later column, a creator-type target index drops by the number of deleted
			// indices below it. For example, target 6 with deleted [1,3,7] becomes 4. Each
			// processing adjusts its own stored indices.
			for (int nIndex = nCreateIndex + 1; nIndex < m_CreateColumnID.Count; nIndex++)
			{
				CColumnData cColumnData;
				if (!m_ColumnMngr.TryGetValue(m_CreateColumnID[nIndex], out cColumnData))
				{
					continue;
				}

				//ターゲット欄の指定位置をずらす
				if (cColumnData.IsNeedTargetColumn
				&& (cColumnData.TargetColumnType == SCDefine.EColumnType.CREATOR))
				{
					int		nCount = 0;
					foreach (int nDeleteIndex in DeleteCreateIndexList)
					{
						// Strictly less: a deleted index equal to the target is not counted.
						if (nDeleteIndex < cColumnData.TargetColumnIndex)
						{
							nCount++;
						}
					}

					cColumnData.TargetColumnIndex -= nCount;
				}

				//データ加工内でも指定位置をずらす
				for (int nProcess = 0; nProcess < cColumnData.ProcessingCount; nProcess++)
				{
					VCProcessing	cProcessing;
					cColumnData.GetProcessing(nProcess, out cProcessing);

					cProcessing.AdjustDeleteCreateColumn(DeleteCreateIndexList);
				}
			}
		}

		/// <summary>
		/// 引用符の剥がし・補完を行います
		/// </summary>
		public void AdjustQuotation()
		{
			// When a column reports a destination count n through HaveQuotation, the next n-1
			// columns in creation order are adjusted with it as the source.
			for (int nIndex = 0; nIndex < m_CreateColumnID.Count; nIndex++)
			{
				CColumnData	cColumnData;
				if (!m_ColumnMngr.TryGetValue(m_CreateColumnID[nIndex], out cColumnData))
				{
					continue;
				}

				int		nDestinationCount;
				if (cColumnData.HaveQuotation(out nDestinationCount))
				{
					// The inner loop moves nIndex past the adjusted columns so they are not
					// checked as sources themselves.
					nIndex++;

					for (int nCount = 0; (nIndex < m_CreateColumnID.Count) && (nCount < nDestinationCount - 1); nIndex++, nCount++)
					{
						CColumnData cDestinationColumn;
						if (m_ColumnMngr.TryGetValue(m_CreateColumnID[nIndex], out cDestinationColumn))
						{
							cDestinationColumn.AdjustQuotation(cColumnData);
						}
					}

					// Undoes the extra step so that the outer increment lands just past the group.
					// A source at 2 with n=3 adjusts 3 and 4, and the outer loop resumes at 5;
					// with n of 1 or less nothing is adjusted and the loop resumes at 3.
					nIndex--;
				}
			}
		}
		#endregion

		//---------------------------------------------------------------
		/// <summary>
		/// ファイル読み込み
		/// </summary>
		/// <param name="FilePath">保存ファイルフルパス</param>
		/// <returns>読み込みに成功したかどうか</returns>
		public bool Read(string FilePath)
		{
			// Only the sort list is cleared up front; the column collections are cleared when
			// their element appears with attributes, so a file without CreateColumns leaves the
			// earlier columns in place.
			m_SortInfoList.Clear();

			using (XmlReader reader = XmlReader.Create(FilePath))
			{
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element)
					{
						switch (reader.Name)
						{
							case XML_CREATE_ELEMENT:
								if (reader.HasAttributes)
								{
									m_CreateColumnID.Clear();
									m_ColumnMngr.Clear();

									List<string>	stringList	= new List<string>();

									for (int nAttr = 0; nAttr < reader.AttributeCount; nAttr++)
									{
										reader.MoveToAttribute(nAttr);
										switch (reader.Name)
										{
											case XML_ATTR_ORDER:
												// Empty entries are dropped, so an empty order
												// attribute yields no IDs and no columns are read.
												stringList = new List<string>(reader.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)); break;
											case XML_ATTR_USED_ID:
												// uint.Parse, like the other Parse calls here,
												// throws on malformed text; the exception leaves
												// Read with whatever was already cleared or loaded.
												m_unUsedID = uint.Parse(reader.Value); break;
										}
									}

									if (0 < stringList.Count)
									{
										for (int nIndex = 0; nIndex < stringList.Count; nIndex++)
										{
											CColumnData	cColumnData = new CColumnData();
											// One CColumnData.Read per ID in the order attribute,
											// started while the reader still sits on an attribute
											// of CreateColumns; CColumnData decides how far the
											// reader moves.
											cColumnData.Read(reader);

											// Column data is keyed by the ID stored in the column
											// itself, and a duplicate keeps the first one read.
											if (!m_ColumnMngr.ContainsKey(cColumnData.ID))
											{
												m_ColumnMngr.Add(cColumnData.ID, cColumnData);
											}

											uint		unID = uint.Parse(stringList[nIndex]);
											// The creation order comes from the order attribute,
											// with repeated IDs kept once.
											if(!m_CreateColumnID.Contains(unID))
												{
													m_CreateColumnID.Add(unID);
												}
											}
									}

									// Returns from an attribute to its element so that the outer
									// Read loop continues from a node rather than an attribute.
									reader.MoveToElement();
								}
								break;

							case XML_OUTPUT_ELEMENT:
								if (reader.HasAttributes)
								{
									m_OutputID.Clear();

									List<string>	stringList	= new List<string>();

									for (int nAttr = 0; nAttr < reader.AttributeCount; nAttr++)
									{
										reader.MoveToAttribute(nAttr);
										switch (reader.Name)
										{
											case XML_ATTR_ORDER:
												stringList = new List<string>(reader.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)); break;
										}
									}

									if (0 < stringList.Count)
									{
										for (int nIndex = 0; nIndex < stringList.Count; nIndex++)
										{
											uint		unID = uint.Parse(stringList[nIndex]);
											// Output IDs that are not in the creation order are
											// dropped, so CreateColumns has to come before
											// OutputColumns in the file, as Write emits them.
											if (m_CreateColumnID.Contains(unID))
											{
												m_OutputID.Add(unID);
											}
										}
									}

									reader.MoveToElement();
								}
								break;
							case XML_SORT_ORDER_ELEMENT:
								if (reader.HasAttributes)
								{
									for (int nAttr = 0; nAttr < reader.AttributeCount; nAttr++)
									{
										reader.MoveToAttribute(nAttr);
										switch (reader.Name)
										{
											case XML_ATTR_IS_USED:
												// bool.Parse and Enum.Parse accept the
												// "True"/"False" and member-name strings that
												// ToString produces in Write.
												IsUseSort = bool.Parse(reader.Value); break;
											case XML_ATTR_SORT_TYPE:
												DividType = (CFileSortCondition.EDividType)Enum.Parse(typeof(CFileSortCondition.EDividType), reader.Value); break;
											case XML_ATTR_USE_MEMORY_SIZE:
												UseMemorySize = int.Parse(reader.Value); break;
											case XML_ATTR_IS_OUTPUT_KEY_BREAK:
												UseKeyBreak = bool.Parse(reader.Value); break;
											case XML_ATTR_IS_RESET_KEY_BREAK:
												UseResetKeyBreak = bool.Parse(reader.Value); break;
											case XML_ATTR_RESET_PRIORITY_ORDER:
												ResetKeyBreakIndex = int.Parse(reader.Value); break;
											case XML_ATTR_KEY_BREAK_NAME:
												KeyBreakName = reader.Value; break;
										}
									}
								}
								break;
							
							case XML_COLUMN_SORT_ELEMENT:
								if (reader.HasAttributes)
								{
									// Each ColumnSortCondition element adds one entry in document
									// order; attributes it lacks keep the type's default values.
									CProcessingSortInfo SortInfo = new CProcessingSortInfo();
									for (int nAttr = 0; nAttr < reader.AttributeCount; nAttr++)
									{
										reader.MoveToAttribute(nAttr);
										switch (reader.Name)
										{
											case XML_ATTR_DATA_TYPE:
												SortInfo.DataType = (SCFileSortDefine.EDataType)Enum.Parse(typeof(SCFileSortDefine.EDataType), reader.Value); break;
											case XML_ATTR_ORDER_TYPE:
												SortInfo.Order = (SCFileSortDefine.EOrder)Enum.Parse(typeof(SCFileSortDefine.EOrder), reader.Value); break;
											case XML_ATTR_OUTPUT_INDEX:
												SortInfo.OutputIndex = int.Parse(reader.Value); break;
											case XML_ATTR_CREATE_COLUMN_ID:
												SortInfo.CreateColumnID = uint.Parse(reader.Value); break;
										}
									}
									m_SortInfoList.Add(SortInfo);
								}
								break;
						}
					}
				}
			}

			// Set whichever elements were found, even for a file with none of them.
			m_fDoneReadFile = true;

			return (true);
		}

		/// <summary>
		/// ファイル保存
		/// </summary>
		/// <param name="FilePath">保存ファイルフルパス</param>
		/// <returns>保存に成功したかどうか</returns>
		public bool Write(string FilePath)
		{
			string			strFilePath = FilePath;
			XmlWriterSettings cXmlSettings = new XmlWriterSettings();
			cXmlSettings.Indent = true;

			// XmlWriter.Create creates or overwrites the file, and Indent only affects layout.
			using (XmlWriter writer = XmlWriter.Create(strFilePath, cXmlSettings))
			{
				StringBuilder	strBuilder = new StringBuilder();

				writer.WriteStartElement(XML_ROOT_ELEMENT);
				writer.WriteAttributeString(XML_ATTR_DATA_VERSION, string.Empty, STR_VERSION);

				writer.WriteStartElement(XML_CREATE_ELEMENT);
				// Each order list is written as comma-joined IDs such as "3,5,8", the format Read
				// splits.
				strBuilder.Length = 0;
				for (int nIndex = 0; nIndex < m_CreateColumnID.Count; nIndex++)
				{
					if (nIndex != 0)
					{
						strBuilder.Append(',');
					}
					strBuilder.Append(m_CreateColumnID[nIndex]);
				}

				writer.WriteAttributeString(XML_ATTR_ORDER, string.Empty, strBuilder.ToString());
				writer.WriteAttributeString(XML_ATTR_USED_ID, string.Empty, m_unUsedID.ToString());

				// Column data follows the creation order, and an ID with no data writes nothing.
				foreach (uint unID in m_CreateColumnID)
				{
					if (m_ColumnMngr.ContainsKey(unID))
					{
						m_ColumnMngr[unID].Write(writer);
					}
				}

				writer.WriteEndElement();

				writer.WriteStartElement(XML_OUTPUT_ELEMENT);
				strBuilder.Length = 0;
				for (int nIndex = 0; nIndex < m_OutputID.Count; nIndex++)
				{
					if (nIndex != 0)
					{
						strBuilder.Append(',');
					}
					strBuilder.Append(m_OutputID[nIndex]);
				}
				writer.WriteAttributeString(XML_ATTR_ORDER, string.Empty, strBuilder.ToString());

				writer.WriteEndElement();

				writer.WriteStartElement(XML_SORT_ORDER_ELEMENT);
				writer.WriteAttributeString(XML_ATTR_IS_USED, string.Empty, IsUseSort.ToString());
				writer.WriteAttributeString(XML_ATTR_SORT_TYPE, string.Empty, DividType.ToString());
				writer.WriteAttributeString(XML_ATTR_USE_MEMORY_SIZE, string.Empty, UseMemorySize.ToString());
				writer.WriteAttributeString(XML_ATTR_IS_OUTPUT_KEY_BREAK, string.Empty, UseKeyBreak.ToString());
				writer.WriteAttributeString(XML_ATTR_IS_RESET_KEY_BREAK, string.Empty, UseResetKeyBreak.ToString());
				writer.WriteAttributeString(XML_ATTR_RESET_PRIORITY_ORDER, string.Empty, ResetKeyBreakIndex.ToString());
				writer.WriteAttributeString(XML_ATTR_KEY_BREAK_NAME, string.Empty, KeyBreakName);
					// The ColumnSortCondition elements are nested inside SortOrder; Read matches
					// elements by name at any depth.
					for (int nIndex = 0; nIndex < m_SortInfoList.Count; nIndex++)
					{
						CProcessingSortInfo SortInfo = m_SortInfoList[nIndex];
						writer.WriteStartElement(XML_COLUMN_SORT_ELEMENT);
						writer.WriteAttributeString(XML_ATTR_PRIORITY, string.Empty, (nIndex+1).ToString());
						writer.WriteAttributeString(XML_ATTR_DATA_TYPE, string.Empty, SortInfo.DataType.ToString());
						writer.WriteAttributeString(XML_ATTR_ORDER_TYPE, string.Empty, SortInfo.Order.ToString());
						writer.WriteAttributeString(XML_ATTR_OUTPUT_INDEX, string.Empty, SortInfo.OutputIndex.ToString());
						writer.WriteAttributeString(XML_ATTR_CREATE_COLUMN_ID, string.Empty, SortInfo.CreateColumnID.ToString());
						writer.WriteEndElement();
					}
				// Closes SortOrder, and the next call closes the root.
				writer.WriteEndElement();

				writer.WriteEndElement();
			}

			// Always true; failures surface only as exceptions from the writer or from
			// CColumnData.Write.
			return (true);
		}
	}
	#region CProcessingSortInfo
	/// <summary>
	/// データ加工ソート情報を保持するクラス
	/// </summary>
	public class CProcessingSortInfo
	{
		/// <summary>
		/// Read and Write copy these values as they are, without checking them against the column
		/// lists or the output order.
		/// </summary>
		public int OutputIndex { get; set; }
		public uint CreateColumnID { get; set; }
		public SCFileSortDefine.EDataType DataType { get; set; }
		public SCFileSortDefine.EOrder Order { get; set; }

		public CProcessingSortInfo()
		{ }
	}
	#endregion
}
