using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
	/// <summary>
	/// 描画セル基本クラス 
	/// </summary>
    internal abstract class VCBaseDrawCell{
		/// <summary>
		/// 描画文字列
		/// </summary>
		public string CellText {get;set;}	
		/// <summary>
		/// 描画フォント
		/// </summary>
		public Font CellFont{get;set;}
		/// <summary>
		/// 描画文字列色
		/// </summary>
		public Color CellTextColor{get;set;}
		/// <summary>
		/// 描画セル背景色
		/// </summary>
		public Color CellBackColor{get;set;}
		/// <summary>
		/// テキスト横位置合わせ方法
		/// </summary>
		public SCdnaHOSCommon.EAlignment Alignment {get;set;}
		/// <summary>
		///  テキスト縦位置合わせ方法
		/// </summary>
		public SCdnaHOSCommon.EVerticalAlignment VerticalAlignment {get;set;}
		/// <summary>
		///  テキスト折り返し配置オプション
		/// </summary>
		public SCdnaHOSCommon.EAutoLineFeed AutoLineFeed { get; set; }

		/// <summary>
		///  テキストの網かけの有無
		/// </summary>
		public SCdnaHOSCommon.EShrinkToFit ShrinkToFit{get;set;}
		/// <summary>
		/// テキスト太字
		/// </summary>
		public SCdnaHOSCommon.EBold Bold{get;set;}
		/// <summary>
		///　テキスト斜体
		/// </summary>
		public SCdnaHOSCommon.EItalic Italic {get;set;}
		/// <summary>
		/// 枠線の色 ⇒罫線の色
		/// </summary>
		public Color CellLineColor{get;set;}
		/// <summary>
		/// 枠線のスタイル
		/// </summary>
		public SCdnaHOSCommon.ELineStyle CellLineStyle {get;set;}
		/// <summary>
		/// 罫線の幅
		/// </summary>
		public long CellLineWidth{get;set;}

		/// <summary>
		/// 枠線の有無 ⇒ 罫線の有無
		/// </summary>
		public bool CellLineVisible{get;set;}
		/// <summary>
		/// セル矩形
		/// </summary>
		public SCdnaHOSCommon.CRectangle Rectangle{get;set;}
		/// <summary>
		/// 強調枠線の色
		/// </summary>
		public Color CellEmphasisLineColor{get;set;}
		/// <summary>
		/// 強調背景色
		/// </summary>
		public Color CellEmphasisBackColor {get;set;}
		/// <summary>
		/// 強調幅
		/// </summary>
		public long CellEmphasisWidth {get;set;}
		/// <summary>
		/// 強調表示の有無
		/// </summary>
		public bool CellEmphasisVisible { get; set; }
		/// <summary>
		/// コンストラクタ 
		/// </summary>
		public VCBaseDrawCell(){
			//初期化
			Initialize();
		}

		/// <summary>
		/// 初期化（コンストラクタ） 
		/// </summary>
		private void Initialize(){
			// Keep in step with SetDefault for the properties both assign, or a reset cell would
			// differ from a new one.
			this.CellText = string.Empty;
			// Only the name and size of the control default font are taken, giving each cell its
			// own regular-style Font; bold and italic are held separately in Bold and Italic.
			this.CellFont = new Font(Control.DefaultFont.Name, Control.DefaultFont.Size);
			this.CellTextColor = Color.Black;
			this.CellBackColor = Color.White;
			this.Alignment = SCdnaHOSCommon.EAlignment.LEFT;
			this.VerticalAlignment = SCdnaHOSCommon.EVerticalAlignment.TOP;
			this.AutoLineFeed = SCdnaHOSCommon.EAutoLineFeed.FALSE;
			this.ShrinkToFit = SCdnaHOSCommon.EShrinkToFit.FALSE;
			this.Bold = SCdnaHOSCommon.EBold.FALSE;
			this.Italic = SCdnaHOSCommon.EItalic.FALSE;
			this.CellLineColor = Color.Black;
			this.CellLineStyle = SCdnaHOSCommon.ELineStyle.SOLID;
			this.CellLineWidth = 1;
			this.CellLineVisible = true;
			this.Rectangle = new SCdnaHOSCommon.CRectangle();
			this.CellEmphasisLineColor = Color.Black;
			this.CellEmphasisBackColor = Color.White;
			this.CellEmphasisWidth = 1;
			// Emphasis is off by default, so its colours and width only matter once
			// CellEmphasisVisible is set.
			this.CellEmphasisVisible = false;
		}

		/// <summary>
		///  デフォルトへ戻す 
		/// </summary>
		public void SetDefault() {
			// Unlike Initialize, this leaves CellFont, Alignment, VerticalAlignment, AutoLineFeed
			// and ShrinkToFit unchanged, so a reset cell keeps its font and text layout; only
			// text, colours, weight, lines, rectangle and emphasis return to the defaults.
			this.CellText = string.Empty;
			this.CellTextColor = Color.Black;//文字色 黒
			this.CellBackColor = Color.White;	// 背景色 白
			this.Bold = SCdnaHOSCommon.EBold.FALSE;//太字オフ
			this.Italic = SCdnaHOSCommon.EItalic.FALSE;//イタリック オフ
			this.CellLineColor = Color.Black;//線色は黒
			this.CellLineStyle = SCdnaHOSCommon.ELineStyle.SOLID;//線は実線 
			this.CellLineWidth = 1;//線の太さ 1
			this.CellLineVisible = true;//ON
			this.Rectangle = new SCdnaHOSCommon.CRectangle();//矩形情報
			this.CellEmphasisLineColor = Color.Black;//黒
			this.CellEmphasisBackColor = Color.White;//フィルはWhite
			this.CellEmphasisWidth = 1;//線太さ 1
			this.CellEmphasisVisible = false;//OFF

		}
	}
}
