using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// チャートタイプ説明
    /// </summary>
    public class CWChartSelectListView : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.ListView listViewChart;
        private System.Windows.Forms.ImageList imageListChart;
        private System.ComponentModel.IContainer components = null;
        private bool m_initializing;
        /// <summary>
        /// The subset last passed to ShowImageList. It is used to decode the selected index back to
        /// a chart type.
        /// </summary>
        private ELimitType m_limit;

        // コンストラクタ
        public CWChartSelectListView()
        {
            InitializeComponent();

            m_initializing = true;
            // Until ShowImageList narrows it, the control treats the list as holding every chart
            // type.
            m_limit = ELimitType.LT_ALL;

            m_initializing = false;
        }

        //
        //プロパティ
        //
        #region プロパティ
        public EChartType ChartType
        {
            get
            {
                // An empty selection returns CT_NONE without asking the controller.
                if (this.listViewChart.SelectedIndices.Count == 0) return EChartType.CT_NONE;
                // The controller decodes the selected index against m_limit, so a narrowed list
                // still reports the right type.
                return CChartPrevListController.GetInstance().GetSelectedChartType(this.listViewChart, m_limit);
            }
            set
            {
                switch(value){
                    case EChartType.CT_2D_BAR_VER:              // 単純棒グラフ（縦）
                        // Each case selects a fixed item position and does not consult m_limit, so
                        // the list must already hold items in this full order. The highest
                        // position used is 27, which needs at least 28 items.
                        this.listViewChart.Items[0].Selected=true;
                        break;
                    case EChartType.CT_2D_BAR_HOR:              // 単純棒グラフ（横）
                        this.listViewChart.Items[1].Selected=true;
                        break;
                    case EChartType.CT_3D_BAR_VER:              // 単純棒グラフ（縦）立体
                        this.listViewChart.Items[2].Selected=true;
                        break;
                    case EChartType.CT_3D_BAR_HOR:              // 単純棒グラフ（横）立体
                        this.listViewChart.Items[3].Selected=true;
                        break;
                    case EChartType.CT_2D_BAR_VER_STACK:        // 積み上げ棒グラフ（縦）
                        this.listViewChart.Items[4].Selected=true;
                        break;
                    case EChartType.CT_2D_BAR_HOR_STACK:        // 積み上げ棒グラフ（横）
                        this.listViewChart.Items[5].Selected=true;
                        break;
                    case EChartType.CT_3D_BAR_VER_STACK:        // 積み上げ棒グラフ（縦）立体
                        this.listViewChart.Items[6].Selected=true;
                        break;
                    case EChartType.CT_3D_BAR_HOR_STACK:        // 積み上げ棒グラフ（横）立体
                        this.listViewChart.Items[7].Selected=true;
                        break;
                    case EChartType.CT_2D_BAR_VER_DEVIA:        // 偏差値棒グラフ（縦）
                        this.listViewChart.Items[8].Selected=true;
                        break;
                    case EChartType.CT_2D_BAR_HOR_DEVIA:        // 偏差値棒グラフ（横）
                        this.listViewChart.Items[9].Selected=true;
                        break;
                    case EChartType.CT_2D_BAR_VER_COMPO:        // 構成比積み上げ棒グラフ（縦）
                        this.listViewChart.Items[10].Selected=true;
                        break;
                    case EChartType.CT_2D_BAR_HOR_COMPO:        // 構成比積み上げ棒グラフ（横）
                        this.listViewChart.Items[11].Selected=true;
                        break;
                    case EChartType.CT_3D_BAR_VER_COMPO:        // 構成比積み上げ棒グラフ（縦）立体
                        this.listViewChart.Items[12].Selected=true;
                        break;
                    case EChartType.CT_3D_BAR_HOR_COMPO:        // 構成比積み上げ棒グラフ（横）立体
                        this.listViewChart.Items[13].Selected=true;
                        break;
                    case EChartType.CT_2D_LINE:                 // 折れ線グラフ
                        this.listViewChart.Items[14].Selected=true;
                        break;
                    case EChartType.CT_3D_LINE:                 // 折れ線グラフ立体
                        this.listViewChart.Items[15].Selected=true;
                        break;
                    case EChartType.CT_2D_PIE:                  // 円グラフ
                        this.listViewChart.Items[16].Selected=true;
                        break;
                    case EChartType.CT_3D_PIE:                  // 円グラフ立体
                        this.listViewChart.Items[17].Selected=true;
                        break;
                    case EChartType.CT_2D_DOUGHNUT:             // ドーナツグラフ
                        this.listViewChart.Items[18].Selected=true;
                        break;
                    case EChartType.CT_3D_DOUGHNUT:             // ドーナツグラフ立体
                        this.listViewChart.Items[19].Selected=true;
                        break;
                    case EChartType.CT_2D_CONCENTRIC:           // 同心円グラフ
                        this.listViewChart.Items[20].Selected=true;
                        break;
                    case EChartType.CT_3D_CONCENTRIC:           // 同心円グラフ立体
                        this.listViewChart.Items[21].Selected=true;
                        break;
                    case EChartType.CT_2D_AREA:                 // 面グラフ
                        this.listViewChart.Items[22].Selected=true;
                        break;
                    case EChartType.CT_2D_AREA_COMPO:           // 構成比面グラフ
                        this.listViewChart.Items[23].Selected=true;
                        break;
                    case EChartType.CT_2D_BAR_LINE:
                        this.listViewChart.Items[24].Selected=true;
                        break;
                    case EChartType.CT_2D_RADAR:                // レーダーチャート
                        this.listViewChart.Items[25].Selected=true;
                        break;
                    case EChartType.CT_2D_SCATTER:              // 散布図
                        this.listViewChart.Items[26].Selected=true;
                        break;
                    case EChartType.CT_2D_BUBBLE:               // バブルチャート
                        this.listViewChart.Items[27].Selected=true;
                        break;
                    // These types, CT_NONE and any unlisted value have no position here, so
                    // setting them leaves the current selection as it is.
                    case EChartType.CT_2D_BAR_VER_DEVIA_STACK:  // 偏差値積み上げ棒グラフ（縦）
                    case EChartType.CT_2D_BAR_HOR_DEVIA_STACK:  // 偏差値積み上げ棒グラフ（横）
                    case EChartType.CT_2D_PARETO:               // パレート図
                    case EChartType.CT_NONE:                    // 表
                    default:
                      break;
                }
            }
        }
        #endregion


        #region ビジュアル デザイナで生成されたコード //
        /// 必要なデザイナ変数です。
        /// <summary>
        /// コンポーネント デザイナのサポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.listViewChart = new System.Windows.Forms.ListView();
			this.imageListChart = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// listViewChart
			// 
			this.listViewChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewChart.LargeImageList = this.imageListChart;
			this.listViewChart.Location = new System.Drawing.Point(0, 0);
			this.listViewChart.MultiSelect = false;
			this.listViewChart.Name = "listViewChart";
			this.listViewChart.Size = new System.Drawing.Size(198, 168);
			this.listViewChart.TabIndex = 0;
			this.listViewChart.UseCompatibleStateImageBehavior = false;
			this.listViewChart.SelectedIndexChanged += new System.EventHandler(this.listViewChart_SelectedIndexChanged);
			this.listViewChart.Click += new System.EventHandler(this.listViewChart_Click);
			// 
			// imageListChart
			// 
			this.imageListChart.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListChart.ImageSize = new System.Drawing.Size(48, 48);
			this.imageListChart.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// CWChartSelectListView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.listViewChart);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "CWChartSelectListView";
			this.Size = new System.Drawing.Size(198, 168);
			this.ResumeLayout(false);

        }
        #endregion

        //
        //イベント
        //
        #region コンポーネントイベント

        // リスト変更
        private void listViewChart_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Notifications are suppressed only while m_initializing is true, which happens only
            // inside the constructor.
            if (m_initializing) return;
            // ListView also raises SelectedIndexChanged when an item is deselected, so subscribers
            // can be called while nothing is selected. ChartType reports CT_NONE in that state.
            if (this.SelectionChanged != null) this.SelectionChanged();
        }

        // クリック
        private void listViewChart_Click(object sender, System.EventArgs e)
        {
            // A click on empty space leaves no selection and raises nothing.
            if (this.listViewChart.SelectedIndices.Count == 0) return;
            // A click raises SelectionChanged again even when the selection did not change, so one
            // click can notify subscribers twice.
            if (this.SelectionChanged != null) this.SelectionChanged();
        }

        #endregion

        //
        //パブリック メソッド
        //
        #region パブリック メソッド

        // 使用するImageListをセットする
        public void ShowImageList(ELimitType type)
        {
            // The limit is stored before the list is refilled. If refilling raises
            // SelectionChanged, a handler that reads ChartType then decodes against the new
            // subset.
            m_limit = type;
            CChartPrevListController.GetInstance().SetListItems(this.listViewChart, type);
        }

        // フォーカスアイテムを取得
        public string GetFocusedItem(EChartType type)
        {
            if (this.listViewChart.SelectedIndices.Count == 0)
            {
                // With nothing selected, the text comes from the position ChartTypeIndex gives for
                // type. That map is separate from the positions in the ChartType setter:
                // CT_2D_BAR_HOR is 2 there and 1 in the setter, so editing one order does not
                // change the other.
                if (this.listViewChart.Items.Count > 0) return this.listViewChart.Items[ChartTypeIndex(type)].Text;
                else return null;
            }
            // With a selection present, the focused item's text (or the selected item's text when
            // no item has focus) is returned and type is ignored.
            ListViewItem focused = this.listViewChart.FocusedItem ?? this.listViewChart.SelectedItems[0];
            return focused.Text;
        }

        // フォーカスアイテムを設定する
        public void SetFocusedItem(EChartType type)
        {
        }
        #endregion

        /// <summary>
        /// Maps a chart type to a list position from 0 to 25. Types not in this switch, such as
        /// CT_2D_BUBBLE or CT_3D_CONCENTRIC, give -1.
        /// </summary>
        private int ChartTypeIndex(EChartType type)
        {
            int ret = 0;
            switch(type){
            case EChartType.CT_2D_BAR_VER:      ret = 0; break;
            case EChartType.CT_3D_BAR_VER:      ret = 1; break;
            case EChartType.CT_2D_BAR_HOR:      ret = 2; break;
            case EChartType.CT_3D_BAR_HOR:      ret = 3; break;
            case EChartType.CT_2D_BAR_VER_STACK: ret = 4; break;
            case EChartType.CT_3D_BAR_VER_STACK: ret = 5; break;
            case EChartType.CT_2D_BAR_HOR_STACK: ret = 6; break;
            case EChartType.CT_3D_BAR_HOR_STACK: ret = 7; break;
            case EChartType.CT_2D_BAR_VER_DEVIA: ret = 8; break;
            case EChartType.CT_2D_BAR_VER_DEVIA_STACK: ret = 9; break;
            case EChartType.CT_2D_BAR_VER_COMPO: ret = 10; break;
            case EChartType.CT_3D_BAR_VER_COMPO: ret = 11; break;
            case EChartType.CT_2D_BAR_HOR_COMPO: ret = 12; break;
            case EChartType.CT_3D_BAR_HOR_COMPO: ret = 13; break;
            case EChartType.CT_2D_LINE:          ret = 14; break;
            case EChartType.CT_3D_LINE:          ret = 15; break;
            case EChartType.CT_2D_BAR_LINE:      ret = 16; break;
            case EChartType.CT_2D_PIE:           ret = 17; break;
            case EChartType.CT_3D_PIE:           ret = 18; break;
            case EChartType.CT_2D_DOUGHNUT:      ret = 19; break;
            case EChartType.CT_3D_DOUGHNUT:      ret = 20; break;
            case EChartType.CT_2D_AREA:          ret = 21; break;
            case EChartType.CT_2D_AREA_COMPO:    ret = 22; break;
            case EChartType.CT_2D_RADAR:         ret = 23; break;
            case EChartType.CT_2D_PARETO:        ret = 24; break;
            case EChartType.CT_2D_SCATTER:       ret = 25; break;
            default:                             ret = -1; break;
            }
            return ret;
        }

        #region ▼オーバーライド
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns imageListChart, so disposing it frees the images. The finalizer path
            // (disposing false) skips this.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ▼デリゲート及びイベント
        //
        //デリゲート 及び イベント
        //
        public delegate void SelectionChangedHandler();
        /// <summary>
        /// Raised with no arguments. Subscribers read ChartType to learn the new choice.
        /// </summary>
        public event SelectionChangedHandler SelectionChanged;
        #endregion
    }
}
