/*
 * Reads template metadata from a theme file through CImportHelper into a list of IDs and a table
 * of template details keyed by ID. The static LoadThemeFile fills collections that the caller
 * passes in, including per-genre group entries, and closes the file in a finally block. The
 * instance method GetTemplateInfo fills this object's own ID list and template table through a
 * second set of helper calls. Both methods read counts first, size an array from a count, fetch
 * the IDs into it, and then query details for each ID, skipping any ID whose query fails. The
 * indexers and Contains methods then read the loaded tables.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// テンプレート情報管理クラス
	/// </summary>
	public class CTemplateMngr
	{
		/// <summary>
		/// テンプレートファイル操作に関する定義
		/// </summary>
		public enum ETemplateMngrError
		{
			/// <summary>成功</summary>
			SUCCESS = 0,
			/// <summary>対象ファイル無し</summary>
			NOT_FOUND_FILE,
			/// <summary>テーマファイルのオープンに失敗</summary>
			FAILED_OpenThemeFile,
			/// <summary>テーマ件数取得に失敗</summary>
			FAILED_GetThemeCountInfo,
			/// <summary>テーマID取得に失敗</summary>
			FAILED_GetThemeIdInfo,
			/// <summary>テーマジャンル取得に失敗</summary>
			FAILED_GetThemeGroupInfo,
			/// <summary>各ジャンルのテーマID取得に失敗</summary>
			FAILED_GetThemeGroupIdInfoByID,
			/// <summary>テンプレートファイルのオープンに失敗</summary>
			FAILED_ThemeFileOpen,
			/// <summary>テンプレート件数取得に失敗</summary>
			FAILED_RetTk_TkgCnt,
			/// <summary>テンプレートID取得に失敗</summary>
			FAILED_RetTkid_Tkgid,
			/// <summary>なんかおかしな事が起きた時用</summary>
			EXCEPTION
		}

		/// <summary>テンプレートテーブルに登録されているIDのリスト</summary>
		private List<uint> m_listTemplateID;
		/// <summary>テンプレートリスト</summary>
		private Dictionary<uint, CTemplateInfo> m_dicTemplateList;
		/// <summary>テンプレートジャンルリスト</summary>
		private Dictionary<uint, CTemplateGroupInfo> m_dicTemplateGroupList;

		/// <summary>
		/// テンプレート件数
		/// </summary>
		public int TemplateCount { get { return m_listTemplateID.Count; } }

		/// <summary>
		/// テンプレートID取得用インデクサ
		/// </summary>
		/// <param name="nIndex">リストのインデックス</param>
		public uint this[int nIndex]
		{
			get
			{
				// Indexes by position into the ID list, so any index outside 0 to TemplateCount -
				// 1 throws ArgumentOutOfRangeException.
				return m_listTemplateID[nIndex];
			}
		}

		/// <summary>
		/// テーマ情報取得用インデクサ
		/// </summary>
		/// <param name="ID">テーマID</param>
		public CTemplateInfo this[uint ID]
		{
			get
			{
				// Dictionary lookup that throws KeyNotFoundException for an ID that has no
				// details; test with ContainsTemplateInfo first, because ContainsID alone does not
				// guarantee an entry here.
				return m_dicTemplateList[ID];
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CTemplateMngr()
		{
			// All three collections start empty, so TemplateCount is 0 and every Contains call is
			// false until GetTemplateInfo succeeds.
			m_listTemplateID = new List<uint>();
			m_dicTemplateList = new Dictionary<uint, CTemplateInfo>();
			m_dicTemplateGroupList = new Dictionary<uint, CTemplateGroupInfo>();
		}

		/// <summary>
		/// 指定したIDが登録済みかどうか
		/// </summary>
		/// <param name="ID">テンプレートID</param>
		/// <returns>存在する：true、存在しない：false</returns>
		public bool ContainsID(uint ID)
		{
			// Checks the raw ID list, which keeps IDs whose detail query failed; for example, 3
			// IDs where the second fails to load give TemplateCount 3 but only 2 detail entries.
			return m_listTemplateID.Contains(ID);
		}

		/// <summary>
		/// 指定したIDの情報が登録済みかどうか
		/// </summary>
		/// <param name="ID">テーマID</param>
		/// <returns>存在する：true、存在しない：false</returns>
		public bool ContainsTemplateInfo(uint ID)
		{
			// True only for IDs whose detail query succeeded, which makes this the check to run
			// before the uint indexer.
			return m_dicTemplateList.ContainsKey(ID);
		}

		/// <summary>
		/// テーマファイルを読み出して各テーブルに展開
		/// </summary>
		/// <param name="strThemeFilePath">テーマファイルパス</param>
		/// <param name="listTemplateID">テンプレートIDリスト</param>
		/// <param name="dicTemplateList">テーマリスト</param>
		/// <param name="dicTemplateGroupList">テーマジャンルリスト</param>
		/// <returns>処理結果</returns>
		public static ETemplateMngrError LoadThemeFile(string strThemeFilePath, List<uint> listTemplateID, Dictionary<uint, CTemplateInfo> dicTemplateList, Dictionary<uint, CTemplateGroupInfo> dicTemplateGroupList)
		{
			// A missing file returns before the theme file is opened, so there is nothing to close
			// on this path.
			if (!File.Exists(strThemeFilePath))
			{
				return ETemplateMngrError.NOT_FOUND_FILE;
			}

			// Stays SUCCESS when the first count is 0; in that case no collection is cleared and
			// the caller's collections keep their previous contents.
			ETemplateMngrError eError = ETemplateMngrError.SUCCESS;

			int nCnt = 0;
			uint unThemeCnt = 0;
			uint unThemeGroupCnt = 0;
			uint[] punThemeIDs = null;
			uint[] punThemeGroupIDs = null;

			uint unThemeGroupIDByID = 0;
			StringBuilder objThemeGroupName = null;

			int nThemeGroupTypeIDByID = 0;
			int nThemeTypeIDByID = 0;
			uint unThemeTypeCntByID = 0;

			StringBuilder sbCreateDatetime = null;
			StringBuilder sbUpdateDatetime = null;

			/* ネットワーク図.NDT をオープン */
			if (!CImportHelper.OpenThemeFile(strThemeFilePath))
			{
				// テーマファイルのオープンに失敗
				return ETemplateMngrError.FAILED_OpenThemeFile;
			}

			// 処理終了後にファイルを必ず閉じる
			try
			{
				/* ネットワーク図.NDT データ件数取得 */
				if (!CImportHelper.GetThemeCountInfo(ref unThemeGroupCnt, ref unThemeCnt))
				{
					// テーマ件数取得に失敗
					eError = ETemplateMngrError.FAILED_GetThemeCountInfo;
				}
				else
				{
					// Everything below runs only when the first count is positive; both arrays are
					// then sized from the helper's counts before GetThemeIdInfo writes into them.
					if (0 < unThemeGroupCnt)
					{
						punThemeGroupIDs = new uint[ unThemeGroupCnt ];
						// Its length comes from the second count, and the genre loop below runs
						// once per element of this array.
						punThemeIDs = new uint[ unThemeCnt ];

						/* ネットワーク図.NDT データID一覧（ジャンル＋テンプレートID）を取得 */
						if (!CImportHelper.GetThemeIdInfo(punThemeGroupIDs, punThemeIDs))
						{
							// テーマID取得に失敗
							eError = ETemplateMngrError.FAILED_GetThemeIdInfo;
						}
						else
						{
							// ジャンル情報
							objThemeGroupName = new StringBuilder(129);
							// dicTemplateGroupListをクリア
							dicTemplateGroupList.Clear();

							// The group dictionary is keyed by entries of punThemeIDs. An ID whose
							// GetThemeGroupInfo or GetThemeGroupIdInfoByID call fails is skipped
							// without changing eError. The name buffer is shared by every
							// iteration and copied out with ToString.
							for (int i = 0; i < punThemeIDs.Length; i++)
							{
								// The returned count unThemeTypeCntByID sets the size of the
								// per-genre ID array that the next call fills.
								if (CImportHelper.GetThemeGroupInfo(punThemeIDs[i], ref unThemeGroupIDByID, objThemeGroupName, ref nThemeGroupTypeIDByID, ref nThemeTypeIDByID, ref unThemeTypeCntByID))
								{
									/* ネットワーク図.NDT 指定テーマIDに紐づくIDを取得 */
									uint[] punThemeIDByID = new uint[unThemeTypeCntByID];
									if (CImportHelper.GetThemeGroupIdInfoByID(punThemeIDs[i], punThemeIDByID))
									{

										/* 情報格納 */
										CTemplateGroupInfo objTemplateGroup = new CTemplateGroupInfo(
											punThemeIDs[i],
											unThemeGroupIDByID,
											objThemeGroupName.ToString(),
											nThemeGroupTypeIDByID,
											nThemeTypeIDByID,
											punThemeIDByID
											);

										// A repeated ID makes Add throw. The catch block then
										// turns this into EXCEPTION, and the entries added before
										// it stay in the caller's dictionary.
										dicTemplateGroupList.Add(punThemeIDs[i], objTemplateGroup);
									}
								}
							}

							//====================================
							// ID一覧を取得（TemplateID)
							punThemeGroupIDs = new uint[ unThemeGroupCnt ];

							// インポートDLLに渡すので、ジャンル：0を指定すれば、全てのIDを取得できる
							if (!CImportHelper.GetThemeGroupIdInfoByID(0, punThemeGroupIDs))
							{
								// 各ジャンルのテーマID取得に失敗
								eError = ETemplateMngrError.FAILED_GetThemeGroupIdInfoByID;
							}
							else
							{
								// テンプレートIDリストを保持
								listTemplateID.Clear();
								// The template ID list takes every fetched ID, including IDs whose
								// detail query fails later, and its length equals the first count
								// returned by GetThemeCountInfo.
								listTemplateID.AddRange(punThemeGroupIDs);

								// テンプレート情報
								dicTemplateList.Clear();
								// テンプレート詳細情報
								for (nCnt = 0; nCnt < punThemeGroupIDs.Length; nCnt++)
								{
									// テンプレート名
									objThemeGroupName = new StringBuilder(129);
									// 作成日時
									sbCreateDatetime = new StringBuilder(20);
									// 更新日時
									sbUpdateDatetime = new StringBuilder(20);
									// テンプレートコメント
									StringBuilder objThemeComment = new StringBuilder(CImportHelper.CELLDATA_MAXLEN);

									// テンプレート詳細情報
									if (CImportHelper.GetThemeDetailedInfo(
										punThemeGroupIDs[nCnt],			// 入力値
										objThemeGroupName,				// 入出力値
										ref nThemeGroupTypeIDByID,		// 後続で利用
										ref nThemeTypeIDByID,			// 出力値
										sbCreateDatetime,				// 入出力値
										sbUpdateDatetime,				// 入出力値
										objThemeComment					// 入出力値（後続で利用しないためスコープ内で初期化）
										)
									)
									{
										// Built only when GetThemeDetailedInfo returns true. The
										// type comes from nThemeGroupTypeIDByID, which the call
										// has just overwritten, so the value left over from the
										// genre loop is not used.
										CTemplateInfo objTinfo = new CTemplateInfo();

										objTinfo.ID = punThemeGroupIDs[nCnt];
										objTinfo.Type = (CImportHelper.ETeikeiType)nThemeGroupTypeIDByID;
										objTinfo.Name = objThemeGroupName.ToString();
										objTinfo.CreateDatetime = sbCreateDatetime.ToString();
										objTinfo.UpdateDatetime = sbUpdateDatetime.ToString();
										objTinfo.Comment = objThemeComment.ToString();

										// Row and column counts start at 1 and are passed by ref.
										// MaxRow and MaxCol are assigned only when the helper
										// returns true; otherwise they keep the value the new
										// CTemplateInfo starts with.
										uint unRow = 1;
										if (CImportHelper.GetThemeRowHierarchyCnt(punThemeGroupIDs[nCnt], ref unRow))
										{
											objTinfo.MaxRow = (int)unRow;
										}

										uint unCol = 1;
										if (CImportHelper.GetThemeColHierarchyCnt(punThemeGroupIDs[nCnt], ref unCol))
										{
											objTinfo.MaxCol = (int)unCol;
										}

										// If the layout call fails, GraphDisp is not assigned, so
										// the GRAPHDISP_NON start value does not reach the object.
										CImportHelper.EGraphDisp eEraphDisp = CImportHelper.EGraphDisp.GRAPHDISP_NON;
										if (CImportHelper.GetThemeGraphLayout(punThemeGroupIDs[nCnt], ref eEraphDisp))
										{
											objTinfo.GraphDisp = eEraphDisp;
										}

										// セレクター
										uint unSelectorCnt = 0;
										// Empties the selector list before filling it, so it holds
										// only the entries read here.
										objTinfo.DataSelectorInfo.Clear();
										if (CImportHelper.GetThemeSelectorCnt(punThemeGroupIDs[nCnt], ref unSelectorCnt))
										{
											// Items are read by index from 0 to unSelectorCnt - 1,
											// and any item whose call fails is skipped, so the
											// list can hold fewer entries than the count.
											for (uint j = 0; j < unSelectorCnt; j++)
											{
												uint unBtnClsId = 0;
												uint unPartsId = 0;

												StringBuilder strBtnName = new StringBuilder(CImportHelper.CELLDATA_MAXLEN + 1);

												if (CImportHelper.GetThemeSelectorItem(punThemeGroupIDs[nCnt], j, ref unBtnClsId, strBtnName, ref unPartsId))
												{
													CDataSelectorInfo objDataSelectorInfo = new CDataSelectorInfo();
													objDataSelectorInfo.TeikeiID = punThemeGroupIDs[nCnt];
													objDataSelectorInfo.BtnClsId = unBtnClsId;
													objDataSelectorInfo.BtnClsName = strBtnName.ToString();
													objDataSelectorInfo.PartsId = unPartsId;

													objTinfo.DataSelectorInfo.Add(objDataSelectorInfo);
												}
											}
										}

										// A repeated ID throws here in the same way as the group
										// dictionary, and it is reported as EXCEPTION.
										dicTemplateList.Add(punThemeGroupIDs[nCnt], objTinfo);
									}
								}
								// 処理成功
								eError = ETemplateMngrError.SUCCESS;
							}
						}
					}
				}
			}
			catch
			{
				// Any exception raised after the file opened ends up here. The finally block still
				// closes the file, and collections already cleared or partly filled stay as they
				// are.
				eError = ETemplateMngrError.EXCEPTION;
			}
			finally
			{
				/* ネットワーク図.NDT をクローズ */
				CImportHelper.CloseThemeFile();
			}

			return eError;
		}

		/// <summary>
		/// テンプレートファイルから情報の読み出し
		/// </summary>
		/// <param name="strPathTemplate">テンプレートファイルのパス</param>
		/// <returns>処理結果</returns>
		public ETemplateMngrError GetTemplateInfo(string strPathTemplate)
		{
			// Fills this instance's ID list and template table. Unlike LoadThemeFile it has no try
			// block, so an exception thrown by a helper or by a repeated ID reaches the caller.
			ETemplateMngrError eError = ETemplateMngrError.SUCCESS;

			uint unTkCnt = 0;
			uint unTkgCnt = 0;
			uint[] punIDs = null;

			if (!File.Exists(strPathTemplate))
			{
				eError = ETemplateMngrError.NOT_FOUND_FILE;
			}
			else
			{
				CImportHelper.EStageErr eStageErr;

				// テンプレートファイルを開く
				if (!CImportHelper.ThemeFileOpen(strPathTemplate, out eStageErr))
				{
					// The stage error reported through eStageErr is not passed on, so every open
					// failure returns the same code.
					eError = ETemplateMngrError.FAILED_ThemeFileOpen;
				}
				else if (!CImportHelper.RetTk_TkgCnt(ref unTkCnt, ref unTkgCnt))
				{
					// ネットワーク図.NDTデータ件数取得
					eError = ETemplateMngrError.FAILED_RetTk_TkgCnt;
				}
				else
				{
					// Sized from the first count only. A failure to fetch the ID list below also
					// reports FAILED_RetTk_TkgCnt, so that code covers both steps.
					punIDs = new uint[unTkCnt];
					// ネットワーク図.NDTデータID一覧を取得
					if (!CImportHelper.RetIdTblIncludeTkg(0, punIDs))
					{
						// ネットワーク図.NDTデータID一覧を取得に失敗
						eError = ETemplateMngrError.FAILED_RetTk_TkgCnt;
					}
					else
					{
						// The member list is replaced only after the ID fetch succeeds; on any
						// earlier failure the previously loaded IDs and details remain.
						m_listTemplateID.Clear();
						m_listTemplateID.AddRange(punIDs);

						// These buffers are shared by every iteration, and each entry's strings
						// are copied out with ToString right after RetTkInfo returns.
						StringBuilder sbName = new StringBuilder(129);
						StringBuilder sbCreateDatetime = new StringBuilder(261);
						StringBuilder sbUpdateDatetime = new StringBuilder(261);
						StringBuilder sbComment = new StringBuilder(1025);

						uint unType = 0;
						uint unGroup = 0;
						uint unID = 0;

						m_dicTemplateList.Clear();
						// IDs whose RetTkInfo call fails get no dictionary entry but stay in
						// m_listTemplateID, which is where ContainsID and ContainsTemplateInfo can
						// disagree.
						for (int nCnt = 0; nCnt < punIDs.Length; nCnt++)
						{
							unID = punIDs[nCnt];
							if (CImportHelper.RetTkInfo(
								unID,					// 入力値
								sbName,					// 入出力値
								ref unType,				// 後続で使用
								ref unGroup,			// 出力値
								sbCreateDatetime,		// 入出力値
								sbUpdateDatetime,		// 入出力値
								sbComment				// 入出力値
							))
							{
								CTemplateInfo objInfo = new CTemplateInfo();

								objInfo.ID = unID;
								// The unsigned type is cast to int first and then to the enum,
								// because ETeikeiType is built from an int.
								objInfo.Type = (CImportHelper.ETeikeiType)(int)unType;
								objInfo.Name = sbName.ToString();
								objInfo.CreateDatetime = sbCreateDatetime.ToString();
								objInfo.UpdateDatetime = sbUpdateDatetime.ToString();
								objInfo.Comment = sbComment.ToString();

								// 行最大
								uint unRowCnt = 1;
								// MaxRow and MaxCol follow the same rule as in LoadThemeFile: a
								// start value of 1 is passed by ref, and the property is assigned
								// only when the helper returns true.
								if (CImportHelper.RetRowHierarchyCnt(unID, ref unRowCnt))
								{
									objInfo.MaxRow = (int)unRowCnt;
								}

								// 列最大
								uint unColCnt = 1;
								if (CImportHelper.RetColHierarchyCnt(unID, ref unColCnt))
								{
									objInfo.MaxCol = (int)unColCnt;
								}

								// グラフの表示形式
								CImportHelper.EGraphDisp eGraphLayout = CImportHelper.EGraphDisp.GRAPHDISP_NON;
								if (CImportHelper.RetGraphLayout(unID, ref eGraphLayout))
								{
									objInfo.GraphDisp = eGraphLayout;
								}

								// データセレクター
								uint unSelectorCnt = 0;
								// Starts each template's selector list empty. Selector items are
								// then read by index, and any item the helper fails to return is
								// skipped.
								objInfo.DataSelectorInfo.Clear();
								if (CImportHelper.RetSelectorCnt(unID, ref unSelectorCnt))
								{
									for (uint k = 0; k < unSelectorCnt; k++)
									{
										uint unBtnClsId = 0;
										uint unPartsId = 0;
										StringBuilder sbSelectorName = new StringBuilder(CImportHelper.CELLDATA_MAXLEN + 1);
										if (CImportHelper.RetSelectorItem_PartsID(
											unID,
											k,
											ref unBtnClsId,
											sbSelectorName,
											ref unPartsId
										))
										{
											CDataSelectorInfo objDataSelectorInfo = new CDataSelectorInfo();

											objDataSelectorInfo.TeikeiID = unID;
											objDataSelectorInfo.BtnClsId = unBtnClsId;
											objDataSelectorInfo.BtnClsName = sbSelectorName.ToString();
											objDataSelectorInfo.PartsId = unPartsId;

											objInfo.DataSelectorInfo.Add(objDataSelectorInfo);
										}
									}
								}

								// 保存
								m_dicTemplateList.Add(unID, objInfo);
							}
						}

						// 処理OK
						eError = ETemplateMngrError.SUCCESS;
					}
				}
			}

			// Returns SUCCESS even when some templates or selectors were skipped, so compare
			// TemplateCount with ContainsTemplateInfo to find entries that did not load.
			return eError;
		}
	}
}
