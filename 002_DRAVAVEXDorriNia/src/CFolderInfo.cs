/*
 * Lists what a target folder contains, either from the local disk (Mode PRIVATE, set by the
 * constructor) or from the public-folder tree held in m_cPublicFolderXml (Mode PUBLIC).
 * ReadPublicXmlFile fills that shared tree, so in PUBLIC mode it comes before GetFolderInfo.
 * GetFolderInfo returns the contents as a CItemMngr with FileList and FolderList.
 */
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
	public class CFolderInfo
	{
		public enum EMode { PRIVATE, PUBLIC };

		CPublicFolderXml m_cPublicFolderXml = new CPublicFolderXml();
		public EMode Mode { get; set; }

		public CFolderInfo()
		{
			Initialize();
		}

		void Initialize()
		{
			Mode = EMode.PRIVATE;
		}

		public bool ReadPublicXmlFile(string PublicXmlFilePath)
		{
			return m_cPublicFolderXml.ReadXml(PublicXmlFilePath);
		}

		// ターゲットのフォルダ情報を返す
		public bool GetFolderInfo(string TargetFolderPath, out CPublicFolderXml.CItemMngr cItemMngr, out ulong ulGroupID)
		{
			bool blRet = false;

			cItemMngr = null;
			ulGroupID = 0;

			// フォルダパスの末尾が BackSlash の場合
			// GetFolderInfo のパスは末尾の \ は不要のため取り除く
			if (TargetFolderPath.EndsWith(Path.DirectorySeparatorChar.ToString())
				&& (EMode.PUBLIC == Mode || TargetFolderPath != Path.GetPathRoot(TargetFolderPath)))
			{
				// A drive root such as C:\ keeps its separator in PRIVATE mode because it is
				// handed to Directory.GetFiles, while in PUBLIC mode a lone \ becomes empty and so
				// lists the groups.
				TargetFolderPath = TargetFolderPath.Remove(TargetFolderPath.Length - 1);
			}

			if (EMode.PUBLIC == Mode)
			{
				// 配置フォルダの public チェックボックス用
				// [ファイルブラウザ] → [ダブルクリック] の処理
				if (TargetFolderPath != string.Empty)
				{
					// Each separator starts a new tree level, e.g. GroupA\Sub becomes [GroupA,
					// Sub], for GetItemMngr to walk.
					List<string> PathList = new List<string>(TargetFolderPath.Split('\\'));

					blRet = m_cPublicFolderXml.GetItemMngr(PathList, out cItemMngr, out ulGroupID);
				}
				// [配置フォルダ]の一覧
				else
				{
					cItemMngr = new CPublicFolderXml.CItemMngr();
					// Adds one folder entry per group name, so the result is true only when at
					// least one group key exists.
					foreach (CPublicFolderXml.SFolderInfo cFolderInfo in m_cPublicFolderXml.PublicFolderInfo.Keys)
					{
						CPublicFolderXml.CItemMngr cGroupMngr = new CPublicFolderXml.CItemMngr();
						cGroupMngr.Name = cFolderInfo.GroupName;
						cItemMngr.FolderList.Add(cGroupMngr);
						blRet = true;
					}
				}
			}
			else
			{
				cItemMngr = new CPublicFolderXml.CItemMngr();

				// ファイルリスト取得
				foreach (string FilePath in Directory.GetFiles(TargetFolderPath))
				{
					FileInfo cFileInfo = new FileInfo(FilePath);

					CPublicFolderXml.SItemInfo sItemInfo = new CPublicFolderXml.SItemInfo();

					sItemInfo.Name = cFileInfo.Name;
					sItemInfo.Size = cFileInfo.Length.ToString();
					sItemInfo.CreateDate = cFileInfo.CreationTime.ToString();
					sItemInfo.LastDate = cFileInfo.LastWriteTime.ToString();

					cItemMngr.FileList.Add(sItemInfo);
				}
				// フォルダリスト取得
				foreach (string FolderPath in Directory.GetDirectories(TargetFolderPath))
				{
					CPublicFolderXml.CItemMngr cFolderMngr = new CPublicFolderXml.CItemMngr();
					// Keeps only the last segment of the path, e.g. C:\data\logs gives logs.
					cFolderMngr.Name = FolderPath.Replace(Path.GetDirectoryName(FolderPath) + Path.DirectorySeparatorChar, string.Empty);

					cItemMngr.FolderList.Add(cFolderMngr);
				}
				// PRIVATE mode reports true whenever the listing completes, and an exception from
				// Directory.GetFiles or GetDirectories reaches the caller.
				blRet = true;
			}

			return blRet;
		}
	}
}
