using System;

using System.Xml.Serialization;



namespace DRAVAVEX.DorriNia {
	/// <summary>
	/// 印字タイトル情報クラス
	/// </summary>
	[Serializable]
	public class CPrintTitleInfo : ICloneable {
		//以下は　印字ファイルで使用するタイトル情報を格納
		/// <summary>
		/// タイトル
		/// </summary>
		public string Title { get; set; }
		/// <summary>
		/// タイトル(変換後)
		/// </summary>
		public string TitleConverted { get; set; }
		/// <summary>
		/// タイトルフォント
		/// </summary>
		public string FontName { get; set; }
		/// <summary>
		/// タイトルフォントサイズ
		/// </summary>
		public double FontSize { get; set; }
		/// <summary>
		/// 左右位置
		/// </summary>
		public CImportHelper.ETextAlign TextAlign { get; set; }

		// タイトル UI用 追加パラメータ
		public CImportHelper.EPrintTitleKind TitleKind { get; set; }
		/// <summary>
		/// タイトル形式  
		/// </summary>
		public CImportHelper.EPrintTitleFormat TitleFormat { get; set; }

		// コンストラクタ
		public CPrintTitleInfo() {
			this.Init();
		}

		/// <summary>
		/// 浅いコピー
		/// </summary>
		public object Clone() {
			// 浅いコピー（ＭｅｍｂｅｒｗｉｓｅＣｌｏｎｅ）を返す
			return this.MemberwiseClone();
		}
		/// <summary>
		/// 深いコピー
		/// </summary>
		public virtual object DeepCopy() {
			//浅いコピー 
			CPrintTitleInfo clone = (CPrintTitleInfo)this.MemberwiseClone();
			// All fields are strings, a double or enums, so this member-wise copy shares nothing
			// mutable; a reference-type field added later would be shared by both copies.
			return clone;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public void Init() {
			// Init doubles as a reset, so it assigns every property; TitleKind, TextAlign and
			// TitleFormat start as the first member of their enums.
			TitleKind = CImportHelper.EPrintTitleKind.PRINT_TITLE_KIND_SAME_ALL;
			Title = "";
			TitleConverted = "";
			FontName = "Meiryo UI";
			FontSize = 9;
			TextAlign = CImportHelper.ETextAlign.TEXT_ALIGN_CENTER;
			this.TitleFormat = CImportHelper.EPrintTitleFormat.PRINT_TITLE_FORMAT_OMIT_REAR;
		}
	}		
}
