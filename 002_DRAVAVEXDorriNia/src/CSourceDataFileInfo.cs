/*
 * Describes one source data file to import: its path, password, file type, read character set, ADO
 * target, item-name and data-start rows, public flag and history file name. Clone copies every
 * property into a new instance, and MakeHistoryFileName derives a flat name from a path.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 原紙データファイル情報クラス
    /// </summary>
    public class CSourceDataFileInfo
    {
        #region プロパティ
        public string FilePath			{ get; set; }
        public string FilePassword		{ get; set; }
        public CImportHelper.ESourceFileType	SourceFileType  { get; set; }
        public CImportHelper.EReadCharSet		eReadCharSet    { get; set; }
        public string AdoTarget			{ get; set; }
        public uint ItemNameRow			{ get; set; }
        public uint DataStartRow		{ get; set; }
        public bool IsPublicFile		{ get; set; }
        public string HistoryFileName	{ get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSourceDataFileInfo()
        {
            FilePath            = null;
            FilePassword        = null;
            SourceFileType      = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
            eReadCharSet        = CImportHelper.EReadCharSet.ERDCHRSET_AUTO;
            AdoTarget           = null;
            ItemNameRow         = 0;
            DataStartRow        = 1;
            // HistoryFileName is not set here, so it starts as null.
            IsPublicFile        = false;
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns></returns>
        public CSourceDataFileInfo Clone()
        {
            // All properties are strings, enums, numbers or a bool, so the copy shares no mutable
            // state with this instance.
            return new CSourceDataFileInfo()
            {
                FilePath                        = this.FilePath,
                FilePassword                    = this.FilePassword,
                SourceFileType                  = this.SourceFileType,
                eReadCharSet                    = this.eReadCharSet,
                AdoTarget                       = this.AdoTarget,
                ItemNameRow                     = this.ItemNameRow,
                DataStartRow                    = this.DataStartRow,
                IsPublicFile                    = this.IsPublicFile,
                HistoryFileName                 = this.HistoryFileName,
            };
        }

        /// <summary>
        /// 履歴ファイル保存名に変換
        /// 　ファイルのパス区切り文字を"__"に変換
        /// </summary>
        /// <returns></returns>
        public static string MakeHistoryFileName(string strValue)
        {
            // Each backslash becomes two underscores, so C:\data\a.csv gives C:__data__a.csv.
            // Forward slashes are left alone, and a null argument throws.
            return strValue.Replace("\\", "__");
        }
    }
}
