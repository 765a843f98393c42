/*
 * Extension methods that map a summary job's delimiter setting to what CSV reading needs: the
 * separator character and the source file type. CHtmlSummaryJob passes both results to its
 * item-name readers.
 */
namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// CSummaryInfo拡張クラス
    /// </summary>
    public static class ExtendClassOfSummary {
        /// <summary>
        /// CSummaryInfo.EDelimiterKindを実際に使用する文字へ変換
        /// </summary>
        /// <param name="eKind">変換EDelimiterKind</param>
        /// <returns>変換後文字</returns>
        public static char ConvertChar(this CSummaryInfo.EDelimiterKind eKind) {
            // Comma gives ',' and tab gives a tab character; any other value falls back to a
            // space.
            char cRet = ' ';
            switch (eKind) {
                case CSummaryInfo.EDelimiterKind.COMMA:
                    cRet = ',';
                    break;
                case CSummaryInfo.EDelimiterKind.TAB:
                    cRet = '\t';
                    break;
            }
            return cRet;
        }

        /// <summary>
        /// CSummaryInfo.EDelimiterKindをファイル種別へ変換
        /// </summary>
        /// <param name="eKind">変換EDelimiterKind</param>
        /// <returns>変換後ファイル種別</returns>
        public static CImportHelper.ESourceFileType ConvertSourceFileType(this CSummaryInfo.EDelimiterKind eKind) {
            // Tab-delimited maps to the tab-text file type; comma and any other value map to CSV.
            CImportHelper.ESourceFileType eRet = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
            switch (eKind) {
                case CSummaryInfo.EDelimiterKind.COMMA:
                    eRet = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
                    break;
                case CSummaryInfo.EDelimiterKind.TAB:
                    eRet = CImportHelper.ESourceFileType.SRCFILE_TYPE_TABTXT;
                    break;
            }
            return eRet;
        }
    }
}
