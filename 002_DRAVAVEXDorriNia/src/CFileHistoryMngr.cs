/*
 * Keeps a list of CFileHistory entries and answers lookups over it. It finds an entry by source
 * and theme path together or by either path alone, and builds path lists. The list is supplied
 * through HistoryFileList; the backing field starts null and is not created here, so it must be
 * assigned before any other member is used. The listing methods sort that shared list in place,
 * newest first by CFileHistory.CompareTo. This reorders the caller's list and can shift indexes
 * returned earlier by the Find methods.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// スナップ情報を操作クラスです。
	/// </summary>
	public class CFileHistoryMngr
	{
		#region 定数
		/// <summary>
		/// ファイル保存の最高歴数
		/// </summary>
		public const int	MAX_HISTORY_NUM	= 50;
		#endregion	//	定数

		#region プロパティ

		/// <summary>
		/// スナップリスト
		/// </summary>
		public List<CFileHistory> HistoryFileList
		{
			set
			{
				m_strHistoryFileList	= value;
			}
			get
			{
				return m_strHistoryFileList;
			}
		}

		/// <summary>
		/// 最近使ったファイル数
		/// </summary>
		public int Count
		{
			get
			{
				return(m_strHistoryFileList.Count);
			}
		}

		#endregion	//	プロパティ

		#region publicメソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CFileHistoryMngr()
		{
		}

		/// <summary>
		/// 履歴情報を追加します。
		/// </summary>
		/// <param name="item">履歴情報</param>
		public void	Add(CFileHistory item)
		{
			m_strHistoryFileList.Add(item);
		}

		/// <summary>
		/// ソースデータ情報を履歴情報から削除する
		/// </summary>
		/// <param name="nIndex">削除したいファイル順番</param>
		public void	RemoveAt(int	nIndex)
		{
			// The guard only skips an empty list. An index outside 0..Count-1 on a non-empty list
			// still throws ArgumentOutOfRangeException.
			if(m_strHistoryFileList.Count > 0)
			{
				m_strHistoryFileList.RemoveAt(nIndex);
			}
		}

		/// <summary>
		/// ソースデータ情報を履歴情報から削除する
		/// </summary>
		/// <param name="item">履歴情報</param>
		public void	Remove(CFileHistory	item)
		{
			if(m_strHistoryFileList.Count > 0)
			{
				// CFileHistory does not override Equals, so this removes the first entry that is
				// the same object as item, not one with equal paths.
				m_strHistoryFileList.Remove(item);
			}
		}

		/// <summary>
		/// 履歴情報から検索する
		/// </summary>
		/// <param name="strPathSourceData">ソースファイルの相対パス</param>
		/// <param name="strPathTheme">テーマファイルの相対パス</param>
		public int	Find(string strPathSourceData, string strPathTheme)
		{
			//	ソースパスがNull
			if(strPathSourceData == null)
			{
				// Null arguments become empty strings, so they match entries whose path is empty.
				strPathSourceData	= string.Empty;
			}

			//	テーマパスがNull
			if(strPathTheme == null)
			{
				strPathTheme	= string.Empty;
			}

			for(int i = 0; i < m_strHistoryFileList.Count; i ++)
			{
				// Both paths must match under string.CompareTo, which is case-sensitive and
				// culture-aware, unlike the lower-casing in FindSourceFile and FindThemeFile. The
				// first match in the current list order wins, and -1 means none.
				if((m_strHistoryFileList[i].PathSourceData.CompareTo(	strPathSourceData.ToString())	== 0) &&
					(m_strHistoryFileList[i].PathTheme.CompareTo(		strPathTheme.ToString())		== 0))
				{
					return(i);
				}
			}
			return(-1);
		}

		/// <summary>
		/// 履歴情報から検索する
		/// </summary>
		/// <param name="strPathSourceData">ソースファイルの相対パス</param>
		/// <param name="strPathTheme">テーマファイルの相対パス</param>
		/// <param name="SourceGroupID">ソースファイルのグループID</param>
		/// <param name="ThemeGroupID">テーマファイルのグループID</param>
		public int	Find(string strPathSourceData, string strPathTheme, out ulong SourceGroupID, out ulong ThemeGroupID)
		{
			//	ファイルを検索する
			int	nIndex	= Find(strPathSourceData, strPathTheme);

			//	ファイル情報を登録する
			if(-1 == nIndex)	//	エラー
			{
				// On a miss both IDs are 0, so callers must check the returned index rather than
				// the IDs.
				SourceGroupID	= 0;
				ThemeGroupID	= 0;
			}
			else
			{
				SourceGroupID	= m_strHistoryFileList[nIndex].SourceGroupID;
				ThemeGroupID	= m_strHistoryFileList[nIndex].ThemeGroupID;
			}

			return(nIndex);
		}

		/// <summary>
		/// ソースファイルを検索する
		/// </summary>
		/// <param name="strPathSourceData">ソースファイルの相対パス</param>
		/// <param name="SourceGroupID">ソースファイルのグループID</param>
		/// <returns>見つかった場合は0以上の配列のインデックス、見つからない場合は-1を返す</returns>
		public int FindSourceFile(string strPathSourceData, out ulong SourceGroupID)
		{
			if (strPathSourceData == null)
			{
				strPathSourceData = string.Empty;
			}

			//	ファイル情報を登録する
			SourceGroupID = 0;
			int nIndex = -1;

			for (int i = 0; i < m_strHistoryFileList.Count; i++)
			{
				// Both sides are lower-cased, so a path differing only in letter case still
				// matches. The first such entry supplies the group ID.
				if (m_strHistoryFileList[i].PathSourceData.ToLower() == strPathSourceData.ToLower())
				{
					SourceGroupID = m_strHistoryFileList[i].SourceGroupID;
					nIndex = i;
					break;
				}
			}

			return (nIndex);
		}

		/// <summary>
		/// テーマファイルを検索する
		/// </summary>
		/// <param name="strPathTheme">テーマファイルの相対パス</param>
		/// <param name="ThemeGroupID">テーマファイルのグループID</param>
		/// <returns>見つかった場合は0以上の配列のインデックス、見つからない場合は-1を返す</returns>
		public int	FindThemeFile(string strPathTheme, out ulong ThemeGroupID)
		{
			//	テーマパスがNull
			if(strPathTheme == null)
			{
				strPathTheme	= string.Empty;
			}

			//	ファイル情報を登録する
			ThemeGroupID	= 0;
			int nIndex      = -1;

			for(int i = 0; i < m_strHistoryFileList.Count; i ++)
			{
				// Same case-insensitive, first-match rule as FindSourceFile, applied to the theme
				// path.
				if(m_strHistoryFileList[i].PathTheme.ToLower() == strPathTheme.ToLower())
				{
					ThemeGroupID	= m_strHistoryFileList[i].ThemeGroupID;
					nIndex          = i;
					break;
				}
			}

			return(nIndex);
		}

		/// <summary>
		/// 履歴情報からソースパスを全て取得する
		/// </summary>
		/// <returns></returns>
		public List<string> GetSouceDataList()
		{
			// Sorting first puts the newest entries first. The IndexOf check then keeps only the
			// first, newest occurrence of each path, compared exactly, and an empty path is kept
			// as an item too.
			m_strHistoryFileList.Sort();
			List<string>	strRetValue	= new List<string>();
			for(int i = 0; i < m_strHistoryFileList.Count; i ++)
			{
				if(0 > Array.IndexOf(strRetValue.ToArray(), m_strHistoryFileList[i].PathSourceData))
				{
					strRetValue.Add(m_strHistoryFileList[i].PathSourceData);
				}
			}
			return strRetValue;
		}

		/// <summary>
		/// 履歴情報からテーマファイルで絞り込んだソース情報を取得する
		/// </summary>
		/// <param name="strPathThemeFile">テーマファイルのパス</param>
		/// <returns></returns>
		public List<string>	GetSourceDataList(string strPathThemeFile)
		{
			// Returns null rather than an empty list for a null or empty theme path.
			if(string.IsNullOrEmpty(strPathThemeFile))
			{
				return null;
			}

			m_strHistoryFileList.Sort();
			List<string>	strRetValue	= new List<string>();
			for(int i = 0; i < m_strHistoryFileList.Count; i ++)
			{
				//	入力条件に合致したものだけ追加する
				if( ( strPathThemeFile.CompareTo(m_strHistoryFileList[i].PathTheme) == 0 )
					&& !string.IsNullOrEmpty(m_strHistoryFileList[i].PathSourceData))
				{
					strRetValue.Add(m_strHistoryFileList[i].PathSourceData);
				}
			}
			return strRetValue;
		}

		/// <summary>
		/// テーマファイルのパスを全て取得する
		/// </summary>
		/// <returns></returns>
		public List<string>	GetThemeFileList()
		{
			// Same newest-first, exact-match deduplication as GetSouceDataList, applied to theme
			// paths.
			m_strHistoryFileList.Sort();
			List<string>	strRetValue	= new List<string>();
			for(int i = 0; i < m_strHistoryFileList.Count; i ++)
			{
				if( 0 > Array.IndexOf(strRetValue.ToArray(), m_strHistoryFileList[i].PathTheme))
				{
					strRetValue.Add(m_strHistoryFileList[i].PathTheme);
				}
			}
			return strRetValue;
		}

		/// <summary>
		/// テーマファイルのパスを絞り込んで取得する
		/// </summary>
		/// <param name="strPathSourceData">ソースファイルのパス</param>
		/// <returns></returns>
		public List<string> GetThemeFileList(string strPathSourceData)
		{
			// Mirrors GetSourceDataList: null for empty input, exact source-path match, no
			// deduplication, and entries with empty theme paths skipped.
			if(string.IsNullOrEmpty(strPathSourceData))
			{
				return null;
			}

			m_strHistoryFileList.Sort();
			List<string> strRetValue = new List<string>();
			for(int i = 0; i < m_strHistoryFileList.Count; i ++)
			{
				// 入力条件に合致したものだけ追加する
				if((strPathSourceData.CompareTo(m_strHistoryFileList[i].PathSourceData) == 0) 
				   && !string.IsNullOrEmpty(m_strHistoryFileList[i].PathTheme))
				{
					strRetValue.Add(m_strHistoryFileList[i].PathTheme);
				}
			}
			return strRetValue;
		}

		#endregion	//	publicメソッド

		#region private

		/// <summary>
		/// Every method uses this field directly, so any call before HistoryFileList is set throws
		/// NullReferenceException.
		/// </summary>
		private List<CFileHistory>	m_strHistoryFileList	= null;

		#endregion	//	private
	}
}
