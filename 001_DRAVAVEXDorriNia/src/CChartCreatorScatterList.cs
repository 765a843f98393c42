/*
 * Builds a scatter chart from a list table as an Infragistics composite chart. ConvertForScatter
 * copies the chosen X and Y numeric items of every record into a four-column DataTable. AxisRange
 * scans the same values for their minimum and maximum and sets four margin flags. DrawChart lays
 * out the plot area and axes, adds one bubble-type XYZ series per record, and adds a zero-size
 * column layer whose all-zero series exist for the legend. The auto ranges and flags that
 * AxisRange writes into fields are read later by DrawChart and SetAxisExtent, so AxisRange,
 * reached through TableForUltraChart, must run before them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
{
    internal class CChartCreatorScatterList : VCChartCreatorList
    {
        #region 項目軸プロセス

        /// <summary>
        /// Does nothing with the item axis, because the scatter chart builds both of its numeric
        /// axes itself in DrawChart.
        /// </summary>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
        }

        #endregion

        #region 散布図

        /// <summary>
        /// Reports the composite kind, which matches DrawChart switching the control to
        /// ChartType.Composite.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_COMPO; } }

        /// <summary>
        /// Checks that ForX and ForY, which are positions within the selected numeric items, point
        /// inside the selection. For example, with 3 items selected, ForX = 3 and ForY = 1 give "X"
        /// in the message, and both out of range give "X,Y". Only the upper bound is tested.
        /// </summary>
        public override bool IsValidSettingsToDrawChart(out string invalidReason)
        {
            int selectedCount = m_spec.NumSelection.GetSelectedCount();
            // A scatter plot needs two values per point, so fewer than two selected numeric items
            // fails before the X and Y indices are looked at.
            if (selectedCount < 2)
            {
                invalidReason = "散布図には2個の数値が必要です。";
                return false;
            }
            CSpecForScatterChart specForScatter = m_spec.ForOwnChartTypes.ForScatterChart;
            bool validSpecForScatter = true;
            string strInvalid = string.Empty;
            // An index equal to selectedCount is already out of range, because positions are
            // counted from zero.
            if (specForScatter.ForX >= selectedCount)
            {
                strInvalid += "X,";
                validSpecForScatter = false;
            }
            if (specForScatter.ForY >= selectedCount)
            {
                strInvalid += "Y,";
                validSpecForScatter = false;
            }
            if (validSpecForScatter)
            {
                invalidReason = "";
            }
            else
            {
                // Only runs when at least one "X," or "Y," was appended, so the string is never
                // empty here.
                strInvalid = strInvalid.Remove(strInvalid.Length - 1); // 末尾の文字を消す
                invalidReason = string.Format("散布図の{0}座標に使用する数値が範囲外です。", strInvalid);
            }
            return validSpecForScatter;
        }

        /// <summary>
        /// Returns null for the chart text collection.
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            return null;
        }

        // ツールチップの処理
        protected override void ProcessTooltip(UltraChart chart)
        {
            // An empty format string is assigned to the chart's tooltips.
            string formatString = "";
            chart.Tooltips.FormatString = formatString;
        }
        #endregion

        #region 散布図テーブルオブジェクト

        /// <summary>
        /// Rebuilds the table on every read. As side effects this replaces m_table and
        /// m_tableRCSwitched and recomputes the auto ranges and adjust flags through
        /// ConvertForScatter.
        /// </summary>
        protected override DataTable TableForUltraChart
        {
            get
            {
                ConvertForScatter();
                return m_table;
            }
        }

        #endregion

        #region 散布図軸レンジ調整
        /// <summary>
        /// Does its work through fields. It stores the corrected X and Y ranges in m_autoRangeXAxis
        /// and m_autoRangeYAxis and sets the four adjust flags. The CMinMaxVal it returns is a new
        /// default instance. RecordDataList must hold at least one record, because element 0 seeds
        /// both scans.
        /// </summary>
        protected override CMinMaxVal AxisRange
        {
            get
            {
                CListTableContents ls = ((CChartSourceList)m_source).ListTable;
                int selectedList = m_spec.ItemSelection;  // 項目名の選択状況
                int xSelectId = m_spec.ForOwnChartTypes.ForScatterChart.ForX;
                int ySelectId = m_spec.ForOwnChartTypes.ForScatterChart.ForY;
                // ForX and ForY are positions among the selected items, so they are mapped to
                // column indices in NumDataValues before any value is read.
                int xNumId = m_spec.NumSelection.GetSelectedNumId(xSelectId);
                int yNumId = m_spec.NumSelection.GetSelectedNumId(ySelectId);
                int dataCount = ls.RecordDataList.Count;

                // 自動調整だが、枠線を描くためには、その思い値を更に調整しておく必要がある。
                // ＸＹ共に、範囲外を突破しそうであるかを調べておく。

                // x座標側
                // x座標側の自動範囲値を求める
                double limitR = ls.RecordDataList[0].NumDataValues[xNumId];
                // limitL ends up as the largest value and limitR as the smallest, and they are
                // stored that way into m_dMax and m_dMin below.
                double limitL = limitR;
                // A NaN seed is replaced by the next value, because of the IsNaN tests. Once the
                // seed is a number, NaN values lose every comparison and are skipped. For example,
                // X values NaN, 3, 7, 1 give limitR = 1 and limitL = 7. If every value is NaN,
                // both stay NaN.
                for (int i = 0; i < dataCount; i++)
                {
                    if (ls.RecordDataList[i].NumDataValues[xNumId] > limitL || double.IsNaN(limitL))
                    {
                        limitL = ls.RecordDataList[i].NumDataValues[xNumId];
                    }
                    if (ls.RecordDataList[i].NumDataValues[xNumId] < limitR || double.IsNaN(limitR))
                    {
                        limitR = ls.RecordDataList[i].NumDataValues[xNumId];
                    }
                }
                m_autoRangeXAxis = new CMinMaxVal();  // x軸の範囲を決定する構造体
                m_autoRangeXAxis.m_enabled = true;
                m_autoRangeXAxis.m_dMin = limitR;
                m_autoRangeXAxis.m_dMax = limitL;

                // y座標側
                // y座標側の自動範囲値を求める
                limitR = ls.RecordDataList[0].NumDataValues[yNumId];  // 下
                // Same scan as for X, this time over the Y item's column.
                limitL = limitR;                                      // 上
                for (int i = 0; i < dataCount; i++)
                {
                    if (ls.RecordDataList[i].NumDataValues[yNumId] > limitL || double.IsNaN(limitL))
                    {
                        limitL = ls.RecordDataList[i].NumDataValues[yNumId];
                    }
                    if (ls.RecordDataList[i].NumDataValues[yNumId] < limitR || double.IsNaN(limitR))
                    {
                        limitR = ls.RecordDataList[i].NumDataValues[yNumId];
                    }
                }
                m_autoRangeYAxis = new CMinMaxVal();  // y軸の範囲を決定する構造体
                m_autoRangeYAxis.m_enabled = true;
                m_autoRangeYAxis.m_dMin = limitR;
                m_autoRangeYAxis.m_dMax = limitL;

                // The flags are cleared here so that each call decides them afresh from the
                // current data.
                m_fXaxisMinAdjust = false;
                m_fXaxisMaxAdjust = false;
                m_fYaxisMinAdjust = false;
                m_fYaxisMaxAdjust = false;
                // The raw data extremes are saved before CalcNumAxisMinMax replaces the range
                // objects, so they can be compared with the corrected bounds.
                double xMin = m_autoRangeXAxis.m_dMin;
                double xMax = m_autoRangeXAxis.m_dMax;
                double yMin = m_autoRangeYAxis.m_dMin;
                double yMax = m_autoRangeYAxis.m_dMax;

                // 範囲値を補正する
                m_autoRangeXAxis = CalcNumAxisMinMax(m_autoRangeXAxis);
                // The same correction is applied to the Y range. The bounds it returns are the
                // ones that DrawChart and SetAxisExtent use.
                m_autoRangeYAxis = CalcNumAxisMinMax(m_autoRangeYAxis);

                // 余裕を見ておく必要があると思われるかどうか。
                double timem = (m_autoRangeXAxis.m_dMax - m_autoRangeXAxis.m_dMin) / 50.0;
                // A bound needs extra room when the data comes within 1/50 of the span of it. For
                // example, with a corrected X range of 0..100, timem is 2. A raw minimum of 1 is
                // below 0 + 2, so the minimum flag is set. A raw maximum of 95 is not above 100 −
                // 2, so the maximum flag stays false.
                if (xMin < (m_autoRangeXAxis.m_dMin + timem))
                {
                    m_fXaxisMinAdjust = true;
                }
                if ((m_autoRangeXAxis.m_dMax - timem) < xMax)
                {
                    m_fXaxisMaxAdjust = true;
                }

                // The Y margin test uses the same 1/50 rule, measured against the Y axis's own
                // corrected span.
                timem = (m_autoRangeYAxis.m_dMax - m_autoRangeYAxis.m_dMin) / 50.0;
                if (yMin < (m_autoRangeYAxis.m_dMin + timem))
                {
                    m_fYaxisMinAdjust = true;
                }
                if ((m_autoRangeYAxis.m_dMax - timem) < yMax)
                {
                    m_fYaxisMaxAdjust = true;
                }

                // A new CMinMaxVal is returned. ConvertForScatter, DrawChart and SetAxisExtent
                // read the results from the fields instead.
                return new CMinMaxVal();
            }
        }

        #endregion

        #region 散布図テーブル
        // チャート表示用テーブルの作成
        protected void ConvertForScatter()
        {
            // Reads the record list and the numeric item definitions. Each record supplies one
            // point made of its X and Y item values.
            CListTableContents ls = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> recordList = ls.RecordDataList;
            int recordCount = recordList.Count;
            List<CNumDataItem> numberItemList = ls.ListSpec.NumDataItems;
            int numberCount = numberItemList.Count;

            // The table is rebuilt from scratch on every call, so repeated reads of
            // TableForUltraChart do not add duplicate rows.
            m_table = new DataTable();
            // 作図課程の中で、行と列を切り替えないので、こちらを標準にしておく
            m_tableRCSwitched = m_table;

            // この表に含まれるデータを格納する座標系の表を作る必要がある。
            DataTable dt = m_table;
            // 最終的に必要になるテーブル
            // -- 　名前 | X座標 | Y座標 | ダミー |
            DataColumn dc0 = new DataColumn();
            dc0.DataType = Type.GetType("System.String");
            dc0.Caption = "列";
            dc0.ColumnName = "name";
            // The column order matters: DrawChart binds the X, Y and Z values by position, to
            // Columns[1], Columns[2] and Columns[3].
            dt.Columns.Add(dc0);

            int xSelectId = m_spec.ForOwnChartTypes.ForScatterChart.ForX;
            int xNumId = m_spec.NumSelection.GetSelectedNumId(xSelectId);
            int ySelectId = m_spec.ForOwnChartTypes.ForScatterChart.ForY;
            int yNumId = m_spec.NumSelection.GetSelectedNumId(ySelectId);
            DataColumn dc1 = new DataColumn();
            dc1.DataType = Type.GetType("System.Double");
            dc1.Caption = Convert.ToString(0);
            // The X column takes the numeric item's name. The row loop uses that same name to
            // write X values.
            dc1.ColumnName = numberItemList[xNumId].Name;
            dt.Columns.Add(dc1);

            DataColumn dc2 = new DataColumn();
            dc2.DataType = Type.GetType("System.Double");
            dc2.Caption = Convert.ToString(1);
            // When the same numeric item is chosen for both X and Y, "(Y)" is appended. Without
            // it, adding a second column with the same name would make DataTable throw
            // DuplicateNameException.
            dc2.ColumnName = (yNumId == xNumId) ? numberItemList[yNumId].Name + "(Y)" : numberItemList[yNumId].Name;
            dt.Columns.Add(dc2);

            DataColumn dc3 = new DataColumn();
            dc3.DataType = Type.GetType("System.Double");
            dc3.Caption = Convert.ToString(2);
            // "dummy" becomes the Z column of every bubble series. Each real record row gets 1.0
            // in it, and the extra row added at the end gets 2.0.
            dc3.ColumnName = "dummy";
            dt.Columns.Add(dc3);

            // 各行を収める
            bool exist = false;
            DataRow dr;
            for (int i = 0; i < recordCount; i++)
            {
                dr = dt.NewRow();
                // Record names become the label column that DrawChart binds through LabelColumn
                // "name".
                dr["name"] = recordList[i].DataUnit.Name;

                double dataValue = recordList[i].NumDataValues[xNumId];
                // A NaN value becomes 0 under NH_ZERO and DBNull otherwise. The NullHandling
                // switch in DrawChart passes the same choice on to the bubble layer.
                if (double.IsNaN(dataValue))
                {
                    if (ENullHandling.NH_ZERO == m_spec.NullHandling)
                    {
                        dr[numberItemList[xNumId].Name] = 0;
                    }
                    else
                    {
                        dr[numberItemList[xNumId].Name] = DBNull.Value;
                    }
                }
                else
                {
                    dr[numberItemList[xNumId].Name] = dataValue;
                    exist = true;
                }

                dataValue = recordList[i].NumDataValues[yNumId];
                if (double.IsNaN(dataValue))
                {
                    if (ENullHandling.NH_ZERO == m_spec.NullHandling)
                    {
                        // The Y cell is written through the DataColumn object rather than by name,
                        // so it still works when the "(Y)" suffix was added.
                        dr[dc2] = 0;
                    }
                    else
                    {
                        dr[dc2] = DBNull.Value;
                    }
                }
                else
                {
                    dr[dc2] = dataValue;
                    exist = true;
                }

                dr["dummy"] = 1.0;
                dt.Rows.Add(dr);
            }
            // The check runs after every record row has been added, so the exception is raised
            // only when no record had a real X or Y value.
            if (!exist)
            {
                throw new CExceptionOfNoData("対象データがありません。");
            }

            // 軸測定し終えている状況で作動する
            CMinMaxVal minmaxValue = AxisRange;

            // 枠線描画のダミーを用意する。
            // 左上
            dr = dt.NewRow();
            // The extra row sits at 100 times each corrected span, far outside the plotted range.
            // For example, a corrected X span of 50 puts it at X = 5000. Its Z value of 2.0 sets
            // it apart from the record rows.
            dr[numberItemList[xNumId].Name] = (m_autoRangeXAxis.m_dMax - m_autoRangeXAxis.m_dMin) * 100.0;
            dr[dc2] = (m_autoRangeYAxis.m_dMax - m_autoRangeYAxis.m_dMin) * 100.0;
            dr["name"] = "nothing";
            dr["dummy"] = 2.0;
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Rebuilds the legend table on every read, by replacing m_dummyTableForLegend through
        /// ConvertForLegend.
        /// </summary>
        protected override DataTable DummyTableForUltraChartLegend
        {
            get
            {
                ConvertForLegend();
                return m_dummyTableForLegend;
            }
        }

        // チャート表示用テーブルの作成
        protected void ConvertForLegend()
        {
            CListTableContents ls = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> recordList = ls.RecordDataList;
            int recordCount = recordList.Count;
            List<CNumDataItem> numberItemList = ls.ListSpec.NumDataItems;
            int numberCount = numberItemList.Count;

            m_dummyTableForLegend = new DataTable();
            // この表に含まれるデータを格納する座標系の表を作る必要がある。
            DataTable dt = m_dummyTableForLegend;
            // 最終的に必要になるテーブル
            // -- 　名前 | 列0 | 列1 | ...
            // -- 項目列 | 0.0 | 0.0 | ...
            DataColumn dc0 = new DataColumn();
            dc0.DataType = Type.GetType("System.String");
            dc0.Caption = "列";
            dc0.ColumnName = "name";
            dt.Columns.Add(dc0);
            // Each record becomes a column named after its DataUnit. Two records with the same
            // name would make DataTable throw DuplicateNameException.
            for (int i = 0; i < recordCount; i++)
            {
                DataColumn dcn = new DataColumn();
                dcn.DataType = Type.GetType("System.Double");
                dcn.Caption = Convert.ToString(i);
                dcn.ColumnName = recordList[i].DataUnit.Name;
                dt.Columns.Add(dcn);
            }
            DataRow dr;
            for (int i = 0; i < numberCount; ++i)
            {
                // Unselected numeric items get no row, so the row count equals the number of
                // selected items.
                if (m_spec.NumSelection.Selected(i))
                {
                    dr = dt.NewRow();
                    dr["name"] = numberItemList[i].Name;
                    for (int j = 0; j < recordCount; j++)
                    {
                        dr[recordList[j].DataUnit.Name] = 0.0;  // ダミーであるため，ゼロを収める。
                    }
                    dt.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Works out the record index from the series key. The first six characters, the length of
        /// "series", are dropped, the rest is parsed as an integer, and 1 is subtracted, so
        /// "series3" gives row 2. The column is always −1. A key shorter than six characters, or
        /// with a non-numeric tail, throws in Substring or int.Parse.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
        {
            bool success = true;
            string seriesKey = e.Primitive.Series.Key.Substring("series".Length);
            row = int.Parse(seriesKey) - 1;
            column = -1;
            return success;
        }
        #endregion

        #region 散布図
        protected override void DrawChart(UltraChart chart)
        {
            // 作図は コンポジットチャートで行うものとする。
            SCSpecElement.SetChartType(chart, ChartType.Composite);
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;

            CChartSourceList src = (CChartSourceList)ChartSource;

            // Reserves the height taken by the subtitle. The layout switch below then shares the
            // remaining space between the plot and the legend.
            int offset_y = CalcOffsetYAfterSubtitle();
            int chartWidth = 0;
            int chartHeight = 0;
            int offset_x = 0;
            int offset_yf = 0;
            // A rate of 1.0 means the legend takes no share. The location switch still runs, so
            // with a hidden legend placed on the left, offset_x comes out as 0.
            float chartAreaRate = 1.0f;
            if (m_spec.Legend.Visible)
            {
                chartAreaRate = (float)(1.0 - m_spec.Legend.SizeRateInFloat);
            }
            // A left legend pushes the plot right. For example, with a width of 800 and a rate of
            // 0.75, chartWidth is 600 and offset_x is 200. A top legend pushes it down: with a
            // height of 600, offset_y of 40 and a rate of 0.75, chartHeight is 420 and offset_yf
            // is 180. Any other location leaves every size at 0.
            switch (m_spec.Legend.Location)
            {
                case CSpecLegend.ELegendLocation.LC_LEFT:
                    chartWidth = (int)(chart.Width * chartAreaRate);
                    offset_x = chart.Width - chartWidth;
                    chartHeight = chart.Height - offset_y;
                    offset_yf = offset_y;
                    break;
                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    chartWidth = (int)(chart.Width * chartAreaRate);
                    offset_x = 0;
                    chartHeight = chart.Height - offset_y;
                    offset_yf = offset_y;
                    break;
                case CSpecLegend.ELegendLocation.LC_TOP:
                    chartWidth = chart.Width - 4;
                    offset_x = 0;
                    chartHeight = (int)((chart.Height - offset_y) * chartAreaRate);
                    offset_yf = chart.Height - chartHeight;
                    break;
                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    chartWidth = chart.Width - 4;
                    offset_x = 0;
                    chartHeight = (int)((chart.Height - offset_y) * chartAreaRate);
                    offset_yf = offset_y;
                    break;
            }
            offset_x += chart.Border.Thickness;
            offset_yf += chart.Border.Thickness;

            // The extra 60 is the space taken by the Y2 axis, whose Extent is set to 60 below. The
            // border is subtracted on both sides.
            m_chartAreaWidth = chartWidth + 60 - (chart.Border.Thickness * 2);
            m_chartAreaHeight = chartHeight - (chart.Border.Thickness * 2);

            // MultiChart の設定
            chart.CompositeChart.ChartAreas.Clear();
            chart.CompositeChart.ChartLayers.Clear();

            // Reading this property builds the data table and runs AxisRange, so the auto-range
            // fields read below are current.
            DataTable dt = TableForUltraChart;

            // chartの文字色
            Color tmpc = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // ChartAreaの設定
            ChartArea chl = new ChartArea();
            // 座標とサイズを設定する
            chl.Bounds = new Rectangle(offset_x, offset_yf, m_chartAreaWidth, m_chartAreaHeight);
            // 枠線を透明にする
            chl.Border.Color = Color.Transparent;
            chart.CompositeChart.ChartAreas.Add(chl);

            // 軸の定義 (横 左下軸間)
            CMinMaxVal axisRange = AxisRange;

            AxisItem dsiBaseXAxis = new AxisItem();
            dsiBaseXAxis.LineThickness = 1;
            dsiBaseXAxis.OrientationType = AxisNumber.X_Axis;
            dsiBaseXAxis.DataType = AxisDataType.Numeric;
            dsiBaseXAxis.Labels.Orientation = TextOrientation.Horizontal;
            dsiBaseXAxis.TickmarkStyle = AxisTickStyle.Smart;
            dsiBaseXAxis.RangeType = AxisRangeType.Custom;

            double leftMargin = 0.0;
            // In auto mode the corrected range is also written back into the scatter spec, so the
            // spec holds the last automatic X range. In manual mode the spec's range and interval
            // are used instead. The X axis reads the scatter-specific settings, while the Y axis
            // below reads NumAxis.
            if (m_spec.ForOwnChartTypes.ForScatterChart.AutoMinMaxRange)
            {
                leftMargin = (m_autoRangeXAxis.m_dMax - m_autoRangeXAxis.m_dMin) / 10.0;
                dsiBaseXAxis.RangeMin = m_autoRangeXAxis.m_dMin;
                dsiBaseXAxis.RangeMax = m_autoRangeXAxis.m_dMax;
                m_spec.ForOwnChartTypes.ForScatterChart.RangeMin = m_autoRangeXAxis.m_dMin;
                m_spec.ForOwnChartTypes.ForScatterChart.RangeMax = m_autoRangeXAxis.m_dMax;
            }
            else
            {
                leftMargin = (m_spec.ForOwnChartTypes.ForScatterChart.RangeMax - m_spec.ForOwnChartTypes.ForScatterChart.RangeMin) / 10.0;
                dsiBaseXAxis.RangeMin = m_spec.ForOwnChartTypes.ForScatterChart.RangeMin;
                dsiBaseXAxis.RangeMax = m_spec.ForOwnChartTypes.ForScatterChart.RangeMax;
                dsiBaseXAxis.TickmarkStyle = AxisTickStyle.DataInterval;
                dsiBaseXAxis.TickmarkInterval = m_spec.ForOwnChartTypes.ForScatterChart.IntervalValue;
            }

            // 範囲設定機能を使用して調整を行う
            if (m_fXaxisMinAdjust)
            {
                dsiBaseXAxis.RangeMin -= leftMargin;
            }
            if (m_fXaxisMaxAdjust)
            {
                dsiBaseXAxis.RangeMax += leftMargin;
            }

            dsiBaseXAxis.Labels.FontColor = tmpc;
            dsiBaseXAxis.Labels.Font = m_spec.NumAxis.ScaleFont;
            SCSpecElement.SetNumericAxisItemFormat(dsiBaseXAxis, m_spec.ForOwnChartTypes.ForScatterChart.Comma);

            // Y軸の定義. (縦 左上軸間)
            AxisItem dsiBaseYAxis = new AxisItem();
            dsiBaseYAxis.LineThickness = 1;
            dsiBaseYAxis.OrientationType = AxisNumber.Y_Axis;
            dsiBaseYAxis.DataType = AxisDataType.Numeric;
            dsiBaseYAxis.Labels.Orientation = TextOrientation.Horizontal;
            dsiBaseYAxis.TickmarkStyle = AxisTickStyle.Smart;
            dsiBaseYAxis.RangeType = AxisRangeType.Custom;

            double topMargin = 0.0;
            // The Y axis follows the same auto or manual rules as X, but it takes its settings
            // from m_spec.NumAxis. In auto mode it writes the range back there.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                topMargin = (m_autoRangeYAxis.m_dMax - m_autoRangeYAxis.m_dMin) / 10.0;
                dsiBaseYAxis.RangeMin = m_autoRangeYAxis.m_dMin;
                dsiBaseYAxis.RangeMax = m_autoRangeYAxis.m_dMax;
                m_spec.NumAxis.RangeMin = m_autoRangeYAxis.m_dMin;
                m_spec.NumAxis.RangeMax = m_autoRangeYAxis.m_dMax;
            }
            else
            {
                topMargin = (m_spec.NumAxis.RangeMax - m_spec.NumAxis.RangeMin) / 10.0;
                dsiBaseYAxis.RangeMin = m_spec.NumAxis.RangeMin;
                dsiBaseYAxis.RangeMax = m_spec.NumAxis.RangeMax;
                dsiBaseYAxis.TickmarkStyle = AxisTickStyle.DataInterval;
                dsiBaseYAxis.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
            }

            // 範囲設定機能を使用して調整を行う
            if (m_fYaxisMinAdjust)
            {
                dsiBaseYAxis.RangeMin -= topMargin;
            }
            if (m_fYaxisMaxAdjust)
            {
                dsiBaseYAxis.RangeMax += topMargin;
            }

            // Ｙ軸のスケールの設定
            dsiBaseYAxis.Labels.FontColor = tmpc;
            dsiBaseYAxis.Labels.Font = m_spec.NumAxis.ScaleFont;
            SCSpecElement.SetNumericAxisItemFormat(dsiBaseYAxis, m_spec.NumAxis.ScaleComma);

            // Ｙ２軸（余白用）
            AxisItem dsiSecondYAxis = new AxisItem();
            // Has no line and a fixed extent of 60. This is the width that m_chartAreaWidth added
            // for it and that the legend setup subtracts again.
            dsiSecondYAxis.OrientationType = AxisNumber.Y2_Axis;
            dsiSecondYAxis.Extent = 60;
            dsiSecondYAxis.LineThickness = 0;

            // The X axis is added first, so it is Axes[0]. SetAxisExtent relies on that when it
            // sets Axes[0].Extent.
            chl.Axes.Add(dsiBaseXAxis);
            chl.Axes.Add(dsiBaseYAxis);
            chl.Axes.Add(dsiSecondYAxis);

            // 軸の描画の色設定
            PaintElement pe0 = new PaintElement(m_spec.MainBackColor);
            PaintElement pe1 = new PaintElement(m_spec.ChartBackColor);
            chl.PE = pe0;
            chl.GridPE = pe1;
            chl.GridPE.StrokeWidth = 0;
            chart.BackColor = m_spec.MainBackColor;

            // 各レコードのシリーズを作成する
            int ssn = src.ListTable.RecordDataList.Count;
            XYZSeries[] ser = new XYZSeries[ssn];
            for (int i = 0; i < ssn; i++)
            {
                XYZSeries macr = new XYZSeries();
                macr.Data.DataSource = dt;
                macr.Data.LabelColumn = "name";
                macr.Label = src.ListTable.RecordDataList[i].DataUnit.Name;
                macr.Data.ValueXColumn = dt.Columns[1].ColumnName;
                macr.Data.ValueYColumn = dt.Columns[2].ColumnName;
                macr.Data.ValueZColumn = dt.Columns[3].ColumnName;

                chart.CompositeChart.Series.Add(macr);
                ser[i] = macr;
            }

            ChartLayerAppearance clla = new ChartLayerAppearance();
            // スキャッターチャートは BubbleChartAppearance を使用する。
            clla.ChartType = ChartType.BubbleChart;
            clla.ChartArea = chl;
            clla.AxisX = dsiBaseXAxis;
            clla.AxisY = dsiBaseYAxis;
            clla.AxisY2 = dsiSecondYAxis;
            // Values other than the two cases handled leave the layer's default NullHandling in
            // place.
            switch (m_spec.NullHandling)
            {
                case ENullHandling.NH_ZERO:
                    // ゼロと扱う
                    ((BubbleChartAppearance)clla.ChartTypeAppearance).NullHandling = NullHandling.Zero;
                    break;
                case ENullHandling.NH_DONTPLOT:
                    // プロットしない
                    ((BubbleChartAppearance)clla.ChartTypeAppearance).NullHandling = NullHandling.DontPlot;
                    break;
            }
            ((BubbleChartAppearance)clla.ChartTypeAppearance).BubbleShape = m_spec.ForOwnChartTypes.ForScatterChart.Icon;
            for (int i = 0; i < ssn; i++)
            {
                clla.Series.Add(ser[i]);
            }
            // for GR-114
            clla.SwapRowsAndColumns = true;

            // The bubble layer is added first, so it is ChartLayers[0]. SetAxisExtent sets the Y
            // extent of that layer.
            chart.CompositeChart.ChartLayers.Add(clla);

            // ダミーテーブル用
            DataTable ndt = DummyTableForUltraChartLegend;

            // 凡例表示用のシリーズ
            NumericSeries[] dser = new NumericSeries[ssn];
            for (int i = 0; i < ssn; i++)
            {
                NumericSeries macr = new NumericSeries();
                macr.Data.DataSource = ndt;
                macr.Data.LabelColumn = "name";
                macr.Label = src.ListTable.RecordDataList[i].DataUnit.Name;
                macr.Data.ValueColumn = src.ListTable.RecordDataList[i].DataUnit.Name;

                chart.CompositeChart.Series.Add(macr);
                dser[i] = macr;
            }

            AxisItem xAxis = new AxisItem();
            xAxis.LineThickness = 1;
            xAxis.OrientationType = AxisNumber.X_Axis;
            xAxis.DataType = AxisDataType.String;
            xAxis.SetLabelAxisType = SetLabelAxisType.ContinuousData;
            xAxis.Labels.Orientation = TextOrientation.Horizontal;

            AxisItem yAxis = new AxisItem();
            yAxis.LineThickness = 1;
            yAxis.OrientationType = AxisNumber.Y_Axis;
            yAxis.DataType = AxisDataType.Numeric;
            yAxis.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
            yAxis.RangeType = AxisRangeType.Automatic;
            yAxis.TickmarkStyle = AxisTickStyle.DataInterval;

            // 隠しエリアの作成
            ChartLayerAppearance cla = new ChartLayerAppearance();
            cla.ChartType = ChartType.ColumnChart;
            ChartArea ca = new ChartArea();
            // A zero-size area keeps the column layer from taking up any plot space, while its
            // series still reach the legend set up below.
            ca.Bounds = new Rectangle(0, 0, 0, 0);
            ca.Border.Color = Color.Transparent;
            chart.CompositeChart.ChartAreas.Add(ca);

            cla.ChartArea = ca;
            cla.AxisX = xAxis;
            cla.AxisY = yAxis;
            cla.SwapRowsAndColumns = true;

            // The alpha level is computed here but applied to the color model only after the
            // legend has been set up.
            byte clp = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);
            for (int i = 0; i < ssn; i++)
            {
                cla.Series.Add(dser[i]);
            }
            chart.CompositeChart.ChartLayers.Add(cla);

            // 凡例領域の作成を行う。
            SetupLegendForCompo(cla, m_chartAreaWidth - 60, m_chartAreaHeight, offset_yf, offset_y, ssn);

            // 透過度の設定を行ったところ、不透明度の設定を行う必要がある。
            chart.ColorModel.AlphaLevel = clp;

            // 軸の余裕幅をセットアップする。
            SetAxisExtent();

            // Binding comes last, after all areas, layers, series and axis extents are in place.
            chart.DataBind();
        }
        /// <summary>
        /// Computes the extent lazily. 0 means it has not been computed yet, and a computed value
        /// is at least 15 because of the fixed padding, so a computed result is never mistaken for
        /// an empty cache.
        /// </summary>
        protected int NumAxisExtent
        {
            get
            {
                if (m_yAxisExtent == 0)
                {
                    SetAxisExtent();
                }
                return m_yAxisExtent;
            }
        }

        /// <summary>
        /// Measures text with a Graphics from this control to size the label space of both axes. It
        /// expects the first chart area of m_chart to have its X axis at Axes[0] and its first
        /// layer to have a Y axis. It recomputes the auto ranges through AxisRange.
        /// </summary>
        protected void SetAxisExtent()
        {
            Graphics g = this.CreateGraphics();

            // 設定したRangeMinとRangeMaxの座標がInvisibleになるため、その文字を深度値に含める。
            int y0h = (int)(g.MeasureString("高", m_spec.NumAxis.ScaleFont).Height);
            // 項目の表示が在ればその分高さも追加
            if (m_spec.ForOwnChartTypes.ForScatterChart.AxisVisible)
            {
                // The 12 and 5 are the tick line length and the gap, per the inline note, added on
                // top of the axis title font's height.
                y0h += (int)(g.MeasureString("高", m_spec.NumAxis.Font).Height) + 12 + 5/* 線長さ + 余白 */;
            }
            if (y0h >= 500)
            {
                y0h = 500;
            }
            // Capped at 500 pixels, this sets the depth of Axes[0], the X axis of the scatter
            // area.
            m_chart.CompositeChart.ChartAreas[0].Axes[0].Extent = y0h;

            CMinMaxVal mm = AxisRange;
            double yRmin = m_autoRangeYAxis.m_dMin;
            double yRmax = m_autoRangeYAxis.m_dMax;
            // 深さ(項目軸)
            int x0 = (int)(g.MeasureString(yRmin.ToString(), m_spec.NumAxis.ScaleFont).Width);
            int x1 = (int)(g.MeasureString(yRmax.ToString(), m_spec.NumAxis.ScaleFont).Width);
            if (x0 > x1)
            {
                m_yAxisExtent = x0;
            }
            else
            {
                m_yAxisExtent = x1;
            }

            // チャートが表示されている際に，左端線エリアが表示されるため，
            // 線が表示されている際のみ影響を受ける。
            int ywl = 0;
            // Extra width for one character is added only when the numeric axis is visible and not
            // at the top.
            if (m_spec.IsVisibleNumericAxis() && (!m_spec.IsVisibleNumericAxisTop()))
            {
                ywl = (int)(g.MeasureString("幅", m_spec.NumAxis.Font).Width);
            }

            // カンマの有無を確認する
            int mgn = 1;
            if (m_spec.NumAxis.ScaleComma)
            {
                // カンマが付くと文字列が余分に必要
                mgn = 3;
            }
            m_yAxisExtent += (ywl + 15 * mgn/*線の幅＋余白とカンマの分*/);
            if (m_yAxisExtent >= 500)
            {
                m_yAxisExtent = 500; // とりあえず最大値である。
            }
            // Applies the result, capped at 500, to the Y axis of the first layer, which is the
            // bubble layer.
            m_chart.CompositeChart.ChartLayers[0].AxisY.Extent = m_yAxisExtent;
            g.Dispose();
        }
        #endregion

        #region private field
        // 軸レンジ（色々な場面で使うので、ここに置いておくことにした）
        // ただし，散布図だけはx軸とy軸共に設定する必要がある
        private CMinMaxVal m_autoRangeXAxis = null;     // 自動調整レンジ値 X側
        /// <summary>
        /// Both ranges are null until AxisRange first runs. DrawChart, ConvertForScatter and
        /// SetAxisExtent all read them only after calling it.
        /// </summary>
        private CMinMaxVal m_autoRangeYAxis = null;     // 自動調整レンジ値 Y側
        // 画面再表示の際にも大量の再計算が発生するのを防ぐために
        // 元の値を保存しておくことにして、ゼロの場合のみ処理を行うことにする。
        private int m_yAxisExtent = 0;     // 表示されたときの幅寸法
        /// <summary>
        /// Set by AxisRange when the data comes within 1/50 of the corrected span of a bound.
        /// DrawChart then widens that bound by a tenth of the span.
        /// </summary>
        private bool m_fXaxisMinAdjust = false;
        private bool m_fXaxisMaxAdjust = false;
        private bool m_fYaxisMinAdjust = false;
        private bool m_fYaxisMaxAdjust = false;
        #endregion
    }
}
