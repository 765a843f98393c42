using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// One column row of a table section in the data-source file; all three fields keep the file
    /// text with its labels removed.
    /// </summary>
    public class CDne3DsnColumnInfo
    {
        /// <summary>
        /// カラム名
        /// </summary>
        public String ColumnName;

        /// <summary>
        /// ボタン-名
        /// </summary>
        public String ButtonName;

        /// <summary>
        /// 型
        /// </summary>
        public String ColumnType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDne3DsnColumnInfo()
        {
        }
    }
}
