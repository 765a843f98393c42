/*
 * Lets the user drag a draggable chart annotation with the mouse, keeping its position as a
 * percentage of the chart size. The chart's interaction framework calls CanStart, which hit-tests
 * each annotation's box centred on its location and remembers the hit annotation and the press
 * point; Start, MouseMove and Stop then work on that remembered annotation. MouseMove turns each
 * pixel step into percent, clamps it to 0..100, copies it into AnnotationContents and forces a
 * redraw. Stop shows the context menu on a right-button release, clears the annotation and
 * restores the cursor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using Infragistics;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart.InteractionToolsDef;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// v3.2.1 : 凡例のドラッグ中の処理クラス
	/// </summary>
	class CDraggingAnnotationTool : Infragistics.Win.UltraWinChart.InteractionTool
	{
		private CDraggableAnnotation		m_draggingAnnotation = null;	// ドラッグする凡例
		private ContextMenuStrip			m_menu = null;
		/// <summary>
		/// Pointer position at the last step, so each MouseMove adds only the movement since then.
		/// </summary>
		private Point						prevPoint;		// 前回の位置

		public delegate void	DragStartedHandler(object	sender);
		public delegate void	DragDoneHandler(object		sender);
		public delegate void	ShowPopupHandler(int		id);
		public DragStartedHandler	DragStartedHandling	= null;		// ドラッグ開始時のコールバック関数
		public DragDoneHandler		DragDoneHandling	= null;		// ドラッグ終了時のコールバック関数
		public ShowPopupHandler		ShowPopupHandling	= null;		// ポップアップ表示時のコールバック関数

		/// <summary>
		/// v3.2.1 : コンストラクタ
		/// </summary>
		/// <param name="ultraChart">チャート本体</param>
		/// <param name="contextMenu">コンテキストメニュー</param>
		public CDraggingAnnotationTool(
			UltraChart				ultraChart,
			ContextMenuStrip		contextMenu
		) : base(ultraChart)
		{
			m_menu = contextMenu;
		}

		/// <summary>
		/// v3.2.1 : CUltraChartInteractionToolのCanStart仮想関数のオーバーライド
		/// </summary>
		public override bool CanStart()
		{
			foreach(object wk in this.UltraChart.Annotations.Annotations){
				CDraggableAnnotation			n = wk as CDraggableAnnotation;	// v3.2.2 : S535
				if(n != null && n.Draggable != CDraggableAnnotation.EDraggable.INDRAGGABLE){
						// Location is in percent, so on a 400 px wide chart LocationX 50 gives
						// centre X 200; a 60 px wide box then spans 170..230.
						Point		XY = new Point(
						(int)(n.Location.LocationX * (double)this.UltraChart.Width / 100.0),
						(int)(n.Location.LocationY * (double)this.UltraChart.Height / 100.0)
					);
					Size			Size = n.GetBoxSize();
					XY.X -= Size.Width / 2;
					XY.Y -= Size.Height / 2;
					Rectangle		Rect = new Rectangle(XY, Size);

					// The first annotation in collection order whose box holds the point wins.
					// Setting prevPoint here makes the first MouseMove step relative to the press
					// point.
					if(Rect.Contains(this.LastInput.ViewPoint)){
						this.m_draggingAnnotation = n;
						this.prevPoint = this.LastInput.ViewPoint;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// v3.2.1 : ドラッグ開始時の処理
		/// </summary>
		public override void Start()
		{
			if(DragStartedHandling != null)
				DragStartedHandling(this);		// ドラッグ開始のお知らせ
			base.Start();
			System.Windows.Forms.Cursor.Current = Cursors.SizeAll;
		}

		/// <summary>
		/// v3.2.1 : マウスドラッグ処理
		/// </summary>
		public override void MouseMove()
		{
			base.MouseMove();
			if (this.m_draggingAnnotation == null) return;
			//移動距離（ドットベース）を取得し、描画体率(100)に換算する
			int		WorkX = this.LastInput.ViewPoint.X - prevPoint.X;
			int		WorkY = this.LastInput.ViewPoint.Y - prevPoint.Y;
			// Example: 20 px moved on a 400 px wide chart adds 5.0 to LocationX.
			double	WorkDX = ((double)WorkX / (double)(this.UltraChart.Width)) * 100;
			double	WorkDY = ((double)WorkY / (double)(this.UltraChart.Height)) * 100;
			//アノテーションの位置にDXYを足して新たなセンター座標を求める。
			this.m_draggingAnnotation.Location.LocationX += WorkDX;
			// Clamping keeps the centre within 0..100, so the annotation cannot leave the chart.
			if(this.m_draggingAnnotation.Location.LocationX < 0)
				this.m_draggingAnnotation.Location.LocationX = 0;
			else if(100 < this.m_draggingAnnotation.Location.LocationX)
				this.m_draggingAnnotation.Location.LocationX =100;
			this.m_draggingAnnotation.Location.LocationY += WorkDY;
			if(this.m_draggingAnnotation.Location.LocationY < 0)
				this.m_draggingAnnotation.Location.LocationY = 0;
			else if(100 < this.m_draggingAnnotation.Location.LocationY)
				this.m_draggingAnnotation.Location.LocationY =100;
			CDraggableAnnotation	Anno = this.m_draggingAnnotation;
			if (Anno != null && Anno.AnnotationContents != null) {
				// Copies the clamped location into the contents so both hold the same position.
				Anno.AnnotationContents.X = this.m_draggingAnnotation.Location.LocationX;
				Anno.AnnotationContents.Y = this.m_draggingAnnotation.Location.LocationY;
			}
			// 保存
			this.prevPoint = this.LastInput.ViewPoint;
			//移動したのでUltraChartを再描画するために、キャッシュレベルを下げる。
			this.InvalidateView((Infragistics.UltraChart.Shared.Styles.CacheLevel)1);
		}

		/// <summary>
		/// v3.2.1 : ドラッグ完了時の処理
		/// </summary>
		public override void Stop()
		{
			// The popup callback gets the id of the annotation chosen by CanStart before the menu
			// is shown.
			if(this.LastInput.Buttons == MouseButtons.Right){	// 右クリックのときはポップアップを出す。
				if(ShowPopupHandling != null)
					ShowPopupHandling(this.m_draggingAnnotation.AnnotationId);
				this.m_menu.Show();	// [v3.2.1 : S510]
			}

			// ドラッグしていたAnnotationというか、次から始まるAnnotationは無し。
			this.m_draggingAnnotation = null;

			// カーソルを元に戻す
			System.Windows.Forms.Cursor.Current = Cursors.Default;

			// 終了
			base.Stop() ;

			// Runs after base.Stop, so handlers see the tool stopped and no annotation held.
			if(DragDoneHandling != null)
				DragDoneHandling(this);	// 完了のお知らせ
	    }
	}
}
