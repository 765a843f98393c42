/*
 * Describes a delimited file used in data matching by a folder and a possibly relative path.
 * GetNameRecord reads the first record through CCsvRead and rebuilds ColumnNames. It takes the
 * cells as names when ExistNameRecord is set, and numbers them otherwise. ItemNameLoaded records
 * whether that read succeeded; callers such as CFilterSettingDlg check it before using the names.
 */
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ結合の対象ファイル（基・マスター・出力）。パスはフォルダーからの相対でもよい。
    /// 項目名は1行目（項目名行がなければ「項目n」）から読む。
    /// </summary>
    public class CFileForMatching
    {
        public string Folder { get; set; }
        public string Path { get; set; }
        public bool ExistNameRecord { get; set; }
        public bool ItemNameLoaded { get; private set; }
        public List<string> ColumnNames { get; private set; }

        public int ColumnCount
        {
            // Zero until GetNameRecord succeeds.
            get { return ColumnNames.Count; }
        }

        public string FullPath
        {
            get { return CCommonFile.MakeAbsolutePath(Path, Folder); }
        }

        public CFileForMatching()
            : this("", "", true)
        {
        }

        public CFileForMatching(string strFolder, string strPath, bool fExistNameRecord)
        {
            Folder = strFolder;
            Path = strPath;
            ExistNameRecord = fExistNameRecord;
            ColumnNames = new List<string>();
        }

        public CFileForMatching(CFileForMatching obj)
        {
            Folder = obj.Folder;
            Path = obj.Path;
            ExistNameRecord = obj.ExistNameRecord;
            ItemNameLoaded = obj.ItemNameLoaded;
            // A new list is made so the copy and the original can reload names independently.
            ColumnNames = new List<string>(obj.ColumnNames);
        }

        /// <summary>
        /// 1行目を読み、項目名（項目名行がなければ「項目1」「項目2」…）にする。読めなければ false。
        /// </summary>
        public bool GetNameRecord()
        {
            // Reset first, so a failed read leaves no names and the flag false.
            ColumnNames.Clear();
            ItemNameLoaded = false;
            if (string.IsNullOrEmpty(Path) || !File.Exists(FullPath))
            {
                return false;
            }
            List<string> listCell = new List<string>();
            using (CCsvRead cCsvRead = new CCsvRead(FullPath))
            {
                cCsvRead.GetCellData(ref listCell);
            }
            for (int i = 0; i < listCell.Count; i++)
            {
                // Example: with ExistNameRecord false and a three-cell first row, the names are
                // 項目1, 項目2 and 項目3.
                ColumnNames.Add(ExistNameRecord ? listCell[i] : string.Format("項目{0}", i + 1));
            }
            ItemNameLoaded = true;
            return true;
        }
    }
}
