/*
 * Builds Infragistics UltraChart doughnut charts, flat or 3D, single-ring or concentric, from a
 * list table held in the chart spec. VCChartCreatorMultiPieList turns the list source into a value
 * DataTable and a matching ranking DataTable, either records as columns or, when rows and columns
 * are switched, records as rows. Each creator's DrawChart sets the chart type and appearance,
 * applies the legend, then binds the table from TableForUltraChart. The 3D creators store rotation
 * as offsets from fixed default angles: DrawChart adds the saved offsets to the defaults, and a
 * user rotation subtracts them again before saving to the spec and CImportHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia {
    //==========================================================================
    internal class CChartCreatorDoughnut3DList : VCChartCreatorSinglePieList {

        /// <summary>
        /// Default 3D view angles; the spec stores rotation as an offset from these, so a zero
        /// offset shows exactly this view.
        /// </summary>
        private const float ROTATION_DEF_ANGLE_X = 50.0f;
        private const float ROTATION_DEF_ANGLE_Y = -90.0f;
        private const float ROTATION_DEF_ANGLE_Z = 0.0f;

        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_3D; } }

        protected override ChartTextCollection GetChartTextCollection() {
          // Value labels here use the chart's own label feature rather than a text collection, so
          // null is returned and ProcessValueText ends at its null check.
          if (m_spec.NumAxis.ShowValueType != CSpecNumAxis.EShowValueType.SV_HIDE) {
            // Configures m_chart.DoughnutChart3D, the appearance that DrawChart renders with.
            PieChartAppearance ap = m_chart.DoughnutChart3D;
            ap.Labels.LeaderLinesVisible = true;
            ap.Labels.Visible = true;
            ap.Labels.Font = m_spec.NumAxis.ValueFont;
            ap.Labels.FormatString = SCSpecElement.GetPieCartItemString(m_spec);
          }
          return null;
        }

        protected override void ProcessValueText() {
          ChartTextCollection texts = GetChartTextCollection();
          if (texts != null) {
            texts.Clear();
          } else {
              return;
          }

          // Hidden values produce no text, and neither do value, rate or name texts placed in the
          // Far position.
          if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_HIDE || 
            ((m_spec.NumAxis.ValuePosition == CSpecNumAxis.EValuePosition.Far) && 
            ((m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE) ||
            (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE) ||
            (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME)))) {
            return;
          }

          // Name and rank get their own text builders; any other visible type goes to the numeric
          // builder.
          if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME) {
            ProcessValueTextForName();
          } else if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RANK) {
            ProcessValueTextForRanking();
          } else {
            ProcessValueTextForNum();
          }
        }

        public override CSpecRotationAngle GetRotationAngleFromUltraChart() {
            // Reads the live 3D rotation back as offsets from the defaults, e.g. XRotation 65
            // gives X 15 and YRotation -90 gives Y 0.
            CSpecRotationAngle currentRotationAngle = new CSpecRotationAngle(
                    m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
                    m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
                    m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z);
            currentRotationAngle.Adjust();

            return currentRotationAngle;
        }

        /// <summary>
        /// Keeps the spec and CImportHelper in step by writing the same X, Y and Z to both.
        /// </summary>
        public override void SaveRotationAngle() {
            CSpecRotationAngle currentRotationAngle = GetRotationAngleFromUltraChart();
            
            m_spec.ForOwnChartTypes.For3DDoughnutChart.RotationAngle = currentRotationAngle;

            CImportHelper.Set3DDoughnutChartRotationAngle(
                currentRotationAngle.X, currentRotationAngle.Y, currentRotationAngle.Z);
        }
        public override void Chart3DRotated(object sender, Infragistics.UltraChart.Shared.Events.ChartTransform3DEventArgs e) {
            base.Chart3DRotated(sender, e);

            // DrawChart sets Transform3D itself, so rotations reported while drawing are not
            // written back as user changes.
            if (DrawProcessing) {
                return;
            }
            SaveRotationAngle();
        }

        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart) {
            Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

            // The chart type is set first, because the DoughnutChart3D appearance set below
            // belongs to this type.
            SCSpecElement.SetChartType(chart, ChartType.DoughnutChart3D);

            VCChartCreator.SetChartColor(chart, m_spec);

            PieChartAppearance pap = chart.DoughnutChart3D;
            // A single flat ring; StartAngle 270 sets where the first slice begins, and labels
            // stay off here because GetChartTextCollection turns them on when values are shown.
            pap.Concentric = false;
            pap.StartAngle = 270;
            pap.Labels.Visible = false;
            pap.Labels.LeaderLinesVisible = false;

            // With 0 percent no slices are folded into an others slice.
            pap.OthersCategoryPercent = 0;
            CSpecFor3DRotationOnlyChart forThis = m_spec.ForOwnChartTypes.For3DDoughnutChart;
            // Saved offsets are added to the default angles, the inverse of
            // GetRotationAngleFromUltraChart.
            chart.Transform3D.XRotation = ROTATION_DEF_ANGLE_X + forThis.RotationAngle.X;
            chart.Transform3D.YRotation = ROTATION_DEF_ANGLE_Y + forThis.RotationAngle.Y;
            chart.Transform3D.ZRotation = ROTATION_DEF_ANGLE_Z + forThis.RotationAngle.Z;

            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.Z.LineThickness = 1;
            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle =
                m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle =
                m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;
            chart.Axis.X.Labels.FontColor = reverseColor;
            chart.Axis.Y.Labels.FontColor = reverseColor;
            chart.Axis.Z.Labels.FontColor = reverseColor;

            // Automatic lets the chart pick the Y range; otherwise the spec's min and max are
            // applied as a custom range.
            if (m_spec.NumAxis.AutoMinMaxRange) {
                chart.Axis.Y.RangeType = AxisRangeType.Automatic;
            } else {
                chart.Axis.Y.RangeType = AxisRangeType.Custom;
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
            }
            
            // Skin colors are applied per row of the bound table.
            chart.ColorModel.Skin.ApplyRowWise = true;
           
            ProcessLegend(chart);
 
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;

            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;

            // Reading TableForUltraChart rebuilds the tables from the list source and may throw
            // CExceptionOfNoData.
            chart.Data.DataSource = TableForUltraChart;

            // With an automatic range, the chart's current Y range is copied into the spec.
            if (m_spec.NumAxis.AutoMinMaxRange) {
                m_spec.NumAxis.RangeMin = chart.Axis.Y.RangeMin;
                m_spec.NumAxis.RangeMax = chart.Axis.Y.RangeMax;
            }
            chart.DataBind();
        }

        /// <summary>
        /// Breaks out or restores the slice with the given id on the 3D doughnut of m_chart.
        /// </summary>
        public override void SlicePie(int itemId, bool state) {
            Infragistics.UltraChart.Resources.Appearance.PieChartAppearance pap =
                (Infragistics.UltraChart.Resources.Appearance.PieChartAppearance)m_chart.DoughnutChart3D;

            pap.BreakSlice(itemId, state);
        }

        /// <summary>
        /// Puts every broken-out slice back into the ring.
        /// </summary>
        public override void ResetPieSlicing() {
            Infragistics.UltraChart.Resources.Appearance.PieChartAppearance pap =
                (Infragistics.UltraChart.Resources.Appearance.PieChartAppearance)m_chart.DoughnutChart3D;
            pap.BreakSliceReset();
        }
    }

    //==========================================================================
    internal abstract class VCChartCreatorMultiPieList : VCChartCreatorList {
        /// <summary>
        /// Signed sums per group: per record when not switched, per numeric item when switched.
        /// ConvertRCSOff and ConvertRCSOn reallocate it.
        /// </summary>
        protected double[] m_totalsForDoughnut;

        /// <summary>
        /// Each read rebuilds the tables for the current switch setting, so a change to
        /// RowColSwitched shows on the next read.
        /// </summary>
        protected override DataTable TableForUltraChart {
            get {
                if (m_spec.RowColSwitched) {
                    ConvertRCSOn();
                    return m_tableRCSwitched;
                } else {
                    ConvertRCSOff();
                    return m_table;
                }
            }
        }

        /// <summary>
        /// Pie charts have no value axis, so an empty range is returned.
        /// </summary>
        protected override CMinMaxVal AxisRange {
            get { return new CMinMaxVal(); }
        }

        protected override void ProcessTooltip(Infragistics.Win.UltraWinChart.UltraChart chart) {
            // One tooltip value object is registered under the key FOR_DUMMY, and the format
            // string refers to that key, so tooltip text comes from this object.
            CCustomTooltipValue cctv
                = new CCustomTooltipValue(m_spec.NumAxis.VisibleTooltipValue, m_spec.NumAxis.VisibleTooltipName,
                    m_spec.NumAxis.VisibleTooltipRank, 0, this);
            m_labelHash.Add("FOR_DUMMY", cctv);
            chart.Tooltips.FormatString = "<FOR_DUMMY>";
            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }

        public override string GetDataStringAt(int rowContext, int columnContext,
                        string RowItemName, string ColumnItemName) {
            // Column 0 of the bound table is the legend column, so the data column index is
            // shifted down by one before lookup.
            return SCSpecElement.GetDataStringOfPie(((CChartSourceList)m_source).ListTable, 
                m_spec, rowContext, columnContext - 1, false);
        }

        public override string GetRankingStringAt(int rowContext, int columnContext,
                        string RowItemName, string ColumnItemName) {
            // Reads the ranking table, which has the same layout as the bound value table for the
            // current switch state.
            object cell = RankingTableForUltraChart.Rows[rowContext][columnContext];
            // Cells left unset because ranking is disabled for the item are DBNull, and a rank of
            // 0 is also shown as empty.
            if (cell == DBNull.Value) return "";
            double rnk = (double)cell;
            if (rnk == 0.0) return "";

            return rnk.ToString();
        }

        /// <summary>
        /// Layout without switching: one column per record named by its data unit, one row per
        /// selected numeric item. Record names must be unique, since DataTable rejects a duplicate
        /// column name.
        /// </summary>
        protected void ConvertRCSOff() {
            CListTableContents listTable = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> tableRecords = listTable.RecordDataList;
            int numTableRecords = tableRecords.Count;
            List<CNumDataItem> numDataItems = listTable.ListSpec.NumDataItems;
            int numNumDataItems = numDataItems.Count;

            // No records means nothing to draw, so the no-data exception is thrown before any
            // table is built.
            if (numTableRecords == 0) {
                throw new CExceptionOfNoData("対象データがありません。");
            }

            m_table = new DataTable();
            DataTable table = m_table;

            m_rankingTable = new DataTable();
            DataTable rankingTable = m_rankingTable;

            // Both tables get the same columns so that a row and column index means the same cell
            // in each.
            table.Columns.Add("legend", System.Type.GetType("System.String"));
            rankingTable.Columns.Add("legend", System.Type.GetType("System.String"));
            for (int i = 0; i < numTableRecords; i++) {
                table.Columns.Add(tableRecords[i].DataUnit.Name, System.Type.GetType("System.Double"));
                rankingTable.Columns.Add(tableRecords[i].DataUnit.Name, System.Type.GetType("System.Double"));
            }

            List<int> slctdOrders = m_spec.NumSelection.ExtractSelectedOrders(numDataItems);
            // The min and max are taken over the selected numeric items only.
            m_minMaxCurrent = listTable.GetMinMaxValue(slctdOrders);

            m_totalsForDoughnut = new double[numTableRecords];
            for (int i = 0; i < numTableRecords; i++) {
                m_totalsForDoughnut[i] = 0.0;
            }

            // Set when any selected value is a real number; if it stays false, even with nothing
            // selected, the no-data exception is thrown at the end.
            bool atLeastOneNonNaN = false;
            for (int j = 0; j < numNumDataItems; j++) {
                // Unselected items get no row, so table rows are numbered by selected items, not
                // by j.
                if (!m_spec.NumSelection.Selected(j)) continue;

                DataRow dataRow, dataRow2;

                dataRow = table.NewRow();
                dataRow["legend"] = numDataItems[j].Name;

                dataRow2 = rankingTable.NewRow();
                dataRow2["legend"] = numDataItems[j].Name;

                for (int i = 0; i < numTableRecords; i++) {
                    double value = tableRecords[i].NumDataValues[j];
                    // NaN is drawn as 0 and counts as no data.
                    if (double.IsNaN(value)) {
                        value = 0.0;
                    } else {
                        atLeastOneNonNaN = true;
                    }
                    // Slices use the magnitude while the total keeps the sign, e.g. values 3 and
                    // -2 for one record store 3 and 2 but add 1 to its total.
                    dataRow[tableRecords[i].DataUnit.Name] = ((value >= 0.0) ? value : (-(value)));
                    m_totalsForDoughnut[i] += value;

                    // Ranks are copied only for items with ranking enabled; other cells stay
                    // DBNull.
                    if (listTable.ListSpec.IsRankingEnabled(j)) {
                        dataRow2[tableRecords[i].DataUnit.Name] = tableRecords[i].Rankings[j];
                    }
                }

                table.Rows.Add(dataRow);
                rankingTable.Rows.Add(dataRow2);
            }

            if (!atLeastOneNonNaN) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }

        /// <summary>
        /// Layout with switching: one row per record and one column per selected numeric item, with
        /// the same NaN, sign and ranking handling as ConvertRCSOff.
        /// </summary>
        protected void ConvertRCSOn() {
            CListTableContents listTable = ((CChartSourceList)m_source).ListTable;
            List<CListTableRecord> tableRecords = listTable.RecordDataList;
            int numTableRecords = tableRecords.Count;
            List<CNumDataItem> numDataItems = listTable.ListSpec.NumDataItems;
            int numNumDataItems = numDataItems.Count;

            if (numTableRecords == 0) {
                throw new CExceptionOfNoData("対象データがありません。");
            }

            m_tableRCSwitched = new DataTable();
            DataTable table = m_tableRCSwitched;

            m_rankingTableRCSwitched = new DataTable();
            DataTable rankingTable = m_rankingTableRCSwitched;

            table.Columns.Add("legend", System.Type.GetType("System.String"));
            rankingTable.Columns.Add("legend", System.Type.GetType("System.String"));
            // Only selected items get a column, so item names must be unique among the selected
            // ones.
            for (int j = 0; j < numNumDataItems; j++) {
                if (!m_spec.NumSelection.Selected(j)) continue;

                table.Columns.Add(numDataItems[j].Name, System.Type.GetType("System.Double"));
                rankingTable.Columns.Add(numDataItems[j].Name, System.Type.GetType("System.Double"));
            }

            List<int> slctdOrders = m_spec.NumSelection.ExtractSelectedOrders(numDataItems);
            m_minMaxCurrent = listTable.GetMinMaxValue(slctdOrders);

            // Sized for every numeric item and indexed by j; totals of unselected items stay 0.
            m_totalsForDoughnut = new double[numNumDataItems];
            for (int j = 0; j < numNumDataItems; j++) {
                m_totalsForDoughnut[j] = 0.0;
            }

            bool atLeastOneNonNaN = false;
            for (int i = 0; i < numTableRecords; i++) {
                DataRow dataRow, dataRow2;

                dataRow = table.NewRow();
                dataRow["legend"] = tableRecords[i].DataUnit.Name;

                dataRow2 = rankingTable.NewRow();
                dataRow2["legend"] = tableRecords[i].DataUnit.Name;

                for (int j = 0; j < numNumDataItems; j++) {
                    // Skipping here keeps each row in line with the columns made for selected
                    // items only.
                    if (!m_spec.NumSelection.Selected(j)) continue;

                    double value = tableRecords[i].NumDataValues[j];
                    if (double.IsNaN(value)) {
                        value = 0.0;
                    } else {
                        atLeastOneNonNaN = true;
                    }
                    // The magnitude is drawn and the signed value is summed, e.g. -4 is drawn as 4
                    // and adds -4 to the total.
                    dataRow[numDataItems[j].Name] = ((value >= 0.0) ? value : (-(value)));
                    m_totalsForDoughnut[j] += value;

                    if (listTable.ListSpec.IsRankingEnabled(j)) {
                        dataRow2[numDataItems[j].Name] = tableRecords[i].Rankings[j];
                    }
                }

                table.Rows.Add(dataRow);
                rankingTable.Rows.Add(dataRow2);
            }

            if (!atLeastOneNonNaN) {
                throw new CExceptionOfNoData("対象データがありません。");
            }
        }
    }

    //==========================================================================
    internal abstract class VCChartCreatorConcentricList : VCChartCreatorMultiPieList {
        /// <summary>
        /// A hit is mapped to a data item row only. Without switching the item comes from the data
        /// column less the legend column, e.g. DataColumn 3 gives row 2; with switching it is the
        /// data row. Column is always -1 and the method always returns true.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column) {
            int dataColum = e.DataColumn;
            if (!m_spec.RowColSwitched) {
                row = dataColum - 1;
            } else {
                row = e.DataRow;
            }
            column = -1;

            return true;
        }

        protected void ProcessLegend(Infragistics.Win.UltraWinChart.UltraChart chart) {
            chart.Legend.Visible = m_spec.Legend.Visible;
            // A location not in these four cases leaves the chart's legend location as it was.
            switch (m_spec.Legend.Location) {
                case CSpecLegend.ELegendLocation.LC_TOP:
                    chart.Legend.Location = LegendLocation.Top;
                    break;
                case CSpecLegend.ELegendLocation.LC_BOTTOM:
                    chart.Legend.Location = LegendLocation.Bottom;
                    break;
                case CSpecLegend.ELegendLocation.LC_LEFT:
                    chart.Legend.Location = LegendLocation.Left;
                    break;
                case CSpecLegend.ELegendLocation.LC_RIGHT:
                    chart.Legend.Location = LegendLocation.Right;
                    break;
            }

            chart.Legend.Font = m_spec.Legend.Font;
            // The frame is shown as a 1-pixel border or hidden with thickness 0.
            if (m_spec.Legend.VisibleFrame) {
                chart.Legend.BorderThickness = 1;
            } else {
                chart.Legend.BorderThickness = 0;
            }
            chart.Legend.BackgroundColor = Color.Transparent;
            // SizeRate gives the share of the chart the legend takes up.
            chart.Legend.SpanPercentage = m_spec.Legend.SizeRate;
            chart.Legend.Font = m_spec.Legend.Font;
        }
    }

    //==========================================================================
    internal class CChartCreatorConcentric2DList : VCChartCreatorConcentricList {

        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_STD; } }

        /// <summary>
        /// Value texts go into the flat doughnut's ChartText collection, which the SCSpecElement
        /// builders fill.
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection() {
            Infragistics.UltraChart.Resources.Appearance.PieChartAppearance pap = m_chart.DoughnutChart;
            return pap.ChartText;
        }

        /// <summary>
        /// Numeric value texts are centred at the position the spec gives.
        /// </summary>
        protected override void ProcessValueTextForNum() {
            SCSpecElement.ProcessValueTextForNum(GetChartTextCollection(),
                ((CChartSourceList)m_source).ListTable, m_spec,
                m_spec.GetValueTextPosition(), StringAlignment.Center, false);
        }

        protected override void ProcessValueTextForName() {
            SCSpecElement.ProcessValueTextForName(GetChartTextCollection(),
                ((CChartSourceList)m_source).ListTable, m_spec,
                m_spec.GetValueTextPosition(), StringAlignment.Center, false);
        }

        /// <summary>
        /// Rank texts are not drawn on this chart.
        /// </summary>
        protected override void ProcessValueTextForRanking() { }

        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart) {
            Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            SCSpecElement.SetChartType(chart, ChartType.DoughnutChart);
            Infragistics.UltraChart.Resources.Appearance.PieChartAppearance pap = chart.DoughnutChart;
            // Concentric draws each table row as its own ring.
            pap.Concentric = true;
            pap.StartAngle = 270;
            pap.Labels.Visible = false;

            pap.Labels.LeaderLinesVisible = false;
            pap.OthersCategoryPercent = 0;

            pap.Labels.Visible = false;
            pap.Labels.LeaderLinesVisible = false;

            // Colors come from the custom skin, applied per row so each ring gets its own color.
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise = true;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.X.Labels.FontColor = reverseColor;
            chart.Axis.Y.Labels.FontColor = reverseColor;

            ProcessLegend(chart);

            PaintElement pe = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;

            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;
            // Reading TableForUltraChart rebuilds the tables and may throw CExceptionOfNoData
            // before DataBind.
            chart.Data.DataSource = TableForUltraChart;
            chart.DataBind();
        }
    }

    //==========================================================================
    internal class CChartCreatorConcentric3DList : VCChartCreatorConcentricList {

        /// <summary>
        /// Same default view angles as the 3D doughnut; the spec stores offsets from these.
        /// </summary>
        private const float ROTATION_DEF_ANGLE_X = 50.0f;
        private const float ROTATION_DEF_ANGLE_Y = -90.0f;
        private const float ROTATION_DEF_ANGLE_Z = 0.0f;

        public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_3D; } }

        /// <summary>
        /// Returns live rotation less the defaults, e.g. YRotation -80 gives Y 10.
        /// </summary>
        public override CSpecRotationAngle GetRotationAngleFromUltraChart() {
            CSpecRotationAngle currentRotationAngle = new CSpecRotationAngle(
                    m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
                    m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
                    m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z);
            currentRotationAngle.Adjust();

            return currentRotationAngle;
        }

        /// <summary>
        /// Writes the offsets to the concentric 3D part of the spec and to CImportHelper.
        /// </summary>
        public override void SaveRotationAngle() {
            CSpecRotationAngle currentRotationAngle = GetRotationAngleFromUltraChart();

            m_spec.ForOwnChartTypes.For3DConcentricChart.RotationAngle = currentRotationAngle;

            CImportHelper.Set3DConcentricChartRotationAngle(
                currentRotationAngle.X, currentRotationAngle.Y, currentRotationAngle.Z);
        }

        public override void Chart3DRotated(object sender, Infragistics.UltraChart.Shared.Events.ChartTransform3DEventArgs e) {
            base.Chart3DRotated(sender, e);

            // Rotations applied by DrawChart itself are not saved back.
            if (DrawProcessing) {
                return;
            }
            SaveRotationAngle();
        }

        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart) {
            Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            SCSpecElement.SetChartType(chart, ChartType.DoughnutChart3D);
            PieChartAppearance pap = chart.DoughnutChart3D;
            // Concentric 3D rings, one per table row, with labels off and no others slice.
            pap.Concentric = true;
            pap.StartAngle = 270;
            pap.Labels.Visible = false;
            pap.Labels.LeaderLinesVisible = false;
            pap.OthersCategoryPercent = 0;

            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise = true;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.Z.LineThickness = 1;
            chart.Axis.X.Labels.FontColor = reverseColor;
            chart.Axis.Y.Labels.FontColor = reverseColor;
            chart.Axis.Z.Labels.FontColor = reverseColor;

            // The saved offsets are added to the defaults to restore the user's last view.
            CSpecFor3DRotationOnlyChart forThis = m_spec.ForOwnChartTypes.For3DConcentricChart;
            chart.Transform3D.XRotation = ROTATION_DEF_ANGLE_X + forThis.RotationAngle.X;
            chart.Transform3D.YRotation = ROTATION_DEF_ANGLE_Y + forThis.RotationAngle.Y;
            chart.Transform3D.ZRotation = ROTATION_DEF_ANGLE_Z + forThis.RotationAngle.Z;

            ProcessLegend(chart);

            chart.BackColor = m_spec.MainBackColor;
            // The plot area color is set through Axis.BackColor directly instead of a
            // PaintElement.
            chart.Axis.BackColor = m_spec.ChartBackColor;
            chart.Data.DataSource = TableForUltraChart;
            chart.DataBind();
        }
    }
}
