/*
 * Holds the details of one opened file. A file with GroupID 0 is a local file reached by
 * AccessFilePath, and any other GroupID marks a public-folder file known by VirtualFilePath.
 * ShowFilePath and FileLastWriteTime choose between the local and virtual values based on GroupID.
 */
using System;
using System.IO;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// オープンしたファイル情報のクラス。
	/// </summary>

	public class COpenFileInfo
	{
		public enum EMode
		{
			PRIVATE,
			PUBLIC
		}

		#region アクセサ
		public string AccessFilePassword { get; set; }
		public string AccessFilePath
		{
			get { return m_AccessFilePath; }
			// The last-write time is refreshed only when CheckFilePath accepts the path; otherwise
			// the earlier time stays.
			set
			{
				m_AccessFilePath = value;
				if (CCommon.CheckFilePath(m_AccessFilePath))
				{
					m_AccessFileLastWriteTime = File.GetLastWriteTime(m_AccessFilePath);
				}
			}
		}
		public DateTime AccessFileLastWriteTime
		{
			get { return m_AccessFileLastWriteTime; }
		}
		public string AdoName { get; set; }
		public ulong GroupID { get; set; }
		public string VirtualFilePath { get; set; }
		public DateTime VirtualFileLastWriteTime { get; set; }
		public TimeSpan ReceiveTime { get; set; }
		public long FileSize { get; set; }
		public bool FilterdFileLoaded { get; set; }

		#endregion

		public string ShowFilePath
		{
			get
			{
				string ret = string.Empty;
				if (IsPublicFolder)
				{
					ret = VirtualFilePath;
				}
				else
				{
					ret = AccessFilePath;
				}
				return ret;
			}
		}

		public DateTime FileLastWriteTime
		{
			get
			{
				// For example, GroupID 5 returns VirtualFileLastWriteTime, and GroupID 0 returns
				// the time captured when the access path was set.
				if (0 == GroupID)
				{
					return m_AccessFileLastWriteTime;
				}
				else
				{
					return VirtualFileLastWriteTime;
				}
			}
		}

		public bool IsPublicFolder
		{
			get
			{
				return (GroupID > 0);
			}
		}

		public COpenFileInfo()
		{
			Clear();
		}

		public COpenFileInfo(COpenFileInfo cOpenFileInfo)
		{
			// This assignment goes through the setter, which may read the file's time from disk.
			// The copy's time is then overwritten with the source's stored time, so the copy
			// matches the source.
			AccessFilePath = cOpenFileInfo.AccessFilePath;
			AccessFilePassword = cOpenFileInfo.AccessFilePassword;
			GroupID = cOpenFileInfo.GroupID;
			VirtualFilePath = cOpenFileInfo.VirtualFilePath;
			VirtualFileLastWriteTime = cOpenFileInfo.VirtualFileLastWriteTime;
			AdoName = cOpenFileInfo.AdoName;
			m_AccessFileLastWriteTime = cOpenFileInfo.AccessFileLastWriteTime;
			ReceiveTime = cOpenFileInfo.ReceiveTime;
			FileSize = cOpenFileInfo.FileSize;
			FilterdFileLoaded = cOpenFileInfo.FilterdFileLoaded;
		}

		/// <summary>
		/// Clear resets only the group and the path fields. Times, ReceiveTime, FileSize and
		/// FilterdFileLoaded keep their values.
		/// </summary>
		public void Clear()
		{
			GroupID = 0;
			AccessFilePassword = null;
			AccessFilePath = string.Empty;
			VirtualFilePath = string.Empty;
			AdoName = string.Empty;
		}

		#region プライベートメンバ
		private string m_AccessFilePath;
		private DateTime m_AccessFileLastWriteTime;
		#endregion

	}
}
