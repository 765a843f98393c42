/*
 * Manages one UltraChart control that the page hands in, for either a cross table or a list table,
 * and routes the control's FillSceneGraph and ChartDrawItem events to a chart creator rebuilt on
 * each draw. A static shared instance is either replaced outright by CreateInstanceByForce or
 * reused by GetInstance while the requested kind matches the last one recorded. The constructor
 * fills only the fields for its kind, and the other kind's spec and source stay null. The usual
 * sequence is: attach a control with InitCrossChart or InitListChart, optionally swap the spec,
 * draw, then Release to unsubscribe. Until a draw has run, the event handlers forward nothing.
 */
using System.Windows.Forms;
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
    /// チャートマネージャASP.NET用
    /// </summary>
    /// <remarks>
    /// * 本クラスはASP.NETに組み込んでいるため、コンストラクタを持つ。
    /// そのためシングルトンではない。
    /// ただし、AdminToolではシングルトンの方がデバッグしやすいため、
    /// GetInstanceを用意している。
    /// </remarks>
    public class CChartMngrASPLike
    {
        //
        // 活性化時に作成
        //

        private static CChartMngrASPLike m_instance = null;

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
        /// Created once in the constructor and never replaced in this class; every cross draw hands
        /// this same source to the freshly built creator.
        /// </summary>
        private CChartSourceCross m_chartSrcCross;
        /// <summary>
        /// Set by InitCrossChart and cleared by ReleaseCrossChart; while it is null, DrawCrossChart
        /// returns at once.
        /// </summary>
        private Infragistics.Win.UltraWinChart.UltraChart m_ultraChartCross; //Chart本体
        /// <summary>
        /// Rebuilt on every DrawCrossChart; the event handlers test it for null because the control
        /// can raise events before the first draw.
        /// </summary>
        private VCChartCreator m_chartCreatorCross;
        /// <summary>
        /// Kept in a field so ReleaseCrossChart can remove exactly the delegate instance that
        /// InitCrossChart added.
        /// </summary>
        private FillSceneGraphEventHandler m_crossChart_FillSceneGraph;
        /// <summary>
        /// Same role as the scene-graph delegate, for ChartDrawItem.
        /// </summary>
        private ChartDrawItemEventHandler m_crossChart_ChartDrawItem;

        //リスト表
        private CChartSpec m_specList;
        /// <summary>
        /// List counterpart of m_chartSrcCross, created only for a list instance.
        /// </summary>
        private CChartSourceList m_chartSrcList;
        /// <summary>
        /// Set by InitListChart, cleared by ReleaseListChart.
        /// </summary>
        private Infragistics.Win.UltraWinChart.UltraChart m_ultraChartList; //Chart本体
        /// <summary>
        /// Rebuilt on each DrawListChart and read by the list event handlers at event time.
        /// </summary>
        private VCChartCreator m_chartCreatorList;
        /// <summary>
        /// Stored so ReleaseListChart can unsubscribe the same delegate.
        /// </summary>
        private FillSceneGraphEventHandler m_listChart_FillSceneGraph;
        /// <summary>
        /// Draw-item delegate for the list control, stored for the same reason.
        /// </summary>
        private ChartDrawItemEventHandler m_listChart_ChartDrawItem;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fIsCross">true:クロス表</param>
        private CChartMngrASPLike(bool fIsCross)
        {
            //privateに対する、引数特定のためのシングルトン化。
            m_instance = null;

            //クロス表チャートの活性化前に行うこと
            if (fIsCross == true)
            {
                // A cross instance gets its spec and source here; all list-side fields stay null,
                // and the else branch does the reverse.
                m_specCross = new CChartSpec();
                // A 2D pie is the starting chart type until a caller replaces the spec.
                m_specCross.ChartType = EChartType.CT_2D_PIE;
                m_chartSrcCross = new CChartSourceCross();
                // The control itself arrives later through InitCrossChart.
                m_ultraChartCross = null;

                // Handlers are created and subscribed in InitCrossChart, once a control exists.
                m_crossChart_FillSceneGraph = null;
                m_crossChart_ChartDrawItem = null;

            }
            //リスト表チャートの活性化前に行うこと
            else
            {
                // List instance: only list-side spec and source are created, while the cross
                // fields stay null.
                m_specList = new CChartSpec();
                m_specList.ChartType = EChartType.CT_2D_PIE;
                m_chartSrcList = new CChartSourceList();
                // The list control is attached later through InitListChart.
                m_ultraChartList = null;

                // List handlers are created in InitListChart.
                m_listChart_FillSceneGraph = null;
                m_listChart_ChartDrawItem = null;
            }
        }

        /// <summary>
        /// インスタンスを作成する
        /// </summary>
        /// <param name="fIsCross"></param>
        /// <returns></returns>
        public static CChartMngrASPLike CreateInstanceByForce(bool fIsCross)
        {
            // Always builds a new manager and replaces the shared instance, and records its kind
            // as GetInstance does.
            m_instance = new CChartMngrASPLike(fIsCross);
            m_fIsCross = fIsCross;
            return m_instance;
        }

        /// <summary>
        /// (ダミーメソッド：同じようなコード持つ場合はシングルトンに近い実装にすることができる)
        /// </summary>
        /// <param name="fIsCross"></param>
        /// <returns></returns>
        public static CChartMngrASPLike GetInstance(bool fIsCross)
        {
            // Reuses the shared instance only if one exists and was made for the same kind. For
            // example, GetInstance(true) after GetInstance(false) builds a fresh cross manager in
            // place of the list one.
            if (m_instance == null || m_fIsCross != fIsCross)
            {
                //再作成を有効にする【重要】
                m_instance = new CChartMngrASPLike(fIsCross);
                m_fIsCross = fIsCross;
            }
            return m_instance;
        }

        /// <summary>
        /// 与えられたチャートコントロールの初期化
        /// </summary>
        /// <param name="chart">UltraChart</param>
        public void InitCrossChart(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            // Releasing first unhooks this manager's handlers from any control attached earlier,
            // so that control stops forwarding events here.
            if (m_ultraChartCross != null)
            {
                ReleaseCrossChart();
            }
            m_ultraChartCross = chart;

            // The delegate goes into a field before subscribing, so the matching -= in
            // ReleaseCrossChart removes this same instance.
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

        /// <summary>
        /// 与えられたチャートコントロールの初期化
        /// </summary>
        /// <param name="chart">UltraChart</param>        
        public void InitListChart(Infragistics.Win.UltraWinChart.UltraChart chart)
        {
            // As in InitCrossChart, a previously attached list control is released before the new
            // one replaces it.
            if (m_ultraChartList != null)
            {
                ReleaseListChart();
            }
            m_ultraChartList = chart;

            // Stored delegate, so ReleaseListChart can unsubscribe it.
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

        /// <summary>
        /// Chartコントロールに割り当てたイベントハンドラーを解放する
        /// </summary>
        public void ReleaseCrossChart()
        {
            // A second call finds the control null and returns without touching anything.
            if (m_ultraChartCross == null) { return; }

            m_ultraChartCross.FillSceneGraph -= m_crossChart_FillSceneGraph;
            m_ultraChartCross.ChartDrawItem -= m_crossChart_ChartDrawItem;
            // Clearing the reference turns DrawCrossChart into a no-op until InitCrossChart
            // attaches a control again; the creator and delegate fields keep their values.
            m_ultraChartCross = null;
        }

        /// <summary>
        /// Chartコントロールに割り当てたイベントハンドラーを解放する
        /// </summary>
        public void ReleaseListChart()
        {
            // Returns at once when no list control is attached.
            if (m_ultraChartList == null) { return; }
            m_ultraChartList.FillSceneGraph -= m_listChart_FillSceneGraph;
            m_ultraChartList.ChartDrawItem -= m_listChart_ChartDrawItem;
            // After this, DrawListChart does nothing until InitListChart runs again.
            m_ultraChartList = null;
        }

        //
        // 上位層から利用するメソッド
        //

        /// <summary>
        /// チャート描く。
        /// </summary>
        public void DrawCrossChart()
        {
            // With no attached control there is nothing to render, so the method returns before
            // any creator is built.
            if (m_ultraChartCross == null) { return; }

            // --------
            // ここから通常処理と同じ
            // ---------
            //
            //上位層から
            //パンチャートブラッシュアップのため仕組みを変更
            m_chartCreatorCross = SCChartCreatorBuilder.CreateChartBuilder(m_specCross, ESumTableType.SS_CROSS);

            //チャートにデータを設定
            m_chartCreatorCross.ChartSource = m_chartSrcCross;
            // Source and spec both come from this manager's fields, so the spec drawn is whichever
            // SetCrossDataForChart or SetCrossChartSpec stored last, or the constructor's default.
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
            // Returns when no list control is attached, leaving the previous list creator in
            // place.
            if (m_ultraChartList == null) { return; }

            // --------
            // ここから通常処理と同じ
            // ---------
            //
            //上位層から
            //パンチャートブラッシュアップのため仕組みを変更
            m_chartCreatorList = SCChartCreatorBuilder.CreateChartBuilder(m_specList, ESumTableType.SS_LIST);

            //チャートにデータを設定
            m_chartCreatorList.ChartSource = m_chartSrcList;
            // The list spec drawn is the one last stored by SetListDataForChart or the
            // one-argument GetListChartSpec overload.
            m_chartCreatorList.ChartSpec = m_specList;

            //チャートを作成
            m_chartCreatorList.CreateChart(m_ultraChartList);
        }

        /// <summary>
        /// クロス表用
        /// </summary>
        /// <param name="data"></param>
        /// <param name="cChartSpec"></param>
        public void SetCrossDataForChart(CChartCrossDataASP data, CChartSpec cChartSpec)
        {
            //仕様だけ一緒であれば良い
            m_specCross = cChartSpec;
        }

        /// <summary>
        /// リスト表用
        /// </summary>
        /// <param name="data"></param>
        public void SetListDataForChart(CChartListDataASP data, CChartSpec cChartSpec)
        {
            //仕様が一緒であればほかは不要
            m_specList = cChartSpec;
        }

        /// <summary>
        /// CrossのChartを特定する
        /// </summary>
        /// <returns></returns>
        public CChartSpec GetCrossChartSpec()
        {
            // Returns whatever the constructor or the last setter stored; on an instance built for
            // the list table this is null.
            return m_specCross;
        }

        /// <summary>
        /// ListのChartを特定する
        /// </summary>
        /// <returns></returns>
        public CChartSpec GetListChartSpec()
        {
            // Null on an instance built for the cross table, since only the list branch of the
            // constructor sets it.
            return m_specList;
        }

        /// <summary>
        /// クロス表のチャートスペックをセット
        /// </summary>
        /// <param name="spec"></param>
        public void SetCrossChartSpec(CChartSpec spec)
        {
            // Has the same effect as SetCrossDataForChart, which also keeps only the spec.
            m_specCross = spec;
        }

        /// <summary>
        /// リスト表のチャートスペックをセット
        /// </summary>
        /// <param name="spec"></param>
        public void GetListChartSpec(CChartSpec spec)
        {
            // This one-argument overload stores rather than returns: it replaces the list spec
            // used by the next DrawListChart.
            m_specList = spec;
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
            // Does nothing until a draw has built the creator, because before that the field is
            // null.
            if (m_chartCreatorCross == null) { return; }
            // Forwards to the creator from the most recent DrawCrossChart; the field is read at
            // event time, so a later draw's creator takes over.
            m_chartCreatorCross.FillSceneGraph(sender, e);
        }

        //[CHART]
        //設定されたチャートモデルとデータ情報を使用して、UltraChartProcessed イベントでレンダリングデータを使用します。
        //ユーザーがRefresh/ResetChartメソッドを使用してスーパークラスコントロールの全体再描画を起動するたびに内部的に呼び出されます。
        private void crossChart_ChartDrawItem(object sender, Infragistics.UltraChart.Shared.Events.ChartDrawItemEventArgs e)
        {
            // Events that arrive before the first cross draw are ignored.
            if (m_chartCreatorCross == null) { return; }
            // Hands the draw-item event to the creator that built the current chart.
            m_chartCreatorCross.ChartDrawItem(sender, e);
        }

        /// <summary>
        /// Mirrors crossChart_FillSceneGraph for the list control.
        /// </summary>
        private void listChart_FillSceneGraph(object sender, Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
        {
            // Does nothing until a list draw has built the creator.
            if (m_chartCreatorList == null) { return; }
            // Forwards to the list creator from the last DrawListChart.
            m_chartCreatorList.FillSceneGraph(sender, e);
        }

        //[CHART]
        //設定されたチャートモデルとデータ情報を使用して、UltraChartProcessed イベントでレンダリングデータを使用します。
        //ユーザーがRefresh/ResetChartメソッドを使用してスーパークラスコントロールの全体再描画を起動するたびに内部的に呼び出されます。
        private void listChart_ChartDrawItem(object sender, Infragistics.UltraChart.Shared.Events.ChartDrawItemEventArgs e)
        {
            // Ignores draw-item events that arrive before the first DrawListChart.
            if (m_chartCreatorList == null) { return; }
            m_chartCreatorList.ChartDrawItem(sender, e);
        }
    }
}
