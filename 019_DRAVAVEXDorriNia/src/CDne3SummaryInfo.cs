/*
 * Holds the settings of one summary or split job, on top of the common job fields of
 * VCDne3JobInfo. The integer constants name the codes stored in its integer properties: job type,
 * field delimiter, line delimiter and how output file names are numbered. The string properties
 * keep paths and column lists as text.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    // define

    // class
    public class CDne3SummaryInfo : VCDne3JobInfo
    {
        /// <summary>
        /// Codes for Type: 0 means aggregate rows, 1 means split into files.
        /// </summary>
        public const int TYPE_SUMMARY = 0; // 集計
        public const int TYPE_SPLIT = 1;   // 分割

        /// <summary>
        /// Field delimiter codes: 0 is a comma, 1 is a tab.
        /// </summary>
        public const int COMMA = 0;        // 文字列区切り記号「,」
        public const int TAB = 1;          // 文字列区切り記号「タブ」

        /// <summary>
        /// Line delimiter codes: 0 CRLF, 1 LF, 2 CR.
        /// </summary>
        public const int CRLF = 0;     // 行区切り記号「CRLF」
        public const int LF = 1;       // 行区切り記号「LF」
        public const int CR = 2;       // 行区切り記号「CR」

        /// <summary>
        /// File name numbering codes: 0 numbers files in sequence, 1 takes the number from a
        /// referenced column.
        /// </summary>
        public const int CONSECUTIVE = 0;  // ファイル名通番コード 「連番」
        public const int REFERENCE = 1;    // ファイル名通番コード 「参照列」


        public int Type { get; set; }
        public string PathBase { get; set; }
        public bool ExistsClmBase { get; set; }
        public int RecStart { get; set; }
        public int FieldDelimiter { get; set; }
        public int LineDelimiter { get; set; }
        public string TargetColumns { get; set; }
        public string CalculateColumns { get; set; }
        public bool IsExportCount { get; set; }
        public string PathCsv { get; set; }

        public int MaxSelectFiles { get; set; }
        public int TypeSelect { get; set; }
        public string NamePattern { get; set; }
        public string DirExport { get; set; }

    }   // end of class CDne3SummaryInfo


} // end of namespace DRAVAVEX.DorriNia
