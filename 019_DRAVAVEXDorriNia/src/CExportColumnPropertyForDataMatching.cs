/*
 * Output column of a data-matching setting, adding the file kind and an output number to the base
 * column data. New objects start as source file column number 0.
 */
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ結合の出力項目（基ファイル/マスターファイルの別、項目番号、出力順）
    /// </summary>
    public class CExportColumnPropertyForDataMatching : VCColumnProperty
    {
        [DefaultValue(CDataMatchingInfo.EExportFileColumnKind.SOURCE)]
        public CDataMatchingInfo.EExportFileColumnKind ExportFileColumnKind { get; set; }

        [DefaultValue(0)]
        public int No { get; set; }

        public CExportColumnPropertyForDataMatching()
            : base()
        {
            ExportFileColumnKind = CDataMatchingInfo.EExportFileColumnKind.SOURCE;
            No = 0;
        }

        /// <summary>
        /// Copies ColumnIndex, ColumnName and the two own fields; any other base member keeps the
        /// value set by its parameterless constructor.
        /// </summary>
        public CExportColumnPropertyForDataMatching(CExportColumnPropertyForDataMatching obj)
            : base()
        {
            ColumnIndex = obj.ColumnIndex;
            ColumnName = obj.ColumnName;
            ExportFileColumnKind = obj.ExportFileColumnKind;
            No = obj.No;
        }
    }
}
