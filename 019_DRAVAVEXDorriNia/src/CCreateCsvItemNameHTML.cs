/*
 * Builds an HTML page that lists the field names of a CSV-like file's first record as a numbered
 * table, under an H1 heading made from the file name. Before building anything, the CreateHTML
 * overloads call the shared CCsvItemNameMngr singleton so that it reads and caches the names. Only
 * after that check succeeds is a page assembled with the heading and a CCreateCsvItemNameTable
 * body element. When the page is written, that table fetches the names again from the same cache
 * by path, so it depends on the cache entry the check created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 作成日: 2016/04/25
    /// CSVファイルの項目名一覧HTML作成クラス
    /// </summary>
    public class CCreateCsvItemNameHTML
    {
        // タイトル
        private const String STR_HTML_TITLE         = "CSVファイル項目名一覧";
        // HTMLファイル内の見出し（H1）
        private const String STR_ITEMNAMELIST       = "項目名一覧";
        /// <summary>
        /// Filled with the CSV file name and the list label, so "C:\in\data.csv" gives the heading
        /// "-data.csv項目名一覧-".
        /// </summary>
        private const String STR_H1_NAME_FORMAT     = "-{0}{1}-";

        /// <summary>
        /// 項目名一覧名を表すクラスを表すクラスの新しいインスタンスを初期化します
        /// </summary>
        public CCreateCsvItemNameHTML()
        {
        }
        /// <summary>
        /// HTMLの作成を行います
        /// 引数は、入力された情報で、設定値が入っています
        /// </summary>
        public bool CreateHTML( string strHTMLPath, string strCsvFilePath )
        {
            bool fIsCreateSuccess = false;

            // Convenience overload: plain CSV with a comma separator, CR and LF as the record
            // delimiters, and reading from start position 0.
            fIsCreateSuccess = this.CreateHTML(
                strHTMLPath, strCsvFilePath, 
                CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV, ',', '\r', '\n', 0
            );

            return fIsCreateSuccess;
        }

        /// <summary>
        /// HTMLの作成を行います
        /// 引数は、入力された情報で、設定値が入っています
        /// </summary>
        public bool CreateHTML(
            string strHTMLPath, string strCsvFilePath, 
            CImportHelper.ESourceFileType eSourceFileType, char cSepaleter, char cPreDelimiter, char cPostDelimiter, uint unStartPos
        )
        {
            bool fIsCreateSuccess = false;

            try
            {
                // ディレクトリのチェック
                Directory.CreateDirectory(Path.GetDirectoryName(strHTMLPath));

                // HTML用のデータクラスの新しいインスタンスの初期化
                CCreateCsvItemNameTable cTable = new CCreateCsvItemNameTable( strCsvFilePath );

                // 履歴情報を取得する
                CCsvItemNameMngr cCsvItemNameMngr = CCsvItemNameMngr.GetInstance();
                // Reads the names and caches them if they are not cached yet. A missing file or a
                // record with no fields writes nothing, and the method returns false.
                if ( cCsvItemNameMngr.CanGetCsvItemName(
                    strCsvFilePath, eSourceFileType, cSepaleter, cPreDelimiter, cPostDelimiter, unStartPos
                )) {
                    CHtml cHtml = new CHtml();
                    cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(SCHtmlDefine.ECSSPathPattern.EXPORT);

                    CHeadLine cHeadLine = new CHeadLine(CHeadLine.EHeadLineType.H1, String.Format(STR_H1_NAME_FORMAT, Path.GetFileName(strCsvFilePath), STR_ITEMNAMELIST));
                    cHeadLine.SetClassName("Title");
                    cHtml.AddBody(cHeadLine);

                    // Added only as a body element; its rows are produced when WriteHTML below
                    // writes the page.
                    cHtml.AddBody(cTable);

                    cHtml.SetTitle(STR_HTML_TITLE);
                    cHtml.WriteHTML(strHTMLPath);

                    fIsCreateSuccess = true;
                }
            }
            catch
            {
            }

            // False when the check failed or when any exception was swallowed by the empty catch.
            return fIsCreateSuccess;
        }
    }

    /// <summary>
    /// HTMLのテーブルを作成
    /// </summary>
    public class CCreateCsvItemNameTable: ICBodyElement
    {
        public const string STR_ITEM_NAME = "項目名";
        public const string STR_NUMBER = "No";

        /// <summary>
        /// Path used as the cache key in CCsvItemNameMngr, so it must be spelled exactly as it was
        /// when the names were cached.
        /// </summary>
        private string m_strPathSource;

        public CCreateCsvItemNameTable(string strPathSource)
        {
            this.m_strPathSource = strPathSource;
        }

        /// <summary>
        /// HTMLのリスト作成を行います
        /// </summary>
        public bool WriteHTML(StreamWriter cWriter)
        {
            bool fIsAllListWrite = false;

            {
                CCreateCsvItemNameTable cTable = new CCreateCsvItemNameTable(m_strPathSource);

                // 履歴情報を取得する
                CCsvItemNameMngr cCsvItemNameMngr = CCsvItemNameMngr.GetInstance();
                List<string> lstItemName = new List<string>();

                // Clears lstItemName and fills it from the cache. A path that is already cached is
                // found no matter which format was used to read it.
                if (cCsvItemNameMngr.GetCsvItemName(this.m_strPathSource, lstItemName))
                {
                    Int32 nCount = lstItemName.Count();

                    // With no names, no table is written and the method returns false.
                    if (0 < nCount)
                    {
                        // テーブルの設定
                        CTable cListTable = new CTable();
                        cListTable.SetClassName("DetailList");

                        // 項目の設定
                        CTableRow cHeader = new CTableRow();
                        cHeader.AddHeader(STR_NUMBER);
                        cHeader.AddHeader(STR_ITEM_NAME);
                        cListTable.Add(cHeader);

                        // 履歴情報を取得する
                        for (int nIndex = 0; nIndex < nCount; nIndex++)
                        {
                            CTableRow cRow = new CTableRow();
                            // Row numbers are 1-based, so the third name is shown as "3".
                            cRow.AddData((nIndex + 1).ToString() );
                            // Field names come from file contents, so they are encoded before
                            // being placed in a table cell.
                            cRow.AddData( SCHtmlDefine.HtmlEncode(lstItemName[nIndex]) );
                            cListTable.Add(cRow);
                        }

                        // The result depends only on the table writer; a missing cache entry or an
                        // empty name list leaves it false.
                        fIsAllListWrite = cListTable.WriteHTML(cWriter);
                    }
                }
            }

            return fIsAllListWrite;
        }
    }
}
