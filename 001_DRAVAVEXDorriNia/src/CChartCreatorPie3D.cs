/*
 * Builds an Infragistics 3D pie chart from m_spec and TableForUltraChart and keeps the user's
 * rotation in the spec's For3DPieChart section. The spec holds angles relative to the origin
 * constants. DrawChart adds the origin before writing Transform3D, and
 * GetRotationAngleFromUltraChart subtracts it again, so the two are inverses. A user rotation
 * reaches Chart3DRotated, which, when no drawing is in progress, stores the relative angles in the
 * spec and in CImportHelper through SaveRotationAngle. Labels start hidden in DrawChart and are
 * turned on in GetChartTextCollection for the value, name and rate types.
 */
using System.Drawing;
using System.Windows.Forms;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Concrete single-pie creator for the 3D pie type, working on PieChart3D and the For3DPieChart
    /// spec section.
    /// </summary>
    class CChartCreatorPie3D : VCChartCreatorSinglePie
    {
        #region 回転原点情報
        // この回転原点値を基準値として格納する。この値を0として相対角度を保存する。
        // 初期値は真上を原点とした値で多くのデータのビューの際に見やすいと考えられるため。
        // この値を0,0,0として、スクロールの動作により相対角度を変更して記録する。
        // ユーザがチャートを真上に移動させる事を期待したものなので、矛盾は生じない。
        // 保存も同様に、原点からの相対形式で保存し、原点値を足しこんで画面に反映する
        private const float ROTATION_DEF_ANGLE_X = 50;
        private const float ROTATION_DEF_ANGLE_Y = -90;
        private const float ROTATION_DEF_ANGLE_Z = 0;
        #endregion

        /// <summary>
        /// Returns null in every case, so there is no ChartText collection for the caller.
        /// </summary>
        protected override ChartTextCollection GetChartTextCollection()
        {
            // Only SV_VALUE, SV_NAME and SV_RATE switch labels on; any other type leaves them
            // hidden, as DrawChart set them.
            if (m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_VALUE ||
                m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_NAME ||
                m_spec.NumAxis.ShowValueType == CSpecNumAxis.EShowValueType.SV_RATE)
            {
                m_chart.PieChart3D.Labels.LeaderLinesVisible = true;
                m_chart.PieChart3D.Labels.Visible = true;
                m_chart.PieChart3D.Labels.Font = m_spec.NumAxis.ValueFont;
                m_chart.PieChart3D.Labels.FormatString = SCSpecElement.GetPieCartItemString(m_spec);
            }
            return null;
        }

        public override EWhichUltraChart CategoryOfUltraChart
        {
            get
            {
                // Marks this creator as a 3D chart, in line with its use of Transform3D.
                return EWhichUltraChart.WUC_3D;
            }
        }

        #region 回転
        public override CSpecRotationAngle GetRotationAngleFromUltraChart()
        {
            // For example, an XRotation of 30 gives 30 - 50 = -20, and a YRotation of -90 gives 0,
            // which is the origin itself.
            CSpecRotationAngle rotAngle = new CSpecRotationAngle((float)m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X
                , (float)m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y
                , (float)m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z);
            rotAngle.Adjust();
            return rotAngle;
        }

        public override void SaveRotationAngle()
        {
            // The angles are read fresh from the chart on each call, so the spec gets the rotation
            // as it stands at the moment of saving.
            CSpecRotationAngle rotAngle = GetRotationAngleFromUltraChart();
            m_spec.ForOwnChartTypes.For3DPieChart.RotationAngle = rotAngle;
            CImportHelper.Set3DPieChartRotationAngle(rotAngle.X, rotAngle.Y, rotAngle.Z);
        }

        public override void Chart3DRotated(object sender, ChartTransform3DEventArgs e)
        {
            // The base handling happens first; the DrawProcessing check only suppresses the save
            // while a draw is in progress.
            base.Chart3DRotated(sender, e);
            if (DrawProcessing) // 描画処理中のイベント発生は無視。
            {
                return;
            }
            SaveRotationAngle();
        }
        #endregion

        protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            Color textColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
            SCSpecElement.SetChartType(chart, ChartType.PieChart3D);
            VCChartCreator.SetChartColor(chart, m_spec);
            // StartAngle 270 fixes where the first slice begins, and OthersCategoryPercent 0 keeps
            // small slices from being merged into an Others slice.
            chart.PieChart3D.StartAngle = 270;
            // Labels are hidden here and may be turned on later by GetChartTextCollection.
            chart.PieChart3D.Labels.Visible = false;
            chart.PieChart3D.Labels.LeaderLinesVisible = false;
            chart.PieChart3D.OthersCategoryPercent = 0;

            #region 回転の値 
            CSpecFor3DRotationOnlyChart specFor3D = m_spec.ForOwnChartTypes.For3DPieChart;
            // Adding the origin reverses GetRotationAngleFromUltraChart, so a stored X of -20
            // becomes 50 + (-20) = 30.
            chart.Transform3D.XRotation = ROTATION_DEF_ANGLE_X + specFor3D.RotationAngle.X;
            chart.Transform3D.YRotation = ROTATION_DEF_ANGLE_Y + specFor3D.RotationAngle.Y;
            chart.Transform3D.ZRotation = ROTATION_DEF_ANGLE_Z + specFor3D.RotationAngle.Z;
            #endregion
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;
            chart.Axis.Z.LineThickness = 1;
            chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
            chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
            chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;
            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;
            chart.Axis.X.Labels.FontColor = textColor;
            chart.Axis.Y.Labels.FontColor = textColor;
            chart.Axis.Z.Labels.FontColor = textColor;
            // A custom range takes RangeMin and RangeMax from the spec; automatic mode lets the
            // chart choose them.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                chart.Axis.Y.RangeType = AxisRangeType.Automatic;
            }
            else
            {
                chart.Axis.Y.RangeType = AxisRangeType.Custom;
                chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
            }
            chart.ColorModel.Skin.ApplyRowWise = true;
            ProcessLegend(chart);
            PaintElement pe = new PaintElement(m_spec.ChartBackColor);
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE = pe;
            chart.Axis.PE.StrokeWidth = 0;
            chart.Data.DataSource = TableForUltraChart;
            // In automatic mode the chart's current Y range is written back to the spec before
            // DataBind.
            if (m_spec.NumAxis.AutoMinMaxRange)
            {
                m_spec.NumAxis.RangeMin = chart.Axis.Y.RangeMin;
                m_spec.NumAxis.RangeMax = chart.Axis.Y.RangeMax;
            }
            chart.DataBind();
        }

        /// <summary>
        /// Slice breaking is delegated to PieChart3D by item id; ResetPieSlicing clears all breaks
        /// at once.
        /// </summary>
        public override void SlicePie(int itemId, bool state)
        {
            m_chart.PieChart3D.BreakSlice(itemId, state);
        }

        public override void ResetPieSlicing()
        {
            m_chart.PieChart3D.BreakSliceReset();
        }
    }
}
