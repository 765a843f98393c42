/*
 * Supplies the lists for a chart-type picker. A single shared instance builds, on first use, one
 * 48×48 image list and a set of ListViewItem lists, one per chart category. Each item list has a
 * parallel list of EChartType values. SetListItems copies the chosen category into a ListView, and
 * GetSelectedChartType later turns that view's selected row back into a chart type by reading the
 * same position in the matching EChartType list. That round trip works only because each item is
 * appended to its item lists at the same point its chart type is appended to the matching type
 * lists. Each item's ImageIndex is a position in the fixed order of AllImageList.
 */
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Core.Layers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Infragistics.Win.UltraWinChart;
using System.Windows.Forms;
using Infragistics.Win;

namespace DRAVAVEX.DorriNia {
  //===========================================
  // チャート一覧のコントローラー
  //===========================================
  class CChartPrevListController {

    //===========================================
    // 唯一のインスタンス
    //===========================================
		private static CChartPrevListController m_instance;

    //===========================================
    // 全て一覧を作るためのイメージリスト
    //===========================================
		private ImageList m_allImages;

    //===========================================
    // 表示するアイテム一覧
    //===========================================
		private List<ListViewItem> m_allItems;
		/// <summary>
		/// Category lists that share ListViewItem objects with m_allItems, so one item object can
		/// sit in the all list, the bar list and a bar subcategory at once. Because of that
		/// sharing, SetListItems clones items before putting them in a view. All of these lists
		/// stay null until CreateListViewitemList assigns them, which the getters below trigger.
		/// </summary>
		private List<ListViewItem> m_barItems;
		private List<ListViewItem> m_barStdItems;
		private List<ListViewItem> m_barStackItems;
		private List<ListViewItem> m_barCompoItems;
		private List<ListViewItem> m_lineItems;
		private List<ListViewItem> m_pieItems;
		private List<ListViewItem> m_pieStdItems;
		private List<ListViewItem> m_pieDntItems;
		private List<ListViewItem> m_pieMultiDntItems;
		private List<ListViewItem> m_layerItems;

    //===========================================
    // 表示するアイテムのチャートタイプ
    //===========================================
    private List<EChartType> m_allItemsChartType = new List<EChartType>();
    /// <summary>
    /// Each list here is kept in step with the item list of the same prefix: entry n is the chart
    /// type of item n in that item list. GetSelectedChartType reads a selected row's type this way.
    /// These lists exist from construction on and are only ever appended to by
    /// CreateListViewitemList.
    /// </summary>
    private List<EChartType> m_barItemsChartType = new List<EChartType>();
    private List<EChartType> m_barStdItemsChartType = new List<EChartType>();
    private List<EChartType> m_barStackItemsChartType = new List<EChartType>();
    private List<EChartType> m_barCompoItemsChartType = new List<EChartType>();
    private List<EChartType> m_lineItemsChartType = new List<EChartType>();
    private List<EChartType> m_pieItemsChartType = new List<EChartType>();
    private List<EChartType> m_pieStdItemsChartType = new List<EChartType>();
    private List<EChartType> m_pieDntItemsChartType = new List<EChartType>();
    private List<EChartType> m_pieMultiDntItemsChartType = new List<EChartType>();
    private List<EChartType> m_layerItemsChartType = new List<EChartType>();

    //===========================================
    // プライベートコンストラクタ
    //===========================================
		private CChartPrevListController() {
		}

    //===========================================
    // インスタンスの設定
    //===========================================
		public static CChartPrevListController GetInstance() {
			// The instance is created on the first call, and later calls return the same object,
			// so every caller shares the lazily built images and item lists.
			if (m_instance == null) {
				m_instance = new CChartPrevListController();
			}

			return m_instance;
		}


    //===========================================
    // 指定したリストビューに各条件のアイテム一覧を設定する
    //===========================================
		public void SetListItems(ListView listViewDst, ELimitType limit) {
			List<ListViewItem> list = null;

			// The view must use the shared image list because every item's ImageIndex is a
			// position in AllImageList. With any other image list, the same indexes would show
			// different pictures or none.
			listViewDst.LargeImageList = AllImageList;
			// Each limit selects one cached category list, and reading the property builds all the
			// lists on first access. Any limit not named here, LT_ALL included, shows the full
			// list.
			switch (limit) {
				case ELimitType.LT_BAR:       list = BarItems;            break;
				case ELimitType.LT_BAR_STD:   list = BarStandardItems;    break;
				case ELimitType.LT_BAR_STACK: list = BarStackItems;       break;
				case ELimitType.LT_BAR_COMPO: list = BarCompositionItems; break;
				case ELimitType.LT_LINE:      list = LineItems;           break;
				case ELimitType.LT_PIE:       list = PieItems;            break;
				case ELimitType.LT_PIE_STD:   list = PieStandardItems;    break;
				case ELimitType.LT_PIE_DOUGHNUT: list = PieDoughnutItems;    break;
				case ELimitType.LT_PIE_MULTI: list = PieMultiDoughnutItems; break;
				case ELimitType.LT_LAYER:     list = LayerItems;          break;
				default:                      list = AllItems;            break;
			}

			// 一旦クリア
			listViewDst.Clear();

			// リスト追加
			foreach (ListViewItem item in list) {
				// A ListViewItem can belong to only one ListView at a time, and the cached items
				// are reused across views and across calls, so each one is cloned; the clone keeps
				// the text and image index. Items are added in list order, and
				// GetSelectedChartType depends on that order when it maps a selected index back.
				listViewDst.Items.Add((ListViewItem)(item.Clone()));
			}
		}

    //===========================================
    // 各条件のアイテム一覧を作るイメージリスト
    //===========================================
		public ImageList AllImageList {
			// Built on the first read and then reused.
			get {
				if (m_allImages == null) {
					m_allImages = new ImageList();
					// ImageSize is set before any image is added, so each bitmap added below is
					// held at 48×48 in the list.
					m_allImages.ImageSize = new Size(48, 48);

					Bitmap bmp;

					// The order of these Add calls defines image indexes 0 to 31. The ImageIndex
					// values in CreateListViewitemList point at these positions, so inserting or
					// reordering a line here changes the picture of every item that uses a later
					// index. For example, index 16 is the 2D line image that the 2D line item
					// uses.
					bmp = Properties.Resources.cg10_64_01_BarStdVer2D;         m_allImages.Images.Add(bmp); // 0
					bmp = Properties.Resources.cg10_64_02_BarStdVer3D;         m_allImages.Images.Add(bmp); // 1
					bmp = Properties.Resources.cg10_64_03_BarStackVer2D;       m_allImages.Images.Add(bmp); // 2
					bmp = Properties.Resources.cg10_64_04_BarStackVer3D;       m_allImages.Images.Add(bmp); // 3
					bmp = Properties.Resources.cg10_64_05_BarDeviaVer2D;       m_allImages.Images.Add(bmp); // 4
					bmp = Properties.Resources.cg10_64_06_BarDeviaStackVer2D;  m_allImages.Images.Add(bmp); // 5
					bmp = Properties.Resources.cg10_64_07_BarCompositionVer2D; m_allImages.Images.Add(bmp); // 6
					bmp = Properties.Resources.cg10_64_08_BarCompositionVer3D; m_allImages.Images.Add(bmp); // 7
					bmp = Properties.Resources.cg10_64_09_BarStdHor2D;         m_allImages.Images.Add(bmp); // 8
					bmp = Properties.Resources.cg10_64_10_BarStdHor3D;         m_allImages.Images.Add(bmp); // 9
					bmp = Properties.Resources.cg10_64_11_BarStackHor2D;       m_allImages.Images.Add(bmp); // 10
					bmp = Properties.Resources.cg10_64_12_BarStackHor3D;       m_allImages.Images.Add(bmp); // 11
					bmp = Properties.Resources.cg10_64_13_BarCompositionHor2D; m_allImages.Images.Add(bmp); // 12
					bmp = Properties.Resources.cg10_64_14_BarCompositionHor3D; m_allImages.Images.Add(bmp); // 13
					bmp = Properties.Resources.cg10_64_15_LayerStack;          m_allImages.Images.Add(bmp); // 14
					bmp = Properties.Resources.cg10_64_16_LayerComposition;    m_allImages.Images.Add(bmp); // 15
					bmp = Properties.Resources.cg10_64_17_Line2D;              m_allImages.Images.Add(bmp); // 16
					bmp = Properties.Resources.cg10_64_18_Line3D;              m_allImages.Images.Add(bmp); // 17
					bmp = Properties.Resources.cg10_64_19_LineIcon2D;          m_allImages.Images.Add(bmp); // 18
					bmp = Properties.Resources.cg10_64_20_Icon2D;              m_allImages.Images.Add(bmp); // 19
					bmp = Properties.Resources.cg10_64_21_BarLine;             m_allImages.Images.Add(bmp); // 20
					bmp = Properties.Resources.cg10_64_22_PieStd2D;            m_allImages.Images.Add(bmp); // 21
					bmp = Properties.Resources.cg10_64_23_PieStd3D;            m_allImages.Images.Add(bmp); // 22
					bmp = Properties.Resources.cg10_64_24_PieDnt2D;            m_allImages.Images.Add(bmp); // 23
					bmp = Properties.Resources.cg10_64_25_PieDnt3D;            m_allImages.Images.Add(bmp); // 24
					bmp = Properties.Resources.cg10_64_26_PieDntMulti2D;       m_allImages.Images.Add(bmp); // 25
					bmp = Properties.Resources.cg10_64_27_PieDntMulti3D;       m_allImages.Images.Add(bmp); // 26
					bmp = Properties.Resources.cg10_64_28_Radar;               m_allImages.Images.Add(bmp); // 27
					bmp = Properties.Resources.cg10_64_29_Histo;               m_allImages.Images.Add(bmp); // 28
					bmp = Properties.Resources.cg10_64_30_Bubble;              m_allImages.Images.Add(bmp); // 29
					bmp = Properties.Resources.cg10_64_31_Pareto;              m_allImages.Images.Add(bmp); // 30
					bmp = Properties.Resources.cg10_64_32_Point;               m_allImages.Images.Add(bmp); // 31
				}

				return m_allImages;
			}
		}

    //===========================================
    // 指定したチャートのImageを返す
    //===========================================
		public Bitmap GetChartImage(EChartType type) {
			// Returns the resource bitmap itself rather than an entry of AllImageList. The result
			// therefore keeps the resource's own size and does not depend on the image list's
			// order.
			switch (type) {
				case EChartType.CT_2D_BAR_VER: return Properties.Resources.cg10_64_01_BarStdVer2D;
				case EChartType.CT_2D_BAR_HOR: return Properties.Resources.cg10_64_09_BarStdHor2D;
				case EChartType.CT_3D_BAR_VER: return Properties.Resources.cg10_64_02_BarStdVer3D;
				case EChartType.CT_3D_BAR_HOR: return Properties.Resources.cg10_64_10_BarStdHor3D;
				case EChartType.CT_2D_BAR_VER_STACK: return Properties.Resources.cg10_64_03_BarStackVer2D;
				case EChartType.CT_2D_BAR_HOR_STACK: return Properties.Resources.cg10_64_11_BarStackHor2D;
				case EChartType.CT_3D_BAR_VER_STACK: return Properties.Resources.cg10_64_04_BarStackVer3D;
				case EChartType.CT_3D_BAR_HOR_STACK: return Properties.Resources.cg10_64_12_BarStackHor3D;
				case EChartType.CT_2D_BAR_VER_DEVIA: return Properties.Resources.cg10_64_05_BarDeviaVer2D;
				case EChartType.CT_2D_BAR_VER_DEVIA_STACK: return Properties.Resources.cg10_64_06_BarDeviaStackVer2D;
				case EChartType.CT_2D_BAR_VER_COMPO: return Properties.Resources.cg10_64_07_BarCompositionVer2D;
				case EChartType.CT_2D_BAR_HOR_COMPO: return Properties.Resources.cg10_64_13_BarCompositionHor2D;
				case EChartType.CT_3D_BAR_VER_COMPO: return Properties.Resources.cg10_64_08_BarCompositionVer3D;
				case EChartType.CT_3D_BAR_HOR_COMPO: return Properties.Resources.cg10_64_14_BarCompositionHor3D;

				case EChartType.CT_2D_LINE: return Properties.Resources.cg10_64_17_Line2D;
				case EChartType.CT_3D_LINE: return Properties.Resources.cg10_64_18_Line3D;

				case EChartType.CT_2D_PIE:        return Properties.Resources.cg10_64_22_PieStd2D;
				case EChartType.CT_3D_PIE:        return Properties.Resources.cg10_64_23_PieStd3D;
				case EChartType.CT_2D_DOUGHNUT:   return Properties.Resources.cg10_64_24_PieDnt2D;
				case EChartType.CT_3D_DOUGHNUT:   return Properties.Resources.cg10_64_25_PieDnt3D;
				case EChartType.CT_2D_CONCENTRIC: return Properties.Resources.cg10_64_26_PieDntMulti2D;
				case EChartType.CT_3D_CONCENTRIC: return Properties.Resources.cg10_64_27_PieDntMulti3D;

				case EChartType.CT_2D_AREA:       return Properties.Resources.cg10_64_15_LayerStack;
				case EChartType.CT_2D_AREA_COMPO: return Properties.Resources.cg10_64_16_LayerComposition;

        case EChartType.CT_2D_BAR_LINE:   return Properties.Resources.cg10_64_21_BarLine;
        case EChartType.CT_2D_RADAR:      return Properties.Resources.cg10_64_28_Radar;
        case EChartType.CT_2D_PARETO:     return Properties.Resources.cg10_64_31_Pareto;
        case EChartType.CT_2D_SCATTER:    return Properties.Resources.cg10_64_32_Point;
        case EChartType.CT_2D_BUBBLE:     return Properties.Resources.cg10_64_30_Bubble;
        
        // Any chart type without a case here, such as CT_NONE, gets the vertical 2D standard bar
        // image instead of no image.
        default:                          return Properties.Resources.cg10_64_01_BarStdVer2D;
			}
		}

    //===========================================
    // 各条件ごとのアイテム一覧を作る
    //===========================================
		private void CreateListViewitemList() {
			// Runs when an item getter finds its list null. One call allocates and fills every
			// item list, so later getters find their lists set and return them. The EChartType
			// lists are not cleared here; entries are only appended to them.
			m_allItems = new List<ListViewItem>();
			m_barItems = new List<ListViewItem>();
			m_barStdItems = new List<ListViewItem>();
			m_barStackItems = new List<ListViewItem>();
			m_barCompoItems = new List<ListViewItem>();
			m_lineItems = new List<ListViewItem>();
			m_pieItems = new List<ListViewItem>();
			m_pieStdItems = new List<ListViewItem>();
			m_pieDntItems = new List<ListViewItem>();
			m_pieMultiDntItems = new List<ListViewItem>();
			m_layerItems = new List<ListViewItem>();

			Size size = new Size();
			// Reading AllImageList creates m_allImages if it does not exist yet. The lines that
			// follow write to m_allImages directly and depend on this read having run first.
			ImageList imageList = this.AllImageList;
			size.Width = 48;
			size.Height = 48;
			m_allImages.ImageSize = size;

			ListViewItem lvi;

			// 標準棒グラフ 
#region 標準棒グラフ
			lvi = new ListViewItem("標準棒グラフ縦2D");
			// Every item below follows this pattern. One ListViewItem object is added to
			// m_allItems and to its category lists, and the same EChartType is added to each
			// matching type list in the same order. Leaving out either half would shift the
			// positions GetSelectedChartType depends on for every later item in that list.
			lvi.ImageIndex = 0;  m_allItems.Add(lvi); m_barItems.Add(lvi); m_barStdItems.Add(lvi); // 0
			m_allItemsChartType.Add(EChartType.CT_2D_BAR_VER);  
			m_barItemsChartType.Add(EChartType.CT_2D_BAR_VER); 
			m_barStdItemsChartType.Add(EChartType.CT_2D_BAR_VER); 

			lvi = new ListViewItem("標準棒グラフ縦3D");
			lvi.ImageIndex = 1;  m_allItems.Add(lvi); m_barItems.Add(lvi); m_barStdItems.Add(lvi); // 1
			m_allItemsChartType.Add(EChartType.CT_3D_BAR_VER); 
			m_barItemsChartType.Add(EChartType.CT_3D_BAR_VER); 
			m_barStdItemsChartType.Add(EChartType.CT_3D_BAR_VER); 

			lvi = new ListViewItem("標準棒グラフ横2D");
			lvi.ImageIndex = 8;  m_allItems.Add(lvi); m_barItems.Add(lvi); m_barStdItems.Add(lvi); // 8
			m_allItemsChartType.Add(EChartType.CT_2D_BAR_HOR); 
			m_barItemsChartType.Add(EChartType.CT_2D_BAR_HOR); 
			m_barStdItemsChartType.Add(EChartType.CT_2D_BAR_HOR); 

			lvi = new ListViewItem("標準棒グラフ横3D");
			lvi.ImageIndex = 9;  m_allItems.Add(lvi); m_barItems.Add(lvi); m_barStdItems.Add(lvi); // 9
			m_allItemsChartType.Add(EChartType.CT_3D_BAR_HOR); 
			m_barItemsChartType.Add(EChartType.CT_3D_BAR_HOR); 
			m_barStdItemsChartType.Add(EChartType.CT_3D_BAR_HOR); 
#endregion
			
#region 積み上げ棒グラフ 
			// Stacked bars continue the bar list. In m_barItems these four are positions 4 to 7,
			// after the four standard bars; in m_barStackItems they are positions 0 to 3.
			lvi = new ListViewItem("積み上げ棒グラフ縦2D");
			lvi.ImageIndex = 2;  m_allItems.Add(lvi); m_barItems.Add(lvi); m_barStackItems.Add(lvi); // 2
			m_allItemsChartType.Add(EChartType.CT_2D_BAR_VER_STACK); 
			m_barItemsChartType.Add(EChartType.CT_2D_BAR_VER_STACK); 
			m_barStackItemsChartType.Add(EChartType.CT_2D_BAR_VER_STACK); 

			lvi = new ListViewItem("積み上げ棒グラフ縦3D");
			lvi.ImageIndex = 3;  m_allItems.Add(lvi); m_barItems.Add(lvi); m_barStackItems.Add(lvi); // 3
			m_allItemsChartType.Add(EChartType.CT_3D_BAR_VER_STACK);
			m_barItemsChartType.Add(EChartType.CT_3D_BAR_VER_STACK);
			m_barStackItemsChartType.Add(EChartType.CT_3D_BAR_VER_STACK);

			lvi = new ListViewItem("積み上げ棒グラフ横2D");
			lvi.ImageIndex = 10; m_allItems.Add(lvi); m_barItems.Add(lvi); m_barStackItems.Add(lvi); // 10
			m_allItemsChartType.Add(EChartType.CT_2D_BAR_HOR_STACK); 
			m_barItemsChartType.Add(EChartType.CT_2D_BAR_HOR_STACK); 
			m_barStackItemsChartType.Add(EChartType.CT_2D_BAR_HOR_STACK); 

			lvi = new ListViewItem("積み上げ棒グラフ横3D");
			lvi.ImageIndex = 11; m_allItems.Add(lvi); m_barItems.Add(lvi); m_barStackItems.Add(lvi); // 11
			m_allItemsChartType.Add(EChartType.CT_3D_BAR_HOR_STACK); 
			m_barItemsChartType.Add(EChartType.CT_3D_BAR_HOR_STACK); 
			m_barStackItemsChartType.Add(EChartType.CT_3D_BAR_HOR_STACK); 
#endregion

#region 偏差棒グラフ 
			// Deviation bars go only into the all and bar lists, at positions 8 and 9 in both. No
			// narrower list holds them, so only LT_BAR or the full list shows them.
			lvi = new ListViewItem("偏差棒グラフ");
			lvi.ImageIndex = 4; m_allItems.Add(lvi); m_barItems.Add(lvi);             // 4
			m_allItemsChartType.Add(EChartType.CT_2D_BAR_VER_DEVIA); 
			m_barItemsChartType.Add(EChartType.CT_2D_BAR_VER_DEVIA); 

			lvi = new ListViewItem("偏差積み上げ棒グラフ");
			lvi.ImageIndex = 5; m_allItems.Add(lvi); m_barItems.Add(lvi);             // 5
			m_allItemsChartType.Add(EChartType.CT_2D_BAR_VER_DEVIA_STACK); 
			m_barItemsChartType.Add(EChartType.CT_2D_BAR_VER_DEVIA_STACK); 
#endregion

#region 構成比棒グラフ 
			// Composition bars take positions 10 to 13 in m_allItems and m_barItems, which makes
			// m_barItems 14 entries long.
			lvi = new ListViewItem("構成比棒グラフ縦2D");
			lvi.ImageIndex = 6; m_allItems.Add(lvi); m_barItems.Add(lvi); m_barCompoItems.Add(lvi);    // 6
			m_allItemsChartType.Add(EChartType.CT_2D_BAR_VER_COMPO); 
			m_barItemsChartType.Add(EChartType.CT_2D_BAR_VER_COMPO); 
			m_barCompoItemsChartType.Add(EChartType.CT_2D_BAR_VER_COMPO); 

			lvi = new ListViewItem("構成比棒グラフ縦3D");
			lvi.ImageIndex = 7; m_allItems.Add(lvi); m_barItems.Add(lvi); m_barCompoItems.Add(lvi);    // 7
			m_allItemsChartType.Add(EChartType.CT_3D_BAR_VER_COMPO); 
			m_barItemsChartType.Add(EChartType.CT_3D_BAR_VER_COMPO); 
			m_barCompoItemsChartType.Add(EChartType.CT_3D_BAR_VER_COMPO); 

			lvi = new ListViewItem("構成比棒グラフ横2D");
			lvi.ImageIndex = 12;m_allItems.Add(lvi); m_barItems.Add(lvi); m_barCompoItems.Add(lvi);    // 12
			m_allItemsChartType.Add(EChartType.CT_2D_BAR_HOR_COMPO); 
			m_barItemsChartType.Add(EChartType.CT_2D_BAR_HOR_COMPO); 
			m_barCompoItemsChartType.Add(EChartType.CT_2D_BAR_HOR_COMPO); 

			lvi = new ListViewItem("構成比棒グラフ横3D");
			lvi.ImageIndex = 13;m_allItems.Add(lvi); m_barItems.Add(lvi); m_barCompoItems.Add(lvi);    // 13
			m_allItemsChartType.Add(EChartType.CT_3D_BAR_HOR_COMPO); 
			m_barItemsChartType.Add(EChartType.CT_3D_BAR_HOR_COMPO); 
			m_barCompoItemsChartType.Add(EChartType.CT_3D_BAR_HOR_COMPO);
#endregion

#region 折れ線グラフ 
			// Worked example: this item is position 14 of m_allItems, after the 14 bar items, but
			// position 0 of m_lineItems. m_allItemsChartType[14] and m_lineItemsChartType[0] both
			// hold CT_2D_LINE, so selecting it under LT_ALL or LT_LINE gives the same type. Its
			// ImageIndex of 16 is independent of both positions.
			lvi = new ListViewItem("折れ線グラフ2D"); 
			lvi.ImageIndex = 16; m_allItems.Add(lvi); m_lineItems.Add(lvi);           // 16
			m_allItemsChartType.Add(EChartType.CT_2D_LINE);
			m_lineItemsChartType.Add(EChartType.CT_2D_LINE);

			lvi = new ListViewItem("折れ線グラフ3D");
			lvi.ImageIndex = 17; m_allItems.Add(lvi); m_lineItems.Add(lvi);          // 17
			m_allItemsChartType.Add(EChartType.CT_3D_LINE);
			m_lineItemsChartType.Add(EChartType.CT_3D_LINE);
#endregion

#region 棒+折れ線グラフ 
      // This item is position 16 of m_allItems and is added to no category list, so only the full
      // list shows it.
      lvi = new ListViewItem("棒＋折れ線グラフ");
			lvi.ImageIndex = 20; m_allItems.Add(lvi);               // 20
			m_allItemsChartType.Add(EChartType.CT_2D_BAR_LINE);
#endregion

#region 標準円グラフ 
			// Pie items are positions 17 to 20 of m_allItems: two standard, then two doughnut. In
			// m_pieItems the same four are positions 0 to 3, and each subcategory list holds its
			// own two at positions 0 and 1.
			lvi = new ListViewItem("標準円グラフ2D");
			lvi.ImageIndex = 21; m_allItems.Add(lvi); m_pieItems.Add(lvi); m_pieStdItems.Add(lvi);     // 21
			m_allItemsChartType.Add(EChartType.CT_2D_PIE); 
			m_pieItemsChartType.Add(EChartType.CT_2D_PIE); 
			m_pieStdItemsChartType.Add(EChartType.CT_2D_PIE); 

			lvi = new ListViewItem("標準円グラフ3D");
			lvi.ImageIndex = 22; m_allItems.Add(lvi); m_pieItems.Add(lvi); m_pieStdItems.Add(lvi);     // 22
			m_allItemsChartType.Add(EChartType.CT_3D_PIE); 
			m_pieItemsChartType.Add(EChartType.CT_3D_PIE); 
			m_pieStdItemsChartType.Add(EChartType.CT_3D_PIE); 
#endregion

#region ドーナツ円グラフ
			lvi = new ListViewItem("ドーナツ円グラフ2D");
			lvi.ImageIndex = 23; m_allItems.Add(lvi); m_pieItems.Add(lvi); m_pieDntItems.Add(lvi);     // 23
			m_allItemsChartType.Add(EChartType.CT_2D_DOUGHNUT); 
			m_pieItemsChartType.Add(EChartType.CT_2D_DOUGHNUT); 
			m_pieDntItemsChartType.Add(EChartType.CT_2D_DOUGHNUT);

			lvi = new ListViewItem("ドーナツ円グラフ3D");
			lvi.ImageIndex = 24; m_allItems.Add(lvi); m_pieItems.Add(lvi); m_pieDntItems.Add(lvi);     // 24
			m_allItemsChartType.Add(EChartType.CT_3D_DOUGHNUT); 
			m_pieItemsChartType.Add(EChartType.CT_3D_DOUGHNUT); 
			m_pieDntItemsChartType.Add(EChartType.CT_3D_DOUGHNUT); 
#endregion

#region 層グラフ
			// Layer items are positions 21 and 22 of m_allItems and positions 0 and 1 of
			// m_layerItems.
			lvi = new ListViewItem("層グラフ");
			lvi.ImageIndex = 14; m_allItems.Add(lvi); m_layerItems.Add(lvi);           // 14
			m_allItemsChartType.Add(EChartType.CT_2D_AREA);
			m_layerItemsChartType.Add(EChartType.CT_2D_AREA);

			lvi = new ListViewItem("構成比層グラフ"); 
			lvi.ImageIndex = 15; m_allItems.Add(lvi); m_layerItems.Add(lvi);           // 15
			m_allItemsChartType.Add(EChartType.CT_2D_AREA_COMPO);
			m_layerItemsChartType.Add(EChartType.CT_2D_AREA_COMPO);
#endregion

      #region レーダーチャート
      // The last three items, radar, Pareto and scatter, go only into the all list, at positions
      // 23 to 25. That brings m_allItems and m_allItemsChartType to 26 entries each.
      lvi = new ListViewItem("レーダーチャート");
      lvi.ImageIndex = 27; m_allItems.Add(lvi);
      m_allItemsChartType.Add(EChartType.CT_2D_RADAR);
      #endregion

			#region パレート図
      lvi = new ListViewItem("パレート図");
      lvi.ImageIndex = 30; m_allItems.Add(lvi);
      m_allItemsChartType.Add(EChartType.CT_2D_PARETO);
      #endregion

      #region 散布図
      lvi = new ListViewItem("散布図");
      lvi.ImageIndex = 31; m_allItems.Add(lvi);
      m_allItemsChartType.Add(EChartType.CT_2D_SCATTER);
      #endregion
		}

    //===========================================
    // すべてのアイテム一覧
    //===========================================
		public List<ListViewItem> AllItems {
			// Every category getter follows this pattern. The first read of any of them runs
			// CreateListViewitemList, which fills all the lists at once. The cached list itself is
			// returned, not a copy, so changes a caller makes to it show up in later SetListItems
			// calls.
			get {
				if (m_allItems == null) {
					CreateListViewitemList();
				}
				return m_allItems;
			}
		}

    //===========================================
    // 棒グラフ(標準、積み上げ、偏差、構成比、全部)のアイテム一覧 
    //===========================================
		public List<ListViewItem> BarItems { 
			get {
				if (m_barItems == null) {
					CreateListViewitemList();
				}
				return m_barItems;
			}
		}

    //===========================================
    // 縦棒横棒グラフ(標準)のアイテム一覧 
    //===========================================
		public List<ListViewItem> BarStandardItems { 
			get {
				if (m_barStdItems == null) {
					CreateListViewitemList();
				}
				return m_barStdItems;
			}
		}

    //===========================================
    // 積み上げ棒グラフのアイテム一覧 
    //===========================================
		public List<ListViewItem> BarStackItems { 
			get {
				if (m_barStackItems == null) {
					CreateListViewitemList();
				}
				return m_barStackItems;
			}
		}

    //===========================================
    // 構成比グラフのアイテム一覧 
    //===========================================
		public List<ListViewItem> BarCompositionItems { 
			get {
				if (m_barCompoItems == null) {
					CreateListViewitemList();
				}
				return m_barCompoItems;
			}
		}

    //===========================================
    // 線グラフのアイテム一覧 
    //===========================================
		public List<ListViewItem> LineItems { 
			get {
				if (m_lineItems == null) {
					CreateListViewitemList();
				}
				return m_lineItems;
			}
		}

    //===========================================
    // 円グラフ(標準、ドーナツ、２重)のアイテム一覧 
    //===========================================
		public List<ListViewItem> PieItems { 
			get {
				if (m_pieItems == null) {
					CreateListViewitemList();
				}
				return m_pieItems;
			}
		}

    //===========================================
    // 標準円グラフのアイテム一覧 
    //===========================================
		public List<ListViewItem> PieStandardItems { 
			get {
				// This getter tests m_pieItems rather than m_pieStdItems. Both are assigned in the
				// same CreateListViewitemList call, so the check builds the lists in the same
				// cases.
				if (m_pieItems == null) {
					CreateListViewitemList();
				}
				return m_pieStdItems;
			}
		}


    //===========================================
    // ドーナツ円グラフのアイテム一覧 
    //===========================================
		public List<ListViewItem> PieDoughnutItems { 
			get {
				if (m_pieDntItems == null) {
					CreateListViewitemList();
				}
				return m_pieDntItems;
			}
		}

    //===========================================
    // 多重円グラフのアイテム一覧 
    //===========================================
		public List<ListViewItem> PieMultiDoughnutItems { 
			get {
				if (m_pieMultiDntItems == null) {
					CreateListViewitemList();
				}
				return m_pieMultiDntItems;
			}
		}

    //===========================================
    // 層グラフのアイテム一覧 
    //===********************************************
		public List<ListViewItem> LayerItems { 
			get {
				if (m_layerItems == null) {
					CreateListViewitemList();
				}
				return m_layerItems;
			}
		}

    //===********************************************
    // 選択中のインデックスからChartTypeを返す(すべて)
    //===********************************************
		private EChartType GetSelectedChartTypeAll(int selectedIndex) {
			// Only the upper bound is checked, because indexes from ListView.SelectedIndices are
			// not negative. An index at or past the count, including any index while the list is
			// still empty, yields CT_NONE instead of throwing. Example: with 26 entries, index 25
			// gives CT_2D_SCATTER and index 26 gives CT_NONE.
			if (selectedIndex < m_allItemsChartType.Count) {
				return m_allItemsChartType[selectedIndex];
			}
			return EChartType.CT_NONE;
		}

    //===********************************************
    // 選択中のインデックスからChartTypeを返す(棒)
    //===********************************************
		private EChartType GetSelectedChartTypeBar(int selectedIndex) {
			// This list holds 14 entries in the order standard, stacked, deviation, composition.
			// Index 8 gives CT_2D_BAR_VER_DEVIA and index 13 gives CT_3D_BAR_HOR_COMPO.
			if (selectedIndex < m_barItemsChartType.Count) {
				return m_barItemsChartType[selectedIndex];
			}
			return EChartType.CT_NONE;
		}

    //===********************************************
    // 選択中のインデックスからChartTypeを返す(棒の標準)
    //===********************************************
		private EChartType GetSelectedChartTypeBarStandard(int selectedIndex) {
			// The four standard bars come in the order vertical 2D, vertical 3D, horizontal 2D,
			// horizontal 3D, so index 2 gives CT_2D_BAR_HOR.
			if (selectedIndex < m_barStdItemsChartType.Count) {
				return m_barStdItemsChartType[selectedIndex];
			}
			return EChartType.CT_NONE;
		}

    //===********************************************
    // 選択中のインデックスからChartTypeを返す(棒の積み上げ)
    //===********************************************
		private EChartType GetSelectedChartTypeBarStack(int selectedIndex) {
			// The same vertical-then-horizontal order applies, so index 1 gives
			// CT_3D_BAR_VER_STACK.
			if (selectedIndex < m_barStackItemsChartType.Count) {
				return m_barStackItemsChartType[selectedIndex];
			}
			return EChartType.CT_NONE;
		}

    //===********************************************
    // 選択中のインデックスからChartTypeを返す(棒の構成比)
    //===********************************************
		private EChartType GetSelectedChartTypeBarComposition(int selectedIndex) {
			if (selectedIndex < m_barCompoItemsChartType.Count) {
				return m_barCompoItemsChartType[selectedIndex];
			}
			return EChartType.CT_NONE;
		}

    //===********************************************
    // 選択中のインデックスからChartTypeを返す(線)
    //===********************************************
		private EChartType GetSelectedChartTypeLine(int selectedIndex) {
			// Two entries: index 0 gives CT_2D_LINE and index 1 gives CT_3D_LINE.
			if (selectedIndex < m_lineItemsChartType.Count) {
				return m_lineItemsChartType[selectedIndex];
			}
			return EChartType.CT_NONE;
		}

    //===********************************************
    // 選択中のインデックスからChartTypeを返す(円)
    //===********************************************
		private EChartType GetSelectedChartTypePie(int selectedIndex) {
			// Four entries, standard pies before doughnuts, so index 2 gives CT_2D_DOUGHNUT.
			if (selectedIndex < m_pieItemsChartType.Count) {
				return m_pieItemsChartType[selectedIndex];
			}
			return EChartType.CT_NONE;
		}

    //===********************************************
    // 選択中のインデックスからChartTypeを返す(円の標準)
    //===********************************************
		private EChartType GetSelectedChartTypePieStandard(int selectedIndex) {
			if (selectedIndex < m_pieStdItemsChartType.Count) {
				return m_pieStdItemsChartType[selectedIndex];
			}
			return EChartType.CT_NONE;
		}

    //===********************************************
    // 選択中のインデックスからChartTypeを返す(円のドーナツ)
    //===********************************************
		private EChartType GetSelectedChartTypePieDoughnut(int selectedIndex) {
			// Index 1 gives CT_3D_DOUGHNUT, and any index from 2 up gives CT_NONE.
			if (selectedIndex < m_pieDntItemsChartType.Count) {
				return m_pieDntItemsChartType[selectedIndex];
			}
			return EChartType.CT_NONE;
		}

    //===********************************************
    // 選択中のインデックスからChartTypeを返す(円の多重)
    //===********************************************
		private EChartType GetSelectedChartTypePieMultiDoughnut(int selectedIndex) {
			if (selectedIndex < m_pieMultiDntItemsChartType.Count) {
				return m_pieMultiDntItemsChartType[selectedIndex];
			}
			return EChartType.CT_NONE;
		}

    //===********************************************
    // 選択中のインデックスからChartTypeを返す(層)
    //===********************************************
		private EChartType GetSelectedChartTypeLayer(int selectedIndex) {
			// Index 0 gives CT_2D_AREA and index 1 gives CT_2D_AREA_COMPO.
			if (selectedIndex < m_layerItemsChartType.Count) {
				return m_layerItemsChartType[selectedIndex];
			}
			return EChartType.CT_NONE;
		}

    //===********************************************
    // 選択中のChartTypeを返す
    //===********************************************
		public EChartType GetSelectedChartType(ListView listViewSrc, ELimitType limit) {
			// With no selection, SelectedIndices[0] has no element to read, so CT_NONE is returned
			// before any index lookup.
			if (listViewSrc.SelectedIndices.Count == 0) {
				return EChartType.CT_NONE;
			}

			// Only the first selected index is used. The view must still hold exactly what
			// SetListItems added for this same limit, unsorted and unchanged. If the view was
			// filled under a different limit, or rows were reordered, the index lands on the wrong
			// type list or the wrong entry. Limits not listed here return CT_NONE, whereas
			// SetListItems shows the full list for them.
			switch (limit) {
				case ELimitType.LT_ALL:       return GetSelectedChartTypeAll(listViewSrc.SelectedIndices[0]);
				case ELimitType.LT_BAR:       return GetSelectedChartTypeBar(listViewSrc.SelectedIndices[0]);
				case ELimitType.LT_BAR_STD:   return GetSelectedChartTypeBarStandard(listViewSrc.SelectedIndices[0]);
				case ELimitType.LT_BAR_STACK: return GetSelectedChartTypeBarStack(listViewSrc.SelectedIndices[0]);
				case ELimitType.LT_BAR_COMPO: return GetSelectedChartTypeBarComposition(listViewSrc.SelectedIndices[0]);
				case ELimitType.LT_LINE:      return GetSelectedChartTypeLine(listViewSrc.SelectedIndices[0]);
				case ELimitType.LT_PIE:       return GetSelectedChartTypePie(listViewSrc.SelectedIndices[0]);
				case ELimitType.LT_PIE_STD:   return GetSelectedChartTypePieStandard(listViewSrc.SelectedIndices[0]);
				case ELimitType.LT_PIE_DOUGHNUT: return GetSelectedChartTypePieDoughnut(listViewSrc.SelectedIndices[0]);
				case ELimitType.LT_PIE_MULTI: return GetSelectedChartTypePieMultiDoughnut(listViewSrc.SelectedIndices[0]);
				case ELimitType.LT_LAYER:     return GetSelectedChartTypeLayer(listViewSrc.SelectedIndices[0]);
				default:                      return EChartType.CT_NONE;
			}
		}
	}
}
