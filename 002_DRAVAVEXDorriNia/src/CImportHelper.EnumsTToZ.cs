/*
 * Declares the enumerations nested in the partial class CImportHelper. They cover report kinds
 * from template management, kinds of template information, union-analysis result codes, and time
 * data and display formats. Layout settings are here too: unit scaling, text direction, alignment,
 * view mode and zoom kind. They hold only named constants; most take implicit values counted up
 * from the member before, so their order fixes their numbers. Several start at -1 as a default
 * marker, which keeps 0 on a real option. ETextAlign and EZoomKind carry EnumDisplayName
 * attributes and a TypeConverter pointing at EnumDisplayNameConverter.
 */
namespace DRAVAVEX.DorriNia
{
    using System.ComponentModel;

    //---------------------------------------
    // インポートヘルパ定義情報
    //---------------------------------------
    public partial class CImportHelper
    {
        // テンプレート管理ファイルにおける帳票種別
        public enum ETeikeiType
        {
            /// <summary>
            /// Implicit values from 0: the four basic kinds are 0 to 3, the chart kinds 4 to 6, the
            /// print kinds 7 to 12, the PDF kinds 13 to 18 and the two setting kinds 19 and 20.
            /// Inserting a member anywhere in this run renumbers every later member up to
            /// TEIKEI_LIST_SETTING.
            /// </summary>
            TEIKEI_CROSS,               // クロス集計表
            TEIKEI_LIST_TOTAL,          // 一覧表（人ごと合計）
            TEIKEI_LIST_TRANS,          // 一覧表（転記）
            TEIKEI_BUTTON,              // ボタン作成

            /// <summary>
            /// Each chart kind sits four above its plain counterpart (CROSS 0 to 4, LIST_TOTAL 1 to
            /// 5, LIST_TRANS 2 to 6), and TEIKEI_BUTTON at 3 has no chart form.
            /// </summary>
            TEIKEI_CHART_CROSS,         // クロス集計表（グラフ）
            TEIKEI_CHART_LIST_TOTAL,    // 一覧表（人ごと合計）（グラフ）
            TEIKEI_CHART_LIST_TRANS,    // 一覧表（転記）（グラフ）

            /// <summary>
            /// Print kinds 7 to 12 hold the three table kinds and then the three table-plus-chart
            /// kinds, each group in CROSS, LIST_TOTAL, LIST_TRANS order.
            /// </summary>
            TEIKEI_PRINT_CROSS,             // クロス集計表（印刷）
            TEIKEI_PRINT_LIST_TOTAL,        // 一覧表（人ごと合計）（印刷）
            TEIKEI_PRINT_LIST_TRANS,        // 一覧表（転記）（印刷）
            TEIKEI_PRINT_CHART_CROSS,       // クロス集計表＋グラフ（印刷）
            TEIKEI_PRINT_CHART_LIST_TOTAL,  // 一覧表＋グラフ（印刷）
            TEIKEI_PRINT_CHART_LIST_TRANS,  // 一覧表＋グラフ（印刷）

            /// <summary>
            /// The PDF kinds 13 to 18 repeat the print block's order exactly, so each PDF kind is
            /// its print kind plus 6, for example TEIKEI_PRINT_CROSS 7 and TEIKEI_PDF_CROSS 13.
            /// </summary>
            TEIKEI_PDF_CROSS,               // クロス集計表（ＰＤＦ）
            TEIKEI_PDF_LIST_TOTAL,          // 一覧表（人ごと合計）（ＰＤＦ）
            TEIKEI_PDF_LIST_TRANS,          // 一覧表（転記）（ＰＤＦ）
            TEIKEI_PDF_CHART_CROSS,         // クロス集計表＋グラフ（ＰＤＦ）
            TEIKEI_PDF_CHART_LIST_TOTAL,    // 一覧表＋グラフ（ＰＤＦ）
            TEIKEI_PDF_CHART_LIST_TRANS,    // 一覧表＋グラフ（ＰＤＦ）

            TEIKEI_CROSS_SETTING,       // クロス集計表（集計表設定用）
            TEIKEI_LIST_SETTING,        // 一覧表（人ごと合計）（集計表設定用）

            /// <summary>
            /// The explicit 100 restarts the count, so TEIKEI_LIST, TEIKEI_CROSSGRAPH and
            /// TEIKEI_LISTGRAPH are 101 to 103 and the block below continues from 104. Numbers 21
            /// to 99 have no name, and a cast from one of them yields an unnamed value.
            /// </summary>
            TEIKEI_PRINT = 100, // 全帳票種共通
            TEIKEI_LIST,        // 一覧表
            TEIKEI_CROSSGRAPH,  // クロスグラフ
            TEIKEI_LISTGRAPH,   // 一覧グラフ

            // 019 (サーバー出力設定) が参照する帳票種別。上の種別に同じ意味のものがないもの。
            TOTAL_TABLE,                    // 集計表
            /// <summary>
            /// This is 105, right after TOTAL_TABLE at 104; the block runs on implicitly, one per
            /// member, up to 140 on its last line.
            /// </summary>
            SINGLE_LAYER_TOTAL_TABLE_NEW,   // 単階層集計表
            SPLIT_ATTRIBUTE,                // 属性分割
            SPLIT_KEYWORD,                  // キーワード分割
            SPLIT_ATTRIBUTE_NEW,            // 属性分割（新）
            SPLIT_KEYWORD_NEW,              // キーワード分割（新）
            DefineData,                     // 定義データ
            IUD,                            // 追加・更新・削除
            KAMOKU,                         // 科目
            HSB_OPT,                        // 横棒グラフ
            VSB_OPT,                        // 縦棒グラフ
            PIE_OPT,                        // 円グラフ
            SYUKEI,                         // 集計
            KIHON,                          // 基本
            SLIP,                           // 伝票
            /// <summary>
            /// NONE is 119, not 0, so an unset ETeikeiType field holds TEIKEI_CROSS (0) rather than
            /// NONE.
            /// </summary>
            NONE,                           // 種別なし
            ETYPE_B,                        // 表形式
            ETYPE_X,                        // クロス
            ETYPE_Z,                        // 集計表形式
            ETYPE_P1,                       // 年表(0)
            ETYPE_P2,                       // 年表(1)
            HYOJUN,                         // 標準
            TYPE_1,                         // タイプ1
            TYPE_SHEET,                     // シート
            FREE,                           // 自由形式
            COORDINATE,                     // 座標指定
            MASTER201,                      // マスター
            CSV,                            // CSV
            FIXED_LENGTH,                   // 固定長
            FREE_TABULATED_SHEET,           // 自由表
            EXPRESS,                        // 速報
            YELLOW_EXPRESS,                 // 速報（黄）
            TYPE_UPPER_TABLE,               // 上部表
            TYPE_UPPERLOWER_TABLE,          // 上下表
            TYPE_MULTITD_UPPERLOWER_TABLE,  // 複数列上下表
            COOP_LIST,                      // 【連携用】リスト一覧表
            /// <summary>
            /// This last member is 140. A kind appended after it takes 141 and moves no existing
            /// value, while one inserted above shifts every member below the insertion point.
            /// </summary>
            KDDIMOBILE_LIST,                // 【モバイル】リスト一覧表

        };

        // テンプレート管理ファイルにおける情報列挙型
        public enum ETemplateInfoKind
        {
            /// <summary>
            /// Implicit values 0 to 30 in declaration order, for example TEMPLATE_NAME 0,
            /// PRINT_DATE 12, FEED_ROW 20, VIEW_TYPE 26 and DEPARTMENT_MASTER_CMT 30.
            /// </summary>
            TEMPLATE_INFO_KIND_TEMPLATE_NAME,           // テンプレート名称
            TEMPLATE_INFO_KIND_SUM_FORM_COMMENT,        // 集計表コメント
            TEMPLATE_INFO_KIND_SUM_FORM_TITLE,          // 集計表タイトル
            TEMPLATE_INFO_KIND_HIERARCHY_NAME,          // 分類名称
            TEMPLATE_INFO_KIND_TARGET_DATA,             // 対象データ
            TEMPLATE_INFO_KIND_UNIT,                    // 単位
            TEMPLATE_INFO_KIND_CONDITION_NUMBER,        // 検索条件番号
            TEMPLATE_INFO_KIND_CALC_COLUMNS_LIST,       // 計算列一覧
            TEMPLATE_INFO_KIND_FEED_COLUMN,             // フィード列
            TEMPLATE_INFO_KIND_PAGE_NUMBER,             // ページ番号
            TEMPLATE_INFO_KIND_PAGE_COUNT,              // ページ数
            /// <summary>
            /// Each combined kind follows its parts: PAGE_NUMBER 9, PAGE_COUNT 10, then
            /// PAGE_NUMBER_COUNT 11. The print and file-update date/time trios at 12 to 14 and 15
            /// to 17 keep the same date, time, both order.
            /// </summary>
            TEMPLATE_INFO_KIND_PAGE_NUMBER_COUNT,       // ページ番号＋ページ数
            TEMPLATE_INFO_KIND_PRINT_DATE,              // 印刷年月日
            TEMPLATE_INFO_KIND_PRINT_TIME,              // 印刷時刻
            TEMPLATE_INFO_KIND_PRINT_DATETIME,          // 印刷年月日＋印刷時刻
            TEMPLATE_INFO_KIND_FILE_UPDATE_DATE,        // ファイル更新年月日
            TEMPLATE_INFO_KIND_FILE_UPDATE_TIME,        // ファイル更新時刻
            TEMPLATE_INFO_KIND_FILE_UPDATE_DATETIME,    // ファイル更新年月日＋時刻
            TEMPLATE_INFO_KIND_FILE_NAME,               // ファイル名
            TEMPLATE_INFO_KIND_FILE_PATH,               // ファイルパス
            TEMPLATE_INFO_KIND_FEED_ROW,                // 改ページ行 (007 印刷)
            TEMPLATE_INFO_KIND_FEED_ROW_START,          // 改ページ行（開始）
            TEMPLATE_INFO_KIND_FEED_ROW_END,            // 改ページ行（終了）
            TEMPLATE_INFO_KIND_AUTHOR1,                 // 集計者情報１
            TEMPLATE_INFO_KIND_AUTHOR2,                 // 集計者情報２
            TEMPLATE_INFO_KIND_AUTHOR3,                 // 集計者情報３
            TEMPLATE_INFO_KIND_VIEW_TYPE,               // 表示形式 (017 PDF)
            TEMPLATE_INFO_KIND_TEMPLATE_VERSION,        // テンプレートのバージョン (017 PDF)
            TEMPLATE_INFO_KIND_DEPARTMENT_MASTER_IDX,   // 部門マスタの番号 (017 PDF)
            TEMPLATE_INFO_KIND_DEPARTMENT_MASTER_NAME,  // 部門マスタの名称 (017 PDF)
            TEMPLATE_INFO_KIND_DEPARTMENT_MASTER_CMT,   // 部門マスタのコメント (017 PDF)

        };

        /* ユニオン解析における戻り値列挙型 */
        public enum EUnionAnalysisError
        {
            /// <summary>
            /// Values are explicit, with gaps at 4 and at 8 to 10. Casting one of those numbers
            /// gives an unnamed value whose ToString is just the digits, and only 0 means success,
            /// which is also what an unset field holds.
            /// </summary>
            UNION_ANALYSIS_ERR_SUCCESS = 0,                      // 正常終了
            UNION_ANALYSIS_ERR_INVALID_STRING = 1,               // 不正な入力文字列
            UNION_ANALYSIS_ERR_INVALID_DATA_TYPE = 2,            // 不正なデータタイプ
            UNION_ANALYSIS_ERR_EXCEPTION = 3,                    // 予期せぬ例外のキャッチ
            UNION_ANALYSIS_ERR_CONVERT_RC_FLDNO = 5,             // RCフィールド番号⇒項目ＩＤ変換エラー
            UNION_ANALYSIS_ERR_CONVERT_RC_FLDID = 6,             // 項目ＩＤ⇒RCフィールド番号変換エラー
            UNION_ANALYSIS_ERR_FUNC_GetDataSpec = 7,             // GetDataSpec関数エラー
            UNION_ANALYSIS_ERR_INVALID_DATA_KIND = 11,           // 不正なデータ型
            UNION_ANALYSIS_ERR_INVALID_FLDID = 12,               // 不正なIDバイナリ
            UNION_ANALYSIS_ERR_INVALID_UNION_SIZE = 13,          // ユニオン要素数エラー
            UNION_ANALYSIS_ERR_INVALID_STRUCTURE_INFO = 14       // 不正な都道府県名/市町村名構造体情報
        };

        //時特殊処理追加
        public enum ETimeDataForm
        {
            /// <summary>
            /// -1 marks the default, which keeps 0 on a real form: an unset field holds
            /// TIME_DATA_FORM_HHMMSS (0), not TIME_DATA_FORM_DEFAULT. The forms then run HHMM 1,
            /// MMSS 2, HH 3, MM 4, SS 5.
            /// </summary>
            TIME_DATA_FORM_DEFAULT = -1,                    // デフォルト
            TIME_DATA_FORM_HHMMSS,                          // 時分秒
            TIME_DATA_FORM_HHMM,                            // 時分
            TIME_DATA_FORM_MMSS,                            // 分秒
            TIME_DATA_FORM_HH,                              // 時
            TIME_DATA_FORM_MM,                              // 分
            TIME_DATA_FORM_SS,                              // 秒
        }

        //区切り文字
        public enum ETimeDelimiter
        {
            /// <summary>
            /// The same -1 default scheme: 0 is the colon style and 1 the style with hour, minute
            /// and second characters.
            /// </summary>
            TIME_DELIMITER_DEFAULT = -1,                    // デフォルト
            TIME_DELIMITER_COLON,                           // 00:00:00、 00:00
            TIME_DELIMITER_TIME_SECOND,                     // 00時00分00秒、 00時00分
        }

        //時表示形式(24時間表記/12時間表記)
        public enum ETimeFormType
        {
            /// <summary>
            /// -1 is the default, then AUTO is 0 and 24HOUR is 1, so an unset field reads as AUTO.
            /// </summary>
            TIME_FORM_TYPE_DEFAULT = -1,  // デフォルト
            TIME_FORM_TYPE_AUTO,          // 自動設定
            TIME_FORM_TYPE_24HOUR,        // 24時間表記
        }

        //時間表示形式（帳票）
        public enum ETimeDisplayForm
        {
            /// <summary>
            /// The explicit 0 matches what the implicit count would give, so HHMMSS is 0 and
            /// HHMMSS_AMPM 1. From HHMM at 2, each plain form has an even value and its AM/PM form
            /// the odd value after it: HHMM 2/3, 05M 4/5, 10M 6/7, 15M 8/9, 20M 10/11, 30M 12/13.
            /// </summary>
            TIME_DISPLAY_FORM_DEFAULT = -1,                 // デフォルト
            TIME_DISPLAY_FORM_HHMMSS = 0,                   // ００：００：００
            TIME_DISPLAY_FORM_HHMMSS_AMPM,                  // pm01：00：00                        
            TIME_DISPLAY_FORM_HHMM,                         // ００：００
            TIME_DISPLAY_FORM_HHMM_AMPM,                    // ００：００
            TIME_DISPLAY_FORM_HHMM_05M,                     // ００：００
            TIME_DISPLAY_FORM_HHMM_AMPM_05M,                // ００：００
            TIME_DISPLAY_FORM_HHMM_10M,                     // ００：００
            TIME_DISPLAY_FORM_HHMM_AMPM_10M,                // ００：００
            TIME_DISPLAY_FORM_HHMM_15M,                     // ００：００
            TIME_DISPLAY_FORM_HHMM_AMPM_15M,                // ００：００
            TIME_DISPLAY_FORM_HHMM_20M,                     // ００：００
            TIME_DISPLAY_FORM_HHMM_AMPM_20M,                // ００：００
            TIME_DISPLAY_FORM_HHMM_30M,                     // ００：００
            TIME_DISPLAY_FORM_HHMM_AMPM_30M,                // ００：００
            /// <summary>
            /// The explicit 14 is the next value after 13, so it leaves no gap. One more member
            /// inserted above would also take 14, and two names would share it, because MMSS does
            /// not move.
            /// </summary>
            TIME_DISPLAY_FORM_MMSS = 14                     // ００：００
        }

        //時間表示形式（帳票）設定単位
        public enum ETimeDisplayFormType
        {
            /// <summary>
            /// -1 is the default, then SAME_DATAFORM 0, 24HOUR 1, 12HOUR 2 and OPTION_FORM 3.
            /// </summary>
            TIME_DISPLAY_FORM_TYPE_DEFAULT = -1,            // デフォルト
            TIME_DISPLAY_FORM_TYPE_SAME_DATAFORM,           // データ項目のデータ形式と同設定
            TIME_DISPLAY_FORM_TYPE_24HOUR,                  // 24時間表記
            TIME_DISPLAY_FORM_TYPE_12HOUR,                  // 12時間表記
            TIME_DISPLAY_FORM_TYPE_OPTION_FORM              // オプション指定書式
        }

        //特殊処理追加ここまで

        //==============================================================
        // テンプレートにおけるバイナリ構造体定義
        //==============================================================
        //==============================================================
        //--------------------------------------------------------
        // タイトルの種別
        //--------------------------------------------------------
        public enum ETitleKind
        {
            /// <summary>
            /// Values start at 1, so 0, the value of an unset field, has no name in this enum.
            /// </summary>
            TK_STANDARD = 1,
            TK_HIERARCHY_LABEL = 2,
            TK_HIERARCHY_LABEL_ALL = 3,
        }

        //--------------------------
        // 単位調整区分の値一覧
        //--------------------------
        public enum EUnitAdjustment
        {
            /// <summary>
            /// NONE is explicitly 0, so the scales run THOUSAND 1, 10_THOUSAND 2, MILLION 3 and
            /// 100_MILLION 4, with -1 as the default marker.
            /// </summary>
            UNIT_ADJUST_DEFAULT = -1, // デフォルト
            UNIT_ADJUST_NONE = 0,     // 調整なし
            UNIT_ADJUST_THOUSAND,     // 千単位
            UNIT_ADJUST_10_THOUSAND,  // 万単位
            UNIT_ADJUST_MILLION,      // 百万単位
            UNIT_ADJUST_100_MILLION,  // 億単位
        }

        //-------------------------------
        // 文字列出力方向種別
        //-------------------------------
        #region 出力方向→出力位置に名称変更
        public enum ETextOrientation : uint
        {
            /// <summary>
            /// The type is uint-based and starts at 1, so the members are 1 to 5 and 0 has no name.
            /// Being unsigned, it has no negative default marker like the int enums here.
            /// </summary>
            TO_VERTICAL_LEFT_FACING = 1,     // 上から下へ向き左側
            TO_VERTICAL_RIGHT_FACING,        // 上から下へ向き右側
            TO_HORIZONTAL,                   // 左から右に向く（水平）
            TO_CUSTOM,                       // 任意
            TO_COLUMNAR                      // 任意（段組）
        };
        #endregion

        //-------------------------------
        // 文字列の水平位置
        //-------------------------------
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ETextAlign
        {
            /// <summary>
            /// 中央
            /// </summary>
            [EnumDisplayName("中央")]
            TEXT_ALIGN_CENTER,

            /// <summary>
            /// 左詰め
            /// </summary>
            [EnumDisplayName("左詰め")]
            TEXT_ALIGN_LEFT,

            /// <summary>
            /// 右詰め
            /// </summary>
            [EnumDisplayName("右詰め")]
            TEXT_ALIGN_RIGHT,
        }

        //-------------------------------
        // 文字表示モードの値一覧
        //-------------------------------
        public enum EViewMode : uint
        {
            /// <summary>
            /// Explicit uint values 0 to 5; HSM_MODE_UNKNOWN at 0 is also what an unset field
            /// holds.
            /// </summary>
            HSM_MODE_UNKNOWN = 0,       // 不明
            HSM_MODE_SETVIEW = 1,       // 設定内容
            HSM_MODE_SUMVIEW = 2,       // 集計表
            HSM_MODE_DATAVIEW = 3,      // リスト表
            HSM_MODE_FORECAST = 4,      // 帳票計算シミュレーション（予約）
            HSM_MODE_SORTVIEW = 5,      // 並べ替え（外部集計：入力順で固定）
        }

        //---------------------
        // 垂直位置のタイプ
        //---------------------
        public enum EVirticalAlign
        {
            /// <summary>
            /// -1 is the default, then TOP 0, CENTER 1 and BOTTOM 2.
            /// </summary>
            HSM_VALIGN_DEFAULT = -1,
            HSM_VALIGN_TOP,
            HSM_VALIGN_CENTER,
            HSM_VALIGN_BOTTOM
        };

        //---------------------
        // 値の表示位置
        //---------------------
        public enum EValuePosition
        {
            /// <summary>
            /// Implicit values 0 to 2, with Near as the value of an unset field.
            /// </summary>
            Near,       // 手前
            Center,     // 中央
            Far         // 奥
        }

        #region TE・DN間のクロスコール用定義
        //--------------------------
        // 監視対象種別の値一覧
        //--------------------------
        public enum EWatchTarget
        {
            /// <summary>
            /// Explicit 1 and 2 with no 0 member, so an unset field has no name.
            /// </summary>
            WATCHTARGET_BTNCLS = 1,     // ボタンクラス
            WATCHTARGET_BTN = 2,        // ボタン
        }
        #endregion

        #region 特殊処理追加

        //--------------------------
        // 期間子タイプの値一覧
        //--------------------------
        public enum ETermDateType : uint
        {
            /// <summary>
            /// uint values 0 to 6. HSM_TERMDATE_BOTTOM at 6 equals the number of members before it,
            /// which makes it the size of the 0 to 5 range.
            /// </summary>
            HSM_TERMDATE_THISYEAR = 0,      // 今年
            HSM_TERMDATE_LASTYEAR,          // 昨年
            HSM_TERMDATE_THISMONTH,         // 当月
            HSM_TERMDATE_LASTMONTH,         // 前月
            HSM_TERMDATE_TODAY,             // 今日
            HSM_TERMDATE_YESTERDAY,         // 昨日
            HSM_TERMDATE_BOTTOM,            // 期間子サイズ

        };

        #endregion

        #region 拡大縮小設定用の定義

        /// <summary>
        /// 紙サイズ設定時の拡大設定値の種別
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EZoomKind
        {
            /// <summary>
            /// 拡大・縮小率
            /// </summary>
            [EnumDisplayName("拡大・縮小率")]
            ZOOM_KIND_RATIO,

            /// <summary>
            /// ページに合わせて印刷
            /// </summary>
            [EnumDisplayName("ページに合わせて印刷")]
            ZOOM_KIND_PAGE,
        }

        #endregion
    }
}
