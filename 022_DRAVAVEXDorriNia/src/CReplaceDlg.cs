/*
 * Runs one replace dialog at a time, and the caller supplies delegates that do the actual search,
 * replace and replace-all work. Callers get the window through Instance, which creates it on first
 * use or after it was disposed, and rebinds the three delegates on every call. Each button packs
 * the combo box texts and the option check boxes into an SReplaceInfo, passes it to its delegate,
 * then records the entered words in newest-first histories. The word histories, option flags, last
 * search position and window location are kept in static fields, so they carry over when the
 * dialog is closed and reopened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// -------------------------------------------------
    /// <summary>
    ///     置換ダイアログクラス </summary>
    /// -------------------------------------------------
    public partial class CReplaceDlg : Form
    {
        #region 定数
        private const int       OPTION_MIN_HEIGHT       = 15;                           // 折りたたみ時の高さ
        /// <summary>
        /// Cap on each history list. When an insert brings a list to 11 entries, the oldest (last)
        /// entry is dropped from both the list and its combo box.
        /// </summary>
        private const int       SAVE_SEARCHWORD_NUM     = 10;                           // 保存する検索文字列の数
        private const string    STR_PLUS                = "+";
        private const string    STR_MINUS               = "-";
        #endregion

        #region デリゲート
        /// <summary>
        /// All three delegate types take the same request. Only the search delegate's int result is
        /// kept, and it becomes the start position for the next request.
        /// </summary>
        public delegate int Search(SCSearchCommon.SReplaceInfo sReplaceInfo);
        public delegate int Replace(SCSearchCommon.SReplaceInfo sReplaceInfo);
        public delegate int AllReplace(SCSearchCommon.SReplaceInfo sReplaceInfo);
        /// <summary>
        /// Static, so the callbacks bound by the most recent Instance call serve whichever dialog
        /// instance is open. ReplaceDlgClose clears them.
        /// </summary>
        private static Search m_delegateSearch;
        private static Replace m_delegateReplace;
        private static AllReplace m_delegateAllReplace;
        #endregion

        #region メンバー変数
        /// <summary>
        /// The single live dialog. It is set to null when the form closes, so the next Instance
        /// call builds a fresh one.
        /// </summary>
        private static CReplaceDlg m_cReplaceDlg = null;
        /// <summary>
        /// Position of the window when it last closed. (0,0) means nothing has been saved yet, and
        /// CReplaceDlg_Shown then leaves the form centred.
        /// </summary>
        private static Point m_Location = new Point(0, 0);
        /// <summary>
        /// Starts at -1 and is overwritten only by the search delegate's return value. Every
        /// request built by GetReplaceInfo carries it as nStartPos, in either direction.
        /// </summary>
        private static int m_nSearchPos = -1;
        /// <summary>
        /// Newest-first word histories shared across dialog instances. They outlive the window and
        /// are mirrored item for item in the combo boxes.
        /// </summary>
        private static List<string> m_SearchWordList = new List<string>();
        private static List<string> m_ReplaceWordList = new List<string>();
        /// <summary>
        /// Option states kept across instances: m_fDirect holds the up-search box and m_fUpper
        /// holds the case-distinction box.
        /// </summary>
        private static bool m_fDirect = false;
        private static bool m_fUpper = false;
        private int m_nOptionHeight;
        #endregion

        #region プロパティ
        #endregion

        #region イベント
        #endregion

        #region コンストラクタ
        /// -------------------------------------------------
        /// <summary>
        ///     コンストラクタ </summary>
        /// -------------------------------------------------
        private CReplaceDlg()
        {
            InitializeComponent();
        }
        #endregion

        #region メソッド

        /// -------------------------------------------------
        /// <summary>
        ///     インスタンス </summary>
        /// -------------------------------------------------
        public static CReplaceDlg Instance(Search delegateSearch, Replace delegateReplace, AllReplace delegateAllReplace)
        {
            // A disposed form cannot be shown again, so it is replaced just like a missing one.
            // Initialize then refills the new controls from the static state.
            if (m_cReplaceDlg == null || m_cReplaceDlg.IsDisposed)
            {
                m_cReplaceDlg = new CReplaceDlg();
                m_cReplaceDlg.Initialize();
            }
            // Rebound on every call, even when the existing window is reused, so the latest
            // caller's handlers receive the requests.
            m_delegateSearch = delegateSearch;
            m_delegateReplace = delegateReplace;
            m_delegateAllReplace = delegateAllReplace;

            // アクティブにする
            m_cReplaceDlg.Focus();

            return m_cReplaceDlg;
        }


        /// -------------------------------------------------
        /// <summary>
        ///     初期化 </summary>
        /// -------------------------------------------------
        private void Initialize()
        {
            // 折りたたみ時の高さ
            m_nOptionHeight = gbSearchOption.Height;
            ShowInTaskbar = false;

            // 検索ワードをセット
            cbSearchWord.Items.Clear();
            // Repopulated from the static list because a newly built form starts with empty combo
            // boxes.
            foreach (string strWord in m_SearchWordList)
            {
                cbSearchWord.Items.Add(strWord);
            }
            // Histories are stored newest first, so selecting index 0 preloads the most recently
            // used word.
            if (0 < cbSearchWord.Items.Count)
            {
                cbSearchWord.SelectedIndex = 0;
            }

            // 置換ワードをセット
            cbReplaceWord.Items.Clear();
            foreach (string strWord in m_ReplaceWordList)
            {
                cbReplaceWord.Items.Add(strWord);
            }

            if (0 < cbReplaceWord.Items.Count)
            {
                cbReplaceWord.SelectedIndex = 0;
            }

            // 検索オプションをセット
            cbDistinctUpperLower.Checked = m_fUpper;
            // Restores the last-used options. Without this the boxes would show the unchecked
            // default.
            cbUpSearch.Checked = m_fDirect;
        }


        /// -------------------------------------------------
        /// <summary>
        ///     置換ダイアログを閉じる</summary>
        /// -------------------------------------------------
        public static void ReplaceDlgClose()
        {
            // When a dialog exists, closing it lets CReplaceDlg_FormClosed record the window
            // position. The fields are nulled here either way, so the old delegates are dropped
            // and the next Instance call starts fresh.
            if (m_cReplaceDlg != null)
            {
                m_cReplaceDlg.Close();
            }
            m_cReplaceDlg = null;
            m_delegateSearch = null;
            m_delegateReplace = null;
            m_delegateAllReplace = null;
        }


        /// -------------------------------------------------
        /// <summary>
        ///     置換情報を取得する</summary>
        /// -------------------------------------------------
        private SCSearchCommon.SReplaceInfo GetReplaceInfo()
        {
            SCSearchCommon.SReplaceInfo sInfo;
            sInfo.SearchWord = cbSearchWord.Text;
            sInfo.ReplaceWord = cbReplaceWord.Text;
            // Matching is always partial. Only case handling and direction come from the check
            // boxes.
            sInfo.eMatch = SCSearchCommon.EMatch.PART;

            if (!cbDistinctUpperLower.Checked)
            {
                sInfo.eUpperLowerCase = SCSearchCommon.EUpperLowerCase.IGNORE;
            }
            else
            {
                sInfo.eUpperLowerCase = SCSearchCommon.EUpperLowerCase.DISTINCT;
            }

            // Both directions start from the same stored position and only eDirect differs, so the
            // delegate decides how to move from it.
            if (!cbUpSearch.Checked)
            {
                sInfo.eDirect = SCSearchCommon.EDirect.DOWN;
                sInfo.nStartPos = m_nSearchPos;
            }
            else
            {
                sInfo.eDirect = SCSearchCommon.EDirect.UP;
                sInfo.nStartPos = m_nSearchPos;
            }

            return sInfo;
        }


        /// -------------------------------------------------
        /// <summary>
        ///     ボタンが押された: 次を検索 </summary>
        /// -------------------------------------------------
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty search word makes the click do nothing: no search runs and the history
                // is not touched.
                if (String.IsNullOrEmpty(cbSearchWord.Text))
                {
                    return;
                }

                // The returned position becomes the start for the next search, replace or
                // replace-all request.
                m_nSearchPos = m_delegateSearch(GetReplaceInfo());

                // 検索ワードに登録
                if (!m_SearchWordList.Contains(cbSearchWord.Text))
                {
                    // Only unseen words are added. List.Contains compares strings ordinally, so
                    // "Abc" and "abc" are both kept, and a repeated word keeps its old place
                    // rather than moving to the front.
                    m_SearchWordList.Insert(0, cbSearchWord.Text);
                    cbSearchWord.Items.Insert(0, cbSearchWord.Text);
                    // Example: with 10 stored words, inserting an 11th makes Count 11, 10 < 11
                    // holds, and index 10 (the oldest word) is removed from both the list and the
                    // combo box.
                    if (CReplaceDlg.SAVE_SEARCHWORD_NUM < m_SearchWordList.Count)
                    {
                        m_SearchWordList.RemoveAt(m_SearchWordList.Count - 1);
                        cbSearchWord.Items.RemoveAt(cbSearchWord.Items.Count - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the handler, including one thrown by the delegate, is reported
                // through CDBAException instead of propagating out of the click event.
                CDBAException eDBA =
                    new CDBAException(ex.Message, "別名設定") { Exception = ex };
                eDBA.OutPutMessage();
            }
        }


        /// -------------------------------------------------
        /// <summary>
        ///     ボタンが押された: 置換 </summary>
        /// -------------------------------------------------
        private void btnReplace_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler has no empty-word check, and the delegate's return value is
                // discarded, so m_nSearchPos stays unchanged.
                m_delegateReplace(GetReplaceInfo());

                // 検索ワードに登録
                if (!m_SearchWordList.Contains(cbSearchWord.Text))
                {
                    m_SearchWordList.Insert(0, cbSearchWord.Text);
                    cbSearchWord.Items.Insert(0, cbSearchWord.Text);
                    if (CReplaceDlg.SAVE_SEARCHWORD_NUM < m_SearchWordList.Count)
                    {
                        m_SearchWordList.RemoveAt(m_SearchWordList.Count - 1);
                        cbSearchWord.Items.RemoveAt(cbSearchWord.Items.Count - 1);
                    }
                }

                // 置換ワードに登録
                if (!m_ReplaceWordList.Contains(cbReplaceWord.Text))
                {
                    // The replacement word has its own history under the same 10-entry cap. An
                    // empty replacement text is stored like any other word the first time it is
                    // used.
                    m_ReplaceWordList.Insert(0, cbReplaceWord.Text);
                    cbReplaceWord.Items.Insert(0, cbReplaceWord.Text);
                    if (CReplaceDlg.SAVE_SEARCHWORD_NUM < m_ReplaceWordList.Count)
                    {
                        m_ReplaceWordList.RemoveAt(m_ReplaceWordList.Count - 1);
                        cbReplaceWord.Items.RemoveAt(cbReplaceWord.Items.Count - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                CDBAException eDBA =
                    new CDBAException(ex.Message, "別名設定") { Exception = ex };
                eDBA.OutPutMessage();
            }
        }


        /// -------------------------------------------------
        /// <summary>
        ///     ボタンが押された: すべて置き換え </summary>
        /// -------------------------------------------------
        private void btnAllReplace_Click(object sender, EventArgs e)
        {
            try
            {
                // Same request as a single replace; only the receiving delegate differs, and its
                // result is likewise ignored.
                m_delegateAllReplace(GetReplaceInfo());

                // 検索ワードに登録
                if (!m_SearchWordList.Contains(cbSearchWord.Text))
                {
                    m_SearchWordList.Insert(0, cbSearchWord.Text);
                    cbSearchWord.Items.Insert(0, cbSearchWord.Text);
                    if (CReplaceDlg.SAVE_SEARCHWORD_NUM < m_SearchWordList.Count)
                    {
                        m_SearchWordList.RemoveAt(m_SearchWordList.Count - 1);
                        cbSearchWord.Items.RemoveAt(cbSearchWord.Items.Count - 1);
                    }
                }

                // 置換ワードに登録
                if (!m_ReplaceWordList.Contains(cbReplaceWord.Text))
                {
                    m_ReplaceWordList.Insert(0, cbReplaceWord.Text);
                    cbReplaceWord.Items.Insert(0, cbReplaceWord.Text);
                    if (CReplaceDlg.SAVE_SEARCHWORD_NUM < m_ReplaceWordList.Count)
                    {
                        m_ReplaceWordList.RemoveAt(m_ReplaceWordList.Count - 1);
                        cbReplaceWord.Items.RemoveAt(cbReplaceWord.Items.Count - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                CDBAException eDBA =
                    new CDBAException(ex.Message, "別名設定") { Exception = ex };
                eDBA.OutPutMessage();
            }
        }


        /// -------------------------------------------------
        /// <summary>
        ///     大文字と小文字を区別するが変更された </summary>
        /// -------------------------------------------------
        private void cbDistinctUpperLower_CheckedChanged(object sender, EventArgs e)
        {
            // Written on every toggle so that a later dialog instance restores the box in
            // Initialize.
            m_fUpper = cbDistinctUpperLower.Checked;
        }


        /// -------------------------------------------------
        /// <summary>
        ///     上へ検索が変更された </summary>
        /// -------------------------------------------------
        private void cbUpSearch_CheckedChanged(object sender, EventArgs e)
        {
            // Saved the same way, so the search direction survives closing and reopening.
            m_fDirect = cbUpSearch.Checked;
        }


        /// -------------------------------------------------
        /// <summary>
        ///     フォームが閉じられた </summary>
        /// -------------------------------------------------
        private void CReplaceDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The location is read from the static reference before that reference is cleared. If
            // the field is already null, nothing is saved and the previous location stays.
            if (m_cReplaceDlg != null)
            {
                m_Location = m_cReplaceDlg.Location;
            }
            m_cReplaceDlg = null;
        }


        /// -------------------------------------------------
        /// <summary>
        ///     フォーム表示 </summary>
        /// -------------------------------------------------
        private void CReplaceDlg_Shown(object sender, EventArgs e)
        {
            // Both coordinates must be positive. A saved (0,0), or a spot such as (0,120) or
            // (-8,50), is ignored, and the designer's CenterScreen placement stands.
            if (m_Location.X > 0 && m_Location.Y > 0)
            {
                m_cReplaceDlg.Location = m_Location;
            }
        }


        /// -------------------------------------------------
        /// <summary>
        ///     ヘルプボタン押下イベント</summary>
        /// -------------------------------------------------
        private void CReplaceDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            SCServerHelp.ShowHelp(OPTION_MIN_HEIGHT, 110);
        }
        #endregion
    }
}
