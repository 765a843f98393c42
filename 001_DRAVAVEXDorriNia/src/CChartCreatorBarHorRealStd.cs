/*
 * Turns a cross table into a horizontal bar chart on an Infragistics composite chart. Each Convert
 * method handles one combination of row/column switch and single or multiple selected numerics. It
 * stores the source as CCrossTableDummyValContents in m_crossContents and fills a value table plus
 * a same-shaped ranking table, adding items in reverse index order. DrawChart builds one chart
 * area with four axes and stacks a bar layer and a column layer over shared series. The
 * ProcessValueText methods label bars in the first layer and undo the reversal with Count - index
 * - 1, while the paint and scroll handlers act on the finished chart.
 */
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    internal class CChartCreatorBarHorRealStd : VCChartCreatorBarStd
    {
        protected System.Data.DataTable m_crossDummyTable;
        protected System.Data.DataTable m_crossDummyTableRCSwitched;

        /// <summary>
        /// Reports the composite category. This agrees with DrawChart, which sets
        /// ChartType.Composite and builds its own chart areas and layers instead of relying on a
        /// single built-in chart type.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart
        {
            get
            {
                return EWhichUltraChart.WUC_COMPO;
            }
        }

        /// <summary>
        /// Reads the text collection of layer 0, which DrawChart creates as the BarChart layer. The
        /// cast to BarChartAppearance is valid only for that layer type, and the indexer throws if
        /// no layer exists yet, so every label method must run after DrawChart has added its
        /// layers.
        /// </summary>
        protected override Infragistics.UltraChart.Resources.Appearance.ChartTextCollection GetChartTextCollection()
        {
            return ((Infragistics.UltraChart.Resources.Appearance.BarChartAppearance)m_chart.CompositeChart.ChartLayers[0].ChartTypeAppearance).ChartText;
        }

        /// <summary>
        /// Adds one visible value label per bar to the first layer's text collection; the category
        /// from IdentChartCategory picks the loop shape. Single-numeric categories walk the whole
        /// item grid for the first selected numeric. Multi-numeric categories walk items against
        /// selected numerics at the fixed item given by ItemSelection. Row and Column on each label
        /// are chart-cell positions, while the indexes passed to GetProcessValueTextForNum are
        /// cross-table indexes mirrored with Count - index - 1, matching the last-first order in
        /// which the Convert methods built the tables.
        /// </summary>
        protected override void ProcessValueTextForNum()
        {
            Infragistics.UltraChart.Resources.Appearance.ChartTextCollection chartTextCollection = GetChartTextCollection();
            List<CNumDataItem> listNum = m_crossContents.NumDataItems;
            EChartCategoryFromSpec eChartCategoryFromSpec =
                    IdentChartCategory();

            switch (eChartCategoryFromSpec)
            {

                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    {
                        List<CDataUnit> listCol = m_crossContents.ColDataList;
                        List<CDataUnit> listRow = m_crossContents.RowDataList;
                        // Single-numeric charts show only the first selected numeric, so the one
                        // id from GetSelectedNumId(0) serves every label in the grid.
                        int numid = m_spec.NumSelection.GetSelectedNumId(0);
                        for (int i = 0; i < listCol.Count; i++)
                        {
                            for (int j = 0; j < listRow.Count; j++)
                            {
                                Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                    new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();


                                cta.Visible = true;
                                // Horizontal alignment comes from the spec's value text position.
                                // No vertical alignment is set for value labels, whereas the
                                // ranking labels also centre vertically.
                                cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                // Worked example with 3 columns and 2 rows: the label at Row 0,
                                // Column 0 gets x = 2 and y = 1. It therefore shows the cross cell
                                // at row 1, column 2, the last of each list, which the unswitched
                                // single-numeric Convert placed first in its table.
                                cta.Row = i;
                                cta.Column = j;
                                int x = listCol.Count - i - 1;
                                int y = listRow.Count - j - 1;

                                // In every case of this method, the third argument is drawn from
                                // the row list or its fixed row index, and the fourth from the
                                // column list or its fixed column index. Here that puts the
                                // mirrored row y before the mirrored column x.
                                cta.ItemFormatString = SCSpecElement.GetProcessValueTextForNum(
                                  m_crossContents,
                                  numid, y, x);

                                cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                chartTextCollection.Add(cta);

                            }
                        }
                        break;
                    }

                // With rows and columns switched, the grid runs over cross rows outside and cross
                // columns inside, so label Row follows the row list. x mirrors the row index and y
                // the column index, and they are passed as x then y to keep the row-first argument
                // order.
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    {
                        List<CDataUnit> listRow = m_crossContents.RowDataList;
                        List<CDataUnit> listCol = m_crossContents.ColDataList;

                        int numid = m_spec.NumSelection.GetSelectedNumId(0);
                        for (int i = 0; i < listRow.Count; i++)
                        {
                            for (int j = 0; j < listCol.Count; j++)
                            {
                                Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                    new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                cta.Visible = true;
                                cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                cta.Row = i;
                                cta.Column = j;

                                int x = listRow.Count - i - 1;
                                int y = listCol.Count - j - 1;

                                cta.ItemFormatString = SCSpecElement.GetProcessValueTextForNum(
                                    m_crossContents,
                                    numid, x, y);

                                cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                chartTextCollection.Add(cta);

                            }
                        }

                        break;
                    }

                // Numerics on rows, not switched: each cross column gets one label per selected
                // numeric, and all of them are read at the single row index held in itemSelection.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    {
                        List<CDataUnit> listCol = m_crossContents.ColDataList;
                        List<CNumDataItem> listNumDataItem = m_crossContents.NumDataItems;

                        // selectedCount is needed to mirror the numeric position: the k-th
                        // selected numeric in an item reads the id at
                        // GetSelectedNumId(selectedCount - k - 1).
                        int selectedCount = m_spec.NumSelection.GetSelectedCount();

                        // ItemSelection picks the one item index every label in this case reads.
                        // The -1 replacement with RowDataList.Count gives an index one past the
                        // last row.
                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = m_crossContents.RowDataList.Count;

                        for (int i = 0; i < listCol.Count; i++)         // 項目分繰り返して
                        {
                            int selectedNum = 0;                        // 数値を選択済みに置いて
                            for (int j = 0; j < listNumDataItem.Count; j++)     // 数値分繰り返して
                            {
                                if (m_spec.NumSelection.Selected(j))    // 数値が選択されていたら
                                {
                                    // 表示を追加する
                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    cta.Row = i;
                                    // Column is the count of selected numerics seen so far in this
                                    // item, not j, so unselected numerics leave no gaps. The count
                                    // restarts at 0 for each item.
                                    cta.Column = selectedNum;
                                    int x = listCol.Count - i - 1;
                                    // Example with 3 selected numerics: selectedNum 0 reads the
                                    // third selected id and selectedNum 2 the first, so label
                                    // columns run against the selection order.
                                    int numid = m_spec.NumSelection.GetSelectedNumId(selectedCount - selectedNum - 1);

                                    // Reads the fixed row itemSelection at the mirrored column x;
                                    // with 4 columns, item i = 0 gives x = 3.
                                    cta.ItemFormatString = SCSpecElement.GetProcessValueTextForNum(
                                        m_crossContents,
                                        numid, itemSelection, x);

                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);
                                    selectedNum += 1;

                                }
                            }
                        }

                        break;
                    }

                // Switched variant of the case above: labels run over cross rows, and the fixed
                // index from ItemSelection becomes a column index, defaulting to
                // ColDataList.Count.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    {
                        List<CDataUnit> listRow = m_crossContents.RowDataList;
                        List<CNumDataItem> listNumDataItem = m_crossContents.NumDataItems;

                        int selectedCount = m_spec.NumSelection.GetSelectedCount();

                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = m_crossContents.ColDataList.Count;

                        for (int i = 0; i < listRow.Count; i++)         // 項目分繰り返して
                        {
                            int selectedNum = 0;                        // 数値を選択済みに置いて
                            for (int j = 0; j < listNumDataItem.Count; j++)
                            {
                                if (m_spec.NumSelection.Selected(j))    // 数値が選択されていたら
                                {
                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    cta.Row = i;
                                    cta.Column = selectedNum;
                                    int x = listRow.Count - i - 1;
                                    int numid = m_spec.NumSelection.GetSelectedNumId(selectedCount - selectedNum - 1);
                                    // The row comes from the mirrored index x and the column is
                                    // fixed, the reverse of the unswitched case.
                                    cta.ItemFormatString = SCSpecElement.GetProcessValueTextForNum(
                                        m_crossContents,
                                        numid, x ,itemSelection);

                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);
                                    selectedNum +=1;
                                }
                            }
                        }

                        break;
                    }

                // Numerics in columns, not switched: each selected numeric forms one label row
                // across all cross rows, and every label is read at the fixed column index in
                // itemSelection.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    {

                        List<CNumDataItem> listNumDataItems = m_crossContents.NumDataItems;
                        List<CDataUnit> listRow = m_crossContents.RowDataList;

                        int selectedCount = m_spec.NumSelection.GetSelectedCount();

                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = m_crossContents.ColDataList.Count;

                        // Unlike the row-numeric cases, selectedNum is set once outside the loop.
                        // It advances only after a selected numeric's whole row of labels, so it
                        // becomes the label Row.
                        int selectedNum = 0;                        // 数値を選択済みに置いて
                        for (int i = 0; i < listNumDataItems.Count; i++)
                        {
                            if (m_spec.NumSelection.Selected(i))
                            {
                                // The inner loop covers every cross row for the current numeric,
                                // so one numeric yields listRow.Count labels in one chart row.
                                for (int j = 0; j < listRow.Count; j++)
                                {
                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    cta.Row = selectedNum;
                                    // Column is j unmirrored, while the value index x is mirrored:
                                    // with 3 rows, Column 0 reads cross row 2.
                                    cta.Column = j;
                                    int numid = m_spec.NumSelection.GetSelectedNumId(selectedCount - selectedNum - 1);
                                    int x = listRow.Count - j - 1;
                                    cta.ItemFormatString = SCSpecElement.GetProcessValueTextForNum(
                                        m_crossContents,
                                        numid, x, itemSelection);

                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);


                                }
                                // Advanced once per selected numeric after its row is complete, so
                                // numerics that are not selected leave no empty label row.
                                selectedNum += 1;

                            }
                        }

                        break;
                    }

                // Switched variant: label rows per selected numeric run over cross columns and are
                // read at the fixed row index itemSelection, which defaults to RowDataList.Count.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    {

                        List<CNumDataItem> listNumDataItems = m_crossContents.NumDataItems;
                        List<CDataUnit> listCol = m_crossContents.ColDataList;

                        int selectedCount = m_spec.NumSelection.GetSelectedCount();

                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = m_crossContents.RowDataList.Count;

                        int selectedNum = 0;                            // 数値を選択済みに置いて
                        for (int i = 0; i < listNumDataItems.Count; i++)
                        {
                            if (m_spec.NumSelection.Selected(i))
                            {
                                for (int j = 0; j < listCol.Count; j++)
                                {
                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    cta.Row = selectedNum;
                                    cta.Column = j;
                                    int numid = m_spec.NumSelection.GetSelectedNumId(selectedCount - selectedNum - 1);
                                    int x = listCol.Count - j - 1;
                                    // Passes the fixed row itemSelection first and the mirrored
                                    // column x second.
                                    cta.ItemFormatString = SCSpecElement.GetProcessValueTextForNum(
                                        m_crossContents,
                                        numid, itemSelection, x);

                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);
                                }
                                // Advances only for selected numerics and only after their full
                                // row of labels, keeping Row equal to the selected position.
                                selectedNum += 1;
                            }
                        }

                        break;
                    }


            }
        }

        /// <summary>
        /// Adds name labels at the same grid positions that ProcessValueTextForNum uses.
        /// Single-numeric categories ask GetProcessValueTextForName for each cell's text.
        /// Multi-numeric categories label each bar with the name of its numeric from
        /// DataUnitInfo.NumericDataList. Each case returns directly once its loops finish.
        /// </summary>
        protected override void ProcessValueTextForName()
        {
            Infragistics.UltraChart.Resources.Appearance.ChartTextCollection chartTextCollection = GetChartTextCollection();
            List<CNumDataItem> listNum = m_crossContents.NumDataItems;
            EChartCategoryFromSpec eChartCategoryFromSpec = IdentChartCategory();
            switch (eChartCategoryFromSpec)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    {
                        List<CDataUnit> listCol = m_crossContents.ColDataList;
                        List<CDataUnit> listRow = m_crossContents.RowDataList;
                        // As in the value labels, only the first selected numeric is used for the
                        // whole grid.
                        int numid = m_spec.NumSelection.GetSelectedNumId(0);
                        for (int i = 0; i < listCol.Count; i++)
                        {
                            for (int j = 0; j < listRow.Count; j++)
                            {
                                Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                    new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                cta.Visible = true;
                                cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                cta.Row = i;
                                cta.Column = j;
                                int x = listCol.Count - i - 1;
                                int y = listRow.Count - j - 1;

                                // Uses the same mirrored indexes and the same argument order as
                                // the matching value-label case.
                                cta.ItemFormatString = SCSpecElement.GetProcessValueTextForName(m_crossContents,
                                    numid, y, x);

                                cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                chartTextCollection.Add(cta);

                            }
                        }
                        return;
                    }

                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    {
                        List<CDataUnit> listRow = m_crossContents.RowDataList;
                        List<CDataUnit> listCol = m_crossContents.ColDataList;

                        int numid = m_spec.NumSelection.GetSelectedNumId(0);

                        for (int i = 0; i < listRow.Count; i++)
                        {
                            for (int j = 0; j < listCol.Count; j++)
                            {
                                Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                    new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                cta.Visible = true;
                                cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                cta.Row = i;
                                cta.Column = j;

                                int x = listRow.Count - i - 1;
                                int y = listCol.Count - j - 1;

                                cta.ItemFormatString = SCSpecElement.GetProcessValueTextForName(
                                    m_crossContents,
                                    numid, y, x);

                                cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                chartTextCollection.Add(cta);

                            }
                        }

                        return;
                    }

                // Name labels for numerics on rows: each bar in an item's group is named after its
                // numeric, and labels sit at the same Row and Column as the value labels.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    {
                        List<CDataUnit> listCol = m_crossContents.ColDataList;
                        List<CNumDataItem> listNumDataItem = m_crossContents.NumDataItems;

                        int selectedCount = m_spec.NumSelection.GetSelectedCount();

                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = m_crossContents.RowDataList.Count;

                        for (int i = 0; i < listCol.Count; i++)         // 項目分繰り返して
                        {
                            int selectedNum = 0;                        // 数値を選択済みに置いて
                            for (int j = 0; j < listNumDataItem.Count; j++)     // 数値分繰り返して
                            {
                                if (m_spec.NumSelection.Selected(j))    // 数値が選択されていたら
                                {
                                    // 表示を追加する
                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    cta.Row = i;
                                    cta.Column = selectedNum;
                                    int x = listCol.Count - i - 1;
                                    int numid = m_spec.NumSelection.GetSelectedNumId(selectedCount - selectedNum - 1);
                                    // The text is the name at index j of NumericDataList, which is
                                    // the same full-list index that Selected(j) just tested, not a
                                    // selected-only position.
                                    cta.ItemFormatString = m_spec.DataUnitInfo.NumericDataList[j].Name;

                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);
                                    selectedNum += 1;

                                }
                            }
                        }

                        return;
                    }

                // Switched variant: labels run over cross rows, and each bar again shows the name
                // of the numeric at full-list index j.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    {
                        List<CDataUnit> listRow = m_crossContents.RowDataList;
                        List<CNumDataItem> listNumDataItem = m_crossContents.NumDataItems;

                        int selectedCount = m_spec.NumSelection.GetSelectedCount();

                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = m_crossContents.ColDataList.Count;

                        for (int i = 0; i < listRow.Count; i++)         // 項目分繰り返して
                        {
                            int selectedNum = 0;                        // 数値を選択済みに置いて
                            for (int j = 0; j < listNumDataItem.Count; j++)
                            {
                                if (m_spec.NumSelection.Selected(j))    // 数値が選択されていたら
                                {
                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    cta.Row = i;
                                    cta.Column = selectedNum;
                                    int x = listRow.Count - i - 1;
                                    int numid = m_spec.NumSelection.GetSelectedNumId(selectedCount - selectedNum - 1);
                                    cta.ItemFormatString = m_spec.DataUnitInfo.NumericDataList[j].Name;

                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);
                                    selectedNum += 1;
                                }
                            }
                        }

                        return;
                    }

                // Numerics in columns: every label in a numeric's row shows that numeric's name.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    {

                        List<CNumDataItem> listNumDataItems = m_crossContents.NumDataItems;
                        // Despite its name, listCol holds RowDataList here, so labels in each
                        // numeric row run across cross rows, as in the value-label case.
                        List<CDataUnit> listCol = m_crossContents.RowDataList;

                        int selectedCount = m_spec.NumSelection.GetSelectedCount();

                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = m_crossContents.ColDataList.Count;

                        int selectedNum = 0;                            // 数値を選択済みに置いて
                        for (int i = 0; i < listNumDataItems.Count; i++)
                        {
                            if (m_spec.NumSelection.Selected(i))
                            {
                                for (int j = 0; j < listCol.Count; j++)
                                {
                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    cta.Row = selectedNum;
                                    cta.Column = j;
                                    int numid = m_spec.NumSelection.GetSelectedNumId(selectedCount - selectedNum - 1);
                                    int x = listCol.Count - j - 1;
                                    // Every label in this numeric's row carries the same text: the
                                    // name at full-list index i.
                                    cta.ItemFormatString = m_spec.DataUnitInfo.NumericDataList[i].Name;

                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);
                                }
                                selectedNum += 1;

                            }
                        }

                        return;
                    }

                // Switched variant: each numeric's label row runs over cross columns and repeats
                // that numeric's name.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    {

                        List<CNumDataItem> listNumDataItems = m_crossContents.NumDataItems;
                        List<CDataUnit> listCol = m_crossContents.ColDataList;

                        int selectedCount = m_spec.NumSelection.GetSelectedCount();

                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = m_crossContents.RowDataList.Count;

                        int selectedNum = 0;                            // 数値を選択済みに置いて
                        for (int i = 0; i < listNumDataItems.Count; i++)
                        {
                            if (m_spec.NumSelection.Selected(i))
                            {
                                for (int j = 0; j < listCol.Count; j++)
                                {
                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    cta.Row = selectedNum;
                                    cta.Column = j;
                                    int numid = m_spec.NumSelection.GetSelectedNumId(selectedCount - selectedNum - 1);
                                    int x = listCol.Count - j - 1;
                                    cta.ItemFormatString = m_spec.DataUnitInfo.NumericDataList[i].Name;

                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);
                                }
                                selectedNum += 1;
                            }
                        }

                        return;
                    }
            }
        }

        /// <summary>
        /// Adds labels made of a rank number followed by 位, reading rankings straight from the
        /// source cross table rather than from m_crossContents. Each case skips whole numerics
        /// whose ranking is disabled and individual cells whose ranking is disabled. Labels are
        /// centred vertically as well as aligned by the value text position. Unlike the value
        /// labels, Row and Column are mirrored here, while the ranking grid is indexed in cross
        /// order.
        /// </summary>
        protected override void ProcessValueTextForRanking()
        {
            Infragistics.UltraChart.Resources.Appearance.ChartTextCollection chartTextCollection = GetChartTextCollection();
            CCrossTableContents crossTableContent = ((CChartSourceCross)m_source).CrossTable;
            // Rankings holds one grid per numeric id, indexed row first and column second, as the
            // lookups below show.
            List<int[,]> rankings = crossTableContent.Rankings;
            EChartCategoryFromSpec eChartCategoryFromSpec = IdentChartCategory();
            switch (eChartCategoryFromSpec)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    {
                        List<CDataUnit> listCol = crossTableContent.ColDataList;
                        List<CDataUnit> listRow = crossTableContent.RowDataList;
                        int numId = m_spec.NumSelection.GetSelectedNumId(0);
                        // If the selected numeric has no ranking at all, the method ends without
                        // adding any rank labels.
                        if (false == crossTableContent.IsRankingEnabled(numId)) return;

                        for (int i = 0; i < listCol.Count; i++)
                        {
                            for (int j = 0; j < listRow.Count; j++)
                            {
                                // A disabled cell gets no label and the loop moves on, so the
                                // collection can hold fewer entries than there are bars.
                                if (false == crossTableContent.IsRankingEnabled(numId, j, i)) continue;

                                Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                    new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                cta.Visible = true;
                                cta.VerticalAlign = System.Drawing.StringAlignment.Center;
                                cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                // Example with 3 columns and 2 rows: cell row 0, column 0 goes to
                                // Row 2, Column 1. This is the same mirroring
                                // ProcessValueTextForNum applies to its value indexes.
                                cta.Row = listCol.Count - i - 1;
                                cta.Column = listRow.Count - j - 1;

                                cta.ItemFormatString = rankings[numId][j, i].ToString() + "位";
                                cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                chartTextCollection.Add(cta);
                            }
                        }

                        return;
                    }

                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    {
                        // Switched single-numeric ranking case: the grid and IsRankingEnabled take
                        // cross row i first, and the labels mirror both indexes.
                        List<CDataUnit> listRow = crossTableContent.RowDataList;
                        List<CDataUnit> listCol = crossTableContent.ColDataList;

                        int numId = m_spec.NumSelection.GetSelectedNumId(0);
                        if (false == crossTableContent.IsRankingEnabled(numId)) return;

                        for (int i = 0; i < listRow.Count; i++)
                        {
                            for (int j = 0; j < listCol.Count; j++)
                            {
                                if (false == crossTableContent.IsRankingEnabled(numId, i, j)) continue;

                                Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                    new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                cta.Visible = true;
                                cta.VerticalAlign = System.Drawing.StringAlignment.Center;
                                cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                cta.Row = listRow.Count - i - 1;
                                cta.Column = listCol.Count - j - 1;

                                cta.ItemFormatString = rankings[numId][i, j].ToString() + "位";
                                cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                chartTextCollection.Add(cta);
                            }
                        }

                        return;
                    }

                // Numerics in rows, not switched: shows the ranks of each selected numeric at the
                // fixed row itemSelection, one label per item and numeric.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    {
                        List<CDataUnit> listCol = crossTableContent.ColDataList;
                        List<CNumDataItem> listNumDataItem = crossTableContent.NumDataItems;

                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = crossTableContent.RowDataList.Count;

                        // Counted before the label loop because every label's Column is computed
                        // from the total number of selected numerics.
                        int numberOfDataSeries = 0;                     // 数値を選択済みに置いて
                        for (int j = 0; j < listNumDataItem.Count; j++)     // 数値分繰り返して
                            if (m_spec.NumSelection.Selected(j))    // 数値が選択されていたら
                                numberOfDataSeries++;

                        for (int k = 0; k < listCol.Count; k++)         // 項目分繰り返して
                        {
                            // counter is the position of the current numeric among the selected
                            // ones in this item. It also advances for skipped cells, so a disabled
                            // ranking leaves its column empty instead of shifting later labels.
                            int counter = 0;
                            for (int j = 0; j < listNumDataItem.Count; j++)     // 数値分繰り返して
                            {
                                if (m_spec.NumSelection.Selected(j))    // 数値が選択されていたら
                                {
                                    // The ranking check and lookup use j, the index in the full
                                    // numeric list, together with the fixed row itemSelection and
                                    // the item column k.
                                    if (false == crossTableContent.IsRankingEnabled(j, itemSelection, k)) { counter++; continue; }
                                    // 表示を追加する
                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.VerticalAlign = System.Drawing.StringAlignment.Center;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    cta.Row = listCol.Count - k - 1;
                                    // Example with 3 selected numerics: the first selected numeric
                                    // gets Column 2 and the last gets Column 0, mirroring the
                                    // selection order.
                                    cta.Column = numberOfDataSeries - counter - 1;

                                    cta.ItemFormatString = rankings[j][itemSelection, k].ToString() + "位";
                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);
                                    counter++;

                                }
                            }
                        }

                        return;
                    }

                // Switched variant: ranks are read at the fixed column itemSelection for each
                // cross row k, which defaults to ColDataList.Count.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    {
                        List<CDataUnit> listRow = crossTableContent.RowDataList;
                        List<CNumDataItem> listNumDataItem = crossTableContent.NumDataItems;

                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = crossTableContent.ColDataList.Count;

                        int numberOfDataSeries = 0;                     // 数値を選択済みに置いて
                        for (int j = 0; j < listNumDataItem.Count; j++)     // 数値分繰り返して
                            if (m_spec.NumSelection.Selected(j))    // 数値が選択されていたら
                                numberOfDataSeries++;

                        for (int k = 0; k < listRow.Count; k++)         // 項目分繰り返して
                        {
                            int counter = 0;
                            for (int j = 0; j < listNumDataItem.Count; j++)     // 数値分繰り返して
                            {
                                if (m_spec.NumSelection.Selected(j))    // 数値が選択されていたら
                                {
                                    if (false == crossTableContent.IsRankingEnabled(j, k, itemSelection)) { counter++; continue; }
                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.VerticalAlign = System.Drawing.StringAlignment.Center;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    cta.Row = listRow.Count - k - 1;
                                    cta.Column = numberOfDataSeries - counter - 1;

                                    cta.ItemFormatString = rankings[j][k, itemSelection].ToString() + "位";
                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);
                                    counter++;
                                }
                            }
                        }

                        return;
                    }

                // Numerics in columns, not switched: one label row per selected numeric across
                // cross rows, read at the fixed column itemSelection. Despite its name, listCol
                // holds RowDataList here.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    {

                        List<CNumDataItem> listNumDataItems = crossTableContent.NumDataItems;
                        List<CDataUnit> listCol = crossTableContent.RowDataList;

                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = crossTableContent.ColDataList.Count;

                        int numberOfDataSeries = 0;                     // 数値を選択済みに置いて
                        for (int j = 0; j < listNumDataItems.Count; j++)
                            if (m_spec.NumSelection.Selected(j))
                                numberOfDataSeries++;

                        // selectedNum counts selected numerics across the whole loop and gives the
                        // label Row, mirrored against numberOfDataSeries.
                        int selectedNum = 0;                            // 数値を選択済みに置いて
                        for (int i = 0; i < listNumDataItems.Count; i++)
                        {
                            if (m_spec.NumSelection.Selected(i))
                            {
                                // A selected numeric without ranking still advances selectedNum,
                                // so the rows of later numerics keep their positions.
                                if (false == crossTableContent.IsRankingEnabled(i))
                                {
                                    selectedNum++;
                                    continue;
                                }
                                for (int j = 0; j < listCol.Count; j++)
                                {
                                    // A disabled cell is skipped without affecting other labels,
                                    // since Column comes directly from j.
                                    if (false == crossTableContent.IsRankingEnabled(i, j, itemSelection)) continue;

                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.VerticalAlign = System.Drawing.StringAlignment.Center;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    // Example with 2 selected numerics and 4 cross rows: the first
                                    // numeric's labels land on Row 1, and cross row 0 lands on
                                    // Column 3.
                                    cta.Row = numberOfDataSeries - selectedNum - 1;
                                    cta.Column = listCol.Count - j - 1;

                                    cta.ItemFormatString = rankings[i][j, itemSelection].ToString() + "位";
                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);
                                }
                                selectedNum++;
                            }
                        }

                        return;
                    }

                // Switched variant: label rows per selected numeric run across cross columns at
                // the fixed row itemSelection, which defaults to RowDataList.Count.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    {

                        List<CNumDataItem> listNumDataItems = crossTableContent.NumDataItems;
                        List<CDataUnit> listCol = crossTableContent.ColDataList;

                        int itemSelection = m_spec.ItemSelection;       // 0～項目で選択されている項目位置の数値が必要
                        if (itemSelection == -1)                        // -1は全体が対象なので全体の数値
                            itemSelection = crossTableContent.RowDataList.Count;

                        int numberOfDataSeries = 0;                     // 数値を選択済みに置いて
                        for (int j = 0; j < listNumDataItems.Count; j++)     // 数値分繰り返して
                            if (m_spec.NumSelection.Selected(j))    // 数値が選択されていたら
                                numberOfDataSeries++;

                        int selectedNum = 0;                            // 数値を選択済みに置いて
                        for (int i = 0; i < listNumDataItems.Count; i++)
                        {
                            if (m_spec.NumSelection.Selected(i))
                            {
                                // As in the unswitched case, a numeric without ranking still takes
                                // its row slot.
                                if (false == crossTableContent.IsRankingEnabled(i))
                                {
                                    selectedNum++;
                                    continue;
                                }

                                for (int j = 0; j < listCol.Count; j++)
                                {
                                    if (false == crossTableContent.IsRankingEnabled(i, itemSelection, j)) continue;

                                    Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance cta =
                                        new Infragistics.UltraChart.Resources.Appearance.ChartTextAppearance();
                                    cta.Visible = true;
                                    cta.VerticalAlign = System.Drawing.StringAlignment.Center;
                                    cta.HorizontalAlign = m_spec.GetValueTextPosition();
                                    cta.Row = numberOfDataSeries - selectedNum - 1;
                                    cta.Column = listCol.Count - j - 1;

                                    cta.ItemFormatString = rankings[i][itemSelection, j].ToString() + "位";
                                    cta.ChartTextFont = m_spec.NumAxis.ValueFont;

                                    chartTextCollection.Add(cta);
                                }
                                selectedNum++;
                            }
                        }

                        return;
                    }
            }
        }




        /// <summary>
        /// Builds the data text for one chart cell by handing the cross contents, the spec, the
        /// chart category and both context indexes to SCSpecElement.GetDataStringOfHorBar. That
        /// call does all the index mapping for each category.
        /// </summary>
        public override string GetDataStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            return SCSpecElement.GetDataStringOfHorBar(
                m_crossContents, m_spec, IdentChartCategory(),
                rowContext, columnContext);
        }

        /// <summary>
        /// Reads a rank from the table returned by RankingTableForUltraChart for one chart cell.
        /// ItemArray includes the leading name column, so with several numerics the context column
        /// is mirrored from the end: a row of name plus 3 ranks has length 4, and columnContext 0
        /// reads column 3. With exactly one numeric the column is only shifted past the name
        /// column, so columnContext 0 reads column 1.
        /// </summary>
        public override string GetRankingStringAt(int rowContext, int columnContext,
            string RowItemName, string ColumnItemName)
        {
            int rknColumn = RankingTableForUltraChart.Rows[rowContext].ItemArray.Length - columnContext - 1;
            if (1 == ((CChartSourceCross)m_source).CrossTable.NumDataItems.Count) rknColumn = columnContext + 1;
            // An unset (DBNull) cell, of a numeric without ranking, is shown as an empty string.
            if (RankingTableForUltraChart.Rows[rowContext].IsNull(rknColumn)) return "";
            // The Convert methods type ranking columns as Double, so the unboxing cast matches. A
            // stored rank of 0 is shown as an empty string, like a missing one.
            double rknValue = (double)RankingTableForUltraChart.Rows[rowContext][rknColumn];
            if (rknValue == 0)
                return "";
            else
                return rknValue.ToString();
        }

        /// <summary>
        /// Sets the item axis label orientation from the spec, followed by the label font and
        /// colours. For the columnar style it registers a CCustomLabelSeries under the key VERT in
        /// m_labelHash and sets the label format string to &lt;VERT&gt;. The format token names
        /// that same key, so the two must be changed together.
        /// </summary>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                    // 左を向く垂直
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    // 右を向く垂直
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.VerticalRightFacing;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    // 水平
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    // ユーザー指定
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Custom;
                    // The spec angle is negated for the chart, so a spec angle of 30 becomes -30
                    // on the axis labels.
                    itemAxis.Labels.SeriesLabels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    // 下は再帰モード
                    m_labelHash.Add("VERT", new CCustomLabelSeries());
                    itemAxis.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.Custom;
                    itemAxis.Labels.SeriesLabels.FormatString = "<VERT>";
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
                    itemAxis.Labels.SeriesLabels.OrientationAngle = 0;
                    break;
            }


            // The font is set after the switch for every orientation, so the columnar branch also
            // gets the spec scale font.
            itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;

            {
                // Both label colours come from the main background through GetReverseColor, the
                // same derivation DrawChart uses for all its axes.
                Color revColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
                itemAxis.Labels.FontColor = revColor;
                itemAxis.Labels.SeriesLabels.FontColor = revColor;
            }
        }

        private System.Windows.Forms.Label m_labelCaptionMulti = new System.Windows.Forms.Label();
        /// <summary>
        /// Builds an item axis caption from the cross table's dimension name: the row dimension
        /// when switched, otherwise the column dimension. For a non-standard label kind, the name
        /// is wrapped in 【】 and then replaced by the native drill-down route when one is returned.
        /// For the hierarchy label kind only the last route step is kept. Example: route "A ＞ B"
        /// gives 【A ＞ B】, which splits into 【A and B】, and the loop leaves 【 plus the last piece,
        /// 【B】.
        /// </summary>
        private string SetItemName()
        {
            // The cast throws for a source of another type; only a null m_source reaches the null
            // return.
            CChartSourceCross crossSource = (CChartSourceCross)m_source;

            if (crossSource == null) return null;

            string ciName = m_spec.RowColSwitched ?
                crossSource.CrossTable.CrossSpec.Row.Name :
                crossSource.CrossTable.CrossSpec.Column.Name;

            if (m_spec.ItemAxis.LabelKind != CSpecItemAxis.ELabelKind.LK_STANDARD)
            {
                ciName = "【" + ciName + "】";

                int strlen = 0;
                IntPtr sbRet = IntPtr.Zero;
                // The native helper reports the route through an out pointer and a length, and the
                // string is read as ANSI up to its terminator. A failed call, a zero pointer or an
                // empty string keeps the bracketed dimension name.
                if (CImportHelper.hsmCrossGetDrillDownRouteString(
                    m_spec.RowColSwitched ? CImportHelper.ECrossDir.HSM_ROW : CImportHelper.ECrossDir.HSM_COL,
                    out sbRet, ref strlen) && sbRet != IntPtr.Zero)
                {
                    string strTmp = Marshal.PtrToStringAnsi(sbRet);
                    if (strTmp.Length > 0)
                    {
                        ciName = "【" + strTmp + "】";
                        if (m_spec.ItemAxis.LabelKind == CSpecItemAxis.ELabelKind.LK_HIERARCHY_LABEL)
                        {
                            string[] splitString = ciName.Replace(" ＞ ", "\n").Split('\n');
                            // With a single route step there is nothing to split, and the whole
                            // bracketed route stays as the caption.
                            if (splitString.Count() > 1)
                                foreach (string s in splitString)
                                {
                                    ciName = "【" + s;
                                }
                        }
                    }
                }
            }

            return ciName;
        }

        /// <summary>
        /// Lets the base draw the item, then has SCSpecElement adjust the Y-axis margin line and
        /// update m_nInnerWidth through the ref argument. DrawChart resets that width to 0 before
        /// each build.
        /// </summary>
        public override void ChartDrawItem(object sender, ChartDrawItemEventArgs e)
        {
            base.ChartDrawItem(sender, e);

            SCSpecElement.AdjustYAxisMarginLine(e, ref m_nInnerWidth);
        }

        /// <summary>
        /// Adds custom primitives after the base scene graph is built. These are the item axis, at
        /// the top or in the standard position according to AxisVisibleTop, and the numeric axis.
        /// When enabled, it also adds a vertical target line with its value printed at one end.
        /// Nothing is added while DrawProcessing is set or before a chart exists.
        /// </summary>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph(sender, e);

            if (DrawProcessing || null == m_chart) return;

            if (m_spec.ItemAxis.AxisVisibleTop)
                FillSceneGraphItemAxisYStdTop(sender, e);
            else
                FillSceneGraphItemAxisYStd(sender, e);


            FillSceneGraphNumAxisXStd(sender, e);

            CSpecNumAxis numAxis = m_spec.NumAxis;
            if (numAxis.ShowTargetLine)
            {
                double dtarget = numAxis.TargetValue;
                // With a negative axis minimum, the target is shifted by the same offset that
                // DrawChart's automatic range applies to the hidden numeric axis. For example,
                // minimum -20 and target 30 map at 50 on an axis running from 0.
                if (AxisRange.m_dMin < 0)
                    dtarget -= AxisRange.m_dMin;

                // Both axes come from layer 0's grid. The horizontal position is mapped on the
                // axis stored under key X, and the vertical span on the axis under key Y, inset 15
                // pixels at each end.
                Infragistics.UltraChart.Core.IAdvanceAxis numXYAxis = ((Infragistics.UltraChart.Core.Layers.Layer)m_chart.CompositeChart.ChartLayers[0].ChartLayer).Grid["Y"] as Infragistics.UltraChart.Core.IAdvanceAxis;
                Infragistics.UltraChart.Core.IAdvanceAxis itemXAxis = ((Infragistics.UltraChart.Core.Layers.Layer)m_chart.CompositeChart.ChartLayers[0].ChartLayer).Grid["X"] as Infragistics.UltraChart.Core.IAdvanceAxis;
                int linex = (int)((Infragistics.UltraChart.Core.IMapWindow)itemXAxis).Map(dtarget);
                int liney1 = (int)((Infragistics.UltraChart.Core.IMapWindow)numXYAxis).MapMinimum + 15;
                int liney2 = (int)((Infragistics.UltraChart.Core.IMapWindow)numXYAxis).MapMaximum - 15;


                Infragistics.UltraChart.Core.Primitives.Line primTargetLine = new Infragistics.UltraChart.Core.Primitives.Line(
                    new System.Drawing.Point(linex, liney1), new System.Drawing.Point(linex, liney2), numAxis.TargetLine.LineAppearance.LineStyle);
                primTargetLine.PE.Stroke = numAxis.TargetLine.LineColor;
                primTargetLine.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
                e.SceneGraph.Add(primTargetLine);


                // ターゲットライン上端に値テキスト
                Infragistics.UltraChart.Core.Primitives.Text prText = new Infragistics.UltraChart.Core.Primitives.Text();
                // The label shows the unshifted target value. It is measured with the library's
                // label size routine, and its bounds end at liney1, so the text sits just beyond
                // that end of the line.
                prText.SetTextString(numAxis.TargetValue.ToString());
                System.Drawing.Size sz = System.Drawing.Size.Ceiling(
                    Infragistics.UltraChart.Core.Util.Platform.GetLabelSizePixels(prText.GetTextString(), prText.labelStyle));
                prText.bounds = new System.Drawing.Rectangle(linex, liney1 - sz.Height, sz.Width, sz.Height);
                e.SceneGraph.Add(prText);
            }
        }

        /// <summary>
        /// Passes the event to the base and then, outside drawing and only when layers exist,
        /// copies the new scroll position to layer 0's X or Y axis. In the layers DrawChart builds,
        /// the column layer uses the same AxisItem objects as layer 0, so one update moves both.
        /// </summary>
        public override void Scrolling(object sender, ChartScrollScaleEventArgs e)
        {
            base.Scrolling(sender, e);
            if (DrawProcessing)
                return;

            // Layers are counted first because layer 0 is indexed next.
            if (m_chart.CompositeChart.ChartLayers.Count == 0)
                return;
            if (e.AxisNumber == AxisNumber.X_Axis)
                m_chart.CompositeChart.ChartLayers[0].AxisX.ScrollScale.Scroll = e.NewValue;
            else
                m_chart.CompositeChart.ChartLayers[0].AxisY.ScrollScale.Scroll = e.NewValue;
        }

        /// <summary>
        /// Works like Scrolling but for the scale value: outside drawing it copies the new scale to
        /// layer 0's X or Y axis, which the column layer shares.
        /// </summary>
        public override void Scaling(object sender, ChartScrollScaleEventArgs e)
        {
            base.Scaling(sender, e);
            if (DrawProcessing)
                return;

            if (m_chart.CompositeChart.ChartLayers.Count == 0)
                return;
            if (e.AxisNumber == AxisNumber.X_Axis)
                m_chart.CompositeChart.ChartLayers[0].AxisX.ScrollScale.Scale = e.NewValue;
            else
                m_chart.CompositeChart.ChartLayers[0].AxisY.ScrollScale.Scale = e.NewValue;
        }

        protected List<System.Data.DataTable> m_crossDummyTablesMulti =
            new List<System.Data.DataTable>();          // モデリング用

        protected List<System.Data.DataTable> m_crossDummyTablesRCSwitchedMulti =
            new List<System.Data.DataTable>();          // モデリング用
        
        /// <summary>
        /// Cached item axis extent in pixels, written by SetAxisExtent; 0 stands for not yet
        /// measured.
        /// </summary>
        private int m_itemAxisExtent;                     // 文字領域サイズを保持しておく。
        /// <summary>
        /// Measures on first read. An extent that really comes out as 0 is measured again on every
        /// read.
        /// </summary>
        protected int ItemAxisExtent
        {
            get
            {
                if (0 == m_itemAxisExtent)
                    SetAxisExtent();
                return m_itemAxisExtent;
            }
        }

        /// <summary>
        /// Sizes the chart area's first three axes from text measurements, using a Graphics from
        /// CreateGraphics that is disposed at the end. Axes[0] is the item axis and Axes[1] and
        /// Axes[2] are the two numeric axes, in the order DrawChart adds them, so m_chart must
        /// already hold that chart area. Both extents are capped at 500 pixels.
        /// </summary>
        protected void SetAxisExtent()
        {
            CChartSourceCross crossChartSource = (CChartSourceCross)ChartSource;
            System.Drawing.Graphics g = CreateGraphics();

            // 横向きの場合、文字領域サイズは行(列回転時は列)の最大の文字列サイズに合わせる。
            int iItemAxisExtent = 0;
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    // Vertical labels get three widths of the sample glyph 幅 in the scale font,
                    // whatever the actual label strings are.
                    iItemAxisExtent = (int)g.MeasureString("幅", m_spec.ItemAxis.ScaleFont).Width;
                    iItemAxisExtent *= 3;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    // ユーザー指定角度の場合は、文字列の幅と指定角度のcosを乗算したものにする。
                    double val = m_spec.ItemAxis.OrientationAngle * Math.PI / 180;
                    if (!m_spec.RowColSwitched)
                    {
                        // Without a switch, the cross columns are the items on this axis, so the
                        // widest column string counts; when switched, the widest row string
                        // counts.
                        iItemAxisExtent = (int)crossChartSource.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        iItemAxisExtent = (int)crossChartSource.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    iItemAxisExtent = Math.Abs((int)((double)iItemAxisExtent * Math.Cos(val)));
                    iItemAxisExtent += (int)g.MeasureString("幅", m_spec.ItemAxis.ScaleFont).Width;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    // 水平方向表示のときは文字列の幅が文字領域の幅になる
                    if (!m_spec.RowColSwitched)
                    {
                        iItemAxisExtent = (int)crossChartSource.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    else
                    {
                        iItemAxisExtent = (int)crossChartSource.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
                    }
                    break;

                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    // The columnar style reserves the same three glyph widths as the vertical
                    // styles.
                    iItemAxisExtent = (int)g.MeasureString("幅", m_spec.ItemAxis.ScaleFont).Width;
                    iItemAxisExtent *= 3;
                    break;

            }
            // 単位の高さを追加
            if (m_spec.ItemAxis.AxisVisible)
            {
                int sessyuLabelSize = (int)g.MeasureString("幅", m_spec.ItemAxis.Font).Width;
                // When the axis title is visible, room for one title-font glyph plus 15 pixels of
                // padding is added.
                iItemAxisExtent += sessyuLabelSize + 10 + 5;
            }

            // 500ピクセル以上はありえないけど、保険
            if (iItemAxisExtent >= 500)
                iItemAxisExtent = 500;

            // Stored both on the axis and in the cache read by ItemAxisExtent.
            m_chart.CompositeChart.ChartAreas[0].Axes[0].Extent = iItemAxisExtent;
            m_itemAxisExtent = iItemAxisExtent;

            // 数値軸も文字領域サイズをスケールテキスト高さに合わせる
            int iNumAxisExtent = 0;
            if (m_spec.IsVisibleNumericAxis())
            {
                // Reserves two numeric-axis font heights plus 17 pixels when the numeric axis
                // shows, then 24 pixels in every case. A 12-pixel font height gives 12 + 12 + 17 +
                // 24 = 65.
                iNumAxisExtent = (int)g.MeasureString("高", m_spec.NumAxis.Font).Height;
                iNumAxisExtent += (int)g.MeasureString("高", m_spec.NumAxis.Font).Height + 12 + 5;
            }
            iNumAxisExtent += 24;

            // 500ピクセル以上はありえないけど、保険
            if (iNumAxisExtent >= 500)
                iNumAxisExtent = 500;

            // Both numeric axes, the hidden one and the visible one, get the same extent.
            m_chart.CompositeChart.ChartAreas[0].Axes[1].Extent = iNumAxisExtent;
            m_chart.CompositeChart.ChartAreas[0].Axes[2].Extent = iNumAxisExtent;

            g.Dispose();
        }


        /// <summary>
        /// Single numeric, not switched: cross rows become value columns and cross columns become
        /// data rows, both in reverse index order. For rows R0, R1, R2 and columns C0, C1, the
        /// table has columns name, R2, R1, R0 and rows C1 then C0. The ranking table gets the same
        /// schema and row order, so one cell address works in both. Item names are used as column
        /// names, so duplicate names, or one equal to name, make Columns.Add throw
        /// DuplicateNameException.
        /// </summary>
        protected override void ConvertForRealStdRCSOffSingleNum()
        {
            CCrossTableDummyValContents crossContents =
                new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);

            // Stored before the tables are built; the label methods and GetDataStringAt all read
            // m_crossContents.
            m_crossContents = crossContents;

            int nRowCount = crossContents.RowDataList.Count;
            int nColCount = crossContents.ColDataList.Count;
            List<CDataUnit> listRow = crossContents.RowDataList;
            List<CDataUnit> listCol = crossContents.ColDataList;

            m_table = new System.Data.DataTable();
            System.Data.DataTable table = m_table;
            m_rankingTable = new System.Data.DataTable();
            System.Data.DataTable rankingTable = m_rankingTable;
            System.Data.DataRow row;
            System.Data.DataRow rankingRow;
            System.Data.DataColumn column;

            column = new System.Data.DataColumn();
            // Both tables start with a string key column called name, which DrawChart binds as
            // every series' LabelColumn.
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            rankingTable.Columns.Add(column);

            for (int i = nRowCount - 1; i >= 0; i--)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = Convert.ToString(i);
                column.ColumnName = listRow[i].Name;
                table.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = Convert.ToString(i);
                column.ColumnName = listRow[i].Name;
                rankingTable.Columns.Add(column);
            }

            // Single-numeric charts read only the first selected numeric.
            int selectedNum = m_spec.NumSelection.GetSelectedNumId(0);
            // The values come as a grid indexed row first and column second for the selected
            // numeric, computed against AxisRange. The rankings use the same indexing.
            double[,] values = crossContents.GetDummyNumValue(selectedNum, AxisRange);
            int[,] rankings = crossContents.Rankings[selectedNum];
            bool bHasValidValue = false;
            for (int j = nColCount - 1; j >= 0; j--)
            {
                row = table.NewRow();
                row["name"] = listCol[j].Name;

                rankingRow = rankingTable.NewRow();
                rankingRow["name"] = listCol[j].Name;

                for (int i = 0; i < nRowCount; i++)
                {
                    double item = values[i, j];
                    // NaN cells become DBNull so the chart sees a missing value, and any real
                    // number marks the table as having data.
                    if (double.IsNaN(item))
                        row[listRow[i].Name] = System.DBNull.Value;
                    else
                    {
                        row[listRow[i].Name] = item;
                        bHasValidValue = true;
                    }

                    // Ranking cells are written only when the numeric has ranking. Otherwise they
                    // stay DBNull, which GetRankingStringAt shows as an empty string.
                    if (crossContents.IsRankingEnabled(selectedNum))
                        rankingRow[listRow[i].Name] = rankings[i, j];
                }

                table.Rows.Add(row);
                rankingTable.Rows.Add(rankingRow);

            }

            // Throws when every cell is NaN, and also when there are no rows or columns, after
            // both tables have already been assigned to their fields.
            if (!bHasValidValue)
                throw new CExceptionOfNoData("対象データがありません。");
        }

        /// <summary>
        /// Switched single-numeric version: cross columns become value columns and cross rows
        /// become data rows, both from the last index down, written into the RCSwitched table pair.
        /// </summary>
        protected override void ConvertForRealStdRCSOnSingleNum()
        {
            CCrossTableDummyValContents crossContents =
                new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);

            m_crossContents = crossContents;

            int nRowCount = crossContents.RowDataList.Count;
            int nColCount = crossContents.ColDataList.Count;
            List<CDataUnit> listRow = crossContents.RowDataList;
            List<CDataUnit> listCol = crossContents.ColDataList;

            m_tableRCSwitched = new System.Data.DataTable();
            System.Data.DataTable table = m_tableRCSwitched;
            m_rankingTableRCSwitched = new System.Data.DataTable();
            System.Data.DataTable rankingTable = m_rankingTableRCSwitched;
            System.Data.DataRow row;
            System.Data.DataRow rankingRow;
            System.Data.DataColumn column;

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            rankingTable.Columns.Add(column);

            for (int i = nColCount - 1; i >= 0; i--)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = Convert.ToString(i);
                column.ColumnName = listCol[i].Name;
                table.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = Convert.ToString(i);
                column.ColumnName = listCol[i].Name;
                rankingTable.Columns.Add(column);
            }

            int selectedNum = m_spec.NumSelection.GetSelectedNumId(0);
            double[,] values = crossContents.GetDummyNumValue(selectedNum, AxisRange);
            int[,] rankings = crossContents.Rankings[selectedNum];
            bool bHasValidValue = false;
            // Example with rows R0, R1 and columns C0, C1, C2: the table has columns name, C2, C1,
            // C0 and rows R1 then R0.
            for (int i = nRowCount - 1; i >= 0; i--)
            {
                row = table.NewRow();
                row["name"] = listRow[i].Name;

                rankingRow = rankingTable.NewRow();
                rankingRow["name"] = listRow[i].Name;


                for (int j = 0; j < nColCount; j++)
                {
                    double item = values[i, j];
                    if (double.IsNaN(item))
                        row[listCol[j].Name] = System.DBNull.Value;
                    else
                    {
                        row[listCol[j].Name] = item;
                        bHasValidValue = true;
                    }


                    if (crossContents.IsRankingEnabled(selectedNum))
                        rankingRow[listCol[j].Name] = rankings[i, j];
                }

                table.Rows.Add(row);
                rankingTable.Rows.Add(rankingRow);

            }

            if (!bHasValidValue)
                throw new CExceptionOfNoData("対象データがありません。");
        }

        /// <summary>
        /// Numerics on rows, not switched: each selected numeric becomes a value column in
        /// NumDataItems order, and each cross column becomes a data row, last first. Every value is
        /// read at the single cross row given by ItemSelection, or at index RowDataList.Count when
        /// that is -1.
        /// </summary>
        protected override void ConvertForRealStdRCSOffMultiNumRow()
        {
            CCrossTableDummyValContents crossContents =
                new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);

            m_crossContents = crossContents;

            int nRowCount = crossContents.RowDataList.Count;
            int nColCount = crossContents.ColDataList.Count;
            List<CDataUnit> listCol = crossContents.ColDataList;
            List<CNumDataItem> listNumItem = crossContents.NumDataItems;
            int nNumCount = listNumItem.Count;

            m_table = new System.Data.DataTable();
            System.Data.DataTable table = m_table;
            m_rankingTable = new System.Data.DataTable();
            System.Data.DataTable rankingTable = m_rankingTable;
            System.Data.DataRow row;
            System.Data.DataRow rankingRow;
            System.Data.DataColumn column;

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            rankingTable.Columns.Add(column);

            List<double[,]> valuesList = new List<double[,]>();
            List<int[,]> rankingsList = new List<int[,]>();

            // Runs on the numeric list before any Selected check in this method.
            m_spec.NumSelection.ExtractSelectedOrders(crossContents.NumDataItems);
            long itemSelection = m_spec.ItemSelection;
            if (itemSelection == -1)
                itemSelection = nRowCount;

            // Values and rankings are fetched for every numeric, selected or not, so the list
            // index equals the numeric's position in NumDataItems.
            for (int i = 0; i < nNumCount; i++)
            {
                double[,] values = crossContents.GetDummyNumValue(i, AxisRange);
                valuesList.Add(values);

                int[,] rankings = crossContents.Rankings[i];
                rankingsList.Add(rankings);

                // Only selected numerics get a column in each table, added in ascending
                // NumDataItems order.
                if (m_spec.NumSelection.Selected(i))
                {
                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.Double");
                    column.Caption = Convert.ToString(i);
                    column.ColumnName = listNumItem[i].Name;
                    table.Columns.Add(column);

                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.Double");
                    column.Caption = Convert.ToString(i);
                    column.ColumnName = listNumItem[i].Name;
                    rankingTable.Columns.Add(column);
                }
            }

            bool bHasValidValue = false;
            for (int j = nColCount - 1; j >= 0; j--)
            {
                row = table.NewRow();
                row["name"] = listCol[j].Name;

                rankingRow = rankingTable.NewRow();
                rankingRow["name"] = listCol[j].Name;

                for (int i = 0; i < nNumCount; i++)
                {
                    if (m_spec.NumSelection.Selected(i))
                    {
                        // Example: ItemSelection 1 reads cross row 1 of each selected numeric for
                        // the column at j.
                        double item = valuesList[i][itemSelection, j];
                        if (double.IsNaN(item))
                            row[listNumItem[i].Name] = System.DBNull.Value;
                        else
                        {
                            row[listNumItem[i].Name] = item;
                            bHasValidValue = true;
                        }

                        if (crossContents.IsRankingEnabled(i))
                            rankingRow[listNumItem[i].Name] = rankingsList[i][itemSelection, j];
                    }
                }

                table.Rows.Add(row);
                rankingTable.Rows.Add(rankingRow);

            }

            if (!bHasValidValue)
                throw new CExceptionOfNoData("対象データがありません。");
        }

        /// <summary>
        /// Numerics on columns, not switched: cross rows become value columns in ascending order,
        /// and each selected numeric becomes a data row, last numeric first. Values are read at the
        /// fixed cross column from ItemSelection, or at ColDataList.Count for -1.
        /// </summary>
        protected override void ConvertForRealStdRCSOffMultiNumCol()
        {
            CCrossTableDummyValContents crossContents =
                new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);

            m_crossContents = crossContents;

            int nRowCount = crossContents.RowDataList.Count;
            int nColCount = crossContents.ColDataList.Count;
            List<CDataUnit> listRow = crossContents.RowDataList;
            List<CNumDataItem> listNumItem = crossContents.NumDataItems;
            int nNumCount = listNumItem.Count;

            m_table = new System.Data.DataTable();
            System.Data.DataTable table = m_table;
            m_rankingTable = new System.Data.DataTable();
            System.Data.DataTable rankingTable = m_rankingTable;
            System.Data.DataRow row;
            System.Data.DataRow rankingRow;
            System.Data.DataColumn column;

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            rankingTable.Columns.Add(column);

            List<double[,]> valuesList = new List<double[,]>();
            List<int[,]> rankingsList = new List<int[,]>();

            m_spec.NumSelection.ExtractSelectedOrders(crossContents.NumDataItems);
            long itemSelection = m_spec.ItemSelection;
            if (itemSelection == -1)
                itemSelection = nColCount;

            for (int i = 0; i < nNumCount; i++)
            {
                double[,] values = crossContents.GetDummyNumValue(i, AxisRange);
                valuesList.Add(values);
                int[,] rankings = crossContents.Rankings[i];
                rankingsList.Add(rankings);
            }

            // The row-name columns are added first to last here, unlike in the single-numeric
            // conversions.
            for (int j = 0; j < nRowCount; j++)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = Convert.ToString(j);
                column.ColumnName = listRow[j].Name;
                table.Columns.Add(column);

                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = Convert.ToString(j);
                column.ColumnName = listRow[j].Name;
                rankingTable.Columns.Add(column);
            }

            bool bHasValidValue = false;
            // Numerics are visited last first, and unselected ones add no row to either table.
            for (int i = nNumCount - 1; i >= 0; i--)
            {
                if (m_spec.NumSelection.Selected(i))
                {
                    row = table.NewRow();
                    row["name"] = listNumItem[i].Name;

                    rankingRow = rankingTable.NewRow();
                    rankingRow["name"] = listNumItem[i].Name;

                    for (int j = 0; j < nRowCount; j++)
                    {
                        double item = valuesList[i][j, itemSelection];
                        if (double.IsNaN(item))
                            row[listRow[j].Name] = System.DBNull.Value;
                        else
                        {
                            row[listRow[j].Name] = item;
                            bHasValidValue = true;
                        }

                        if (crossContents.IsRankingEnabled(i))
                            rankingRow[listRow[j].Name] = rankingsList[i][j, itemSelection];
                    }

                    table.Rows.Add(row);
                    rankingTable.Rows.Add(rankingRow);
                }
            }

            if (!bHasValidValue)
                throw new CExceptionOfNoData("対象データがありません。");
        }

        /// <summary>
        /// Switched, numerics on rows: selected numerics become value columns and cross rows become
        /// data rows, last first. Each value is read at the fixed cross column from ItemSelection,
        /// which defaults to ColDataList.Count.
        /// </summary>
        protected override void ConvertForRealStdRCSOnMultiNumRow()
        {
            CCrossTableDummyValContents crossContents =
                new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);

            m_crossContents = crossContents;

            int nRowCount = crossContents.RowDataList.Count;
            int nColCount = crossContents.ColDataList.Count;
            List<CDataUnit> listRow = crossContents.RowDataList;
            List<CDataUnit> listCol = crossContents.ColDataList;
            List<CNumDataItem> listNumItem = crossContents.NumDataItems;
            int nNumCount = listNumItem.Count;

            m_tableRCSwitched = new System.Data.DataTable();
            System.Data.DataTable table = m_tableRCSwitched;
            m_rankingTableRCSwitched = new System.Data.DataTable();
            System.Data.DataTable rankingTable = m_rankingTableRCSwitched;
            System.Data.DataRow row;
            System.Data.DataRow rankingRow;
            System.Data.DataColumn column;

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            rankingTable.Columns.Add(column);

            List<double[,]> valuesList = new List<double[,]>();
            List<int[,]> rankingsList = new List<int[,]>();

            m_spec.NumSelection.ExtractSelectedOrders(crossContents.NumDataItems);
            long itemSelection = m_spec.ItemSelection;
            if (itemSelection == -1)
                itemSelection = nColCount;

            for (int i = 0; i < nNumCount; i++)
            {
                double[,] values = crossContents.GetDummyNumValue(i, AxisRange);
                valuesList.Add(values);

                int[,] rankings = crossContents.Rankings[i];
                rankingsList.Add(rankings);

                if (m_spec.NumSelection.Selected(i))
                {
                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.Double");
                    column.Caption = Convert.ToString(i);
                    column.ColumnName = listNumItem[i].Name;
                    table.Columns.Add(column);

                    column = new System.Data.DataColumn();
                    column.DataType = System.Type.GetType("System.Double");
                    column.Caption = Convert.ToString(i);
                    column.ColumnName = listNumItem[i].Name;
                    rankingTable.Columns.Add(column);
                }
            }
            bool bHasValidValue = false;
            for (int j = nRowCount - 1; j >= 0; j--)
            {
                row = table.NewRow();
                row["name"] = listRow[j].Name;

                rankingRow = rankingTable.NewRow();
                rankingRow["name"] = listRow[j].Name;

                for (int i = 0; i < nNumCount; i++)
                {
                    if (m_spec.NumSelection.Selected(i))
                    {
                        double item = valuesList[i][j, itemSelection];
                        if (double.IsNaN(item))
                            row[listNumItem[i].Name] = System.DBNull.Value;
                        else
                        {
                            row[listNumItem[i].Name] = item;
                            bHasValidValue = true;
                        }

                        if (crossContents.IsRankingEnabled(i))
                            rankingRow[listNumItem[i].Name] = rankingsList[i][j, itemSelection];
                    }
                }

                table.Rows.Add(row);
                rankingTable.Rows.Add(rankingRow);

            }

            if (!bHasValidValue)
                throw new CExceptionOfNoData("対象データがありません。");
        }

        /// <summary>
        /// Switched, numerics on columns: cross columns become value columns in ascending order and
        /// selected numerics become data rows, last first. Each value is read at the fixed cross
        /// row from ItemSelection, which defaults to RowDataList.Count.
        /// </summary>
        protected override void ConvertForRealStdRCSOnMultiNumCol()
        {
            CCrossTableDummyValContents crossContents =
                new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);

            m_crossContents = crossContents;

            int nRowCount = crossContents.RowDataList.Count;
            int nColCount = crossContents.ColDataList.Count;
            List<CDataUnit> listCol = crossContents.ColDataList;
            List<CNumDataItem> listNumItem = crossContents.NumDataItems;
            int nNumCount = listNumItem.Count;

            m_tableRCSwitched = new System.Data.DataTable();
            System.Data.DataTable table = m_tableRCSwitched;
            m_rankingTableRCSwitched = new System.Data.DataTable();
            System.Data.DataTable rankingTable = m_rankingTableRCSwitched;
            System.Data.DataRow row;
            System.Data.DataRow rankingRow;
            System.Data.DataColumn column;

            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            table.Columns.Add(column);
            column = new System.Data.DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.Caption = "列";
            column.ColumnName = "name";
            rankingTable.Columns.Add(column);

            List<double[,]> valuesList = new List<double[,]>();
            List<int[,]> rankingsList = new List<int[,]>();

            m_spec.NumSelection.ExtractSelectedOrders(crossContents.NumDataItems);
            long itemSelection = m_spec.ItemSelection;
            if (itemSelection == -1)
                itemSelection = nRowCount;

            for (int i = 0; i < nNumCount; i++)
            {
                double[,] values = crossContents.GetDummyNumValue(i, AxisRange);
                valuesList.Add(values);
                int[,] rankings = crossContents.Rankings[i];
                rankingsList.Add(rankings);
            }

            for (int j = 0; j < nColCount; j++)
            {
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = Convert.ToString(j);
                column.ColumnName = listCol[j].Name;
                table.Columns.Add(column);
                column = new System.Data.DataColumn();
                column.DataType = System.Type.GetType("System.Double");
                column.Caption = Convert.ToString(j);
                column.ColumnName = listCol[j].Name;
                rankingTable.Columns.Add(column);
            }

            bool bHasValidValue = false;
            // As in the unswitched version, numerics are walked last first and only selected ones
            // produce rows.
            for (int i = nNumCount - 1; i >= 0; i--)
            {
                if (m_spec.NumSelection.Selected(i))
                {
                    row = table.NewRow();
                    row["name"] = listNumItem[i].Name;

                    rankingRow = rankingTable.NewRow();
                    rankingRow["name"] = listNumItem[i].Name;

                    for (int j = 0; j < nColCount; j++)
                    {
                        double item = valuesList[i][itemSelection, j];
                        if (double.IsNaN(item))
                            row[listCol[j].Name] = System.DBNull.Value;
                        else
                        {
                            row[listCol[j].Name] = item;
                            bHasValidValue = true;
                        }

                        if (crossContents.IsRankingEnabled(i))
                            rankingRow[listCol[j].Name] = rankingsList[i][itemSelection, j];
                    }

                    table.Rows.Add(row);
                    rankingTable.Rows.Add(rankingRow);
                }
            }

            if (!bHasValidValue)
                throw new CExceptionOfNoData("対象データがありません。");
        }

        /// <summary>
        /// Rebuilds the whole composite chart. It splits the control between plot and legend, then
        /// creates one chart area holding the item axis, a hidden numeric axis, the visible numeric
        /// axis and a spacer axis. It binds one NumericSeries per value column of
        /// TableForUltraChart to a bar layer and a column layer that share series and axes. Axis
        /// extents and the legend are set once the layers exist, and DataBind runs last, after
        /// every series has its data source.
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            // Reset before the build; ChartDrawItem recomputes it through AdjustYAxisMarginLine as
            // items are drawn.
            m_nInnerWidth = 0;

            SCSpecElement.SetChartType(chart, ChartType.Composite);
            // パレットはカスタム・ルールにする
            chart.ColorModel.Skin.ApplyRowWise = false;
            chart.ColorModel.ModelStyle = ColorModels.CustomLinear;

            CChartSourceCross crossChartSource = (CChartSourceCross)m_source;

            // Vertical space already used above the plot. The left and right layouts start below
            // it, and the top and bottom layouts split only the height that remains.
            int nAxisExtent = CalcOffsetYAfterSubtitle();

            // チャートと凡例の表示領域を分割する
            int m_chartPanelWidth = 0;
            int m_chartPanelHeight = 0;
            int m_chartPanelLeft = 0;
            int m_chartPanelTop = 0;
            // This is the share of space left to the plot. With the legend shown and a size rate
            // of 0.25 it is 0.75; otherwise the plot keeps the full size.
            float legendSizeRate = 1;
            if (m_spec.Legend.Visible)
                legendSizeRate = (float)(1 - m_spec.Legend.SizeRateInFloat);

            // Example with an 800-pixel-wide chart and a share of 0.75: a left legend gives a
            // 600-pixel panel starting at x 200, and a right legend the same width at x 0. Any
            // location outside these four leaves the panel size at 0.
            switch (m_spec.Legend.Location)
            {
                case CSpecLegend.ELegendLocation.LC_LEFT:
                    m_chartPanelWidth = (int)((float)chart.Width * legendSizeRate);
                    m_chartPanelLeft = chart.Width - m_chartPanelWidth;
                    m_chartPanelHeight = chart.Height - nAxisExtent;
                    m_chartPanelTop = nAxisExtent;
                    break;
                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    m_chartPanelWidth = (int)((float)chart.Width * legendSizeRate);
                    m_chartPanelLeft = 0;
                    m_chartPanelHeight = chart.Height - nAxisExtent;
                    m_chartPanelTop = nAxisExtent;
                    break;
                case CSpecLegend.ELegendLocation.LC_TOP:
                    m_chartPanelWidth = chart.Width - 4;
                    m_chartPanelLeft = 0;
                    m_chartPanelHeight = (int)((float)(chart.Height - nAxisExtent) * legendSizeRate);
                    // With the legend on top, the panel is pushed to the bottom edge of the chart.
                    m_chartPanelTop = chart.Height - m_chartPanelHeight;
                    break;
                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    m_chartPanelWidth = chart.Width - 4;
                    m_chartPanelLeft = 0;
                    m_chartPanelHeight = (int)((float)(chart.Height - nAxisExtent) * legendSizeRate);
                    m_chartPanelTop = nAxisExtent;
                    break;
            }
            // チャートパネル内のオフセットを加味
            m_chartPanelLeft += chart.Border.Thickness;
            m_chartPanelTop += chart.Border.Thickness;

                
            // The 60 pixels added to the width match the extent of ItemAxisDummyForText and are
            // taken off again when the legend is sized. The border is removed from both sides.
            m_chartAreaWidth = m_chartPanelWidth + 60 - chart.Border.Thickness * 2;
            m_chartAreaHeight = m_chartPanelHeight - chart.Border.Thickness * 2;

            // Clearing areas and layers makes every call start from an empty composite chart.
            chart.CompositeChart.ChartAreas.Clear();
            chart.CompositeChart.ChartLayers.Clear();


            //データそーす
            System.Data.DataTable dataforCompo = TableForUltraChart;

            // The colour returned by GetReverseColor for the main background is used for every
            // axis label colour below.
            Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            Infragistics.UltraChart.Resources.Appearance.ChartArea ca1 = new Infragistics.UltraChart.Resources.Appearance.ChartArea();
            ca1.Bounds = new System.Drawing.Rectangle(m_chartPanelLeft, m_chartPanelTop, m_chartAreaWidth, m_chartAreaHeight);
            ca1.Border.Color = Color.Transparent;
            chart.CompositeChart.ChartAreas.Add(ca1);

            // 新しい軸
            AxisItem _yAxis = new AxisItem();                           // 項目軸で、垂直にしておく
            _yAxis.LineThickness = 1;
            // Item axis: string categories along the Y orientation. Its label orientation and font
            // are finished later by ProcessItemAxis.
            _yAxis.OrientationType = AxisNumber.Y_Axis;
            _yAxis.DataType = AxisDataType.String;

            _yAxis.Labels.ItemFormat = AxisItemLabelFormat.None;
            _yAxis.SetLabelAxisType = SetLabelAxisType.ContinuousData;
            _yAxis.Labels.Orientation = TextOrientation.Horizontal;
            _yAxis.ScrollScale.Visible = m_spec.CanScrollAxis;
            _yAxis.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            _yAxis.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            _yAxis.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;

            _yAxis.Labels.SeriesLabels.VerticalAlign = StringAlignment.Center;
            // デフォルト
            _yAxis.Labels.SeriesLabels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;
            // 目盛テキストサイズを１にしておいて、描画時１に戻す
            _yAxis.Labels.Font = new Font("", 1);
            _yAxis.Labels.FontColor = reverseColor;
            _yAxis.Labels.SeriesLabels.FontColor = reverseColor;

            SCSpecElement.SetBlankAxisMargin(_yAxis.Margin);

            AxisItem _XAxis = new AxisItem();                           // 数値軸で、水平にしておく
            _XAxis.LineThickness = 1;
            _XAxis.OrientationType = AxisNumber.X_Axis;
            _XAxis.DataType = AxisDataType.Numeric;

            _XAxis.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
            // ランキング表示であっても数値を表示する

            _XAxis.Visible = false;
            _XAxis.TickmarkStyle = AxisTickStyle.Smart;
            _XAxis.RangeType = AxisRangeType.Custom;

            {
                CMinMaxVal range = AxisRange;

                // ユーザー指定の時はここで範囲を合わせてしまう
                if (m_spec.NumAxis.AutoMinMaxRange)
                {
                    // An automatic range with a negative minimum is shifted to start at 0: minimum
                    // -20 and maximum 80 give 0 to 100, the same offset FillSceneGraph applies to
                    // the target line. The tick interval is set only in this branch; the manual
                    // branch keeps the Smart style.
                    if (range.m_dMin < 0)
                    {
                        _XAxis.RangeMin = range.m_dMin - range.m_dMin;
                        _XAxis.RangeMax = range.m_dMax - range.m_dMin;
                    }
                    else
                    {
                        _XAxis.RangeMin = range.m_dMin;
                        _XAxis.RangeMax = range.m_dMax;
                    }

                    _XAxis.TickmarkStyle = AxisTickStyle.DataInterval;
                    _XAxis.TickmarkInterval = range.m_IntervalValue;
                }
                else
                {
                    if (m_spec.NumAxis.RangeMin < 0)
                    {
                        // A manual range is shifted the same way by the spec minimum, so -50 to 50
                        // becomes 0 to 100.
                        _XAxis.RangeMin = m_spec.NumAxis.RangeMin - m_spec.NumAxis.RangeMin;
                        _XAxis.RangeMax = m_spec.NumAxis.RangeMax - m_spec.NumAxis.RangeMin;
                    }
                    else
                    {
                        _XAxis.RangeMin = m_spec.NumAxis.RangeMin;
                        _XAxis.RangeMax = m_spec.NumAxis.RangeMax;
                    }
                }
            }

            _XAxis.ScrollScale.Visible = m_spec.CanScrollAxis;
            _XAxis.Labels.FontColor = reverseColor;


            // 数値系列
            List<CNumDataItem> listNumSelected = m_spec.NumSelection.ExtractSelected(m_crossContents.NumDataItems);
            int numericSelectedCount = m_spec.NumSelection.GetSelectedCount();

            //' 表示項目による分岐　数値
            CCrossTableSpec.ENumDirection numDirection = crossChartSource.CrossTable.CrossSpec.NumDirection;

            AxisItem NumericY = new AxisItem();
            NumericY.LineThickness = 1;
            NumericY.OrientationType = AxisNumber.X_Axis;
            NumericY.DataType = AxisDataType.Numeric;
            NumericY.TickmarkStyle = AxisTickStyle.Smart;
            NumericY.RangeType = AxisRangeType.Custom;

            // The visible axis shows the unshifted range. In automatic mode it also writes the
            // computed bounds into the spec's RangeMin and RangeMax, so later reads of the spec
            // see them.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                NumericY.RangeMin = AxisRange.m_dMin;
                NumericY.RangeMax = AxisRange.m_dMax;
                // 範囲更新しちゃう
                m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
                m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
                NumericY.TickmarkStyle = AxisTickStyle.DataInterval;
                NumericY.TickmarkInterval = AxisRange.m_IntervalValue;
            }
            else
            {
                NumericY.RangeMin = m_spec.NumAxis.RangeMin;
                NumericY.RangeMax = m_spec.NumAxis.RangeMax;

                NumericY.TickmarkStyle = AxisTickStyle.DataInterval;
                NumericY.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            SCSpecElement.SetNumericAxisItemFormat(NumericY, m_spec.NumAxis.ScaleComma);

            NumericY.ScrollScale.Visible = m_spec.CanScrollAxis;

            NumericY.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            NumericY.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            NumericY.Labels.FontColor = reverseColor;
            NumericY.Labels.Font = m_spec.NumAxis.ScaleFont;

            // 項目テキストサイズ設定のためだけ
            AxisItem ItemAxisDummyForText = new AxisItem();

            // Spacer axis on Y2 that only reserves 60 pixels for text, drawn with no line.
            ItemAxisDummyForText.OrientationType = AxisNumber.Y2_Axis;
            ItemAxisDummyForText.Extent = 60;
            ItemAxisDummyForText.LineThickness = 0;    // 線を非表示

            // The adding order fixes the indexes SetAxisExtent writes: 0 is the item axis, 1 the
            // hidden numeric axis and 2 the visible numeric axis.
            ca1.Axes.Add(_yAxis);
            ca1.Axes.Add(_XAxis);
            ca1.Axes.Add(NumericY);
            ca1.Axes.Add(ItemAxisDummyForText);

            // Runs after the axis is in the area and may register a label renderer for the
            // columnar style.
            ProcessItemAxis(chart, _yAxis);
            

            PaintElement pe1 =
                new PaintElement(m_spec.MainBackColor);
            PaintElement gridpe1 =
                new PaintElement(m_spec.ChartBackColor);
            ca1.PE = pe1;
            ca1.GridPE = gridpe1;
            ca1.GridPE.StrokeWidth = 0;
            chart.BackColor = m_spec.MainBackColor;

            List<CDataUnit> temp;
            // These are the items that can become series: cross columns when switched, cross rows
            // otherwise. They match the value columns that the single-numeric Convert methods
            // create.
            if (m_spec.RowColSwitched)
            {
                temp = crossChartSource.CrossTable.ColDataList;
            }
            else
            {
                temp = crossChartSource.CrossTable.RowDataList;
            }
            
            // 実際の表示数
            int realseriesCount;
            // There is one series per value column: with one numeric, one per item; with several
            // numerics in rows, one per selected numeric; with numerics in columns, one per item.
            // Example: 2 numerics in rows and 5 cross rows give 2 series.
            if (numericSelectedCount == 1)
            {
                realseriesCount = temp.Count;
            }
            else
            {
                if (numDirection == CCrossTableSpec.ENumDirection.ND_ROW)
                {
                    realseriesCount = numericSelectedCount;
                }
                else
                {
                    realseriesCount = temp.Count;
                }
            }

            Infragistics.UltraChart.Resources.Appearance.NumericSeries[] doNumericSeries =
                new Infragistics.UltraChart.Resources.Appearance.NumericSeries[realseriesCount];
            chart.CompositeChart.Series.Clear();
            // Built from the last index down. The composite Series collection receives them last
            // first, while doNumericSeries keeps each series at its own index.
            for (int i = realseriesCount - 1; i >= 0; i--)
            {
                Infragistics.UltraChart.Resources.Appearance.NumericSeries ns = new Infragistics.UltraChart.Resources.Appearance.NumericSeries();
                // Each series reads the table from TableForUltraChart, taking categories from name
                // and values from the column named like its label. These names must match the
                // Convert methods' column names exactly.
                ns.Data.DataSource = dataforCompo;
                ns.Data.LabelColumn = "name";

                if (numericSelectedCount == 1)
                {
                    ns.Label = temp[i].Name;
                    ns.Data.ValueColumn = temp[i].Name;
                }
                else
                {
                    if (numDirection == CCrossTableSpec.ENumDirection.ND_ROW)
                    {
                        ns.Label = listNumSelected[i].Name;
                        ns.Data.ValueColumn = listNumSelected[i].Name;
                    }
                    else
                    {
                        ns.Label = temp[i].Name;
                        ns.Data.ValueColumn = temp[i].Name;
                    }
                }

                chart.CompositeChart.Series.Add(ns);
                doNumericSeries[i] = ns;
            }

            Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance chartLayer =
                new Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance();
            chartLayer.ChartType = ChartType.BarChart;
            chartLayer.ChartArea = ca1;
            chartLayer.AxisX = _XAxis;
            chartLayer.AxisY = _yAxis;
            chartLayer.AxisY2 = ItemAxisDummyForText;
            {
                // Only the zero and do-not-plot settings are mapped; any other value leaves the
                // layer's default null handling.
                switch (m_spec.NullHandling)
                {
                    case ENullHandling.NH_ZERO:
                        ((Infragistics.UltraChart.Resources.Appearance.BarChartAppearance)chartLayer.ChartTypeAppearance).NullHandling = NullHandling.Zero;
                        break;
                    case ENullHandling.NH_DONTPLOT:
                        ((Infragistics.UltraChart.Resources.Appearance.BarChartAppearance)chartLayer.ChartTypeAppearance).NullHandling = NullHandling.DontPlot;
                        break;
                }
            }

            // The bar layer also receives its series last first.
            for (int i = realseriesCount - 1; i >= 0; i--)
            {
                chartLayer.Series.Add(doNumericSeries[i]);
            }

            CSpecColor[] colors = m_spec.ElementColorSetting.ElementColors;
            // The transparency percentage becomes one alpha value, used on the fill and stop
            // colours and as the fill opacity.
            byte level = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);
            for (int i = 0; i < realseriesCount; i++)
            {
                ((Infragistics.UltraChart.Data.Series.SeriesBase)doNumericSeries[i]).PEs.Clear();
                PaintElement pe = new PaintElement();
                // Series i uses spec colour i modulo MAX_LEGEND_COLOR_COUNT, so colours repeat
                // once there are more series than that count.
                CSpecColor color = colors[i % CChartConst.MAX_LEGEND_COLOR_COUNT];
                pe.FillGradientStyle = color.FillGradientStyle;
                pe.Hatch = color.Hatch;

                switch (color.PaintType)
                {
                    case CSpecColor.EPaintType.PT_PLAIN:
                        pe.ElementType = PaintElementType.SolidFill;
                        pe.Fill = Color.FromArgb(level, color.MainColor);
                        pe.FillStopColor = Color.FromArgb(level, color.SubColor);
                        pe.FillOpacity = level;
                        break;
                    case CSpecColor.EPaintType.PT_GRADIATION:
                        pe.ElementType = PaintElementType.VerticalLinearGradient;
                        pe.Fill = Color.FromArgb(level, color.MainColor);
                        pe.FillStopColor = Color.FromArgb(level, color.SubColor);
                        pe.FillOpacity = level;
                        break;
                    case CSpecColor.EPaintType.PT_HATCH:
                        pe.ElementType = PaintElementType.Hatch;
                        // Hatching takes the sub colour as fill and the main colour as stop
                        // colour, the reverse of the other two paint types.
                        pe.Fill = Color.FromArgb(level, color.SubColor);
                        pe.FillStopColor = Color.FromArgb(level, color.MainColor);
                        pe.FillOpacity = level;
                        break;
                }

                // A framed element gets a 1-pixel outline in the frame colour. Otherwise the
                // outline uses the main colour, with width 0 for gradients and 1 for the other
                // paint types.
                if (color.DrawFrame)
                {
                    pe.Stroke = color.FrameColor;
                    pe.StrokeWidth = 1;
                }
                else
                {
                    pe.Stroke = color.MainColor;
                    pe.StrokeWidth = (color.PaintType == CSpecColor.EPaintType.PT_GRADIATION) ? 0 : 1;
                }
                ((Infragistics.UltraChart.Data.Series.SeriesBase)doNumericSeries[i]).PEs.Add(pe);



            }

            //'画面上で、項目を横に並び数値を縦にするため、RowとColを入れ替える
            chartLayer.SwapRowsAndColumns = true;
            // The bar layer is added first, so it becomes ChartLayers[0], which
            // GetChartTextCollection, FillSceneGraph, Scrolling and Scaling rely on.
            chart.CompositeChart.ChartLayers.Add(chartLayer);

            // The series built here go into the composite Series collection only. chartLayer2 is
            // given the doNumericSeries objects that the bar layer already uses.
            for (int i = 0; i < realseriesCount; i++)
            {
                Infragistics.UltraChart.Resources.Appearance.NumericSeries ns = new Infragistics.UltraChart.Resources.Appearance.NumericSeries();

                ns.Data.DataSource = dataforCompo;
                ns.Data.LabelColumn = "name";

                if (numericSelectedCount == 1)
                {
                    ns.Label = temp[i].Name;
                    ns.Data.ValueColumn = temp[i].Name;
                }
                else
                {
                    if (numDirection == CCrossTableSpec.ENumDirection.ND_ROW)
                    {
                        ns.Label = listNumSelected[i].Name;
                        ns.Data.ValueColumn = listNumSelected[i].Name;
                    }
                    else
                    {
                        ns.Label = temp[i].Name;
                        ns.Data.ValueColumn = temp[i].Name;
                    }
                }




                chart.CompositeChart.Series.Add(ns);
            }

            Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance chartLayer2 =
                new Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance();
            // The second layer is a column chart on the same area and axes, without the spacer
            // axis, fed the same series in index order.
            chartLayer2.ChartType = ChartType.ColumnChart;

            chartLayer2.ChartArea = ca1;
            chartLayer2.AxisX = _XAxis;
            chartLayer2.AxisY = _yAxis;

            for (int i = 0; i < realseriesCount; i++)
            {
                chartLayer2.Series.Add(doNumericSeries[i]);
            }

            //'画面上で、項目を横に並び数値を縦にするため、RowとColを入れ替える
            chartLayer2.SwapRowsAndColumns = true;
            chart.CompositeChart.ChartLayers.Add(chartLayer2);


            int m_realSeriesCount = realseriesCount;
            // The width passed to the legend drops the 60 pixels added to m_chartAreaWidth, and
            // SetupLegendForCompo works from the column layer.
            SetupLegendForCompo(chartLayer2, m_chartAreaWidth - 60, m_chartAreaHeight, m_chartPanelTop, nAxisExtent, m_realSeriesCount);




            // Runs after all four axes are in the area, since it writes extents by index into
            // ChartAreas[0] of m_chart.
            SetAxisExtent();


            //データをセット
            chart.DataBind();
        }

        protected void ProcessOrder()
        {
        }

    }

}
