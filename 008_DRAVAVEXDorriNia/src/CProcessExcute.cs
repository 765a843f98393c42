/*
 * Runs the generated-column definitions held in a CDataProcessingInfo over tabular data, in two
 * ways. The file-based Execute prepares every column once and reads the source CSV row by row.
 * Through Processing it fills each row's generated values into one shared CExecuteInfo and writes
 * them in output order to a file obtained from CFileMngr. It can then sort that file and add a
 * key-break column. The in-memory Execute rebuilds CCreateDataMngr columns from a given index
 * using CSourceDataMngr rows, one column at a time through GetCreateColumnData. In both paths, the
 * values of earlier columns are already in CExecuteInfo.CreateColumn when a column runs.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 加工実行クラス
    /// </summary>
    public class CProcessExcute
    {
        #region 変数

        /// <summary>
        /// Supplies the column definitions, output order, output width, sort and key-break settings
        /// for every call. It is set once by the constructor.
        /// </summary>
        CDataProcessingInfo m_cDataProcessingInfo = null;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cDataProcessingInfo">加工情報</param>
        public CProcessExcute(CDataProcessingInfo cDataProcessingInfo)
        {
            m_cDataProcessingInfo = cDataProcessingInfo;
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 任意顔設定クリーニング実行
        /// </summary>
        /// <param name="cDataCleaningInfo">データクレンジング情報</param>
        /// <returns>処理結果</returns>
        public SCCleaningExport.ERetValue Execute(CDataCleaningInfo cDataCleaningInfo)
        {
            SCCleaningExport.ERetValue eResult = SCCleaningExport.ERetValue.SUCCESS;

            // One execution context serves all columns for the whole run. Prepare receives it
            // here, and each row later stores its source cells and generated values in it.
            CExecuteInfo cExecuteInfo = new CExecuteInfo(cDataCleaningInfo, m_cDataProcessingInfo.CreateColumnID);

            List<CColumnData> CreateColumnDataList;
            m_cDataProcessingInfo.GetCreateColumnDataList(out CreateColumnDataList);

            foreach (CColumnData cColumnData in CreateColumnDataList)
            {
                // Every column is prepared once, before any row is read.
                cColumnData.Prepare(cExecuteInfo);
            }

            // [C24][H24.10] 情報整理:BEGIN --
            //加工項目設定情報から、出力順序配列の取得
            List<int> OutputOrderList;
            // Each entry is an index into CreateColumnDataList and CreateColumn. It says which
            // generated column goes to output position i.
            m_cDataProcessingInfo.GetOutputOrderList(out OutputOrderList);

            //出力用データ(Free行数,カラム数)
            List<string> OutputColumnList = new List<string>(new string[m_cDataProcessingInfo.OutputColumnCount]);

            // ①加工処理
            string strOutputFilePath = cDataCleaningInfo.OutPutFilePath;
            List<string> cellItemList = new List<string>();

            // The reader is configured from the cleansing info: source path, encoding, newline
            // code and separator character.
            CReadFileInfo cReadFileInfo = new CReadFileInfo();
            cReadFileInfo.FilePath = cDataCleaningInfo.SourceFilePath;
            cReadFileInfo.EncodeType = cDataCleaningInfo.EncodeType;
            cReadFileInfo.NewLineCode = cDataCleaningInfo.NewLineCode;
            cReadFileInfo.Separator = cDataCleaningInfo.GetSeparatorCodeChar();
            //読み込みストリーム
            // [O135][H25.05 データクレンジング仕様書No.75] 項目抽出の処理中にProgressDilatlogのCancelを押すと表示がおかしくなる:BEGIN --
            using (CFileMngr cFileMngr = new CFileMngr(cDataCleaningInfo.TmpFolderPath) )
            // [O135][H25.05 データクレンジング仕様書No.75] 項目抽出の処理中にProgressDilatlogのCancelを押すと表示がおかしくなる:END --
            {
                // These nested using blocks close the reader and writer before cFileMngr.ReName
                // runs at the end of the outer block.
                using (CCsvRead reader = new CCsvRead(cReadFileInfo))
                {
                    //書き込みストリーム
                    using (CCsvWrite writer = new CCsvWrite(cFileMngr.GetFilePath(strOutputFilePath)))
                    {
                        //プログレスダイアログ
                        using (CProgressDialog cProgressDialog = new CProgressDialog())
                        {
                            cProgressDialog.Visible = cDataCleaningInfo.ShowProgressDialog;
                            cProgressDialog.ProcessContents = "加工処理中...";
                            // The bar spans 0 to 1000 and is later fed reader.ReadRatio directly.
                            cProgressDialog.ProgressMaxValue = 1000;
                            cProgressDialog.ProgressMinValue = 0;
                            cProgressDialog.Show();

                            //データクレンジングの設定から、先頭データ位置の設定.
                            int nEndlessLoopCheckCount = cDataCleaningInfo.DataCount == 0 ? int.MaxValue : cDataCleaningInfo.DataCount;
                            // nRowIndex counts file rows from the start, and the DataCount limit
                            // above is compared against it (DataCount 0 means int.MaxValue). For
                            // example, ORDER with header row 1 starts nRowIndex at 2, and
                            // DataCount 100 ends the loop when nRowIndex reaches 100.
                            int nRowIndex = 0;
                            if (cDataCleaningInfo.ItemHeaderType == SCDefine.EItemHeaderType.ORDER)
                            {
                                // ORDER skips ItemHeaderRowNo + 1 rows and advances the row index
                                // by the same amount. For example, header row 1 skips rows 0 and
                                // 1.
                                reader.MoveRowIndex(cDataCleaningInfo.ItemHeaderRowNo + 1);
                                nRowIndex += (int)(cDataCleaningInfo.ItemHeaderRowNo + 1);
                            }
                            SCProcessing.ERetValue eRetValue;
                            // For ORDER and ADD, one header line built from the column names in
                            // output order is written. NONE writes no header, and the sort's
                            // DataStartRow below matches this.
                            if (cDataCleaningInfo.ItemHeaderType == SCDefine.EItemHeaderType.ORDER || SCDefine.EItemHeaderType.ADD == cDataCleaningInfo.ItemHeaderType)
                            {
                                //写真データ項目行を書き込む
                                for (int i = 0; i < OutputOrderList.Count; ++i)
                                {
                                    OutputColumnList[i] = CreateColumnDataList[OutputOrderList[i]].Name;
                                }
                                writer.WriteCellData(OutputColumnList);
                            }
                            // Init runs after the header is written and before the first data row
                            // is read.
                            cExecuteInfo.Init();
                            // The loop stops at the row limit or when reader.Peek reports no
                            // further row.
                            for (; nRowIndex < nEndlessLoopCheckCount && reader.Peek; ++nRowIndex)
                            {
                                eRetValue = SCProcessing.ERetValue.SUCCESS;
                                try
                                {
                                    // cellItemList is reused across rows, and GetCellData refills
                                    // it by ref.
                                    reader.GetCellData(ref cellItemList);
                                    cExecuteInfo.ResouceColumn = cellItemList;
                                    // Only SUCCESS rows are written and counted. Processing
                                    // returns INVALID when any column does, and that row is left
                                    // out of the output.
                                    eRetValue = Processing(cExecuteInfo, CreateColumnDataList);
                                    if (eRetValue == SCProcessing.ERetValue.SUCCESS)
                                    {
                                        for (int i = 0; i < OutputOrderList.Count; ++i)
                                        {
                                            // Output position i takes the generated value at the
                                            // column index stored in OutputOrderList[i].
                                            OutputColumnList[i] = cExecuteInfo.CreateColumn[OutputOrderList[i]];
                                        }
                                        //１行書き込み
                                        writer.WriteCellData(OutputColumnList);
                                        // AddRowCount is called only for rows actually written.
                                        cExecuteInfo.AddRowCount();
                                    }
                                }
                                catch (System.Exception err)
                                {
                                    // Any failure while reading, processing or writing a row is
                                    // rethrown as a CProcessingJobLogException carrying this
                                    // class, the method name and nRowIndex. Because the exception
                                    // leaves the using blocks, ReName is skipped.
                                    CProcessingJobLogException cPJE = new CProcessingJobLogException(err.Message);
                                    cPJE.ClassName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.ToString();
                                    cPJE.MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                                    cPJE.ArgumentList.Add("nRowIndex", nRowIndex.ToString());
                                    throw cPJE;
                                }
                                // Cancel is polled only while the dialog is visible, so with a
                                // hidden dialog the loop runs until the limit or the end of input.
                                if (cProgressDialog.Visible)
                                {
                                    //途中で止める
                                    if (cProgressDialog.IsCancel)
                                    {
                                        eResult = SCCleaningExport.ERetValue.CANCEL;
                                        break;
                                    }
                                    //ダイアログ更新
                                    if (nRowIndex % 100 == 0)
                                    {
                                        // The bar is refreshed when nRowIndex is a multiple of
                                        // 100, e.g. 0, 100, 200, counted from the file start.
                                        cProgressDialog.ProgressValue = reader.ReadRatio;
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached after the reader and writer are disposed, including after a cancel,
                // because break leaves the loop normally.
                cFileMngr.ReName();
            }

            //並び替え (ここでは常にオブジェクト作成)
            if (m_cDataProcessingInfo.IsUseSort == true
                && eResult == SCCleaningExport.ERetValue.SUCCESS)
            {
                // Sorting runs only when IsUseSort is set and the pass ended with SUCCESS, so a
                // cancelled run is left unsorted.
                CFileSortCondition cFileSortCondition = new CFileSortCondition();
                cFileSortCondition.DividType = m_cDataProcessingInfo.DividType;
                cFileSortCondition.UseMemorySize = m_cDataProcessingInfo.UseMemorySize;
                // DataStartRow 1 skips the single header line written above for ADD and ORDER.
                // NONE wrote none, so sorting starts at row 0.
                switch (cDataCleaningInfo.ItemHeaderType)
                {
                    case SCDefine.EItemHeaderType.NONE:
                        cFileSortCondition.DataStartRow = 0;
                        break;
                    case SCDefine.EItemHeaderType.ADD:
                        cFileSortCondition.DataStartRow = 1;
                        break;
                    case SCDefine.EItemHeaderType.ORDER:
                        cFileSortCondition.DataStartRow = 1;
                        break;
                }

                List<CProcessingSortInfo> cProcessingSortInfoList = m_cDataProcessingInfo.SortInfoList;
                // Conditions are added in list order, keyed by output column index. An entry whose
                // DataType is neither String nor Numeric adds no condition.
                for (int nSortIndex = 0; nSortIndex < cProcessingSortInfoList.Count; ++nSortIndex)
                {
                    CProcessingSortInfo cProcessingSortInfo = cProcessingSortInfoList[nSortIndex];
                    switch (cProcessingSortInfo.DataType)
                    {
                        case SCFileSortDefine.EDataType.String:
                            cFileSortCondition.AddCondition(
                                    cProcessingSortInfo.OutputIndex,
                                    new CStringColumnSortCondition(
                                    cProcessingSortInfo.Order));
                            break;
                        case SCFileSortDefine.EDataType.Numeric:
                            cFileSortCondition.AddCondition(
                                    cProcessingSortInfo.OutputIndex,
                                    new CNumericColumnSortCondition(
                                    cProcessingSortInfo.Order));
                            break;
                    }
                }
                // The same path is given as input and output, so the sorted result replaces the
                // written file.
                CSortMngr cSortMngr = new CSortMngr(strOutputFilePath, strOutputFilePath);
                cSortMngr.ProgressDialogVisible = cDataCleaningInfo.ShowProgressDialog;
                try
                {
                    // A false result from Sort is reported as CANCEL. A thrown error is rewrapped
                    // with Call set to Sort.
                    if (!cSortMngr.Sort(cFileSortCondition, cDataCleaningInfo.TmpFolderPath))
                    {
                        eResult = SCCleaningExport.ERetValue.CANCEL;
                    }
                }
                catch (System.Exception err)
                {
                    CProcessingJobLogException cPJE = new CProcessingJobLogException(err.Message);
                    cPJE.ClassName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.ToString();
                    cPJE.MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                    cPJE.ArgumentList.Add("Call", "Sort");
                    throw cPJE;
                }

                //キーブレーク
                if (m_cDataProcessingInfo.UseKeyBreak == true
                    && eResult == SCCleaningExport.ERetValue.SUCCESS)
                {
                    // The key column passed is ResetKeyBreakIndex minus one, e.g. 3 gives 2. When
                    // UseResetKeyBreak is false, -1 is passed instead.
                    int nKeyColumnIndex = m_cDataProcessingInfo.ResetKeyBreakIndex - 1;
                    if (m_cDataProcessingInfo.UseResetKeyBreak == false)
                    {
                        nKeyColumnIndex = -1;
                    }
                    try
                    {
                        // Key break reuses the same sort condition on the sorted output file. It
                        // runs only if sorting succeeded, and a false result again maps to CANCEL.
                        if (!cSortMngr.AddKeyBreakColumn(
                            cFileSortCondition,
                            nKeyColumnIndex,
                            m_cDataProcessingInfo.KeyBreakName,
                            strOutputFilePath,
                            cDataCleaningInfo.TmpFolderPath))
                        {
                            eResult = SCCleaningExport.ERetValue.CANCEL;
                        }
                    }
                    catch (System.Exception err)
                    {
                        CProcessingJobLogException cPJE = new CProcessingJobLogException(err.Message);
                        cPJE.ClassName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.ToString();
                        cPJE.MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                        cPJE.ArgumentList.Add("Call", "AddKeyBreakColumn");
                        throw cPJE;
                    }
                }
            }
            // [C24][H24.10] 情報整理:END --

            return eResult;
        }

        /// <summary>
        /// 生成項目を作成
        /// </summary>
        /// <param name="cSourceDataMngr">ソースデータ</param>
        /// <param name="cCreateDataMngr">生成項目データ</param>
        public void Execute(ref CSourceDataMngr cSourceDataMngr, ref CCreateDataMngr cCreateDataMngr, int nBeginIndex)
        {
            //項目数よりnBeginIndexが大きければ何もしない
            //最後の項目以後を全て削除する
            while (nBeginIndex < cCreateDataMngr.ColumnCount)
            {
                // Removing at the same index repeatedly deletes every column from nBeginIndex on,
                // because later columns shift down. For example, 5 columns with nBeginIndex 2
                // removes three times and leaves 2. If nBeginIndex is at or past ColumnCount,
                // nothing is removed.
                cCreateDataMngr.Remove(nBeginIndex);
            }
            //生成項目数分生成
            List<CColumnData> CreateColumnDataList;
            m_cDataProcessingInfo.GetCreateColumnDataList(out CreateColumnDataList);
            // Columns are rebuilt in definition order. Each one is added before the next is
            // computed, so later columns can read it through cCreateDataMngr.
            for (int i = nBeginIndex; i < m_cDataProcessingInfo.CreateColumnCount; ++i)
            {
                List<string> CreateColumn = GetCreateColumnData(ref cSourceDataMngr, ref cCreateDataMngr, CreateColumnDataList[i], i);
                cCreateDataMngr.Add(CreateColumnDataList[i].Name, CreateColumn);
            }
        }

        /// <summary>
        /// 生成項目を作成
        /// </summary>
        /// <param name="cSourceDataMngr">ソースデータ</param>
        /// <param name="cCreateDataMngr">生成項目データ</param>
        /// <param name="cColumnData">列データ</param>
        /// <param name="nColumnIndex">生成項目データの追加列</param>
        /// <returns>加工後の新規列リスト</returns>
        public List<string> GetCreateColumnData(ref CSourceDataMngr cSourceDataMngr, ref CCreateDataMngr cCreateDataMngr, CColumnData cColumnData, int nColumnIndex)
        {
            // A fresh context with a default CDataCleaningInfo is built for each column. Init and
            // Prepare run before any row is processed.
            CExecuteInfo cExecuteInfo = new CExecuteInfo(new CDataCleaningInfo(), m_cDataProcessingInfo.CreateColumnID);
            cExecuteInfo.Init();
            cColumnData.Prepare(cExecuteInfo);
            List<string> CreateColumnData = new List<string>();
            // RowCount excludes ORDER header rows, and GetColumnCount and GetData shift past them,
            // so nRow is a data-row index.
            for (int nRow = 0; nRow < cSourceDataMngr.RowCount; ++nRow)
            {
                #region データ取得
                // リソースの用意
                List<string> Resource = new List<string>();
                // Row widths can differ, so each row's Resource holds exactly that row's cells.
                int nResourceColumn = cSourceDataMngr.GetColumnCount(nRow);
                for (int i = 0; i < nResourceColumn; ++i)
                {
                    Resource.Add(cSourceDataMngr.GetData(nRow, i));
                }

                // 実行情報に列情報を書き込む
                cExecuteInfo.ResouceColumn = Resource;
                // Columns 0 to nColumnIndex-1 for this row are copied in from cCreateDataMngr, so
                // the column being built can use them. Positions from nColumnIndex on are not
                // written here.
                for (int i = 0; i < nColumnIndex; ++i)
                {
                    cExecuteInfo.CreateColumn[i] = cCreateDataMngr.GetData(nRow, i);
                }
                #endregion

                #region 置き換える
                string strData;
                // 変換
                SCProcessing.ERetValue eRetValue = cColumnData.Processing(cExecuteInfo, out strData);
                // Any non-SUCCESS result becomes an empty cell. Each source data row therefore
                // adds one entry to the returned list.
                if (eRetValue != SCProcessing.ERetValue.SUCCESS)
                {
                    strData = string.Empty;
                }
                CreateColumnData.Add(strData);
                #endregion
            }
            return CreateColumnData;
        }

        #endregion

        #region 非公開メソッド

        /// <summary>
        /// 列情報から、生成項目用の列情報(列配列)を返します。
        /// </summary>
        /// <param name="cExecuteInfo">実行情報</param>
        /// <param name="CreateColumnDataList">作成列情報</param>
        /// <returns>結果</returns>
        private SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, List<CColumnData> CreateColumnDataList)
        {
            SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.SUCCESS;

            // 出力先の列初期化
            string strData;
            // Clearing first keeps the previous row's values out of this row's output and out of
            // what later columns read.
            for (int i = 0; i < cExecuteInfo.CreateColumn.Length; ++i)
            {
                cExecuteInfo.CreateColumn[i] = string.Empty;
            }

            // 生成項目順に処理
            for (int i = 0; i < CreateColumnDataList.Count; ++i)
            {
                // 不正な処理の場合はここでブレークする
                if (SCProcessing.ERetValue.INVALID == CreateColumnDataList[i].Processing(cExecuteInfo, out strData))
                {
                    // Processing stops at the first column that returns INVALID and leaves the
                    // remaining positions empty. Other non-SUCCESS results do not stop it, and
                    // their strData is stored.
                    eRetValue = SCProcessing.ERetValue.INVALID;
                    break;
                }

                // Each result is stored at its column's position before the next column runs, so
                // column i+1 sees column i's value for the same row.
                cExecuteInfo.CreateColumn[i] = strData;
            }

            return eRetValue;
        }
        #endregion
    }
}
