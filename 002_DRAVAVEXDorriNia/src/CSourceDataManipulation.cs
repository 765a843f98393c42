/*
 * Reads delimited source files through CImportHelper, copying the ANSI string pointers it fills
 * into managed strings. GetFieldItemsOfTargetRecord fetches the field names of one record.
 * ReadCSVFile opens a read session with ReadCSV_Prologue and pulls rows one at a time with
 * GetCellData_Prologue until a non-SUCCESS code comes back. Each prologue that fills a pointer
 * array is paired with an epilogue that releases it, and ReadCSV_Epilogue closes the session in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 読み込み済みのソースからの情報を扱うクラスです。
    /// </summary>
    public static class CSourceDataManipulation
    {
        #region 定数定義
        /// <summary>
        /// データファイルのセパレータ文字の定数定義
        /// </summary>
        public const char DATAFILE_SEPARATOR = ',';

        /// <summary>
        /// ダブルクオーテーションコード定数定義
        /// </summary>
        public const char DOUBLE_QUOTATION = '"';

        /// <summary>
        /// CR コード定数定義
        /// </summary>
        public const char CR_CODE = '\r';

        /// <summary>
        /// LF コード定数定義
        /// </summary>
        public const char LF_CODE = '\n';

        /// <summary>
        /// カンマコード定数定義
        /// </summary>
        public const char CAMMA_CODE = ',';

        /// <summary>
        /// NULL コード定数定義
        /// </summary>
        public const char NULL_CODE = '\0';

        /// <summary>
        /// 半角スペースコード定数定義
        /// </summary>
        public const char SPACE_CODE = ' ';

        /// <summary>
        /// タブコード定数定義
        /// </summary>
        public const char TAB_CODE = '\t';

        /// <summary>
        /// 終端コード定数定義
        /// </summary>
        public const char SUB_CODE = '\x1A'; /* ASCII制御コードの"SUB" */

        /// <summary>
        /// プログラムバージョン情報表示用
        /// フォーマット指示文字定義
        /// </summary>
        public const char PERIOD_CODE = '.';

        /// <summary>
        /// 単位名の表示形式定義
        /// </summary>
        public const string STR_FORMAT_ITEMNAME = "項目{0:D3}";
        #endregion

        /******************************************************************************/
        /*!
        	ソース中、指定レコード中の項目名取得

            @param  EN_SOURCEFILETYPE eSourceFileType ファイル形式
            @param  cSeparator セパレータ文字
            @param  cPreDelimiter プレデリミッタ文字
            @param  cPostDelimiter ポストデリミタ文字
            @param  strPathSourceData データソースファイルパス
            @param  unTargetRecord 対象レコード番号
            @param  listItemNames 項目名リスト(戻り値)
            @param  unFieldCount フィールド数(戻値)

            @retval true:成功 false:失敗
        */
        /******************************************************************************/
        public static bool GetFieldItemsOfTargetRecord( 
            CImportHelper.ESourceFileType eSourceFileType,
            char cSeparator,
            char cPreDelimiter,
            char cPostDelimiter,
            string strPathSourceData,
            uint unTargetRecord,
            List<string> listItemNames,
            ref uint unFieldCount )
        {
            // On entry, unFieldCount sets the length of the pointer array passed to the prologue.
            // It is passed by ref, and its value on return bounds both the copy loop and the
            // epilogue.
            bool bRet = false;
            /* 連続メモリの確保  */
            IntPtr[] itemNames = new IntPtr[unFieldCount];
            
            bRet=
            CImportHelper.GetFieldItemsOfTargetRecord_Prologue(
                eSourceFileType,
                cSeparator,
                cPreDelimiter,
                cPostDelimiter,
                strPathSourceData,
                unTargetRecord,
                itemNames,
                ref unFieldCount
                );
            // Names are appended only when the prologue succeeds; on failure listItemNames is left
            // as the caller passed it.
            if (bRet)
            {
                /* 項目名の取得 */
                IntPtr pItemName;
                for (int i = 0; i < unFieldCount; i++)
                {
                    // The array element itself (Marshal.ReadIntPtr on a managed array throws
                    // NotImplementedException under Mono).
                    pItemName = itemNames[i];
                    // PtrToStringAnsi copies the native text into a new managed string, so the
                    // list entries stay usable after the epilogue releases the memory. A zero
                    // pointer adds null.
                    listItemNames.Add(Marshal.PtrToStringAnsi(pItemName));
                }
            }
            /* 確保した連続メモリの開放  */
            CImportHelper.GetFieldItemsOfTargetRecord_Epilogue(itemNames, unFieldCount);
            // bRet reflects only the prologue result, and the epilogue above runs either way.
            return bRet;
        }

        /******************************************************************************/
        /*!
        	指定CSVのテーブルを読込み、取得する

            @param  eSourceFileType ファイル形式
            @param  cSeparator セパレータ文字
            @param  cPreDelimiter プレデリミッタ文字
            @param  cPostDelimiter ポストデリミタ文字
            @param  strPathSourceData データソースファイルパス
            @param  listCsvTable 読込んだテーブル(戻り値)
            @retval エラーコード SUCCESS:成功
        */
        /******************************************************************************/

        public static CImportHelper.ECsvManipulationErrorCode ReadCSVFile(
            CImportHelper.ESourceFileType eSourceFileType,
            char cSeparator,
            char cPreDelimiter,
            char cPostDelimiter,
            string strPathSourceData, 
            List<List<string>> listCsvTable
            )
        {
            CImportHelper.ECsvManipulationErrorCode errCode =
                CImportHelper.ECsvManipulationErrorCode.SUCCESS;
            try
            {
                // Any code other than SUCCESS skips the row loop, but the outer finally still
                // calls ReadCSV_Epilogue.
                errCode = (CImportHelper.ECsvManipulationErrorCode)
                            CImportHelper.ReadCSV_Prologue(
                                 eSourceFileType,
                                 cSeparator,
                                 cPreDelimiter,
                                 cPostDelimiter,
                                 strPathSourceData);
                if (errCode == CImportHelper.ECsvManipulationErrorCode.SUCCESS)
                {
                    // 255 is the field capacity offered per row, and the array below gets 6 spare
                    // slots beyond it.
                    uint unFieldCount = 255;
                    IntPtr[] cells = null;

                    try
                    {
                        while (errCode == CImportHelper.ECsvManipulationErrorCode.SUCCESS)
                        {
                            // The count is reset every row because the previous call replaced it
                            // with that row's actual field count.
                            unFieldCount = 255;
                            cells = new IntPtr[255 + 6];
                            // Each call yields one row. EndOfFile or any error code ends the while
                            // loop after the release below.
                            errCode = (CImportHelper.ECsvManipulationErrorCode)CImportHelper.GetCellData_Prologue(cells, ref unFieldCount);
                            if (errCode == CImportHelper.ECsvManipulationErrorCode.SUCCESS)
                            {
                                /* 項目名の取得 */
                                IntPtr pItemName;
                                List<string> strlist = new List<string>();
                                for (int i = 0; i < unFieldCount; i++)
                                {
                                    // Reads element i by byte offset: with 8-byte pointers, i = 3
                                    // reads at offset 24.
                                    pItemName = Marshal.ReadIntPtr(cells, i * Marshal.SizeOf(typeof(IntPtr)));
                                    strlist.Add(Marshal.PtrToStringAnsi(pItemName));
                                }
                                // Each row is its own list, so rows may have different lengths.
                                listCsvTable.Add(strlist);
                            }
                            // Releases this row's cells, including those from the call that
                            // returned EndOfFile or an error.
                            CImportHelper.GetCellData_Epilogue(cells, unFieldCount);
                        }
                        // EndOfFile is the normal end of the data and is turned into SUCCESS,
                        // while other codes reach the caller unchanged.
                        if (CImportHelper.ECsvManipulationErrorCode.EndOfFile == errCode)
                        {
                            errCode = CImportHelper.ECsvManipulationErrorCode.SUCCESS;
                        }

                    }
                    catch (Exception)
                    {
                        // A bare throw keeps the original stack trace, and the finally block below
                        // still runs first.
                        throw;
                    }
                    finally
                    {
                        // Also runs when an exception leaves the row loop, so the cells of the row
                        // being read are released.
                        CImportHelper.GetCellData_Epilogue(cells, unFieldCount);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Closes the session opened by ReadCSV_Prologue on every path, including a failed
                // prologue and a thrown exception.
                CImportHelper.ReadCSV_Epilogue();
            }

            // Rows read before a failure stay in listCsvTable, and the returned code tells whether
            // the whole file was read.
            return errCode;
        }
    }
}
