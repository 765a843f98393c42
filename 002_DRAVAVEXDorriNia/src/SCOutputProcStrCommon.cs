using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	//*************************************************************************
    /** 
     * @class       SCOutputProcStrCommon  
     *
     * @brief       出力処理関連情報である文字列データを共通化するクラス
     */
    //*************************************************************************
	public class SCOutputProcStrCommon
	{
		#region 付加情報表題文字列定義

		/** 付加情報 */
		public const string TITLE_gbAdditiveInformation						= "付加情報";
		/** 列項目の重複データを省略する */
		public const string TITLE_chkbExcludeSameData						= "列項目の重複データを省略する";
		/** 文字データをダブルクォーテーションで括る */
		public const string TITLE_chkbDoubleQuotation						= "文字データをダブルクォーテーションで括る";
		/** 項目名を出力する */
		public const string TITLE_chkbColumnName							= "項目名を出力する";
		/** テーブル内スクロール対応する */
		public const string TITLE_chkbTableScroll							= "テーブル内スクロール対応する";
		/** 集計項目名を連続表示する */
		public const string TITLE_chkbContinuousDisplayData					= "集計項目名を連続表示する";
		/** 連携用オプション */
		public const string TITLE_gbOptionForCooperation					= "連携用オプション";
		/** 表示モードの種別 */
		public const string TITLE_chkbAddInfo_Mode							= "表示モードの種別";
		/** 集計キー項目数 */
		public const string TITLE_chkbAddInfo_KeyCount						= "集計キー項目数";
		/** 集計キー項目の位置 */
		public const string TITLE_chkbAddInfo_KeyPos						= "集計キー項目の位置";
		/** 表題文字列 */
		public const string TITLE_chkbAddInfo_Title							= "表題文字列";
		/** 対象データ情報 */
		public const string TITLE_chkbAddInfo_DataInfo						= "対象データ情報";
		/** 単位 */
		public const string TITLE_chkbAddInfo_Unit							= "単位";
		/** 集計表の行階層数 */
		public const string TITLE_chkbAddInfo_RowCount						= "集計表の行階層数";
		/** 集計表の列階層数 */
		public const string TITLE_chkbAddInfo_ColCount						= "集計表の列階層数";
		/** 集計表の行階層項目名 */
		public const string TITLE_chkbAddInfo_RowName						= "集計表の行階層項目名";
		/** 集計表の列階層項目名 */
		public const string TITLE_chkbAddInfo_ColName						= "集計表の列階層項目名";
		/** Excel出力データ開始位置： */
		public const string TITLE_labelStartCell							= "Excel出力データ開始位置：";
		/** Excelテンプレートファイル */
		public const string TITLE_EXCEL_TEMPLATE							= "Excelテンプレートファイル：";
		#endregion ********************************************************

		#region 下記文字列は半角であることに注意

		/** csvファイルを指定するファイルフィルター */
		public const string FILTER_TXT = "カンマ区切りテキストファイル(*.csv)|*.csv|タブ区切りテキストファイル(*.txt)|*.txt";
		/** Excelテンプレートファイル(*.xltx)を指定するファイルフィルター */
		public const string FILTER_XLSXT = "Excelテンプレート(*.xltx)|*.xltx|Excel 97-2003 テンプレート(*.xlt)|*.xlt";
		/** Excel(*.xlsx)を指定するファイルフィルター */
		public const string FILTER_XLSX = "Excelブック(*.xlsx)|*.xlsx|Excel 97-2003 ブック(*.xls)|*.xls";
		/** HTML(*.html)を指定するファイルフィルター */
		public const string FILTER_HTML = "HTMLファイル(*.html)|*.html";
		/** PDF(*.pdf)を指定するファイルフィルター */
		public const string FILTER_PDF = "PDFファイル(*.pdf)|*.pdf";
		#endregion *********************************************************
	}
}
