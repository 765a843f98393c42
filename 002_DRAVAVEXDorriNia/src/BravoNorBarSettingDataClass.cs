/*
 * Holds toolbar layouts for four screens as lists of function-button numbers, where a number's
 * hundreds digit names its toolbar (614 belongs to toolbar 6). Settings come as strings in which
 * spaces separate the nine toolbars and commas separate buttons. ParseFuncBtnIndex turns such a
 * string into per-toolbar lists and drops numbers missing from dicFuncBtnName. The client layout
 * lives in the shared static m_lstClientSettingBtnIndex, which the public Clear/Set methods change
 * in place. The screen-named Set…FunctionButton methods instead fill a list the caller supplies,
 * using the default strings or the full per-screen button arrays.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ツールバー(機能ボタン)設定のデータ: 機能ボタンの番号と名前、画面ごとの既定のボタン、
    /// クライアント設定とサーバー設定のボタン番号リスト。
    /// 番号は「ツールバー番号 × 100 + ツールバー内の番号」(0: ファイル … 8: ヘルプ)。
    /// </summary>
    public static class BravoNorBarSettingDataClass
    {
        /// <summary>画面の選択</summary>
        public enum ESelScreen
        {
            /// <summary>
            /// IsScreen rejects this value, so each public method that takes an ESelScreen does
            /// nothing when given it.
            /// </summary>
            ESEL_SCREEN_DEFAULT = -1,       // 指定なし
            ESEL_SCREEN_DATA_STRUCT = 0,    // データ定義画面
            ESEL_SCREEN_BUTTON = 1,         // ボタン画面
            ESEL_SCREEN_CROSS = 2,          // クロス集計画面
            ESEL_SCREEN_LIST = 3,           // リスト集計画面
        }

        /// <summary>ツールバーの選択</summary>
        public enum ESelToolBar
        {
            /// <summary>
            /// Each value equals the hundreds digit of the buttons on that toolbar and is the index
            /// of that toolbar's list, so these must stay 0 to 8 to fit TOOLBAR_COUNT.
            /// </summary>
            ESEL_TOOLBAR_FILE = 0,          // ファイル
            ESEL_TOOLBAR_EDIT = 1,          // 編集
            ESEL_TOOLBAR_DISPLAY = 2,       // 表示
            ESEL_TOOLBAR_SCREEN = 3,        // 画面
            ESEL_TOOLBAR_FONT = 4,          // 書式
            ESEL_TOOLBAR_TEMPLATE = 5,      // テンプレート
            ESEL_TOOLBAR_TOOL = 6,          // ツール
            ESEL_TOOLBAR_GRAPH = 7,         // グラフ
            ESEL_TOOLBAR_HELP = 8,          // ヘルプ
        }

        /// <summary>実行モード</summary>
        public enum EExecuteMode
        {
            EEXECUTE_MODE_DEFAULT = 0,      // クライアント
            EEXECUTE_MODE_SERVER = 1,       // サーバー (全ての機能ボタンから選ぶ)
        }

        /// <summary>名前で集約して表示する機能ボタン</summary>
        public enum EFunctionButtons
        {
            /// <summary>
            /// Values are button numbers from dicFuncBtnName; for example 611 is toolbar 6 and 208
            /// is toolbar 2.
            /// </summary>
            FUNCBTN_ORDERLIST = 208,            // データの並び順
            FUNCBTN_SET_ORDER = 401,            // ボタンの並び順
            FUNCBTN_CONDITION_BUNDLE = 600,     // ボタンの条件集約
            FUNCBTN_CONDITION_BUNDLE2 = 611,    // データの条件集約
        }

        /// <summary>画面の数</summary>
        private const int SCREEN_COUNT = 4;
        /// <summary>ツールバーの数</summary>
        private const int TOOLBAR_COUNT = 9;

        /// <summary>機能ボタンの番号と名前 (この順がアイコンの順)</summary>
        public static readonly Dictionary<int, string> dicFuncBtnName = new Dictionary<int, string>
        {
            { 0, "新規作成" }, { 1, "開く" }, { 2, "追加読み込み" }, { 3, "上書き保存" }, { 4, "保存" },
            { 5, "PDF出力" }, { 6, "クリップボード" }, { 7, "テキスト出力" }, { 8, "Excel出力" }, { 9, "HTML出力" },
            { 10, "印刷" }, { 11, "終了" }, { 12, "登録プログラム" },
            { 100, "元に戻す" }, { 101, "項目の追加" }, { 102, "項目のコピー" }, { 103, "項目順の変更" }, { 104, "項目の削除" },
            { 105, "開始行の変更" }, { 106, "固定長の変更" }, { 107, "増殖ボタン列" }, { 108, "グループ" }, { 109, "日付グループの編集" },
            { 110, "表組み" },
            { 200, "テンプレートプレビュー" }, { 201, "ソースデータプレビュー" }, { 202, "選択クリア" }, { 203, "関連フィルター" }, { 204, "列の固定表示" },
            { 205, "コメント" }, { 206, "画面の拡大・縮小" }, { 207, "集計数値の設定" }, { 208, "データの並び順" }, { 209, "スポット集計" },
            { 210, "行列切替" }, { 211, "配置切替" }, { 212, "日付オプション" }, { 213, "列の並べ替え" }, { 214, "集計内訳表示" },
            { 215, "項目表示" }, { 218, "データリスト表示" }, { 219, "デザイン設定" },
            { 300, "定義完了" }, { 301, "クロス集計の実行" }, { 302, "データリストの表示" }, { 303, "データ定義" },
            { 400, "書式設定" }, { 401, "ボタンの並び順" }, { 402, "詳細設定" }, { 403, "表題の設定" }, { 404, "条件付き書式" },
            { 500, "登録" }, { 501, "編集" }, { 502, "グループ設定" }, { 503, "一覧表示" },
            { 600, "ボタンの条件集約" }, { 601, "数値比例" }, { 602, "アラート" }, { 603, "選択データの出力" }, { 604, "階層化" },
            { 605, "集計方法の設定" }, { 606, "計算式の追加" }, { 607, "対比計算" }, { 608, "ランキング" }, { 609, "階層項目の定義" },
            { 610, "参照項目の設定" }, { 611, "データの条件集約" }, { 612, "期間日付の設定" }, { 613, "検索オプション" }, { 614, "ファイルのプロパティ" },
            { 615, "オプション" }, { 616, "ソースビューの表示" }, { 617, "予測" },
            { 700, "グラフ作成" },
            { 800, "ヘルプ" }, { 801, "サポート情報" }, { 802, "バージョン情報" },
        };

        /// <summary>画面ごとの既定のツールバー (ツールバーは空白区切り、ボタンはカンマ区切り)</summary>
        private static readonly string[] s_astrDefaultButtons = new string[]
        {
            "0,1,3,4,11 100,101,102,103,104,105,106 200,201 300   614,615  800,801,802",
            "0,2,3,4,11 100,107,108,109 202,203,204,205,206 301,302,303 400,401,402 500,501,502,503 600,601,602,603,604,613,614,615  800,801,802",
            "0,2,3,4,12,5,6,7,8,9,10,11 100,110 207,208,209,210,211,212,219,205,206 302,303 403,400,404 500,501,502,503 605,606,607,608,609,610,611,612,617,616,613,614,615 700 800,801,802",
            "0,2,3,4,12,5,6,7,8,9,10,11 100,110 207,213,208,214,215,218,212,219,205,206 303 403,400,404 500,501,502,503 605,606,607,608,609,610,611,613,614,615 700 800,801,802",
        };

        /// <summary>画面ごとに使える全ての機能ボタン</summary>
        private static readonly int[][] s_anAllButtons = new int[][]
        {
            new int[] { 0, 1, 3, 4, 11, 100, 101, 102, 103, 104, 105, 106, 200, 201, 300, 614, 615, 800, 801, 802 },
            new int[] { 0, 2, 3, 4, 11, 100, 107, 108, 109, 202, 203, 204, 205, 206, 301, 302, 303, 400, 401, 402, 500, 501, 502, 503, 600, 601, 602, 603, 604, 613, 614, 615, 800, 801, 802 },
            new int[] { 0, 2, 3, 4, 12, 5, 6, 7, 8, 9, 10, 11, 100, 110, 207, 208, 209, 210, 211, 212, 219, 205, 206, 302, 303, 403, 400, 404, 500, 501, 502, 503, 605, 606, 607, 608, 609, 610, 611, 612, 617, 616, 613, 614, 615, 700, 800, 801, 802 },
            new int[] { 0, 2, 3, 4, 12, 5, 6, 7, 8, 9, 10, 11, 100, 110, 207, 213, 208, 214, 215, 218, 212, 219, 205, 206, 303, 403, 400, 404, 500, 501, 502, 503, 605, 606, 607, 608, 609, 610, 611, 613, 614, 615, 700, 800, 801, 802 },
        };

        /// <summary>クライアント設定の機能ボタン番号 [画面][ツールバー]</summary>
        public static List<List<List<int>>> m_lstClientSettingBtnIndex = CreateScreenList();

        /// <summary>サーバー設定で使える機能ボタン番号 [画面] (空なら制限なし)</summary>
        public static List<List<int>> m_lstServerSettingBtnIndex = CreateServerList();

        /// <summary>
        /// Builds SCREEN_COUNT × TOOLBAR_COUNT empty lists, so [screen][toolbar] indexing is valid
        /// from the start for screens 0–3 and toolbars 0–8; the static field initializer calls it
        /// once.
        /// </summary>
        private static List<List<List<int>>> CreateScreenList()
        {
            List<List<List<int>>> lst = new List<List<List<int>>>();
            for (int i = 0; i < SCREEN_COUNT; i++)
            {
                List<List<int>> lstToolBar = new List<List<int>>();
                for (int j = 0; j < TOOLBAR_COUNT; j++)
                {
                    lstToolBar.Add(new List<int>());
                }
                lst.Add(lstToolBar);
            }
            return lst;
        }

        /// <summary>
        /// One empty list per screen, indexed the same way as the screen level of the client lists.
        /// </summary>
        private static List<List<int>> CreateServerList()
        {
            List<List<int>> lst = new List<List<int>>();
            for (int i = 0; i < SCREEN_COUNT; i++)
            {
                lst.Add(new List<int>());
            }
            return lst;
        }

        private static bool IsScreen(ESelScreen enSelScreen)
        {
            // Accepts only 0 to 3, which keeps the list indexing in range; ESEL_SCREEN_DEFAULT
            // (-1) or any other out-of-range cast returns false.
            return 0 <= (int)enSelScreen && (int)enSelScreen < SCREEN_COUNT;
        }

        /// <summary>
        /// 設定文字列 (ツールバーは空白区切り、ボタンはカンマ区切り) をツールバーごとのリストに入れる
        /// </summary>
        private static void ParseFuncBtnIndex(string strIndex, List<List<int>> lstToolBar)
        {
            // Clearing first means the result reflects only strIndex, so a null or empty string
            // leaves every toolbar empty instead of keeping the old buttons.
            foreach (List<int> lst in lstToolBar)
            {
                lst.Clear();
            }
            // The split keeps empty entries, so runs of spaces hold toolbar positions. In the
            // data-definition default "…300   614,615  800,801,802", the three spaces leave
            // toolbars 4 and 5 empty, 614,615 land in toolbar 6 and 800 onward in toolbar 8.
            string[] astrToolBar = (strIndex ?? string.Empty).Split(' ');
            // Segments past the list count are ignored. A button's toolbar is set by its segment's
            // position, not its hundreds digit, so a 200-series number written in the first
            // segment goes to toolbar 0.
            for (int i = 0; i < astrToolBar.Length && i < lstToolBar.Count; i++)
            {
                foreach (string strKey in astrToolBar[i].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int nKey;
                    // Non-numeric entries and numbers absent from dicFuncBtnName, such as 216 or
                    // 217, are dropped silently; duplicates are not filtered and are added again.
                    if (int.TryParse(strKey, out nKey) && dicFuncBtnName.ContainsKey(nKey))
                    {
                        lstToolBar[i].Add(nKey);
                    }
                }
            }
        }

        /// <summary>クライアント設定の指定画面のボタン番号を空にする</summary>
        public static void ClearFunctionButtonIndexList(ESelScreen enSelScreen)
        {
            // The nine toolbar lists are emptied in place rather than replaced, so any other
            // reference to them sees the change.
            if (!IsScreen(enSelScreen)) return;
            foreach (List<int> lst in m_lstClientSettingBtnIndex[(int)enSelScreen])
            {
                lst.Clear();
            }
        }

        /// <summary>クライアント設定の指定画面に設定文字列のボタン番号を入れる</summary>
        public static void SetFuncBtnIndex(ESelScreen enSelScreen, string strIndex)
        {
            // Replaces that screen's client toolbars with the ones parsed from strIndex; an
            // invalid screen changes nothing.
            if (!IsScreen(enSelScreen)) return;
            ParseFuncBtnIndex(strIndex, m_lstClientSettingBtnIndex[(int)enSelScreen]);
        }

        /// <summary>クライアント設定を全ての画面で空にする</summary>
        public static void InitToolBarIcon()
        {
            // Casting 0 to 3 makes each call pass IsScreen; the lists stay and only their contents
            // go.
            for (int i = 0; i < SCREEN_COUNT; i++)
            {
                ClearFunctionButtonIndexList((ESelScreen)i);
            }
        }

        /// <summary>クライアント設定の指定画面を既定のツールバーにする</summary>
        public static void SetDefaultIcon(ESelScreen enSelScreen)
        {
            if (!IsScreen(enSelScreen)) return;
            // Writes the built-in default string into the shared client lists, whereas the
            // screen-named Set…DefaultFunctionButton methods write into a list the caller passes.
            ParseFuncBtnIndex(s_astrDefaultButtons[(int)enSelScreen], m_lstClientSettingBtnIndex[(int)enSelScreen]);
        }

        /// <summary>
        /// There is no IsScreen check here. lstFuncBtnIndex must reach the screen index or the
        /// indexer throws, and toolbars beyond its inner count are skipped by ParseFuncBtnIndex.
        /// </summary>
        private static void SetDefault(List<List<List<int>>> lstFuncBtnIndex, ESelScreen enSelScreen)
        {
            ParseFuncBtnIndex(s_astrDefaultButtons[(int)enSelScreen], lstFuncBtnIndex[(int)enSelScreen]);
        }

        /// <summary>
        /// Unlike SetDefault, this places each button by its number rather than by string position:
        /// 614 / 100 = 6 puts it in toolbar 6. The array's order is kept within each toolbar, so
        /// screen 2's toolbar 0 gets 0, 2, 3, 4, 12, 5 and so on.
        /// </summary>
        private static void SetAll(List<List<List<int>>> lstFuncBtnIndex, ESelScreen enSelScreen)
        {
            List<List<int>> lstToolBar = lstFuncBtnIndex[(int)enSelScreen];
            foreach (List<int> lst in lstToolBar)
            {
                lst.Clear();
            }
            foreach (int nKey in s_anAllButtons[(int)enSelScreen])
            {
                int nToolBar = nKey / 100;
                // Numbers whose toolbar index reaches the caller's list count are skipped; every
                // number in s_anAllButtons is below 900, so nine toolbar lists take them all.
                if (nToolBar < lstToolBar.Count)
                {
                    lstToolBar[nToolBar].Add(nKey);
                }
            }
        }

        /// <summary>データ定義画面の既定の機能ボタン</summary>
        public static void SetDataStructDefaultFunctionButton(List<List<List<int>>> lstFuncBtnIndex)
        {
            // Fills only the data-definition screen of the passed list from its default string;
            // the other three Default methods differ only in the fixed screen they pass.
            SetDefault(lstFuncBtnIndex, ESelScreen.ESEL_SCREEN_DATA_STRUCT);
        }

        /// <summary>ボタン画面の既定の機能ボタン</summary>
        public static void SetButtonDefaultFunctionButton(List<List<List<int>>> lstFuncBtnIndex)
        {
            SetDefault(lstFuncBtnIndex, ESelScreen.ESEL_SCREEN_BUTTON);
        }

        /// <summary>クロス集計画面の既定の機能ボタン</summary>
        public static void SetCrossDefaultFunctionButton(List<List<List<int>>> lstFuncBtnIndex)
        {
            SetDefault(lstFuncBtnIndex, ESelScreen.ESEL_SCREEN_CROSS);
        }

        /// <summary>リスト集計画面の既定の機能ボタン</summary>
        public static void SetListDefaultFunctionButton(List<List<List<int>>> lstFuncBtnIndex)
        {
            SetDefault(lstFuncBtnIndex, ESelScreen.ESEL_SCREEN_LIST);
        }

        /// <summary>データ定義画面の全ての機能ボタン (ツールバーごと)</summary>
        public static void SetDataStructAllFunctionButton(List<List<List<int>>> lstFuncBtnIndex)
        {
            // With the tables as written, each All method gives every screen the same buttons in
            // the same toolbars and order as its Default counterpart, because each default string
            // lists exactly that screen's array with positions matching the hundreds digits.
            SetAll(lstFuncBtnIndex, ESelScreen.ESEL_SCREEN_DATA_STRUCT);
        }

        /// <summary>ボタン画面の全ての機能ボタン (ツールバーごと)</summary>
        public static void SetButtonAllFunctionButton(List<List<List<int>>> lstFuncBtnIndex)
        {
            SetAll(lstFuncBtnIndex, ESelScreen.ESEL_SCREEN_BUTTON);
        }

        /// <summary>クロス集計画面の全ての機能ボタン (ツールバーごと)</summary>
        public static void SetCrossAllFunctionButton(List<List<List<int>>> lstFuncBtnIndex)
        {
            SetAll(lstFuncBtnIndex, ESelScreen.ESEL_SCREEN_CROSS);
        }

        /// <summary>リスト集計画面の全ての機能ボタン (ツールバーごと)</summary>
        public static void SetListAllFunctionButton(List<List<List<int>>> lstFuncBtnIndex)
        {
            SetAll(lstFuncBtnIndex, ESelScreen.ESEL_SCREEN_LIST);
        }
    }
}
