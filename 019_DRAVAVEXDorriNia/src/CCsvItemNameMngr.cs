/*
 * Caches the field names of a file's first record, keyed by the exact path string, in one
 * process-wide instance. CanGetCsvItemName reads the record through CSourceDataManipulation only
 * when the file exists and the path is not cached yet. GetCsvItemName copies the cached names into
 * the caller's list, and SetCsvItemInfo lets callers register names directly. Entries stay as
 * first stored until DeleteCsvItemName empties the cache, so later edits to a file are not picked
 * up. Different spellings of the same path are cached separately.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 排他制御用クラス
    /// </summary>
    public class CCsvItemNameMngr
    {
        /// <summary>
        /// Created lazily by the first GetInstance call and reused afterwards.
        /// </summary>
        private static CCsvItemNameMngr m_cCsvItemNameMngr = null;
        /// <summary>
        /// Maps the path string to the list of field names; a list is only stored here when it is
        /// non-empty or was given through SetCsvItemInfo.
        /// </summary>
        private Dictionary<String, List<String>> m_dicCsvItemName = new Dictionary<string,List<string>>();

        /// <summary>
        /// 排他制御用クラスの新しいインスタンスを初期化します。
        /// </summary>
        private CCsvItemNameMngr()
        {

        }

        /// <summary>
        /// シングルトン用のインスタンス取得メソッドです。
        /// </summary>
        public static CCsvItemNameMngr GetInstance()
        {
            if (m_cCsvItemNameMngr == null)
            {
                m_cCsvItemNameMngr = new CCsvItemNameMngr();
            }

            return m_cCsvItemNameMngr;
        }

        /// <summary>
        /// CSVファイルの項目名を取得する
        /// </summary>
        public bool GetCsvItemName(String strCsvFileName, List<String> lstCsvItemName)
        {
            bool fIsOk = false;

            // Uses the same CSV defaults as the other convenience overloads: comma, CR, LF and
            // start position 0.
            fIsOk = this.GetCsvItemName(
                strCsvFileName, CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV, ',', '\r', '\n', 0, lstCsvItemName
            ); 

            return fIsOk;
        }

        /// <summary>
        /// CSVファイルの項目名を取得する
        /// </summary>
        public bool GetCsvItemName(
            String strCsvFileName,
            CImportHelper.ESourceFileType eSourceFileType, char cSepaleter, char cPreDelimiter, char cPostDelimiter, uint unStartPos,
            List<String> lstCsvItemName
        )
        {
            bool fIsOk = false;

            // 渡された配列は内容を削除
            lstCsvItemName.Clear();

            // 取得できた場合は、出力用変数に格納する
            if (this.CanGetCsvItemName(strCsvFileName, eSourceFileType, cSepaleter, cPreDelimiter, cPostDelimiter, unStartPos) )
            {
                if (m_dicCsvItemName.ContainsKey(strCsvFileName))
                {
                    // Copies the elements into the caller's list, so later changes to that list do
                    // not alter the cached list.
                    lstCsvItemName.AddRange( m_dicCsvItemName[strCsvFileName] );
                    fIsOk = true;
                }
            }

            return fIsOk;
        }

        /// <summary>
        /// CSVファイルの項目名を取得できるか確認する
        /// </summary>
        public bool CanGetCsvItemName( String strCsvFileName)
        {
            bool fIsOk = false;

            // Convenience overload with CSV, comma, CR/LF delimiters and start position 0.
            fIsOk = this.CanGetCsvItemName( strCsvFileName, CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV, ',', '\r', '\n', 0 );

            return fIsOk;
        }

        /// <summary>
        /// CSVファイルの項目名を取得できるか確認する
        /// </summary>
        public bool CanGetCsvItemName(
            String strCsvFileName,
            CImportHelper.ESourceFileType eSourceFileType, char cSepaleter, char cPreDelimiter, char cPostDelimiter, uint unStartPos
        )
        {
            bool fIsOk = false;

            // ファイルが存在する場合
            if ( File.Exists(strCsvFileName))
            {
                // 指定したされたファイル名が格納されている場合
                if (m_dicCsvItemName.ContainsKey(strCsvFileName))
                {
                    // A cached path counts as readable whatever separator, delimiters or start
                    // position are passed now.
                    fIsOk = true;
                }
                else
                {
                    // 排他制御の場合、すでに格納されていれば取得できたという事なので、ここを通るときは、新たに読み取る場合である
                    uint unBytePosNext = 255;
                    // Receives the fields of the record at unStartPos; the next byte position
                    // returned through unBytePosNext is not used here.
                    List<String> lstItem = new List<string>();
                    CSourceDataManipulation.GetFieldItemsOfTargetRecord(
                        eSourceFileType, cSepaleter, cPreDelimiter, cPostDelimiter, strCsvFileName, unStartPos, lstItem, ref unBytePosNext
                    );

                    // 確認する場合
                    if ( 0 < lstItem.Count )
                    {
                        // Only a non-empty result is cached; an empty one leaves the path
                        // uncached, so the next call reads the file again.
                        m_dicCsvItemName.Add(strCsvFileName, lstItem);
                        fIsOk = true;
                    }
                }
            }

            return fIsOk;
        }

        /// <summary>
        /// CSVファイルの項目名を削除する
        /// </summary>
        public void DeleteCsvItemName()
        {
            // Empties the cache so the next check re-reads every file.
            m_dicCsvItemName.Clear();
        }

        /// <summary>
        /// Stores the caller's list by reference without copying it; an entry already cached is
        /// kept unchanged.
        /// </summary>
        public bool SetCsvItemInfo( String strCsvFileName, List<String> lsCsvItemNameInfo )
        {
            bool fIsOk = false;

            if ( File.Exists(strCsvFileName) )
            {
                if (!m_dicCsvItemName.ContainsKey(strCsvFileName))
                {
                    m_dicCsvItemName.Add(strCsvFileName, lsCsvItemNameInfo);
                }
                
                // Returns true whenever the file exists, even if the given list was not stored
                // because the path was already cached.
                fIsOk = true;
            }

            return fIsOk;
        }
    }

}
