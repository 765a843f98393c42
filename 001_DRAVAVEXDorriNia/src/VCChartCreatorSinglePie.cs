/*
 * Converts a cross-tabulated result into pie (semi-doughnut) chart data for the Infragistics
 * UltraChart and supplies its labels, tooltips and click mapping. CreateChartTable looks at the
 * chart category and picks one of six converters. Each converter builds a chart DataTable and a
 * ranking DataTable with the same schema: a label column and one Double value column. Unswitched
 * categories write m_table and m_rankingTable, switched ones write the RC-switched pair, and every
 * converter resets m_totalForDoughnut and throws CExceptionOfNoData when no charted cell holds a
 * number. The ranking-label method and DetectRowColumnFromEventArg repeat the same category
 * switch, so a chart row index maps back to the cross-table cell the converter read, and all of
 * these switches must change together. Tooltips go through one custom tooltip entry, which reads
 * cells back through GetDataStringAt and GetRankingStringAt.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;

using Infragistics.UltraChart.Shared.Events;



namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 一つの数値項目に関するセミドーナツ・チャートのためのクリエイターを表します。
    /// </summary>
    abstract class VCChartCreatorSinglePie : VCChartCreatorStandardCross
    {
        /// <summary>
        /// ドーナツ用合計値量
        /// </summary>
        protected double m_totalForDoughnut;

        #region (protected) プロパティやInitメソッドのオーバーライド
        /// <summary>
        /// 軸の外観を決定します。なお、セミドーナツには軸がありません。
        /// </summary>
        /// <param name="chart">変更の対象となるチャート</param>
        /// <param name="itemAxis">チャートに対して適用する軸の外観</param>
        protected override void ProcessItemAxis
            (UltraChart chart, AxisAppearance itemAxis)
        {
            // do nothing
        }
        /// <summary>
        /// クロス集計表をグラフ化に適したデータ・テーブルへ変換します。
        /// </summary>
        protected override void CreateChartTable()
        {
            // The category decides which axis becomes the slices and which indices stay fixed. Any
            // category not listed falls back to the unswitched single-numeric converter, the same
            // fallback the default branch of DetectRowColumnFromEventArg uses.
            switch (IdentChartCategory())
            {
                // Both unswitched single-numeric categories share one converter: each cross-table
                // row becomes a slice, and ChartSwitchSelection picks the column.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:		// ○△[×]△【×】
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:		// ×△○△【×】
                    ConvertForPieRCSOffSingleNum(); break;
                // With the row/column switch on, each cross-table column becomes a slice, and
                // ChartSwitchSelection picks the row.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:		// ○△[×]△【×】 
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:		// ×△○△【×】
                    ConvertForPieRCSOnSingleNum(); break;
                // Multi-numeric, unswitched row case: each selected numeric item becomes a slice,
                // all read from cell [ItemSelection row, ChartSwitchSelection column].
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:		// ○□【×】
                    ConvertForPieRCSOffMultiNumRow(); break;
                // Switched counterpart: each selected numeric item is a slice, read at
                // [ChartSwitchSelection, ItemSelection].
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:			// □○【×】
                    ConvertForPieRCSOnMultiNumRow(); break;
                // Multi-numeric column case: each cross-table row is a slice for the numeric item
                // chosen through ChartSwitchSelection, at column ItemSelection.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:		// □○【×】
                    ConvertForPieRCSOffMultiNumCol(); break;
                // Switched counterpart: each cross-table column is a slice, with ItemSelection
                // fixing the row.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:			// ○□【×】
                    ConvertForPieRCSOnMultiNumCol(); break;
                default: ConvertForPieRCSOffSingleNum();
                    break;
            }
        }
        #endregion (protected) プロパティのオーバーライド

        #region (protected) プロパティやInitメソッドのオーバーライド
        /// <summary>
        /// 軸の描画レンジを返します。なお、倍率以外では意味のない機能です。
        /// </summary>
        protected override CMinMaxVal AxisRange
        {
            // A new default range is built on every read. The pie has no numeric axis to scale, in
            // the same way ProcessItemAxis does nothing.
            get { return new CMinMaxVal(); }
        }
        #endregion (protected) プロパティのオーバーライド
        #region (protected) チャートの数値文字列設定処理


        /// <summary>
        /// チャートの数値文字列を設定します。
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            // The chart text collection is cleared before it is filled. The value, name and
            // ranking label methods all write to this same collection, so whichever runs last
            // decides which labels show.
            ChartTextCollection valueTextCollection = GetChartTextCollection();
            valueTextCollection.Clear();

            EChartCategoryFromSpec identCategory = IdentChartCategory();
            // The identified category goes to the formatter so each label lines up with the chart
            // row that the matching converter produced.
            SCSpecElement.ProcessValueTextForNum(valueTextCollection, ((CChartSourceCross)m_source).CrossTable, m_spec, identCategory);
        }
        /// <summary>
        /// チャートの項目名文字列を設定します。
        /// </summary>
        protected override void ProcessValueTextForName()
        {
            // Cleared here for the same reason as the value labels: name labels replace whatever
            // was there before.
            ChartTextCollection valueTextCollection = GetChartTextCollection();
            valueTextCollection.Clear();

            EChartCategoryFromSpec identCategory = IdentChartCategory();
            // Formatting is delegated with the same table, spec and category, so name labels
            // follow the same row order the converter built.
            SCSpecElement.ProcessValueTextForName(valueTextCollection, ((CChartSourceCross)m_source).CrossTable, m_spec, identCategory);
        }
        /// <summary>
        /// チャートの順位文字列を設定します。
        /// </summary>
        protected override void ProcessValueTextForRanking()
        {
            // legendList supplies the loop count only for the single-numeric and multi-numeric
            // column cases. It is the column list when switched and the row list otherwise,
            // matching the axis those converters turn into slices.
            CChartSourceCross source = (CChartSourceCross)m_source;
            List<CDataUnit> legendList;		// 本件・全集計対象に共通の系列データ（凡例データ）
            if (m_spec.RowColSwitched == true)
            {
                legendList = source.CrossTable.ColDataList; // 列集計対象は行軸で扱う
            }
            else
            {
                legendList = source.CrossTable.RowDataList; // 行集計対象は行軸で扱う
            }

            // 必要なチャート素材は全てインスタンス化されているはず
            m_chart.PieChart.Labels.LeaderLinesVisible = false;

            // Rankings holds one int matrix per numeric item, indexed the same way as the inner
            // value matrices the converters read, so a rank and its value share one [row, column]
            // position.
            CCrossTableContents ctn = ((CChartSourceCross)m_source).CrossTable;
            List<int[,]> rankings = ctn.Rankings;
            // ChartSwitchSelection means different things by case: a column index in the
            // unswitched cases, a row index in the switched ones, and a position among selected
            // numeric items in the multi-numeric column cases.
            int chartSwitchSelection = m_spec.ChartSwitchSelection;
            ChartTextCollection rankingTextCollection = GetChartTextCollection();
            rankingTextCollection.Clear();

            EChartCategoryFromSpec identCategory = IdentChartCategory();
            // Like the value and name label paths, this method clears the collection first, so
            // only ranking labels remain in it.
            switch (identCategory)
            {
                // Row = iItem matches the order in which ConvertForPieRCSOffSingleNum adds one
                // chart row per cross-table row. A cell whose ranking is disabled gets no label,
                // but the following labels keep their own row indices.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:		    // ○△[×]△【×】
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:		    // ×△○△【×】
                    {
                        int selectedItemCount = legendList.Count;
                        int numItemSelection = m_spec.NumSelection.GetSelectedNumId(0);
                        for (int iItem = 0; iItem < selectedItemCount; iItem++)
                        {									// [o]
                            // Ranking is checked per cell here, while the converters check it once
                            // per numeric item when they fill the ranking table.
                            if (ctn.IsRankingEnabled(numItemSelection, iItem, chartSwitchSelection))
                            {
                                ChartTextAppearance appearance = new ChartTextAppearance();
                                appearance.Visible = true;
                                appearance.VerticalAlign = m_spec.GetValueTextPosition();
                                appearance.Row = iItem;

                                // Every branch of this method uses the same Column value of -2, so
                                // a change to it belongs in all six branches.
                                appearance.Column = -2;

                                // RankingTableの対象系列は数値項目0のみである。
                                appearance.ItemFormatString = rankings[numItemSelection][iItem, chartSwitchSelection].ToString() + "位";
                                // The rank labels use the numeric axis value font, the same font
                                // setting the value labels are read from in the spec.
                                appearance.ChartTextFont = m_spec.NumAxis.ValueFont;

                                rankingTextCollection.Add(appearance);
                            }
                        }
                    }
                    break;

                // In the switched single-numeric cases, slices walk the columns. The cell indices
                // therefore swap to [chartSwitchSelection, iItem] in both the enabled check and
                // the rank lookup.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:		    // ○△[×]△【×】 
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:		    // ×△○△【×】
                    {
                        int selectedItemCount = legendList.Count;
                        int numItemSelection = m_spec.NumSelection.GetSelectedNumId(0);
                        for (int iItem = 0; iItem < selectedItemCount; iItem++)
                        {									// [o]
                            // The same transposed indexing used by ConvertForPieRCSOnSingleNum, so
                            // each label's rank comes from the cell that slice shows.
                            if (ctn.IsRankingEnabled(numItemSelection, chartSwitchSelection, iItem))
                            {
                                ChartTextAppearance appearance = new ChartTextAppearance();
                                appearance.Visible = true;
                                appearance.VerticalAlign = m_spec.GetValueTextPosition();
                                appearance.Row = iItem;

                                appearance.Column = -2;

                                // RankingTableの対象系列は数値項目0のみである。
                                appearance.ItemFormatString = rankings[numItemSelection][chartSwitchSelection, iItem].ToString() + "位";
                                appearance.ChartTextFont = m_spec.NumAxis.ValueFont;

                                rankingTextCollection.Add(appearance);
                            }
                        }
                    }
                    break;

                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:		    // ○□【×】
                    {
                        // Slices are the selected numeric items, so the count is GetSelectedCount.
                        // Row = iItem is the position among selected items, matching the
                        // converter, which adds rows only for selected items.
                        int selectedItemCount = m_spec.NumSelection.GetSelectedCount();
                        int itemSelection = m_spec.ItemSelection;
                        // An ItemSelection of -1 stands for the total. It becomes
                        // RowDataList.Count, one past the last data row, the same index
                        // ConvertForPieRCSOffMultiNumRow reads. For example, with 5 rows the index
                        // is 5.
                        if (itemSelection == -1)
                        {
                            itemSelection = ctn.RowDataList.Count;
                        }
                        for (int iItem = 0; iItem < selectedItemCount; iItem++)
                        {									// [o]
                            // The selected position iItem is mapped to the numeric item id, and
                            // that id chooses which ranking matrix to read.
                            int numItemSelection = m_spec.NumSelection.GetSelectedNumId(iItem);
                            if (ctn.IsRankingEnabled(numItemSelection, itemSelection, chartSwitchSelection))
                            {
                                ChartTextAppearance appearance = new ChartTextAppearance();
                                appearance.Visible = true;
                                appearance.VerticalAlign = m_spec.GetValueTextPosition();
                                appearance.Row = iItem;

                                appearance.Column = -2;

                                appearance.ItemFormatString = rankings[numItemSelection][itemSelection, chartSwitchSelection].ToString() + "位";
                                appearance.ChartTextFont = m_spec.NumAxis.ValueFont;

                                rankingTextCollection.Add(appearance);
                            }
                        }
                    }
                    break;

                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:		    // □○【×】
                    {
                        int selectedItemCount = m_spec.NumSelection.GetSelectedCount();
                        // Switched version of the case above: the fixed cell is
                        // [ChartSwitchSelection, itemSelection], and the total index comes from
                        // the column count.
                        int itemSelection = m_spec.ItemSelection;
                        if (itemSelection == -1)
                        {
                            // -1 becomes ColDataList.Count, the index one past the last column,
                            // matching ConvertForPieRCSOnMultiNumRow.
                            itemSelection = ctn.ColDataList.Count;
                        }
                        for (int iItem = 0; iItem < selectedItemCount; iItem++)
                        {									// [o]
                            int numItemSelection = m_spec.NumSelection.GetSelectedNumId(iItem);
                            if (ctn.IsRankingEnabled(numItemSelection, chartSwitchSelection, itemSelection))
                            {
                                ChartTextAppearance appearance = new ChartTextAppearance();
                                appearance.Visible = true;
                                appearance.VerticalAlign = m_spec.GetValueTextPosition();
                                appearance.Row = iItem;

                                appearance.Column = -2;

                                appearance.ItemFormatString = rankings[numItemSelection][chartSwitchSelection, itemSelection].ToString() + "位";
                                appearance.ChartTextFont = m_spec.NumAxis.ValueFont;

                                rankingTextCollection.Add(appearance);
                            }
                        }
                    }
                    break;

                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:		    // □○【×】
                    {
                        // Slices are the cross-table rows. ChartSwitchSelection goes through
                        // GetSelectedNumId to give the single numeric item, just as
                        // ConvertForPieRCSOffMultiNumCol names its value column.
                        int selectedItemCount = legendList.Count;
                        int itemSelection = m_spec.ItemSelection;
                        if (itemSelection == -1)
                        {
                            // The total column index ColDataList.Count stands in for -1, the same
                            // column the converter reads when ItemSelection is -1.
                            itemSelection = ctn.ColDataList.Count;
                        }
                        int numItemSelection = m_spec.NumSelection.GetSelectedNumId(chartSwitchSelection);
                        for (int iItem = 0; iItem < selectedItemCount; iItem++)
                        {									// [o]
                            if (ctn.IsRankingEnabled(numItemSelection, iItem, itemSelection))
                            {
                                ChartTextAppearance appearance = new ChartTextAppearance();
                                appearance.Visible = true;
                                appearance.VerticalAlign = m_spec.GetValueTextPosition();
                                appearance.Row = iItem;

                                appearance.Column = -2;

                                appearance.ItemFormatString = rankings[numItemSelection][iItem, itemSelection].ToString() + "位";
                                appearance.ChartTextFont = m_spec.NumAxis.ValueFont;

                                rankingTextCollection.Add(appearance);
                            }
                        }
                    }
                    break;

                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:		    // ○□【×】
                    {
                        // Switched column case: slices are the columns, and itemSelection fixes
                        // the row, as in ConvertForPieRCSOnMultiNumCol.
                        int selectedItemCount = legendList.Count;
                        int itemSelection = m_spec.ItemSelection;
                        if (itemSelection == -1)
                        {
                            // -1 becomes RowDataList.Count, the total row index that the switched
                            // column converter also reads.
                            itemSelection = ctn.RowDataList.Count;
                        }
                        int numItemSelection = m_spec.NumSelection.GetSelectedNumId(chartSwitchSelection);
                        for (int iItem = 0; iItem < selectedItemCount; iItem++)
                        {									// [o]
                            // The index order [itemSelection, iItem] follows the converter's
                            // [colId, iItem] lookup, so rank and value come from the same cell.
                            if (ctn.IsRankingEnabled(numItemSelection, itemSelection, iItem))
                            {
                                ChartTextAppearance appearance = new ChartTextAppearance();
                                appearance.Visible = true;
                                appearance.VerticalAlign = m_spec.GetValueTextPosition();
                                appearance.Row = iItem;

                                appearance.Column = -2;

                                appearance.ItemFormatString = rankings[numItemSelection][itemSelection, iItem].ToString() + "位";
                                appearance.ChartTextFont = m_spec.NumAxis.ValueFont;

                                rankingTextCollection.Add(appearance);
                            }
                        }
                    }
                    break;
            }
        }
        #endregion (protected) チャートの数値文字列設定処理
        #region (protected) 特別イベント処理

        /// <summary>
        /// イベント引数から行列位置を指定します。このイベントは、FillSceneGraphイベント内のみ正常な動作をします。
        /// </summary>
        /// <param name="e">イベント引数</param>
        /// <param name="row">決定された行位置</param>
        /// <param name="column">決定された列位置</param>
        /// <returns>有効なイベント引数であったならばtrue、そうでなければfalseを返す</returns>
        /// <remarks>		縦横変換やスタック型変更により、複数の引数が変換の対象となる。</remarks>
        public override bool DetectRowColumnFromEventArg
            (ChartDataEventArgs e, out int row, out int column)
        {
            // bResult is never reassigned, so this method returns true for every category. Each
            // branch assigns both out parameters, as C# requires before returning.
            bool bResult = true;
            switch (IdentChartCategory())
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:		// ○△[×]△【×】
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:		// ×△○△【×】
                    {
                        // e.DataRow is the slice index. It equals the cross-table row because the
                        // converter adds one chart row per cross-table row, in order, including
                        // NaN cells stored as 0.
                        row = e.DataRow;
                        column = m_spec.ChartSwitchSelection;
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:		// ○△[×]△【×】 
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:		// ×△○△【×】
                    {
                        // Switched single-numeric: slices were columns, so the slice index becomes
                        // the column and ChartSwitchSelection the fixed row.
                        row = m_spec.ChartSwitchSelection;
                        column = e.DataRow;
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:		// ○□【×】
                    {
                        // Every slice of a multi-numeric row pie comes from one cell, so the event
                        // row is not used. For example, ItemSelection 2 and ChartSwitchSelection 1
                        // give (2, 1) for any slice. An ItemSelection of -1 is returned unchanged
                        // here, whereas the converters turn it into the total index.
                        row = m_spec.ItemSelection;
                        column = m_spec.ChartSwitchSelection;
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:		// □○【×】
                    {
                        // Transposed form of the case above: the fixed row comes from
                        // ChartSwitchSelection and the fixed column from ItemSelection, whichever
                        // slice was hit.
                        row = m_spec.ChartSwitchSelection;
                        column = m_spec.ItemSelection;
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:		// □○【×】
                    {
                        // Slices are cross-table rows here, so DataRow gives the row and
                        // ItemSelection the column. An ItemSelection of -1 again passes through
                        // unchanged.
                        row = e.DataRow;
                        column = m_spec.ItemSelection;
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:		// ○□【×】
                    {
                        // Switched column case: slices are columns, so DataRow gives the column
                        // and ItemSelection the row.
                        row = m_spec.ItemSelection;
                        column = e.DataRow;
                    }
                    break;
                default:
                    {
                        // Matches the fallback in CreateChartTable, which builds the unswitched
                        // single-numeric table for unknown categories.
                        row = e.DataRow;
                        column = m_spec.ChartSwitchSelection;
                    }
                    break;
            }
            return bResult;
        }
        /// <summary>
        /// チャートにツールチップの特徴を与えます。
        /// </summary>
        /// <param name="chart">変更の対象となるチャート</param>
        protected override void ProcessTooltip(UltraChart chart)
        {
            // 値、名称、順位、ＩＤの順番で埋め込み
            CCustomTooltipValue c = new CCustomTooltipValue(m_spec.NumAxis.VisibleTooltipValue, m_spec.NumAxis.VisibleTooltipName, m_spec.NumAxis.VisibleTooltipRank, 0, this);

            // 本クラスでは次の値しか使わないので、
            m_labelHash.Add("FOR_DUMMY", c);

            // The format string holds only the FOR_DUMMY key registered in m_labelHash just above.
            // Every tooltip therefore comes from that one CCustomTooltipValue, which was built
            // with the value, name and rank visibility flags and with this creator as its last
            // argument.
            chart.Tooltips.FormatString = "<FOR_DUMMY>";
            // The tooltip font comes from the same numeric axis settings as the visibility flags
            // passed above.
            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }
        #endregion (protected) 特別イベント処理
        #region (public) グラフ要素の対象となったデータ値取得


        /// <summary>
        /// 指定したグラフ要素の対象となった値の文字列を取得します。
        /// </summary>
        /// <param name="rowContext">値を取得すべき対象の行位置を指定します</param>
        /// <param name="columnContext">値を取得すべき対象の列位置を指定します</param>
        /// <param name="RowItemName">値を取得すべき対象の行項目名を指定します。これは行軸表示ならば多段を含む文字列処理が適用され、列軸表示ならば空文字列を指定します。</param>
        /// <param name="ColumnItemName">値を取得すべき対象の列項目名を指定します。これは列軸表示ならば多段を含む文字列処理が適用され、行軸表示ならば空文字列を指定します。</param>
        /// <returns>取得された数値文字列</returns>
        public override string GetDataStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            // Subtracting 1 turns a chart-table column index into a value-column index, because
            // column 0 holds the label. For example, columnContext 1, the only value column,
            // becomes 0. The item-name arguments are not passed on.
            return SCSpecElement.GetDataStringOfPie(((CChartSourceCross)m_source).CrossTable,
                m_spec, IdentChartCategory(), rowContext, columnContext - 1);   // -1は、DataTableにおける最初の列がname列だから必要

        }
        /// <summary>
        /// 指定したグラフ要素の対象となった値の順位を取得します。
        /// </summary>
        /// <param name="rowContext">値の順位を取得すべき対象の行位置を指定します</param>
        /// <param name="columnContext">値の順位を取得すべき対象の列位置を指定します</param>
        /// <param name="RowItemName">値の順位を取得すべき対象の行項目名を指定します。これは行軸表示ならば多段を含む文字列処理が適用され、列軸表示ならば空文字列を指定します。</param>
        /// <param name="ColumnItemName">値の順位を取得すべき対象の列項目名を指定します。これは列軸表示ならば多段を含む文字列処理が適用され、行軸表示ならば空文字列を指定します。</param>
        /// <returns>取得された順位文字列</returns>
        public override string GetRankingStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            // A null cell means the converter skipped the rank because ranking was disabled for
            // that numeric item, and it yields an empty string. The lookup reads
            // RankingTableForUltraChart, not a table named in this file.
            if (RankingTableForUltraChart.Rows[rowContext].IsNull(columnContext)) return "";
            // The ranking columns are typed Double, so a stored int rank comes back as a double.
            // For example, rank 3 is read as 3.0 and prints as 3.
            double v = (double)RankingTableForUltraChart.Rows[rowContext][columnContext];
            // A rank of zero is also shown as an empty string, so only non-zero ranks appear in
            // tooltips.
            if (v == 0.0) return "";
            else return v.ToString();
        }
        #endregion (public) グラフ要素の対象となったデータ値取得
        #region (private) テーブルコンバータ


        /// <summary>
        /// クロス集計表をグラフ化に適したデータ・テーブルへ変換します。（RowColumnSwitchOff, 数値項目一つ, チャート・パーツは「策定値」２つ）
        /// </summary>
        protected void ConvertForPieRCSOffSingleNum()
        {
            // DataSourceは、モデル（表集計結果）を「直接」参照しないように、
            // いったんDataTableクラス経由でDataSourceに接した方が安全だし、柔軟性も上がる。
            // （ChartPartsTableへ、適切な属性〔縦項目名、横項目名（列ラベル）〕、値〔値１、値２、...〕を設定するだけ）
            CCrossTableContents ctn = ((CChartSourceCross)m_source).CrossTable;
            // Row names become slice labels. The row count sets the number of slices, one per
            // cross-table row.
            int rowCount = ctn.RowDataList.Count;
            int colCount = ctn.ColDataList.Count;
            List<CDataUnit> rowDataList = ctn.RowDataList;
            List<CDataUnit> colDataList = ctn.ColDataList;

            // チャート表作成
            m_table = new DataTable();
            // This converter fills only the unswitched chart and ranking tables. The switched pair
            // is left as it was.
            DataTable table = m_table;				// alias

            // ランキング表作成
            // 
            // ＜仕様について＞
            // 順位の漏れが発生しないように、順位表は元テーブル同様のスキーマで作成する。
            // ただし、表描画で縦縞・横縞の指定があっても順位からは読み取れないが仕方なし
            m_rankingTable = new DataTable();
            // New tables are made on every call, so no rows or columns remain from an earlier
            // conversion.
            DataTable rankingTable = m_rankingTable;				// alias

            // チャート用表：構造決定
            DataColumn column = new DataColumn();
            // The label column is called name here but legend in the multi-numeric converters.
            // GetDataStringAt relies only on it being the first column.
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);

            // 順番はColDataItemsの順番に並んでいる。 
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            // ChartSwitchSelection picks the one cross-table column shown. Its index becomes the
            // caption and its name the value column name, and a name equal to "name" would make
            // Columns.Add throw DuplicateNameException, because DataTable column names must be
            // unique.
            int colId = m_spec.ChartSwitchSelection;
            column.Caption = Convert.ToString(colId);
            column.ColumnName = colDataList[colId].Name;
            table.Columns.Add(column);

            // ランキング用表：構造決定（以下で定義するランキング表のカラムはrowだけ。チャートと列数を対応させるため、どうしようもない）
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            rankingTable.Columns.Add(column);

            // 順番はColDataItemsの順番に並んでいる。 
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.Caption = Convert.ToString(colId);
            // The ranking table copies the chart table's schema column for column, so the same row
            // and column index address a value and its rank.
            column.ColumnName = colDataList[colId].Name;
            rankingTable.Columns.Add(column);

            // チャート用表：内容決定
            DataRow row;
            // Only the first selected numeric item is charted. Its value and rank matrices are
            // both indexed [row, column].
            int numId = m_spec.NumSelection.GetSelectedNumId(0);
            double[,] innerValues = ctn.GetInnerValues(numId);
            int[,] rankingValues = ctn.Rankings[numId];
            // The total is a field that lives across calls, so it is reset before the loop adds
            // this table's values.
            m_totalForDoughnut = 0d;
            bool existsValidItem = false;
            for (int i = 0; i < rowCount; i++)
            {
                row = table.NewRow();
                row["name"] = rowDataList[i].Name; // 行名を項目として扱う														// フィールド１設定
                // Reads [row i, chosen column], one cell per slice.
                double val = innerValues[i, colId];
                // A NaN cell becomes 0 so its row is still added and the slice indices stay equal
                // to the cross-table row indices. existsValidItem records whether at least one
                // cell held a number.
                if (double.IsNaN(val))
                {
                    val = 0;	// セミドーナツ・円グラフは話は別だが
                }
                else
                {
                    existsValidItem = true;
                }
                // Nagative Nullがあり得るので、ABS設定は忘れずに。
                row[colDataList[colId].Name] = (val >= 0.0d) ? val : -val;
                // The total adds val after the NaN-to-zero step and before the absolute value is
                // taken. For example, cells 3, NaN and 5 store slices 3, 0 and 5, and a total of
                // 8.
                m_totalForDoughnut += val;				// NaN or ABS:RELEXED_SWITCH_OFF

                // 以下、ランキング用表：内容決定
                table.Rows.Add(row);
                // まずはランキングが存在しない場合を定義
                // ただしここでのデータの存在しないは値がNullであるセルを含む。
                row = rankingTable.NewRow();
                // The ranking row gets the same label, so both tables have matching rows in the
                // same order.
                row["name"] = rowDataList[i].Name; // 行名を項目として扱う														// フィールド１設定
                // このままのスキーマにおいて、EXISTSとABSENTを区別できない欠点あり							// フィールド１設定
                if (ctn.IsRankingEnabled(numId))
                {
                    // The int rank is stored in the Double column. When ranking is off for the
                    // item, the cell stays DBNull, which GetRankingStringAt shows as empty.
                    row[colDataList[colId].Name] = rankingValues[i, colId];
                }
                rankingTable.Rows.Add(row);
            }
            // The check runs after both tables are fully built. If every cell was NaN, the fields
            // already hold all-zero tables when the exception is thrown.
            if (!existsValidItem)
            {
                //要求が「nullデータがあっても、プロットする」だけならば、UltraChartの機能で対応可能だけれど、
                //そうではなさそう。「整合性ある表ではないので、エラーを出すべし」のようだ。
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
        /// <summary>
        /// クロス集計表をグラフ化に適したデータ・テーブルへ変換します。（RowColumnSwitchOn, 数値項目一つ, チャート・パーツは「策定値」２つ）
        /// </summary>
        protected void ConvertForPieRCSOnSingleNum()
        {
            // Transposed form of ConvertForPieRCSOffSingleNum: the slices are columns and the
            // fixed index is a row.
            CCrossTableContents ctn = ((CChartSourceCross)m_source).CrossTable;
            int rowCount = ctn.RowDataList.Count;
            int colCount = ctn.ColDataList.Count;
            List<CDataUnit> rowDataList = ctn.RowDataList;
            List<CDataUnit> colDataList = ctn.ColDataList;

            // チャート表作成
            m_tableRCSwitched = new DataTable();
            // Writes only the switched chart and ranking fields, leaving the unswitched tables as
            // they were.
            DataTable tableRswitched = m_tableRCSwitched;	// alias

            // ランキング表作成
            // 
            // ＜仕様について＞
            // 順位の漏れが発生しないように、順位表は元テーブル同様のスキーマで作成する。
            // ただし、表描画で縦縞・横縞の指定があっても順位からは読み取れないが仕方なし
            m_rankingTableRCSwitched = new DataTable();
            DataTable rankingTableRswitched = m_rankingTableRCSwitched;		// alias

            // チャート用表：構造決定
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            tableRswitched.Columns.Add(column);

            // Rows自体は行軸によるデータ項目が並んでいる。
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            // ChartSwitchSelection is a row index here. That row's name heads the value column,
            // and its index becomes the caption.
            int rowId = m_spec.ChartSwitchSelection;
            column.Caption = Convert.ToString(rowId);
            column.ColumnName = rowDataList[rowId].Name;
            tableRswitched.Columns.Add(column);

            // ランキング用表：構造決定
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            rankingTableRswitched.Columns.Add(column);

            // Rows自体は行軸によるデータ項目が並んでいる。
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.Caption = Convert.ToString(rowId);
            column.ColumnName = rowDataList[rowId].Name;
            // The ranking table repeats the chart table's schema, so the two line up cell for
            // cell, as in the unswitched converter.
            rankingTableRswitched.Columns.Add(column);

            // チャート用表：内容決定
            DataRow row;
            // As in the unswitched version, only the first selected numeric item is charted.
            int numId = m_spec.NumSelection.GetSelectedNumId(0);
            double[,] innerValues = ctn.GetInnerValues(numId);
            int[,] rankingValues = ctn.Rankings[numId];
            m_totalForDoughnut = 0d;
            bool existsValidItem = false;
            for (int i = 0; i < colCount; i++)
            {
                row = tableRswitched.NewRow();
                row["name"] = colDataList[i].Name; // 行名を項目として扱う														// フィールド１設定
                // Reads [rowId, i], so slice i is column i of the chosen row, the order
                // DetectRowColumnFromEventArg assumes for switched single-numeric events.
                double val = innerValues[rowId, i];
                // NaN becomes 0 and keeps its slice, so slice index i still equals column index i.
                if (double.IsNaN(val))
                {
                    val = 0;	// セミドーナツ・円グラフは話は別だが
                }
                else
                {
                    existsValidItem = true;
                }
                
                // Nagative Nullがあり得るので、ABS設定は忘れずに。
                row[rowDataList[rowId].Name] = (val >= 0.0d) ? val : -val;
                // Adds the NaN-zeroed, signed value. For example, columns 2, NaN and 4 give slices
                // 2, 0 and 4 and a total of 6.
                m_totalForDoughnut += val;

                tableRswitched.Rows.Add(row);
                // ランキング用表：内容決定
                row = rankingTableRswitched.NewRow();
                row["name"] = colDataList[i].Name; // 行名を項目として扱う														// フィールド１設定
                if (ctn.IsRankingEnabled(numId))
                {
                    // このままのスキーマにおいて、EXISTSとABSENTを区別できない欠点あり
                    row[rowDataList[rowId].Name] = rankingValues[rowId, i];
                }
                // The ranking row is added for every column even when its rank cell stays DBNull,
                // keeping row counts equal across the two tables.
                rankingTableRswitched.Rows.Add(row);
            }
            // Thrown only when every column of the chosen row was NaN.
            if (!existsValidItem)
            {
                //要求が「nullデータがあっても、プロットする」だけならば、UltraChartの機能で対応可能だけれど、
                //そうではなさそう。「整合性ある表ではないので、エラーを出すべし」のようだ。
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        #region セミドーナツ・テーブルコンバータ

        /// <summary>
        /// クロス集計表をグラフ化に適したデータ・テーブルへ変換します。（RowColumnSwitchOff, 数値項目複数, チャート・パーツは「策定値」２つ）
        /// </summary>
        protected void ConvertForPieRCSOffMultiNumRow()
        {
            // DataSourceは、モデル（表集計結果）を「直接」参照しないように、
            // いったんDataTableクラス経由でDataSourceに接した方が安全だし、柔軟性も上がる。
            // （ChartPartsTableへ、適切な属性〔縦項目名、横項目名（列ラベル）〕、値〔値１、値２、...〕を設定するだけ）
            CCrossTableContents ctn = ((CChartSourceCross)m_source).CrossTable;
            // One slice is made per selected numeric item, all from a single cross-table cell.
            int rowCount = ctn.RowDataList.Count;
            int colCount = ctn.ColDataList.Count;
            List<CDataUnit> rowDataList = ctn.RowDataList;
            List<CDataUnit> colDataList = ctn.ColDataList;
            List<CNumDataItem> numDataItems = ctn.NumDataItems;
            int numDataItemCount = numDataItems.Count;

            // チャート表作成
            m_table = new DataTable();
            DataTable table = m_table;				// alias

            // ランキング表作成
            m_rankingTable = new DataTable();
            DataTable rankingTable = m_rankingTable;				// alias

            // Matrices are fetched for every numeric item, selected or not, so innerValuesList and
            // rankingValuesList are indexed by numeric item id rather than by selection position.
            List<double[,]> innerValuesList = new List<double[,]>();
            List<int[,]> rankingValuesList = new List<int[,]>();

            // innerValues配列をデータ項目数だけ用意
            // ランキング表をデータ項目数だけ用意
            for (int iItem = 0; iItem < numDataItemCount; iItem++)
            {
                innerValuesList.Add(ctn.GetInnerValues(iItem));
                rankingValuesList.Add(ctn.Rankings[iItem]);
                bool dummy = m_spec.NumSelection.Selected(iItem);
            }

            // The value column is named after the numeric index colId. It can't clash with the
            // legend column name.
            table.Columns.Add("legend", System.Type.GetType("System.String"));
            rankingTable.Columns.Add("legend", System.Type.GetType("System.String"));

            // ChartSwitchSelection is the fixed column index of the cell read for every slice.
            int colId = m_spec.ChartSwitchSelection; // 系列ＩＤ

            table.Columns.Add(colId.ToString(), System.Type.GetType("System.Double"));       // 凡例
            rankingTable.Columns.Add(colId.ToString(), System.Type.GetType("System.Double"));       // 凡例

            // The orders of the selected items limit the min/max lookups below to the charted
            // items.
            List<int> selectedNumDataOrders = m_spec.NumSelection.ExtractSelectedOrders(numDataItems);

            int rowId = m_spec.ItemSelection; // 行ＩＤ
            // -1 selects the total: rowId becomes rowCount and m_minMaxCurrent comes from the
            // total-row range. For example, with 4 rows, index 4 is read. Any other value reads
            // that row and takes its range. Only the multi-numeric converters set m_minMaxCurrent.
            if (rowId == -1)
            {
                rowId = rowCount;
                m_minMaxCurrent = ctn.GetMinMaxValueTotalRow(selectedNumDataOrders);
            }
            else
            {
                m_minMaxCurrent = ctn.GetMinMaxValueSpecifiedRow(rowId, selectedNumDataOrders);
            }

            DataRow row;
            DataRow rankingRow;
            m_totalForDoughnut = 0d;
            bool existsValidItem = false;
            for (int iItem = 0; iItem < numDataItemCount; iItem++)
            {
                // Unselected items add no row, so chart row k is the k-th selected item. This is
                // the Row = iItem that the ranking labels rely on.
                if (!m_spec.NumSelection.Selected(iItem)) continue;

                // チャート用表：構造決定
                row = table.NewRow();
                row["legend"] = numDataItems[iItem].Name; // 凡例を項目として扱う

                rankingRow = rankingTable.NewRow();
                rankingRow["legend"] = numDataItems[iItem].Name; // 凡例を項目として扱う

                // Each selected item contributes its own matrix's value at the same [rowId, colId]
                // cell.
                double val = innerValuesList[iItem][rowId, colId];

                // NegativeがあるのでABS設定は忘れずに。
                if (double.IsNaN(val))
                {
                    val = 0;	// セミドーナツ・円グラフは話は別だが
                }
                else
                {
                    existsValidItem = true;
                }
                row[colId.ToString()] = (val >= 0.0d) ? val : -val;
                // Ranking is enabled per numeric item. When it is off, the rank cell stays DBNull.
                if (ctn.IsRankingEnabled(iItem))
                {
                    rankingRow[colId.ToString()] = rankingValuesList[iItem][rowId, colId];
                }
                // The signed, NaN-zeroed value is added to the total. For example, items holding
                // 10 and NaN give slices 10 and 0 and a total of 10.
                m_totalForDoughnut += val;

                table.Rows.Add(row);
                rankingTable.Rows.Add(rankingRow);
            }
            // Thrown when every selected item's cell was NaN, or when no item was selected, since
            // existsValidItem then stays false.
            if (!existsValidItem)
            {
                //要求が「nullデータがあっても、プロットする」だけならば、UltraChartの機能で対応可能だけれど、
                //そうではなさそう。「整合性ある表ではないので、エラーを出すべし」のようだ。
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// クロス集計表をグラフ化に適したデータ・テーブルへ変換します。（RowColumnSwitchOn, 数値項目複数, チャート・パーツは「策定値」２つ）
        /// </summary>
        protected void ConvertForPieRCSOnMultiNumRow()
        {
            // DataSourceは、モデル（表集計結果）を「直接」参照しないように、
            // いったんDataTableクラス経由でDataSourceに接した方が安全だし、柔軟性も上がる。
            // （ChartPartsTableへ、適切な属性〔縦項目名、横項目名（列ラベル）〕、値〔値１、値２、...〕を設定するだけ）
            CCrossTableContents ctn = ((CChartSourceCross)m_source).CrossTable;
            // Switched form of ConvertForPieRCSOffMultiNumRow: the same per-item slices, but the
            // cell is addressed [ChartSwitchSelection, ItemSelection].
            int rowCount = ctn.RowDataList.Count;
            int colCount = ctn.ColDataList.Count;
            List<CDataUnit> rowDataList = ctn.RowDataList;
            List<CDataUnit> colDataList = ctn.ColDataList;
            List<CNumDataItem> numDataItems = ctn.NumDataItems;
            int numDataItemCount = numDataItems.Count;

            // チャート表作成
            m_tableRCSwitched = new DataTable();
            DataTable tableRswitched = m_tableRCSwitched;	// alias

            // ランキング表作成
            m_rankingTableRCSwitched = new DataTable();
            DataTable rankingTableRswitched = m_rankingTableRCSwitched;	// alias

            // These lists are filled for every numeric item, so the loop below can index them by
            // item id.
            List<double[,]> innerValuesList = new List<double[,]>();
            List<int[,]> rankingValuesList = new List<int[,]>();

            // innerValues配列をデータ項目数分用意
            for (int iItem = 0; iItem < numDataItemCount; iItem++)
            {
                innerValuesList.Add(ctn.GetInnerValues(iItem));
                rankingValuesList.Add(ctn.Rankings[iItem]);
                bool dummy = m_spec.NumSelection.Selected(iItem);
            }

            tableRswitched.Columns.Add("legend", System.Type.GetType("System.String"));
            rankingTableRswitched.Columns.Add("legend", System.Type.GetType("System.String"));

            // ChartSwitchSelection is the fixed row here, and its index also names the value
            // column.
            int rowId = m_spec.ChartSwitchSelection; // 行ＩＤ

            tableRswitched.Columns.Add(rowId.ToString(), System.Type.GetType("System.Double"));       // 凡例
            rankingTableRswitched.Columns.Add(rowId.ToString(), System.Type.GetType("System.Double"));       // 凡例

            List<int> selectedNumDataOrders = m_spec.NumSelection.ExtractSelectedOrders(numDataItems);

            int colId = m_spec.ItemSelection; // 列ＩＤ
            // -1 selects the total: colId becomes colCount, one past the last column, and the
            // range comes from the total column. Otherwise the chosen column's range is used.
            if (colId == -1)
            {
                colId = colCount;
                m_minMaxCurrent = ctn.GetMinMaxValueTotalColumn(selectedNumDataOrders);
            }
            else
            {
                m_minMaxCurrent = ctn.GetMinMaxValueSpecifiedColumn(colId, selectedNumDataOrders);
            }


            DataRow row;
            DataRow rankingRow;
            m_totalForDoughnut = 0d;
            bool existsValidItem = false;
            for (int iItem = 0; iItem < numDataItemCount; iItem++)
            {
                // Only selected items become rows, in item order, matching the switched
                // multi-numeric ranking labels.
                if (!m_spec.NumSelection.Selected(iItem)) continue;

                // チャート用表：構造決定
                row = tableRswitched.NewRow();
                row["legend"] = numDataItems[iItem].Name; // 凡例を項目として扱う

                rankingRow = rankingTableRswitched.NewRow();
                rankingRow["legend"] = numDataItems[iItem].Name; // 凡例を項目として扱う


                // Reads the same [rowId, colId] cell from each item's matrix.
                double val = innerValuesList[iItem][rowId, colId];
                // NegativeがあるのでABS設定は忘れずに。
                if (double.IsNaN(val))
                {
                    val = 0;	// セミドーナツ・円グラフは話は別だが
                }
                else
                {
                    existsValidItem = true;
                }
                row[rowId.ToString()] = (val >= 0.0d) ? val : -val;
                // Rank cells are filled only for items with ranking enabled. Any other cell stays
                // DBNull, which is shown as empty.
                if (ctn.IsRankingEnabled(iItem))
                {
                    rankingRow[rowId.ToString()] = rankingValuesList[iItem][rowId, colId];
                }

                // The signed value after the NaN-to-zero step goes into the total, as in the other
                // converters.
                m_totalForDoughnut += val;

                tableRswitched.Rows.Add(row);
                rankingTableRswitched.Rows.Add(rankingRow);
            }
            // Reached when no selected item had a number at the chosen cell.
            if (!existsValidItem)
            {
                //要求が「nullデータがあっても、プロットする」だけならば、UltraChartの機能で対応可能だけれど、
                //そうではなさそう。「整合性ある表ではないので、エラーを出すべし」のようだ。
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// クロス集計表をグラフ化に適したデータ・テーブルへ変換します。（RowColumnSwitchOff, 数値項目複数, チャート・パーツは「策定値」２つ）
        /// </summary>
        protected void ConvertForPieRCSOffMultiNumCol()
        {
            // DataSourceは、モデル（表集計結果）を「直接」参照しないように、
            // いったんDataTableクラス経由でDataSourceに接した方が安全だし、柔軟性も上がる。
            // （ChartPartsTableへ、適切な属性〔縦項目名、横項目名（列ラベル）〕、値〔値１、値２、...〕を設定するだけ）
            CCrossTableContents ctn = ((CChartSourceCross)m_source).CrossTable;
            // One slice is made per cross-table row, for a single numeric item at a fixed column.
            int rowCount = ctn.RowDataList.Count;
            int colCount = ctn.ColDataList.Count;
            List<CDataUnit> rowDataList = ctn.RowDataList;
            List<CDataUnit> colDataList = ctn.ColDataList;
            List<CNumDataItem> numDataItems = ctn.NumDataItems;
            int numDataItemCount = numDataItems.Count;

            // チャート表作成
            m_table = new DataTable();
            DataTable table = m_table;				// alias

            // ランキング表作成
            m_rankingTable = new DataTable();
            DataTable rankingTable = m_rankingTable;				// alias

            // Every item's matrix is fetched so numId, an item id, can index these lists directly.
            List<double[,]> innerValuesList = new List<double[,]>();
            List<int[,]> rankingValuesList = new List<int[,]>();

            // innerValues配列を数値項目数だけ用意
            for (int iItem = 0; iItem < numDataItemCount; iItem++)
            {
                innerValuesList.Add(ctn.GetInnerValues(iItem));
                rankingValuesList.Add(ctn.Rankings[iItem]);
            }

            table.Columns.Add("legend", System.Type.GetType("System.String"));
            rankingTable.Columns.Add("legend", System.Type.GetType("System.String"));

            int rowId = m_spec.ChartSwitchSelection; // 行ＩＤ
            // ChartSwitchSelection is a position among selected items here. GetSelectedNumId turns
            // it into the item id, which both names the value column and chooses the matrix.
            int numId = m_spec.NumSelection.GetSelectedNumId(rowId);
            table.Columns.Add(numId.ToString(), System.Type.GetType("System.Double"));       // 凡例
            rankingTable.Columns.Add(numId.ToString(), System.Type.GetType("System.Double"));       // 凡例

            // The selected orders keep the min/max range to the selected items even though only
            // one item is charted.
            List<int> selectedNumDataOrders = m_spec.NumSelection.ExtractSelectedOrders(numDataItems);

            int colId = m_spec.ItemSelection;
            // -1 becomes colCount, the total column, and takes the total-column range. Otherwise
            // the chosen column's range is used.
            if (colId == -1)
            {
                colId = colCount;
                m_minMaxCurrent = ctn.GetMinMaxValueTotalColumn(selectedNumDataOrders);
            }
            else
            {
                m_minMaxCurrent = ctn.GetMinMaxValueSpecifiedColumn(colId, selectedNumDataOrders);
            }

            DataRow row;
            DataRow rankingRow;
            m_totalForDoughnut = 0d;

            bool existsValidItem = false;
            // Every cross-table row becomes a slice, including NaN rows stored as 0, so DataRow in
            // click events equals the cross-table row.
            for (int iItem = 0; iItem < rowCount; iItem++)
            {
                // チャート用表：構造決定
                row = table.NewRow();
                row["legend"] = rowDataList[iItem].Name; // 凡例を項目として扱う

                rankingRow = rankingTable.NewRow();
                rankingRow["legend"] = rowDataList[iItem].Name; // 凡例を項目として扱う

                // Reads [row iItem, colId] from the chosen item's matrix.
                double val = innerValuesList[numId][iItem, colId];
                // NegativeがあるのでABS設定は忘れずに。
                if (double.IsNaN(val))
                {
                    val = 0;	// セミドーナツ・円グラフは話は別だが
                }
                else
                {
                    existsValidItem = true;
                }
                row[numId.ToString()] = (val >= 0.0d) ? val : -val;
                // Ranking is decided once for the single numeric item, so either every rank cell
                // in this table is filled or none is.
                if (ctn.IsRankingEnabled(numId))
                {
                    rankingRow[numId.ToString()] = rankingValuesList[numId][iItem, colId];
                }

                // The total adds the signed value after the NaN-to-zero step.
                m_totalForDoughnut += val;

                table.Rows.Add(row);
                rankingTable.Rows.Add(rankingRow);
            }
            // Thrown when every row of the chosen column was NaN.
            if (!existsValidItem)
            {
                //要求が「nullデータがあっても、プロットする」だけならば、UltraChartの機能で対応可能だけれど、
                //そうではなさそう。「整合性ある表ではないので、エラーを出すべし」のようだ。
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// クロス集計表をグラフ化に適したデータ・テーブルへ変換します。（RowColumnSwitchOn, 数値項目複数, チャート・パーツは「策定値」２つ）
        /// </summary>
        protected void ConvertForPieRCSOnMultiNumCol()
        {
            // DataSourceは、モデル（表集計結果）を「直接」参照しないように、
            // いったんDataTableクラス経由でDataSourceに接した方が安全だし、柔軟性も上がる。
            // （ChartPartsTableへ、適切な属性〔縦項目名、横項目名（列ラベル）〕、値〔値１、値２、...〕を設定するだけ）
            CCrossTableContents ctn = ((CChartSourceCross)m_source).CrossTable;
            // Switched form of ConvertForPieRCSOffMultiNumCol: the slices are columns, and
            // ItemSelection fixes the row.
            int rowCount = ctn.RowDataList.Count;
            int colCount = ctn.ColDataList.Count;
            List<CDataUnit> rowDataList = ctn.RowDataList;
            List<CDataUnit> colDataList = ctn.ColDataList;
            List<CNumDataItem> numDataItems = ctn.NumDataItems;
            int numDataItemCount = numDataItems.Count;

            // チャート表作成
            m_tableRCSwitched = new DataTable();
            DataTable tableRswitched = m_tableRCSwitched;	// alias

            // ランキング表作成
            m_rankingTableRCSwitched = new DataTable();
            DataTable rankingTableRswitched = m_rankingTableRCSwitched;	// alias

            // Both lists are indexed by numeric item id, so numId selects directly from them.
            List<double[,]> innerValuesList = new List<double[,]>();
            List<int[,]> rankingValuesList = new List<int[,]>();

            // innerValues配列を数値項目数だけ用意
            for (int iItem = 0; iItem < numDataItemCount; iItem++)
            {
                innerValuesList.Add(ctn.GetInnerValues(iItem));
                rankingValuesList.Add(ctn.Rankings[iItem]);
            }

            tableRswitched.Columns.Add("legend", System.Type.GetType("System.String"));
            rankingTableRswitched.Columns.Add("legend", System.Type.GetType("System.String"));

            int rowId = m_spec.ChartSwitchSelection; // 行ＩＤ
            // As in the unswitched version, ChartSwitchSelection is a position among selected
            // items, and it is mapped here to the charted item's id.
            int numId = m_spec.NumSelection.GetSelectedNumId(rowId);
            tableRswitched.Columns.Add(numId.ToString(), System.Type.GetType("System.Double"));       // 凡例
            rankingTableRswitched.Columns.Add(numId.ToString(), System.Type.GetType("System.Double"));       // 凡例

            List<int> selectedNumDataOrders = m_spec.NumSelection.ExtractSelectedOrders(numDataItems);

            // Despite the local name, this index is used as the row, the first index in [colId,
            // iItem].
            int colId = m_spec.ItemSelection; // 列ＩＤ
            if (colId == -1)
            {
                // -1 becomes rowCount, one past the last data row, and takes the total-row range.
                // For example, with 3 rows, index 3 is read.
                colId = rowCount;
                m_minMaxCurrent = ctn.GetMinMaxValueTotalRow(selectedNumDataOrders);
            }
            else
            {
                m_minMaxCurrent = ctn.GetMinMaxValueSpecifiedRow(colId, selectedNumDataOrders);
            }


            DataRow row;
            DataRow rankingRow;

            m_totalForDoughnut = 0d;
            bool existsValidItem = false;
            // Every cross-table column becomes a slice, matching DetectRowColumnFromEventArg,
            // which returns DataRow as the column in this case.
            for (int iItem = 0; iItem < colCount; iItem++)
            {

                // チャート用表：構造決定
                row = tableRswitched.NewRow();
                row["legend"] = colDataList[iItem].Name; // 凡例を項目として扱う

                rankingRow = rankingTableRswitched.NewRow();
                rankingRow["legend"] = colDataList[iItem].Name; // 凡例を項目として扱う

                // Reads [fixed row, column iItem] from the chosen item's matrix.
                double val = innerValuesList[numId][colId, iItem];
                // NegativeがあるのでABS設定は忘れずに。
                if (double.IsNaN(val))
                {
                    val = 0;	// セミドーナツ・円グラフは話は別だが
                }
                else
                {
                    existsValidItem = true;
                }
                row[numId.ToString()] = (val >= 0.0d) ? val : -val;
                // Ranking is enabled or disabled for the whole table at once, because it depends
                // only on numId.
                if (ctn.IsRankingEnabled(numId))
                {
                    rankingRow[numId.ToString()] = rankingValuesList[numId][colId, iItem];
                }
                // The signed, NaN-zeroed value goes into the total, as in the other converters.
                m_totalForDoughnut += val;

                tableRswitched.Rows.Add(row);
                rankingTableRswitched.Rows.Add(rankingRow);
            }
            // Thrown when every column of the fixed row was NaN for the chosen item.
            if (!existsValidItem)
            {
                //要求が「nullデータがあっても、プロットする」だけならば、UltraChartの機能で対応可能だけれど、
                //そうではなさそう。「整合性ある表ではないので、エラーを出すべし」のようだ。
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }


        #endregion セミドーナツ・チャートのための表コンバータ
        #endregion (private) テーブルコンバータ
    }
}
