/*
 * Builds an HTML table from nested objects: CTable owns a list of CTableRow, each CTableRow owns
 * one or more lists of CTableCell, and each cell renders as a th or td element. Rendering passes
 * one StringBuilder down from table to row to cell, each level appending its own tags, and the
 * table sends the result to a StreamWriter. The table can be written whole with WriteHTML or in
 * pieces. StartTable writes the opening tag and colgroups, WriteTable writes and then discards the
 * rows added so far, and EndTable writes any remaining rows followed by </table>. In the piecewise
 * mode rows are added between these calls, since each WriteTable empties the row list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// CTableは<table>タグ用のクラスです
    /// </summary>
    public class CTable : CTagBase, ICBodyElement
    {
        /// <summary>
        /// tableタグ名称
        /// </summary>
        private const string STR_TABLE = "table";
        /// <summary>
        /// 終端用のtagの出力
        /// </summary>
        private const string STR_END_TABLE = "</table>";
        /// <summary>
        /// colGroupタグのフォーマット生成
        /// </summary>
        private const string STR_COL_GROUP_FORMAT = "<colgroup span=\"{0}\" class=\"{1}\" />";

        /// <summary>
        /// TABLE Borderフィールド
        /// </summary>
        private int m_nBorder = 0;

        /// <summary>
        /// TABLE Borderプロパティ
        /// </summary>
        public int Border
        {
            get { return m_nBorder; }
            set { m_nBorder = value; }
        }
        /// <summary>
        /// tableの行データリスト
        /// </summary>
        private List<CTableRow> m_lsRowData = new List<CTableRow>();
        /// <summary>
        /// tableのcolgroupデータリスト
        /// </summary>
        private List<string> m_ColumnData = new List<string>();

        public CTable()
        {

        }

        /// <summary>
        /// 列のグループを作成する
        /// </summary>
        /// <param name="nSpan"> 列数 </param>
        /// <param name="ClassName"> 対象の列のクラス名 </param>
        /// <returns></returns>
        public bool SetColGroup(int nSpan, string ClassName)
        {
            // Each call stores one finished colgroup element, kept in call order and emitted right
            // after the opening table tag. For example, SetColGroup(3, "num") stores <colgroup
            // span="3" class="num" />. The class name is not encoded, and the result is always
            // true.
            bool rValue = true;

            // nSpan の列数を　ClassName の名前で囲む
            m_ColumnData.Add(String.Format (STR_COL_GROUP_FORMAT, nSpan, ClassName));

            return rValue;
        }

        /// <summary>
        /// 行のデータを追加する
        /// </summary>
        /// <param name="cTableRowData">追加する行のデータ</param>
        /// <returns></returns>
        public bool Add(CTableRow cTableRowData)
        {
            bool rValue = true;
            // Rows are kept by reference, so cells added to a CTableRow after it is passed here
            // still appear when the table is written.
            m_lsRowData.Add(cTableRowData);
            return rValue;
        }

        /// <summary>
        /// HTML標準出力書き込み処理
        /// </summary>
        /// <param name="cWriter"></param>
        /// <returns></returns>
        public bool WriteHTML(System.IO.StreamWriter cWriter)
        {
            System.Text.StringBuilder stbHtml = new StringBuilder();
            //TABLEの開始タグ
            stbHtml.Append("<");
            stbHtml.Append(STR_TABLE);
            // クラス名
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                // This writer emits only the class attribute; neither id nor Border is written
                // here, while StartTable does write Border.
                stbHtml.AppendFormat(" class = \"{0}\"", m_strClassName);
            }

            stbHtml.Append(">");
            stbHtml.Append("\r\n");

            // ColGroup情報の出力
            for (int i = 0; i < m_ColumnData.Count; i++)
            {
                // AppendLine ends each colgroup with Environment.NewLine, whereas the other line
                // ends in this class are a literal CRLF.
                stbHtml.AppendLine (m_ColumnData[i]);
            }

            // 表生成
            for (int i = 0; i < m_lsRowData.Count(); i++)
            {
                // Each row appends its tr elements straight into the shared builder, so rows
                // appear in the order they were added.
                m_lsRowData[i].CreateHTML(stbHtml);
            }

            // TABLE終端処理
            stbHtml.Append(STR_END_TABLE);
            stbHtml.Append("\r\n");
            cWriter.Write(stbHtml.ToString());
            // Rows are not cleared here, so calling WriteHTML twice writes the same rows twice.
            return true;
        }

        /// <summary>
        /// Table開始処理
        /// </summary>
        /// <param name="cWriter"></param>
        /// <returns></returns>
        public bool StartTable(System.IO.StreamWriter cWriter)
        {
            System.Text.StringBuilder stbHtml = new StringBuilder();
            //TABLEの開始タグ
            stbHtml.Append("<");
            stbHtml.Append(STR_TABLE);
            // クラス名
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                stbHtml.AppendFormat(" class = \"{0}\"", m_strClassName);
            }
            // ボーダー
            if (0 < m_nBorder)
            {
                // The border attribute is written only for a positive value; the default 0, or any
                // negative value, produces no border attribute.
                stbHtml.AppendFormat(" border = \"{0}\"", m_nBorder);
            }
            stbHtml.Append(">");
            stbHtml.Append("\r\n");

            // ColGroup情報の出力
            for (int i = 0; i < m_ColumnData.Count; i++)
            {
                stbHtml.AppendLine(m_ColumnData[i]);
            }

            // Only the opening part is written here; the rows and </table> follow through
            // WriteTable and EndTable.
            cWriter.Write(stbHtml.ToString());

            return true;
        }

        /// <summary>
        /// Table終端処理
        /// </summary>
        /// <param name="cWriter"></param>
        /// <returns></returns>
        public bool EndTable(System.IO.StreamWriter cWriter)
        {
            System.Text.StringBuilder stbHtml = new StringBuilder();

            // Rows still buffered are flushed first so that they land inside the table before the
            // closing tag. If WriteTable was just called, the list is empty and nothing extra is
            // written.
            WriteTable(cWriter);

            // TABLE終端処理
            stbHtml.Append(STR_END_TABLE);
            stbHtml.Append("\r\n");

            cWriter.Write(stbHtml.ToString());

            return true;
        }

        /// <summary>
        /// 表生成
        /// </summary>
        /// <param name="cWriter"></param>
        /// <returns></returns>
        public bool WriteTable(System.IO.StreamWriter cWriter)
        {
            System.Text.StringBuilder stbHtml = new StringBuilder();
            // 表生成
            for (int i = 0; i < m_lsRowData.Count(); i++)
            {
                m_lsRowData[i].CreateHTML(stbHtml);
            }

            cWriter.Write(stbHtml.ToString());

            // Clearing after writing lets rows be streamed in batches between StartTable and
            // EndTable without repeating any of them. As a result, a later WriteHTML or WriteTable
            // on this table sees only rows added after this point.
            m_lsRowData.Clear();

            return true;
        }


    }

    /// <summary>
    /// CTableCellはテーブルのセル要素の基底クラスです
    /// CTableRowのみで扱います
    /// </summary>
    public class CTableCell : CTagBase
    {
        /// <summary>
        /// セッル種別
        /// </summary>
        public enum ECellType
        {
            /// <summary>
            /// These values select the tag in both switches of CreateHTML: HEADER gives th and DATA
            /// gives td.
            /// </summary>
            HEADER = 1, // 見出し <th>
            DATA,        // データ <td>
        }

        /// <summary>
        /// th用のタグ定義
        /// </summary>
        private const string STR_TH = "th";
        /// <summary>
        /// td用のタグ定義
        /// </summary>
        private const string STR_TD = "td";
        /// <summary>
        /// th用のタグ終端定義
        /// </summary>
        private const string STR_END_TH = "</th>";
        /// <summary>
        /// td用のタグ終端定義
        /// </summary>
        private const string STR_END_TD = "</td>";
        /// <summary>
        /// colspan用のタグ要素文字列定義
        /// </summary>
        private const string STR_COLSPAN = " Colspan = \"{0}\"";
        /// <summary>
        /// rowsp用のタグ要素文字列定義
        /// </summary>
        private const string STR_ROWSPAN = " Rowspan = \"{0}\"";
        /// <summary>
        /// セルに入るデータを入力 フィールド
        /// </summary>
        string m_strCellData;
        /// <summary>
        /// セルの横結合数
        /// </summary>
        private int m_nColSpan = 0;
        /// <summary>
        /// セルの縦結合数
        /// </summary>
        private int m_nRowSpan = 0;
        /// <summary>
        /// セル内データの入るセルの種別
        /// </summary>
        private ECellType m_eCellType = 0;

        /// <summary>
        /// 初期化
        /// </summary>
        public CTableCell(string strCellData, int nRowSpan, int nColSpan, ECellType eCellType, bool fDisableTag = false)
        {
            // When fDisableTag is true, the text is encoded once with HttpUtility.HtmlEncode at
            // construction, so markup shows as text. When it is false, the text is stored and
            // later written unchanged. The AddHeader and AddData paths of CTableRow always pass
            // false.
            if (fDisableTag)
            {
                m_strCellData = HttpUtility.HtmlEncode(strCellData);
            }
            else
            {
                m_strCellData = strCellData;
            }
            m_nRowSpan = nRowSpan;
            m_nColSpan = nColSpan;
            m_eCellType = eCellType;
        }
        /// <summary>
        /// セル内データをタグ出力可能形式で出力する
        /// </summary>
        /// <param name="strHtml"></param>
        /// <returns>成否</returns>
        public bool CreateHTML(System.Text.StringBuilder strHtml)
        {
            bool rValue = false;
            // タグ開始
            strHtml.Append("<");

            // Any value other than HEADER or DATA makes the method return false before the tag
            // name is written.
            switch (m_eCellType)
            {
                case ECellType.HEADER:
                    strHtml.Append(STR_TH);
                    break;
                case ECellType.DATA:
                    strHtml.Append(STR_TD);
                    break;
                default:
                    return rValue;
            }
            // A span attribute appears only for values above 1, so 1, 0 or a negative value leaves
            // the cell unspanned. For example, rowspan 2 and colspan 3 on a data cell yield <td
            // Rowspan = "2" Colspan = "3">. Rowspan always precedes Colspan, and both precede
            // class.
            if (1 < m_nRowSpan)
            {
                strHtml.AppendFormat(STR_ROWSPAN, m_nRowSpan);
            }
            if (1 < m_nColSpan)
            {
                strHtml.AppendFormat(STR_COLSPAN, m_nColSpan);
            }
            if (!String.IsNullOrEmpty(m_strClassName))
            {
                strHtml.AppendFormat(" class = \"{0}\"", m_strClassName);
            }
            // タグ終了
            strHtml.Append(">");
            // The cell text is appended as stored, and is therefore encoded or raw depending on
            // fDisableTag at construction.
            strHtml.Append(m_strCellData);

            // The second switch repeats the type choice so that the closing tag matches the
            // opening one.
            switch (m_eCellType)
            {
                case ECellType.HEADER:
                    strHtml.Append(STR_END_TH);
                    break;
                case ECellType.DATA:
                    strHtml.Append(STR_END_TD);
                    break;
                default:
                    return rValue;
            }
            rValue = true;
            return rValue;
        }
    }

    /// <summary>
    /// CTableRowはテーブルの行要素クラスです
    /// CTableで使います
    /// </summary>
    public class CTableRow:CTagBase
    {
        /// <summary>
        /// 初期値ローススパン定義
        /// </summary>
        private const int ROWSPAN_DEF = 1;
        /// <summary>
        /// 初期値カラムススパン定義
        /// </summary>
        private const int COLSPAN_DEF = 1;
        /// <summary>
        /// 行要素用のタグ定義
        /// </summary>
        private const string STR_TR = "tr";
        /// <summary>
        /// 行要素用のタグ終端定義
        /// </summary>
        private const string STR_END_TR = "</tr>";
        /// <summary>
        /// テーブル行データフィールド
        /// </summary>
        private List<List<CTableCell>> m_lsRowData = new List<List<CTableCell>>();

        /// <summary>
        /// Starting with one empty inner list guarantees that both Add methods can always index the
        /// last list with Count - 1.
        /// </summary>
        public CTableRow()
        {
            // 初期行を生成する
            List<CTableCell> lsRow = new List<CTableCell>();
            m_lsRowData.Add(lsRow);
        }


        /// <summary>
        /// 見出し用データ追加処理
        /// 縦横連結数をセットできる
        /// </summary>
        /// <param name="strAddData">行に入る見出し行用データ</param>
        /// <param name="nRowSpan">縦連結数</param>
        /// <param name="nColSpan">横連結数</param>
        /// <returns></returns>
        public bool AddHeader(string strAddData, int nRowSpan, int nColSpan)
        {
            return Add(strAddData, nRowSpan, nColSpan, CTableCell.ECellType.HEADER);
        }
        /// <summary>
        /// 見出し用データ追加処理
        /// </summary>
        /// <param name="strAddData">行に入る見出し行用データ</param>
        /// <returns></returns>
        public bool AddHeader(string strAddData)
        {
            // The overloads without spans pass 1 for both counts, which CTableCell renders with no
            // Rowspan or Colspan attribute.
            return Add(strAddData, ROWSPAN_DEF, COLSPAN_DEF, CTableCell.ECellType.HEADER);
        }

        /// <summary>
        /// データ追加処理
        /// 縦横連結数をセットできる
        /// </summary>
        /// <param name="strAddData">行に入るデータ</param>
        /// <param name="nRowSpan">縦連結数</param>
        /// <param name="nColSpan">横連結数</param>
        /// <returns></returns>
        public bool AddData(string strAddData, int nRowSpan, int nColSpan)
        {
            return Add(strAddData, nRowSpan, nColSpan, CTableCell.ECellType.DATA);
        }
        /// <summary>
        /// データ追加処理
        /// </summary>
        /// <param name="strAddData">行に入るデータ</param>
        /// <returns></returns>
        public bool AddData(string strAddData)
        {
            return Add(strAddData, ROWSPAN_DEF, COLSPAN_DEF, CTableCell.ECellType.DATA);
        }

        /// <summary>
        /// 行を改める
        /// </summary>
        /// <returns></returns>
        public bool AddReturn()
        {
            bool rValue = true;
            // Later cells go into this new list, which becomes a separate tr. Calling AddReturn
            // twice in a row leaves an empty list, which CreateHTML skips.
            List<CTableCell> lsRow = new List<CTableCell>();
            m_lsRowData.Add(lsRow);
            return rValue;
        }

        /// <summary>
        /// 行と列を指定して、行にデータを追加を行う
        /// </summary>
        /// <param name="strAddData">追加するデータ</param>
        /// <param name="nRowSpan">縦に書く数</param>
        /// <param name="nColSpan">横に書く数</param>
        /// <param name="eCellType">セルの種別</param>
        /// <returns></returns>
        private bool Add(string strAddData, int nRowSpan, int nColSpan, CTableCell.ECellType eCellType)
        {
            bool rValue = true;
            // データの新しいセルを作る
            CTableCell cTableCell = new CTableCell(strAddData, nRowSpan, nColSpan, eCellType, false);

            // Cells always go into the most recently started list, created either by the
            // constructor or by the last AddReturn.
            int nRowNo = m_lsRowData.Count()-1;
            // テーブルの行にデータを追加する
            m_lsRowData[nRowNo].Add(cTableCell);

            return rValue;
        }

        //! @brief 行にセルにデータを追加を行う
        //! @param cTableCell 追加するセル
        //! returns 成否
        public bool Add(CTableCell cTableCell)
        {
            bool rValue = true;
            //　現在の行にデータを追加する
            int nNowRow = m_lsRowData.Count - 1;
            // The cell is added as supplied, so its own encoding choice and class name are kept.
            m_lsRowData[nNowRow].Add(cTableCell);
            return rValue;
        }

        /// <summary>
        /// 行データの内容からHTML文字列を構築する
        /// </summary>
        /// <param name="strHtml">HTMLを生成するための文字列ポインタ</param>
        public bool CreateHTML(System.Text.StringBuilder strHtml)
        {
            bool rValue = false;
            // 行データで、文字列を作成する
            for (int i = 0; i < m_lsRowData.Count(); i++)
            {
                // Empty lists are skipped, so a row object with no cells, or one ending in
                // AddReturn, emits no empty tr.
                if (0 < m_lsRowData[i].Count)
                {
                    // 行タグリスト開始
                    strHtml.Append("<");
                    strHtml.Append(STR_TR);
                    // クラス名
                    if (!String.IsNullOrEmpty(m_strClassName))
                    {
                        // Every tr produced by this object gets the same class, taken from the
                        // CTableRow rather than from its cells.
                        strHtml.AppendFormat(" class = \"{0}\"", m_strClassName);
                    }
                    // 行タグリスト終了
                    strHtml.Append(">");

                    for (int j = 0; j < m_lsRowData[i].Count(); j++)
                    {
                        // Cells are written left to right in the order they were added to this
                        // inner list, directly after the opening tr.
                        m_lsRowData[i][j].CreateHTML(strHtml);
                    }
                    strHtml.Append(STR_END_TR);
                    strHtml.Append("\r\n");
                }
            }

            return rValue;
        }
    }
}
