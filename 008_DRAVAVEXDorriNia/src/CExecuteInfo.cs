/*
 * Holds per-run context for the conversion code: flags copied from CDataCleaningInfo, the current
 * row's source and created column values, the run date and a row counter.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 実行時に実行環境の情報を保持するクラス
    /// </summary>
    public class CExecuteInfo
    {
        public bool UseCashTable
        {
            get { return(m_fUseCashTable); }
        }
        private bool m_fUseCashTable = false;
        public bool UseThread
        {
            get { return(m_fUseThread); }
        }
        private bool m_fUseThread = false;
        public readonly List<UInt32> CreateColumnID = null;              // 新規作成列列
        /// <summary>
        /// CDateItem reads this by ItemIndex for SOURCE items.
        /// </summary>
        public List<string> ResouceColumn = new List<string>();              // 指定した参照先の列（参照関係が記述されている）字
        public string[] CreateColumn = null;              // 新規作成列の値

        public string SystemDay
        {
            get { return(m_SystemDay); }
        }
        /// <summary>
        /// In a custom format, "/" is the current culture's date separator, so the text may contain
        /// another character.
        /// </summary>
        private string m_SystemDay = DateTime.Now.ToString( "yyyy/MM/dd" ); // 実行時のシステム時間を期録する

        public int RowCount
        {
            get { return(m_nRowCount); }
        }
        private int m_nRowCount = 1;                // 現在実行している行番号

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CExecuteInfo(CDataCleaningInfo cDataCleaningInfo, List<UInt32> listCreateColumnID)
        {
            m_fUseCashTable = cDataCleaningInfo.UseCashTable;
            m_fUseThread = cDataCleaningInfo.UseThread;
            CreateColumnID  =  listCreateColumnID;
            // Sized to the ID list, so index i holds the value for CreateColumnID[i].
            CreateColumn = new string[listCreateColumnID.Count];
        }

        /// <summary>
        /// Resets the date and the row number 1 for a new run; flags and column data are kept.
        /// </summary>
        public void Init()
        {
            m_SystemDay = DateTime.Now.ToString( "yyyy/MM/dd" );    // 日付の初期化
            m_nRowCount = 1;                                        // 行番号の初期化
        }

        /// <summary>
        /// 行番号をインクリメントする
        /// </summary>
        public void AddRowCount()
        {
            m_nRowCount++;
        }

    }
}
