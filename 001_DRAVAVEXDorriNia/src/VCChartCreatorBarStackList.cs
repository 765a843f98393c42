/*
 * Shared base for stacked charts fed from a list table rather than a cross table. It turns the
 * item-axis orientation from the spec into series-label settings and maps chart event coordinates
 * back to list rows. It also registers a tooltip provider in the label hash and resolves data and
 * ranking strings from the list table, with a row order or accessor that depends on
 * CT_3D_BAR_HOR_STACK.
 */
using System.Collections;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using System.Drawing;
using Infragistics.UltraChart.Shared.Events;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// スタック系リストグラフクリエータの仮想クラス
    /// </summary>
    abstract class VCChartCreatorBarStackList : VCChartCreatorStandardList
    {
        /// <summary>
        /// 数字軸の最大ラベルで必要な数字軸幅
        /// </summary>
        protected int m_numAxisExtent = 0;

        /// <summary>
        /// 項目軸の描画設定
        /// </summary>
        /// <param name="chart">グラフコントロール</param>
        /// <param name="itemAxis">項目軸</param>
        protected override void ProcessItemAxis
            (Infragistics.Win.UltraWinChart.UltraChart chart, AxisAppearance itemAxis)
        {
            // ラベルの種類
            switch (m_spec.ItemAxis.OrientationType)
            {
                // Each named orientation sets the label orientation and ScaleFont; only the custom
                // case also sets an angle and alignment.
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
                    // フォント
                    itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.VerticalRightFacing;
                    // フォント
                    itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
                    // フォント
                    itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    // The configured angle is negated when given to the chart, as FillSceneGraph
                    // in the vertical creator also does.
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Custom;
                    // 軸ラベル角度
                    itemAxis.Labels.SeriesLabels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
                    // フォント
                    itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
                    // ラベルの方向
                    itemAxis.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    // フォント
                    Hashtable hash = m_labelHash;
                    hash.Add("VERT", new CCustomLabelSeries());
                    itemAxis.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.UserDefined;
                    itemAxis.Labels.SeriesLabels.FormatString = "<VERT>";
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
                    itemAxis.Labels.SeriesLabels.OrientationAngle = 0;
                    itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;
                    chart.LabelHash = hash;
                    break;
                // Any other orientation leaves label orientation and font unchanged, and only the
                // colours below apply.
                default:
                    break;
            }
            // 文字色
            Color foreColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            itemAxis.Labels.FontColor = foreColor;
            itemAxis.Labels.SeriesLabels.FontColor = foreColor;
        }

        /// <summary>
        /// データ部分にボタン連動可能な接点情報が入っているかを調べる
        /// </summary>
        /// <param name="e">イベントパラメータ。</param>
        /// <param name="row">抽出された行。</param>
        /// <param name="column">抽出された列。</param>
        /// <returns>呼び出し側の処理を継続するか否かを示す論理値。</returns>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
        {
            // The method always returns true, so callers always continue.
            bool retb = true;
            int myCol = e.DataColumn;

            // 入替機能で使われる
            if (!m_spec.RowColSwitched)
            {
                // Without switching, the chart row is the list row; with switching, DataColumn is
                // shifted down by one. Example: DataColumn 3 gives row 2.
                row = e.DataRow;
            }
            else
            {
                row = myCol - 1;
            }
            // 積み上げの場合はデータの並びが逆になっているので戻す
            if (m_spec.ChartType == EChartType.CT_3D_BAR_HOR_STACK
                && !m_spec.RowColSwitched
                )
            {
                // Only unswitched CT_3D_BAR_HOR_STACK reverses the order. Example: with 5 list
                // rows, chart row 1 maps to 5-1-1=3.
                CListTableContents listTable = ((CChartSourceList)m_source).ListTable;
                row = listTable.DataList.Count - row - 1;
            }
            column = -1; // Listの場合は列はない。

            return retb;
        }

        /// <summary>
        /// ツールチップの作成
        /// </summary>
        /// <param name="chart">グラフオブジェクト</param>
        protected override void ProcessTooltip
            (Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            // Tooltip visibility flags come from the numeric-axis spec, and this creator is passed
            // in so the tooltip object can call back into it.
            CCustomTooltipValue ctv = new CCustomTooltipValue
                (m_spec.NumAxis.VisibleTooltipValue,
                m_spec.NumAxis.VisibleTooltipName,
                m_spec.NumAxis.VisibleTooltipRank,
                0.0,
                this
                );
            // The key must match the "<FOR_DUMMY>" placeholder below, and Hashtable.Add throws if
            // it is already present.
            m_labelHash.Add("FOR_DUMMY", ctv);
            // ツールチップを表示する文字列の指定
            chart.Tooltips.FormatString = "<FOR_DUMMY>";
            // ツールチップのフォント
            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }
        /// <summary>
        /// 列物理名と行物理名により、対象データ文字列を取得
        /// </summary>
        /// <param name="rowContext">データ行のコンテキスト値</param>
        /// <param name="columnContext">データ列のコンテキスト値</param>
        /// <param name="RowItemName">行物理名</param>
        /// <param name="ColumnItemName">列物理名</param>
        /// <returns>文字列</returns>
        public override string GetDataStringAt(int rowContext, int columnContext,
            string RowItemName, string ColumnItemName)
        {
            // Both branches shift columnContext down by one before looking up the list table.
            if (m_spec.ChartType == EChartType.CT_3D_BAR_HOR_STACK)
            {
                return SCSpecElement.GetDataStringOfHor3D
                    (((CChartSourceList)m_source).ListTable, m_spec, rowContext, columnContext - 1);
            }
            else
            {
                return SCSpecElement.GetDataStringOfBar
                    (((CChartSourceList)m_source).ListTable, m_spec, rowContext, columnContext - 1, false);
            }
        }

        /// <summary>
        /// 順位取得のための仮想メソッド
        /// </summary>
        /// <param name="rowContext">ローコンテキストの値（データの行値）</param>
        /// <param name="columnContext">カラムコンテキストの値（データの列値）</param>
        /// <param name="RowItemName">行物理名</param>
        /// <param name="ColumnItemName">列物理名</param>
        /// <returns>データ文字列</returns>
        public override string GetRankingStringAt(int rowContext, int columnContext,
            string RowItemName, string ColumnItemName)
        {
            CListTableContents listTable = ((CChartSourceList)m_source).ListTable;

            // グラフ要素のidを求める
            int id = 0;
            if (!m_spec.RowColSwitched)
            {
                // The numeric element id comes from the shifted column when unswitched, or from
                // the row when switched.
                id = m_spec.NumSelection.GetSelectedNumId(columnContext - 1);
            }
            else
            {
                id = m_spec.NumSelection.GetSelectedNumId(rowContext);
            }
            if (listTable.ListSpec.IsRankingEnabled(id))
            {
                // The cell is unboxed straight to double, so it must hold a double. A rank of zero
                // is shown as an empty string, the same as when ranking is disabled.
                double val = (double)RankingTableForUltraChart.Rows[rowContext][columnContext];
                if (val == 0)
                {
                    return "";
                }
                else
                {
                    return val.ToString();
                }
            }
            else
            {
                return "";
            }
        }
    }
}
