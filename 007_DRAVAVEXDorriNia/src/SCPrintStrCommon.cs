/*
 * Shared string constants for the print and output settings screens: captions for groups and check
 * boxes, file dialog filters, and user messages. As const fields they are copied into the
 * referencing code when it is compiled, so changing one requires rebuilding every assembly that
 * uses it.
 */
namespace DRAVAVEX.DorriNia
{
    public class SCPrintStrCommon
    {
        #region [タイトル用文字列]

        public const string TITLE_gbAdditiveInformation = "付加情報";
        public const string TITLE_chkbExcludeSameData = "列項目の重複データを省略する";
        public const string TITLE_chkbDoubleQuotation = "文字データをダブルクォーテーションで括る";
        public const string TITLE_chkbTableScroll = "テーブル内スクロール対応する";
        public const string TITLE_chkbContinuousDisplayData = "集計項目名を連続表示する";

        public const string TITLE_gbOptionForCooperation = "連携用オプション";
        public const string TITLE_chkbAddInfo_Mode = "表示モードの種別";
        public const string TITLE_chkbAddInfo_KeyCount = "集計キー項目数";
        public const string TITLE_chkbAddInfo_KeyPos = "集計キー項目の位置";
        public const string TITLE_chkbAddInfo_Title = "表題文字列";
        public const string TITLE_chkbAddInfo_DataInfo = "対象データ情報";
        public const string TITLE_chkbAddInfo_Unit = "単位";
        public const string TITLE_chkbAddInfo_RowCount = "集計表の行階層数";
        public const string TITLE_chkbAddInfo_ColCount = "集計表の列階層数";
        public const string TITLE_chkbAddInfo_RowName = "集計表の行階層項目名";
        public const string TITLE_chkbAddInfo_ColName = "集計表の列階層項目名";

        public const string TITLE_gboxHierarkySetting = "出力範囲";
        /// <summary>
        /// The column caption begins with the multiplication sign, so the two labels read as rows ×
        /// columns when placed side by side.
        /// </summary>
        public const string TITLE_lblRow = "縦";
        public const string TITLE_lblCol = "× 横";

        public const string TITLE_labelStartCell = "Excel出力データ開始位置：";
        public const string TITLE_EXCEL_TEMPLATE = "Excelテンプレートファイル：";

        #endregion

        #region [フィルタ用文字列]

        /// <summary>
        /// Filter strings use the file dialog format of description|pattern pairs joined by |. The
        /// concatenation forms one string with two choices, *.csv as filter index 1 and *.txt as
        /// index 2.
        /// </summary>
        public const string FILTER_TXT = "カンマ区切りテキストファイル(*.csv)|*.csv|" + "タブ区切りテキストファイル(*.txt)|*.txt";
        public const string FILTER_XLSXT = "Excelテンプレート(*.xltx)|*.xltx|" + "Excel 97-2003 テンプレート(*.xlt)|*.xlt";
        public const string FILTER_XLSX = "Excelブック(*.xlsx)|*.xlsx|" + "Excel 97-2003 ブック(*.xls)|*.xls";
        public const string FILTER_HTML = "HTMLファイル(*.html)|*.html";
        #endregion

        #region [メッセージ定数]

        /// <summary>
        /// These two messages cover the margin checks at both limits: margins too large for the
        /// paper size and margins too small.
        /// </summary>
        public const string STR_BLANK_MAX_LIMIT = "用紙サイズに対して余白のサイズが大きすぎます。再設定をして下さい。";
        public const string STR_BLANK_MIN_LIMIT = "余白のサイズが小さすぎます。再設定をして下さい。";

        public const string STR_INVALID_GROUP_HEADER = "ヘッダーにするグループ項目を設定してください。";
        public const string STR_INVALID_FEED_PAGE = "改ページ対象にする集計項目を設定してください。";

        public const string STR_QUESTION_INIT = "設定を初期化します。よろしいですか？";
        /// <summary>
        /// Format string whose {0} receives the error details, shown after a blank line made by the
        /// two line breaks.
        /// </summary>
        public const string STR_ERROR_EXCEPTION = "システム上の問題が検出されたため、PDF出力に失敗しました。\r\n\r\n{0}";

        #endregion
    }
}
