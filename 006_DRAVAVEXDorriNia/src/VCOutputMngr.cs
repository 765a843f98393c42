using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 交差データ/リストデータ出力管理クラス(抽象クラス)
	/// </summary>
	public abstract class VCOutputMngr
	{
		#region enum

		/// <summary>
		/// CSSフォーマット管理クラス
		/// </summary>
		protected class CFormat
		{
			#region EWhiteSpace

			/// <summary>
			/// ホワイトスペーススタイル
			/// </summary>
			public enum EWhiteSpace
			{
				/// <summary>
				/// 通常
				/// </summary>
				NORMAL,
				/// <summary>
				/// 空白維持
				/// </summary>
				PRE,
				/// <summary>
				/// 折り返し無し
				/// </summary>
				NOWRAP
			}

			#endregion

			#region フィールド

			/// <summary>
			/// タグ名
			/// </summary>
			public string TagName;

			/// <summary>
			/// 背景色
			/// </summary>
			public Color BackColor;

			/// <summary>
			/// 境界線の色
			/// </summary>
			public Color BorderColor;

			/// <summary>
			/// ボールド
			/// </summary>
			public bool Bold;

			/// <summary>
			/// イタリック指定
			/// </summary>
			public bool Italic;

			/// <summary>
			/// フォント
			/// </summary>
			public string FontName;

			/// <summary>
			/// フォントサイズ
			/// </summary>
			public int FontSize;

			/// <summary>
			/// 横位置
			/// </summary>
			public CImportHelper.EHorizontalAlign HorizontalAlign;

			/// <summary>
			/// 縦位置
			/// </summary>
			public CImportHelper.EVirticalAlign VirticalAlign;

			/// <summary>
			/// ホワイトスペーススタイル(折り返し方法)
			/// </summary>
			public EWhiteSpace WhiteSpace;

			#endregion

			#region コンストラクタ

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public CFormat()
			{
				// Empty strings, zero size and NONE alignments mark a property as unset. The
				// colours default to a white background and a black border.
				this.TagName = string.Empty;
				this.BackColor = Color.White;
				this.BorderColor = Color.Black;
				this.Bold = false;
				this.Italic = false;
				this.FontName = string.Empty;
				this.FontSize = 0;
				this.HorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT;
				this.VirticalAlign = CImportHelper.EVirticalAlign.HSM_VALIGN_DEFAULT;
				this.WhiteSpace = CFormat.EWhiteSpace.NORMAL;
			}

			#endregion
		}

		#endregion

		#region デリゲート

		/// <summary>
		/// 付帯情報取得デリゲート
		/// </summary>
		/// <param name="Title">タイトルを格納する</param>
		/// <param name="TargetData">対象データを格納する</param>
		/// <param name="Unit">単位を格納する</param>
		/// <param name="OptionDictionary">帳表オプションの起動情報を格納するディクショナリ</param>
		/// <returns></returns>
		protected delegate bool delGetOptionInfo(out string Title, out string TargetData, out string Unit,
			out Dictionary<string, string> OptionDictionary);

		#endregion

		#region プロパティ

		/// <summary>
		/// スタイルファイル(CSSファイル)へのパス
		/// </summary>
		public string CssFilePath { get; set; } = null;

		/// <summary>
		/// 出力の実行形態(HTML出力orExport Excel)
		/// </summary>
		public SCOutputCommon.EExecuteMode ExecuteMode { get; set; }

		/// <summary>
		/// EXPORT EXCELの出力形態
		/// </summary>
		public SCOutputCommon.EExportExcelKind ExportExcelKind { get; set; }

		/// <summary>
		/// EXPORT EXCELテンプレートファイルへのパス
		/// </summary>
		public string ExcelTemplatePath { get; set; } = null;

		/// <summary>
		/// EXPORT EXCELシート名
		/// </summary>
		public string ExcelSheetName { get; set; } = null;

		/// <summary>
		/// EXPORT EXCEL挿入開始セル
		/// </summary>
		public string StartCell { get; set; } = null;

		/// <summary>
		/// EXPORT EXCELファイルを開く時のパスワード
		/// </summary>
		public string Password { get; set; } = null;

		/// <summary>
		/// ブック出力の有無
		/// </summary>
		public bool IsExportBook { get; set; } = false;

		/// <summary>
		/// ファイルヘッダ囲み文字付加フラグ
		/// </summary>
		public bool Enclose { get; set; } = false;

		/// <summary>
		/// エラーメッセージ
		/// </summary>
		public string ErrorMessage { get; set; } = null;

		/// <summary>
		/// 表示形式
		/// </summary>
		public CImportHelper.EViewMode ViewMode { get; set; }

		/// <summary>
		/// 進行ダイアログの表示の有無
		/// </summary>
		public bool ShowProgressDialog
		{
			get
			{
				return this.m_fShowProgressDialog;
			}
			set
			{
				this.m_fShowProgressDialog = value;
			}
		}

		/// <summary>
		/// ファイル種別
		/// </summary>
		public SCOutputCommon.EFormat Format
		{
			get
			{
				return this.m_eFormat;
			}

			set
			{
				this.m_eFormat = value;

				// Only CSV and TSV set the delimiter. Any other format keeps whatever Delimiter
				// held before, which starts as a comma from the constructor.
				switch (this.m_eFormat)
				{
				case SCOutputCommon.EFormat.CSV:
					this.Delimiter = STR_COMMA;
					break;

				case SCOutputCommon.EFormat.TEXT:
					this.Delimiter = STR_TAB;
					break;
				}
			}
		}

		/// <summary>
		/// 交差情報オプションが有効か
		/// True:有効,False:無効
		/// </summary>
		public bool IsCrossOption
		{
			get
			{
				bool RetVal = false;
				// True when at least one cross-report option item is selected for output. The
				// report-name and target-data items are shared with IsListOption.
				if (this.OptionCountVisible ||
					this.RowLayerVisible ||
					this.ColumnLayerVisible ||
					this.RowItemNameVisible ||
					this.ColumnItemNameVisible ||
					this.ViewTitleVisible ||
					this.TargetDataVisible)
				{
					RetVal = true;
				}

				return RetVal;
			}
		}

		/// <summary>
		/// リスト情報オプションが有効か
		/// True:有効,False:無効
		/// </summary>
		public bool IsListOption
		{
			get
			{
				bool RetVal = false;
				// True when at least one list-report option item is selected for output.
				if (this.ViewModeVisible ||
					this.SumKeyCountVisible ||
					this.SumKeyPositionVisible ||
					this.ViewTitleVisible ||
					this.TargetDataVisible)
				{
					RetVal = true;
				}

				return RetVal;
			}
		}

		/// <summary>
		/// 付帯情報を付加するか
		/// </summary>
		public bool IsAddInfo
		{
			get
			{
				bool RetVal = false;

				// True when the title, target-data info or unit is selected. It decides whether
				// the header block is written at all when no option items are requested.
				if (this.AddTitleVisible ||
					this.AddDataInfoVisible ||
					this.AddUnitVisible)
				{
					RetVal = true;
				}

				return RetVal;
			}
		}

		/// <summary>
		/// ダイアログの親フォーム
		/// </summary>
		public Form OwnerForm
		{
			get
			{
				return this.m_OwnerForm;
			}

			set
			{
				this.m_OwnerForm = value;
			}
		}

		/// <summary>
		/// ｢帳表表題｣  出力対象指定状態
		/// </summary>
		public bool AddTitleVisible { get; set; }

		/// <summary>
		/// ｢対象データ情報｣  出力対象指定状態
		/// </summary>
		public bool AddDataInfoVisible { get; set; }

		/// <summary>
		/// ｢単位｣  出力対象指定状態
		/// </summary>
		public bool AddUnitVisible { get; set; }

		/// <summary>
		/// ｢行のオプション数,列のオプション数｣  出力対象指定状態
		/// </summary>
		public bool OptionCountVisible { get; set; }

		/// <summary>
		/// ｢行の階層数｣  出力対象指定状態
		/// </summary>
		public bool RowLayerVisible { get; set; }

		/// <summary>
		/// ｢列の階層数｣  出力対象指定状態
		/// </summary>
		public bool ColumnLayerVisible { get; set; }

		/// <summary>
		/// ｢行の項目名称｣  出力対象指定状態
		/// </summary>
		public bool RowItemNameVisible { get; set; }

		/// <summary>
		/// ｢列の項目名称｣  出力対象指定状態
		/// </summary>
		public bool ColumnItemNameVisible { get; set; }

		/// <summary>
		/// ｢帳票名｣  出力対象指定状態
		/// </summary>
		public bool ViewTitleVisible { get; set; }

		/// <summary>
		/// ｢対象データ名｣  出力対象指定状態
		/// </summary>
		public bool TargetDataVisible { get; set; }

		/// <summary>
		/// ｢表示形式｣  出力対象指定状態
		/// </summary>
		public bool ViewModeVisible { get; set; }

		/// <summary>
		/// ｢集計対象キーの項目数｣  出力対象指定状態
		/// </summary>
		public bool SumKeyCountVisible { get; set; }

		/// <summary>
		/// ｢集計対象キーの出力位置｣   出力対象指定状態
		/// </summary>
		public bool SumKeyPositionVisible { get; set; }

		/// <summary>
		/// 区切り文字列
		/// </summary>
		public string Delimiter { get; set; }

		#endregion

		#region 定数

		/// <summary>
		/// 行データバッファの初期容量
		/// </summary>
		protected const int LINE_LENGTH = 2048;

		/// <summary>
		/// コンマ文字
		/// </summary>
		protected const string STR_COMMA = ",";

		/// <summary>
		/// タブ文字
		/// </summary>
		protected const string STR_TAB = "\t";

		/// <summary>
		/// ダブルクォート文字
		/// </summary>
		protected const string STR_DOUBLE_QUATATION = "\"";

		/// <summary>
		/// 出力テキストエンコード用文字
		/// </summary>
		protected const string STR_ENCODE_TYPE = "shift_jis";

		/// <summary>
		/// ピリオド
		/// </summary>
		protected const string STR_PERIOD = ".";

		/// <summary>
		/// 書式開始括弧
		/// </summary>
		protected const string STR_BRACES_START = "{";

		/// <summary>
		/// 書式終了括弧
		/// </summary>
		protected const string STR_BRACES_END = "}";

		/// <summary>
		/// データ無しエラーメッセージ
		/// </summary>
		protected const string ERROR_ZERO_DATA = "データが0件です";

		/// <summary>
		/// タイトル出力フォーマット
		/// </summary>
		protected const string FORMAT_TITLE = "表題文字列:{0}";

		/// <summary>
		/// 対象データ情報出力フォーマット
		/// </summary>
		protected const string FORMAT_TARGET_DATA = "対象データ情報:{0}";

		/// <summary>
		/// 単位出力フォーマット
		/// </summary>
		protected const string FORMAT_UNIT = "単位:{0}";

		/// <summary>
		/// 親階層
		/// </summary>
		protected const uint UINT_PARENT_FLOOR = 0;
		/// <summary>
		/// 子階層
		/// </summary>
		protected const uint UINT_CHILD_FLOOR = 1;
		/// <summary>
		/// 孫階層
		/// </summary>
		protected const uint UINT_GRANDCHILD_FLOOR = 2;

		/// <summary>
		/// ｢tr｣タグ
		/// </summary>
		protected const string TAG_TR = "tr";
		/// <summary>
		/// ｢td｣タグ
		/// </summary>
		protected const string TAG_TD = "td";
		/// <summary>
		/// ｢table｣タグ
		/// </summary>
		protected const string TAG_TABLE = "table";
		/// <summary>
		/// ｢colgroup｣タグ
		/// </summary>
		protected const string TAG_COL = "colgroup";
		/// <summary>
		/// テーブル要素に実線の境界線を指定
		/// </summary>
		protected const string CSS_TABLE_BORDER = @"border : 1px #000000 solid;";
		/// <summary>
		/// テーブル要素に重なる境界線（隣接する境界線の幅が広い方が採用）を指定
		/// </summary>
		protected const string CSS_TABLE_BORDER_COLLAPSE = @"border-collapse : collapse;";
		/// <summary>
		/// テーブル要素の境界線を指定
		/// </summary>
		protected const string CSS_TABLE_BORDER_SEPARATE = @"border-collapse : separate;";
		/// <summary>
		/// テーブルセルの間隔を指定
		/// </summary>
		protected const string CSS_TABLE_COLLAPSE_SPACING = @"cellspacing : 1px;";
		/// <summary>
		/// テーブル要素の色（境界線に影響）を指定する
		/// </summary>
		protected const string CSS_TABLE_BORDER_COLOR_FORMAT = @"border-color : {0};";
		/// <summary>
		/// テーブル要素の幅を20pxに指定する
		/// </summary>
		protected const string CSS_TABLE_CELL_SMALL_WIDTH = @"width : 20px;";
		/// <summary>
		/// テキストの色を指定する
		/// </summary>
		protected const string CSS_COLOR_FORMAT = @"color : {0};";
		/// <summary>
		/// 背景色を指定する
		/// </summary>
		protected const string CSS_BACK_COLOR_FORMAT = @"background-color : {0};";
		/// <summary>
		/// フォントファミリを指定する
		/// </summary>
		protected const string CSS_FONT_FAMILY = @"font-family : {0};";
		/// <summary>
		/// フォントサイズを指定する
		/// </summary>
		protected const string CSS_FONT_SIZE_FORMAT = @"font-size : {0}pt;";
		/// <summary>
		/// フォントスタイル(斜体)を指定する
		/// </summary>
		protected const string CSS_ITALIC = @"font-style : italic;";
		/// <summary>
		/// フォントスタイル(太字)を指定する
		/// </summary>
		protected const string CSS_BOLD = @"font-weight : bold;";
		/// <summary>
		/// テキストの左寄せを指定する
		/// </summary>
		protected const string CSS_TEXT_ALIGN_LEFT = @"text-align : left;";
		/// <summary>
		/// テキストの中央寄せを指定する
		/// </summary>
		protected const string CSS_TEXT_ALIGN_CENTER = @"text-align : center;";
		/// <summary>
		/// テキストの右寄せを指定する
		/// </summary>
		protected const string CSS_TEXT_ALIGN_RIGHT = @"text-align : right;";
		/// <summary>
		/// 垂直方向の上寄せを指定する
		/// </summary>
		protected const string CSS_TEXT_ALIGN_TOP = @"vertical-align : top;";
		/// <summary>
		/// 垂直方向の中央寄せを指定する
		/// </summary>
		protected const string CSS_TEXT_ALIGN_MIDDLE = @"vertical-align : middle;";
		/// <summary>
		/// 垂直方向の下寄せを指定する
		/// </summary>
		protected const string CSS_TEXT_ALIGN_BOTTOM = @"vertical-align : bottom;";
		/// <summary>
		/// 常に折り返す
		/// </summary>
		protected const string CSS_WHITE_SPACE_NORMAL = @"white-space : normal;";
		/// <summary>
		/// 書式化したそのままに出力
		/// </summary>
		protected const string CSS_WHITE_SPACE_PRE = @"white-space : pre;";
		/// <summary>
		/// 折り返さない
		/// </summary>
		protected const string CSS_WHITE_SPACE_NOWRAP = @"white-space : nowrap;";
		/// <summary>
		/// 交差データの本体部のクラス
		/// </summary>
		protected const string CLASS_CROSS = "Cross";
		/// <summary>
		/// ListDataの本体部のクラス
		/// </summary>
		protected const string CLASS_LIST = "List";
		/// <summary>
		/// 何も値の入らないセルのクラス
		/// </summary>
		protected const string CLASS_BLANK = "blank";
		/// <summary>
		/// 列の親オブジェクトのクラス
		/// </summary>
		protected const string CLASS_COL_PARENT = "ColParent";
		/// <summary>
		/// 列の子オブジェクトのクラス
		/// </summary>
		protected const string CLASS_COL_CHILD = "ColChild";
		/// <summary>
		/// 列の孫オブジェクトのクラス
		/// </summary>
		protected const string CLASS_COL_GRANDCHILD = "ColGrandChild";
		/// <summary>
		/// 列の集計オブジェクトのクラス
		/// </summary>
		protected const string CLASS_COL_SUM = "ColSum";
		/// <summary>
		/// 行の親オブジェクトのクラス
		/// </summary>
		protected const string CLASS_ROW_PARENT = "RowParent";
		/// <summary>
		/// 行の子オブジェクトのクラス
		/// </summary>
		protected const string CLASS_ROW_CHILD = "RowChild";
		/// <summary>
		/// 行の孫オブジェクトのクラス
		/// </summary>
		protected const string CLASS_ROW_GRANDCHILD = "RowGrandChild";
		/// <summary>
		/// 行の集計オブジェクトのクラス
		/// </summary>
		protected const string CLASS_ROW_SUM = "RowSum";
		/// <summary>
		/// 小さな列幅オブジェクトのクラス
		/// </summary>
		protected const string CLASS_ROW_SMALL_WIDTH = "SmallWidth";
		/// <summary>
		/// 親フレームの値のクラス
		/// </summary>
		protected const string CLASS_PARENT_VALUE = "ParentValue";
		/// <summary>
		/// 行フレームの値のクラス
		/// </summary>
		protected const string CLASS_ROW_VALUE = "RowValue";
		/// <summary>
		/// テキスト左付寄のパラメータ
		/// </summary>
		protected const string CLASS_TEXT_ALIGN_LEFT = "left";
		/// <summary>
		/// テキスト中央寄のパラメータ
		/// </summary>
		protected const string CLASS_TEXT_ALIGN_CENTER = "center";
		/// <summary>
		/// テキスト右寄のパラメータ
		/// </summary>
		protected const string CLASS_TEXT_ALIGN_RIGHT = "right";
		/// <summary>
		/// 表示するボタンアイテムのクラス
		/// </summary>
		protected const string CLASS_BUTTON_ITEM = "ButtonItem";
		/// <summary>
		/// 集計アイテムのクラス
		/// </summary>
		protected const string CLASS_SUM_ITEM = "SumItem";
		/// <summary>
		/// パラメータ参照アイテムのクラス
		/// </summary>
		protected const string CLASS_REF_ITEM = "RefItem";
		/// <summary>
		/// 右寄の合計値オブジェクトのクラス
		/// </summary>
		protected const string CLASS_COL_TOTAL = "ColTotal";
		/// <summary>
		/// 下寄の合計値オブジェクトのクラス
		/// </summary>
		protected const string CLASS_ROW_TOTAL = "RowTotal";
		/// <summary>
		/// 右寄の小計合計値のクラス
		/// </summary>
		protected const string CLASS_COL_SUM_TOTAL = "ColSumTotal";
		/// <summary>
		/// 下寄の小計合計値のクラス
		/// </summary>
		protected const string CLASS_ROW_SUM_TOTAL = "RowSumTotal";
		/// <summary>
		/// リストデータの全合計値のクラス
		/// </summary>
		protected const string CLASS_TOTAL = "AllTotal";
		/// <summary>
		/// 合計値のクラス
		/// </summary>
		protected const string CLASS_TOTAL_VALUE = "TotalValue";
		/// <summary>
		/// 文字色が赤色に指定されているオブジェクトのクラス
		/// </summary>
		protected const string CLASS_RED_COLOR = "RedColor";
		/// <summary>
		/// フォーマット書式
		/// </summary>
		protected const string CLASS_STRING_FORMAT = @"String{0:D2}";
		/// <summary>
		/// フォーマット書式
		/// </summary>
		protected const string CLASS_COLUMN_FORMAT = @"Column{0:D3}";
		#endregion

		#region フィールド

		/// <summary>
		/// 表題文字列
		/// </summary>
		protected string Title;

		/// <summary>
		/// 出力行数
		/// </summary>
		protected uint m_unRowCount;

		/// <summary>
		/// 出力列数
		/// </summary>
		protected uint m_unColCount;

		/// <summary>
		/// 進行ダイアログの表示有無
		/// </summary>
		private bool m_fShowProgressDialog = false;

		/// <summary>
		/// ファイル種別
		/// </summary>
		private SCOutputCommon.EFormat m_eFormat;

		/// <summary>
		/// 出力対象の交差データ/リストデータ文字列
		/// </summary>
		protected List<string> m_OutputTargetData = new List<string>();

		/// <summary>
		/// ダイアログの親フォーム
		/// </summary>
		private Form m_OwnerForm = null;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VCOutputMngr()
		{
			//「帳表表題」出力対象非表示
			AddTitleVisible = false;
			//「対象データ情報」出力対象非表示
			AddDataInfoVisible = false;
			//「単位」出力対象非表示
			AddUnitVisible = false;
			//「行のオプション数」出力対象非表示
			OptionCountVisible = false;
			//「行の階層数」出力対象非表示
			RowLayerVisible = false;
			//「列の階層数」出力対象非表示
			ColumnLayerVisible = false;
			//「行の項目名称」出力対象非表示
			RowItemNameVisible = false;
			//「列の項目名称」出力対象非表示
			ColumnItemNameVisible = false;
			//「帳票名」出力対象非表示
			ViewTitleVisible = false;
			//「対象データ名」出力対象非表示
			TargetDataVisible = false;
			//「表示形式」出力対象非表示
			ViewModeVisible = false;
			//「集計対象キーの項目数」出力対象非表示
			SumKeyCountVisible = false;
			//「集計対象キーの出力位置」出力対象非表示
			SumKeyPositionVisible = false;
			//区切り文字列を初期化
			Delimiter = STR_COMMA;
		}

		#endregion

		#region メソッド

		/// <summary>
		/// データ整形
		/// </summary>
		/// <param name="CellData">Cellデータ</param>
		/// <param name="fEnclose">囲みフラグ</param>
		/// <returns>整形結果</returns>
		protected string DecorateCellData(string CellData, bool fEnclose)
		{
			//区切り文字コンマの場合、文字列引数の[半角ダブルクオート]を[2個の半角ダブルクオート]に変換する
			if (STR_COMMA == this.Delimiter)
			{
				// Wrapping is forced when the caller asks for it, when any quote was doubled, or
				// when the value contains a comma. Otherwise the value is written bare.
				bool fTemp = fEnclose;

				// Doubles every double quote for comma-separated output. Example: the value a"b
				// becomes a""b, and because a quote was found it is then wrapped as "a""b".
				// CellData must not be null, or IndexOf throws.
				int nPos = CellData.IndexOf(STR_DOUBLE_QUATATION[0]);

				while (-1 != nPos)
				{
					// The inserted quote goes in front of the found one, so the original quote now
					// sits at nPos + 1.
					CellData = CellData.Insert(nPos, STR_DOUBLE_QUATATION);

					//値の中にダブルクオートがあった場合、出力値を囲むダブルクオートは必ずつける。
					fTemp = true;

					// The next search resumes at nPos + 2, just past the doubled pair, so the same
					// quote is never doubled again. When that index would reach the end of the
					// string, the loop stops instead of calling IndexOf out of range.
					if (nPos + 2 < CellData.Length)
					{
						nPos = CellData.IndexOf(STR_DOUBLE_QUATATION[0], nPos + 2);
					}
					else
					{
						nPos = -1;
					}
				}

				//出力値のカンマチェック
				if (false == fTemp)
				{
					// The comma scan is skipped once wrapping is already decided, because the
					// result would be the same.
					if (-1 != CellData.IndexOf(STR_COMMA[0]))
					{
						fTemp = true;
					}
				}

				//囲みフラグが立っている場合
				if (true == fTemp)
				{
					CellData = STR_DOUBLE_QUATATION + CellData + STR_DOUBLE_QUATATION;
				}
			}

			// With any delimiter other than a comma, such as a tab, the value is returned
			// unchanged.
			return CellData;
		}

		/// <summary>
		/// 付帯情報を取得
		/// </summary>
		protected void GetTableInformation(
			CImportHelper.ESumTable eSumTable,
			CImportHelper.EAidedType eAidedType,
			out string AideTag,
			out string AideData)
		{
			//付帯情報タグ
			IntPtr pInfo1 = IntPtr.Zero;
			//付帯情報データ
			IntPtr pInfo2 = IntPtr.Zero;
			// The native call reports the tag and data through pointers. Each output starts as an
			// empty string and is replaced only when its pointer is non-zero, so callers never get
			// null.
			CImportHelper.hsmGetTableInformation(eSumTable, eAidedType, out pInfo1, out pInfo2);
			AideTag = string.Empty;
			if (IntPtr.Zero != pInfo1)
			{
				// The pointed-to text is read as a null-terminated ANSI string, decoded with the
				// system's default ANSI code page.
				AideTag = Marshal.PtrToStringAnsi(pInfo1);
			}
			AideData = string.Empty;
			if (IntPtr.Zero != pInfo2)
			{
				AideData = Marshal.PtrToStringAnsi(pInfo2);
			}

		}

		/// <summary>
		/// TextDataへ付帯情報を出力
		/// </summary>
		/// <param name="LineData">行データ</param>
		/// <param name="GetOptionInfoMethod">付帯情報を取得するメソッド</param>
		/// <param name="fOption">オプション項目による指定か</param>
		/// <returns>true:出力成功 false:出力失敗</returns>
		protected bool WriteTextTableInformation(
			StringBuilder LineData,
			delGetOptionInfo GetOptionInfoMethod,
			bool fOption)
		{
			// The method returns false, and appends nothing, when neither header info nor option
			// items are requested or when the callback fails. Callers can rely on the false result
			// to tell whether a header was written.
			bool fRetVal = false;

			//付帯情報を追加する場合
			if (true == this.IsAddInfo || true == fOption)
			{
				string Title;
				string TargetData;
				string Unit;
				Dictionary<string, string> OptionDictionary;
				// When the callback returns true, OptionDictionary must be non-null, because Count
				// is read without a null check.
				bool fRestlt = GetOptionInfoMethod(out Title, out TargetData, out Unit, out OptionDictionary);

				if (true == fRestlt)
				{
					//要素が0件の場合は出力を行わない
					if (0 < OptionDictionary.Count)
					{
						// Option rows are written in the dictionary's enumeration order, one "key,
						// delimiter, value" line each. Only the value goes through
						// DecorateCellData, without forced wrapping, so a value containing a comma
						// or quote is still quoted for CSV.
						foreach (string Key in OptionDictionary.Keys)
						{
							LineData.Append(string.Format("{0}{1}{2}", Key, Delimiter, DecorateCellData(OptionDictionary[Key], false)));
							LineData.Append(Environment.NewLine);
						}
					}

					// The title, target data and unit lines always follow the option rows, in this
					// fixed order. Each line is written only when its own visibility flag is set,
					// even when fOption forced the header.
					if (true == this.AddTitleVisible)
					{
						LineData.Append(string.Format(FORMAT_TITLE, Title));
						LineData.Append(Environment.NewLine);
					}
					if (true == this.AddDataInfoVisible)
					{
						LineData.Append(string.Format(FORMAT_TARGET_DATA, TargetData));
						LineData.Append(Environment.NewLine);
					}
					if (true == this.AddUnitVisible)
					{
						LineData.Append(string.Format(FORMAT_UNIT, Unit));
						LineData.Append(Environment.NewLine);
					}

					fRetVal = true;
				}
			}

			return fRetVal;
		}

		/// <summary>
		/// HTMLファイルへ付帯情報を出力
		/// </summary>
		/// <param name="cWriter">HTML出力用のWriter</param>
		/// <param name="GetOptionInfoMethod">付帯情報を取得するメソッド</param>
		/// <param name="fOption">オプション項目による指定か</param>
		/// <returns>true;出力成功 false:出力失敗</returns>
		protected bool WriteHtmlTableInformation(
			StreamWriter cWriter,
			delGetOptionInfo GetOptionInfoMethod,
			bool fOption)
		{
			bool fRetVal = false;

			//付帯情報を追加する場合
			if (true == this.IsAddInfo || true == fOption)
			{
				string Title;
				string TargetData;
				string Unit;
				Dictionary<string, string> OptionDictionary;
				// The whole block is collected in a buffer first. It is written to cWriter in a
				// single call, and only when the callback succeeds.
				StringBuilder LineData = new StringBuilder(LINE_LENGTH);

				bool fRestlt = GetOptionInfoMethod(out Title, out TargetData, out Unit, out OptionDictionary);

				if (true == fRestlt)
				{
					//要素が0件の場合は出力を行わない
					if (0 < OptionDictionary.Count)
					{
						foreach (string Key in OptionDictionary.Keys)
						{
							// In HTML output the key and value are joined by a literal comma
							// rather than Delimiter, and each line ends with a br tag.
							LineData.Append(string.Format("{0},{1}", Key, OptionDictionary[Key]));
							LineData.Append(@"<br>");
							LineData.Append(Environment.NewLine);
						}
					}

					if (true == this.AddTitleVisible)
					{
						// The title and target data are HTML-encoded before formatting, so markup
						// characters in them show as text.
						Title = HttpUtility.HtmlEncode(Title);

						LineData.Append(string.Format(FORMAT_TITLE, Title));
						LineData.Append(@"<br>");
						LineData.Append(Environment.NewLine);
					}
					if (true == this.AddDataInfoVisible)
					{
						TargetData = HttpUtility.HtmlEncode(TargetData);
						
						LineData.Append(string.Format(FORMAT_TARGET_DATA, TargetData));
						LineData.Append(@"<br>");
						LineData.Append(Environment.NewLine);
					}
					if (true == this.AddUnitVisible)
					{
						// The unit is inserted into the HTML as it stands, with no encoding.
						LineData.Append(string.Format(FORMAT_UNIT, Unit));
						LineData.Append(@"<br>");
						LineData.Append(Environment.NewLine);
					}

					//書き込み
					cWriter.Write(LineData);

					fRetVal = true;
				}
			}

			return fRetVal;
		}

		/// <summary>
		/// パーツファイルの読込み
		/// </summary>
		/// <param name="PartFilePath">パーツファイルパス</param>
		protected void ReadPartFile(string PartFilePath)
		{
			CChartMngr ChartMngr;
			CViewInfo ViewInfo;
			List<string> RowTitleList;
			List<string> ColumnTitleList;
			List<List<string>> TitleDepthCount;
			int[] TitleDepthIndex;
			int[] TitleDepthIndex2;
			int nUID;
			CListInfo ListInfo;
			List<List<string>> ListData;
			int nTotalCount;
			int nCountPerPage;
			int nRowNo;
			int nColumnNo;
			string Data;
			CViewGraphInfo ViewGraphInfo;
			CListGraphInfo ListGraphInfo;
			string TargetName;

			// Which object the part file yields depends first on whether it holds a table view or
			// a graph (ExpressGraphType), and then on whether it is a cross or list report
			// (ViewType).
			CPartFileInfo PartFile = new CPartFileInfo(PartFilePath);
			if (SCPartFile.EExpressGraphType.NONE == PartFile.ExpressGraphType)
			{
				if (SCPartFile.EViewType.CROSS == PartFile.ViewType)
				{
					PartFile.GetViewInstance(out ViewInfo);
					ViewInfo.GetViewData(out RowTitleList, out ColumnTitleList, out TitleDepthCount);

					// These hierarchy index arrays hold 8 entries each and start at zero. Only the
					// first entry of each is filled, and only when the matching item-ID lookup
					// succeeds.
					TitleDepthIndex = new int[8];
					TitleDepthIndex2 = new int[8];

					if (true == ViewInfo.GetColumnItemID(1, out nUID))
					{
						TitleDepthIndex2[0] = nUID;
					}
					// The hierarchy is applied and the view data is read again, so the row-item
					// lookup below sees the view after the column hierarchy was set.
					ViewInfo.SetHierarchy(TitleDepthIndex, TitleDepthIndex2);
					ViewInfo.GetViewData(out RowTitleList, out ColumnTitleList, out TitleDepthCount);

					if (true == ViewInfo.GetRowItemID(4, out nUID))
					{
						TitleDepthIndex[0] = nUID;
					}

					ViewInfo.SetHierarchy(TitleDepthIndex, TitleDepthIndex2);
					ViewInfo.GetViewData(out RowTitleList, out ColumnTitleList, out TitleDepthCount);

					ViewInfo.SetHierarchy(TitleDepthIndex, TitleDepthIndex2);
				}
				else
				{
					PartFile.GetListInstance(out ListInfo);

					nTotalCount = 0;
					// Requests list data starting at 1 with a count of 1000. The rows actually
					// returned, which may be fewer, give nCountPerPage.
					ListInfo.GetListData(1, 1000, out ListData, out nTotalCount);
					nCountPerPage = ListData.Count;

					nRowNo = 2;
					nColumnNo = 1;
					ListInfo.GetOriginalCellData(nRowNo, nColumnNo, out Data);

					nRowNo = 2;
					nColumnNo = 1;
				}
			}
			else
			{
				if (SCPartFile.EViewType.CROSS == PartFile.ViewType)
				{
					// The cross chart spec is fetched from the shared CChartMngr instance before
					// the view graph is taken from the part file.
					CChartMngr.GetInstance().GetCrossChartSpec();
					PartFile.GetViewGraphInstance(out ViewGraphInfo);
					TargetName = ViewGraphInfo.Title.Name;
					TargetName = ViewGraphInfo.TargetName;

					// Each drill-down is preceded by Update, so it works on refreshed graph data.
					ViewGraphInfo.Update();
					ViewGraphInfo.ColumnDrillDown(2);
					ViewGraphInfo.RowDrillDown(2);

					ViewGraphInfo.Update();
					ViewGraphInfo.ColumnDrillDown(2);
				}
				else
				{
					ChartMngr = CChartMngr.GetInstance();
					ChartMngr.GetListChartSpec();

					PartFile.GetListGraphInstance(out ListGraphInfo);

					TargetName = ListGraphInfo.Title.Name;
					TargetName = ListGraphInfo.TargetName;

					// The list graph is reset to its top hierarchy before updating, so the
					// drill-downs that follow start from the top level.
					ListGraphInfo.SetTopHierarchy();
					ListGraphInfo.Update();

					ListGraphInfo.DrillDown(3);
					ListGraphInfo.Update();
					ListGraphInfo.DrillDown(1);
					ListGraphInfo.DrillUp();
				}
			}
		}
		#endregion
	}
}
