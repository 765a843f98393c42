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
                // The position is looked up in the list ShowImageList filled (m_limit). A type that
                // list does not hold leaves the current selection as it is.
                int index = ChartTypeIndex(value);
                if (index >= 0) this.listViewChart.Items[index].Selected = true;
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
                // type, the same position the ChartType setter selects.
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
        /// Maps a chart type to its position in the list ShowImageList filled. Types not in this
        /// switch, such as CT_2D_BUBBLE or CT_3D_CONCENTRIC, give -1.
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
            // The position above is the one in the full list; the list ShowImageList filled
            // (m_limit) holds copies of its items, so the item is found there by its text, or not
            // at all (-1).
            if (ret < 0) return ret;
            string text = CChartPrevListController.GetInstance().AllItems[ret].Text;
            for (int i = 0; i < this.listViewChart.Items.Count; i++)
                if (this.listViewChart.Items[i].Text == text) return i;
            return -1;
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
