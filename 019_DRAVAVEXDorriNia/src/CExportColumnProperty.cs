/*
 * Records which file kind and which column index an output column comes from. Clone is a
 * memberwise copy, which is enough here because both members are value types.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ連結の出力項目（基ファイル/マスターファイルの別と項目番号）
    /// </summary>
    public class CExportColumnProperty : ICloneable
    {
        public CAppendInfo.EExportFileColumnKind ExportFileColumnKind { get; set; }

        public int RelationalIndex { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
