/*
 * Holds one recently-used-file entry: a source data path, a theme path, the open time kept as
 * text, and two numeric group IDs. FileInfo flattens these into a string array whose slots follow
 * InfoOder and rebuilds them from such an array, so an entry can be stored and restored as plain
 * strings. CompareTo orders entries by parsed open time with the newest first, the order the sorts
 * in CFileHistoryMngr produce.
 */
using System;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 最近使ったファイル管理クラスです。
	/// </summary>
	public class CFileHistory : IComparable
	{
		#region 定数
		/// <summary>
		/// メンバの序列
		/// </summary>
		public enum InfoOder
		{
			/// <summary>
			/// ソースデータのパス
			/// </summary>
			SOURCE	= 0,

			/// <summary>
			/// テーマファイルのパス
			/// </summary>
			THEME,

			/// <summary>
			/// 開いた日付時刻
			/// </summary>
			DATETIME,

			/// <summary>
			/// ソースファイルのグループID
			/// </summary>
			SOURCE_GROUP_ID,


			/// <summary>
			/// テーマファイルのグループID
			/// </summary>
			THEME_GROUP_ID,

			/// <summary>
			/// 要素数
			/// </summary>
			COUNT
		}
		#endregion

		#region メンバ

		private	string	m_strPathSourceData	= string.Empty;		// ソースデータのパス
		private	string	m_strPathTheme		= string.Empty;		// テーマファイルのパス
		private	string	m_strOpenDateTime	= string.Empty;		// 開いた日時

		#endregion	//	メンバ

		#region プロパティ

		/// <summary>
		/// ソースファイルのグループID
		/// </summary>
		public ulong SourceGroupID
		{
			get;
			set;
		}

		/// <summary>
		///  テーマファイルのグループID
		/// </summary>
		public ulong ThemeGroupID
		{
			get;
			set;
		}

		/// <summary>
		/// ソースデータのパス
		/// </summary>
		public string PathSourceData
		{
			set
			{
				m_strPathSourceData	= value;
			}
			get
			{
				return m_strPathSourceData;
			}
		}

		/// <summary>
		/// テーマファイルのパス
		/// </summary>
		public string PathTheme
		{
			set
			{
				m_strPathTheme	= value;
			}
			get
			{
				return m_strPathTheme;
			}
		}

		/// <summary>
		/// 開いた日付
		/// </summary>
		public string OpenDateTime
		{
			set
			{
				m_strOpenDateTime	= value;
			}
			get
			{
				return m_strOpenDateTime;
			}
		}

		/// <summary>
		/// ファイルの情報
		/// </summary>
		public string[]	FileInfo
		{
			// Every field is reset before reading, so a shorter array leaves the remaining values
			// empty or 0. Elements past THEME_GROUP_ID are ignored, and value must not be null.
			set
			{
				//	フィールドを初期化
				m_strPathSourceData	= "";
				m_strPathTheme		= "";
				m_strOpenDateTime	= "";

				//	グループIDを初期化
				SourceGroupID	= 0;
				ThemeGroupID	= 0;
			
				//	ファイルの情報を入力
				ulong	InputUInt64;
				for(int i = 0; i < value.Length; i ++)
				{
					switch(i)
					{
					    case((int)InfoOder.SOURCE):
						    m_strPathSourceData	= value[i];
						    break;
					    case((int)InfoOder.THEME):
						    m_strPathTheme		= value[i];
						    break;
					    case((int)InfoOder.DATETIME):
						    m_strOpenDateTime	= value[i];
						    break;
					    case((int)InfoOder.SOURCE_GROUP_ID):
						    // A group ID that is not a valid unsigned decimal leaves the value at
						    // 0; continue just moves on to the next element.
						    if(false == ulong.TryParse(value[i], out InputUInt64))
						    {
							    continue;
						    }
						    SourceGroupID	= InputUInt64;
						    break;
					    case((int)InfoOder.THEME_GROUP_ID):
						    if(false == ulong.TryParse(value[i], out InputUInt64))
						    {
							    continue;
						    }
						    ThemeGroupID	= InputUInt64;
						    break;
					    default:
						    continue;
					}
				}
			}
			get
			{
				// Always returns COUNT (five) slots, with group IDs as decimal text so the setter
				// can parse them back.
				string[]	strFileInfo	= new string[(int)InfoOder.COUNT];
				for(int i = 0; i < strFileInfo.Length; i ++)
				{
					switch(i)
					{
						case((int)InfoOder.SOURCE):
							strFileInfo[i]	= m_strPathSourceData;
							break;
						case((int)InfoOder.THEME):
							strFileInfo[i]	= m_strPathTheme;
							break;
						case((int)InfoOder.DATETIME):
							strFileInfo[i]	= m_strOpenDateTime;
							break;
						case((int)InfoOder.SOURCE_GROUP_ID):
							strFileInfo[i]	= SourceGroupID.ToString();
							break;
						case((int)InfoOder.THEME_GROUP_ID):
							strFileInfo[i]	= ThemeGroupID.ToString();
							break;
						default:
							strFileInfo[i] = "";
							break;
					}
				}
				return(strFileInfo);
			}
		}

		#endregion	//	プロパティ

		#region publicメソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CFileHistory()
		{
		}

		/// <summary>
		/// 最近使ったファイルの大小関係を比較します。
		/// </summary>
		/// <param name="objOther">比較対象のオブジェクト</param>
		/// <returns>比較結果</returns>
		public int CompareTo(object objOther)
		{
			// A null comparand counts as smaller, so it sorts first. A comparand of a different
			// runtime type throws ArgumentException.
			if (objOther == null)
			{
				return 1;
			}

			if (this.GetType() != objOther.GetType())
			{
				throw new ArgumentException();
			}

			// The arguments are reversed, other first, so a later open time sorts earlier: if the
			// other entry was opened later the result is positive and this entry goes after it.
			// DateTime.Parse throws if either OpenDateTime, including an empty one, cannot be
			// parsed.
			return DateTime.Compare(DateTime.Parse(((CFileHistory)objOther).OpenDateTime),
									DateTime.Parse(m_strOpenDateTime));
		}
		#endregion	//	publicメソッド
	}
}
