/*
 * Gathers the chart module's fixed numbers, its Japanese user-facing message texts and two static
 * color helpers; every member is const or static, so callers use them through the class name and
 * no instance state exists. ConvertTransPercentToAlphaLevel turns a transparency percentage into
 * an alpha byte by scaling it to 0..255, truncating, and subtracting from 255. For example, 40
 * gives 40 * 255 / 100 = 102.0, so the alpha is 255 - 102 = 153; 0 yields 255 (opaque) and 100
 * yields 0. GetReverseColor picks white or black text from the summed RGB channels of a background
 * color.
 */
using System.Drawing;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// グラフ系定数
    /// </summary>
    public class CChartConst {
        // 凡例色数最大
        public const int MAX_LEGEND_COLOR_COUNT = 36;
        // データ数の最大 AxisSource.GetDataCount
        public const int MAX_DATA_COUNT = 120;
        // 凡例パターン数棒・折線共通最大
        public const int MAX_LEGEND_BAR_LINE_COUNT = 36;

        // NAパターン数
        public const int NA_HATCH_COUNT = 53;

        // 多重グラフ最大 Pain用  未確定
        public const int MULTICHART_MAX_COUNT = 36;

        // 円グラフのRect伸ばし分
        public const int EXTENT_EXTRACT_HEIGHT = 5;

        // 2D積み上げグラフのSeries幅（バー幅）には10、1Dには2を指定して重ならない様
        public const int EXTENT_SERIES_HEIGHT = 10;

        // 凡例領域からの余白 // ChartAreaラベルのピッタリ領域確保でちょっと余白もつけると気分的に良い
        public const int LEGEND_AREA_MARGIN_WIDTH = 10;
        public const int LEGEND_AREA_MARGIN_HEIGHT = 38;
        
        // Pieのちょっとの余白
        public const int PIE_AREA_MARGIN_WIDTH = 3;
        public const int PIE_AREA_MARGIN_HEIGHT = 3;

        // 凡例フォント領域に必要なマージンは、フォント行高さ+２
        public const int LEGEND_FONT_MARGIN_HEIGHT = 2;

        // 図として純余白
        public const int PURE_LEFT_MARGIN = 10;
        // Mod 2014/01/15 142079
        public const int PURE_BOTTOM_MARGIN = 12; // 2Dは比較的十分取られている
        // Mod 2014/01/15 142079
        public const int NOT_COMPO_BOTTOM_MARGIN = 24;

        // 最大軸ラベル余白
        public const int MAX_AXIS_EXT = 500;

        // Mod 2014/01/14 142079 凡例４方向対応で、帯グラフ等で下にも候補が来たので、↓
        // 非構成比グラフでの下軸は無いが下に凡例スペースが出来単純使用は不可
        public const int NOT_COMPO_LEGEND_BOTTOM_MARGIN = 30;

        // データラベル配置のため、最初のセグメントのCenterYはCenterで無くStartY + ３に出来ると良い
        public const int START_Y_OFFSET_FOR_FIRST_OBJ = 3;

        // クリップボードサイズは、データを落とすのに十分な大きさが良い
        public const int CLIPBOARD_WIDTH = 1280;
        // グラフ領域の枠線幅 (枠線なし)
        public const int LINEWIDTH_0 = 0;
        /// <summary>
        /// CLIPBOARD_WIDTH and this height together give the 1280 by 1024 size named for clipboard
        /// output; the frame-width constant declared between them is not part of that pair.
        /// </summary>
        public const int CLIPBOARD_HEIGHT = 1024;

        // 凡例と軸目盛に付ける注釈フォント 
        public const string ANNOTATION_FONT_FAMILY = "Meiryo UI";
        /// <summary>
        /// Together with ANNOTATION_FONT_FAMILY, this size builds the default legend font in
        /// CSpecLegend's constructor. It is a float because the System.Drawing.Font constructor
        /// takes the size in that type, and with no unit given that size is in points.
        /// </summary>
        public const float ANNOTATION_FONT_SIZE = 8;

        // 凡例と軸目盛に付ける注釈最大数
        public const int ANNOTATION_MAX_COUNT = 36;

        //  合計名（集計レベル反映後の合計場合に使用）
        public const string NAME_TOTAL = "合計";
        // 全件項目名（集計レベル反映前の合計場合に使用）syntheticTotalItemName
        public const string SUBTITLE_ALL = "全件";

        // メッセージ情報
        public const string INF_ALLTYPE_NUM_NEEDS = "グラフには1個以上の数値が必要です。";
        public const string INF_SCATTER_NUM_NEEDS = "散布図には2個の数値が必要です。";
        public const string INF_SCATTER_NUM_IGN = "散布図では3個目以降の数値は無視されます。";
        public const string INF_BUBBLE_NUM_NEEDS = "バブルチャートには3個の数値が必要です。";
        public const string INF_BUBBLE_NUM_IGN = "バブルチャートでは4個目以降の数値は無視されます。";
        public const string INF_CHART_SWITCH_NUM_IGN = "グラフ切替で対象の数値を変更できます。";
        public const string INF_2DSINGLEPIE_NUM_IGN = "2D円グラフ1個表示では2個目以降の数値は無視されます。";
        public const string INF_2DSINGLEDNT_NUM_IGN = "2Dドーナツ円グラフ1個表示では2個目以降の数値は無視されます。";
        public const string INF_3DPIE_NUM_IGN = "3D円グラフでは2個目以降の数値は無視されます。";
        public const string INF_3DDNT_NUM_IGN = "3Dドーナツ円グラフでは2個目以降の数値は無視されます。";
        public const string INF_2DPARETO_NUM_IGN = "パレート図1個表示では2個目以降の数値は無視されます。";
        public const string INF_ALLTYPE_SW_DISABLED = "2個以上の数値が選択されていないと項目切替を利用できません。";
        public const string INF_SCATTER_SW_DISABLED = "散布図では項目切替を利用できません。";
        public const string INF_BUBBLE_SW_DISABLED = "バブルチャートでは項目切替を利用できません。";
        public const string INF_ALLTYPE_ITMLIM_DISABLED_NUM = "2個以上の数値が選択されていると項目限定を利用できません。";
        public const string INF_SCATTER_ITMLIM_DISABLED = "散布図では項目限定を利用できません。";
        public const string INF_BUBBLE_ITMLIM_DISABLED = "バブルチャートでは項目限定を利用できません。";
        public const string INF_ALLTYPE_LGDLIM_DISABLED_INTEG = "凡例集約で最大凡例数が指定されていると凡例限定を利用できません。";
        public const string INF_ALLTYPE_LGDLIM_DISABLED_NUM = "2個以上の数値が選択されていると凡例限定を利用できません。";
        public const string INF_AXIS_MAX_LESS_THAN_MIN = "軸範囲の最小値は、最大値より小さい値を入力してください。";
        public const string INF_AXIS_MIN_INVALID = "軸範囲の最小値は、数値を入力してください。";
        public const string INF_AXIS_MAX_INVALID = "軸範囲の最大値は、数値を入力してください。";
        public const string INF_SCATTER_NUM_SETTING_INVALID = "横軸と縦軸に使用する数値は、異なる数値データを設定してください。";
        public const string INF_BUBBLE_NUM_SETTING_INVALID = "横軸、縦軸、バブル半径には、異なる数値データを設定してください。";
        public const string INF_AXIS_INTERVAL_INVALID = "間隔値は、最大値～最小値の間の数値で０または正の値を入力してください。";
        public const string INF_AXIS_TARGET_INVALID = "目標値は、数値を入力してください。";
        public const string INF_AXIS_TARGET_SCOPE1 = "目標値は、最小値～最大値の範囲内で入力してください。";
        public const string INF_AXIS_TARGET_SCOPE2 = "最小値～最大値の範囲内に目標値が収まっていません。";
        /// <summary>
        /// Pairs with INF_AXIS_INTERVAL_INVALID and asks for an interval near one fiftieth of the
        /// range; for a 0 to 100 axis that is an interval of about 2.
        /// </summary>
        public const string INF_AXIS_INTERVAL_TOOSMALL = "指定範囲に対して間隔値が小さすぎます。50分割した場合を目安に値を入力してください。";
        public const string MSG_CHART_NO_DATA = "対象データがありません。";
        public const string MSG_CHART_UNAVAILABLE = "グラフを描画できません。";
        public const string INVALID_REASON_SCATTER_LACK_NUMCOUNT = "散布図には2個の数値が必要です。";
        /// <summary>
        /// The {0} placeholder takes the name of the coordinate whose value is out of range, so the
        /// text has to go through string.Format or another composite-format call; if it is shown as
        /// is, the braces appear literally.
        /// </summary>
        public const string INVALID_REASON_SCATTER_OB = "散布図の{0}座標に使用する数値が範囲外です。";
        public const string INVALID_REASON_BUBBLE_LACK_NUMCOUNT = "バブルチャートには3個の数値が必要です。";
        /// <summary>
        /// Uses the same {0} coordinate placeholder as INVALID_REASON_SCATTER_OB and is filled the
        /// same way.
        /// </summary>
        public const string INVALID_REASON_BUBBLE_OB = "バブルチャートの{0}座標に使用する数値が範囲外です。";
        public const string CAP_DONE_CLIPBOARD = "クリップボード出力";
        public const string INF_DONE_CLIPBOARD = "クリップボード出力が正常に終了しました。";
        public const string ERR_NUMID_OOR = "数値項目IDが範囲外です。";

        // Add 2014/05/07 142111 No.40163
        /// <summary>
        /// 透明度（%）をアルファ値に変換する
        /// </summary>
        /// <param name="transPercent">透明度（%）</param>
        /// <returns>アルファ値</returns>
        public static byte ConvertTransPercentToAlphaLevel(int transPercent) {
            // 透明度
            return (byte)(255 - (int)(transPercent * 255.0 / 100.0));
        }

        // Add 2014/05/20 142114 ExpressColorモードで使用
        /// <summary>
        /// 背景色に対して見やすい文字色（白または黒）を返す
        /// </summary>
        /// <param name="color">背景色</param>
        /// <returns>白または黒</returns>
        public static Color GetReverseColor(Color color) {
            // The three channels sum to 0..765, and a sum below 384 (an average channel below 128)
            // counts as dark and gets white text; otherwise the text is black. For example, (100,
            // 100, 100) sums to 300 and yields white, while (200, 200, 0) sums to 400 and yields
            // black. Alpha takes no part, so a nearly transparent dark color still yields white.
            if (color.R + color.G + color.B < 384) {
                return Color.White;
            }
            else {
                return Color.Black;
            }
        }
    }
}
