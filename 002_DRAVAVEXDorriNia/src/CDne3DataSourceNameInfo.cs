/*
 * Loads a tab-separated, Shift-JIS text file describing a DB2 data source and turns it into two
 * lookups: table entries grouped by schema, and column lists keyed by table name.
 * ReadDataSourceTxt first buffers every non-empty row in m_cDataTable. It then parses in two
 * passes that share the index nData: the table section runs from row 2 up to the first row whose
 * first cell starts with "□", and the column section starts at that row. Results are read through
 * SchmaInfo and DsnColumnInfo. Set PathImportFile before calling ReadDataSourceTxt.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    #region DB2 データソース管理情報クラス
    /// <summary>
    /// DB2からテーブル情報を取得し、保管、管理するクラス
    /// </summary>
    public class CDne3DataSourceNameInfo
    {
        /// <summary>
        /// DB2から取得したテーブル情報取込ファイルの列位置
        ///  カラム位置 & カラム数
        /// </summary>
        public enum ETableInfoOrder
        {
            /// <summary>
            /// Cell indexes within a table row, not counts. Cells 1 and 3 are skipped, so a row
            /// must have at least five cells or reading ButtonName throws.
            /// </summary>
            TableName = 0,
            /// <summary>
            /// テーブルのボタン情報、順位
            /// </summary>
            ButtonOrder = 2,
            /// <summary>
            /// テーブルのボタン情報、表示名
            /// </summary>
            ButtonName = 4
        }

        /// <summary>
        /// DB2から取得したテーブルスキーマ情報取込ファイルの列位置
        /// カラム位置 & カラム数
        /// </summary>
        public enum ETableColumnInfoOrder
        {
            /// <summary>
            /// Cell indexes within a "Column Name=:" row of the column section; as with the table
            /// rows, the odd cells are skipped.
            /// </summary>
            ColumnName = 0,
            ButtonName = 2,

            ColumnType = 4,
        }

        #region メンバー変数
        /// <summary>
        /// データソース情報の読み込み形式の定数
        /// </summary>
        private CReadFileInfo m_cDataSourceTxtInfo;

        /// <summary>
        /// テーブル情報データテーブル
        /// </summary>
        private List<List<string>> m_cDataTable;

        /// <summary>
        /// データソース名
        /// </summary>
        private string m_strDataSourceName;

        /// <summary>
        /// データソース内容を格納する変数
        /// </summary>
        private Dictionary<string, Dictionary<string, CDne3DsnTableInfo>> m_dicSchmaInfo;
        /// <summary>
        /// Column lists keyed by the name taken from each "□" header row, for example "S.T" from "□
        /// S.T (...)".
        /// </summary>
        private Dictionary<string, List<CDne3DsnColumnInfo>> m_dicDsnColumnInfo;
        #endregion

        #region プロパティ

        /// <summary>
        /// データソースファイルパスのプロパティ
        /// </summary>
        public string PathImportFile
        {
            // Forwards to the shared read settings, so the path is stored where CCsvRead will
            // receive it.
            get { return this.m_cDataSourceTxtInfo.FilePath; }
            set { this.m_cDataSourceTxtInfo.FilePath = value; }
        }

        /// <summary>
        /// データソースファイル名のプロパティ
        /// </summary>
        public string DataSourceName
        {
            get { return this.m_strDataSourceName; }
        }

        /// <summary>
        /// DB2のデータソース情報
        /// </summary>
        public Dictionary<string, Dictionary<string, CDne3DsnTableInfo>> SchmaInfo
        {
            get { return m_dicSchmaInfo; }
        }
        /// <summary>
        /// Holds nothing until ReadDataSourceTxt has found a header with at least one column row
        /// after it.
        /// </summary>
        public Dictionary<string, List<CDne3DsnColumnInfo>> DsnColumnInfo
        {
            get { return m_dicDsnColumnInfo; }
        }

        #endregion

        #region コンストラクター
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDne3DataSourceNameInfo()
        {
            this.m_cDataSourceTxtInfo = new CReadFileInfo();
            // The reader is fixed to Shift-JIS, tab separators and automatic newline detection, so
            // the file must be written in that form.
            this.m_cDataSourceTxtInfo.EncodeType = SCFileDifine.EEncodeType.SHIFT_JIS;
            this.m_cDataSourceTxtInfo.Separator = '\t';
            this.m_cDataSourceTxtInfo.NewLineCode = SCFileDifine.ENewLineCode.AUTO;

            this.m_cDataTable = new List<List<string>>();
            this.m_dicSchmaInfo = new Dictionary<string, Dictionary<string, CDne3DsnTableInfo>>();
            // Tables whose name has no "." are filed under the "*" key. Creating it here lets the
            // parser add to it without checking first.
            this.m_dicSchmaInfo.Add("*", new Dictionary<string, CDne3DsnTableInfo>());
            this.m_dicDsnColumnInfo = new Dictionary<string, List<CDne3DsnColumnInfo>>();
        }
        #endregion

        #region ファイル関連
        /// <summary>
        /// ファイル情報を読む
        /// </summary>
        /// <returns>読み込んだか</returns>
        public bool ReadDataSourceTxt()
        {
            // The result is true when the file is missing, and also when it was parsed; any
            // exception is rethrown rather than turned into a false result.
            bool bRet = true;
            try
            {
                // A missing file leaves every collection as it was and still reports true.
                if (!File.Exists(this.PathImportFile))
                {
                    return bRet;
                }

                using (CCsvRead oreadCsv = new CCsvRead(this.m_cDataSourceTxtInfo))
                {
                    // Only the row buffer is cleared. The two dictionaries keep earlier results,
                    // so a second call on the same instance adds to them.
                    this.m_cDataTable.Clear();

                    while (oreadCsv.Peek)
                    {
                        List<string> listTemp = new List<string>();
                        oreadCsv.GetCellData(ref listTemp);
                        // Rows with no cells are dropped here, so the row indexes below count only
                        // non-empty rows.
                        if (listTemp.Count > 0)
                        {
                            this.m_cDataTable.Add(listTemp);
                        }
                    }

                    // データがあればクラスに格納
                    if (this.m_cDataTable.Count > 0)
                    {
                        // データソース名
                        this.m_strDataSourceName = m_cDataTable[1][0];

                        // テーブル名、エイリアス情報
                        int nData = 2;
                        // Row 0 is never read and row 1 holds the data source name, so table rows
                        // begin at index 2.
                        for (int i = nData; i < m_cDataTable.Count; i++)
                        {
                            // Rows whose first cell is empty are skipped without ending the table
                            // section.
                            if (!String.IsNullOrEmpty(m_cDataTable[i][0]))
                            {
                                // The first "□" row ends the table section, and nData keeps its
                                // index so the column pass starts there. If no such row exists,
                                // nData stays 2.
                                if (m_cDataTable[i][0].StartsWith("□"))
                                {
                                    nData = i;
                                    break;
                                }

                                // Any failure in one row discards only that row. This covers too
                                // few cells, and also a repeated schema and table pair, where
                                // Dictionary.Add throws and the first entry is kept.
                                try
                                {
                                    CDne3DsnTableInfo oTableInfo = new CDne3DsnTableInfo();
                                    // Only the prefix text is removed; the remainder becomes the
                                    // key. For example "Table Name=:S.T" gives "S.T".
                                    string tableName = TrimValue("Table Name=:", m_cDataTable[i][(int)ETableInfoOrder.TableName]);
                                    oTableInfo.ColumnKey = tableName;
                                    // The split happens at the first dot: "S.T" gives schema "S"
                                    // and table "T", and "A.B.C" gives schema "A" and table "B.C".
                                    int nNo = tableName.IndexOf('.', 0);
                                    if (nNo >= 0)
                                    {
                                        oTableInfo.HaveSchema = true;
                                        oTableInfo.SchemaName = tableName.Substring(0, nNo);
                                        oTableInfo.TableName = tableName.Substring((nNo + 1), (tableName.Length - nNo - 1));
                                    }
                                    else
                                    {
                                        oTableInfo.HaveSchema = false;
                                        oTableInfo.SchemaName = "";
                                        oTableInfo.TableName = tableName;
                                    }
                                    oTableInfo.ButtonOrder = TrimValue("Button Order=:", m_cDataTable[i][(int)ETableInfoOrder.ButtonOrder]);
                                    oTableInfo.ButtonName = TrimValue("Button Name=:", m_cDataTable[i][(int)ETableInfoOrder.ButtonName]);

                                    // Each schema gets its own inner dictionary the first time it
                                    // appears. Tables without a schema go into the preset "*"
                                    // bucket.
                                    if (oTableInfo.HaveSchema)
                                    {
                                        if (!m_dicSchmaInfo.ContainsKey(oTableInfo.SchemaName))
                                        {
                                            this.m_dicSchmaInfo.Add(oTableInfo.SchemaName, new Dictionary<string, CDne3DsnTableInfo>());
                                        }
                                        this.m_dicSchmaInfo[oTableInfo.SchemaName].Add(oTableInfo.TableName, oTableInfo);
                                    }
                                    else
                                    {
                                        this.m_dicSchmaInfo["*"].Add(oTableInfo.TableName, oTableInfo);
                                    }
                                }
                                catch (Exception)
                                { }
                            }
                        }

                        // The current header name and its column list carry across iterations. A
                        // list is stored only when the next header arrives or the rows run out.
                        string strTableName = "";
                        List<CDne3DsnColumnInfo> oColumnInfo = null;
                        for (int i = nData; i < m_cDataTable.Count; i++)
                        {
                            if (!String.IsNullOrEmpty(m_cDataTable[i][0]))
                            {
                                // A new header first flushes the previous table's columns. Any
                                // header whose list is empty or whose name could not be parsed is
                                // dropped.
                                if (m_cDataTable[i][0].StartsWith("□"))
                                {
                                    if (!String.IsNullOrEmpty(strTableName) && oColumnInfo != null && oColumnInfo.Count > 0)
                                    {
                                        m_dicDsnColumnInfo.Add(strTableName, oColumnInfo);
                                    }
                                    strTableName = "";
                                    // The name lies between "□ " and " (". For "□ S.T (x)", nStart
                                    // is 2 and the " (" index is 5, giving Substring(2, 3) =
                                    // "S.T".
                                    int nStart = m_cDataTable[i][0].IndexOf("□ ") + "□ ".Length;
                                    int nLength = m_cDataTable[i][0].IndexOf(" (");
                                    // If " (" is missing or comes before the start, the name stays
                                    // empty and the columns collected under this header are
                                    // discarded.
                                    if (nStart > 0 && nLength > nStart)
                                    {
                                        strTableName = m_cDataTable[i][0].Substring(nStart, (nLength - nStart));
                                    }
                                    // Column rows are added to this list, so a "Column Name=:" row
                                    // is expected to follow a header.
                                    oColumnInfo = new List<CDne3DsnColumnInfo>();
                                }
                                else if (m_cDataTable[i][0].StartsWith("Column Name=:"))
                                {
                                    // Rows in the column section that start with neither "□" nor
                                    // "Column Name=:" are ignored.
                                    CDne3DsnColumnInfo temp = new CDne3DsnColumnInfo();
                                    temp.ColumnName = TrimValue("Column Name=:", m_cDataTable[i][(int)ETableColumnInfoOrder.ColumnName]);
                                    temp.ButtonName = TrimValue("Button Name=:", m_cDataTable[i][(int)ETableColumnInfoOrder.ButtonName]);
                                    temp.ColumnType = TrimValue("Column Type=:", m_cDataTable[i][(int)ETableColumnInfoOrder.ColumnType]);
                                    oColumnInfo.Add(temp);
                                }
                            }
                        }
                        // The last table has no header after it, so its columns are flushed here.
                        // Dictionary.Add throws if the same table name has already been stored.
                        if (!String.IsNullOrEmpty(strTableName) && oColumnInfo != null && oColumnInfo.Count > 0)
                        {
                            m_dicDsnColumnInfo.Add(strTableName, oColumnInfo);
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                // The value is set, but the rethrow means callers see the exception, not false.
                bRet = false;
                throw ex;
            }

            return bRet;
        }
        #endregion

        /// <summary>
        /// 不要分のテキストを削除する関数
        /// </summary>
        /// <param name="strKeyword">不要文字列</param>
        /// <param name="strValue">対象文字列</param>
        /// <returns>整理後文字列</returns>
        static private string TrimValue(string strKeyword, string strValue)
        {
            // Every occurrence of the keyword is removed, not only a leading one. For example
            // "Button Order=:3" gives "3".
            string strRet = "";
            try
            {
                // A null input throws here.
                strRet = strValue.Replace(strKeyword, "");
            }
            catch (Exception)
            {
                // That exception is turned into an empty string, so a null cell produces ""
                // instead of failing the caller.
                strRet = "";
            }
            return strRet;
        }
    }
    #endregion
}
