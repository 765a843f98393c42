/*
 * Copies a chart's full configuration between a CChartSpec object and the settings store reached
 * through CImportHelper, in both directions. LoadAll first selects the cross-tab or list manager
 * handle. It then reads each section: chart type, titles, legend, numeric selection, colours, both
 * axes, drill direction, per-type options, annotations, rotation, background, data limits, null
 * handling and size. Each native enum is turned into its CSpec counterpart by an explicit switch.
 * SaveAll selects the same handle and writes most sections back, mapping enums the other way and
 * clearing list-valued settings before re-adding them. Neither method passes a handle to the later
 * calls, so the handle chosen at the top decides which store every getter and setter touches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia {
	// ================================================================
	// 設定情報全体を、内部の各保管領域からウィンドウマネージャへロード
	// する、及び逆にウィンドウマネージャから各保管領域に保存するメ
	// ソッドです。
	// ================================================================
	internal class SCHelperState {
		// ----------------------------------------------
		// 設定情報全体のロード
		// ----------------------------------------------
		public static void LoadAll(CChartSpec spec, bool isCross) {
			// 「集計表」と「リスト」では使用するマネージャハンドルが異なるので、
			// 予め切り替えておく
			CImportHelper.ESumType enType
			= (isCross) ?
				CImportHelper.ESumType.ST_CROSS : CImportHelper.ESumType.ST_LIST;

			// Must run before every getter below, because none of them takes a handle argument and
			// they read from whichever manager this call selected. Passing the wrong flag would
			// load the other summary type's settings into spec.
			CImportHelper.SetCurrentChartMngrHandler(enType);

			// ----------------------
			// チャート種類
			// ----------------------
			CImportHelper.EChartType enChartType
			= CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTANDARD;

			// Seeded with the 2D standard bar code, so if the getter leaves the value untouched
			// the switch below still maps it to CT_2D_BAR_VER.
			CImportHelper.GetChartType(ref enChartType);

			// One-to-one translation from native chart-type codes to EChartType. The _ROTXY codes
			// become the horizontal (HOR) variants and the others the vertical ones. Any code not
			// listed reaches the default branch and loads as a vertical 2D bar, the same result as
			// the seed value.
			switch (enChartType) {
				case CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTANDARD:
					spec.ChartType = EChartType.CT_2D_BAR_VER;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTANDARD_ROTXY:
					spec.ChartType = EChartType.CT_2D_BAR_HOR;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTACK:
					spec.ChartType = EChartType.CT_2D_BAR_VER_STACK;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTACK_ROTXY:
					spec.ChartType = EChartType.CT_2D_BAR_HOR_STACK;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATION:
					spec.ChartType = EChartType.CT_2D_BAR_VER_DEVIA;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATION_ROTXY:
					spec.ChartType = EChartType.CT_2D_BAR_HOR_DEVIA;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATIONSTACK:
					spec.ChartType = EChartType.CT_2D_BAR_VER_DEVIA_STACK;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATIONSTACK_ROTXY:
					spec.ChartType = EChartType.CT_2D_BAR_HOR_DEVIA_STACK;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_BARCOMPOSIT:
					spec.ChartType = EChartType.CT_2D_BAR_VER_COMPO;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_BARCOMPOSIT_ROTXY:
					spec.ChartType = EChartType.CT_2D_BAR_HOR_COMPO;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_LINE:
					spec.ChartType = EChartType.CT_2D_LINE;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_PIE:
					spec.ChartType = EChartType.CT_2D_PIE;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_DOUGHNUT:
					spec.ChartType = EChartType.CT_2D_DOUGHNUT;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_CONCNTRC:
					spec.ChartType = EChartType.CT_2D_CONCENTRIC;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_AREA:
					spec.ChartType = EChartType.CT_2D_AREA;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_AREA_COMPO:
					spec.ChartType = EChartType.CT_2D_AREA_COMPO;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_BAR_LINE:
					spec.ChartType = EChartType.CT_2D_BAR_LINE;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_3D_BARSTANDARD:
					spec.ChartType = EChartType.CT_3D_BAR_VER;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_3D_BARSTANDARD_ROTXY:
					spec.ChartType = EChartType.CT_3D_BAR_HOR;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_3D_BARSTACK:
					spec.ChartType = EChartType.CT_3D_BAR_VER_STACK;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_3D_BARSTACK_ROTXY:
					spec.ChartType = EChartType.CT_3D_BAR_HOR_STACK;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_3D_BARCOMPOSIT:
					spec.ChartType = EChartType.CT_3D_BAR_VER_COMPO;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_3D_BARCOMPOSIT_ROTXY:
					spec.ChartType = EChartType.CT_3D_BAR_HOR_COMPO;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_3D_LINE:
					spec.ChartType = EChartType.CT_3D_LINE;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_3D_PIE:
					spec.ChartType = EChartType.CT_3D_PIE;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_3D_DOUGHNUT:
					spec.ChartType = EChartType.CT_3D_DOUGHNUT;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_3D_CONCNTRC:
					spec.ChartType = EChartType.CT_3D_CONCENTRIC;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_RADAR:
					spec.ChartType = EChartType.CT_2D_RADAR;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_PARETO:
					spec.ChartType = EChartType.CT_2D_PARETO;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_SCATTERPLOT:
					spec.ChartType = EChartType.CT_2D_SCATTER;
					break;

				case CImportHelper.EChartType.NI_CHTTYPE_2D_BUBBLE:
					spec.ChartType = EChartType.CT_2D_BUBBLE;
					break;

				default:
					spec.ChartType = EChartType.CT_2D_BAR_VER;
					break;
			}

			// ----------------------
			// サイドバーの表示状態
			// ----------------------
			spec.VisibleSidebar = CImportHelper.GetSidebarVisibleState();

			// ----------------------
			// ｸﾛｽ集計の行列スイッチ状態
			// ----------------------
			spec.RowColSwitched = CImportHelper.GetRowColSwitched();

			// ----------------------
			// 左右軸の連動状態
			// ----------------------
			spec.EnabledAxisScroll = CImportHelper.GetScrollingAxis();

			// ----------------------
			// メインタイトル
			// ----------------------
			bool autoDeter = true;
			// These title locals are shared by the main-title and subtitle reads. Each getter
			// overwrites them through ref, and the subtitle section reuses them instead of
			// declaring its own.
			bool visi = true;
			string mtitle = "";
			string fName = "";
			float fSize = 9.0F;

			CSpecMainTitle sMainTitle = new CSpecMainTitle();

			// 属性を受領
			CImportHelper.GetMainTitle(ref autoDeter, ref visi, ref fSize);

			// 実タイトルを受領
			IntPtr pstr = CImportHelper.GetMainManualTitle();
			
			// Marshal.PtrToStringAnsi returns null for a zero pointer, so this check keeps the
			// empty-string seed in that case. Otherwise the native ANSI string is copied into a
			// managed string before being stored in ManualTitle.
			if (pstr != IntPtr.Zero) {
				mtitle = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pstr);
            }
			sMainTitle.ManualTitle = mtitle;
			
			// フォントを格納
			IntPtr pFont = CImportHelper.GetMainTitleFont();

			// The font name comes through a separate pointer call. CreateFont then combines it
			// with the size that GetMainTitle wrote into fSize.
			if (pFont != IntPtr.Zero) {
				fName = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pFont); 
			}
			sMainTitle.Font = CCommon.CreateFont(fName, fSize);

			sMainTitle.AutoDetermine = autoDeter;
			sMainTitle.Visible = visi;

			spec.Maintitle = sMainTitle;

			// ----------------------
			// サブタイトル
			// ----------------------
			CSpecSubTitle sSubTitle = new CSpecSubTitle();

			// Seeded with TK_STANDARD so the switch below yields TK_STANDARD when the store
			// reports a kind it does not list.
			CImportHelper.ETitleKind enKind = CImportHelper.ETitleKind.TK_STANDARD;

			// Overwrites the autoDeter, visi and fSize values the main title used. The main title
			// object has already copied those booleans and the float into its own properties, so
			// this reuse leaves it unchanged.
			CImportHelper.GetSubTitle(ref autoDeter, ref visi, ref fSize, ref enKind);

			// 実タイトルを格納
			IntPtr pn = CImportHelper.GetSubManualTitle();
			
			if (pn != IntPtr.Zero) {
                mtitle = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn);
            }

			sSubTitle.ManualTitle = mtitle;

			pn = CImportHelper.GetSubTitleFont();
			if (pn != IntPtr.Zero) {
				fName = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn);
			}
			sSubTitle.Font = CCommon.CreateFont(fName, fSize);

			sSubTitle.AutoDetermine = autoDeter;
			sSubTitle.Visible = visi;

			// タイトル種類
			CSpecTitle.ETitleKind enTitleKind
			= CSpecTitle.ETitleKind.TK_STANDARD;

			// Maps the native subtitle kind to CSpecTitle.ETitleKind by matching names. A value
			// outside the three listed leaves enTitleKind at TK_STANDARD.
			switch (enKind) {
				case CImportHelper.ETitleKind.TK_STANDARD:
					enTitleKind
					= CSpecTitle.ETitleKind.TK_STANDARD;
					break;

				case CImportHelper.ETitleKind.TK_HIERARCHY_LABEL:
					enTitleKind
					= CSpecTitle.ETitleKind.TK_HIERARCHY_LABEL;
					break;

				case CImportHelper.ETitleKind.TK_HIERARCHY_LABEL_ALL:
					enTitleKind
					= CSpecTitle.ETitleKind.TK_HIERARCHY_LABEL_ALL;
					break;
			}
			sSubTitle.TitleKind = enTitleKind;

			spec.Subtitle = sSubTitle;


			// ----------------------
			// 凡例
			// ----------------------
			bool visible = true;
			bool frame = false;
			CImportHelper.ELegendLocation enLoc
			= CImportHelper.ELegendLocation.LC_RIGHT;
			// nRate goes straight into SizeRate. The 25, the right-hand location and the 8-point
			// font size only take effect if GetLegend leaves those locals unchanged.
			int nRate = 25;
			string fn = "";
			float fs = 8.0F;

			CImportHelper.GetLegend(ref visible, ref frame,
					ref enLoc, ref nRate, ref fs);

			CSpecLegend sLegend = new CSpecLegend();

			sLegend.Visible = visible;
			sLegend.VisibleFrame = frame;

			CSpecLegend.ELegendLocation enSLocation
			= CSpecLegend.ELegendLocation.LC_RIGHT;

			// Legend location codes map by name. An unlisted code places the legend on the right,
			// matching the seed.
			switch (enLoc) {
				case CImportHelper.ELegendLocation.LC_LEFT:
					enSLocation = CSpecLegend.ELegendLocation.LC_LEFT;
					break;
				case CImportHelper.ELegendLocation.LC_RIGHT:
					enSLocation = CSpecLegend.ELegendLocation.LC_RIGHT;
					break;
				case CImportHelper.ELegendLocation.LC_TOP:
					enSLocation = CSpecLegend.ELegendLocation.LC_TOP;
					break;
				case CImportHelper.ELegendLocation.LC_BOTTOM:
					enSLocation = CSpecLegend.ELegendLocation.LC_BOTTOM;
					break;
			}

			sLegend.Location = enSLocation;

			sLegend.SizeRate = nRate;

			IntPtr pn2 = CImportHelper.GetLegendFont();

			if (pn2 != IntPtr.Zero) {
				fn = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn2);
			}
			// The legend font follows the same pattern as the titles: name by pointer, size from
			// the earlier ref read, combined by CreateFont.
			sLegend.Font = CCommon.CreateFont(fn, fs);

			spec.Legend = sLegend;

			// ----------------------
			// 初期数値項目データの選択状態
			// ----------------------
			List<CNumDataItem> numDataItems = null;

			// The numeric item list and the sum item ID come from the accessor singleton for the
			// same summary type as the handle selected at the top. NumSelection is rebuilt here,
			// so IDs from a previous load do not survive.
			if (isCross) {
				numDataItems = CAccessorCross.GetInstance().NumDataItems;
				spec.NumSelection = new CSpecNumSelection(CAccessorCross.GetInstance().SumItemID);
			} else {
				numDataItems = CAccessorList.GetInstance().NumDataItems;
				spec.NumSelection = new CSpecNumSelection(CAccessorList.GetInstance().SumItemID);
			}

			// 1項目以上の選択
			int cntNumItems = CImportHelper.GetSelectedNumCount();

			List<uint> uiList = new List<uint>();

			// Reads the selected numeric item IDs in index order 0 to count-1. A count of zero or
			// less leaves uiList empty, and no ID is added to the selection.
			for (int i = 0; i < cntNumItems; i++) {
				uint numId = 0;

				CImportHelper.GetSelectedNumId(i, ref numId);

				uiList.Add(numId);
			}

			// 無効なiD だったら有効に
			if (1 == uiList.Count && uiList[0] == 0 && 0 < numDataItems.Count) {
				// A single stored ID of 0 is replaced with the first available numeric item's ID.
				// Example: the store holds one ID 0 and the accessor lists items with IDs 7 and 9,
				// so the selection becomes {7}. With two or more IDs, an empty list, or no numeric
				// items, the list is kept exactly as read.
				uiList[0] = numDataItems[0].Id;
			}

			// The whole list, after any substitution above, is handed to the selection in one
			// call.
			spec.NumSelection.AddSelectedId(uiList);

			// ----------------------

			// ----------------------
			// サイドバーでどこを表示しているか（「値」「軸目盛り」等）
			// ----------------------
			spec.SideBarSelectedTabIndex = CImportHelper.GetSideBarSelectedTabIndex();

			// ----------------------
			// ｸﾛｽ集計の部分調査の表示する項目IDの保存
			//（リスト集計だったらいらない。再描画処理で毎回同じ事をするので）
			// ----------------------
			CAccessorCross ac = null;
			// Only the cross-tab summary rebuilds the row/column item ID list at this point; for a
			// list summary the block is skipped. enType was derived from isCross, so this test
			// follows that flag.
			if (enType == CImportHelper.ESumType.ST_CROSS) {
				// The bounds test below guards the two hierarchy index reads. When the current row
				// or column layer is at or past the end of its hierarchy, nothing is built.
				// Otherwise SetDirty(DF_ALL) runs first, and a CDataUnitInfo is built from the
				// accessor's current row and column item IDs, data lists and numeric items.
				// SetRowColumnItemIDList then derives spec's item list from that unit info.
				ac = CAccessorCross.GetInstance();

				if (ac.CurrentLayerRow < ac.HierarchyRow.Count
					&& ac.CurrentLayerCol < ac.HierarchyCol.Count) {

					// ｸﾛｽ集計データを描画する事を利用し、描画項目IDリストを作らせる
					ac.SetDirty(CAccessorCross.EDirtyFlag.DF_ALL);

					// 生成
					CDataUnitInfo unitInfo = new CDataUnitInfo(
					ac.HierarchyRow[(int)ac.CurrentLayerRow].ItemId,
					ac.DataListRow,
					ac.HierarchyCol[(int)ac.CurrentLayerCol].ItemId,
					ac.DataListCol,
					ac.NumDataItems,
					ESumTableType.SS_CROSS);

					// 項目選択ﾘｽﾄの作成
					spec.SetRowColumnItemIDList(unitInfo);
				}
			}
			// ----------------------

			// ----------------------
			// 項目の選択　＋　レイヤー管理ﾘｽﾄID
			// ----------------------
			spec.ItemSelectionID = CImportHelper.GetItemSelectionID();

			// ----------------------
			// チャートｽｲｯﾁ（ｻｲﾄﾞﾊﾞｰの項目部分）の選択　+レイヤー管理ﾘｽﾄID
			// ----------------------
			spec.ChartSwitchSelectionID = CImportHelper.GetChartSwitchSelectionID();

			// 基本形ではないか確認する
			// 項目のモード のIDが０だったら、基本形
			if (spec.ItemSelectionID == 0) {
				// An item selection ID of 0 resets the selection index to 0. The ID is then
				// written back through the current handle, so the store and spec hold the same
				// value after loading.
				spec.ItemSelection = 0;
				CImportHelper.SetItemSelectionID(spec.ItemSelectionID);
			}

			// チャート形態のモード のIDが０だったら、基本形
			if (spec.ChartSwitchSelectionID == 0) {
				// Same rule for the chart-switch selection: ID 0 resets the index to 0 and writes
				// the ID back to the store.
				spec.ChartSwitchSelection = 0;

				CImportHelper.SetChartSwitchSelectionID(spec.ChartSwitchSelectionID);
			}

			// ----------------------
			// 要素の色合いの設定
			// ----------------------
			CSpecColorElements sCol = new CSpecColorElements();

			// The element count is clamped to MAX_LEGEND_COLOR_COUNT, so elements past that limit
			// are never read. The addSpeColor array is sized from the clamped count, and a count
			// of zero or less reads no elements.
			int cnt = CImportHelper.GetColorElementCount();
			if (cnt > CChartConst.MAX_LEGEND_COLOR_COUNT) {
				cnt = CChartConst.MAX_LEGEND_COLOR_COUNT;
			}

			// 種類は「ペイントタイプ」
			CImportHelper.EPaintType type = CImportHelper.EPaintType.PT_PLAIN;

			// ペイントタイプ以下の情報　４つ	プレーン
			uint color1 = 0;
			uint color2 = 0;
			byte bycntTrans = 0;

			// グラデーション
			LinearGradientMode gradationDir = LinearGradientMode.BackwardDiagonal;

			// ハッチ
			HatchStyle hatch = HatchStyle.DiagonalCross;
			uint frameColor = 0;
			bool drawFrame = false;

			CSpecColor[] addSpeColor = new CSpecColor[cnt];

			// Each pass reads element i into the shared ref locals declared above, converts it
			// into a new CSpecColor, and stores that object both in addSpeColor and at the same
			// index of sCol.ElementColors.
			for (int i = 0; i < cnt; i++) {
				CImportHelper.GetColorElement(i,
					ref type, ref color1, ref color2, ref bycntTrans,
					ref gradationDir, ref hatch,
					ref frameColor, ref drawFrame);

				// 種類
				CSpecColor.EPaintType enType2
					= CSpecColor.EPaintType.PT_PLAIN;

				// Paint types map by name; any type not listed stays PT_PLAIN.
				switch (type) {
					case CImportHelper.EPaintType.PT_PLAIN:
						enType2 = CSpecColor.EPaintType.PT_PLAIN;
						break;
					case CImportHelper.EPaintType.PT_GRADIATION:
						enType2
						= CSpecColor.EPaintType.PT_GRADIATION;
						break;
					case CImportHelper.EPaintType.PT_HATCH:
						enType2 = CSpecColor.EPaintType.PT_HATCH;
						break;
				}

				CSpecColor sColor = new CSpecColor();

				sColor.PaintType = enType2;
				// Color.FromArgb takes an int, and the cast from uint keeps the bit pattern. For
				// example, 0xFF336699 becomes a negative int that still decodes to alpha 255, red
				// 0x33, green 0x66, blue 0x99. Unlike the axis and background colours, no alpha is
				// forced for element colours, so a stored alpha byte of 0 yields a fully
				// transparent colour.
				sColor.MainColor = Color.FromArgb((int)color1);
				sColor.SubColor = Color.FromArgb((int)color2);
				// The gradient direction and hatch below are plain numeric casts between
				// System.Drawing's LinearGradientMode/HatchStyle and the chart library's
				// GradientStyle/FillHatchStyle. Each value therefore carries over by its
				// underlying number, not by its member name.
				sColor.TransparentPercent = bycntTrans;

				// グラデーション
				sColor.FillGradientStyle = (GradientStyle)gradationDir;

				// ハッチ
				sColor.Hatch = (FillHatchStyle)hatch;
				sColor.FrameColor = Color.FromArgb((int)frameColor);
				sColor.DrawFrame = drawFrame;

				addSpeColor[i] = sColor;

				sCol.ElementColors[i] = sColor;
			}
			// 各色の透明度
			sCol.TransparentPercent = CImportHelper.GetColorElementsAlpha();

			// The overall element transparency, read just above and separate from the per-element
			// percentages, is set before the finished colour setting is attached to spec.
			spec.ElementColorSetting = sCol;
			// ----------------------

			// ----------------------
			// 項目軸目盛のプロパティ
			// ----------------------
			CImportHelper.ETextOrientation enTextOrientation
			= CImportHelper.ETextOrientation.TO_VERTICAL_LEFT_FACING;

			// Defaults for the item-axis read. GetItemAxis overwrites most of them through ref,
			// while the two font names stay empty until they are fetched by pointer further down.
			int angle = 0;

			string fn1 = "";
			float fs1 = 8.0F;

			bool vis = true;

			uint color = 0;

			int thick = 1;

			CImportHelper.ELineDrawStyle enLineDrawStyle
			= CImportHelper.ELineDrawStyle.LDS_SOLID;

			string fn2 = "";
			float fs2 = 8.0F;
			bool visible2 = false;

			CImportHelper.ELabelKind enLabelKind = CImportHelper.ELabelKind.LK_STANDARD;

			// Only the font sizes pass through this call. The font names come from GetItemAxisFont
			// and GetItemAxisScaleFont afterwards, and visible2 is the value later stored as
			// AxisVisibleTop.
			CImportHelper.GetItemAxis(ref enTextOrientation, ref angle,
				ref fs1, ref vis,
				ref color, ref thick, ref enLineDrawStyle,
				ref fs2, ref visible2, ref enLabelKind);


			// ORing in 0xFF000000 forces the alpha byte to 255, so the grid colour is opaque
			// whatever alpha the store held. For example, 0x00808080 becomes 0xFF808080, an opaque
			// mid grey.
			color = color | 0xff000000;

			CSpecItemAxis.ETextOrientation enSTextOri
			= CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING;

			// Orientation codes map by name; an unlisted code keeps TO_VERTICAL_LEFT_FACING.
			switch (enTextOrientation) {
				case CImportHelper.ETextOrientation.TO_VERTICAL_LEFT_FACING:
					enSTextOri
						= CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING;
					break;
				case CImportHelper.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
					enSTextOri
						= CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING;
					break;
				case CImportHelper.ETextOrientation.TO_HORIZONTAL:
					enSTextOri
						= CSpecItemAxis.ETextOrientation.TO_HORIZONTAL;
					break;
				case CImportHelper.ETextOrientation.TO_CUSTOM:
					enSTextOri
						= CSpecItemAxis.ETextOrientation.TO_CUSTOM;
					break;
				case CImportHelper.ETextOrientation.TO_COLUMNAR:
					enSTextOri
						= CSpecItemAxis.ETextOrientation.TO_COLUMNAR;
					break;
			}

			LineDrawStyle enSLineDrawStyle
				= LineDrawStyle.Solid;
			// Converts the native line style to the chart library's LineDrawStyle, and an unlisted
			// code stays Solid. The same mapping is repeated for the value-axis grid and the
			// target line further down.
			switch (enLineDrawStyle) {
				case CImportHelper.ELineDrawStyle.LDS_SOLID:
					enSLineDrawStyle = LineDrawStyle.Solid;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DOT:
					enSLineDrawStyle = LineDrawStyle.Dot;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DASH:
					enSLineDrawStyle = LineDrawStyle.Dash;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DASH_DOT_DOT:
					enSLineDrawStyle = LineDrawStyle.DashDotDot;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DASH_DOT:
					enSLineDrawStyle = LineDrawStyle.DashDot;
					break;
			}

			CSpecItemAxis sItemAxis = new CSpecItemAxis();

			sItemAxis.OrientationType = enSTextOri;
			// The orientation angle is copied as read; no range is enforced here.
			sItemAxis.OrientationAngle = angle;

			sItemAxis.AxisVisible = vis;

			CSpecItemAxis.ELabelKind enSLabelKind = CSpecItemAxis.ELabelKind.LK_STANDARD;

			IntPtr pn3 = CImportHelper.GetItemAxisFont();

			if (pn3 != IntPtr.Zero) {
				fn1 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn3);
			}
			sItemAxis.Font = CCommon.CreateFont(fn1, fs1);

			// color already carries the forced alpha, and the int cast keeps its bit pattern for
			// FromArgb.
			sItemAxis.Grid.LineColor = Color.FromArgb((int)color);
			sItemAxis.Grid.LineAppearance.Thickness = thick;

			sItemAxis.Grid.LineAppearance.LineStyle.DrawStyle = enSLineDrawStyle;

			IntPtr pn4 = CImportHelper.GetItemAxisScaleFont();

			if (pn4 != IntPtr.Zero) {
				fn2 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn4);
			}
			sItemAxis.ScaleFont = CCommon.CreateFont(fn2, fs2);
			sItemAxis.AxisVisibleTop = visible2;

			// Label kinds map by name; an unlisted kind keeps LK_STANDARD, the seed set before the
			// font reads.
			switch (enLabelKind) {
				case CImportHelper.ELabelKind.LK_STANDARD:
					enSLabelKind = CSpecItemAxis.ELabelKind.LK_STANDARD;
					break;
				case CImportHelper.ELabelKind.LK_HIERARCHY_LABEL:
					enSLabelKind
					= CSpecItemAxis.ELabelKind.LK_HIERARCHY_LABEL;
					break;
				case CImportHelper.ELabelKind.LK_HIERARCHY_LABEL_ALL:
					enSLabelKind
					= CSpecItemAxis.ELabelKind.LK_HIERARCHY_LABEL_ALL;
					break;
			}

			sItemAxis.LabelKind = enSLabelKind;

			spec.ItemAxis = sItemAxis;
			// ----------------------
			// チャート部分の値軸の情報
			// ----------------------
			CImportHelper.EShowValueType enShowValType
			= CImportHelper.EShowValueType.SV_HIDE;

			CImportHelper.EValuePosition enScaleValuePos
			= CImportHelper.EValuePosition.Near;

			// Resets locals shared with the legend and item-axis sections, so a value read earlier
			// cannot leak into the value axis if GetNumAxisBasic leaves one untouched.
			visible = true;
			frame = false;
			bool visible3 = false;

			fn1 = "";
			fs1 = 8.0F;

			color = 0;
			thick = 1;

			enLineDrawStyle
			= CImportHelper.ELineDrawStyle.LDS_SOLID;

			fn2 = "";
			fs2 = 8.0F;

			string fn3 = "";
			float fs3 = 8.0F;

			string fn4 = "";
			float fs4 = 8.0F;

			// The rounding digit count and its mode flag are copied to the value axis unchanged; 2
			// and true apply only if the getter does not overwrite them.
			int rtDigit = 2;

			bool bRoundDigitRound = true;


			// まとめて
			CImportHelper.GetNumAxisBasic(
				ref enShowValType, ref enScaleValuePos,
				ref visible, ref frame, ref visible3,
				ref fs1, ref color, ref thick,
				ref enLineDrawStyle, ref fs2, ref fs3,
				ref fs4, ref rtDigit, ref bRoundDigitRound);


			// As with the item axis, the value-axis grid colour is made opaque by setting the top
			// byte.
			color = color | 0xff000000;

			CSpecNumAxis.EShowValueType enSShowValueType
			= CSpecNumAxis.EShowValueType.SV_HIDE;

			// Display-type codes map by name; anything not listed stays SV_HIDE.
			switch (enShowValType) {
				case CImportHelper.EShowValueType.SV_HIDE:
					enSShowValueType = CSpecNumAxis.EShowValueType.SV_HIDE;
					break;
				case CImportHelper.EShowValueType.SV_VALUE:
					enSShowValueType = CSpecNumAxis.EShowValueType.SV_VALUE;
					break;
				case CImportHelper.EShowValueType.SV_RANK:
					enSShowValueType = CSpecNumAxis.EShowValueType.SV_RANK;
					break;
				case CImportHelper.EShowValueType.SV_NAME:
					enSShowValueType = CSpecNumAxis.EShowValueType.SV_NAME;
					break;
				case CImportHelper.EShowValueType.SV_RATE:
					enSShowValueType = CSpecNumAxis.EShowValueType.SV_RATE;
					break;
			}

			CSpecNumAxis.EValuePosition enSScaleValuePos
			= CSpecNumAxis.EValuePosition.Near;

			// Value position codes map by name; anything not listed stays Near.
			switch (enScaleValuePos) {
				case CImportHelper.EValuePosition.Near:
					enSScaleValuePos = CSpecNumAxis.EValuePosition.Near;
					break;
				case CImportHelper.EValuePosition.Center:
					enSScaleValuePos = CSpecNumAxis.EValuePosition.Center;
					break;
				case CImportHelper.EValuePosition.Far:
					enSScaleValuePos = CSpecNumAxis.EValuePosition.Far;
					break;
			}

			// Reset to Solid before reuse, so a code the switch does not list cannot inherit the
			// item-axis grid style.
			enSLineDrawStyle = LineDrawStyle.Solid;

			switch (enLineDrawStyle) {
				case CImportHelper.ELineDrawStyle.LDS_SOLID:
					enSLineDrawStyle = LineDrawStyle.Solid;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DOT:
					enSLineDrawStyle = LineDrawStyle.Dot;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DASH:
					enSLineDrawStyle = LineDrawStyle.Dash;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DASH_DOT_DOT:
					enSLineDrawStyle = LineDrawStyle.DashDotDot;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DASH_DOT:
					enSLineDrawStyle = LineDrawStyle.DashDot;
					break;
			}

			CSpecNumAxis sNumAxis = new CSpecNumAxis();

			sNumAxis.ShowValueType = enSShowValueType;

			sNumAxis.ValuePosition = enSScaleValuePos;

			// Three generic locals carry the tooltip flags by position in GetNumAxisBasic. visible
			// feeds VisibleTooltipValue, frame feeds VisibleTooltipName and visible3 feeds
			// VisibleTooltipRank. SaveAll passes them back in the same order.
			sNumAxis.VisibleTooltipValue = visible;

			sNumAxis.VisibleTooltipName = frame;

			sNumAxis.VisibleTooltipRank = visible3;

			// Four separate fonts (basic, scale, value and tooltip) are fetched by pointer. Each
			// pairs with the size written by the earlier ref read, and each name stays empty when
			// its pointer is zero.
			IntPtr pn5 = CImportHelper.GetNumAxisBasicFont();
			if (pn5 != IntPtr.Zero) {
				fn1 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn5);
			}
			sNumAxis.Font = CCommon.CreateFont(fn1, fs1);

			sNumAxis.Grid.LineColor = Color.FromArgb((int)color);
			sNumAxis.Grid.LineAppearance.Thickness = thick;

			sNumAxis.Grid.LineAppearance.LineStyle.DrawStyle = enSLineDrawStyle;

			IntPtr pn6 = CImportHelper.GetNumAxisScaleFont();
			if (pn6 != IntPtr.Zero) {
				fn2 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn6);
			}
			sNumAxis.ScaleFont = CCommon.CreateFont(fn2, fs2);

			IntPtr pn7 = CImportHelper.GetNumAxisValueFont();
			if (pn7 != IntPtr.Zero) {
				fn3 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn7);
			}
			sNumAxis.ValueFont = CCommon.CreateFont(fn3, fs3);

			IntPtr pn8 = CImportHelper.GetNumAxisTooltipFont();
			if (pn8 != IntPtr.Zero) {
				fn4 = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn8);
			}
			sNumAxis.TooltipFont = CCommon.CreateFont(fn4, fs4);

			sNumAxis.RoundDigits = rtDigit;

			sNumAxis.RoundDigitRound = bRoundDigitRound;

			// -------------------
			// 値軸目盛りの範囲
			// -------------------
			bool autoDefineRange = true;

			// Seeds for the range read: minimum 0 and maximum 100 survive only if GetNumAxisExt
			// does not overwrite them. The interval seed is 0.0.
			double defineRangeMin = 0.0;
			double defineRangeMax = 100.0;

			bool showValueLine = true;
			bool showTargetLine = false;

			double targetValue = 0.0;

			uint targetCol = 0;

			int targetThick = 1;

			CImportHelper.ELineDrawStyle enTargetlineDrawStyle
			= CImportHelper.ELineDrawStyle.LDS_SOLID;

			// 「値軸の罫線の最上部の目盛り線の表示」
			bool showTop = false;

			// 目盛り間隔
			double gapSacle = 0.0;

			// 数値にカンマを付ける事
			bool comma = false;

			// 値軸名を軸数位置に表示するか（デフォルトは枠外）
			bool nameTop = false;

			// まとめて
			CImportHelper.GetNumAxisExt(
				ref autoDefineRange, ref defineRangeMin,
				ref defineRangeMax, ref showValueLine, ref showTargetLine,
				ref targetValue, ref targetCol, ref targetThick,
				ref enTargetlineDrawStyle, ref showTop, ref gapSacle,
				ref comma, ref nameTop);


			// The target line colour is also made opaque; for example, 0x00FF0000 becomes
			// 0xFFFF0000.
			targetCol = targetCol | 0xff000000;

			// Reset again before mapping the target line's style, for the same reason as the
			// value-axis grid reset above.
			enSLineDrawStyle = LineDrawStyle.Solid;

			switch (enTargetlineDrawStyle) {
				case CImportHelper.ELineDrawStyle.LDS_SOLID:
					enSLineDrawStyle = LineDrawStyle.Solid;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DOT:
					enSLineDrawStyle = LineDrawStyle.Dot;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DASH:
					enSLineDrawStyle = LineDrawStyle.Dash;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DASH_DOT_DOT:
					enSLineDrawStyle = LineDrawStyle.DashDotDot;
					break;
				case CImportHelper.ELineDrawStyle.LDS_DASH_DOT:
					enSLineDrawStyle = LineDrawStyle.DashDot;
					break;
			}

			// Range, visibility, target and interval fields are copied as read. RangeMin is not
			// compared with RangeMax here.
			sNumAxis.AutoMinMaxRange = autoDefineRange;

			sNumAxis.RangeMin = defineRangeMin;

			sNumAxis.RangeMax = defineRangeMax;

			sNumAxis.AxisVisible = showValueLine;

			sNumAxis.ShowTargetLine = showTargetLine;

			sNumAxis.TargetValue = targetValue;

			sNumAxis.TargetLine.LineColor = Color.FromArgb((int)targetCol);

			sNumAxis.TargetLine.LineAppearance.Thickness = targetThick;

			sNumAxis.TargetLine.LineAppearance.LineStyle.DrawStyle
			= enSLineDrawStyle;

			sNumAxis.AxisVisibleTop = showTop;

			sNumAxis.ScaleInterval = gapSacle;

			sNumAxis.ScaleComma = comma;

			sNumAxis.AxisNameTop = nameTop;

			spec.NumAxis = sNumAxis;

			// ----------------------
			// 集計表ドリルダウン方向
			//  基本・・・集計表の行か列どちらのドリルを展開するか
			// ----------------------
			CImportHelper.EDrillDownDir enDrillDownDir
			= CImportHelper.EDrillDownDir.DD_ROWCOL;
			// The DD_ROWCOL initial value is overwritten. A direction not listed here loads as
			// DD_ROWCOL.
			enDrillDownDir = CImportHelper.GetDrillDownDirection();

			// Drill direction codes map by name into the spec's own EDrillDownDir.
			EDrillDownDir enSDrillDownDir
			= EDrillDownDir.DD_ROWCOL;

			switch (enDrillDownDir) {
				case CImportHelper.EDrillDownDir.DD_ROWCOL:
					enSDrillDownDir = EDrillDownDir.DD_ROWCOL;
					break;
				case CImportHelper.EDrillDownDir.DD_ROW:
					enSDrillDownDir = EDrillDownDir.DD_ROW;
					break;
				case CImportHelper.EDrillDownDir.DD_COL:
					enSDrillDownDir = EDrillDownDir.DD_COL;
					break;
			}
			spec.DrillDownDir = enSDrillDownDir;

			// ----------------------
			// 折れ線グラフ
			// ----------------------
			CSpecForLineChart sLSpec = new CSpecForLineChart();

			// 線の間の表示チェック
			sLSpec.MidPointAnchors = CImportHelper.GetLineChartDispMidPointAnchors();

			// cntLineUse caps the number of elements read at MAX_LEGEND_BAR_LINE_COUNT. lineSpecs
			// is always allocated at that full capacity, so LineSpecs has a fixed length whatever
			// the store holds.
			int cntLine = CImportHelper.GetLineChartElementCount();
			int cntLineUse = (cntLine > CChartConst.MAX_LEGEND_BAR_LINE_COUNT) ? CChartConst.MAX_LEGEND_BAR_LINE_COUNT : cntLine;

			CSpecLine[] lineSpecs = new CSpecLine[CChartConst.MAX_LEGEND_BAR_LINE_COUNT];

			// The per-element locals are declared inside the loop, so each element starts from
			// thickness 3, no icon and a solid line before the getter overwrites them.
			for (int i = 0; i < cntLineUse; i++) {
				int lineThick = 3;

				// アイコンの形状
				CImportHelper.EIconType enIconType
				= CImportHelper.EIconType.IT_NONE;

				// 線の種類
				CImportHelper.ELineDrawStyle enLineDType
				= CImportHelper.ELineDrawStyle.LDS_SOLID;

				CImportHelper.GetLineChartElement(i, ref lineThick,
					ref enIconType, ref enLineDType);

				// 属性
				CSpecLine sLI = new CSpecLine();

				sLI.LineAppearance.Thickness = lineThick;

				// Icon codes map to SymbolIcon by name. The switch has no default, so an unlisted
				// code leaves the icon CSpecLine's constructor set.
				switch (enIconType) {
					case CImportHelper.EIconType.IT_NONE:
						sLI.LineAppearance.IconAppearance.Icon = SymbolIcon.None;
						break;
					case CImportHelper.EIconType.IT_TRIANGLE:
						sLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Triangle;
						break;
					case CImportHelper.EIconType.IT_SQUARE:
						sLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Square;
						break;
					case CImportHelper.EIconType.IT_DIAMOND:
						sLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Diamond;
						break;
					case CImportHelper.EIconType.IT_CIRCLE:
						sLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Circle;
						break;
					case CImportHelper.EIconType.IT_PENTAGON:
						sLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Pentagon;
						break;
					case CImportHelper.EIconType.IT_HEXAGON:
						sLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Hexagon;
						break;
					case CImportHelper.EIconType.IT_STAR:
						sLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Star;
						break;
				}

				// Line styles map by name, again with no default branch, so an unlisted style
				// keeps CSpecLine's own.
				switch (enLineDType) {
					case CImportHelper.ELineDrawStyle.LDS_SOLID:
						sLI.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Solid;
						break;
					case CImportHelper.ELineDrawStyle.LDS_DOT:
						sLI.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Dot;
						break;
					case CImportHelper.ELineDrawStyle.LDS_DASH:
						sLI.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Dash;
						break;
					case CImportHelper.ELineDrawStyle.LDS_DASH_DOT_DOT:
						sLI.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.DashDotDot;
						break;
					case CImportHelper.ELineDrawStyle.LDS_DASH_DOT:
						sLI.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.DashDot;
						break;
				}

				lineSpecs[i] = sLI;
			}

			// 残りは既定値
			for (int i = cntLine; i < CChartConst.MAX_LEGEND_BAR_LINE_COUNT; i++) {
				// Slots from cntLine up to capacity receive default CSpecLine objects. For
				// example, with 2 stored lines, slot 2 onward are defaults. When the stored count
				// is at or above capacity this loop does not run, because the first loop already
				// filled every slot.
				lineSpecs[i] = new CSpecLine();
			}

			sLSpec.LineSpecs = lineSpecs;
			spec.ForOwnChartTypes.ForLineChart = sLSpec;

			// ----------------------
			// 棒・折れ線グラフ
			// ----------------------
			CSpecForBarLineChart sBLSpec = new CSpecForBarLineChart();

			// 線の間の表示チェック
			sBLSpec.MidPointAnchors = CImportHelper.GetBarLineChartDispMidPointAnchors();

			// BarLineChartの線の軸の設定
			CImportHelper.ELineNumAxisType enMyLNType
				= CImportHelper.ELineNumAxisType.LNAT_AUTO;

			// Seeds for the separate numeric axis that the line series of a bar-line chart use;
			// the getter overwrites them through ref.
			double blRangeMin = 0.0;
			double blRangeMax = 0.0;
			bool blAxisVisible = false;
			bool blAxisVisibleTop = false;
			double blIntervalValue = 0.0;
			bool blComma = false;

			CImportHelper.GetBarLineAxisForLine(ref enMyLNType, ref blRangeMin,
				ref blRangeMax, ref blAxisVisible, ref blAxisVisibleTop,
				ref blIntervalValue, ref blComma);

			// Axis-type codes map by name. Without a default, an unlisted code leaves
			// LineNumAxisType at CSpecForBarLineChart's own initial value.
			switch (enMyLNType) {
				case CImportHelper.ELineNumAxisType.LNAT_AUTO:
					sBLSpec.LineNumAxisType = CSpecForBarLineChart.ELineNumAxisType.LNAT_AUTO;
					break;
				case CImportHelper.ELineNumAxisType.LNAT_MANUAL:
					sBLSpec.LineNumAxisType = CSpecForBarLineChart.ELineNumAxisType.LNAT_MANUAL;
					break;
				case CImportHelper.ELineNumAxisType.LNAT_SAMEASBAR:
					sBLSpec.LineNumAxisType = CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR;
					break;
			}

			sBLSpec.RangeMin = blRangeMin;
			sBLSpec.RangeMax = blRangeMax;
			sBLSpec.AxisVisible = blAxisVisible;
			sBLSpec.AxisVisibleTop = blAxisVisibleTop;
			sBLSpec.IntervalValue = blIntervalValue;
			sBLSpec.Comma = blComma;

			// 線の数
			int cntBarLine = CImportHelper.GetBarLineChartElementCount();
			// Same capping as for line elements: at most MAX_LEGEND_BAR_LINE_COUNT elements are
			// read, into an array always allocated at that length.
			int cntBarLineUse = (cntBarLine > CChartConst.MAX_LEGEND_BAR_LINE_COUNT) ? CChartConst.MAX_LEGEND_BAR_LINE_COUNT : cntBarLine;

			CSpecForBarLineChart.CSpecBarLine[] barLineSpecs
				= new CSpecForBarLineChart.CSpecBarLine[CChartConst.MAX_LEGEND_BAR_LINE_COUNT];

			for (int i = 0; i < cntBarLineUse; i++) {
				bool isLine = false;
				int barLineThick = 3;

				// アイコンの形状
				CImportHelper.EIconType enIconType
				= CImportHelper.EIconType.IT_NONE;

				// 線の種類
				CImportHelper.ELineDrawStyle enLineDType
				= CImportHelper.ELineDrawStyle.LDS_SOLID;

				CImportHelper.GetBarLineChartElement(i, ref isLine, ref barLineThick,
					ref enIconType, ref enLineDType);

				// 属性
				CSpecForBarLineChart.CSpecBarLine sBLI = new CSpecForBarLineChart.CSpecBarLine();

				// The store records whether an element is a line, while the spec records whether
				// it is a bar, hence the negation. SaveAll negates IsBar again when writing, so
				// the flag round-trips.
				sBLI.IsBar = !isLine;
				sBLI.LineAppearance.Thickness = barLineThick;

				switch (enIconType) {
					case CImportHelper.EIconType.IT_NONE:
						sBLI.LineAppearance.IconAppearance.Icon = SymbolIcon.None;
						break;
					case CImportHelper.EIconType.IT_TRIANGLE:
						sBLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Triangle;
						break;
					case CImportHelper.EIconType.IT_SQUARE:
						sBLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Square;
						break;
					case CImportHelper.EIconType.IT_DIAMOND:
						sBLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Diamond;
						break;
					case CImportHelper.EIconType.IT_CIRCLE:
						sBLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Circle;
						break;
					case CImportHelper.EIconType.IT_PENTAGON:
						sBLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Pentagon;
						break;
					case CImportHelper.EIconType.IT_HEXAGON:
						sBLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Hexagon;
						break;
					case CImportHelper.EIconType.IT_STAR:
						sBLI.LineAppearance.IconAppearance.Icon = SymbolIcon.Star;
						break;
				}

				switch (enLineDType) {
					case CImportHelper.ELineDrawStyle.LDS_SOLID:
						sBLI.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Solid;
						break;
					case CImportHelper.ELineDrawStyle.LDS_DOT:
						sBLI.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Dot;
						break;
					case CImportHelper.ELineDrawStyle.LDS_DASH:
						sBLI.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.Dash;
						break;
					case CImportHelper.ELineDrawStyle.LDS_DASH_DOT_DOT:
						sBLI.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.DashDotDot;
						break;
					case CImportHelper.ELineDrawStyle.LDS_DASH_DOT:
						sBLI.LineAppearance.LineStyle.DrawStyle = LineDrawStyle.DashDot;
						break;
				}

				barLineSpecs[i] = sBLI;
			}

			// 残りは既定値（先頭は棒）
			for (int i = cntBarLine; i < CChartConst.MAX_LEGEND_BAR_LINE_COUNT; i++) {
				barLineSpecs[i] = new CSpecForBarLineChart.CSpecBarLine();
				// When the store holds no bar-line elements, slot 0 is explicitly marked as a bar
				// so the first entry is a bar. Every other default slot keeps CSpecBarLine's
				// constructor value.
				if (i == 0) {
					barLineSpecs[i].IsBar = true;
				}
			}

			sBLSpec.BarLineSpecs = barLineSpecs;
			spec.ForOwnChartTypes.ForBarLineChart = sBLSpec;

			// ----------------------
			// 円グラフ
			// ----------------------
			CSpecForPieChart sP2Spec = new CSpecForPieChart();

			// 単品表示か
			sP2Spec.DisplayBySingle = CImportHelper.GetPieChartDispBySingle();

			// The pie options are read regardless of the current chart type; the same holds for
			// every per-type section that follows.
			spec.ForOwnChartTypes.ForPieChart = sP2Spec;

			// ----------------------
			// ドーナツグラフ
			// ----------------------
			CSpecForDoughnutChart sDSpec = new CSpecForDoughnutChart();

			// 単品表示か
			sDSpec.DisplayBySingle = CImportHelper.GetDoughnutChartDispBySingle();

			// 中心表示
			sDSpec.DisplayCenterInf = CImportHelper.GetDoughnutChartDispCenterInf();

			// 内径
			sDSpec.InnerRadius = CImportHelper.GetDoughnutChartFleshRate();

			// カンマ付けるか
			sDSpec.DisplayCenterComma = CImportHelper.GetDoughnutChartDispCenterComma();

			spec.ForOwnChartTypes.ForDoughnutChart = sDSpec;

			// ----------------------
			// レーダーチャート
			// ----------------------
			CSpecForRadarChart sRSpec = new CSpecForRadarChart();

			// Radar options are read as four independent getters: divorced display, fill, line
			// thickness and spline.
			sRSpec.DivorcedChart = CImportHelper.GetRadarChartDivorced();

			// 塗りつぶし
			sRSpec.Fill = CImportHelper.GetRadarChartFill();

			// 描画線の太さ
			sRSpec.LineThickness = CImportHelper.GetRadarChartThickness();

			// スプライン
			sRSpec.Spline = CImportHelper.GetRadarChartSpline();

			spec.ForOwnChartTypes.ForRadarChart = sRSpec;

			// ----------------------
			// パレート図
			// ----------------------
			CSpecForParetoChart sPaSpec = new CSpecForParetoChart();

			// 単品表示か
			sPaSpec.DisplayBySingle = CImportHelper.GetParetoChartDispBySingle();

			// パレート線の色
			sPaSpec.UINTRateColor = CImportHelper.GetParetoChartRateColor();

			// パレート線の率のラベル
			IntPtr pn11 = CImportHelper.GetParetoChartRateLabel();
			// RateLabel is assigned only for a non-zero pointer. Otherwise it keeps whatever
			// CSpecForParetoChart's constructor set, rather than being set to null.
			if (pn11 != IntPtr.Zero) {
				sPaSpec.RateLabel = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn11);
			}

			spec.ForOwnChartTypes.ForParetoChart = sPaSpec;

			// ----------------------
			// 散布図
			// ----------------------
			CSpecForScatterChart sSSpec = new CSpecForScatterChart();

			// 数値項目ＩＤ
			sSSpec.ForX = CImportHelper.GetScatterChartNumForX();
			sSSpec.ForY = CImportHelper.GetScatterChartNumForY();

			// The scatter icon travels as an int and is cast to BubbleShape by value; SaveAll
			// casts it back to int.
			sSSpec.Icon = (BubbleShape)CImportHelper.GetScatterChartIcon();

			// 横
			bool scAxisVisible = false;
			bool scAutoMinMaxRange = false;
			double scRangeMin = 0.0;
			double scRangeMax = 0.0;
			double scIntervalValue = 0.0;
			bool scComma = false;

			// Horizontal axis settings for the scatter chart all come back through a single ref
			// call, seeded with false and 0.0.
			CImportHelper.GetScatterChartHorizontalAxis(ref scAxisVisible,
				ref scAutoMinMaxRange, ref scRangeMin, ref scRangeMax,
				ref scIntervalValue, ref scComma);

			sSSpec.AxisVisible = scAxisVisible;
			sSSpec.AutoMinMaxRange = scAutoMinMaxRange;
			sSSpec.RangeMin = scRangeMin;
			sSSpec.RangeMax = scRangeMax;
			sSSpec.IntervalValue = scIntervalValue;
			sSSpec.Comma = scComma;

			spec.ForOwnChartTypes.ForScatterChart = sSSpec;

			// ----------------------
			// バブルチャート
			// ----------------------
			CSpecForBubbleChart sBSpec = new CSpecForBubbleChart();

			// 数値項目ＩＤ
			sBSpec.ForX = CImportHelper.GetBubbleChartNumForX();
			sBSpec.ForY = CImportHelper.GetBubbleChartNumForY();
			sBSpec.ForZ = CImportHelper.GetBubbleChartNumForZ();

			// The bubble shape uses the same int-to-BubbleShape cast as the scatter icon.
			sBSpec.BubbleShape = (BubbleShape)CImportHelper.GetBubbleChartIcon();

			spec.ForOwnChartTypes.ForBubbleChart = sBSpec;

			// ----------------------
			// 3次元グラフの回転角度
			// ----------------------
			float angleX = 0.0F;
			float angleY = 0.0F;
			float angleZ = 0.0F;

			// Rotation angles are read for all ten 3D chart types, whatever spec.ChartType is, so
			// switching types later finds each one's own angles.
			CSpecFor3DRotationOnlyChart s3DBarVerSpec = new CSpecFor3DRotationOnlyChart();
			CImportHelper.Get3DBarStdVerChartRotationAngle(ref angleX, ref angleY, ref angleZ);
			s3DBarVerSpec.RotationAngle.X = angleX;
			s3DBarVerSpec.RotationAngle.Y = angleY;
			s3DBarVerSpec.RotationAngle.Z = angleZ;
			spec.ForOwnChartTypes.For3DBarStdVerChart = s3DBarVerSpec;

			// Each 3D read starts from 0,0,0, so a getter that writes nothing cannot hand one
			// chart the previous chart's angles.
			angleX = 0.0F;
			angleY = 0.0F;
			angleZ = 0.0F;

			CSpecFor3DRotationOnlyChart s3DBarHorSpec = new CSpecFor3DRotationOnlyChart();
			CImportHelper.Get3DBarStdHorChartRotationAngle(ref angleX, ref angleY, ref angleZ);
			s3DBarHorSpec.RotationAngle.X = angleX;
			s3DBarHorSpec.RotationAngle.Y = angleY;
			s3DBarHorSpec.RotationAngle.Z = angleZ;
			spec.ForOwnChartTypes.For3DBarStdHorChart = s3DBarHorSpec;

			angleX = 0.0F;
			angleY = 0.0F;
			angleZ = 0.0F;

			CSpecFor3DRotationOnlyChart s3DBarStackVerSpec = new CSpecFor3DRotationOnlyChart();
			CImportHelper.Get3DBarStackVerChartRotationAngle(ref angleX, ref angleY, ref angleZ);
			s3DBarStackVerSpec.RotationAngle.X = angleX;
			s3DBarStackVerSpec.RotationAngle.Y = angleY;
			s3DBarStackVerSpec.RotationAngle.Z = angleZ;
			spec.ForOwnChartTypes.For3DBarStackVerChart = s3DBarStackVerSpec;

			angleX = 0.0F;
			angleY = 0.0F;
			angleZ = 0.0F;

			CSpecFor3DRotationOnlyChart s3DBarStackHorSpec = new CSpecFor3DRotationOnlyChart();
			CImportHelper.Get3DBarStackHorChartRotationAngle(ref angleX, ref angleY, ref angleZ);
			s3DBarStackHorSpec.RotationAngle.X = angleX;
			s3DBarStackHorSpec.RotationAngle.Y = angleY;
			s3DBarStackHorSpec.RotationAngle.Z = angleZ;
			spec.ForOwnChartTypes.For3DBarStackHorChart = s3DBarStackHorSpec;

			angleX = 0.0F;
			angleY = 0.0F;
			angleZ = 0.0F;

			CSpecFor3DRotationOnlyChart s3DBarCompoVerSpec = new CSpecFor3DRotationOnlyChart();
			CImportHelper.Get3DBarCompoVerChartRotationAngle(ref angleX, ref angleY, ref angleZ);
			s3DBarCompoVerSpec.RotationAngle.X = angleX;
			s3DBarCompoVerSpec.RotationAngle.Y = angleY;
			s3DBarCompoVerSpec.RotationAngle.Z = angleZ;
			spec.ForOwnChartTypes.For3DBarCompoVerChart = s3DBarCompoVerSpec;

			angleX = 0.0F;
			angleY = 0.0F;
			angleZ = 0.0F;

			CSpecFor3DRotationOnlyChart s3DBarCompoHorSpec = new CSpecFor3DRotationOnlyChart();
			CImportHelper.Get3DBarCompoHorChartRotationAngle(ref angleX, ref angleY, ref angleZ);
			s3DBarCompoHorSpec.RotationAngle.X = angleX;
			s3DBarCompoHorSpec.RotationAngle.Y = angleY;
			s3DBarCompoHorSpec.RotationAngle.Z = angleZ;
			spec.ForOwnChartTypes.For3DBarCompoHorChart = s3DBarCompoHorSpec;

			angleX = 0.0F;
			angleY = 0.0F;
			angleZ = 0.0F;

			CSpecFor3DRotationOnlyChart s3DLineSpec = new CSpecFor3DRotationOnlyChart();
			CImportHelper.Get3DLineChartRotationAngle(ref angleX, ref angleY, ref angleZ);
			s3DLineSpec.RotationAngle.X = angleX;
			s3DLineSpec.RotationAngle.Y = angleY;
			s3DLineSpec.RotationAngle.Z = angleZ;
			spec.ForOwnChartTypes.For3DLineChart = s3DLineSpec;

			angleX = 0.0F;
			angleY = 0.0F;
			angleZ = 0.0F;

			CSpecFor3DRotationOnlyChart s3DPieSpec = new CSpecFor3DRotationOnlyChart();
			CImportHelper.Get3DPieChartRotationAngle(ref angleX, ref angleY, ref angleZ);
			s3DPieSpec.RotationAngle.X = angleX;
			s3DPieSpec.RotationAngle.Y = angleY;
			s3DPieSpec.RotationAngle.Z = angleZ;
			spec.ForOwnChartTypes.For3DPieChart = s3DPieSpec;

			angleX = 0.0F;
			angleY = 0.0F;
			angleZ = 0.0F;

			CSpecFor3DRotationOnlyChart s3DDoughnutSpec = new CSpecFor3DRotationOnlyChart();
			CImportHelper.Get3DDoughnutChartRotationAngle(ref angleX, ref angleY, ref angleZ);
			s3DDoughnutSpec.RotationAngle.X = angleX;
			s3DDoughnutSpec.RotationAngle.Y = angleY;
			s3DDoughnutSpec.RotationAngle.Z = angleZ;
			spec.ForOwnChartTypes.For3DDoughnutChart = s3DDoughnutSpec;

			angleX = 0.0F;
			angleY = 0.0F;
			angleZ = 0.0F;

			CSpecFor3DRotationOnlyChart s3DConcentricSpec = new CSpecFor3DRotationOnlyChart();
			CImportHelper.Get3DConcentricChartRotationAngle(ref angleX, ref angleY, ref angleZ);
			s3DConcentricSpec.RotationAngle.X = angleX;
			s3DConcentricSpec.RotationAngle.Y = angleY;
			s3DConcentricSpec.RotationAngle.Z = angleZ;
			spec.ForOwnChartTypes.For3DConcentricChart = s3DConcentricSpec;


			//----------
			// 注釈
			//----------
			List<CAnnotation> addAnnotations = new List<CAnnotation>();

			// A count of zero or less leaves the list empty. The new list replaces
			// spec.AnnotationList.Annotations rather than being merged with it.
			int cntAnotate = CImportHelper.GetAnnotationCount();

			for (int i = 0; i < cntAnotate; i++) {
				string content = "";

				string fontName = "";

				// Declared inside the loop, so every annotation starts from an 8-point size, no
				// fill, a visible border and position 0,0.
				float fSizectSize = 8.0F;

				int transPercent = 0;

				uint fillColor = 0;

				bool visibleBorder = true;

				double aX = 0.0;

				double aY = 0.0;

				// フォント情報、透明度、文字の色、塗りつぶし色
				CImportHelper.GetAnnotation(i, ref fSizectSize, ref transPercent,
						ref fillColor, ref visibleBorder, ref aX, ref aY);

				CAnnotation annot = new CAnnotation();

				// 内容
				IntPtr pn9 = CImportHelper.GetAnnotationContent(i);
				// Text and font name come by pointer per index, with the same zero-pointer check
				// as the titles, so a missing string stays empty.
				if (pn9 != IntPtr.Zero) {
					content = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn9);
				}
				annot.Text = content;

				IntPtr pn10 = CImportHelper.GetAnnotationFont(i);
				if (pn10 != IntPtr.Zero) {
					fontName = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(pn10);
				}
				annot.Font = CCommon.CreateFont(fontName, fSizectSize);

				annot.TransparentPercent = transPercent;

				// The fill colour is used with the alpha the store returned; no opaque alpha is
				// forced here.
				annot.FillColor = Color.FromArgb((int)fillColor);

				annot.VisibleBorder = visibleBorder;

				annot.X = aX;

				annot.Y = aY;

				addAnnotations.Add(annot);
			}
			spec.AnnotationList.Annotations = addAnnotations;

			// ----------------------

			// --------------------------------
			// グラフのベース部分
			// --------------------------------
			// --------------
			// 回転角度
			// --------------
			float x = 0.0F;
			// This is the chart's base rotation, read separately from the per-type 3D angles
			// above.
			float y = 0.0F;
			float z = 0.0F;

			//  本体に格納
			CImportHelper.GetRotationAngle(ref x, ref y, ref z);

			//  本体
			spec.RotationAngle.X = x;
			spec.RotationAngle.Y = y;
			spec.RotationAngle.Z = z;
			// --------------

			// --------------
			// 背景色
			// --------------
			uint mainColor = 0x00000000;
			uint chartColor = 0x00000000;

			// The getter returns colours without transparency, so 0xFF000000 is ORed in after
			// widening to ulong, and the result is narrowed back to uint. For example, 0x00FFFFFF
			// becomes 0xFFFFFFFF, opaque white.
			ulong mainAlpha = 0xff000000;
			ulong chartAlpha = 0xff000000;

			// Transparencyを除く
			CImportHelper.GetBackgroundColor(ref mainColor, ref chartColor);

			// アルファ値
			mainColor = (uint)((ulong)mainColor | mainAlpha);
			chartColor = (uint)((ulong)chartColor | chartAlpha);

			//  本体
			spec.MainBackColor
			  = Color.FromArgb((int)mainColor);
			spec.ChartBackColor
			  = Color.FromArgb((int)chartColor);
			// --------------

			// --------------
			// 表示留意事項の制限
			// --------------
			// ｸﾛｽ集計
			// 縦（行）の項目数
			spec.MaxDataCountCrossRow.IsUnlimited
					= CImportHelper.GetUnlimitedCrossRow();

			// Each of the three limits (cross-tab rows, cross-tab columns, list count) is stored
			// as an unlimited flag plus a maximum count. The two values are read independently and
			// not checked against each other.
			spec.MaxDataCountCrossRow.MaxCount
					= CImportHelper.GetMaxDataCountCrossRow();

			// 横（列）の項目数
			spec.MaxDataCountCrossColumn.IsUnlimited
					= CImportHelper.GetUnlimitedCrossCol();

			spec.MaxDataCountCrossColumn.MaxCount
					= CImportHelper.GetMaxDataCountCrossCol();

			// リスト集計
			// 件数
			spec.MaxDataCountList.IsUnlimited
					= CImportHelper.GetUnlimitedList();

			spec.MaxDataCountList.MaxCount
					= CImportHelper.GetMaxDataCountList();

			CImportHelper.ENullHandling enNullType
			= CImportHelper.ENullHandling.NH_ZERO;

			enNullType = CImportHelper.GetNullHandling();

			ENullHandling enSNullType = ENullHandling.NH_ZERO;

			// Only NH_ZERO and NH_DONTPLOT are listed; any other code loads as NH_ZERO.
			switch (enNullType) {
				case CImportHelper.ENullHandling.NH_ZERO:
					enSNullType = ENullHandling.NH_ZERO;
					break;
				case CImportHelper.ENullHandling.NH_DONTPLOT:
					enSNullType = ENullHandling.NH_DONTPLOT;
					break;
			}
			spec.NullHandling = enSNullType;
			// --------------

			// --------------
			// チャートＣｔｒｌのサイズ
			// --------------
			// 広さ
			int wid = 0;
			// 高さ
			int hei = 0;

			// Width and height come back through ref and stay 0 if the getter leaves them. SaveAll
			// does not write the size back.
			CImportHelper.GetChartSize(ref wid, ref hei);

			// 本体
			spec.ChartSize = new Size(wid, hei);
			// --------------
			// --------------------------------

		}
		/// <summary>
		/// Writes spec to the store for the cross-tab summary (fIsCross true) or the list summary.
		/// Common sections are always written, but per-chart-type options only for spec.ChartType,
		/// so other types' options stay as the store last held them. List-valued settings are
		/// cleared through CImportHelper and re-added in spec order: numeric IDs, colour elements,
		/// line or bar-line elements, and annotations. SideBarSelectedTabIndex and ChartSize are
		/// not written.
		/// </summary>
		public static void SaveAll(CChartSpec spec, bool fIsCross) {
			
			// --------------------------------
			// 「集計表（クロス集計）」
			//またはリスト集計　なのかで違うマネージャハンドルを取得しているので切り替えておく
			// --------------------------------
			CImportHelper.SetCurrentChartMngrHandler((fIsCross) ?
					CImportHelper.ESumType.ST_CROSS : CImportHelper.ESumType.ST_LIST);

			// ----------------------
			// チャート種類
			// ----------------------
			CImportHelper.EChartType enChartType
			= CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTANDARD;

			// Reverse of the load mapping. CT_NONE or any other unlisted type is stored as the 2D
			// standard bar, which LoadAll turns into CT_2D_BAR_VER.
			switch (spec.ChartType) {
				case EChartType.CT_2D_BAR_VER:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTANDARD;
					break;

				case EChartType.CT_2D_BAR_HOR:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTANDARD_ROTXY;
					break;

				case EChartType.CT_2D_BAR_VER_STACK:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTACK;
					break;

				case EChartType.CT_2D_BAR_HOR_STACK:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTACK_ROTXY;
					break;

				case EChartType.CT_2D_BAR_VER_DEVIA:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATION;
					break;

				case EChartType.CT_2D_BAR_HOR_DEVIA:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATION_ROTXY;
					break;

				case EChartType.CT_2D_BAR_VER_DEVIA_STACK:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATIONSTACK;
					break;

				case EChartType.CT_2D_BAR_HOR_DEVIA_STACK:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BARDEVIATIONSTACK_ROTXY;
					break;

				case EChartType.CT_2D_BAR_VER_COMPO:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BARCOMPOSIT;
					break;

				case EChartType.CT_2D_BAR_HOR_COMPO:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BARCOMPOSIT_ROTXY;
					break;

				case EChartType.CT_2D_LINE:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_LINE;
					break;

				case EChartType.CT_2D_PIE:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_PIE;
					break;

				case EChartType.CT_2D_DOUGHNUT:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_DOUGHNUT;
					break;

				case EChartType.CT_2D_CONCENTRIC:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_CONCNTRC;
					break;

				case EChartType.CT_2D_AREA:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_AREA;
					break;

				case EChartType.CT_2D_AREA_COMPO:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_AREA_COMPO;
					break;

				case EChartType.CT_2D_BAR_LINE:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BAR_LINE;
					break;

				case EChartType.CT_3D_BAR_VER:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_3D_BARSTANDARD;
					break;

				case EChartType.CT_3D_BAR_HOR:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_3D_BARSTANDARD_ROTXY;
					break;

				case EChartType.CT_3D_BAR_VER_STACK:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_3D_BARSTACK;
					break;

				case EChartType.CT_3D_BAR_HOR_STACK:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_3D_BARSTACK_ROTXY;
					break;

				case EChartType.CT_3D_BAR_VER_COMPO:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_3D_BARCOMPOSIT;
					break;

				case EChartType.CT_3D_BAR_HOR_COMPO:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_3D_BARCOMPOSIT_ROTXY;
					break;

				case EChartType.CT_3D_LINE:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_3D_LINE;
					break;

				case EChartType.CT_3D_PIE:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_3D_PIE;
					break;

				case EChartType.CT_3D_DOUGHNUT:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_3D_DOUGHNUT;
					break;

				case EChartType.CT_3D_CONCENTRIC:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_3D_CONCNTRC;
					break;

				case EChartType.CT_2D_RADAR:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_RADAR;
					break;

				case EChartType.CT_2D_PARETO:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_PARETO;
					break;

				case EChartType.CT_2D_SCATTER:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_SCATTERPLOT;
					break;

				case EChartType.CT_2D_BUBBLE:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BUBBLE;
					break;

				default:
					enChartType
						= CImportHelper.EChartType.NI_CHTTYPE_2D_BARSTANDARD;
					break;
			}

			CImportHelper.SetChartType(enChartType);

			// ----------------------
			// サイドバーの表示状態
			// ----------------------
			CImportHelper.SetSidebarVisibleState(spec.VisibleSidebar);

			// ----------------------
			// ｸﾛｽ集計の行列スイッチ状態
			// ----------------------
			CImportHelper.SetRowColSwitched(spec.RowColSwitched);

			// ----------------------
			// 左右軸の連動状態
			// ----------------------
			CImportHelper.SetScrollingAxis(spec.EnabledAxisScroll);

			// ----------------------
			// メインタイトル
			// ----------------------

			CSpecTitle sM_Title = spec.Maintitle;
			bool autoDeter = sM_Title.AutoDetermine;
			bool visi = sM_Title.Visible;

			// Only the font name and size are passed, so other Font properties such as bold or
			// italic are not kept by this call.
			string fn = sM_Title.Font.Name;
			string mtitle = sM_Title.ManualTitle;

			CImportHelper.SetMainTitle(autoDeter, visi, mtitle,
					fn, sM_Title.Font.Size);

			// ----------------------
			// サブタイトル
			// ----------------------
			CSpecTitle sS_Title = spec.Subtitle;

			CImportHelper.ETitleKind enSTK =
					CImportHelper.ETitleKind.TK_STANDARD;

			// Subtitle kinds map back by name; an unlisted kind is stored as TK_STANDARD.
			switch (sS_Title.TitleKind) {
				case CSpecTitle.ETitleKind.TK_STANDARD:
					enSTK = CImportHelper.ETitleKind.TK_STANDARD;
					break;
				case CSpecTitle.ETitleKind.TK_HIERARCHY_LABEL:
					enSTK = CImportHelper.ETitleKind.TK_HIERARCHY_LABEL;
					break;

				case CSpecTitle.ETitleKind.TK_HIERARCHY_LABEL_ALL:
					enSTK = CImportHelper.ETitleKind.TK_HIERARCHY_LABEL_ALL;
					break;
			}
			autoDeter = sS_Title.AutoDetermine;
			visi = sS_Title.Visible;
			mtitle = sS_Title.ManualTitle;
			CImportHelper.SetSubTitle(autoDeter, visi, mtitle,
					sS_Title.Font.Name, sS_Title.Font.Size,
					enSTK);
			// ----------------------

			// ----------------------
			// 凡例
			// ----------------------
			CSpecLegend spec_Legend = spec.Legend;

			CImportHelper.ELegendLocation enLoc
			= CImportHelper.ELegendLocation.LC_RIGHT;

			// Legend locations map back by name, with right as the fallback.
			switch (spec_Legend.Location) {
				case CSpecLegend.ELegendLocation.LC_LEFT:
					enLoc = CImportHelper.ELegendLocation.LC_LEFT;
					break;
				case CSpecLegend.ELegendLocation.LC_RIGHT:
					enLoc = CImportHelper.ELegendLocation.LC_RIGHT;
					break;
				case CSpecLegend.ELegendLocation.LC_TOP:
					enLoc = CImportHelper.ELegendLocation.LC_TOP;
					break;
				case CSpecLegend.ELegendLocation.LC_BOTTOM:
					enLoc = CImportHelper.ELegendLocation.LC_BOTTOM;
					break;
			}

			CImportHelper.SetLegend(spec_Legend.Visible,
				spec_Legend.VisibleFrame,
				enLoc, spec_Legend.SizeRate,
				spec_Legend.Font.Name, spec_Legend.Font.Size);
			// ----------------------

			// ----------------------
			// 数値項目データの選択状態
			// ----------------------
			CImportHelper.ClearSelectedNumIds();

			// The stored IDs were cleared just before this loop, so they are replaced, not
			// appended. An empty SelectedNumIds stays empty on the next load, while a lone 0 would
			// be turned into the first item's ID by LoadAll.
			foreach (uint useId in spec.NumSelection.SelectedNumIds) {
				CImportHelper.AddSelectedNumId(useId);
			}

			// ----------------------
			// 項目の選択　＋　レイヤー管理ﾘｽﾄID
			// ----------------------
			CImportHelper.SetItemSelectionID(spec.ItemSelectionID);

			// ----------------------
			// チャートｽｲｯﾁ（ｻｲﾄﾞﾊﾞｰの項目部分）の選択　+レイヤー管理ﾘｽﾄID
			// ----------------------
			CImportHelper.SetChartSwitchSelectionID(spec.ChartSwitchSelectionID);

			// ----------------------

			// ----------------------
			// 要素の色合いの設定
			// ----------------------
			CSpecColorElements sEC = spec.ElementColorSetting;
			// Every entry of ElementColors is written in array order after the store's list is
			// cleared. LoadAll clamps the count it reads back to MAX_LEGEND_COLOR_COUNT.
			CImportHelper.ClearColorElementsSetting();

			foreach (CSpecColor pieceColor in sEC.ElementColors) {
				// 種類は「ペイントタイプ」
				CImportHelper.EPaintType enPntType
				= CImportHelper.EPaintType.PT_PLAIN;

				switch (pieceColor.PaintType) {
					case CSpecColor.EPaintType.PT_PLAIN:
						enPntType = CImportHelper.EPaintType.PT_PLAIN;
						break;
					case CSpecColor.EPaintType.PT_GRADIATION:
						enPntType = CImportHelper.EPaintType.PT_GRADIATION;
						break;
					case CSpecColor.EPaintType.PT_HATCH:
						enPntType = CImportHelper.EPaintType.PT_HATCH;
						break;
				}

				// Colours are sent as full ARGB values, alpha included. The gradient and hatch
				// values are passed without the numeric casts LoadAll applies on the way in.
				CImportHelper.AddColorElement(enPntType,
						(uint)pieceColor.MainColor.ToArgb(),
						(uint)pieceColor.SubColor.ToArgb(),
						pieceColor.TransparentPercent,
						pieceColor.FillGradientStyle,
						pieceColor.Hatch,
						(uint)pieceColor.FrameColor.ToArgb(),
						pieceColor.DrawFrame);
			}
			CImportHelper.SetColorElementsAlpha(sEC.TransparentPercent);
			// ----------------------

			// ----------------------
			// 項目軸目盛のプロパティ
			// ----------------------
			CSpecItemAxis spec_ItemAxis = spec.ItemAxis;

			CImportHelper.ETextOrientation enTextOrientation
			= CImportHelper.ETextOrientation.TO_VERTICAL_LEFT_FACING;

			// Orientation values map back by name, with TO_VERTICAL_LEFT_FACING as the fallback.
			switch (spec_ItemAxis.OrientationType) {
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
					enTextOrientation
						= CImportHelper.ETextOrientation.TO_VERTICAL_LEFT_FACING;
					break;

				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
					enTextOrientation
						= CImportHelper.ETextOrientation.TO_VERTICAL_RIGHT_FACING;
					break;

				case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
					enTextOrientation
						= CImportHelper.ETextOrientation.TO_HORIZONTAL;
					break;

				case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
					enTextOrientation
						= CImportHelper.ETextOrientation.TO_CUSTOM;
					break;

				case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
					enTextOrientation
						= CImportHelper.ETextOrientation.TO_COLUMNAR;
					break;
			}

			CImportHelper.ELineDrawStyle enLineDrawStyle
			= CImportHelper.ELineDrawStyle.LDS_SOLID;

			// Converts the chart library's LineDrawStyle back to the native code; any style not
			// listed is stored as LDS_SOLID.
			switch (spec_ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle) {
				case LineDrawStyle.Solid:
					enLineDrawStyle = CImportHelper.ELineDrawStyle.LDS_SOLID;
					break;
				case LineDrawStyle.Dot:
					enLineDrawStyle = CImportHelper.ELineDrawStyle.LDS_DOT;
					break;
				case LineDrawStyle.Dash:
					enLineDrawStyle = CImportHelper.ELineDrawStyle.LDS_DASH;
					break;
				case LineDrawStyle.DashDotDot:
					enLineDrawStyle = CImportHelper.ELineDrawStyle.LDS_DASH_DOT_DOT;
					break;
				case LineDrawStyle.DashDot:
					enLineDrawStyle
						= CImportHelper.ELineDrawStyle.LDS_DASH_DOT;
					break;
			}


			CImportHelper.ELabelKind enLabelKind
			= CImportHelper.ELabelKind.LK_STANDARD;

			switch (spec_ItemAxis.LabelKind) {
				case CSpecItemAxis.ELabelKind.LK_STANDARD:
					enLabelKind = CImportHelper.ELabelKind.LK_STANDARD;
					break;

				case CSpecItemAxis.ELabelKind.LK_HIERARCHY_LABEL:
					enLabelKind
						= CImportHelper.ELabelKind.LK_HIERARCHY_LABEL;
					break;

				case CSpecItemAxis.ELabelKind.LK_HIERARCHY_LABEL_ALL:
					enLabelKind
						= CImportHelper.ELabelKind.LK_HIERARCHY_LABEL_ALL;
					break;
			}

			// フォント
			fn = spec_ItemAxis.Font.Name;

			// The grid colour is written with its alpha byte, but LoadAll forces alpha to 0xFF on
			// the way back, so a translucent grid colour reloads as opaque.
			uint color = (uint)spec_ItemAxis.Grid.LineColor.ToArgb();

			// After this, fn holds the scale-font name, which is what the call passes as the scale
			// font. The main font name is read directly from spec_ItemAxis.Font.Name inside the
			// call.
			fn = spec_ItemAxis.ScaleFont.Name;

			// スケールフォント
			CImportHelper.SetItemAxis(enTextOrientation,
				spec_ItemAxis.OrientationAngle, spec_ItemAxis.Font.Name,
				spec_ItemAxis.Font.Size, spec_ItemAxis.AxisVisible,
				color, spec_ItemAxis.Grid.LineAppearance.Thickness,
				enLineDrawStyle, fn,
				spec_ItemAxis.ScaleFont.Size, spec_ItemAxis.AxisVisibleTop,
				enLabelKind);
			// ----------------------


			// ----------------------
			// チャート部分の値軸の情報
			// ----------------------
			CSpecNumAxis spec_NumAxis = spec.NumAxis;

			// Seeded with SV_VALUE, unlike LoadAll's SV_HIDE seed, so a spec value the switch does
			// not list is stored as SV_VALUE.
			CImportHelper.EShowValueType enShowValType
			= CImportHelper.EShowValueType.SV_VALUE;

			switch (spec_NumAxis.ShowValueType) {
				case CSpecNumAxis.EShowValueType.SV_HIDE:
					enShowValType
						= CImportHelper.EShowValueType.SV_HIDE;
					break;

				case CSpecNumAxis.EShowValueType.SV_VALUE:
					enShowValType
						= CImportHelper.EShowValueType.SV_VALUE;
					break;

				case CSpecNumAxis.EShowValueType.SV_RANK:
					enShowValType
						= CImportHelper.EShowValueType.SV_RANK;
					break;

				case CSpecNumAxis.EShowValueType.SV_NAME:
					enShowValType
						= CImportHelper.EShowValueType.SV_NAME;
					break;

				case CSpecNumAxis.EShowValueType.SV_RATE:
					enShowValType
						= CImportHelper.EShowValueType.SV_RATE;
					break;
			}

			CImportHelper.EValuePosition enScaleValuePos
			= CImportHelper.EValuePosition.Near;

			switch (spec_NumAxis.ValuePosition) {
				case CSpecNumAxis.EValuePosition.Near:
					enScaleValuePos
						= CImportHelper.EValuePosition.Near;
					break;
				case CSpecNumAxis.EValuePosition.Center:
					enScaleValuePos
						= CImportHelper.EValuePosition.Center;
					break;
				case CSpecNumAxis.EValuePosition.Far:
					enScaleValuePos
						= CImportHelper.EValuePosition.Far;
					break;
			}

			CImportHelper.ELineDrawStyle enLineDrawStyle1
			= CImportHelper.ELineDrawStyle.LDS_SOLID;

			// Same style mapping as for the item axis, applied to the value-axis grid and held in
			// its own local.
			switch (spec_NumAxis.Grid.LineAppearance.LineStyle.DrawStyle) {
				case LineDrawStyle.Solid:
					enLineDrawStyle1
						= CImportHelper.ELineDrawStyle.LDS_SOLID;
					break;
				case LineDrawStyle.Dot:
					enLineDrawStyle1
						= CImportHelper.ELineDrawStyle.LDS_DOT;
					break;
				case LineDrawStyle.Dash:
					enLineDrawStyle1
						= CImportHelper.ELineDrawStyle.LDS_DASH;
					break;
				case LineDrawStyle.DashDotDot:
					enLineDrawStyle1
						= CImportHelper.ELineDrawStyle.LDS_DASH_DOT_DOT;
					break;
				case LineDrawStyle.DashDot:
					enLineDrawStyle1
						= CImportHelper.ELineDrawStyle.LDS_DASH_DOT;
					break;
			}
			
			// フォント
			fn = spec_NumAxis.Font.Name;

			color = (uint)spec_NumAxis.Grid.LineColor.ToArgb();

			// As with the item axis, fn ends up holding the scale-font name passed as the scale
			// font. The value and tooltip fonts use their own locals.
			fn = spec_NumAxis.ScaleFont.Name;

			string fn3 = spec_NumAxis.ValueFont.Name;

			string fn4 = spec_NumAxis.TooltipFont.Name;
			float fsize = spec_NumAxis.TooltipFont.Size;

			// The three tooltip flags are passed in the positions from which LoadAll reads them
			// into visible, frame and visible3.
			CImportHelper.SetNumAxisBasic(
				enShowValType, enScaleValuePos,
				spec_NumAxis.VisibleTooltipValue,
				spec_NumAxis.VisibleTooltipName,
				spec_NumAxis.VisibleTooltipRank,
				spec_NumAxis.Font.Name,
				spec_NumAxis.Font.Size,
				color, spec_NumAxis.Grid.LineAppearance.Thickness,
				enLineDrawStyle1, fn,
				spec_NumAxis.ScaleFont.Size, fn3,
				spec_NumAxis.ValueFont.Size, fn4,
				fsize, spec_NumAxis.RoundDigits,
				spec_NumAxis.RoundDigitRound);

			// ----------------------
			// 値軸目盛りの範囲
			// ----------------------

			// 目標線の線種
			switch (spec_NumAxis.TargetLine.LineAppearance.LineStyle.DrawStyle) {
				case LineDrawStyle.Solid:
					enLineDrawStyle1
						= CImportHelper.ELineDrawStyle.LDS_SOLID;
					break;
				case LineDrawStyle.Dot:
					enLineDrawStyle1
						= CImportHelper.ELineDrawStyle.LDS_DOT;
					break;
				case LineDrawStyle.Dash:
					enLineDrawStyle1
						= CImportHelper.ELineDrawStyle.LDS_DASH;
					break;
				case LineDrawStyle.DashDotDot:
					enLineDrawStyle1
						= CImportHelper.ELineDrawStyle.LDS_DASH_DOT_DOT;
					break;
				case LineDrawStyle.DashDot:
					enLineDrawStyle1
						= CImportHelper.ELineDrawStyle.LDS_DASH_DOT;
					break;
			}

			// color is reused for the target line, again with its alpha byte included.
			color = (uint)spec_NumAxis.TargetLine.LineColor.ToArgb();

			CImportHelper.SetNumAxisExt(
				spec_NumAxis.AutoMinMaxRange,
				spec_NumAxis.RangeMin,
				spec_NumAxis.RangeMax,
				spec_NumAxis.AxisVisible,
				spec_NumAxis.ShowTargetLine,
				spec_NumAxis.TargetValue,
				color,
				spec_NumAxis.TargetLine.LineAppearance.Thickness,
				enLineDrawStyle1,
				spec_NumAxis.AxisVisibleTop,
				spec_NumAxis.ScaleInterval,
				spec_NumAxis.ScaleComma,
				spec_NumAxis.AxisNameTop);
			// ----------------------

			// ----------------------
			// 集計表ドリルダウン方向
			// ----------------------
			CImportHelper.EDrillDownDir enDrillDD
			= CImportHelper.EDrillDownDir.DD_ROWCOL;
			// Drill directions map back by name; an unlisted value is stored as DD_ROWCOL.
			switch (spec.DrillDownDir) {
				case EDrillDownDir.DD_ROWCOL:
					enDrillDD = CImportHelper.EDrillDownDir.DD_ROWCOL;
					break;

				case EDrillDownDir.DD_ROW:
					enDrillDD = CImportHelper.EDrillDownDir.DD_ROW;
					break;

				case EDrillDownDir.DD_COL:
					enDrillDD = CImportHelper.EDrillDownDir.DD_COL;
					break;
			}
			CImportHelper.SetDrillDownDirection(enDrillDD);
			// ----------------------

			// ----------------------
			// グラフ種類別の表示内容
			// ----------------------
			switch (spec.ChartType) {
				// These chart types have no options of their own to write, so their cases only
				// break. The area and 2D concentric cases below do the same.
				case EChartType.CT_NONE:
				case EChartType.CT_2D_BAR_VER:
				case EChartType.CT_2D_BAR_HOR:
				case EChartType.CT_2D_BAR_VER_STACK:
				case EChartType.CT_2D_BAR_HOR_STACK:
				case EChartType.CT_2D_BAR_VER_DEVIA:
				case EChartType.CT_2D_BAR_HOR_DEVIA:
				case EChartType.CT_2D_BAR_VER_DEVIA_STACK:
				case EChartType.CT_2D_BAR_HOR_DEVIA_STACK:
				case EChartType.CT_2D_BAR_VER_COMPO:
				case EChartType.CT_2D_BAR_HOR_COMPO:
					break;

				case EChartType.CT_2D_LINE:
					// ２次元折れ線グラフ
					CSpecForLineChart sLSpec = spec.ForOwnChartTypes.ForLineChart;

					// 本体から必要な情報取得
					int cnt = sLSpec.LineSpecs.Length;

					// 線の間の表示チェック
					CImportHelper.SetLineChartDispMidPointAnchors(sLSpec.MidPointAnchors);

					// Line elements are cleared and re-added, one per LineSpecs entry. A spec
					// filled by LoadAll has a full-capacity array, so default entries are written
					// back too.
					CImportHelper.ClearLineChartElements();

					for (int i = 0; i < cnt; i++) {
						// 属性
						CSpecLine sLI = sLSpec.LineSpecs[i];

						// アイコンの形状
						CImportHelper.EIconType enIconType
						= CImportHelper.EIconType.IT_NONE;

						// Icons map back by name; a SymbolIcon not listed is stored as IT_NONE.
						switch (sLI.LineAppearance.IconAppearance.Icon) {
							case SymbolIcon.None:
								enIconType = CImportHelper.EIconType.IT_NONE;
								break;
							case SymbolIcon.Triangle:
								enIconType = CImportHelper.EIconType.IT_TRIANGLE;
								break;
							case SymbolIcon.Square:
								enIconType = CImportHelper.EIconType.IT_SQUARE;
								break;
							case SymbolIcon.Diamond:
								enIconType = CImportHelper.EIconType.IT_DIAMOND;
								break;
							case SymbolIcon.Circle:
								enIconType = CImportHelper.EIconType.IT_CIRCLE;
								break;
							case SymbolIcon.Pentagon:
								enIconType = CImportHelper.EIconType.IT_PENTAGON;
								break;
							case SymbolIcon.Hexagon:
								enIconType = CImportHelper.EIconType.IT_HEXAGON;
								break;
							case SymbolIcon.Star:
								enIconType = CImportHelper.EIconType.IT_STAR;
								break;
						}

						// 線の種類
						CImportHelper.ELineDrawStyle enLineDType
						= CImportHelper.ELineDrawStyle.LDS_SOLID;

						switch (sLI.LineAppearance.LineStyle.DrawStyle) {
							case LineDrawStyle.Solid:
								enLineDType
									= CImportHelper.ELineDrawStyle.LDS_SOLID;
								break;
							case LineDrawStyle.Dot:
								enLineDType = CImportHelper.ELineDrawStyle.LDS_DOT;
								break;
							case LineDrawStyle.Dash:
								enLineDType = CImportHelper.ELineDrawStyle.LDS_DASH;
								break;
							case LineDrawStyle.DashDotDot:
								enLineDType
								= CImportHelper.ELineDrawStyle.LDS_DASH_DOT_DOT;
								break;
							case LineDrawStyle.DashDot:
								enLineDType
								= CImportHelper.ELineDrawStyle.LDS_DASH_DOT;
								break;
						}

						// Each element is added in array order, which sets its index for the next
						// GetLineChartElement read.
						CImportHelper.AddLineChartElement(
							sLI.LineAppearance.Thickness,
							enIconType, enLineDType);
					}
					break;

				case EChartType.CT_2D_PIE:
					CSpecForPieChart sP2Spec = spec.ForOwnChartTypes.ForPieChart;

					// 単品表示か
					CImportHelper.SetPieChartDispBySingle(sP2Spec.DisplayBySingle);
					break;

				case EChartType.CT_2D_DOUGHNUT:
					CSpecForDoughnutChart sDSpec = spec.ForOwnChartTypes.ForDoughnutChart;

					// 単品表示か
					CImportHelper.SetDoughnutChartDispBySingle(sDSpec.DisplayBySingle);

					// 中心表示
					CImportHelper.SetDoughnutChartDispCenterInf(sDSpec.DisplayCenterInf);

					// 内径
					CImportHelper.SetDoughnutChartFleshRate(sDSpec.InnerRadius);

					// カンマ付けるか
					CImportHelper.SetDoughnutChartDispCenterComma(sDSpec.DisplayCenterComma);
					break;
					
				case EChartType.CT_2D_CONCENTRIC:
					break;

				case EChartType.CT_2D_AREA:
				case EChartType.CT_2D_AREA_COMPO:
					break;

				case EChartType.CT_2D_BAR_LINE:
					// 本体から必要な情報取得
					CSpecForBarLineChart sBLSpec = spec.ForOwnChartTypes.ForBarLineChart;

					// cnt was declared in the CT_2D_LINE section. All sections of one switch share
					// a single scope, so here it is only assigned.
					cnt = sBLSpec.BarLineSpecs.Length;

					// 線の間の表示チェック
					CImportHelper.SetBarLineChartDispMidPointAnchors(sBLSpec.MidPointAnchors);

					CImportHelper.ClearBarLineChartElements();

					for (int i = 0; i < cnt; i++) {
						// 属性
						CSpecForBarLineChart.CSpecBarLine sLI = sBLSpec.BarLineSpecs[i];

						// アイコンの形状
						CImportHelper.EIconType enIconType
						= CImportHelper.EIconType.IT_NONE;

						switch (sLI.LineAppearance.IconAppearance.Icon) {
							case SymbolIcon.None:
								enIconType = CImportHelper.EIconType.IT_NONE;
								break;
							case SymbolIcon.Triangle:
								enIconType = CImportHelper.EIconType.IT_TRIANGLE;
								break;
							case SymbolIcon.Square:
								enIconType = CImportHelper.EIconType.IT_SQUARE;
								break;
							case SymbolIcon.Diamond:
								enIconType = CImportHelper.EIconType.IT_DIAMOND;
								break;
							case SymbolIcon.Circle:
								enIconType = CImportHelper.EIconType.IT_CIRCLE;
								break;
							case SymbolIcon.Pentagon:
								enIconType = CImportHelper.EIconType.IT_PENTAGON;
								break;
							case SymbolIcon.Hexagon:
								enIconType = CImportHelper.EIconType.IT_HEXAGON;
								break;
							case SymbolIcon.Star:
								enIconType = CImportHelper.EIconType.IT_STAR;
								break;
						}

						// 線の種類
						CImportHelper.ELineDrawStyle enLineDType
						= CImportHelper.ELineDrawStyle.LDS_SOLID;

						switch (sLI.LineAppearance.LineStyle.DrawStyle) {
							case LineDrawStyle.Solid:
								enLineDType
									= CImportHelper.ELineDrawStyle.LDS_SOLID;
								break;
							case LineDrawStyle.Dot:
								enLineDType = CImportHelper.ELineDrawStyle.LDS_DOT;
								break;
							case LineDrawStyle.Dash:
								enLineDType = CImportHelper.ELineDrawStyle.LDS_DASH;
								break;
							case LineDrawStyle.DashDotDot:
								enLineDType
								= CImportHelper.ELineDrawStyle.LDS_DASH_DOT_DOT;
								break;
							case LineDrawStyle.DashDot:
								enLineDType
								= CImportHelper.ELineDrawStyle.LDS_DASH_DOT;
								break;
						}

						// Negating IsBar restores the store's is-line flag that LoadAll inverted.
						CImportHelper.AddBarLineChartElement(!sLI.IsBar,
							sLI.LineAppearance.Thickness,
							enIconType, enLineDType);
					}

					// BarLineChartの線の軸の設定
					CImportHelper.ELineNumAxisType enMyLNType
						= CImportHelper.ELineNumAxisType.LNAT_AUTO;

					// Axis types map back by name, with LNAT_AUTO as the fallback.
					switch (sBLSpec.LineNumAxisType) {
						case CSpecForBarLineChart.ELineNumAxisType.LNAT_AUTO:
							enMyLNType = CImportHelper.ELineNumAxisType.LNAT_AUTO;
							break;
						case CSpecForBarLineChart.ELineNumAxisType.LNAT_MANUAL:
							enMyLNType = CImportHelper.ELineNumAxisType.LNAT_MANUAL;
							break;
						case CSpecForBarLineChart.ELineNumAxisType.LNAT_SAMEASBAR:
							enMyLNType = CImportHelper.ELineNumAxisType.LNAT_SAMEASBAR;
							break;
					}

					CImportHelper.SetBarLineAxisForLine(enMyLNType, sBLSpec.RangeMin,
						sBLSpec.RangeMax, sBLSpec.AxisVisible,
						sBLSpec.AxisVisibleTop,
						sBLSpec.IntervalValue, sBLSpec.Comma);
					break;

				// Only the rotation for the current 3D chart type is written, although LoadAll
				// reads all ten.
				case EChartType.CT_3D_BAR_VER:
					CSpecFor3DRotationOnlyChart s3DBarVerSpec
						= spec.ForOwnChartTypes.For3DBarStdVerChart;

					CSpecRotationAngle sRotationAngle3DStdVer
							= s3DBarVerSpec.RotationAngle;

					CImportHelper.Set3DBarStdVerChartRotationAngle(
							sRotationAngle3DStdVer.X, sRotationAngle3DStdVer.Y,
							sRotationAngle3DStdVer.Z);
					break;

				case EChartType.CT_3D_BAR_HOR:
					CSpecFor3DRotationOnlyChart s3DBarHorSpec
						= spec.ForOwnChartTypes.For3DBarStdHorChart;

					CSpecRotationAngle sRotationAngle3DStdHor
							= s3DBarHorSpec.RotationAngle;

					CImportHelper.Set3DBarStdHorChartRotationAngle(
							sRotationAngle3DStdHor.X, sRotationAngle3DStdHor.Y,
							sRotationAngle3DStdHor.Z);
					break;

				case EChartType.CT_3D_BAR_VER_STACK:
					CSpecFor3DRotationOnlyChart s3DBarStackVerSpec
						= spec.ForOwnChartTypes.For3DBarStackVerChart;

					CSpecRotationAngle sRotationAngle3DStackVer
							= s3DBarStackVerSpec.RotationAngle;

					CImportHelper.Set3DBarStackVerChartRotationAngle(
							sRotationAngle3DStackVer.X, sRotationAngle3DStackVer.Y,
							sRotationAngle3DStackVer.Z);
					break;

				case EChartType.CT_3D_BAR_HOR_STACK:
					CSpecFor3DRotationOnlyChart s3DBarStackHorSpec
						= spec.ForOwnChartTypes.For3DBarStackHorChart;

					CSpecRotationAngle sRotationAngle3DStackHor
							= s3DBarStackHorSpec.RotationAngle;

					CImportHelper.Set3DBarStackHorChartRotationAngle(
							sRotationAngle3DStackHor.X, sRotationAngle3DStackHor.Y,
							sRotationAngle3DStackHor.Z);
					break;

				case EChartType.CT_3D_BAR_VER_COMPO:
					CSpecFor3DRotationOnlyChart s3DBarCompoVerSpec
						= spec.ForOwnChartTypes.For3DBarCompoVerChart;

					CSpecRotationAngle sRotationAngle3DCompoVer
							= s3DBarCompoVerSpec.RotationAngle;

					CImportHelper.Set3DBarCompoVerChartRotationAngle(
							sRotationAngle3DCompoVer.X, sRotationAngle3DCompoVer.Y,
							sRotationAngle3DCompoVer.Z);
					break;

				case EChartType.CT_3D_BAR_HOR_COMPO:
					CSpecFor3DRotationOnlyChart s3DBarCompoHorSpec
						= spec.ForOwnChartTypes.For3DBarCompoHorChart;

					CSpecRotationAngle sRotationAngle3DCompoHor
							= s3DBarCompoHorSpec.RotationAngle;

					CImportHelper.Set3DBarCompoHorChartRotationAngle(
							sRotationAngle3DCompoHor.X, sRotationAngle3DCompoHor.Y,
							sRotationAngle3DCompoHor.Z);
					break;

				case EChartType.CT_3D_LINE:
					CSpecFor3DRotationOnlyChart s3DLineSpec
						= spec.ForOwnChartTypes.For3DLineChart;

					CSpecRotationAngle sRotationAngle3DLine
						= s3DLineSpec.RotationAngle;

					CImportHelper.Set3DLineChartRotationAngle(
							sRotationAngle3DLine.X, sRotationAngle3DLine.Y,
							sRotationAngle3DLine.Z);
					break;

				case EChartType.CT_3D_PIE:
					CSpecFor3DRotationOnlyChart s3DPieSpec
						= spec.ForOwnChartTypes.For3DPieChart;

					CSpecRotationAngle sRotationAngle3DPie
						= s3DPieSpec.RotationAngle;

					CImportHelper.Set3DPieChartRotationAngle(
							sRotationAngle3DPie.X, sRotationAngle3DPie.Y,
							sRotationAngle3DPie.Z);
					break;

				case EChartType.CT_3D_DOUGHNUT:
					CSpecFor3DRotationOnlyChart s3DDoughnutSpec
						= spec.ForOwnChartTypes.For3DDoughnutChart;

					CSpecRotationAngle sRotationAngle3DDoghnut
						= s3DDoughnutSpec.RotationAngle;

					CImportHelper.Set3DDoughnutChartRotationAngle(
							sRotationAngle3DDoghnut.X, sRotationAngle3DDoghnut.Y,
							sRotationAngle3DDoghnut.Z);
					break;

				case EChartType.CT_3D_CONCENTRIC:
					CSpecFor3DRotationOnlyChart s3DConcentricSpec
						= spec.ForOwnChartTypes.For3DConcentricChart;

					CSpecRotationAngle sRotationAngle3DConcentric
						= s3DConcentricSpec.RotationAngle;

					CImportHelper.Set3DConcentricChartRotationAngle(
							sRotationAngle3DConcentric.X, sRotationAngle3DConcentric.Y,
							sRotationAngle3DConcentric.Z);
					break;

				case EChartType.CT_2D_RADAR:
					CSpecForRadarChart sRSpec = spec.ForOwnChartTypes.ForRadarChart;

					// The four radar settings are written in a different order from LoadAll's
					// reads; each is a separate setter.
					CImportHelper.SetRadarChartDivorced(sRSpec.DivorcedChart);

					// 塗りつぶし
					CImportHelper.SetRadarChartFill(sRSpec.Fill);

					// スプライン
					CImportHelper.SetRadarChartSpline(sRSpec.Spline);

					// 描画線の太さ
					CImportHelper.SetRadarChartThickness(sRSpec.LineThickness);
					break;

				case EChartType.CT_2D_PARETO:
					CSpecForParetoChart sPaSpec = spec.ForOwnChartTypes.ForParetoChart;

					// 単品表示か
					CImportHelper.SetParetoChartDispBySingle(sPaSpec.DisplayBySingle);

					// パレート線の色
					CImportHelper.SetParetoChartRateColor(sPaSpec.UINTRateColor);

					// パレート線の率のラベル
					if (sPaSpec.RateLabel != null) {
						// A null label is skipped, so the store keeps its previous label.
						CImportHelper.SetParetoChartRateLabel(sPaSpec.RateLabel);
					}
					break;

				case EChartType.CT_2D_SCATTER:
					CSpecForScatterChart sSSpec = spec.ForOwnChartTypes.ForScatterChart;

					// 数値項目ＩＤ
					CImportHelper.SetScatterChartNumForX(sSSpec.ForX);
					CImportHelper.SetScatterChartNumForY(sSSpec.ForY);

					// The icon is cast to int by value, matching the cast LoadAll applies when
					// reading it.
					CImportHelper.SetScatterChartIcon((int)sSSpec.Icon);

					// 横
					CImportHelper.SetScatterChartHorizontalAxis(sSSpec.AxisVisible,
						sSSpec.AutoMinMaxRange, sSSpec.RangeMin, sSSpec.RangeMax,
						sSSpec.IntervalValue, sSSpec.Comma);
					break;

				case EChartType.CT_2D_BUBBLE:
					CSpecForBubbleChart sBSpec = spec.ForOwnChartTypes.ForBubbleChart;

					// 数値項目ＩＤ
					CImportHelper.SetBubbleChartNumForX(sBSpec.ForX);
					CImportHelper.SetBubbleChartNumForY(sBSpec.ForY);
					CImportHelper.SetBubbleChartNumForZ(sBSpec.ForZ);

					CImportHelper.SetBubbleChartIcon((int)sBSpec.BubbleShape);
					break;
			}

			//----------
			// 注釈
			//----------
			CImportHelper.ClearAnnotations();

			// Annotations were cleared just before this loop and are re-added in list order. An
			// empty list leaves the store with none.
			foreach (CAnnotation annotate in spec.AnnotationList.Annotations) {
				// 内容	
				string content = annotate.Text;

				// フォント
				string fontName = annotate.Font.Name;
				float fontSize = annotate.Font.Size;

				// 透明度
				int transPercent = annotate.TransparentPercent;

				// The fill colour is written with its alpha byte, matching the way LoadAll reads
				// it without forcing opacity.
				uint fillColor = (uint)annotate.FillColor.ToArgb();

				// 線　の部分
				bool visibleBorder = annotate.VisibleBorder;

				// 位置
				double aX = annotate.X;
				double aY = annotate.Y;

				CImportHelper.AddAnnotation(content, fontName, fontSize, transPercent,
					fillColor, visibleBorder, aX, aY);
			}
			// ----------------------


			// --------------------------------
			// グラフのベース部分
			// ･･･共通箇所
			// --------------------------------
			// --------------
			// 回転角度
			// --------------
			float x = spec.RotationAngle.X;
			float y = spec.RotationAngle.Y;
			float z = spec.RotationAngle.Z;

			// The base rotation is written for every chart type, separately from the per-type 3D
			// angles.
			CImportHelper.SetRotationAngle(x, y, z);
			// --------------

			// --------------
			// 背景色
			// --------------
			// Windows.Forms.Color -> ARGB
			uint mainColor = (uint)spec.MainBackColor.ToArgb();
			// The background colours are written with their alpha bytes. LoadAll ORs in
			// 0xFF000000, so a translucent background reloads as opaque.
			uint chartColor = (uint)spec.ChartBackColor.ToArgb();

			CImportHelper.SetBackgroundColor(mainColor, chartColor);			
			// --------------

			// --------------
			// 表示留意事項の制限
			// --------------
			// ｸﾛｽ集計
			// 縦（行）の項目数
			CImportHelper.SetUnlimitedCrossRow(spec.MaxDataCountCrossRow.IsUnlimited);

			// Each limit is written as its unlimited flag followed by its maximum count, in the
			// same three groups LoadAll reads.
			CImportHelper.SetMaxDataCountCrossRow(spec.MaxDataCountCrossRow.MaxCount);

			// 横（列）の項目数
			CImportHelper.SetUnlimitedCrossCol(spec.MaxDataCountCrossColumn.IsUnlimited);

			CImportHelper.SetMaxDataCountCrossCol(spec.MaxDataCountCrossColumn.MaxCount);

			// リスト集計
			// 件数
			CImportHelper.SetUnlimitedList(spec.MaxDataCountList.IsUnlimited);
			
			CImportHelper.SetMaxDataCountList(spec.MaxDataCountList.MaxCount);


			// ゼロ対応
			CImportHelper.ENullHandling enSetNullHandling
			= CImportHelper.ENullHandling.NH_ZERO;

			// Only NH_ZERO and NH_DONTPLOT are mapped; any other value is stored as NH_ZERO.
			switch (spec.NullHandling) {
				case ENullHandling.NH_ZERO:
					enSetNullHandling = CImportHelper.ENullHandling.NH_ZERO;
					break;

				case ENullHandling.NH_DONTPLOT:
					enSetNullHandling = CImportHelper.ENullHandling.NH_DONTPLOT;
					break;
			}

			CImportHelper.SetNullHandling(enSetNullHandling);
			// --------------

			// --------------
			// グラフ全体の大きさ
			// --------------
			// ここでは不要。同じｶｰｿﾙ上でモードチェンジしても全体大きさは変わらない。
			// --------------

			// --------------------------------
		}
	}
}
