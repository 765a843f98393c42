/*
 * A search dialog that keeps one shared instance and stores its state in static fields, so the
 * history, options and position outlive each window. Instance creates the form or reuses it,
 * resets the start position and stores the caller's search delegate. A search click builds an
 * SReplaceInfo from the inputs and passes it to that delegate, whose return value becomes the
 * start position of the next search. The searched word then goes to the front of a history capped
 * at ten entries. Closing the form saves its location and clears the shared reference, while
 * SearchDlgClose also drops the delegate.
 */
namespace DRAVAVEX.DorriNia {

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// 検索ダイアログ
    /// </summary>
    public class CSearchDlg : Form {

        // 定数
        private const int OPTION_MIN_HEIGHT = 15;
        /// <summary>
        /// Cap on the history: once an eleventh distinct word is added, the oldest one is dropped.
        /// </summary>
        private const int SAVE_SEARCHWORD_NUM = 10;
        /// <summary>
        /// Start position used after Instance or InitializeStartPos; the delegate receives it
        /// unchanged on the next search.
        /// </summary>
        private const int SEARCH_POS_INITIAL_NUM = -1;
        private const string STR_PLUS = "+";
        private const string STR_MINUS = "-";

        // メンバ変数
        private static CSearchDlg m_cSearchDlg = null;

        /// <summary>
        /// Location saved when the form closes and applied in Shown, so a new instance reopens
        /// where the last one was.
        /// </summary>
        private static Point m_Location = new Point(0, 0);

        // 検索する開始位置
        private static int m_nSearchPos = SEARCH_POS_INITIAL_NUM;

        // 検索履歴
        private static List<string> m_SearchWordList = new List<string>();

        // 上に検索するかフラグ
        private static bool m_fDirect = false;

        // 大文字と小文字を判別するかフラグ
        private static bool m_fUpper = false;

        /// <summary>
        /// Supplied by the caller of Instance; its return value is stored in m_nSearchPos and
        /// passed back on the next search.
        /// </summary>
        private static CReplaceDlg.Search m_delegateSearch;

        // メンバ変数
        private int m_nOptionHeight;

        private IContainer components = null;
        private ComboBox cbSearchWord;
        private Label lblSearchWord;
        private GroupBox gbSearchOption;
        private CheckBox cbUpSearch;
        private CheckBox cbDistinctUpperLower;
        private Button btnSearch;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CSearchDlg() {
            InitializeComponent();
        }

        /// <summary>
        /// 検索ダイアログの作成
        /// </summary>
        /// <param name="delegateSearch"></param>
        /// <returns></returns>
        public static CSearchDlg Instance(CReplaceDlg.Search delegateSearch) {

            // A closed form is disposed, so it is recreated here; Initialize then refills it from
            // the static history and flags.
            if (m_cSearchDlg == null || m_cSearchDlg.IsDisposed) {
                m_cSearchDlg = new CSearchDlg();
                m_cSearchDlg.Initialize();
            }

            // 検索開始位置を初期化
            m_nSearchPos = SEARCH_POS_INITIAL_NUM;

            // This is replaced on every call, even when the form is reused, so searches go to the
            // most recent caller's logic.
            m_delegateSearch = delegateSearch;

            // 検索ダイアログボックスを前面に持ってくる
            m_cSearchDlg.Focus();

            // The form is returned without being shown; the caller has to show it.
            return m_cSearchDlg;
        }



        /// <summary>
        /// @brief 初期化
        /// @li     コンボボックスの設定
        /// @li     チェックボックスのの設定
        /// </summary>
        private void Initialize() {
            // デザイン時のサイズを保存
            m_nOptionHeight = gbSearchOption.Height;

            // タスクバーに表示しない
            this.ShowInTaskbar = false;

            // コンボボックスの設定
            cbSearchWord.Items.Clear();
            // The list is kept newest first, so the combo box shows recent words at the top.
            foreach (string strSearchWord in m_SearchWordList) {
                cbSearchWord.Items.Add(strSearchWord);
            }

            // Selecting index 0 puts the most recent word in the text field.
            if (0 < cbSearchWord.Items.Count) {
                cbSearchWord.SelectedIndex = 0;
            }

            // 検索条件（大文字と小文字を区別する）
            this.cbDistinctUpperLower.Checked = m_fUpper;

            // 検索条件（上へ検索する）
            this.cbUpSearch.Checked = m_fDirect;
        }

        /// <summary>
        /// Closes the shared form if there is one and drops the delegate, so IsSameSearchLogic no
        /// longer matches any non-null delegate.
        /// </summary>
        public static void SearchDlgClose()
        {
            if(m_cSearchDlg != null)
            { 
                // Close raises FormClosed, which saves the window location before the reference is
                // cleared.
                m_cSearchDlg.Close();
            }

            m_cSearchDlg = null;

            m_delegateSearch = null;
        }

        private void btnSearch_Click(object sender, EventArgs e) {

            try {
                // An empty search word does nothing: no search runs and the history is unchanged.
                if (string.IsNullOrEmpty(cbSearchWord.Text)) {
                    return;
                }

                SCSearchCommon.SReplaceInfo stReplaceInfo_l;
                stReplaceInfo_l.SearchWord = cbSearchWord.Text;
                stReplaceInfo_l.ReplaceWord = "";
                // The match mode is always partial, and ReplaceWord stays empty because this
                // dialog only searches.
                stReplaceInfo_l.eMatch = SCSearchCommon.EMatch.PART;

                if (cbDistinctUpperLower.Checked == false) {
                    stReplaceInfo_l.eUpperLowerCase = SCSearchCommon.EUpperLowerCase.IGNORE;
                }
                else {
                    stReplaceInfo_l.eUpperLowerCase = SCSearchCommon.EUpperLowerCase.DISTINCT;
                }

                // Both branches pass the same stored start position and differ only in direction;
                // the delegate decides what the position means.
                if (cbUpSearch.Checked == false) { // 下へ検索
                    stReplaceInfo_l.eDirect = SCSearchCommon.EDirect.DOWN;
                    stReplaceInfo_l.nStartPos = m_nSearchPos;
                }
                else { // 上へ検索
                    stReplaceInfo_l.eDirect = SCSearchCommon.EDirect.UP;
                    stReplaceInfo_l.nStartPos = m_nSearchPos;
                }

                // 検索実行
                m_nSearchPos = m_delegateSearch(stReplaceInfo_l);

                // 検索履歴に保存する
                if (m_SearchWordList.Contains(cbSearchWord.Text) == false) {
                    // The word is inserted at the front of both the static list and the combo box,
                    // so their indexes stay aligned; a word already in the history keeps its
                    // place.
                    m_SearchWordList.Insert(0, cbSearchWord.Text);
                    cbSearchWord.Items.Insert(0, cbSearchWord.Text);

                    // 検索履歴の最後の要素を削除する
                    if (SAVE_SEARCHWORD_NUM < m_SearchWordList.Count) {
                        // Worked case: with ten words stored, a new one makes the count eleven,
                        // which is more than ten, so the last (oldest) entry is removed from both
                        // lists.
                        m_SearchWordList.RemoveAt(m_SearchWordList.Count - 1);
                        cbSearchWord.Items.RemoveAt(cbSearchWord.Items.Count - 1);
                    }
                }
            }
            catch(Exception ex)
            {
                // An exception from the delegate is reported here; m_nSearchPos keeps its earlier
                // value because the assignment never finished.
                CDBAException cEX_l = new CDBAException(ex.Message, "別名設定") { Exception = ex };
                cEX_l.OutPutMessage();
            }

        }

        private void cbDistinctUpperLower_CheckedChanged(object sender, EventArgs e) {
            // Stored statically, so the next dialog instance starts with the same option.
            m_fUpper = cbDistinctUpperLower.Checked;
        }

        private void cbUpSearch_CheckedChanged(object sender, EventArgs e) {
            m_fDirect = cbUpSearch.Checked;
        }

        private void CSearchDlg_FormClosed(object sender, FormClosedEventArgs e) {
            if (m_cSearchDlg != null) {
                // The location is saved before the shared reference is cleared, so it survives
                // until the next instance.
                m_Location = m_cSearchDlg.Location;
            }
            m_cSearchDlg = null;
        }

        private void CSearchDlg_Shown(object sender, EventArgs e) {
            // Restored only when both coordinates are above zero; otherwise, for example at (0, 0)
            // before any close, the form stays centered on screen.
            if (m_Location.X > 0 && m_Location.Y > 0) {
                m_cSearchDlg.Location = m_Location;
            }
        }

        /// <summary>
        /// @brief ヘルプボタンを押下
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        private void CSearchDlg_HelpButtonClicked(object sender, CancelEventArgs e) {
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_DLG_Search);
        }

        /// <summary>
        /// @brief 検索位置を初期化
        /// </summary>
        public static void InitializeStartPos() {
            // Lets callers reset the position without reopening the dialog, so the next search
            // starts from the initial value again.
            m_nSearchPos = SEARCH_POS_INITIAL_NUM;
        }

        /// <summary>
        /// @brief 検索ダイアログボックスを表示しているかどうか
        /// </summary>
        /// <returns>true, false</returns>
        public static bool IsShowDialog() {
            bool fRt_l = true;

            // A disposed instance counts as not shown, even if the static reference was not yet
            // cleared.
            if(m_cSearchDlg == null || m_cSearchDlg.IsDisposed == true) {
                fRt_l = false;
            }

            return fRt_l;
        }

        public static bool IsSameSearchLogic(CReplaceDlg.Search delegateSearch)
        {
            bool fRt_l = false;

            // Delegate equality compares the target and method, so two separately created
            // delegates for the same method on the same object match.
            if(m_delegateSearch == delegateSearch)
            {
                fRt_l = true;
            }

            return fRt_l;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.cbSearchWord = new ComboBox();
            this.lblSearchWord = new Label();
            this.gbSearchOption = new GroupBox();
            this.cbUpSearch = new CheckBox();
            this.cbDistinctUpperLower = new CheckBox();
            this.btnSearch = new Button();
            this.gbSearchOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbSearchWord
            // 
            this.cbSearchWord.FormattingEnabled = true;
            this.cbSearchWord.Location = new Point(8, 24);
            this.cbSearchWord.Name = "cbSearchWord";
            this.cbSearchWord.Size = new Size(271, 23);
            this.cbSearchWord.TabIndex = 0;
            // 
            // lblSearchWord
            // 
            this.lblSearchWord.AutoSize = true;
            this.lblSearchWord.Location = new Point(8, 9);
            this.lblSearchWord.Name = "lblSearchWord";
            this.lblSearchWord.Size = new Size(86, 15);
            this.lblSearchWord.TabIndex = 1;
            this.lblSearchWord.Text = "検索する文字列";
            // 
            // gbSearchOption
            // 
            this.gbSearchOption.Controls.Add(this.cbUpSearch);
            this.gbSearchOption.Controls.Add(this.cbDistinctUpperLower);
            this.gbSearchOption.Location = new Point(8, 50);
            this.gbSearchOption.Name = "gbSearchOption";
            this.gbSearchOption.Size = new Size(270, 65);
            this.gbSearchOption.TabIndex = 3;
            this.gbSearchOption.TabStop = false;
            this.gbSearchOption.Text = "検索オプション";
            // 
            // cbUpSearch
            // 
            this.cbUpSearch.AutoSize = true;
            this.cbUpSearch.Location = new Point(14, 41);
            this.cbUpSearch.Name = "cbUpSearch";
            this.cbUpSearch.Size = new Size(72, 19);
            this.cbUpSearch.TabIndex = 1;
            this.cbUpSearch.Text = "上へ検索";
            this.cbUpSearch.UseVisualStyleBackColor = true;
            this.cbUpSearch.CheckedChanged += new EventHandler(this.cbUpSearch_CheckedChanged);
            // 
            // cbDistinctUpperLower
            // 
            this.cbDistinctUpperLower.AutoSize = true;
            this.cbDistinctUpperLower.Location = new Point(14, 19);
            this.cbDistinctUpperLower.Name = "cbDistinctUpperLower";
            this.cbDistinctUpperLower.Size = new Size(158, 19);
            this.cbDistinctUpperLower.TabIndex = 0;
            this.cbDistinctUpperLower.Text = "大文字と小文字を区別する";
            this.cbDistinctUpperLower.UseVisualStyleBackColor = true;
            this.cbDistinctUpperLower.CheckedChanged += new EventHandler(this.cbDistinctUpperLower_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(285, 22);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "次を検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // CSearchDlg
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(369, 121);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.gbSearchOption);
            this.Controls.Add(this.lblSearchWord);
            this.Controls.Add(this.cbSearchWord);
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSearchDlg";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "検索";
            this.HelpButtonClicked += new CancelEventHandler(this.CSearchDlg_HelpButtonClicked);
            this.FormClosed += new FormClosedEventHandler(this.CSearchDlg_FormClosed);
            this.Shown += new EventHandler(this.CSearchDlg_Shown);
            this.gbSearchOption.ResumeLayout(false);
            this.gbSearchOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
