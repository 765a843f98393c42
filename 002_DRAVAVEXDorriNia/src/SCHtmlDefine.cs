/*
 * Supplies the fixed text used to build a set of HTML detail pages declared as Shift_JIS: markup
 * fragments, CSS class names, composite format strings, Japanese item labels, output folder names
 * and page file names. Most members are plain constants that other code reads. A small set of
 * static helpers turns values into text ready for a page. HtmlEncode escapes markup and keeps
 * spaces visible, GetRelativePath and GetCSSFileLinkPath build forward-slash links by adding one
 * ".." per folder layer, and CreateJobFolderName strips a base path to produce an encoded folder
 * label. CreateTable turns a label-to-value dictionary into a two-column table object, and
 * ChangeAttributes walks a folder tree clearing read-only flags. The class holds no mutable state,
 * so the helpers need no set-up and have no required call order.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Web;
using System.Text.RegularExpressions;
using System.Text;


namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// ＨＴＭＬ定義
	/// </summary>
	public static class SCHtmlDefine
	{
		/// <summary>
		/// スケジュール情報
		/// </summary>
		public struct SScheduleInfo
		{
			/// <summary>ＩＤ</summary>
			public UInt64	unID;
			/// <summary>スケジュール名</summary>
			public string	strName;
		}

		#region Html(絵コンテ)部品に関する文字列定義
		/// <summary>文字コード</summary>
		public const string	STR_CHARSET_SHIFT_JIS					= "shift_jis";
		/// <summary>ＩＤフォーマット</summary>
		public const string	STR_ID_FORMAT							= "0000";

		/// <summary>「＜」</summary>
		public const string	STR_OPEN_PARENTHESES					= "<";
		/// <summary>「＞」</summary>
		public const string	STR_CLOSE_PARENTHESES					= ">";
		/// <summary>「 class = "{0}"」</summary>
		public const string	STR_CLASS								= " class = \"{0}\"";
		/// <summary>「 id = "{0}"」</summary>
		public const string	STR_ID									= " id = \"{0}\"";
		/// <summary>「 border = "{0}"」</summary>
		public const string	STR_BORDER								= " border = \"{0}\"";	
		/// <summary>「改行」</summary>
		public const string	STR_CRLF								= "\r\n";				

		/// <summary>「<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.01 Transitional//EN" "http://www.w3.org/TR/html4/loose.dtd">」</summary>
		public const string	STR_DOCTYPE_TRANSITIONAL				= "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://www.w3.org/TR/html4/loose.dtd\">";

		/// <summary>「<html lang="ja">」</summary>
		public const string	STR_START_HTML							= "<html lang=\"ja\">";
		/// <summary>「</html>」</summary>
		public const string	STR_END_HTML							= "</html>";

		/// <summary>「<head>」</summary>
		public const string	STR_START_HEAD							= "<head>";
		/// <summary>「</head>」</summary>
		public const string	STR_END_HEAD							= "</head>";

		/// <summary>「<meta http-equiv = "content-type" content = "text/html; charset=Shift_JIS">」</summary>
		public const string	STR_META_CHARSET						= "<meta http-equiv = \"content-type\" content = \"text/html; charset = Shift_JIS\">";
		/// <summary>「<meta http-equiv = "content-Style-Type" content = "text/css" />」</summary>
		public const string	STR_META_CSS_TYPE						= "<meta http-equiv = \"content-Style-Type\" content = \"text/css\">";
		/// <summary>「<link rel = "stylesheet" type = "text/css" href = "{0}"/>」</summary>
		public const string	STR_LINK_REL							= "<link rel = \"stylesheet\" type = \"text/css\" href = \"{0}\">";
		/// <summary>「<title>」</summary>
		public const string	STR_START_TITLE							= "<title>";
		/// <summary>「</title>」</summary>
		public const string	STR_END_TITLE							= "</title>";

		/// <summary>「body」</summary>
		public const string	STR_START_BODY							= "body";
		/// <summary>「</body>」</summary>
		public const string	STR_END_BODY							= "</body>";

		/// <summary>「p」</summary>
		public const string	STR_P									= "p";
		/// <summary>「</p>」</summary>
		public const string	STR_END_P								= "</p>";
		/// <summary>「<br>」</summary>
		public const string	STR_BR									= "<br>";
		/// <summary>「<img src>」</summary>
		public const string	STR_IMG_SRC								= "<img src>";

		/// <summary>「frameset」</summary>
		public const string	STR_FRAMESET							= "frameset";
		/// <summary>「</frameset>」</summary>
		public const string	STR_END_FRAMESET						= "</frameset>";
		/// <summary>「frame」</summary>
		public const string STR_FRAME								= "frame";

		/// <summary>「 」</summary>
		public const string STR_NDSP								= " ";
		/// <summary>「&nbsp;」</summary>
		public const string STR_AMP_NDSP							= "&nbsp;";	

		#endregion


		#region ディレクトリ階層深さ、ファイルパス

		/// <summary>バックスラッシュ</summary>
		public const string	STR_BACK_SLASH							= "\\";
		/// <summary>スラッシュ</summary>
		public const string	STR_SLASH								= "/";
		
		/// <summary>コンマ</summary>
		public const char	CHAR_COMMA								= ',';
		/// <summary>タブ</summary>
		public const char	CHAR_TAB								= '\t';
		/// <summary>復帰</summary>
		public const char	CHAR_CR									= '\r';
		/// <summary>改行</summary>
		public const char	CHAR_LF									= '\n';
		/// <summary>NULL</summary>
		public const char	CHAR_NULL								= '\0';

		/// <summary>著作権文字列</summary>
		public const string	STR_COPYRIGHT							= "Copyright &copy 2012 Sample Systems Inc.";
		/// <summary>処理内容詳細</summary>
		public const string	STR_DETAILLIST							= "処理内容詳細";
		/// <summary>製品名</summary>
		public const string	STR_PRODUCT_NAME						= "DataNature Smart";	
		#endregion
		
		#region クラス名
		/// <summary>クラス名：DetailList</summary>
		public const string	STR_CLASSNAME_DETAILLIST				= "DetailList";		
		/// <summary>クラス名：Title</summary>
		public const string STR_CLASSNAME_TITLE						= "Title";
		/// <summary>クラス名：Contentslist</summary>
		public const string STR_CLASSNAME_CONTENTSLIST				= "Contentslist";
		/// <summary>クラス名：Lhead</summary>
		public const string	STR_CLASSNAME_LHEAD						= "Lhead";
		/// <summary>クラス名：Rhead</summary>
		public const string	STR_CLASSNAME_RHEAD						= "Rhead";
		/// <summary>クラス名：Caption</summary>
		public const string	STR_CLASSNAME_CAPTION					= "Caption";
		/// <summary>クラス名：Footer</summary>
		public const string STR_CLASSNAME_FOOTER					= "Footer";
		/// <summary>クラス名：TemplateSetting</summary>
		public const string	STR_CLASSNAME_TEMPLATE_SETTING			= "TemplateSetting";
		/// <summary>クラス名：WebBtnSetting</summary>
		public const string	STR_CLASSNAME_WEBBTN_SETTING			= "WebBtnSetting";
		/// <summary>クラス名：CopyRight</summary>
		public const string	STR_CLASSNAME_COPYRIGHT					= "CopyRight";
		#endregion

		#region 書式文字列
		/// <summary>ジョブＩＤ</summary>
		public const string	STR_FORMAT_JOB_ID						= "{0}";
		/// <summary>クラス名</summary>
		public const string	STR_FORMAT_CLASS_NAME					= "{0}";	
		/// <summary>リンク先</summary>
		public const string	STR_FORMAT_JOB_LINK_TARGET				= "#{0}";
		/// <summary>ジョブバック処理番号</summary>
		public const string	STR_FORMAT_JOB_CONTANTS_ID				= "{0}-{1}";
		/// <summary>ジョブバック処理番号</summary>
		public const string	STR_FORMAT_JOB_CONTANTS_ID_OPTION		= "{0}";
		/// <summary>リンク先ジョブバック処理</summary>
		public const string	STR_FORMAT_JOB_CONTANTS_LINK_TARGET		= "#{0}-{1}";
		/// <summary>リンク先ジョブバック処理</summary>
		public const string	STR_FORMAT_JOB_CONTANTS_LINK_TARGET_OPTION	= "#{0}";
		/// <summary>ジョブバック処理バックへのリンク</summary>
		public const string	STR_FORMAT_JOB_SCEDULE_CONTANTS_LINK_TARGET	= "detail.html#{0}";
		/// <summary>スケジュールからジョブへのリンク</summary>
		public const string	STR_FORMAT_SCEDULE_TO_JOB_LINK_TARGET	= "{0}#{1}";
		/// <summary>指定したジョブへのリンク</summary>
		public const string	STR_FORMAT_TO_JOB_LINK_TARGET			= "{0}#{1}";
		/// <summary>n桁ゼロ埋め数字</summary>
		public const string	STR_FORMAT_NUMBER						= "{0:D4}";
		/// <summary>n桁ゼロ埋め数字</summary>
		public const string	STR_FORMAT_COLUMN_COUNT					= "{0:D4}";
		/// <summary>Ｈ１タイトル</summary>
		public const string	STR_FORMAT_H1_TITLE						= "-{0}-";
		/// <summary>Ｈ２タイトル</summary>
		public const string	STR_FORMAT_H2_TITLE						= "-{0}-";
		/// <summary>出力項目数</summary>
		public const string	STR_FORMAT_EXPORT_COLUMNS				= "出力項目数:{0}項目";
		/// <summary>処理対象項目数</summary>
		public const string	STR_FORMAT_PROC_TARGET_ITMES			= "処理対象項目数:{0}項目";
		/// <summary>集計対象項目数</summary>
		public const string	STR_FORMAT_CALC_TARGET_ITMES			= "集計対象項目数:{0}項目";
		/// <summary>変数名</summary>
		public const string	STR_FORMAT_VALIABLE_INFO				= "${0:D3}";
		/// <summary>生成列</summary>
		public const string	STR_FORMAT_MAKE_COL						= "{0:D3}列目";
		/// <summary>出力列</summary>
		public const string	STR_FORMAT_OUTPUT_COL					= "{0:D3}列目";
		/// <summary>処理名表記用</summary>
		public const string STR_FORMAT_PROCESS_NUMBER				= "Data{0:D3}_{1:D2}";
		/// <summary>キー名</summary>
		public const string STR_FORMAT_KEY_NAME						= "{0}{1:D2}";
		/// <summary>処理名</summary>
		public const string	STR_FORMAT_CLEANS_PROC_NO				= "処理{0:D2}";
		/// <summary>ジョブ名</summary>
		public const string	STR_FORMAT_JOBNAME						= "＜{0}＞";
		#endregion

		#region 各画面リンク名称
		/// <summary>先頭へ</summary>
		public const string	STR_TO_TOP								= "先頭へ";
		#endregion

		#region 項目名の文字列定義
		/// <summary>ジョブ名</summary>
		public const string	STR_JOB_NAME							= "ジョブ名";
		/// <summary>属性</summary>
		public const string	STR_ATTRIBUTE							= "属性";
		/// <summary>削除不可</summary>
		public const string	STR_NOT_DELETE							= "削除不可";
		/// <summary>一般</summary>
		public const string	STR_GENERAL								= "一般";
		/// <summary>処理方法</summary>
		public const string	STR_CONTANTS_TYPE						= "処理方法";
		/// <summary>基ファイル</summary>
		public const string	STR_PATH_SOUCE							= "基ファイル";
		/// <summary>項目行の有無</summary>
		public const string	STR_COLUMN_EXISTS						= "項目行の有無";
		/// <summary>連結用ファイル</summary>
		public const string	STR_PATH_APPEND							= "連結用ファイル";
		/// <summary>データ開始位置</summary>
		public const string STR_START_DATA_RECORD					= "データ開始位置";
		/// <summary>マスターファイル</summary>
		public const string	STR_PATH_MASTER							= "マスターファイル";
		/// <summary>出力ファイル</summary>
		public const string	STR_PATH_EXPORT							= "出力ファイル";
		/// <summary>作成日</summary>
		public const string	STR_CREATE_DATE_TIME					= "作成日";
		/// <summary>更新日</summary>
		public const string	STR_UPDATE_DATE_TIME					= "更新日";
		/// <summary>関連付け項目</summary>
		public const string	STR_RELATED_ITEM						= "関連付け項目";
		/// <summary>項目</summary>
		public const string	STR_ITEM_NAME							= "項目名";
		/// <summary>処理方法</summary>
		public const string	STR_MACHING_KIND						= "処理方法";
		/// <summary>並び替え</summary>
		public const string	STR_EXPORT_ORDER						= "並び替え";
		/// <summary>出力項目</summary>
		public const string	STR_SELECT_ITEM							= "出力項目";
		/// <summary>No</summary>
		public const string	STR_NUMBER								= "No";
		/// <summary>グループ名</summary>
		public const string	STR_GROUP								= "グループ名";
		/// <summary>種類</summary>
		public const string	STR_KIND								= "種類";
		/// <summary>項目番号</summary>
		public const string	STR_ITEM_NUMBER							= "項目番号";
		#endregion

		#region パス
		/// <summary>上の階層へのパス</summary>
		public const string	STR_UPPER_LAYER_PATH					= "..";
		/// <summary>拡張子HTML</summary>
		public const string	STR_EXTENSION_HTML						= ".html";
		/// <summary>項目名称が取得出来ません</summary>
		public const string	STR_ERR_CAN_NOT_GET_ITEM_NAME			= "項目名称が取得出来ません";
		/// <summary>フォルダ名</summary>
		public const string	STR_FOLDER_NAME							= "フォルダ名";
		#endregion

		/// <summary>する</summary>
		public const string	STR_DO									= "する";
		/// <summary>しない</summary>
		public const string	STR_NONE								= "しない";
		/// <summary>処理対象項目</summary>
		public const string	STR_TITLE_PROC_TARGET_ITEM				= "処理対象項目";
		/// <summary>集計対象項目</summary>
		public const string	STR_TITLE_CALC_TARGET_ITEM				= "集計対象項目";

		/// <summary>区切り文字</summary>
		public const string	STR_DELIMITER_KIND						= "区切り文字";
		/// <summary>改行コード</summary>
		public const string STR_LINE_FEEDCODE_KIND					= "改行コード";
		/// <summary>最大出力ファイル数</summary>
		public const string	STR_MAX_EXPORT_FILE						= "最大出力ファイル数";
		/// <summary>出力ファイル作成方法</summary>
		public const string	STR_NAMING_KIND							= "出力ファイル作成方法";
		/// <summary>出力ファイル基準文字列</summary>
		public const string	STR_DEFAULT_FILE_NAME					= "出力ファイル基準文字列";
		/// <summary>出力フォルダ</summary>
		public const string	STR_EXPORT_FOLDER						= "出力フォルダ";
		/// <summary>集計結果レコード件数の出力</summary>
		public const string	STR_EXPORT_SUMMARY_COUNT				= "集計結果レコード件数の出力";

		/// <summary>制限なし</summary>
		public const string STR_NO_LIMIT_EXPORT_FILE				= "制限なし";

		/// <summary>実行プログラム</summary>
		public const string STR_EXCECUTE_PROGRAM					= "実行プログラム";
		/// <summary>パラメータ</summary>
		public const string STR_PARAMETER							= "パラメータ";
		/// <summary>リターンコード</summary>
		public const string	STR_RETURN_CODE							= "リターンコード";
		/// <summary>成功時のリターンコード</summary>
		public const string	STR_TITLE_RETURN_CODE_SUCCESS			= "成功時のリターンコード";
		/// <summary>失敗時のリターンコード</summary>
		public const string STR_TITLE_RETURN_CODE_ERROR				= "失敗時のリターンコード";
		/// <summary>説明</summary>
		public const string	STR_EXPLANTION							= "説明";
		/// <summary>取得できませんでした。</summary>
		public const string	STR_DEFAULT_STRING						= "取得できませんでした。";
		/// <summary>基ファイル情報</summary>
		public const string	STR_TITLE_CLEANSING_SETTING				= "基ファイル情報";
		/// <summary>生成列</summary>
		public const string	STR_TITLE_MAKE_COL						= "生成列";
		/// <summary>出力列</summary>
		public const string	STR_TITLE_OUTPUT_COL					= "出力列";
		/// <summary>加工条件ファイル</summary>
		public const string	STR_CLE_FILE							= "加工条件ファイル";
		/// <summary>基ファイル情報</summary>
		public const string	STR_TITLE_CLEANS_INFO					= "基ファイル情報";
		/// <summary>条件ファイル名</summary>
		public const string	STR_CONDITION_FILE_NAME					= "条件ファイル名";
		/// <summary>基ファイル名</summary>
		public const string	STR_CSV_FILE_NAME						= "基ファイル名";
		/// <summary>文字コード</summary>
		public const string	STR_CHAR_CODE							= "文字コード";
		/// <summary>項目名称行の扱い</summary>
		public const string	STR_ITEM_ROWS							= "項目名称行の扱い";
		/// <summary>項目名称行</summary>
		public const string	STR_ITEM_NAME_ROW						= "項目名称行";
		/// <summary>項目名称</summary>
		public const string	STR_ITEM_NAMES							= "項目名称";
		/// <summary>処理対象項目</summary>
		public const string	STR_TITLE_CLEANS_TARGET_ITEM			= "処理対象項目";
		/// <summary>対象項目</summary>
		public const string	STR_TARGET_ITEM							= "対象項目";
		/// <summary>処理名</summary>
		public const string	STR_PROCESS_NAME						= "処理名";
		/// <summary>処理内容</summary>
		public const string	STR_CLEANS_PROCESS_INFO					= "処理内容";
		/// <summary>データ置換</summary>
		public const string	STR_TITLE_DATA_REPLACE					= "データ置換設定";
		/// <summary>一致条件</summary>
		public const string	STR_REPLACE_MUCHING						= "一致条件";
		/// <summary>一致しなかった時の処理</summary>
		public const string	STR_REPLACE_NOTMUCHING					= "一致しなかった時の処理";
		/// <summary>特定文字</summary>
		public const string	STR_REPLACE_SP_CHAR						= "特定文字";
		/// <summary>検索文字</summary>
		public const string	STR_REPLACE_SEARCH_CHAR					= "検索文字";
		/// <summary>置換文字</summary>
		public const string	STR_REPLACE_CHANGE_CHAR					= "置換文字";
		/// <summary>置換種類</summary>
		public const string	STR_REPLACE_KIND						= "データ置換の種類";
		/// <summary>置換ファイル</summary>
		public const string	STR_REPLACE_FILE						= "データ置換設定ファイル";
		/// <summary>ランク</summary>
		public const string STR_TITLE_RANK							= "ランク設定";
		/// <summary>ランクの種類</summary>
		public const string	STR_RANK_TYPE							= "ランクの種類";
		/// <summary>最小値</summary>
		public const string	STR_RANK_MIN							= "最小値";
		/// <summary>未満の項目を加える</summary>
		public const string STR_RANK_IS_ADD_UNDER					= "未満の項目を加える";
		/// <summary>最大値</summary>
		public const string	STR_RANK_MAX							= "最大値";
		/// <summary>以上の項目を加える</summary>
		public const string STR_RANK_IS_ADD_OVER					= "以上の項目を加える";
		/// <summary>分割数</summary>
		public const string	STR_RANK_PARTISIONS						= "分割数";
		/// <summary>ランク名称</summary>
		public const string	STR_RANK_NAME							= "ランク名称";
		/// <summary>以上</summary>
		public const string	STR_RANK_OVER							= "以上";
		/// <summary>未満</summary>
		public const string	STR_RANK_UNDER							= "未満";
		/// <summary>ランク設定ファイル</summary>
		public const string	STR_RANK_FILE							= "ランク設定ファイル";
		/// <summary>期間</summary>
		public const string STR_TITLE_PERIOD						= "期間設定";
		/// <summary>数値データ</summary>
		public const string STR_PERIOD_NUMBER						= "数値データ";
		/// <summary>期間の種類</summary>
		public const string STR_PERIOD_TYPE							= "期間の種類";
		/// <summary>年度開始月</summary>
		public const string	STR_PERIOD_START_YEAR					= "年度開始月";
		/// <summary>締め日</summary>
		public const string	STR_PERIOD_CLOSED_DAY					= "締め日";
		/// <summary>表示形式の指定</summary>
		public const string	STR_PERIOD_WEEK_OUTPUT_TYPE				= "表示形式の指定";
		/// <summary>開始曜日の指定</summary>
		public const string	STR_PERIOD_START_MONTH					= "開始曜日の指定";
		/// <summary>第1週目の指定</summary>
		public const string	STR_PERIOD_START_WEEK					= "第1週目の指定";
		/// <summary>締め日の反映を行うか</summary>
		public const string	STR_PERIOD_REFLECT_CLOSE_DAY			= "締め日の反映を行うか";
		/// <summary>補助項目</summary>
		public const string STR_TITLE_ASSIST						= "補助項目";
		/// <summary>補助項目設定</summary>
		public const string STR_ASSIST_SETTING						= "補助項目設定";
		/// <summary>書き込みデータ</summary>
		public const string STR_ASSIST_WRITE_DATA					= "書き込みデータ";
		/// <summary>指定日</summary>
		public const string STR_ASSIST_THE_DATE						= "指定日";
		/// <summary>項目分割</summary>
		public const string	STR_TITLE_PARTISION						= "項目分割";
		/// <summary>分割の種類</summary>
		public const string	STR_PARTISION_TYPE						= "分割の種類";
		/// <summary>分割する桁数</summary>
		public const string	STR_PARTISION_FIGURE					= "分割する桁数";
		/// <summary>泣き別れが発生した場合の処理</summary>
		public const string	STR_PARTISION_TEARS						= "泣き別れが発生した場合の処理";
		/// <summary>分割文字</summary>
		public const string	STR_PARTISION_CHAR						= "分割文字";
		/// <summary>カンマで分割する</summary>
		public const string	STR_PARTISION_COMMA						= "カンマで分割する";
		/// <summary>分割列数</summary>
		public const string	STR_PARTISION_ROWS						= "分割列数";
		/// <summary>分割文字の対応</summary>
		public const string	STR_PARTISION_COPE						= "分割文字の対応";
		/// <summary>分割目</summary>
		public const string	STR_PARTISION_COUNT						= "分割目";
		/// <summary>項目結合</summary>
		public const string	STR_TITLE_CONNECT						= "項目結合";
		/// <summary>項目結合</summary>
		public const string	STR_CONNECT_ITEM						= "項目結合";
		/// <summary>結合内容</summary>
		public const string	STR_CONNECT_INFO						= "結合内容";
		/// <summary>日付計算</summary>
		public const string	STR_TITLE_CALC_DAY						= "日付計算";
		/// <summary>項目A対象列</summary>
		public const string	STR_CALC_DAY_TARGET_ROWA				= "項目A対象列";
		/// <summary>数値データA</summary>
		public const string	STR_CALC_DAY_NUMBER_A					= "数値データA";
		/// <summary>項目B対象列</summary>
		public const string	STR_CALC_DAY_TARGET_ROWB				= "項目B対象列";
		/// <summary>数値データB</summary>
		public const string	STR_CALC_DAY_NUMBER_B					= "数値データB";
		/// <summary>同日の計算</summary>
		public const string	STR_CALC_DAY_SAMEDAY					= "同日の計算";
		/// <summary>計算できない時</summary>
		public const string	STR_CALC_DAY_NOT_CALC					= "計算できない時";
		/// <summary>計算方法</summary>
		public const string	STR_CALC_DAY_TYPE						= "計算方法";
		/// <summary>日付項目同士の計算</summary>
		public const string	STR_CALC_DAY_TYPE_BOTH					= "日付項目同士の計算";
		/// <summary>日付項目と数値の計算</summary>
		public const string	STR_CALC_DAY_TYPE_OTHER					= "日付項目と数値の計算";
		/// <summary>演算子</summary>
		public const string	STR_CALC_DAY_TYPE_OPERATOR				= "演算子";
		/// <summary>指定方法</summary>
		public const string	STR_CALC_DAY_TYPE_TARGET				= "指定方法";
		/// <summary>年月日数を指定する</summary>
		public const string	STR_CALC_DAY_TYPE_NUMERIC				= "年月日数を指定する";
		/// <summary>数値項目を指定する</summary>
		public const string	STR_CALC_DAY_TYPE_ITEM					= "数値項目を指定する";
		/// <summary>単位</summary>
		public const string	STR_CALC_DAY_TYPE_UNIT					= "単位";
		/// <summary>時間計算</summary>
		public const string	STR_TITLE_CALC_TIME						= "時間計算";
		/// <summary>項目A対象列</summary>
		public const string	STR_CALC_TIME_TARGET_A					= "項目A対象列";
		/// <summary>項目B対象列</summary>
		public const string	STR_CALC_TIME_TARGET_B					= "項目B対象列";
		/// <summary>計算結果形式</summary>
		public const string	STR_CALC_TIME_RESULT					= "計算結果形式";
		/// <summary>計算できない時</summary>
		public const string	STR_CALC_TIME_NOT_CALC					= "計算できない時";
		/// <summary>数値計算</summary>
		public const string	STR_TITLE_CALC_NUMBER					= "数値計算";
		/// <summary>計算式</summary>
		public const string	STR_CALC_NUMBER_METHOD					= "計算式";
		/// <summary>計算できない時</summary>
		public const string	STR_CALC_NUMBER_NOT_CALC				= "計算できない時";
		/// <summary>クレンジング</summary>
		public const string STR_TITLE_CLEANSING						= "クレンジング";
		/// <summary>トリミング</summary>
		public const string	STR_CLEANSING_TRIMING					= "トリミング";
		/// <summary>全角文字/半角文字変換</summary>
		public const string	STR_CLEANSING_CHANGE_BYTS				= "全角文字/半角文字変換";
		/// <summary>ひらがな/カタカナ変換</summary>
		public const string	STR_CLEANSING_CHANGE_KANA				= "ひらがな/カタカナ変換";
		/// <summary>大文字/小文字変換</summary>
		public const string	STR_CLEANSING_CHANGE_LARGE_SMALL		= "大文字/小文字変換";
		/// <summary>無効データの排除</summary>
		public const string	STR_CLEANSING_INVALIDITY_DATA			= "無効データの排除";
		/// <summary>特定文字</summary>
		public const string	STR_CLEANSING_SP_CHAR					= "特定文字";
		/// <summary>日付項目の変換</summary>
		public const string	STR_CLEANSING_CHANGE_DAYS				= "日付項目の変換";
		/// <summary>区切り文字の追加</summary>
		public const string	STR_CLEANSING_ADD_FIELD_DELIMITER		= "区切り文字の追加";
		/// <summary>桁数</summary>
		public const string	STR_CLEANSING_FIGURES					= "桁数";
		/// <summary>追加する方向</summary>
		public const string	STR_CLEANSING_ADD_DIRECTION				= "追加する方向";
		/// <summary>追加する文字</summary>
		public const string	STR_CLEANSING_ADD_CHAR					= "追加する文字";
		/// <summary>出力列</summary>
		public const string	STR_TITLE_OUTPUT_ROW					= "出力列";
		/// <summary>列番号</summary>
		public const string	STR_COL_NUMBER							= "列番号";
		/// <summary>項目名</summary>
		public const string	STR_COL_NAME							= "項目名";
		/// <summary>列数：項目名</summary>
		public const string	STR_COL_NAME_FORMAT						= "{0}({1:D3}列目)";

		/// <summary>並び替え設定</summary>
		public const string STR_TITLE_FILE_SORT						= "並び替え設定";
		/// <summary>並べ替え方式</summary>
		public const string	STR_SORT_TYPE							= "並べ替え方式";
		/// <summary>方式1(少)</summary>
		public const string	STR_SORT_TYPE_LESS						= "方式1(少)";
		/// <summary>方式1(多)</summary>
		public const string	STR_SORT_TYPE_MORE						= "方式1(多)";
		/// <summary>割当メモリ量</summary>
		public const string	STR_USED_MEMORY							= "割当メモリ量";
		/// <summary>連番を出力する</summary>
		public const string	STR_OUTPUT_CONSECUTIVE_NUMBER			= "連番を出力する";
		/// <summary>リセットする項目を指定する</summary>
		public const string	STR_SELECT_RESET_ITEM					= "リセットする項目を指定する";
		/// <summary>リセットする優先順</summary>
		public const string	STR_RESET_ITEM_ORDER					= "リセットする優先順";
		/// <summary>優先順</summary>
		public const string	STR_PRIORITY							= "優先順";
		/// <summary>データ型</summary>
		public const string	STR_DATA_TYPE							= "データ型";
		/// <summary>文字型</summary>
		public const string	STR_STRING_TYPE							= "文字型";
		/// <summary>数値型</summary>
		public const string	STR_NUMERIC_TYPE						= "数値型";
		/// <summary>ソート指定</summary>
		public const string	STR_SORT_ORDER_TYPE						= "ソート指定";
		/// <summary>昇順</summary>
		public const string	STR_ASCENDING_TYPE						= "昇順";
		/// <summary>降順</summary>
		public const string	STR_DESCENDING_TYPE						= "降順";
		/// <summary>連番名称</summary>
		public const string	STR_SORT_ITEM_NAME						= "連番名称";

		/// <summary>項目フィルタ条件</summary>
		public const string	STR_ITEM_FILTER_STRING					= "フィルター条件";

		/// <summary>ファイル連結条件</summary>
		public const string	STR_ITEM_FILE_APPEND_RELATION			= "連結";

		/// <summary>テンプレートファイル</summary>
		public const string	STR_PATH_TEMPLATE						= "テンプレートファイル";
		/// <summary>Excel：テンプレートテーブル</summary>
		public const string	STR_TITLE_TEMPLATE_SETTING_TABLE		= "テンプレート毎の設定";
		/// <summary>Webボタン：テンプレートテーブル</summary>
		public const string	STR_TITLE_WEBBTN_SETTING_TABLE			= "Webボタンの設定";
		/// <summary>Excel、Webボタン：種別</summary>
		public const string	STR_TEMPLATE_KIND						= "種別";
		/// <summary>Excel：テンプレート名</summary>
		public const string	STR_TEMPLATE_NAME						= "テンプレート名";
		/// <summary>Excel：シート名</summary>
		public const string	STR_SHEET_NAME							= "シート名";
		/// <summary>Excel：行</summary>
		public const string	STR_ROW									= "行";
		/// <summary>Excel：列</summary>
		public const string	STR_COLUMN								= "列";
		/// <summary>パスワード</summary>
		public const string	STR_PASSWORD							= "読み取りパスワード";

		/// <summary>テーブル内スクロールに対応する</summary>
		public const string	STR_EXPORT_OPTION_TABLLE_SCROLL			= "テーブル内スクロール対応する";

		/// <summary>参照ファイル名</summary>
		public const string	STR_PATH_CSS							= "CSSファイル";

		/// <summary>データセレクター</summary>
		public const string	STR_WEB_REPORT_SELECTOR					= "データセレクター";

		/// <summary>条件入力欄を表示するか</summary>
		public const string	STR_DISP_CNDINPUTAREA					= "条件入力欄を表示する";

		/// <summary>条件指定方法</summary>
		public const string	STR_CNDAPPMETHOD						= "条件指定方法";

		/// <summary>事前指定条件ファイル</summary>
		public const string	STR_MASTER_FILE							= "選択条件ファイル";

		/// <summary>変数情報</summary>
		public const string	STR_TITLE_VALIABLE_INFO					= "変数情報";
		/// <summary>変数情報：変数名</summary>
		public const string	STR_VALIABLE_NAME						= "変数名";
		/// <summary>変数情報：値</summary>
		public const string	STR_VALIABLE_VALUE						= "値";
		/// <summary>型補正</summary>
		public const string	STR_VARIABLE_NOCHECK					= "型補正";
		/// <summary>型補正：ON</summary>
		public const string	STR_VARIABLE_NOCHECK_ON					= "×";
		/// <summary>型補正：OFF</summary>
		public const string	STR_VARIABLE_NOCHECK_OFF				= "○";

		/// <summary>機能ボタン：機能ボタン名</summary>
		public const string	STR_FUNC_BUTTON_NAME					= "機能ボタン名";
		/// <summary>機能ボタン：クライアントの機能を制御する</summary>
		public const string	STR_CONTROL_FUNC_BUTTON					= "クライアントの機能を制御する";

		/// <summary>機能ボタン設定詳細</summary>
		public const string	STR_TITLE_FUNCBUTTON_DETEAL				= "機能ボタン設定詳細";
		/// <summary>機能ボタン：設定内容</summary>
		public const string	STR_TITLE_FUNCBUTTON_SETTING				= "設定内容";
		/// <summary>画面名</summary>
		public const string	STR_WINDOW_NAME							= "画面名";
		/// <summary>ツールバー名</summary>
		public const string	STR_TOOLBAR_NAME						= "ツールバー名";
		/// <summary>データ定義画面</summary>
		public const string	STR_TOOLBAR_STRUCT						= "データ定義画面";
		/// <summary>ボタン画面</summary>
		public const string	STR_TOOLBAR_BUTTON						= "ボタン画面";
		/// <summary>クロス集計表</summary>
		public const string	STR_TOOLBAR_CROSS						= "クロス集計表";
		/// <summary>リスト集計表</summary>
		public const string	STR_TOOLBAR_LIST						= "リスト集計表";

		#region フォルダ名定義
		/// <summary>csvフォルダ名</summary>
		public const string	STR_FOLDER_CSV							= "csv";
		/// <summary>picフォルダ名</summary>
		public const string	STR_FOLDER_PIC							= "pic";
		/// <summary>Userフォルダ名</summary>
		public const string	STR_FOLDER_USER							= "User";
		/// <summary>Groupフォルダ名</summary>
		public const string	STR_FOLDER_GROUP						= "Group";
		/// <summary>FunctionButtonフォルダ名</summary>
		public const string	STR_FOLDER_FUNCTION_BUTTON				= "FunctionButton";
		/// <summary>DataFilterフォルダ名</summary>
		public const string	STR_FOLDER_DATA_FILTER					= "DataFilter";
		/// <summary>AutoFilterフォルダ名</summary>
		public const string	STR_FOLDER_AUTO_FILTER					= "AutoFilter";
		/// <summary>Extractフォルダ名</summary>
		public const string	STR_FOLDER_EXTRACT						= "Extract";
		/// <summary>Cleansingフォルダ名</summary>
		public const string	STR_FOLDER_CLEANSING					= "Cleansing";
		/// <summary>Summaryフォルダ名</summary>
		public const string	STR_FOLDER_SUMMARY						= "Summary";
		/// <summary>ETLフォルダ名</summary>
		public const string	STR_FOLDER_ETL							= "ETL";
		/// <summary>Appendフォルダ名</summary>
		public const string	STR_FOLDER_APPEND						= "Append";
		/// <summary>DataMatchingフォルダ名</summary>
		public const string	STR_FOLDER_DATA_MATCHING				= "DataMatching";
		/// <summary>FileAppendフォルダ名</summary>
		public const string	STR_FOLDER_FILE_APPEND					= "FileAppend";
		/// <summary>Excelフォルダ名</summary>
		public const string	STR_FOLDER_EXCEL						= "ExportExcel";
		/// <summary>DataNatureＬｉｇｈｔフォルダ名</summary>
		public const string	STR_FOLDER_DSF							= "ExportDataNature";
		/// <summary>Csvフォルダ名</summary>
		public const string	STR_FOLDER_EXPORT_CSV					= "ExportCsv";
		/// <summary>Pdfフォルダ名</summary>
		public const string	STR_FOLDER_PDF							= "ExportPDF";
		/// <summary>HTMLフォルダ名</summary>
		public const string	STR_FOLDER_HTML							= "ExportHTML";
		/// <summary>WEBレポートフォルダ名</summary>
		public const string	STR_FOLDER_WEB_REPORT					= "ExportWebReport";
		/// <summary>ExAppフォルダ名</summary>
		public const string	STR_FOLDER_EXAPP						= "ExApp";
		/// <summary>Scheduleフォルダ名</summary>
		public const string	STR_FOLDER_SCHEDULE						= "Schedule";
		/// <summary>TaskListフォルダ名</summary>
		public const string	STR_FOLDER_TASK_LIST					= "TaskList";
		/// <summary>リファレンスフォルダ名</summary>
		public const string	STR_FOLDER_VARIABLE						= "Valiable";
		/// <summary>オプションフォルダ名</summary>
		public const string	STR_FOLDER_OPTION						= "Option";
		/// <summary>環境フォルダ名</summary>
		public const string	STR_FOLDER_ENVIROMENT					= "Enviroment";
		/// <summary>サポートフォルダ名</summary>
		public const string	STR_FOLDER_SUPPORT						= "Support";
		/// <summary>全ジョブフォルダ名</summary>
		public const string	STR_FOLDER_ALL_JOB						= "AllJobList";	
		#endregion


		#region ファイル名定義
		/// <summary>フレーム表示用ファイル名</summary>
		public const string	STR_FILENAME_INDEX						= "index.html";
		/// <summary>左側検索リスト表示用ファイル名</summary>
		public const string	STR_FILENAME_LIST						= "list.html";
		/// <summary>右側詳細表示用ファイル名</summary>
		public const string	STR_FILENAME_DETAIL						= "detail.html";
		/// <summary>ＨＴＭＬファイル整形用ＣＳＳファイル名</summary>
		public const string	STR_FILENAME_SAMPLE_CSS					= "Sample.css";

		/// <summary>データクレンジング用一時ファイル名</summary>
		public const string	STR_FILENAME_CLEANSING_TEMP				= "DnCleansing.tmp";

		/// <summary>DataNature OnlieImageファイル名</summary>
		public const string STR_FILENAME_DNELOGO					= "DNS_logo_M.png"; 

		/// <summary>スケジュールファイル名</summary>
		public const string	STR_FILENAME_SCHEDULE					= "detail.html";

		/// <summary>ユーザ表示用ファイル名</summary>
		public const string	STR_FILENAME_USER_DETAIL				= "detail.html";
		/// <summary>グループ表示用ファイル名</summary>
		public const string	STR_FILENAME_GROUP_DETAIL				= "detail.html";
		/// <summary>ファンクションボタン表示用ファイル名</summary>
		public const string	STR_FILENAME_FUNC_BUTTON_DETAIL			= "detail.html";
		/// <summary>フィルタ設定表示用ファイル名</summary>
		public const string	STR_FILENAME_DATA_FILTER_DETAIL			= "detail.html";
		/// <summary>ワードフィルタ表示用ファイル名</summary>
		public const string	STR_FILENAME_AUTO_FILTER_DETAIL			= "detail.html";
		/// <summary>データ抽出設定表示用ファイル名</summary>
		public const string	STR_FILENAME_EXTRACT_DETAIL				= "detail.html";
		/// <summary>クレンジング表示用ファイル名</summary>
		public const string	STR_FILENAME_CLEANSING_DETAIL			= "detail.html";
		/// <summary>集計表示用ファイル名</summary>
		public const string	STR_FILENAME_DATA_MATCHING_DETAIL		= "detail.html";
		/// <summary>データ追加設定表示用用ファイル名</summary>
		public const string	STR_FILENAME_APPEND_DETAIL				= "detail.html";
		/// <summary>集計設定表示用ファイル名</summary>
		public const string	STR_FILENAME_SUMMARY_DETAIL				= "detail.html";
		/// <summary>ファイル連結設定表示用ファイル名</summary>
		public const string	STR_FILENAME_FILE_APPEND_DETAIL			= "detail.html";
		/// <summary>ExApp表示用ファイル名</summary>
		public const string	STR_FILENAME_EXAPP_DETAIL				= "detail.html";
		/// <summary>スケジュールタスク表示用ファイル名</summary>
		public const string	STR_FILENAME_SCHEDULE_DETAIL			= "detail.html";
		/// <summary>クレンジング表示用ファイル名</summary>
		public const string	STR_FILENAME_ETL_DETAIL					= "detail.html";

		/// <summary>ＤＳＦ出力表示用ファイル名</summary>
		public const string STR_FILENAME_DSF_DETAIL					= "detail.html";

		/// <summary>ＥＸＣＥＬ出力表示用ファイル名</summary>
		public const string STR_FILENAME_EXCEL_DETAIL				= "detail.html";

		/// <summary>ＣＳＶ出力表示用ファイル名</summary>
		public const string STR_FILENAME_CSV_DETAIL					= "detail.html";
		/// <summary>ＰＤＦ出力表示用ファイル名</summary>
		public const string STR_FILENAME_PDF_DETAIL					= "detail.html";

		/// <summary>ＨＴＭＬ出力表示用ファイル名</summary>
		public const string STR_FILENAME_HTML_DETAIL				= "detail.html";

		/// <summary>Ｗｅｂレポート出力表示用ファイル名</summary>
		public const string STR_FILENAME_WEB_REPORT_DETAIL			= "detail.html";


		#endregion


		#region 各種文字列

		/// <summary>
		/// ＨＴＭＬエンコードを行います
		/// </summary>
		/// <param name="strBefore">処理前文字列</param>
		/// <returns>ＨＴＭＬエンコード文字列</returns>
		public static string HtmlEncode(string strBefore)
		{
			// Null and empty input skip encoding and reach the return below unchanged, so a null
			// stays null for the caller and is not turned into "". For example, "a  b<c" becomes
			// "a&nbsp;&nbsp;b&lt;c": the angle bracket is escaped and each of the two spaces
			// becomes its own entity.
			if (!string.IsNullOrEmpty(strBefore))
			{
				// Encodes &, <, > and quotes first, then turns each plain space into &nbsp; so
				// runs of spaces survive HTML whitespace collapsing; reversing the order would
				// encode the & of &nbsp; into &amp;nbsp;.
				return (HttpUtility.HtmlEncode(strBefore).Replace(STR_NDSP, STR_AMP_NDSP));
			}
			// Reached only for null or "", which come back exactly as given. Callers that
			// concatenate the result can therefore still receive null.
			return strBefore;
		}

		/// <summary>
		/// パス(文字列)を相対パスに変換
		/// </summary>
		/// <param name="strBefore">変換前文字列</param>
		/// <returns>変換後文字列</returns>
		public static string ReplaceRelativePath(string strBefore)
		{
			// Turns every backslash into a forward slash so that Windows-style paths can be used
			// as URL paths in href and src attributes. For example, "..\css\Sample.css" becomes
			// "../css/Sample.css". Forward slashes already present are left as they are. A null
			// argument throws NullReferenceException because Replace is called on it directly.
			return (strBefore.Replace(STR_BACK_SLASH, STR_SLASH));
		}

		/// <summary>
		/// 条件・処理ファイルの読み取り属性を取得
		/// </summary>
		/// <param name="bReadOnly">読み取り属性 true:削除不可 false:一般</param>
		/// <returns>読み取り属性の文字列</returns>
		public static string GetAttribute(bool bReadOnly)
		{
			// Maps the read-only flag to its display label. true gives the 削除不可 text and false
			// gives 一般, so the two labels are the only possible results.
			return (bReadOnly ? STR_NOT_DELETE : STR_GENERAL);
		}

		/// <summary>スタイルシートを参照するページの種別（値はスタイルシートまでの層数）</summary>
		public enum ECSSFileType
		{
			/// <summary>
			/// A layer count of 1 means one ".." is put in front of the target. Once cast to int
			/// and passed to GetCSSFileLinkPath(int), this gives the link "../Sample.css".
			/// </summary>
			COMMON = 1,		// 共通（出力フォルダー直下の各種別フォルダーのページ）
		}

		/// <summary>ジョブ設定ページの階層（値はスタイルシートまでの層数）</summary>
		public enum ECSSHierarchy
		{
			/// <summary>
			/// Has the same count as ECSSFileType.COMMON, so it also resolves to "../Sample.css".
			/// The member name only identifies the page position; GetRelativePath reads nothing but
			/// the number.
			/// </summary>
			JOB_CONFIG = 1,	// ジョブ設定（種別フォルダーのページ）
		}

		/// <summary>出力・分割ページのパターン（値はスタイルシートまでの層数）</summary>
		public enum ECSSPathPattern
		{
			/// <summary>
			/// EXPORT and BUNKATSU share the value 1, so at runtime they are the same value.
			/// GetCSSFileLinkPath returns "../Sample.css" for either one.
			/// </summary>
			EXPORT = 1,		// 出力項目のページ
			/// <summary>
			/// Because it is numerically equal to EXPORT, a switch on ECSSPathPattern cannot list
			/// both as separate case labels. ToString on this value may also return either name.
			/// </summary>
			BUNKATSU = 1,	// 分割ページ（一覧）
		}

		/// <summary>リンクの種類（値はリンク元からの層数）</summary>
		public enum ELinkType
		{
			/// <summary>
			/// Means one layer, so a target such as "list.html" becomes "../list.html" when the
			/// value goes through GetRelativePath.
			/// </summary>
			CANNOT_USE_DATAVIEWER = 1,	// データビューアーを使わないリンク（種別フォルダーのページへ）
		}

		/// <summary>
		/// Typed entry point that casts the pattern to its layer count and delegates to the int
		/// overload. For both members defined here the result is "../Sample.css".
		/// </summary>
		public static string GetCSSFileLinkPath(ECSSPathPattern ePattern)
		{
			// The cast relies on each member's numeric value being its layer count. Changing an
			// enum value changes how many ".." segments the generated link receives.
			return GetCSSFileLinkPath((int)ePattern);
		}

		/// <summary>
		/// Typed counterpart of GetRelativePath(string, int). The link type's numeric value is used
		/// directly as the number of folders to climb.
		/// </summary>
		public static string GetRelativePath(string strFilePath, ELinkType eLinkType)
		{
			// With CANNOT_USE_DATAVIEWER the count is 1, so "detail.html" becomes
			// "../detail.html".
			return GetRelativePath(strFilePath, (int)eLinkType);
		}

		/// <summary>
		/// CSSファイルへのリンクパスを取得
		/// </summary>
        /// <param name="nLayerCount">実行ファイルフォルダから何層目に表示するか</param>
		/// <returns>CSSファイルへのリンクパス</returns>
		public static string GetCSSFileLinkPath(int nLayerCount)
		{
			// Delegates with the stylesheet file name as the target. For example, nLayerCount 2
			// gives "../../Sample.css" and 0 gives "Sample.css" unchanged.
			return (GetRelativePath(STR_FILENAME_SAMPLE_CSS, nLayerCount));
		}

		/// <summary>
		/// ファイルパスを相対パスに変換したものを取得
		/// </summary>
		/// <param name="strFilePath">ファイルパス</param>
		/// <param name="nLayerCount">相対パスの層数</param>
		/// <returns>相対パスに変換したファイル</returns>
		public static string GetRelativePath(string strFilePath, int nLayerCount)
		{
			// A count of zero still normalises separators, so "sub\page.html" comes back as
			// "sub/page.html" even though nothing is added in front. A negative count matches
			// neither this test nor the loop below, so the path is returned exactly as given,
			// backslashes included.
			if (0 == nLayerCount)
			{
				// This branch is needed because the loop below does not run for zero. Without it,
				// a zero-layer path would keep its backslashes while every other count produces
				// forward slashes.
				strFilePath = ReplaceRelativePath(strFilePath);
			}
			// Each pass climbs one folder. Positive counts skip the zero branch above, because the
			// Replace inside the loop already normalises the path on every pass.
			for (int i = 0; i < nLayerCount; i++)
			{
				// Path.Combine joins with the platform separator, and Replace turns that separator
				// into "/" on each pass. Trace for "Sample.css" with a count of 2: pass one gives
				// "..\Sample.css" and then "../Sample.css"; pass two gives "..\../Sample.css" and
				// then "../../Sample.css". If strFilePath is rooted, as in "C:\x.css",
				// Path.Combine returns it without the "..", so only the separators change. A null
				// path makes Path.Combine throw ArgumentNullException.
				strFilePath = ReplaceRelativePath(Path.Combine(STR_UPPER_LAYER_PATH, strFilePath));
			}
			// The result uses forward slashes whenever nLayerCount is zero or more, and it carries
			// exactly nLayerCount leading ".." segments unless the input was rooted.
			return (strFilePath);
		}
		#endregion

		#region 作図関連
		/// <summary>
		/// エラーメッセージをＨＴＭＬ本文に追加
		/// </summary>
		/// <param name="cHtml">ＨＴＭＬ</param>
		/// <param name="strErrMessage">エラーメッセージ</param>
		public static void SetErrorMessageOfHtml(CHtml cHtml, string strErrMessage)
		{
			// The message goes into the body as passed, and this method applies no HtmlEncode. Any
			// escaping of markup characters in the message has to happen before this call or
			// inside AddBodyString.
			cHtml.AddBodyString(strErrMessage);
		}

		/// <summary>
		/// プロパティ表示テーブルの作成
		/// </summary>
		/// <param name="diTableInfo">テーブルに格納する情報(名前、データ)</param>
		/// <param name="cTable">テーブルＤＯＭ</param>
		/// <returns>true:成功 false:失敗</returns>
		public static bool CreateTable(Dictionary<string, string> diTableInfo, out CTable cTable)
		{
			// The out table is assigned before the loop, so it is a fresh, non-null object even
			// when the dictionary is empty; in that case it simply has no rows. A null dictionary
			// throws at the Keys access below, after this assignment has already run.
			cTable = new CTable();
			// Rows appear in the order the dictionary enumerates its keys. For
			// Dictionary<TKey,TValue> that order is not part of the documented contract, so it is
			// worth checking here if the row sequence on the page matters.
			foreach (string strKey in diTableInfo.Keys)
			{
				// Each key gets a new row object, so one table row is made per key-value pair,
				// with no merging or skipping.
				CTableRow cRow = new CTableRow();
				// The key becomes the row's header cell, for example the 作成日 label, shown as the
				// name side of the property table.
				cRow.AddHeader(strKey);
				// The lookup uses a key that was just enumerated, so it cannot raise
				// KeyNotFoundException. The value is handed over as stored, including null or text
				// that has not been encoded.
				cRow.AddData(diTableInfo[strKey]);
				// The row is appended to the table in loop order, so the table's row count equals
				// the dictionary's entry count.
				cTable.Add(cRow);
			}
			// Always returns true. A failure shows up only as an exception, for example from a
			// null dictionary, never as a false result.
			return (true);
		}

		/// <summary>
		/// ジョブ用フォルダの作成
		/// </summary>
		/// <param name="strFullPath">フルパスのフォルダ名</param>
		/// <param name="strDefaultFolderPath">「詳細処理内容」へのパス</param>
		/// <returns>ジョブ用フォルダ名</returns>
		public static string CreateJobFolderName(string strFullPath, string strDefaultFolderPath)
		{
			// 結果
			string	strResult	= "";

			// A null or empty base path returns "" without reading strFullPath at all. Otherwise
			// the Replace below removes every occurrence of the base path, using an ordinal,
			// case-sensitive match and not only a leading one. In that case a null strFullPath
			// throws NullReferenceException.
			if (!string.IsNullOrEmpty(strDefaultFolderPath))
			{
				// フルパスのフォルダ名から「詳細処理内容」へのパスを除去し\\で文字列分割。
				var lstJobFile = new List<string>(strFullPath.Replace(strDefaultFolderPath, string.Empty).Split('\\'));

				// 要素が複数あることを確認
				if (1 < lstJobFile.Count)
				{
                    // 末尾を除き、先頭から順に「＼」＋文字列にして格納する。
					var stbJobFile = new StringBuilder();
					// Stops one short of the end, so the last segment is dropped. Trace with base
					// "C:\Out\詳細\" and full path "C:\Out\詳細\A\B\job": the remainder "A\B\job"
					// splits into ["A","B","job"]; the loop handles indexes 0 and 1 and builds
					// "\A\B", while "job" is left out.
					for (int nCount = 0; nCount < lstJobFile.Count - 1; nCount++)
					{
						// The separator is written before each segment, so the result starts with
						// "\" and never ends with one. An empty segment, for example from a
						// doubled backslash, adds a bare "\".
						stbJobFile.Append('\\');
						// Segments are appended without any encoding; escaping is applied once to
						// the whole assembled string on the next step.
						stbJobFile.Append(lstJobFile[nCount]);
					}
					// Encoding once at the end turns spaces in folder names into &nbsp; and
					// characters such as & into &amp;, while backslashes pass through unchanged.
					// For example, "\My Jobs" becomes "\My&nbsp;Jobs".
					strResult = HtmlEncode(stbJobFile.ToString());
				}
			}

			// Returns "" when the base path is empty, or when the remainder after removing the
			// base has no backslash and so splits into only one segment.
			return (strResult);
		}

		/// <summary>
		/// 指定フォルダ配下のファイル・フォルダの読み取り専用属性を解除します
		/// </summary>
		/// <param name="strDeletePath">標準出力ディレクトリ配下に含むフォルダのパス</param>
		public static void ChangeAttributes(string strDeletePath)
		{
			// The DirectoryInfo is used both to list subfolders and to read and write this
			// folder's own attributes at the end. If the folder does not exist, Directory.GetFiles
			// below throws DirectoryNotFoundException before anything is changed.
			var di = new DirectoryInfo(strDeletePath);

			// ファイルの読み取り専用属性を解除
			string[] strFiles = Directory.GetFiles(strDeletePath);
			foreach (string strFileName in strFiles)
			{
				// Directory.GetFiles already returns entries prefixed with strDeletePath. Taking
				// the file name and combining it with the folder again produces that same full
				// path.
				string strPath = Path.Combine(strDeletePath, Path.GetFileName(strFileName));
				// Skips an entry that disappeared between the listing and this point. Without the
				// check, File.GetAttributes would throw FileNotFoundException for it.
				if (File.Exists(strPath))
				{
					// Reads the full attribute set once, so the same value serves both the
					// read-only test and the masked write below.
					FileAttributes fileAttribute = File.GetAttributes(strPath);
					// Only files that carry ReadOnly are written to. Files that are already
					// writable get no SetAttributes call.
					if ((fileAttribute & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
					{
						// The mask clears just the ReadOnly bit. For example, ReadOnly|Archive
						// becomes Archive, and Hidden or System flags stay as they were.
						File.SetAttributes(strPath, fileAttribute & (~FileAttributes.ReadOnly));
					}
				}
			}

			// フォルダ内を再帰的に再検索
			foreach (var dir in di.GetDirectories())
			{
				// Works depth-first: each subfolder's files and nested folders are handled before
				// this folder's own attribute is changed in the step below. A folder is therefore
				// made writable only after everything inside it. Recursion depth equals the
				// nesting depth of the tree.
				ChangeAttributes(dir.FullName);
			}

			// フォルダのアクセス権を更新
			if ((di.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
			{
				// Assigning Directory on its own replaces the folder's whole attribute set.
				// Besides ReadOnly, any Hidden, System or Archive flag on the folder is cleared
				// too. Folders without ReadOnly are left untouched because of the test above.
				di.Attributes = FileAttributes.Directory;
			}
		}
		#endregion
	}
}
