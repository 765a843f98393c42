/*
 * Moves the settings of several sections between screen controls and processing objects: combine,
 * ranking, assist, period and data replacement. For ranking, assist, period and replacement, a Set
 * method casts a VCProcessing to its own subtype and fills the controls, returning false when the
 * cast fails. A Get method builds a new object from the controls, and an IsRight method checks the
 * controls and reports the failing control and a message. Clear methods reset the defaults, and
 * Update methods refresh dependent limits; combine has only Clear and Update. The ranking and
 * replacement grids can also be loaded from an import file, capped at 99 rows, with one extra
 * trailing row kept for new entries.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public partial class SubMainForm : Form
    {
        #region 型定義
        /// <summary>
        /// Callback shapes that CProcessingProperty stores. delClear and delUpdate reset or refresh
        /// a section, and delSetProcess fills the controls from a processing object and reports
        /// whether it applied it.
        /// </summary>
        public delegate void delClear();
        public delegate void delUpdate();
        public delegate bool delSetProcess(VCProcessing vCProcessing);
        /// <summary>
        /// delGetProcess builds a new processing object from the current state of the controls, so
        /// calling it never changes the screen.
        /// </summary>
        public delegate VCProcessing delGetProcess();
        /// <summary>
        /// A validation callback returns true when the input is acceptable. On failure, the out
        /// control names the control the error belongs to and can be null, and the out string holds
        /// the message; both are assigned on every path, since they are out parameters.
        /// </summary>
        public delegate bool delIsRightInput(out Control cControl, out string ErrorMessage);

        /// <summary>
        /// チェックアイテム毎メソッドの定義
        /// </summary>
        private class CProcessingProperty
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="dGetProcess">コントロール情報からデータ取得</param>
            /// <param name="dSetProcess">データからコントロールへ設定</param>
            /// <param name="dIsRightInput">入力値のエラーチェック</param>
            /// <param name="dClear">クリアメソッド</param>
            /// <param name="dUpdate">更新メソッド</param>
            public CProcessingProperty(delGetProcess dGetProcess, delSetProcess dSetProcess, delIsRightInput dIsRightInput, delClear dClear, delUpdate dUpdate)
            {
                // Every screen section supplies these five callbacks, so each kind of processing
                // can be read, written, checked, reset and refreshed in the same way.
                this.GetProcess = dGetProcess;
                this.SetProcess = dSetProcess;
                this.IsRightInput = dIsRightInput;
                this.Clear = dClear;
                this.Update = dUpdate;
            }
            /// <summary>
            /// Each field holds one callback for one section. The constructor assigns all five, so
            /// a property built through it carries exactly the delegates passed, including any null
            /// ones.
            /// </summary>
            public delGetProcess        GetProcess  = null;
            public delSetProcess        SetProcess  = null;
            public delIsRightInput      IsRightInput= null;
            public delClear             Clear       = null;
            public delUpdate            Update      = null;

        }
        #endregion

        #region メソッド

        #region 1.結合条件

        /// <summary>
        /// 結合処理の状態をｸﾘｱする
        /// </summary>
        private void CombineClear()
        {
            // アイテム選択
            this.tbCombine.Text = string.Empty;
            // The display box is emptied together with the combine text. The combine item list
            // itself is not cleared here; CombineUpdate rebuilds it.
            this.tbShowItemCombine.Text = string.Empty;
        }

        /// <summary>
        /// 結合処理の状態を更新する
        /// </summary>
        private void CombineUpdate()
        {
            // Passing true refreshes the combine item list from the current source. The list
            // control is passed by ref, so the callee may replace it.
            UpdateSourceAndCreateItemNameListView(ref this.lvCombineItem, true);
        }

        #endregion

        #region 3.ランク設定

        /// <summary>
        /// ランク設定の状態を更新する
        /// </summary>
        /// <param name="vCProcessing">ランク設定情報</param>
        private bool SetRanking(VCProcessing vCProcessing)
        {
            // Returns false and leaves every control untouched unless the object is a CRanking. A
            // null argument also gives false, because the as cast yields null.
            bool bResult = false;
            CRanking cRanking = vCProcessing as CRanking;
            if (cRanking != null)
            {
                // Only AUTO copies the min, max, boundary flags and divide count, and only FILE
                // copies the file path. A RankType outside the three listed cases leaves the radio
                // buttons as they were, but the grid sizing below still runs.
                switch (cRanking.RankType)
                {
                    case SCDefine.ERankType.AUTO:
                        this.rbAutoRank.Checked = true;
                        this.tbRankMinValue.Text = cRanking.AutoRankInfo.MinValue.ToString();
                        this.tbRankMaxValue.Text = cRanking.AutoRankInfo.MaxValue.ToString();
                        this.cbLessThan.Checked = cRanking.AutoRankInfo.AddLessThan;
                        this.cbMoreThan.Checked = cRanking.AutoRankInfo.AddMoreThan;
                        // NumericUpDown.Value throws when assigned outside Minimum to Maximum.
                        // DividCount must therefore fit the current range, whose Maximum
                        // RankingUpdate lowers to 99 minus the number of checked boundary boxes.
                        this.nudDividCount.Value = cRanking.AutoRankInfo.DividCount;
                        break;
                    case SCDefine.ERankType.MANUAL:
                        this.rbRangeRank.Checked = true;
                        break;
                    case SCDefine.ERankType.FILE:
                        this.rbFileRank.Checked = true;
                        this.tbFileRank.Text = cRanking.RankFile;
                        break;
                }

                #region ランク位置一覧補正 システム取り込みフォルダ対応

                // MANUAL and FILE size the grid to the ranks plus the new-entry row. AUTO uses
                // RankCount alone, so no extra row is added.
                if (cRanking.RankType == SCDefine.ERankType.MANUAL)
                {
                    this.cdgvRankList.RowCount = cRanking.RankCount + 1;
                }
                else if (cRanking.RankType == SCDefine.ERankType.FILE)
                {
                    // When the file is missing or GetImportDataArray fails, the grid is neither
                    // cleared nor resized. It keeps its earlier rows, and the loop below still
                    // writes saved ranks into them.
                    if (System.IO.File.Exists(cRanking.RankFile))
                    {
                        List<List<string>> listImportData;
                        if (GetImportDataArray(cRanking.RankFile, out listImportData))
                        {
                            #region 空データ削除

                            // Walking backwards lets RemoveAt drop rows without shifting indexes
                            // that are still to be visited. Here a row counts as empty when
                            // columns 1 and 2 are both empty, and column 0 is not looked at. Each
                            // row needs at least three entries, or the indexer throws.
                            for(int i=listImportData.Count-1;0 <= i;i--)
                            {
                                if( string.IsNullOrEmpty(listImportData[i][1])  &&
                                    string.IsNullOrEmpty(listImportData[i][2]) )
                                {
                                    listImportData.RemoveAt(i);
                                }
                            }

                            // Rows beyond the 99-entry limit are dropped from the end, so the
                            // first 99 non-empty rows of the file are the ones kept.
                            while (99 < listImportData.Count)
                            {
                                // 登録制限(99)
                                listImportData.RemoveAt(listImportData.Count - 1);
                            }

                            #endregion 空データ削除

                            // Clearing first means the rows created by the new RowCount start
                            // blank, so no value from an earlier load remains in them.
                            this.cdgvRankList.Rows.Clear();
                            // One row is added past the data for the grid's new-entry row,
                            // matching the RowCount - 1 counts used by the validation.
                            this.cdgvRankList.RowCount = listImportData.Count + 1;

                            // The target count comes from GetRankRangeRowCount, the same count
                            // that GetRanking and IsRightRangeRank use. This keeps the rows that
                            // receive imported data in line with the rows later read and checked.
                            SetImportData(listImportData, this.cdgvRankList, GetRankRangeRowCount());
                        }
                    }
                }
                else
                {
                    // With a RankCount of 0 the grid ends up empty, and the loop below has nothing
                    // to write.
                    this.cdgvRankList.RowCount = cRanking.RankCount;
                }

                #region ランク位置指定

                // After a file import, GetRankInfo still fills cells from cRanking, so grid rows
                // it has data for are overwritten with the saved ranks. Rows where GetRankInfo
                // returns false keep the imported values.
                for (int iWkLoop = 0; iWkLoop < this.cdgvRankList.RowCount; iWkLoop++)
                {
                    string sRankName;
                    double dPosition;
                    double dNotUsedValue = double.NaN;
                    // Each grid row index is offered to GetRankInfo, and only rows for which it
                    // returns true are written. Other rows, such as a new-entry row or rows past
                    // the saved ranks, keep their current cells.
                    if (cRanking.GetRankInfo(iWkLoop, out sRankName, out dPosition, out dNotUsedValue))
                    {
                        this.cdgvRankList.Rows[iWkLoop].Cells[SCDefine.RANK_NAME_COLUMN].Value = sRankName;
                        // Each bound cell is blanked before the NaN test. This stops a number from
                        // an earlier load from staying in the cell when the new bound is unset.
                        this.cdgvRankList.Rows[iWkLoop].Cells[SCDefine.RANK_OVER_COLUMN].Value = string.Empty;
                        // NaN stands for an unset bound and is shown as an empty cell. GetRanking
                        // turns an empty cell back into NaN through ConvertDoubleFromObject, so
                        // the round trip is kept.
                        if (!double.IsNaN(dPosition))
                        {
                            this.cdgvRankList.Rows[iWkLoop].Cells[SCDefine.RANK_OVER_COLUMN].Value = dPosition.ToString();
                        }

                        this.cdgvRankList.Rows[iWkLoop].Cells[SCDefine.RANK_UNDER_COLUMN].Value = string.Empty;
                        if (!double.IsNaN(dNotUsedValue))
                        {
                            this.cdgvRankList.Rows[iWkLoop].Cells[SCDefine.RANK_UNDER_COLUMN].Value = dNotUsedValue.ToString();
                        }
                    }
                }

                #endregion ランク位置指定

                #endregion ランク位置一覧補正 システム取り込みフォルダ対応

                // True only reports that the object was a CRanking; a missing or unreadable rank
                // file still returns true.
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// ランク設定の状態を取得する
        /// </summary>
        private VCProcessing GetRanking()
        {
            // A new CRanking is built on every call. If no rank radio button is checked, RankType
            // keeps the CRanking default, but the grid rows are still added.
            CRanking cRankingResult = new CRanking();

            // Double.Parse throws on text that is not a number, so this path relies on
            // IsRightAutoRank having accepted both fields before GetRanking runs.
            if (this.rbAutoRank.Checked)
            {
                //  自動設定
                cRankingResult.RankType = SCDefine.ERankType.AUTO;
                cRankingResult.AutoRankInfo.MinValue = Double.Parse(this.tbRankMinValue.Text);
                cRankingResult.AutoRankInfo.MaxValue = Double.Parse(this.tbRankMaxValue.Text);
                cRankingResult.AutoRankInfo.AddLessThan = this.cbLessThan.Checked;
                cRankingResult.AutoRankInfo.AddMoreThan = this.cbMoreThan.Checked;
                // The cast truncates the decimal Value of the NumericUpDown to an int.
                cRankingResult.AutoRankInfo.DividCount = (int)this.nudDividCount.Value;
            }
            else if (this.rbRangeRank.Checked)
            {
                // 範囲設定
                cRankingResult.RankType = SCDefine.ERankType.MANUAL;
            }
            else if (this.rbFileRank.Checked)
            {
                // ファイル指定
                cRankingResult.RankType = SCDefine.ERankType.FILE;
                // The path is stored as typed. Whether the file exists is checked in
                // IsRightRankingInput, not here.
                cRankingResult.RankFile = this.tbFileRank.Text;
            }

            // Only the rows counted by GetRankRangeRowCount are read, so the grid's new-entry row
            // is not turned into a rank.
            int iRowCount = GetRankRangeRowCount();
            // Rows are passed to AddRankInfo in grid order, so the stored rank order follows the
            // order of rows on screen. A blank or non-numeric bound arrives as NaN.
            for (int iWkLoop = 0; iWkLoop < iRowCount; iWkLoop++)
            {
                string sRankName = ConvertStringFromObject(this.cdgvRankList.Rows[iWkLoop].Cells[SCDefine.RANK_NAME_COLUMN].Value);
                double dPosition = ConvertDoubleFromObject(this.cdgvRankList.Rows[iWkLoop].Cells[SCDefine.RANK_OVER_COLUMN].Value);
                double dNotUsedValue = ConvertDoubleFromObject(this.cdgvRankList.Rows[iWkLoop].Cells[SCDefine.RANK_UNDER_COLUMN].Value);
                cRankingResult.AddRankInfo(sRankName, dPosition, dNotUsedValue);
            }
            return cRankingResult;
        }

        /// <summary>
        /// ランク設定の入力が正しいかどうか
        /// </summary>
        /// <returns>入力値が正しい場合はtrue</returns>
        private bool IsRightRankingInput(out Control cControl, out string ErrorMessage)
        {

            bool bResult = false;
            // The branch follows the checked rank radio button. AUTO and FILE have their own
            // checks, and any other state falls through to the range-grid check, including the
            // case where no button is checked.
            if (this.rbAutoRank.Checked)
            {
                // 自動分割
                bResult = IsRightAutoRank(out cControl, out ErrorMessage);
            }
            else if (this.rbFileRank.Checked)
            {
                // ファイル指定
                cControl = null;
                ErrorMessage = "";
                // For a file, only its existence is tested, and its rows are not validated here.
                // cControl stays null, so the error is not tied to a control.
                bResult = System.IO.File.Exists(tbFileRank.Text);
                if (!bResult) 
                    ErrorMessage = "ランク設定ファイルが存在しません。";
            }
            else
            {
                // 範囲分割
                bResult = IsRightRangeRank(out cControl, out ErrorMessage);
            }

            return bResult;
        }

        /// <summary>
        /// ランク設定自動分割の入力が正しいかどうか
        /// </summary>
        /// <returns>入力値が正しい場合はtrue</returns>
        private bool IsRightAutoRank(out Control cControl, out string ErrorMessage)
        {
            bool bResult = false;
            cControl = null;
            ErrorMessage = string.Empty;

            // cControl advances as each field passes, so on failure it names the field that
            // failed. The min box is named for min errors, and the max box for max errors and for
            // the equal or reversed cases.
            cControl = this.tbRankMinValue;
            // Text made only of whitespace is not empty. It therefore reaches TryParse and is
            // reported as not numeric, rather than as missing.
            if (string.IsNullOrEmpty(this.tbRankMinValue.Text))
            {
                // 最小値が未入力の場合はエラー
                ErrorMessage = "最小値を入力してください。";
            }
            else
            {
                double dRankMinValue;
                // TryParse uses the current culture, and so does Double.Parse in GetRanking. A
                // value accepted here therefore parses the same way there.
                if (!Double.TryParse(this.tbRankMinValue.Text, out dRankMinValue))
                {
                    // 数値で入力されていない場合はエラー
                    ErrorMessage = "最小値の設定が正しくありません。\r\n半角数値を指定してください。";
                }
                else
                {
                    cControl = this.tbRankMaxValue;
                    if (string.IsNullOrEmpty(this.tbRankMaxValue.Text))
                    {
                        // 最大値が未入力の場合はエラー
                        ErrorMessage = "最大値を入力してください。";
                    }
                    else
                    {
                        double dRankMaxValue;
                        if (!Double.TryParse(this.tbRankMaxValue.Text, out dRankMaxValue))
                        {
                            // 数値で入力されていない場合はエラー
                            ErrorMessage = "最大値の設定が正しくありません。\r\n半角数値を指定してください。";
                        }
                        else
                        {
                            // Equality is tested before the order check so that equal bounds get
                            // their own message. CompareTo then catches min greater than max, for
                            // example a min of 5 and a max of 3.
                            if (dRankMinValue.Equals(dRankMaxValue))
                            {
                                // 最小値とで最大値に同じ値が入力されている場合はエラー
                                ErrorMessage = "最小値、最大値の値が同じです。\r\n最上値には、最大値よりも小さい値を指定してください。";
                            }
                            else if (0 < dRankMinValue.CompareTo(dRankMaxValue))
                            {
                                // 最小値が最大値を超えている場合はエラー
                                ErrorMessage = "最小値が、最大値を超えています。\r\n最大値よりも小さい値を指定してください。";
                            }
                            else
                            {
                                // ランク位置の自動設定
                                SetRankAutoData();

                                // SetRankAutoData has already run at this point, so a successful
                                // check rewrites the rank positions on screen as well as returning
                                // true.
                                bResult = true;
                            }
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// ランク設定分割(2⁻99)の入力が正しいかどうか
        /// </summary>
        /// <returns>入力値が正しい場合はtrue</returns>
        private bool IsRightRangeRank(out Control cControl, out string ErrorMessage)
        {
            bool bResult = false;
            cControl = null;
            ErrorMessage = string.Empty;

            cControl = this.cdgvRankList;
            // RowCount includes the trailing new-entry row, so RowCount - 1 is the number of real
            // ranks; a grid of 3 rows means 2 ranks, the lowest accepted, and 100 rows means 99,
            // the highest.
            if (this.cdgvRankList.RowCount - 1 < 2 || 99 < this.cdgvRankList.RowCount - 1)
            {
                // ランク名称値が2～99の間でない場合はエラー
                ErrorMessage = "ランクの範囲は、2行以上、99行以内で設定してください。";
            }
            else
            {
                // Each flag stands for one kind of failure. After the loop they pick the message,
                // tested in the order they are declared here.
                bool bExistRankName = false;
                bool bExistRange = false;
                bool bConvertError = false;
                bool bMatchPosition = false;
                bool bAB = false;

                // The row checks cover only the rows that GetRankRangeRowCount counts, the same
                // set GetRanking reads. The 2 to 99 limit above is taken from RowCount instead.
                int iRowCount = GetRankRangeRowCount();
                // The loop stops at the first bad row, so only one error flag is ever set and only
                // the first failing row is reported.
                for (int iWkLoop = 0; iWkLoop < iRowCount; iWkLoop++)
                {
                    //  ランク名称の必須チェック
                    object objValue = this.cdgvRankList.Rows[iWkLoop].Cells[SCDefine.RANK_NAME_COLUMN].Value;
                    if (objValue == null || string.IsNullOrEmpty(objValue.ToString()))
                    {
                        // ランク名称が未指定の場合はエラー
                        bExistRankName = true;
                        break;
                    }

                    //  下限値の入力チェック
                    object objValueA = this.cdgvRankList.Rows[iWkLoop].Cells[SCDefine.RANK_OVER_COLUMN].Value;
                    // A single blank bound is allowed. When one side is blank and the other
                    // parses, none of the branches below sets a flag, so the row passes. A row
                    // fails only when both bounds are blank, a bound is not a number, the bounds
                    // are equal, or the over value is greater than the under value.
                    bool bRangeAisNull = false;
                    bool bConvertAError = false;
                    double dPositionA = 0;
                    if (objValueA == null || string.IsNullOrEmpty(objValueA.ToString()))
                    {
                        bRangeAisNull = true;
                    }
                    else
                    {
                        if (!double.TryParse(objValueA.ToString(), out dPositionA))
                        {
                            // 数値に置き換えができない場合はエラー
                            bConvertAError = true;
                        }
                    }
                    //  上限値の入力チェック
                    object objValueB = this.cdgvRankList.Rows[iWkLoop].Cells[SCDefine.RANK_UNDER_COLUMN].Value;
                    bool bRangeBisNull = false;
                    bool bConvertBError = false;
                    double dPositionB = 0;
                    if (objValueB == null || string.IsNullOrEmpty(objValueB.ToString()))
                    {
                        bRangeBisNull = true;
                    }
                    else
                    {
                        if (!double.TryParse(objValueB.ToString(), out dPositionB))
                        {
                            // 数値に置き換えができない場合はエラー
                            bConvertBError = true;
                        }
                    }

                    //  下限値と上限値が両方未指定かチェックする
                    if (bRangeAisNull && bRangeBisNull)
                    {
                        bExistRange = true;
                        break;
                    }
                    else if (bConvertAError || bConvertBError)
                    {
                        // 数値として正しくない値が設定
                        bConvertError = true;
                        break;
                    }
                    else if (!bRangeAisNull && !bConvertAError &&
                             !bRangeBisNull && !bConvertBError)
                    {
                        //  ランク位置の2つが正しい値の場合
                        if (dPositionA.Equals(dPositionB))
                        {
                            // Example: over 5 and under 5 stop here. Over 10 and under 5 pass this
                            // test but set bAB below, and over 3 and under 8 set no flag.
                            bMatchPosition = true;
                            break;
                        }
                        //  下限値が上限値を超えていないかチェック
                        else if (0 < dPositionA.CompareTo(dPositionB))
                        {
                            bAB = true;
                            break;
                        }
                    }
                }

                if (bExistRankName)
                {
                    // ランク名称が未指定の場合はエラー
                    ErrorMessage = "ランク名称を入力してください。";
                }
                else if (bExistRange)
                {
                    // 範囲が未指定の場合はエラー
                    ErrorMessage = "ランク名称を入力してください。";
                }
                else if (bConvertError)
                {
                    // 数値として正しくない値が設定の場合はエラー
                    ErrorMessage = "以上、または、未満の設定が正しくありません。\r\n半角数値を指定してください。";
                }
                else if (bMatchPosition)
                {
                    // 最小値とで最大値に同じ値が入力されている場合はエラー
                    ErrorMessage = "以上、未満の値が同じです。\r\n以上には、未満よりも小さい値を指定してください。";
                }
                else if (bAB)
                {
                    // 最小値が最大値を超えている場合はエラー
                    ErrorMessage = "以上の値が、未満の値を超えています。\r\n未満よりも小さい値を指定してください。";
                }
                else
                {
                    // Reaching here needs a row count in range and, for every counted row, a name
                    // plus bounds that passed the checks above.
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// ランク設定画面の関連項目をｸﾘｱする
        /// </summary>
        private void RankingClear()
        {
            //  グループの状態によって画面の活性が変わるので初期化した場合、自動分割を選択する
            this.rbAutoRank.Checked = true;

            //  最小値/最大値を初期化する
            this.tbRankMinValue.Text = this.tbRankMaxValue.Text = string.Empty;

            // 2 is the smallest split that IsRightRangeRank also accepts as a rank count.
            this.nudDividCount.Value = 2;

            //  以下以上のチェック外します
            this.cbLessThan.Checked = this.cbMoreThan.Checked = false;
            // The caption is reset to the full 99 because both boxes are unchecked just above.
            this.lblRankDividCaption.Text = string.Format(CAPTION_RANK_RANGE_FORMAT, 99);

            //  もし範囲分割が選択されていた場合は一覧をクリアしておく
            this.cdgvRankList.Rows.Clear();

            // The control state is applied last, so the enabled controls match the AUTO selection
            // and the empty grid just set.
            SetRankingControlState();
        }

        /// <summary>
        /// ランク設定の状態を更新する
        /// </summary>
        private void RankingUpdate()
        {
            //  以下切捨て以上切捨ての状態よって自動分割の分割数が変わるので更新しておく
            int iCount = 0;

            // Each checked boundary box uses one of the 99 available ranks. The divide limit is
            // therefore 99 minus the number checked: 98 with one box and 97 with both.
            if (this.cbLessThan.Checked)
            {
                iCount++;
            }
            if (this.cbMoreThan.Checked)
            {
                iCount++;
            }

            // NumericUpDown clamps a Value above a lowered Maximum, so the divide count may shrink
            // when a box is checked.
            this.nudDividCount.Maximum = 99 - iCount;
            // The caption shows the same number as the new Maximum, so the label and the limit
            // stay in step.
            this.lblRankDividCaption.Text = string.Format(CAPTION_RANK_RANGE_FORMAT, (99 - iCount));
        }

        #endregion

        #region 8.補助設定

        /// <summary>
        /// 補助設定の状態を更新する
        /// </summary>
        /// <param name="vCProcessing">補助設定情報</param>
        private bool SetAssist(VCProcessing vCProcessing)
        {
            // Returns false and leaves every control untouched unless the object is a CAssist,
            // which includes a null argument.
            bool bResult = false;
            CAssist cAssist = vCProcessing as CAssist;
            if (cAssist != null)
            {
                switch (cAssist.AssistType)
                {
                    case SCDefine.EAssistType.BLANK:
                        this.rbAssistBlank.Checked = true;
                        break;
                    case SCDefine.EAssistType.SYSTEM_TIME:
                        this.rbAssistSystemDate.Checked = true;
                        break;
                    case SCDefine.EAssistType.SPECIFY:
                        this.rbAssistSpecify.Checked = true;
                        // The specify text is copied only for SPECIFY; the other types leave the
                        // text box holding whatever it had.
                        this.tbAssistSpecify.Text = cAssist.SpecifyString;
                        break;
                    case SCDefine.EAssistType.DATE:
                        this.rbAssistTargetDate.Checked = true;
                        // The combo index and the enum value are cast straight across, so the
                        // order of combo items must match ETargetDateType. GetAssist casts back
                        // the same way.
                        this.cbAssistOrderDate.SelectedIndex = (int)cAssist.TargetDateType;
                        break;
                }
                // An AssistType that is not listed leaves the radio buttons unchanged, yet the
                // method still returns true.
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 補助設定の状態を取得する
        /// </summary>
        private VCProcessing GetAssist()
        {
            // If no assist radio button is checked, AssistType keeps the CAssist default. The
            // specify text and the date type are read only when their own radio button is checked.
            CAssist cAssistResult = new CAssist();
            if (this.rbAssistBlank.Checked)
            {
                cAssistResult.AssistType = SCDefine.EAssistType.BLANK;
            }
            else if (this.rbAssistSystemDate.Checked)
            {
                cAssistResult.AssistType = SCDefine.EAssistType.SYSTEM_TIME;
            }
            else if (this.rbAssistSpecify.Checked)
            {
                cAssistResult.AssistType = SCDefine.EAssistType.SPECIFY;
                cAssistResult.SpecifyString = this.tbAssistSpecify.Text;
            }
            else if(this.rbAssistTargetDate.Checked)
            {
                cAssistResult.AssistType = SCDefine.EAssistType.DATE;
                cAssistResult.TargetDateType = (SCDefine.ETargetDateType)this.cbAssistOrderDate.SelectedIndex;
            }
            return cAssistResult;
        }

        /// <summary>
        /// 補助設定の入力が正しいかどうか
        /// </summary>
        /// <returns>入力値が正しい場合はtrue</returns>
        private bool IsRightAssistInput(out Control cControl, out string ErrorMessage)
        {
            // The result starts as true because only the SPECIFY choice has anything to check. For
            // the other choices, the method returns true with a null control and an empty message.
            bool bResult = true;
            cControl = null;
            ErrorMessage = string.Empty;
            if (this.rbAssistSpecify.Checked)
            {
                // 指定文字未入力エラーチェック
                if (string.IsNullOrEmpty(this.tbAssistSpecify.Text))
                {
                    cControl = this.tbAssistSpecify;
                    ErrorMessage = "書き込みデータを入力してください。";
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 補助設定画面の関連項目をｸﾘｱする
        /// </summary>
        private void AssistClear()
        {
            // ラジオボタン
            this.rbAssistBlank.Checked = true;

            // テキストボックス
            this.tbAssistSpecify.Text = string.Empty;

            // Index 2 is the default date-type choice. This needs at least three items in the
            // combo box.
            this.cbAssistOrderDate.SelectedIndex = 2;

            // The control state is updated after the defaults, so enablement follows the BLANK
            // selection and the cleared text.
            SetAssistControlState();
        }

        /// <summary>
        /// 補助設定の状態を更新する
        /// </summary>
        private void AssistUpdate()
        {

        }

        #endregion

        #region 6.期間

        /// <summary>
        /// 期間条件設定の状態を更新する
        /// </summary>
        /// <param name="vCProcessing">期間条件設定情報</param>
        private bool SetPeriod(VCProcessing vCProcessing)
        {
            // Returns false and leaves every control untouched unless the object is a CPeriod.
            bool bResult = false;
            CPeriod cPeriod = vCProcessing as CPeriod;
            if (cPeriod != null)
            {
                // 日付か数値か
                switch (cPeriod.DateItem.DataType)
                {
                    case CDateItem.EDataType.DATE:
                        this.rbPeriodDateData.Checked = true;
                        break;
                    case CDateItem.EDataType.NUMERIC:
                        this.rbPeriodNumericData.Checked = true;
                        // The numeric format is set only for NUMERIC. Its combo order has to line
                        // up with EDateType, because GetPeriod casts the index straight back.
                        this.cbPeriodDateFormat.SelectedIndex = (int)cPeriod.DateItem.NumericType;
                        break;
                }
                // PeriodType, WeekFormat and FirstWeek each use the same direct cast between enum
                // value and combo index in both directions, so each combo's item order must match
                // its enum.
                this.cbPeriodType.SelectedIndex = (int)cPeriod.PeriodType;
                // The month and close-day combos are 0-based while the model is 1-based.
                // StartMonth 4 maps to index 3, the April default in PeriodClear.
                this.cbStartMonth.SelectedIndex = cPeriod.StartMonth - 1;
                // A StartMonth or CloseDay of 0 gives index -1, which clears the combo selection;
                // GetPeriod would then read it back as 0. Values below 0 give indexes under -1,
                // which ComboBox rejects with an exception.
                this.cbCloseDay.SelectedIndex = cPeriod.CloseDay - 1;
                this.cbReflectCloseDay.Checked = cPeriod.UseCloseDay;

                this.cbExpressFormat.SelectedIndex = (int)cPeriod.WeekFormat;
                // Weekday conversion goes through the ToComboBoxIndex/ToStartWeek pair rather than
                // a cast, so the combo order need not match the StartWeek enum order.
                this.cbStartWeekDay.SelectedIndex = cPeriod.StartWeek.ToComboBoxIndex();
                this.cbFirstWeek.SelectedIndex = (int)cPeriod.FirstWeek;

                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// 期間条件設定の状態を取得する
        /// </summary>
        private VCProcessing GetPeriod()
        {
            // ColumunType is always set to MYSELF, whatever the screen shows.
            CPeriod cPeriodResult = new CPeriod();
            // 対象先カラム情報の設定
            cPeriodResult.DateItem.ColumunType = SCDefine.EColumnType.MYSELF;
            // When neither data-type radio button is checked, DataType keeps the CDateItem default
            // and NumericType is not set. The numeric format combo is read only in NUMERIC mode.
            if (this.rbPeriodDateData.Checked)
            {
                //  データ型 = 日付
                cPeriodResult.DateItem.DataType = CDateItem.EDataType.DATE;
            }
            else if (this.rbPeriodNumericData.Checked)
            {
                // データ型
                cPeriodResult.DateItem.DataType = CDateItem.EDataType.NUMERIC;
                //  形式
                cPeriodResult.DateItem.NumericType = (SCDefine.EDateType)this.cbPeriodDateFormat.SelectedIndex;
            }

            // 期間タイプ
            cPeriodResult.PeriodType = (SCDefine.EPeriodType)this.cbPeriodType.SelectedIndex;
            // 期首月
            cPeriodResult.StartMonth = this.cbStartMonth.SelectedIndex + 1;
            // 締日
            cPeriodResult.CloseDay = this.cbCloseDay.SelectedIndex + 1;
            // 締日を反映する
            cPeriodResult.UseCloseDay = this.cbReflectCloseDay.Checked;
            // 表示形式
            cPeriodResult.WeekFormat = (SCDefine.EWeekFormat)this.cbExpressFormat.SelectedIndex;
            // 開始曜日
            cPeriodResult.StartWeek = this.cbStartWeekDay.SelectedIndex.ToStartWeek();
            // 第１週目に指定する週
            cPeriodResult.FirstWeek = (SCDefine.EFirstWeekType)this.cbFirstWeek.SelectedIndex;

            return cPeriodResult;
        }

        /// <summary>
        /// 期間条件設定の入力が正しいかどうか
        /// </summary>
        /// <returns>入力値が正しい場合はtrue</returns>
        private bool IsRightPeriodInput(out Control cControl, out string ErrorMessage)
        {
            //   入力値がないため、必ずTrueを返す
            cControl = null;
            ErrorMessage = string.Empty;
            return true;
        }

        /// <summary>
        /// 期間条件設定画面の関連項目をｸﾘｱする
        /// </summary>
        private void PeriodClear()
        {
            this.rbPeriodDateData.Checked = true;             //  日付型
            this.cbPeriodDateFormat.SelectedIndex = 0;        //  先頭のデータ
            this.cbPeriodType.SelectedIndex = 0;              //  先頭のデータ
            this.cbStartMonth.SelectedIndex = 3;              //  4月
            // Index 31 maps to CloseDay 32 through GetPeriod's +1, so the close-day combo must
            // hold at least 32 items.
            this.cbCloseDay.SelectedIndex = 31;
            this.cbExpressFormat.SelectedIndex = 0;           //  先頭のデータ
            this.cbStartWeekDay.SelectedIndex = 0;            //  先頭のデータ
            this.cbFirstWeek.SelectedIndex = 0;               //  先頭のデータ
            this.cbReflectCloseDay.Checked = false;           //  該当月に締日を反映する(OFF)

           // The control state is applied after the defaults, so dependent controls follow the
           // DATE selection. The numeric format choice set above is kept, but GetPeriod reads it
           // only in NUMERIC mode.
           SetPeriodControlState();
        }

        /// <summary>
        /// 期間設定の状態を更新する
        /// </summary>
        private void PeriodUpdate()
        {

        }

        #endregion

        #region 7.データ置換

        /// <summary>
        /// データ置換の状態を更新する
        /// </summary>
        /// <param name="vCProcessing">データ置換情報</param>
        private bool SetReplace(VCProcessing vCProcessing)
        {
            // Returns false and leaves every control untouched unless the object is a CReplace.
            bool bResult = false;
            CReplace cReplace = vCProcessing as CReplace;
            if (cReplace != null)
            {
                switch (cReplace.ReplaceKind)
                {
                    case SCDefine.EReplaceKind.MANUAL:
                        this.rbManualReplace.Checked = true;
                        // MANUAL empties the file path box, so a path from an earlier FILE load is
                        // not left on screen.
                        this.tbFileReplace.Text = "";
                        break;
                    case SCDefine.EReplaceKind.FILE:
                        this.rbFileReplace.Checked = true;
                        this.tbFileReplace.Text = cReplace.ReplaceFile;
                        break;
                }

                #region データ置換一覧補正 システム取り込みフォルダ対応

                if (cReplace.ReplaceKind == SCDefine.EReplaceKind.MANUAL)
                {
                    // Adds one row for the grid's trailing new-entry row.
                    this.cdgvReplace.RowCount = cReplace.ReplaceCount + 1;      //  末尾の新規行分を加算する
                }
                else if (cReplace.ReplaceKind == SCDefine.EReplaceKind.FILE)
                {
                    // When the file is missing or cannot be read, the grid keeps its current rows
                    // here. The resize further down still applies.
                    if (System.IO.File.Exists(cReplace.ReplaceFile))
                    {
                        List<List<string>> listImportData;
                        if (GetImportDataArray(cReplace.ReplaceFile, out listImportData))
                        {
                            #region 空データ削除

                            // Here a row is empty when columns 0 and 1 are both empty, unlike the
                            // rank import, which tests columns 1 and 2. Each row needs at least
                            // two entries, or the indexer throws.
                            for (int i = listImportData.Count - 1; 0 <= i; i--)
                            {
                                if (string.IsNullOrEmpty(listImportData[i][0]) &&
                                    string.IsNullOrEmpty(listImportData[i][1]))
                                {
                                    listImportData.RemoveAt(i);
                                }
                            }

                            // As with ranks, rows beyond 99 are cut from the end, so the first 99
                            // non-empty rows in file order are kept.
                            while (99 < listImportData.Count)
                            {
                                // 登録制限(99)
                                listImportData.RemoveAt(listImportData.Count - 1);
                            }

                            #endregion 空データ削除

                            this.cdgvReplace.Rows.Clear();
                            this.cdgvReplace.RowCount = listImportData.Count + 1;       //  末尾の新規行分を加算する

                            // The target count excludes the new-entry row so that imported data is
                            // not written into it.
                            SetImportData(listImportData, this.cdgvReplace, this.cdgvReplace.RowCount - 1);
                        }
                    }
                }

                #endregion データ置換一覧補正 システム取り込みフォルダ対応

                // 特定文字一致条件
                switch (cReplace.SameCondition)
                {
                    // A SameCondition that is not listed leaves both match radio buttons
                    // unchanged. The two switches below treat unlisted values the same way.
                    case SCDefine.ESameCondition.PART:
                        this.rbPartMatch.Checked = true;
                        break;
                    case SCDefine.ESameCondition.ALL:
                        this.rbCompleteMatch.Checked = true;
                        break;
                }

                // 置換方式
                switch (cReplace.ReplaceType)
                {
                    case SCDefine.EReplaceType.SAME_PART:
                        this.rbPartReplace.Checked = true;
                        break;
                    case SCDefine.EReplaceType.ALL:
                        this.rbAllReplace.Checked = true;
                        break;
                }

                // 特定文字以外の指定
                switch (cReplace.NotSame)
                {
                    case SCDefine.ENotSame.NONE:
                        this.rbNotMatchNone.Checked = true;
                        break;
                    case SCDefine.ENotSame.NULL:
                        this.rbNotMatchNull.Checked = true;
                        break;
                    case SCDefine.ENotSame.SPECIFY:
                        this.rbNotMatchSpecify.Checked = true;
                        this.tbReplaceSpecify.Text = cReplace.SpecifyString;
                        break;
                }

                // 取得出来た分の数を設定
                this.cdgvReplace.RowCount = cReplace.ReplaceCount + 1;
                // iRowIndex counts the rows written. For example, with 5 saved entries of which
                // one cannot be read, rows 0 to 3 are filled and the later rows keep their earlier
                // cells.
                int iRowIndex = 0;
                // Entries that GetReplaceList cannot return are skipped without leaving a gap,
                // because iRowIndex advances only on success.
                for (int iWkLoop = 0; iWkLoop < cReplace.ReplaceCount; iWkLoop++)
                {
                    CReplaceString cReplaceStringWk;
                    if (cReplace.GetReplaceList(iWkLoop, out cReplaceStringWk))
                    {
                        this.cdgvReplace.Rows[iRowIndex].Cells[SCDefine.REPLACE_TARGET_COLUMN].Value = cReplaceStringWk.Target;
                        this.cdgvReplace.Rows[iRowIndex].Cells[SCDefine.REPLACE_REPLACE_COLUMN].Value = cReplaceStringWk.Replace;
                        iRowIndex++;
                    }
                }

                // True only reports that the object was a CReplace. A failed import or skipped
                // entries still return true.
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// データ置換の状態を取得する
        /// </summary>
        private VCProcessing GetReplace()
        {
            CReplace cReplaceResult = new CReplace();

            // With neither kind radio button checked, ReplaceKind keeps the CReplace default. Each
            // radio group below likewise leaves its property at the default when none of its
            // buttons is checked.
            if (this.rbManualReplace.Checked)
            {
                cReplaceResult.ReplaceKind = SCDefine.EReplaceKind.MANUAL;
            }
            else if (this.rbFileReplace.Checked)
            {
                cReplaceResult.ReplaceKind = SCDefine.EReplaceKind.FILE;
                cReplaceResult.ReplaceFile = this.tbFileReplace.Text;
            }

            // 一致条件
            if (this.rbPartMatch.Checked)
            {
                cReplaceResult.SameCondition = SCDefine.ESameCondition.PART;
            }
            else if (this.rbCompleteMatch.Checked)
            {
                cReplaceResult.SameCondition = SCDefine.ESameCondition.ALL;
            }
            // 置換方式
            if (this.rbPartReplace.Checked)
            {
                cReplaceResult.ReplaceType = SCDefine.EReplaceType.SAME_PART;
            }
            else if (this.rbAllReplace.Checked)
            {
                cReplaceResult.ReplaceType = SCDefine.EReplaceType.ALL;
            }

            // 対象文字以外の指定
            if (this.rbNotMatchNone.Checked)
            {
                cReplaceResult.NotSame = SCDefine.ENotSame.NONE;
            }
            else if (this.rbNotMatchNull.Checked)
            {
                cReplaceResult.NotSame = SCDefine.ENotSame.NULL;
            }
            else if (this.rbNotMatchSpecify.Checked)
            {
                cReplaceResult.NotSame = SCDefine.ENotSame.SPECIFY;
                cReplaceResult.SpecifyString = this.tbReplaceSpecify.Text;
            }

            // 文字を取得する
            for (int iWkLoop = 0; iWkLoop < this.cdgvReplace.RowCount; iWkLoop++)
            {
                // Every grid row is visited, including the trailing one. A row whose two cells are
                // both null or empty, such as an unused new-entry row, is dropped by the test
                // below.
                string sTargetString = ConvertStringFromObject(this.cdgvReplace.Rows[iWkLoop].Cells[SCDefine.REPLACE_TARGET_COLUMN].Value);
                string sReplaceString = ConvertStringFromObject(this.cdgvReplace.Rows[iWkLoop].Cells[SCDefine.REPLACE_REPLACE_COLUMN].Value);
                // 両方の値が空文字の場合はスルーする
                if (string.IsNullOrEmpty(sTargetString) && string.IsNullOrEmpty(sReplaceString))
                {
                    continue;
                }
                // A row with only one side filled is kept. For example, a filled target with an
                // empty replacement is stored as a pair whose replacement is an empty string.
                cReplaceResult.Add(new CReplaceString(sTargetString, sReplaceString));
            }

            return cReplaceResult;
        }

        /// <summary>
        /// データ置換の入力が正しいかどうか
        /// </summary>
        /// <returns>入力値が正しい場合はtrue</returns>
        private bool IsRightReplaceInput(out Control cControl, out string ErrorMessage)
        {
            bool bResult = false;
            cControl = null;
            ErrorMessage = string.Empty;

            // The grid checks below run for MANUAL and for a FILE whose path exists. The file's
            // own contents are not validated.
            if (this.rbFileReplace.Checked)
            {
                cControl = null;
                ErrorMessage = "";
                bResult = System.IO.File.Exists(tbFileReplace.Text);
                if (!bResult)
                {
                    ErrorMessage = "データ置換設定ファイルが存在しません。";
                    // A missing file returns at once with cControl left null, so no control gets
                    // focus for this error.
                    return bResult;
                }
            }

            #region 置換文字の一覧以降

            // From here on, every failure names the grid except the specify-text error, which
            // names its own text box.
            cControl = this.cdgvReplace;

            // Counts exclude the new-entry row, so at least one and at most 99 real entries are
            // required.
            if (this.cdgvReplace.RowCount - 1 < 1)
            {
                // 置換未設定エラー
                ErrorMessage = "データ置換の登録設定を行ってください。";
            }
            else if (99 < this.cdgvReplace.RowCount - 1)
            {
                // 登録文字数エラー
                ErrorMessage = "データ置換の登録数の上限(99個)を超えています。";
            }
            else
            {
                // 対象文字が2つ以上登録されていないか
                bool bDualExist = false;
                // 対象文字と置換文字が同じ場合
                bool bMatchTargetReplaceString = false;
                // チェック用の文字リスト
                List<string> listTargetStringCheck = new List<string>();
                // A null cell counts as an empty string here, so two rows with blank targets are
                // reported as a duplicate.
                for (int iWkLoop = 0; iWkLoop < this.cdgvReplace.RowCount - 1; iWkLoop++)
                {
                    object TargetString = this.cdgvReplace.Rows[iWkLoop].Cells[SCDefine.REPLACE_TARGET_COLUMN].Value;
                    object ReplaceString = this.cdgvReplace.Rows[iWkLoop].Cells[SCDefine.REPLACE_REPLACE_COLUMN].Value;
                    string sTargetString = string.Empty;
                    if (TargetString != null)
                    {
                        sTargetString = TargetString.ToString();
                    }
                    string sReplaceString = string.Empty;
                    if (ReplaceString != null)
                    {
                        sReplaceString = ReplaceString.ToString();
                    }

                    // チェック用の文字リストにそのまま登録している文字が存在したら2つ以上登録されていることになるので
                    // 処理を抜ける
                    if (listTargetStringCheck.Contains(sTargetString))
                    {
                        // Contains uses ordinal, case-sensitive equality, so a and A count as
                        // different targets. For example, rows A→B then A→C are reported as a
                        // duplicate when the second row is reached.
                        bDualExist = true;
                        break;
                    }
                    // チェック用の文字リストに対象文字を追加する
                    listTargetStringCheck.Add(sTargetString);
                    // 対象文字と置換文字が同じ場合、無条件置き換えでは問題がでるので
                    // エラーチェックする
                    if (sTargetString == sReplaceString)
                    {
                        // The target is added to the list before this test, so the first row whose
                        // texts match stops the loop here. This includes a fully blank counted
                        // row, because two empty strings are equal, and A→A on the first row
                        // reports this error rather than a duplicate.
                        bMatchTargetReplaceString = true;
                        break;
                    }
                }

                if (bDualExist)
                {
                    // 対象文字が2重登録されている場合はエラー
                    ErrorMessage = "入力された対象文字列は既に登録されています。";
                }
                else if (bMatchTargetReplaceString)
                {
                    // 対象文字と置換文字が同じ場合はエラー
                    ErrorMessage = "対象文字列と置換文字列が同じです。";
                }
                else if (rbNotMatchSpecify.Checked && string.IsNullOrEmpty(tbReplaceSpecify.Text))
                {
                    // 特定文字のエラー
                    cControl = tbReplaceSpecify;
                    // This check runs only after the grid has passed, so a grid error is reported
                    // first even when the specify text box is also empty.
                    ErrorMessage = "特定文字を入力してください。";
                }
                else
                {
                    bResult = true;
                }
            }

            #endregion 置換文字一覧以降

            return bResult;
        }

        /// <summary>
        /// データ置換画面の関連項目をｸﾘｱする
        /// </summary>
        private void ReplaceClear()
        {
            //  置換前文字列/置換後文字列
            this.cdgvReplace.Rows.Clear();
            this.rbManualReplace.Checked = true;              //  手動設定を優先とする
            //  特定文字条件
            this.rbPartMatch.Checked = true;
            this.rbPartReplace.Checked = true;
            this.rbNotMatchNone.Checked = true;
            this.tbReplaceSpecify.Text = string.Empty;

            // The control state is applied after the defaults, so enablement follows the manual,
            // partial-match and no-specify selections. The file path box is not cleared here.
            SetReplaceControlState();
        }

        /// <summary>
        /// データ置換の状態を更新する
        /// </summary>
        private void  ReplaceUpdate()
        {

        }

        #endregion

        /// <summary>
        /// 利用可能なカラム名に変換する
        /// </summary>
        /// <param name="FormulaString">計算式</param>
        /// <returns>利用可能なカラム名の計算式</returns>
        public string ConvertItemName(string FormulaString)
        {
            // Passes the formula together with the source item names, the created item names and
            // the processing count from m_cColumnData. The result therefore depends on the state
            // of those lists at the time of the call.
            return SCProcessing.ConvertItemName
                (
                FormulaString,
                SourceDataItemNameList,
                CreateDataItemNameList,
                m_cColumnData.ProcessingCount
                );
        }

        /// <summary>
        /// Objectの値をDoubleに変換する
        /// </summary>
        /// <param name="oValue">変換前の値</param>
        private double ConvertDoubleFromObject(object oValue)
        {
            // 変換できない場合は欠損値とする
            double dResult = double.NaN;
            // A null cell, empty text or text that is not a number all give NaN, which the rank
            // code treats as an unset bound.
            if (oValue == null)
            {
                return dResult;
            }
            // TryParse uses the current culture and sets dResult to 0 on failure, so the value is
            // reset to NaN here. A cell that really holds 0 still yields 0.
            if (!double.TryParse(oValue.ToString(), out dResult))
            {
                dResult = double.NaN;
            }
            return dResult;
        }

        /// <summary>
        /// Objectの値をStringに変換する
        /// </summary>
        /// <param name="oValue">変換前の値</param>
        private string ConvertStringFromObject(object oValue)
        {
            // A null cell becomes an empty string, so callers can use IsNullOrEmpty without a
            // separate null check.
            string sResult = string.Empty;
            if (oValue == null)
            {
                return sResult;
            }
            // A non-null value uses its own ToString, so a numeric cell yields its number
            // formatted in the current culture.
            sResult = oValue.ToString();
            return sResult;
        }

        #endregion

    }
}
