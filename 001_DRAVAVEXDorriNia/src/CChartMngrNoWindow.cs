/*
 * Builds and renders a cross-table or list-table chart on an UltraChart control that this class
 * creates itself, with no form, so the chart can be sized and saved as an image file. The
 * constructor reads the shared CAccessorCross or CAccessorList, flags it fully dirty, and builds
 * the chart spec, source and control with subscribed handlers for one kind only, leaving the other
 * kind's fields null. GetCrossChartSpec/GetListChartSpec and DrawCrossChart/DrawListChart each
 * reload state into the spec, apply row and column limits, colours and automatic titles, and build
 * a fresh creator. The Draw methods then give that creator the source and spec and render. The
 * handlers call the creator without a null check, so one of those methods has to build it before
 * the control raises those events. Both GetInstance and CreateInstanceByForce construct a new
 * instance on every call.
 */
using System;
using System.Windows.Forms; //using but no form
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Events;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// チャートマネージャ（ウィンドウ表示なし版）
    /// </summary>
    public class CChartMngrNoWindow
    {
        //
        // 活性化時に作成
        //

        private static CChartMngrNoWindow m_instance = null;

        //
        // 呼び出し元から特定する引数
        // （または戻り値を返すパターン = 呼び出し元で変数Aを定義する必要あり）
        // 
        // *メソッド引数でなく、本変数で記述することで
        // バグの入る可能性を減らし、保守性・テスタビリティ向上
        //
        private static bool m_fIsCross = true; //初期値はクロス表

        //
        // 活性化時に作成
        //

        //クロス表
        private CChartSpec m_specCross;
        /// <summary>
        /// Created once per instance; each spec or draw call resets its limits and contents instead
        /// of replacing it.
        /// </summary>
        private CChartSourceCross m_chartSrcCross;
        /// <summary>
        /// Exists only on a cross instance; the size setters and DrawCrossChart test it for null.
        /// </summary>
        private Infragistics.Win.UltraWinChart.UltraChart m_ultraChartCross; //Chart本体
        /// <summary>
        /// Replaced by every GetCrossChartSpec and DrawCrossChart call, and read by the handlers at
        /// event time.
        /// </summary>
        private VCChartCreator m_chartCreatorCross;
        /// <summary>
        /// Holds the delegate subscribed to the control's FillSceneGraph in the constructor.
        /// </summary>
        private FillSceneGraphEventHandler m_crossChart_FillSceneGraph;
        /// <summary>
        /// Holds the delegate subscribed to ChartDrawItem in the constructor.
        /// </summary>
        private ChartDrawItemEventHandler m_crossChart_ChartDrawItem;

        //リスト表
        private CChartSpec m_specList;
        /// <summary>
        /// List counterpart of m_chartSrcCross, created only when the constructor flag is false.
        /// </summary>
        private CChartSourceList m_chartSrcList;
        /// <summary>
        /// Exists only on a list instance; null on a cross instance.
        /// </summary>
        private Infragistics.Win.UltraWinChart.UltraChart m_ultraChartList; //Chart本体
        /// <summary>
        /// Replaced by every GetListChartSpec and DrawListChart call.
        /// </summary>
        private VCChartCreator m_chartCreatorList;
        /// <summary>
        /// Delegate subscribed to the list control's FillSceneGraph at construction.
        /// </summary>
        private FillSceneGraphEventHandler m_listChart_FillSceneGraph;
        /// <summary>
        /// Delegate subscribed to the list control's ChartDrawItem at construction.
        /// </summary>
        private ChartDrawItemEventHandler m_listChart_ChartDrawItem;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fIsCross">true:クロス表</param>
        private CChartMngrNoWindow(bool fIsCross)
        {
            //privateに対する、引数特定のためのシングルトン化。
            m_instance = null;

            //クロス表チャートの活性化前に行うこと
            if (fIsCross == true)
            {
                //共有クロス表集計
                CAccessorCross acsCross = CAccessorCross.GetInstance();
                // The DF_ALL dirty flag is set on the accessor before any of its hierarchy or list
                // values are read below.
                acsCross.SetDirty(CAccessorCross.EDirtyFlag.DF_ALL);
                // Pairs the current row layer's item id with the row data list, and the current
                // column layer's item id with the column list. CurrentLayerRow and CurrentLayerCol
                // are cast to int to index the hierarchies, so they must fall within those
                // hierarchies' bounds.
                CDataUnitInfo dataInfo = new CDataUnitInfo(
                    acsCross.HierarchyRow[(int)acsCross.CurrentLayerRow].ItemId, acsCross.DataListRow,
                    acsCross.HierarchyCol[(int)acsCross.CurrentLayerCol].ItemId, acsCross.DataListCol,
                    acsCross.NumDataItems, ESumTableType.SS_CROSS);
                // The spec is built from the accessor's summed item id plus this data description,
                // then given a 2D pie as its starting chart type.
                m_specCross = new CChartSpec(acsCross.SumItemID, dataInfo);
                m_specCross.ChartType = EChartType.CT_2D_PIE;
                m_chartSrcCross = new CChartSourceCross();
                // This class owns its control and nothing here adds it to a form; in Windows
                // Forms, Dock.Fill has effect only once a control has a parent.
                m_ultraChartCross = new Infragistics.Win.UltraWinChart.UltraChart();
                m_ultraChartCross.Dock = DockStyle.Fill;
                m_ultraChartCross.Top = 0;
                m_ultraChartCross.Left = 0;
                m_ultraChartCross.Border.DrawStyle = LineDrawStyle.Solid;
                m_ultraChartCross.Border.Color = Color.Black;
                m_ultraChartCross.Border.Thickness = 1;
                m_ultraChartCross.Border.Raised = false;

                // Handlers are subscribed at construction, before any creator exists, so
                // GetCrossChartSpec or DrawCrossChart has to run before the control raises these
                // events.
                m_crossChart_FillSceneGraph = new FillSceneGraphEventHandler(this.crossChart_FillSceneGraph);
                m_ultraChartCross.FillSceneGraph += m_crossChart_FillSceneGraph; ;

                m_crossChart_ChartDrawItem = new ChartDrawItemEventHandler(this.crossChart_ChartDrawItem);
                m_ultraChartCross.ChartDrawItem += m_crossChart_ChartDrawItem;

                //一時制空白に（文字幅問題を回避）
                m_ultraChartCross.TitleTop.Text = " ";
                m_ultraChartCross.TitleRight.Text = " ";
                m_ultraChartCross.TitleBottom.Text = " ";
                m_ultraChartCross.TitleLeft.Text = " ";
            }
            //リスト表チャートの活性化前に行うこと
            else
            {
                // The list branch has no layers, so both item ids passed below are 0.
                CAccessorList acsList = CAccessorList.GetInstance();
                acsList.SetDirty(CAccessorList.EDirtyFlag.DF_ALL);
                // One unit per numeric item, built from its order id, name and id, forms the first
                // axis.
                List<CDataUnit> lNumData = new List<CDataUnit>();
                foreach (CNumDataItem numItem in acsList.NumDataItems)
                {
                    lNumData.Add(new CDataUnit(numItem.OrderId, numItem.Name, numItem.Id));
                }
                // The second list holds the DataUnit of each record in record order; both lists
                // are built fresh here.
                CDataUnitInfo dataInfo = new CDataUnitInfo(
                    0, lNumData,
                    0, new List<CDataUnit>(acsList.Records.Select(p => p.DataUnit)),
                    acsList.NumDataItems, ESumTableType.SS_LIST);

                m_specList = new CChartSpec(acsList.SumItemID, dataInfo);
                m_specList.ChartType = EChartType.CT_2D_PIE;
                m_chartSrcList = new CChartSourceList();
                // The list control gets no Dock, position or border settings, unlike the cross
                // control.
                m_ultraChartList = new Infragistics.Win.UltraWinChart.UltraChart();

                // Subscribed before any list creator exists; GetListChartSpec or DrawListChart
                // must build one before events fire.
                m_listChart_FillSceneGraph = new FillSceneGraphEventHandler(this.listChart_FillSceneGraph);
                m_ultraChartList.FillSceneGraph += m_listChart_FillSceneGraph; ;

                m_listChart_ChartDrawItem = new ChartDrawItemEventHandler(this.listChart_ChartDrawItem);
                m_ultraChartList.ChartDrawItem += m_listChart_ChartDrawItem;

                //一時制空白に（文字幅問題を回避）
                m_ultraChartList.TitleTop.Text = " ";
                m_ultraChartList.TitleRight.Text = " ";
                m_ultraChartList.TitleBottom.Text = " ";
                m_ultraChartList.TitleLeft.Text = " ";
            }
        }

        /// <summary>
        /// インスタンスを作成する
        /// </summary>
        /// <returns></returns>
        public static CChartMngrNoWindow CreateInstanceByForce(bool fIsCross)
        {
            // Replaces the shared instance but leaves m_fIsCross unchanged, unlike GetInstance.
            m_instance = new CChartMngrNoWindow(fIsCross);
            return m_instance;
        }

        /// <summary>
        /// インスタンスを設定する
        /// </summary>
        /// <returns></returns>
        public static CChartMngrNoWindow GetInstance(bool fIsCross)
        {
            // Constructs a new instance on every call, whatever the flag or any existing instance.
            // Each call therefore re-reads the accessor and discards the earlier spec, source and
            // control.
            m_instance = new CChartMngrNoWindow(fIsCross);
            m_fIsCross = fIsCross;  //代入。

            return m_instance;
        }

        /// <summary>
        /// クロス表チャートの仕様を返す
        /// </summary>
        /// <returns></returns>
        public CChartSpec GetCrossChartSpec()
        {
            // Besides returning the spec, this runs the same preparation as DrawCrossChart up to
            // building the creator, but sets no source or spec on that creator and renders
            // nothing.
            CAccessorCross acsCross = CAccessorCross.GetInstance();
            acsCross.SetDirty(CAccessorCross.EDirtyFlag.DF_ALL);

            CImportHelper.LoadChartMngrHandlerCross();

            //チャート仕様をロードする
            //仕様に関する各メソッドを呼び出している
            SCHelperState.LoadAll(m_specCross, true);

            //最大データ数算出
            int iMaxCount = -1;
            // -1 means no limit. For example, an unlimited row limit passes -1, while a limit of
            // 10 passes 10.
            if (m_specCross.MaxDataCountCrossRow.IsUnlimited == false)
            {
                iMaxCount = m_specCross.MaxDataCountCrossRow.MaxCount;
            }
            // Columns are capped separately with the same -1 convention, so rows can be limited
            // while columns are not.
            int iMaxColCount = -1;
            if (m_specCross.MaxDataCountCrossColumn.IsUnlimited == false)
            {
                iMaxColCount = m_specCross.MaxDataCountCrossColumn.MaxCount;
            }

            //上位層から
            //パンチャートブラッシュアップのため仕組みを変更
            m_chartSrcCross.SetMaxCount(iMaxCount, iMaxColCount);
            // The limits are set on the source before its contents are cleared.
            m_chartSrcCross.Clear();
            // Pushes the spec's colour settings onto the control, replacing its previous palette
            // and skin (see SetChartColor).
            SetChartColor(m_ultraChartCross, m_specCross.ElementColorSetting);
            // The accessor produces the main title text, depending on whether rows and columns are
            // switched in the spec.
            m_specCross.Maintitle.AutoTitle = CAccessorCross.GetInstance().AutoMainTitle(m_specCross.RowColSwitched);
            // The subtitle is derived from the source's CrossTable right after Clear, so it
            // reflects whatever that table holds at this point.
            m_specCross.Subtitle.AutoTitle = SCSpecElement.GetCrossSubTitle(m_chartSrcCross.CrossTable, m_specCross);

            // Building the creator here gives the event handlers a non-null target even if
            // DrawCrossChart is never called.
            m_chartCreatorCross = SCChartCreatorBuilder.CreateChartBuilder(m_specCross, ESumTableType.SS_CROSS);

            return m_specCross;
        }

        /// <summary>
        /// リスト表チャートの仕様を返す
        /// </summary>
        /// <returns></returns>
        public CChartSpec GetListChartSpec()
        {
            // List version of the same preparation: the accessor is flagged dirty, state is loaded
            // and a creator is built, with no rendering.
            CAccessorList acsList = CAccessorList.GetInstance();
            acsList.SetDirty(CAccessorList.EDirtyFlag.DF_ALL);

            CImportHelper.LoadChartMngrHandlerList();

            //チャート仕様をロードする
            //仕様に関する各メソッドを呼び出している
            SCHelperState.LoadAll(m_specList, false);

            //最大データ数算出
            int iMaxCount = -1;
            // A limited list caps the record count; unlimited becomes -1, and there is no separate
            // column limit.
            if (m_specList.MaxDataCountList.IsUnlimited == false)
            {
                iMaxCount = m_specList.MaxDataCountList.MaxCount;
            }

            //上位層から
            //パンチャートブラッシュアップのため仕組みを変更
            m_chartSrcList.SetMaxCount(iMaxCount);
            // Limits are set before the list source is cleared, in the same order as on the cross
            // side.
            m_chartSrcList.Clear();
            SetChartColor(m_ultraChartList, m_specList.ElementColorSetting);
            // Both list titles are read directly from accessor properties rather than derived from
            // the source.
            m_specList.Maintitle.AutoTitle = CAccessorList.GetInstance().AutoMainTitle;
            m_specList.Subtitle.AutoTitle = CAccessorList.GetInstance().AutoSubTitle;
            // Gives the list handlers a creator to call into.
            m_chartCreatorList = SCChartCreatorBuilder.CreateChartBuilder(m_specList, ESumTableType.SS_LIST);

            return m_specList;
        }

        /// <summary>
        /// Charを生成するサイズを指定する
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void SetCrossChartSize(int width, int height)
        {
            // Does nothing on a list instance, whose cross control is null.
            if (m_ultraChartCross == null) { return; }
            m_ultraChartCross.Width = width;
            m_ultraChartCross.Height = height;
        }

        /// <summary>
        /// Charを生成するサイズを指定する
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void SetListChartSize(int width, int height)
        {
            // Does nothing on a cross instance, whose list control is null.
            if (m_ultraChartList == null) { return; }
            m_ultraChartList.Width = width;
            m_ultraChartList.Height = height;
        }

        /// <summary>
        /// Charコントロールのサイズを返す
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void GetCrossChartSize(out int width, out int height)
        {
            // Out parameters must be definitely assigned before they can be passed by ref to the
            // helper.
            width = 0;
            height = 0;

            // A non-zero size from the helper wins; the control's size is used only if either
            // dimension is 0. For example, 800 by 0 from the helper falls back to the control's
            // width and height.
            CImportHelper.GetChartSize(ref width, ref height);
            if (width == 0 || height == 0)
            {
                // With no control for this kind, both dimensions come back as 0.
                if (m_ultraChartCross == null)
                {
                    width = 0;
                    height = 0;
                    return;
                }
                width = m_ultraChartCross.Width;
                height = m_ultraChartCross.Height;
            }
        }

        /// <summary>
        /// Charコントロールのサイズを返す
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void GetListChartSize(out int width, out int height)
        {
            // Assigned first so they can be passed by ref below.
            width = 0;
            height = 0;

            // Same rule as the cross version: a helper size wins unless either dimension is 0.
            CImportHelper.GetChartSize(ref width, ref height);
            if (width == 0 || height == 0)
            {
                // Returns 0 by 0 on a cross instance, which has no list control.
                if (m_ultraChartList == null)
                {
                    width = 0;
                    height = 0;
                    return;
                }
                width = m_ultraChartList.Width;
                height = m_ultraChartList.Height;
            }
        }

        //
        // 上位層から利用するメソッド
        //

        /// <summary>
        /// チャート描く。
        /// </summary>
        public void DrawCrossChart()
        {
            // Returns on a list instance, which has no cross control.
            if (m_ultraChartCross == null) { return; }

            // --------
            // ここから通常処理と同じ
            // ---------
            //

            CImportHelper.LoadChartMngrHandlerCross();
            // Repeats the whole preparation of GetCrossChartSpec, so calling that first is not
            // required, and the creator it built is replaced below.
            SCHelperState.LoadAll(m_specCross, true);

            //最大データ数算出
            int iMaxCount = -1;
            // Same -1 for unlimited convention as in GetCrossChartSpec.
            if (m_specCross.MaxDataCountCrossRow.IsUnlimited == false)
            {
                iMaxCount = m_specCross.MaxDataCountCrossRow.MaxCount;
            }
            int iMaxColCount = -1;
            if (m_specCross.MaxDataCountCrossColumn.IsUnlimited == false)
            {
                iMaxColCount = m_specCross.MaxDataCountCrossColumn.MaxCount;
            }

            //上位層から
            //パンチャートブラッシュアップのため仕組みを変更
            m_chartSrcCross.SetMaxCount(iMaxCount, iMaxColCount);
            // Clears the source before the subtitle reads its CrossTable.
            m_chartSrcCross.Clear();
            SetChartColor(m_ultraChartCross, m_specCross.ElementColorSetting);
            m_specCross.Maintitle.AutoTitle = CAccessorCross.GetInstance().AutoMainTitle(m_specCross.RowColSwitched);
            m_specCross.Subtitle.AutoTitle = SCSpecElement.GetCrossSubTitle(m_chartSrcCross.CrossTable, m_specCross);
            // A fresh creator on every draw; the handlers pick it up because they read the field
            // when each event fires.
            m_chartCreatorCross = SCChartCreatorBuilder.CreateChartBuilder(m_specCross, ESumTableType.SS_CROSS);

            //チャートにデータを設定
            m_chartCreatorCross.ChartSource = m_chartSrcCross;
            // The source and spec are set on the creator before CreateChart, which needs both.
            m_chartCreatorCross.ChartSpec = m_specCross;

            //チャートを作成
            //ダミーのFillSceneGraphが行われるため注意。
            //OnFillSceneGraph内でFillSceneGraphを行う時、再帰が行われるため注意。
            m_chartCreatorCross.CreateChart(m_ultraChartCross);
        }

        /// <summary>
        /// チャート描く。
        /// </summary>
        public void DrawListChart()
        {
            // Returns on a cross instance, which has no list control.
            if (m_ultraChartList == null) { return; }

            // --------
            // ここから通常処理と同じ
            // ---------
            //
            CImportHelper.LoadChartMngrHandlerList();
            // Reloads list state into the spec, exactly as GetListChartSpec does.
            SCHelperState.LoadAll(m_specList, false);

            //最大データ数算出
            int iMaxCount = -1;
            if (m_specList.MaxDataCountList.IsUnlimited == false)
            {
                iMaxCount = m_specList.MaxDataCountList.MaxCount;
            }

            //上位層から
            //パンチャートブラッシュアップのため仕組みを変更
            m_chartSrcList.SetMaxCount(iMaxCount);
            // The list source is cleared after its limit is set.
            m_chartSrcList.Clear();
            SetChartColor(m_ultraChartList, m_specList.ElementColorSetting);
            m_specList.Maintitle.AutoTitle = CAccessorList.GetInstance().AutoMainTitle;
            m_specList.Subtitle.AutoTitle = CAccessorList.GetInstance().AutoSubTitle;
            // Replaces any creator built by an earlier GetListChartSpec or draw.
            m_chartCreatorList = SCChartCreatorBuilder.CreateChartBuilder(m_specList, ESumTableType.SS_LIST);

            //チャートにデータを設定
            m_chartCreatorList.ChartSource = m_chartSrcList;
            // The source and spec are set on the creator before CreateChart renders the list
            // chart.
            m_chartCreatorList.ChartSpec = m_specList;

            //チャートを作成
            //ダミーのFillSceneGraphが行われるため注意。
            //OnFillSceneGraph内でFillSceneGraphを行う時、再帰が行われるため注意。
            m_chartCreatorList.CreateChart(m_ultraChartList);
            
        }

        /// <summary>
        /// クロス表チャートを保存
        /// </summary>
        /// <param name="filename"></param>
        public void SaveCrossChartImageTo(string filename, System.Drawing.Imaging.ImageFormat format)
        {
            // Needs a cross instance, the only kind that creates the cross control, and a creator
            // from GetCrossChartSpec or DrawCrossChart for any events the save raises.
            m_ultraChartCross.SaveTo(filename, format);
        }

        /// <summary>
        /// リスト表チャートを保存
        /// </summary>
        /// <param name="filename"></param>
        public void SaveListChartImageTo(string filename, System.Drawing.Imaging.ImageFormat format)
        {
            // Needs a list instance, since only that kind creates the list control.
            m_ultraChartList.SaveTo(filename, format);
        }

        //
        //----　イベントハンドラ群 ----
        //

        /// <summary>
        /// チャートの場面構成時に呼ばれるイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crossChart_FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            // There is no null check, so the creator must already exist whenever the control
            // raises this event.
            m_chartCreatorCross.FillSceneGraph(sender, e);
        }

        //[CHART]
        //設定されたチャートモデルとデータ情報を使用して、UltraChartProcessed イベントでレンダリングデータを使用します。
        //ユーザーがRefresh/ResetChartメソッドを使用してスーパークラスコントロールの全体再描画を起動するたびに内部的に呼び出されます。
        private void crossChart_ChartDrawItem(object sender, Infragistics.UltraChart.Shared.Events.ChartDrawItemEventArgs e)
        {
            // Forwards to the cross creator last built by GetCrossChartSpec or DrawCrossChart.
            m_chartCreatorCross.ChartDrawItem(sender, e);
        }

        private void listChart_FillSceneGraph(object sender, Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
        {
            // Forwards to the list creator; it must already be built when the event fires.
            m_chartCreatorList.FillSceneGraph(sender, e);
        }

        //[CHART]
        //設定されたチャートモデルとデータ情報を使用して、UltraChartProcessed イベントでレンダリングデータを使用します。
        //ユーザーがRefresh/ResetChartメソッドを使用してスーパークラスコントロールの全体再描画を起動するたびに内部的に呼び出されます。
        private void listChart_ChartDrawItem(object sender, Infragistics.UltraChart.Shared.Events.ChartDrawItemEventArgs e)
        {
            // Forwards draw-item events to the current list creator.
            m_chartCreatorList.ChartDrawItem(sender, e);
        }

        /// <summary>
        /// チャートの要素色を設定する
        /// </summary>
        /// <param name="chart"></param>
        private static void SetChartColor(UltraChart chart, CSpecColorElements specColorElements)
        {
            // Rebuilds the control's palette from the spec: one CustomPalette entry and one skin
            // PaintElement per element colour, all at the same alpha level derived from the
            // transparency percentage.
            CSpecColor[] eColors = specColorElements.ElementColors;
            PaintElement plt;
            byte iAlphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(specColorElements.TransparentPercent);

            //クリア（重要）
            chart.ColorModel.Skin.PEs.Clear();
            // A new array sized to the colour count replaces the old palette, so with zero colours
            // both the palette and the skin end up empty.
            chart.ColorModel.CustomPalette = new Color[eColors.Count()];

            // The chart-wide alpha matches the alpha used in every colour below.
            chart.ColorModel.AlphaLevel = iAlphaLevel;

            for (int i = 0; i < eColors.Count(); i++)
            {
                plt = new PaintElement();

                //通常はPlainのみの指定だが、Gradiation, Hatchの効果も指定できるため色も指定可能にしておく
                //ディフォルトでメインカラーはGachiの色を採用。（とくに他指定がなけれ）
                //但し、透明度は透明度機能の設定値にすることが必須
                plt.FillGradientStyle = eColors[i].FillGradientStyle;
                plt.Hatch = eColors[i].Hatch;

                //Gachi専用色を作成
                chart.ColorModel.CustomPalette[i] = new Color();
                // Color.FromArgb keeps the main colour's RGB but replaces its alpha, so every
                // palette entry shares one transparency.
                chart.ColorModel.CustomPalette[i] = Color.FromArgb(iAlphaLevel, eColors[i].MainColor);

                // Plain and gradient differ only in ElementType; both fill from MainColor toward
                // SubColor.
                if (eColors[i].PaintType == CSpecColor.EPaintType.PT_PLAIN)
                {
                    plt.ElementType = PaintElementType.Plain;
                    plt.Fill = Color.FromArgb(iAlphaLevel, eColors[i].MainColor);
                    plt.FillStopColor = Color.FromArgb(iAlphaLevel, eColors[i].SubColor);
                    plt.FillOpacity = iAlphaLevel;
                }
                else if (eColors[i].PaintType == CSpecColor.EPaintType.PT_GRADIATION)
                {
                    // A gradient is drawn as a Brush element with the same colours as plain.
                    plt.ElementType = PaintElementType.Brush;
                    plt.Fill = Color.FromArgb(iAlphaLevel, eColors[i].MainColor);
                    plt.FillStopColor = Color.FromArgb(iAlphaLevel, eColors[i].SubColor);
                    plt.FillOpacity = iAlphaLevel;
                }
                else if (eColors[i].PaintType == CSpecColor.EPaintType.PT_HATCH)
                {
                    // Hatch swaps the roles: SubColor becomes the fill and MainColor the stop
                    // colour.
                    plt.ElementType = PaintElementType.Hatch;
                    plt.Fill = Color.FromArgb(iAlphaLevel, eColors[i].SubColor);
                    plt.FillStopColor = Color.FromArgb(iAlphaLevel, eColors[i].MainColor);
                    plt.FillOpacity = iAlphaLevel;
                }
                // A colour whose paint type matches none of the three still adds an element with
                // only gradient style and hatch set, which keeps skin elements aligned with
                // palette indexes.
                chart.ColorModel.Skin.PEs.Add(plt);
            }
        }
    }
}
