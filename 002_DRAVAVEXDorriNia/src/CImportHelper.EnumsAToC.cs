/*
 * Declares nested enums in CImportHelper for import and table settings: where added words go,
 * kinds of cross-table aided information, chart placement, sum direction, the active form, button
 * class kinds, button selection modes and chart types. Every enum except EChartType gives each
 * member an explicit value, so reordering those members does not change their numbers. EChartType
 * numbers its members implicitly in declaration order.
 */
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    //---------------------------------------
    // インポートヘルパ定義情報 (先頭の列挙型 EA..ECh; members taken from their callers)
    //---------------------------------------
    public partial class CImportHelper
    {
        // 文字列付加の方法
        public enum EAddWordHandle
        {
            /// <summary>
            /// Because this member is 0, it is the value of a newly created EAddWordHandle field
            /// before anything is assigned.
            /// </summary>
            ADD_WORD_HANDLE_ADD_TO_NONE = 0,    // 付加しない
            ADD_WORD_HANDLE_ADD_TO_HEAD = 1,    // 先頭に付加
            ADD_WORD_HANDLE_ADD_TO_TAIL = 2,    // 末尾に付加
        }

        // クロス集計表の補助情報の種別
        public enum EAidedType
        {
            /// <summary>
            /// Values 0..9 are consecutive, so a new kind of aided information can be appended as
            /// 10 without renumbering the others.
            /// </summary>
            AIDEDTYPE_TABLE = 0,        // 表
            AIDEDTYPE_ROW = 1,          // 行
            AIDEDTYPE_COLUMN = 2,       // 列
            AIDEDTYPE_ROWITEM = 3,      // 行項目
            AIDEDTYPE_COLUMNITEM = 4,   // 列項目
            AIDEDTYPE_TITLE = 5,        // タイトル
            AIDEDTYPE_TGTDATA = 6,      // 対象データ
            AIDEDTYPE_VIEWMODE = 7,     // 表示モード (リスト集計表)
            AIDEDTYPE_SUMKEY_COUNT = 8, // 集計キーの数 (リスト集計表)
            AIDEDTYPE_SUMKEY_POSITION = 9, // 集計キーの位置 (リスト集計表)
        }

        // グラフ配置モード
        public enum EArrangeChart
        {
            /// <summary>
            /// EC_NORMAL is 0, so it is the default placement of an unassigned EArrangeChart.
            /// </summary>
            EC_NORMAL = 0,      // 集計表と並べて表示
            EC_FLOATING = 1,    // 移動可能
            EC_FULL = 2,        // 全画面
        }

        // 集計欄の表示モード(集計項目表示方向)
        public enum EArrangeSum
        {
            /// <summary>
            /// Even values mean row direction and odd values mean column direction, so value &amp;
            /// 1 gives the direction; for example, 3 (eSentenceSumColumnAndRow) &amp; 1 = 1 means
            /// column direction.
            /// </summary>
            eSumRowAndColumn = 0,           // 行方向
            eSumColumnAndRow = 1,           // 列方向
            eSentenceSumRowAndColumn = 2,   // 文章集計 行方向
            eSentenceSumColumnAndRow = 3,   // 文章集計 列方向
        }

        // アクティブなフォーム
        public enum EAvtiveForm
        {
            /// <summary>
            /// The enum name is used as spelled. Values 0..9 each stand for one form, and IMPORT
            /// (0) is the default.
            /// </summary>
            IMPORT = 0,         // 取込
            CROSS = 1,          // クロス集計表
            LIST = 2,           // 一覧表
            CHART = 3,          // グラフ
            PRINT = 4,          // 印刷
            TITLE = 5,          // タイトル
            SETTING = 6,        // 設定
            CUSTOM_SETTING = 7, // カスタム設定
            EXTRACTION = 8,     // 抽出
            SEARCH = 9,         // 検索
        }

        // ボタンクラスの種類
        public enum EBtnClassType
        {
            /// <summary>
            /// BTNCLSTYP_NORMAL (0) is the default. The other five values are the special button
            /// classes.
            /// </summary>
            BTNCLSTYP_NORMAL = 0,       // ユーザが作った列
            BTNCLSTYP_VIRTUAL = 1,      // 仮想ボタン
            BTNCLSTYP_TOTAL = 2,        // 総集計
            BTNCLSTYP_SUBTOTAL = 3,     // 中間集計
            BTNCLSTYP_SENKYO_KU = 4,    // 選挙区ボタン
            BTNCLSTYP_SSENKYO_KU = 5,   // 小選挙区ボタン
        }

        // ボタンクラスの選択モード
        public enum EBtnSelMode
        {
            /// <summary>
            /// Only two modes exist, 0 and 1.
            /// </summary>
            BTNSELMODE_NORMAL = 0,      // 通常
            BTNSELMODE_EXCLUSION = 1,   // 除外
        }

        // ボタン選択の種類
        public enum EBtnSelType
        {
            /// <summary>
            /// eSelDataSelAll is 0 and is the default selection type.
            /// </summary>
            eSelDataSelAll = 0,     // データ選択(すべて)
            eSelDataSelOnly = 1,    // データ選択(そのボタンのみ)
        }

        // グラフの種類
        public enum EChartType
        {
            /// <summary>
            /// Members get implicit values 0..30 in this order, for example NI_CHTTYPE_2D_LINE =
            /// 10, NI_CHTTYPE_3D_BARSTANDARD = 17 and NI_CHTTYPE_2D_BUBBLE = 30. Inserting or
            /// moving a member renumbers every member after it.
            /// </summary>
            NI_CHTTYPE_2D_BARSTANDARD,
            /// <summary>
            /// ROTXY members are odd among the 2D bars (1, 3, 5, 7, 9) but even among the 3D bars
            /// (18, 20, 22), so no single parity test picks them out.
            /// </summary>
            NI_CHTTYPE_2D_BARSTANDARD_ROTXY,
            NI_CHTTYPE_2D_BARSTACK,
            NI_CHTTYPE_2D_BARSTACK_ROTXY,
            NI_CHTTYPE_2D_BARDEVIATION,
            NI_CHTTYPE_2D_BARDEVIATION_ROTXY,
            NI_CHTTYPE_2D_BARDEVIATIONSTACK,
            NI_CHTTYPE_2D_BARDEVIATIONSTACK_ROTXY,
            NI_CHTTYPE_2D_BARCOMPOSIT,
            NI_CHTTYPE_2D_BARCOMPOSIT_ROTXY,
            NI_CHTTYPE_2D_LINE,
            NI_CHTTYPE_2D_PIE,
            NI_CHTTYPE_2D_DOUGHNUT,
            NI_CHTTYPE_2D_CONCNTRC,
            NI_CHTTYPE_2D_AREA,
            NI_CHTTYPE_2D_AREA_COMPO,
            NI_CHTTYPE_2D_BAR_LINE,
            NI_CHTTYPE_3D_BARSTANDARD,
            NI_CHTTYPE_3D_BARSTANDARD_ROTXY,
            NI_CHTTYPE_3D_BARSTACK,
            NI_CHTTYPE_3D_BARSTACK_ROTXY,
            NI_CHTTYPE_3D_BARCOMPOSIT,
            NI_CHTTYPE_3D_BARCOMPOSIT_ROTXY,
            NI_CHTTYPE_3D_LINE,
            NI_CHTTYPE_3D_PIE,
            NI_CHTTYPE_3D_DOUGHNUT,
            NI_CHTTYPE_3D_CONCNTRC,
            NI_CHTTYPE_2D_RADAR,
            NI_CHTTYPE_2D_PARETO,
            NI_CHTTYPE_2D_SCATTERPLOT,
            NI_CHTTYPE_2D_BUBBLE,
        }
    }
}
