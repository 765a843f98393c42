/*
 * A WinForms user control for the list summary chart. It holds three overlapping, fill-docked
 * UltraChart instances (standard, composite and 3D) and shows whichever one the chart creator
 * selects, or a label with an explanation when drawing fails. DrawChart builds a VCChartCreator
 * from m_spec through SCChartCreatorBuilder, picks the matching chart, validates and hands drawing
 * to that creator. Most chart events are then forwarded to the creator. Mouse handlers turn
 * left-button drags in floating arrangement mode into ChartMouseDown/Move/Up events for the host,
 * and the context menu drives pie slicing and annotation add, edit and delete through events.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.ComponentModel;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
	/// リスト集計のグラフを格納したビューのクラス
	/// </summary>
    public class CWChartList : UserControl
    {
        //変数============================================
        int m_rightClickedItemRow = -1;//右クリックされたチャートアイテムが存在するレイヤ
        /// <summary>
        /// Together with the row field above, holds the data cell captured by
        /// mainChart_ChartDataClicked on a right click. -1 means nothing was captured. Both fields
        /// are reset to -1 once a slice is applied.
        /// </summary>
        int m_rightClickedItemCol = -1;//右クリックされたチャートアイテムが存在する系列
        /// <summary>
        /// Set by ShowPopupOnAnnotation. While it is -1, contextMenuStrip_Opening disables the edit
        /// and delete annotation items. It is reset to -1 after either of those items raises its
        /// event.
        /// </summary>
        int m_popupAnnoId = -1;//ポップアップメニュー表示中の注釈ID

        /// <summary>
        /// Receives the icon handle produced by SCSpecElement.ConvertCursor for m_cursorOnItem. The
        /// finalizer passes it to CCommon.DestroyIcon when it is non-zero.
        /// </summary>
        IntPtr m_ipOnItem = IntPtr.Zero;//アイテム上のハンドル保存用

        Infragistics.Win.UltraWinChart.UltraChart m_stdChart;//標準グラフ
        Infragistics.Win.UltraWinChart.UltraChart m_compoChart;//複合グラフ
        Infragistics.Win.UltraWinChart.UltraChart m_3dChart;//3Dグラフ
        /// <summary>
        /// One of the three charts above, assigned in DrawChart. It stays null until the first
        /// DrawChart, and CChartView_Resize returns early while it is null. GetChartSize,
        /// ApplyAnnotationCoordinate and the first two SaveImageTo overloads read it directly.
        /// </summary>
        Infragistics.Win.UltraWinChart.UltraChart m_currentChart;//表示中のグラフ
        CChartSpec m_spec;//グラフ定義
        CChartSourceList m_src;//グラフソース
        /// <summary>
        /// True while the constructor runs, or when the host sets LockDrawing. Only
        /// CChartView_Resize consults it, to skip the cursor refresh and composite redraw.
        /// </summary>
        bool m_drawLocking;//グラフ作成ロック
        /// <summary>
        /// Replaced on every DrawChart call. Most chart event handlers return without doing
        /// anything while it is null.
        /// </summary>
        VCChartCreator m_chartCreator;//グラフ作成委譲先

        //メソッド========================================
        //------------------------------------------------
        public CWChartList()
        {
            // Keeps CChartView_Resize from redrawing while the control and its charts are still
            // being built.
            m_drawLocking = true;//グラフ作成ロックの開始

            // Must run before the chart setup below, because contextMenuStrip and labelUnavailable
            // are created here and used by the three charts.
            InitializeComponent();


            //グラフを作成
            m_stdChart = new Infragistics.Win.UltraWinChart.UltraChart();
            // Setting Parent adds the chart to this control's Controls. All three charts are
            // docked to fill and lie on top of each other, so only their Visible flags decide
            // which one is seen.
            m_stdChart.Parent = this;
            m_stdChart.Dock = DockStyle.Fill;
            m_stdChart.Top = 0;
            m_stdChart.Left = 0;
            m_stdChart.Border.Thickness = 0;
            m_stdChart.Border.Raised = false;
            m_stdChart.TitleTop.Visible = true;
            m_stdChart.TitleTop.Text = " ";
            m_stdChart.TitleRight.Text = " ";
            m_stdChart.TitleBottom.Text = " ";
            m_stdChart.TitleLeft.Text = " ";
            // Default text for the fallback label. SetUnavalableMessage later rebuilds the text
            // starting with this same sentence.
            labelUnavailable.Text = ("グラフを描画できません。");
            // The custom color model makes the chart use the CustomPalette and Skin paint elements
            // filled in by SetChartColor.
            m_stdChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.Custom;
            m_stdChart.Legend.BorderStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Null;

            //注釈ドラッグの設定 
            CDraggingAnnotationTool standardDraggingAnnot = new CDraggingAnnotationTool(m_stdChart, contextMenuStrip);
            // Each chart gets its own drag tool, but all three share these callbacks. Drag start
            // sets m_annotationDragging, which makes the mouse handlers ignore the drag. Drag end
            // clears it and raises AnnotationMove. The popup callback records which annotation was
            // right-clicked.
            standardDraggingAnnot.DragStartedHandling += AnnotationDragStarted;
            standardDraggingAnnot.DragDoneHandling += AnnotationDragged;
            standardDraggingAnnot.ShowPopupHandling += ShowPopupOnAnnotation;
            m_stdChart.AddMouseDownTool(standardDraggingAnnot);

            //共通イベントの設定
            m_stdChart.FillSceneGraph += mainChart_FillSceneGraph;//独自シーングラフの描画
            // The same handlers are attached to all three charts. They act on m_currentChart and
            // m_chartCreator rather than on the sender, so only the chart selected by the last
            // DrawChart is affected.
            m_stdChart.ChartDrawItem += mainChart_ChartDrawItem;//アイテムの描画直前の位置のずれを修正
            m_stdChart.DataItemOut += mainChart_DataItemOut;//アイテムをクリックできる状態から外れた
            m_stdChart.DataItemOver += mainChart_DataItemOver;//アイテムをクリックできる状態に入った
            m_stdChart.Chart3DTransformed += mainChart_Chart3DTransformed;//回転後の位置変更を反映
            m_stdChart.MouseDown += mainChart_MouseDown;//クリック押下
            m_stdChart.MouseMove += mainChart_MouseMove;//クリック中のマウス移動
            m_stdChart.MouseUp += mainChart_MouseUp;//クリック解放
            m_stdChart.Click += mainChart_Click;//クリック
            m_stdChart.ChartDataClicked += mainChart_ChartDataClicked;//データのクリック
            m_stdChart.Scrolling += mainChart_Scrolling;//チャート内の表示領域移動
            m_stdChart.Scaling += mainChart_Scaling;//チャート内の表示スケール変更
            m_stdChart.KeyDown += mainChart_KeyDown;
            m_stdChart.KeyUp += mainChart_KeyUp;


            m_stdChart.ContextMenuStrip = contextMenuStrip;
            m_stdChart.Cursor = m_cursorCanMove;

            // The composite chart is configured and wired exactly like the standard chart.
            m_compoChart = new Infragistics.Win.UltraWinChart.UltraChart();
            m_compoChart.Parent = this;
            m_compoChart.Dock = DockStyle.Fill;
            m_compoChart.Top = 0;
            m_compoChart.Left = 0;
            m_compoChart.Border.Thickness = 0;
            m_compoChart.Border.Raised = false;
            m_compoChart.TitleTop.Visible = true;
            m_compoChart.TitleTop.Text = " ";
            m_compoChart.TitleRight.Text = " ";
            m_compoChart.TitleBottom.Text = " ";
            m_compoChart.TitleLeft.Text = " ";
            m_compoChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.Custom;
            m_compoChart.Legend.BorderStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Null;

            //注釈ドラッグの設定 
            CDraggingAnnotationTool compoDraggingAnnot = new CDraggingAnnotationTool(m_compoChart, contextMenuStrip);
            compoDraggingAnnot.DragStartedHandling += AnnotationDragStarted;
            compoDraggingAnnot.DragDoneHandling += AnnotationDragged;
            compoDraggingAnnot.ShowPopupHandling += ShowPopupOnAnnotation;
            m_compoChart.AddMouseDownTool(compoDraggingAnnot);

            //共通イベントの設定
            m_compoChart.FillSceneGraph += mainChart_FillSceneGraph;//独自シーングラフの描画
            m_compoChart.ChartDrawItem += mainChart_ChartDrawItem;//アイテムの描画直前の位置のずれを修正
            m_compoChart.DataItemOut += mainChart_DataItemOut;//アイテムをクリックできる状態から外れた
            m_compoChart.DataItemOver += mainChart_DataItemOver;//アイテムをクリックできる状態に入った
            m_compoChart.Chart3DTransformed += mainChart_Chart3DTransformed;//回転後の位置変更を反映
            m_compoChart.MouseDown += mainChart_MouseDown;//クリック押下
            m_compoChart.MouseMove += mainChart_MouseMove;//クリック中のマウス移動
            m_compoChart.MouseUp += mainChart_MouseUp;//クリック解放
            m_compoChart.Click += mainChart_Click;//クリック
            m_compoChart.ChartDataClicked += mainChart_ChartDataClicked;//データのクリック
            m_compoChart.Scrolling += mainChart_Scrolling;//チャート内の表示領域移動
            m_compoChart.Scaling += mainChart_Scaling;//チャート内の表示スケール変更
            m_compoChart.KeyDown += mainChart_KeyDown;
            m_compoChart.KeyUp += mainChart_KeyUp;


            m_compoChart.ContextMenuStrip = contextMenuStrip;
            m_compoChart.Cursor = m_cursorCanMove;

            // The 3D chart gets the same configuration and handler wiring as the other two.
            m_3dChart = new Infragistics.Win.UltraWinChart.UltraChart();
            m_3dChart.Parent = this;
            m_3dChart.Dock = DockStyle.Fill;
            m_3dChart.Top = 0;
            m_3dChart.Left = 0;
            m_3dChart.Border.Thickness = 0;
            m_3dChart.Border.Raised = false;
            m_3dChart.TitleTop.Visible = true;
            m_3dChart.TitleTop.Text = " ";
            m_3dChart.TitleRight.Text = " ";
            m_3dChart.TitleBottom.Text = " ";
            m_3dChart.TitleLeft.Text = " ";
            m_3dChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.Custom;
            m_3dChart.Legend.BorderStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Null;

            //注釈ドラッグの設定 
            CDraggingAnnotationTool threedDraggingAnnot = new CDraggingAnnotationTool(m_3dChart, contextMenuStrip);
            threedDraggingAnnot.DragStartedHandling += AnnotationDragStarted;
            threedDraggingAnnot.DragDoneHandling += AnnotationDragged;
            threedDraggingAnnot.ShowPopupHandling += ShowPopupOnAnnotation;
            m_3dChart.AddMouseDownTool(threedDraggingAnnot);

            //共通イベントの設定
            m_3dChart.FillSceneGraph += mainChart_FillSceneGraph;//独自シーングラフの描画
            m_3dChart.ChartDrawItem += mainChart_ChartDrawItem;//アイテムの描画直前の位置のずれを修正
            m_3dChart.DataItemOut += mainChart_DataItemOut;//アイテムをクリックできる状態から外れた
            m_3dChart.DataItemOver += mainChart_DataItemOver;//アイテムをクリックできる状態に入った
            m_3dChart.Chart3DTransformed += mainChart_Chart3DTransformed;//回転後の位置変更を反映
            m_3dChart.MouseDown += mainChart_MouseDown;//クリック押下
            m_3dChart.MouseMove += mainChart_MouseMove;//クリック中のマウス移動
            m_3dChart.MouseUp += mainChart_MouseUp;//クリック解放
            m_3dChart.Click += mainChart_Click;//クリック
            m_3dChart.ChartDataClicked += mainChart_ChartDataClicked;//データのクリック
            m_3dChart.Scrolling += mainChart_Scrolling;//チャート内の表示領域移動
            m_3dChart.Scaling += mainChart_Scaling;//チャート内の表示スケール変更
            m_3dChart.KeyDown += mainChart_KeyDown;
            m_3dChart.KeyUp += mainChart_KeyUp;


            m_3dChart.ContextMenuStrip = contextMenuStrip;
            m_3dChart.Cursor = m_cursorCanMove;
            // The label starts hidden. From then on the ChartEnabled setter shows it whenever the
            // charts are disabled.
            labelUnavailable.BackColor = Color.Transparent;
            labelUnavailable.Visible = false;

            //Cursor
            Bitmap tempbmp = Properties.Resources.C93_24px;
            // Each bitmap is only needed to produce an icon handle for a Cursor, so it is disposed
            // right after the Cursor is built.
            m_cursorRotate = new Cursor(tempbmp.GetHicon());
            tempbmp.Dispose();
            Bitmap tempbmp2 = Properties.Resources.C90_24px;
            m_cursorCanMove = new Cursor(tempbmp2.GetHicon());
            tempbmp2.Dispose();
            Bitmap tempbmp3 = Properties.Resources.C91_24px;
            m_cursorMoving = new Cursor(tempbmp3.GetHicon());
            tempbmp3.Dispose();

            // Unlike the three cursors above, this one is built through
            // SCSpecElement.ConvertCursor. The icon handle comes back in m_ipOnItem, which the
            // finalizer destroys.
            m_cursorOnItem = SCSpecElement.ConvertCursor(Properties.Resources.C92_24px, 10, 4, out m_ipOnItem);

            // The control itself and the fallback label also show the movable cursor, because they
            // carry the same mouse handlers as the charts.
            Cursor = m_cursorCanMove;
            labelUnavailable.Cursor = m_cursorCanMove;

            // Construction is done, so resize-driven redraws are allowed again.
            m_drawLocking = false;//グラフ作成ロックの終了
        }
        ~CWChartList()
        {
            // Destroys the on-item icon handle only if one was created. Zeroing the field
            // afterwards stops a second call from destroying it again.
            if (m_ipOnItem != IntPtr.Zero)
            {
                CCommon.DestroyIcon(m_ipOnItem);
                m_ipOnItem = IntPtr.Zero;
            }
        }

        //---プロパティ--------------------------------------
        //グラフ定義
        public CChartSpec ChartSpec
        {
            // Builds a default spec on first read when none was assigned. Setting the property to
            // null makes the next read build a new one.
            get
            {
                if (m_spec == null)
                {
                    //作成
                    CAccessorList acc = CAccessorList.GetInstance();
                    // Each numeric data item of the CAccessorList singleton becomes a data unit
                    // built from its order id, name and id.
                    List<CDataUnit> dataItems = new List<CDataUnit>();
                    foreach (CNumDataItem numDataItem2 in acc.NumDataItems)
                    {
                        dataItems.Add(new CDataUnit(numDataItem2.OrderId, numDataItem2.Name, numDataItem2.Id));
                    }

                    // The sort units are taken in record order from each list table record's
                    // DataUnit.
                    List<CDataUnit> sortItems = new List<CDataUnit>();
                    foreach (CListTableRecord listRecord in acc.Records)
                    {
                        sortItems.Add(listRecord.DataUnit);
                    }

                    CDataUnitInfo dataInfo = new CDataUnitInfo(0, dataItems, 0, sortItems, acc.NumDataItems, ESumTableType.SS_LIST);
                    // The spec is keyed by the accessor's SumItemID. DrawChart reads m_spec
                    // directly, so it only gets this default if ChartSpec was read or assigned
                    // beforehand.
                    m_spec = new CChartSpec(CAccessorList.GetInstance().SumItemID, dataInfo);
                }
                return m_spec;
            }
            set
            {
                m_spec = value;
            }
        }

        //ビュー更新ロック
        public bool LockDrawing
        {
            // Write-only. The value is read only by CChartView_Resize, not by DrawChart.
            set
            {
                m_drawLocking = value;
            }
        }
        //---メソッド----------------------------------------
        public CChartSourceList GetChartSource()
        {
            // DrawChart and the clone overload of SaveImageTo copy this source into a chart
            // creator. Setting it does not redraw anything.
            return m_src;
        }
        public void SetChartSource(CChartSourceList chartSrc)
        {
            m_src = chartSrc;
        }

        /// <summary>
        /// Enabled state is inferred from the label's visibility, not from the charts' own Enabled
        /// flags. For example, setting false shows the label, the getter then returns false, and
        /// mainChart_FillSceneGraph stops forwarding.
        /// </summary>
        public bool ChartEnabled
        {
            get
            {
                return !labelUnavailable.Visible;
            }
            set
            {
                // All three charts are toggled together, whichever one is currently shown.
                m_stdChart.Enabled = value;
                m_compoChart.Enabled = value;
                m_3dChart.Enabled = value;
                labelUnavailable.Visible = !value;
            }
        }

        public void SetUnavalableMessage(string message)
        {
            // Replaces the whole label text: the fixed sentence, a CR/LF line break, then the
            // given message.
            labelUnavailable.Text = "グラフを描画できません。" + "\r\n" + message;
        }


        //グラフ作成
        public bool DrawChart()
        {
            // A new creator is built from m_spec on each call, replacing the one the event
            // handlers used. Its CategoryOfUltraChart picks the chart. If the category matches
            // none of the three cases, m_currentChart keeps its earlier value.
            m_chartCreator = SCChartCreatorBuilder.CreateChartBuilder(m_spec, ESumTableType.SS_LIST);

            switch (m_chartCreator.CategoryOfUltraChart)
            {
                case EWhichUltraChart.WUC_STD:
                    m_currentChart = m_stdChart;
                    m_compoChart.Visible = false;
                    m_3dChart.Visible = false;
                    break;
                case EWhichUltraChart.WUC_COMPO:
                    m_currentChart = m_compoChart;
                    m_stdChart.Visible = false;
                    m_3dChart.Visible = false;
                    break;
                case EWhichUltraChart.WUC_3D:
                    m_currentChart = m_3dChart;
                    m_stdChart.Visible = false;
                    m_compoChart.Visible = false;
                    break;
            }
            // The source and spec are handed to the creator before the validity check and the
            // drawing step that follow.
            m_chartCreator.ChartSource = m_src;//ソース
            m_chartCreator.ChartSpec = m_spec;//定義

            //有効性チェック
            string message = "";
            // When the settings are invalid, the creator's message goes on the label, every chart
            // is disabled, the current chart is hidden and false is returned. Nothing is drawn in
            // that case.
            if (!m_chartCreator.IsValidSettingsToDrawChart(out message))
            {
                SetUnavalableMessage(message);
                ChartEnabled = false;
                m_currentChart.Visible = false;
                return false;
            }
            else
            {
                ChartEnabled = true;
                m_currentChart.Visible = true;
            }
            //作成
            try
            {
                // A CExceptionOfNoData is handled like invalid settings. Any other exception is
                // shown in a message box with its stack trace, and the method still returns true
                // with the chart visible.
                m_chartCreator.CreateChart(m_currentChart);
            }
            catch (CExceptionOfNoData nodata)
            {
                SetUnavalableMessage(nodata.ErrorMessage);
                m_currentChart.Visible = false;
                ChartEnabled = false;
                return false;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message + "\r\n" + exp.StackTrace, "例外", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
            return true;
        }

        //チャートのサイズを返します。
        public Size GetChartSize()
        {
            // Reports the size of the chart chosen by the last DrawChart, which must already have
            // run.
            return new Size(m_currentChart.Width , m_currentChart.Height);
        }
        //要素の色付け
        public void SetChartColor(CSpecColorElements specColorElements)
        {
            // Applies the color settings to all three charts at once, whichever one is current.
            if (m_stdChart == null || m_compoChart == null || m_3dChart == null)
                return;

            CSpecColor[] ElementColors = specColorElements.ElementColors;
            //ここから 色
            Infragistics.UltraChart.Resources.Appearance.PaintElement pe;
            // This single alpha value, derived from the transparency percentage, is used for the
            // palette colors, the fill colors and FillOpacity of every element.
            byte alphalevel = CChartConst.ConvertTransPercentToAlphaLevel(specColorElements.TransparentPercent);
            m_stdChart.ColorModel.Skin.PEs.Clear();
            m_compoChart.ColorModel.Skin.PEs.Clear();
            m_3dChart.ColorModel.Skin.PEs.Clear();
            // Each palette gets one entry per color element. Palette entry i and paint element i
            // both come from ElementColors[i].
            m_stdChart.ColorModel.CustomPalette = new System.Drawing.Color[ElementColors.Count()];
            m_compoChart.ColorModel.CustomPalette = new System.Drawing.Color[ElementColors.Count()];
            m_3dChart.ColorModel.CustomPalette = new System.Drawing.Color[ElementColors.Count()];
            m_stdChart.ColorModel.AlphaLevel = alphalevel;
            m_compoChart.ColorModel.AlphaLevel = alphalevel;
            m_3dChart.ColorModel.AlphaLevel = alphalevel;
            for (int i = 0; i < ElementColors.Count(); i++)
            {
                pe = new Infragistics.UltraChart.Resources.Appearance.PaintElement();

                pe.FillGradientStyle = ElementColors[i].FillGradientStyle;
                pe.Hatch = ElementColors[i].Hatch;

                m_stdChart.ColorModel.CustomPalette[i] = new System.Drawing.Color();
                m_compoChart.ColorModel.CustomPalette[i] = new System.Drawing.Color();
                m_3dChart.ColorModel.CustomPalette[i] = new System.Drawing.Color();

                m_stdChart.ColorModel.CustomPalette[i] = Color.FromArgb(alphalevel, ElementColors[i].MainColor);
                m_compoChart.ColorModel.CustomPalette[i] = Color.FromArgb(alphalevel, ElementColors[i].MainColor);
                m_3dChart.ColorModel.CustomPalette[i] = Color.FromArgb(alphalevel, ElementColors[i].MainColor);

                //各要素に塗りつぶし情報を適用
                switch (ElementColors[i].PaintType)
                {
                    // Plain maps to a solid fill and gradation to a main-to-sub gradient. Hatch
                    // swaps the roles: the sub color is the fill and the main color is the stop
                    // color. Any other paint type leaves the element's default ElementType.
                    case CSpecColor.EPaintType.PT_PLAIN:
                        pe.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.SolidFill;
                        pe.Fill = Color.FromArgb(alphalevel, ElementColors[i].MainColor);
                        pe.FillStopColor = Color.FromArgb(alphalevel, ElementColors[i].SubColor);
                        pe.FillOpacity = alphalevel;
                        break;
                    case CSpecColor.EPaintType.PT_GRADIATION:
                        pe.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
                        pe.Fill = Color.FromArgb(alphalevel, ElementColors[i].MainColor);
                        pe.FillStopColor = Color.FromArgb(alphalevel, ElementColors[i].SubColor);
                        pe.FillOpacity = alphalevel;
                        break;
                    case CSpecColor.EPaintType.PT_HATCH:
                        pe.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Hatch;
                        pe.Fill = Color.FromArgb(alphalevel, ElementColors[i].SubColor);
                        pe.FillStopColor = Color.FromArgb(alphalevel, ElementColors[i].MainColor);
                        pe.FillOpacity = alphalevel;
                        break;
                }

                //各要素に枠線を付け足す
                if (m_spec.ChartType == EChartType.CT_2D_RADAR)
                {
                    // Radar charts always get a 1-pixel frame-colored stroke. The other branches
                    // read m_spec too, so a spec must exist before colors are set.
                    pe.Stroke = ElementColors[i].FrameColor;
                    pe.StrokeWidth = 1;
                }
                else if (ElementColors[i].DrawFrame == false && ElementColors[i].PaintType == CSpecColor.EPaintType.PT_GRADIATION)
                {
                    // A gradient without a frame gets a zero-width stroke in its main color. For a
                    // pie or doughnut chart not displayed singly, the stroke is cleared to
                    // Color.Empty.
                    pe.Stroke = ElementColors[i].MainColor;
                    pe.StrokeWidth = 0;
                    if ((m_spec.ChartType == EChartType.CT_2D_PIE && !m_spec.ForOwnChartTypes.ForPieChart.DisplayBySingle) || (m_spec.ChartType == EChartType.CT_2D_DOUGHNUT && !m_spec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle))
                    {
                        pe.Stroke = System.Drawing.Color.Empty;
                    }
                }
                else
                {
                    // Any other element gets a 1-pixel stroke: the frame color when DrawFrame is
                    // set, otherwise the main color.
                    pe.Stroke = ElementColors[i].DrawFrame ? ElementColors[i].FrameColor : ElementColors[i].MainColor;
                    pe.StrokeWidth = 1;
                }

                // The same PaintElement instance is added to both the standard and the composite
                // chart's skin.
                m_stdChart.ColorModel.Skin.PEs.Add(pe);
                m_compoChart.ColorModel.Skin.PEs.Add(pe);

                // The 3D chart gets its own element that is always a solid fill, whatever the
                // paint type, and has no stroke settings.
                Infragistics.UltraChart.Resources.Appearance.PaintElement pe3d = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
                pe3d.FillGradientStyle = Infragistics.UltraChart.Shared.Styles.GradientStyle.BackwardDiagonal;
                pe3d.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.SolidFill;
                pe3d.Fill = Color.FromArgb(alphalevel, ElementColors[i].MainColor);
                pe3d.FillStopColor = Color.FromArgb(alphalevel, ElementColors[i].SubColor);
                pe3d.FillOpacity = alphalevel;
                m_3dChart.ColorModel.Skin.PEs.Add(pe3d);
            }
        }
        //要素の色付け
        public void SetChartColor(Infragistics.Win.UltraWinChart.UltraChart chart, CSpecColorElements specColorElements)
        {
            // The guard checks the three member charts, not the chart passed in. This overload
            // sets palette and fills only, with none of the stroke rules of the overload above.
            if (m_stdChart == null || m_compoChart == null || m_3dChart == null)
                return;

            CSpecColor[] ElementColors = specColorElements.ElementColors;
            //ここから 色
            Infragistics.UltraChart.Resources.Appearance.PaintElement pe;
            // The color derivation matches the overload above, applied to a single given chart.
            byte alphalevel = CChartConst.ConvertTransPercentToAlphaLevel(specColorElements.TransparentPercent);
            chart.ColorModel.Skin.PEs.Clear();
            chart.ColorModel.CustomPalette = new System.Drawing.Color[ElementColors.Count()];
            chart.ColorModel.AlphaLevel = alphalevel;

            for (int i = 0; i < ElementColors.Count(); i++)
            {
                pe = new Infragistics.UltraChart.Resources.Appearance.PaintElement();

                pe.FillGradientStyle = ElementColors[i].FillGradientStyle;
                pe.Hatch = ElementColors[i].Hatch;

                chart.ColorModel.CustomPalette[i] = new System.Drawing.Color();

                chart.ColorModel.CustomPalette[i] = Color.FromArgb(alphalevel, ElementColors[i].MainColor);

                //各要素に塗りつぶし情報を適用
                switch (ElementColors[i].PaintType)
                {
                    case CSpecColor.EPaintType.PT_PLAIN:
                        pe.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.SolidFill;
                        pe.Fill = Color.FromArgb(alphalevel, ElementColors[i].MainColor);
                        pe.FillStopColor = Color.FromArgb(alphalevel, ElementColors[i].SubColor);
                        pe.FillOpacity = alphalevel;
                        break;
                    case CSpecColor.EPaintType.PT_GRADIATION:
                        pe.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Gradient;
                        pe.Fill = Color.FromArgb(alphalevel, ElementColors[i].MainColor);
                        pe.FillStopColor = Color.FromArgb(alphalevel, ElementColors[i].SubColor);
                        pe.FillOpacity = alphalevel;
                        break;
                    case CSpecColor.EPaintType.PT_HATCH:
                        pe.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.Hatch;
                        pe.Fill = Color.FromArgb(alphalevel, ElementColors[i].SubColor);
                        pe.FillStopColor = Color.FromArgb(alphalevel, ElementColors[i].MainColor);
                        pe.FillOpacity = alphalevel;
                        break;
                }

                // One fill-only element per color is added, in palette order.
                chart.ColorModel.Skin.PEs.Add(pe);
            }
        }
        //画像保存(正常:true,異常:false) MSO対応
        public bool SaveImageTo(string filename, System.Drawing.Imaging.ImageFormat format)
        {
            // Any exception from the chart's save turns into a false return, with no message
            // shown.
            try
            {
                m_currentChart.SaveTo(filename, format);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        //Bitmap画像保存(正常:true,異常:false)
        public bool SaveImageTo(System.IO.MemoryStream stream)
        {
            // Writes the current chart as a bitmap into the given stream. Any exception gives
            // false.
            try
            {
                m_currentChart.SaveTo(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        //Bitmap画像保存(クローンチャートで作成)(正常:true,異常:false)
        public bool SaveImageTo(System.IO.MemoryStream stream, int width, int height)
        {
            // Renders into a separate, unparented chart of the requested size using a fresh
            // creator, so m_chartCreator and the displayed chart stay untouched. No validity check
            // runs here, and only creation and saving are inside the try.
            Infragistics.Win.UltraWinChart.UltraChart cloneChart = new Infragistics.Win.UltraWinChart.UltraChart();
            SetChartColor(cloneChart, m_spec.ElementColorSetting);
            cloneChart.Width = width;
            cloneChart.Height = height;

            VCChartCreator tempChartCreator = SCChartCreatorBuilder.CreateChartBuilder(m_spec, ESumTableType.SS_LIST);
            tempChartCreator.ChartSource = m_src;//ソース
            tempChartCreator.ChartSpec = m_spec;//定義

            try
            {
                tempChartCreator.CreateChart(cloneChart);
                cloneChart.SaveTo(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


        //---イベントハンドラ--------------------------------
        // チャートサイズ変更
        private void CChartView_Resize(object sender, EventArgs e)
        {
            // Returns until the first DrawChart has set m_currentChart. All three charts are then
            // sized to the control even though they are also fill-docked.
            if (m_stdChart == null || m_compoChart == null || m_3dChart == null || m_currentChart == null)
                return;

            m_stdChart.Width = this.Width;
            m_compoChart.Width = this.Width;
            m_3dChart.Width = this.Width;

            m_stdChart.Height = this.Height;
            m_compoChart.Height = this.Height;
            m_3dChart.Height = this.Height;

            // The lock, spec and source checks come after the sizing, so a locked or unconfigured
            // control still keeps its charts at full size.
            if (m_drawLocking)
                return;

            if (m_spec == null)
                return;

            if (m_src == null)
                return;

            // Only the movable or default cursor is refreshed, so a moving, rotate or on-item
            // cursor already shown is left in place. Floating arrangement mode gives the movable
            // cursor; any other mode gives the default one.
            if (m_currentChart.Cursor == m_cursorCanMove || m_currentChart.Cursor==System.Windows.Forms.Cursors.Default)
            {
                if (CImportHelper.hsmGetChartArrangeMode(CImportHelper.ESumTable.SUMTABLE_LIST) == CImportHelper.EArrangeChart.EC_FLOATING)
                {
                    m_currentChart.Cursor = m_cursorCanMove;
                }
                else
                {
                    m_currentChart.Cursor = Cursors.Default;
                }
            }

            // Only composite charts are fully rebuilt through DrawChart on resize. The other chart
            // types rely on docking alone.
            if (m_currentChart.ChartType == Infragistics.UltraChart.Shared.Styles.ChartType.Composite)
            {
                DrawChart();
            }
        }

        //注釈位置を適用
        public void ApplyAnnotationCoordinate()
        {
            // Copies each drawn annotation's location back into the spec by index. Annotation i in
            // the spec takes the location of m_currentChart's annotation i, so the chart must hold
            // at least as many annotations as the list, in the same order.
            CAnnotationList annotationList = m_spec.AnnotationList;

            //注釈
            for (int i = 0; i < annotationList.Annotations.Count; i++)
            {
                annotationList.Annotations[i].X = m_currentChart.Annotations[i].Location.LocationX;
                annotationList.Annotations[i].Y = m_currentChart.Annotations[i].Location.LocationY;
            }
        }

        //---独自のイベント
        //チャート上のマウス操作
        public event ChartMouseDownHandler ChartMouseDown;
        /// <summary>
        /// These three are raised from the mouse handlers below without a null check, so the host
        /// must subscribe before drags happen in floating mode.
        /// </summary>
        public event ChartMouseMoveHandler ChartMouseMove;
        public event ChartMouseUpHandler ChartMouseUp;
        public delegate void ChartMouseDownHandler(object sender, System.Windows.Forms.MouseEventArgs e);
        public delegate void ChartMouseMoveHandler(object sender, System.Windows.Forms.MouseEventArgs e);
        public delegate void ChartMouseUpHandler(object sender, System.Windows.Forms.MouseEventArgs e);
        //注釈ドラッグ開始
        private void AnnotationDragStarted(object sender)
        {
            // While this flag is true, mainChart_MouseDown, MouseMove and MouseUp all return
            // early, so dragging an annotation never moves the chart.
            m_annotationDragging = true;
        }
        //注釈ドラッグ終了
        private void AnnotationDragged(object sender)
        {
            // The flag is cleared before AnnotationMove is raised, so the host's handler already
            // sees normal mouse handling restored.
            m_annotationDragging = false;
            if (AnnotationMove != null)
            {
                AnnotationMove();
            }
        }
        /// <summary>
        /// AnnotationAdd is raised by the add menu item. Edit and delete pass the id recorded in
        /// m_popupAnnoId.
        /// </summary>
        public event AnnotationAddHandler AnnotationAdd;
        public event AnnotationMovedHandler AnnotationMove;
        public event AnnotationDeleteHandler AnnotationDelete;
        public event AnnotationEditHandler AnnotationEdit;
        public delegate void AnnotationAddHandler(int x, int y);
        public delegate void AnnotationMovedHandler();
        public delegate void AnnotationDeleteHandler(int id);
        public delegate void AnnotationEditHandler(int id);

        private void ShowPopupOnAnnotation(int id)
        {
            // Only records the id. contextMenuStrip_Opening reads it to enable the annotation edit
            // and delete items.
            m_popupAnnoId = id;//注釈ポップアップを表示する用
        }

        //チャートが描画され、レイヤが切り替わった
        public LayerPositionChangedHangler LayerChanged;
        /// <summary>
        /// LayerChanged is a public delegate field rather than an event. mainChart_ChartDataClicked
        /// invokes it only when DrillDown reports a layer switch.
        /// </summary>
        public delegate void LayerPositionChangedHangler();

        //指標設定ダイアログを表示
        public ShowChartListDesignPanelHandler ChartListDesignPanel;
        public CloseChartListDesignPanelHandler CloseChartListDesignPanel;
        public delegate void ShowChartListDesignPanelHandler();
        public delegate void CloseChartListDesignPanelHandler();

        //編集設定様式の数値を変更した
        public ChartDesignNumSelectionChangedHangler NumSelectionChanged;
        public delegate void ChartDesignNumSelectionChangedHangler();

        //編集設定様式のチェックを入れ間違えた
        public ChartDesignPlotscsNumSelectorHangler PlotscsNumSelector;
        public delegate void ChartDesignPlotscsNumSelectorHangler(int idx, bool bCheck);

        // 独自シーングラフの描画
        private void mainChart_FillSceneGraph(object sender, Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
        {
            // Custom scene drawing is skipped while the unavailable label is shown or before the
            // first DrawChart.
            if (!ChartEnabled)
                return;

            if (m_chartCreator == null)
                return;

            //グラフ作成委譲先にイベントを流す
            m_chartCreator.FillSceneGraph(sender, e);
        }
        //アイテムの描画直前の位置のずれを修正
        private void mainChart_ChartDrawItem(object sender, Infragistics.UltraChart.Shared.Events.ChartDrawItemEventArgs e)
        {
            // Item drawing is forwarded to the creator only once DrawChart has built one.
            if (m_chartCreator == null)
                return;

            //グラフ作成委譲先にイベントを流す
            m_chartCreator.ChartDrawItem(sender, e);
        }
        //アイテムをクリックできる状態から外れた
        private void mainChart_DataItemOut(object sender, Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e)
        {
            // Leaving an item restores the cursor for the current arrangement mode. It also clears
            // m_movingCursorOnItem, which lets a later left press start a chart drag again.
            if (m_stdChart == null || m_compoChart == null || m_3dChart == null)
                return;

            // The arrangement mode is read from CImportHelper for the list summary table on every
            // call.
            if (CImportHelper.hsmGetChartArrangeMode(CImportHelper.ESumTable.SUMTABLE_LIST) == CImportHelper.EArrangeChart.EC_FLOATING)
                m_currentChart.Cursor = m_cursorCanMove;
            else
                m_currentChart.Cursor = Cursors.Default;

            m_movingCursorOnItem = false;
        }

        //アイテムをクリックできる状態に入った
        private void mainChart_DataItemOver(object sender, Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e)
        {
            // Entering an item switches to the on-item cursor. The flag it sets makes mouse down,
            // move and up ignore the left button while over an item.
            if (m_stdChart == null || m_compoChart == null || m_3dChart == null)
                return;

            m_movingCursorOnItem = true;
            m_currentChart.Cursor = m_cursorOnItem;
        }

        //回転後の位置変更を反映
        private void mainChart_Chart3DTransformed(object sender, Infragistics.UltraChart.Shared.Events.ChartTransform3DEventArgs e)
        {
            // Rotation of a 3D chart is reported to the creator.
            m_chartCreator.Chart3DRotated(sender, e);
        }
        private void mainChart_Click(object sender, EventArgs e)
        {
            if (m_chartCreator == null)
                return;
        }
        /// <summary>
        /// Set on each MouseDown from the live button state. mainChart_ChartDataClicked reads it to
        /// capture the item instead of drilling down.
        /// </summary>
        private bool m_rightClicked = false;
        private bool m_altPressing = false;
        private Cursor m_cursorRotate;
        private Cursor m_cursorCanMove;
        private Cursor m_cursorMoving;
        private Cursor m_cursorOnItem;

        /// <summary>
        /// True only after a left press on empty chart area in floating mode. MouseMove and MouseUp
        /// forward nothing unless it is set, and MouseUp clears it.
        /// </summary>
        private bool m_leftClicked=false;
        private bool m_annotationDragging = false;
        private bool m_movingCursorOnItem = false;
        /// <summary>
        /// Also attached to the fallback label and the control itself by InitializeComponent, so
        /// drags work over the message label too.
        /// </summary>
        private void mainChart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_chartCreator == null)
                return;

            // The right-button flag is recorded before any early return, so ChartDataClicked sees
            // it even when the annotation, Alt or mode checks stop the drag.
            m_rightClicked = false;
            // The live Control.MouseButtons state is tested here rather than e.Button.
            if ((Control.MouseButtons & MouseButtons.Right) == MouseButtons.Right)
            {
                m_rightClicked = true;
            }
            if (m_annotationDragging)//注釈のドラッグ処理中
                return;

            // With Alt held nothing is started; in 3D charts mainChart_KeyDown shows the rotate
            // cursor for that gesture.
            if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)//alt+左クリックの場合
                return;
            // Chart dragging applies only when the list chart's position mode is floating.
            if (CAccessorList.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_FLOATING)
                return;
            // Reset only after the early returns above, so a press they reject leaves
            // m_leftClicked as the last completed press left it.
            m_leftClicked = false;

            // A left press over a data item is left to the item handling. Otherwise the moving
            // cursor is shown and the host is told the drag started.
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                if (m_movingCursorOnItem)
                    return;
                m_leftClicked = true;
                m_currentChart.Cursor = this.m_cursorMoving;
                ChartMouseDown(sender, e);
            }
        }
        /// <summary>
        /// Forwards movement only in floating mode, while the left button is held, after a drag
        /// begun by MouseDown, and not during an annotation drag or over an item.
        /// </summary>
        private void mainChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_chartCreator == null)
                return;
            if (CAccessorList.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_FLOATING)
                return;

            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                if (m_annotationDragging)//注釈のドラッグ処理中
                    return;
                if (!m_leftClicked)
                    return;
                if (m_movingCursorOnItem)
                    return;
                ChartMouseMove(sender, e);
            }
        }
        /// <summary>
        /// The checks mirror MouseDown. After notifying the host, the drag state is cleared and the
        /// movable cursor is restored.
        /// </summary>
        private void mainChart_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_chartCreator == null)
                return;
            if (m_annotationDragging)//注釈のドラッグ処理中
                return;
            if (!m_leftClicked)
                return;

            if (CAccessorList.GetInstance().ChartPosMode != CImportHelper.EArrangeChart.EC_FLOATING)
                return;

            if (m_movingCursorOnItem)
                return;


            ChartMouseUp(sender, e);
            m_leftClicked = false;
            m_currentChart.Cursor = m_cursorCanMove;
        }

        /// <summary>
        /// Only 3D specs react. Holding Alt sets Cursor.Current to the rotate cursor rather than
        /// the chart's Cursor property.
        /// </summary>
        private void mainChart_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!m_spec.ChartTypeIs3D)
                return;
            
            if ((e.Modifiers & Keys.Alt) == Keys.Alt)
            {
                m_altPressing = true;
                System.Windows.Forms.Cursor.Current = m_cursorRotate;
            }
        }
        /// <summary>
        /// Resets the cursor only if an earlier Alt press was seen here and Alt is no longer among
        /// the modifiers.
        /// </summary>
        private void mainChart_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!m_spec.ChartTypeIs3D)
                return;

            if (m_altPressing == false)
                return;

            if ((e.Modifiers & Keys.Alt) == Keys.Alt)
            {
                return;
            }
            m_altPressing = false;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        // チャートが押された
        private void mainChart_ChartDataClicked(object sender, Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e)
        {
            // A right click only captures the clicked cell for the slice menu and returns. A left
            // click restores the cursor, forwards the click, then tries a drill-down.
            if (m_chartCreator == null)
                return;

            if (m_rightClicked)
            {
                m_rightClickedItemCol = e.DataColumn;
                m_rightClickedItemRow = e.DataRow;
                return;
            }
            m_currentChart.Cursor = m_cursorCanMove;
            m_chartCreator.ChartDataClicked(sender, e);//グラフ作成委譲先にイベントを流す

            // LayerChanged is raised only when DrillDown returns true, and only if the host
            // assigned it.
            if (m_chartCreator.DrillDown(e))//ひとつ大きい層に切り替えた場合
            {
                if (LayerChanged != null)
                {
                    LayerChanged();//切り替わったことを、親画面に通知する
                }
            }
        }

        // チャート内の表示領域移動
        private void mainChart_Scrolling(object sender, Infragistics.UltraChart.Shared.Events.ChartScrollScaleEventArgs e)
        {
            // Scroll changes inside the plot area go to the creator only once one exists.
            if(m_chartCreator == null)
                return;

            //グラフ作成委譲先にイベントを流す
            m_chartCreator.Scrolling(sender, e);
        }
        // チャート内の表示スケール変更
        private void mainChart_Scaling(object sender, Infragistics.UltraChart.Shared.Events.ChartScrollScaleEventArgs e)
        {
            // Scale changes inside the plot area are likewise forwarded only once a creator
            // exists.
            if(m_chartCreator == null)
                return;

            //グラフ作成委譲先にイベントを流す
            m_chartCreator.Scaling(sender, e);
        }
        //右クリックメニュー＞切り分け
        private void toolStripMenuItemSlice_Click(object sender, EventArgs e)
        {
            // Slicing needs a row captured by a previous right click on a data item. Both captured
            // indices are cleared afterwards, so each slice needs a fresh right click.
            if (m_chartCreator == null)
                return;

            if (m_rightClickedItemRow == -1)
                return;

            m_chartCreator.SlicePie(m_rightClickedItemRow, true);
            m_rightClickedItemRow = -1;
            m_rightClickedItemCol = -1;
        }
        //右クリックメニュー＞切り分け解除
        private void toolStripMenuItemSliceReset_Click(object sender, EventArgs e)
        {
            // Resetting all slices needs no captured row.
            if (m_chartCreator == null)
                return;

            m_chartCreator.ResetPieSlicing();
        }
        //右クリック直前処理（メニューの項目　有効無効の切り替え）
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            CAccessorCross accCross = CAccessorCross.GetInstance();

            // Edit and delete are enabled only when the drag tool reported a popup over an
            // annotation.
            if (m_popupAnnoId == -1)
            {
                toolStripMenuItemEditAnnotation.Enabled = false;
                toolStripMenuItemDeleteAnnotation.Enabled = false;
            }
            else
            {
                toolStripMenuItemEditAnnotation.Enabled = true;
                toolStripMenuItemDeleteAnnotation.Enabled = true;
            }

            // Adding stays enabled while the spec holds fewer annotations than
            // CChartConst.ANNOTATION_MAX_COUNT.
            if (m_spec.AnnotationList.Annotations.Count < CChartConst.ANNOTATION_MAX_COUNT)
            {
                toolStripMenuItemAddAnno.Enabled = true;
            }
            else
            {
                toolStripMenuItemAddAnno.Enabled = false;
            }

            // Slice and slice reset are enabled only for 2D or 3D pie and doughnut chart types.
            EChartType chartType = m_spec.ChartType;
            if ((chartType == EChartType.CT_2D_PIE) || (chartType == EChartType.CT_2D_DOUGHNUT) || (chartType == EChartType.CT_3D_PIE) || (chartType == EChartType.CT_3D_DOUGHNUT))
            {
                toolStripMenuItemSlice.Enabled = true;
                toolStripMenuItemSliceReset.Enabled = true;

            }
            else
            {
                toolStripMenuItemSlice.Enabled = false;
                toolStripMenuItemSliceReset.Enabled = false;
            }

            // 3Dで回転中に角度を保持する
            if (m_chartCreator.CategoryOfUltraChart == EWhichUltraChart.WUC_3D)
            {
                // Saving the rotation angle is offered only when the current creator draws on the
                // 3D chart.
                toolStripMenuItemFixAngle.Enabled = true;
            }
            else
            {
                toolStripMenuItemFixAngle.Enabled = false;
            }
        }

        /// <summary>
        /// New annotations are requested at the fixed coordinates (50, 50). Nothing is raised if
        /// the host has no handler.
        /// </summary>
        private void toolStripMenuItemAddAnno_Click(object sender, EventArgs e)
        {
            if(AnnotationAdd!=null)
                AnnotationAdd(50,50);
        }

        private void toolStripMenuItemEditAnnotation_Click(object sender, EventArgs e)
        {
            // Does nothing unless an annotation id was recorded by the popup callback.
            if (m_popupAnnoId == -1)
                return;

            if(AnnotationEdit!=null)
                AnnotationEdit(m_popupAnnoId);
            
            // Clearing the id disables edit and delete on the next menu opening until another
            // annotation popup records one.
            m_popupAnnoId = -1;
        }

        /// <summary>
        /// Does nothing unless the popup callback recorded an annotation id.
        /// </summary>
        private void toolStripMenuItemDeleteAnnotation_Click(object sender, EventArgs e)
        {
            if (m_popupAnnoId == -1)
                return;

            if(AnnotationDelete!=null)
                AnnotationDelete(m_popupAnnoId);
            
            m_popupAnnoId = -1;
        }

        /// <summary>
        /// Asks the creator to store the current 3D rotation.
        /// </summary>
        private void toolStripMenuItemFixAngle_Click(object sender, EventArgs e)
        {
            m_chartCreator.SaveRotationAngle();
        }

        //---デザイナ----------------------------------------
        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemSlice;
        private ToolStripMenuItem toolStripMenuItemAddAnno;
        private ToolStripMenuItem toolStripMenuItemFixAngle;
        private ToolStripMenuItem toolStripMenuItemSliceReset;
        private Label labelUnavailable;
        private ToolStripMenuItem toolStripMenuItemEditAnnotation;
        private ToolStripMenuItem toolStripMenuItemDeleteAnnotation;

        /// <summary>
        /// Only the designer container is disposed here. The three charts, added to Controls
        /// through their Parent property, go with the child controls in base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the context menu with its six items and the fill-docked fallback label. It also
        /// attaches the mouse handlers to the label and the control, and hooks Resize to
        /// CChartView_Resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.toolStripMenuItemSlice = new ToolStripMenuItem();
            this.toolStripMenuItemSliceReset = new ToolStripMenuItem();
            this.toolStripMenuItemAddAnno = new ToolStripMenuItem();
            this.toolStripMenuItemEditAnnotation = new ToolStripMenuItem();
            this.toolStripMenuItemDeleteAnnotation = new ToolStripMenuItem();
            this.toolStripMenuItemFixAngle = new ToolStripMenuItem();
            this.labelUnavailable = new Label();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemSlice,
            this.toolStripMenuItemSliceReset,
            this.toolStripMenuItemAddAnno,
            this.toolStripMenuItemEditAnnotation,
            this.toolStripMenuItemDeleteAnnotation,
            this.toolStripMenuItemFixAngle});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(201, 136);
            this.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // toolStripMenuItemSlice
            // 
            this.toolStripMenuItemSlice.Name = "toolStripMenuItemSlice";
            this.toolStripMenuItemSlice.Size = new Size(200, 22);
            this.toolStripMenuItemSlice.Text = "切り分け";
            this.toolStripMenuItemSlice.Click += new EventHandler(this.toolStripMenuItemSlice_Click);
            // 
            // toolStripMenuItemSliceReset
            // 
            this.toolStripMenuItemSliceReset.Name = "toolStripMenuItemSliceReset";
            this.toolStripMenuItemSliceReset.Size = new Size(200, 22);
            this.toolStripMenuItemSliceReset.Text = "全ての切り分けを解除";
            this.toolStripMenuItemSliceReset.Click += new EventHandler(this.toolStripMenuItemSliceReset_Click);
            // 
            // toolStripMenuItemAddAnno
            // 
            this.toolStripMenuItemAddAnno.Name = "toolStripMenuItemAddAnno";
            this.toolStripMenuItemAddAnno.Size = new Size(200, 22);
            this.toolStripMenuItemAddAnno.Text = "注釈を追加";
            this.toolStripMenuItemAddAnno.Click += new EventHandler(this.toolStripMenuItemAddAnno_Click);
            // 
            // toolStripMenuItemEditAnnotation
            // 
            this.toolStripMenuItemEditAnnotation.Name = "toolStripMenuItemEditAnnotation";
            this.toolStripMenuItemEditAnnotation.Size = new Size(200, 22);
            this.toolStripMenuItemEditAnnotation.Text = "注釈を編集...";
            this.toolStripMenuItemEditAnnotation.Click += new EventHandler(this.toolStripMenuItemEditAnnotation_Click);
            // 
            // toolStripMenuItemDeleteAnnotation
            // 
            this.toolStripMenuItemDeleteAnnotation.Name = "toolStripMenuItemDeleteAnnotation";
            this.toolStripMenuItemDeleteAnnotation.Size = new Size(200, 22);
            this.toolStripMenuItemDeleteAnnotation.Text = "注釈を削除";
            this.toolStripMenuItemDeleteAnnotation.Click += new EventHandler(this.toolStripMenuItemDeleteAnnotation_Click);
            // 
            // toolStripMenuItemFixAngle
            // 
            this.toolStripMenuItemFixAngle.Name = "toolStripMenuItemFixAngle";
            this.toolStripMenuItemFixAngle.Size = new Size(200, 22);
            this.toolStripMenuItemFixAngle.Text = "この回転角度を既定とする";
            this.toolStripMenuItemFixAngle.Visible = false;
            this.toolStripMenuItemFixAngle.Click += new EventHandler(this.toolStripMenuItemFixAngle_Click);
            // 
            // labelUnavailable
            // 
            this.labelUnavailable.Dock = DockStyle.Fill;
            this.labelUnavailable.Location = new Point(0, 0);
            this.labelUnavailable.Name = "labelUnavailable";
            this.labelUnavailable.Size = new Size(321, 230);
            this.labelUnavailable.TabIndex = 4;
            this.labelUnavailable.Text = "dummy";
            this.labelUnavailable.TextAlign = ContentAlignment.MiddleCenter;
            this.labelUnavailable.MouseDown += new MouseEventHandler(this.mainChart_MouseDown);
            this.labelUnavailable.MouseMove += new MouseEventHandler(this.mainChart_MouseMove);
            this.labelUnavailable.MouseUp += new MouseEventHandler(this.mainChart_MouseUp);
            // 
            // CWChartList
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.labelUnavailable);
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CWChartList";
            this.Size = new Size(321, 230);
            this.MouseDown += new MouseEventHandler(this.mainChart_MouseDown);
            this.MouseMove += new MouseEventHandler(this.mainChart_MouseMove);
            this.MouseUp += new MouseEventHandler(this.mainChart_MouseUp);
            this.Resize += new EventHandler(this.CChartView_Resize);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }//クラス定義の終了
}
