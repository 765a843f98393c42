/*
 * Lists every search target as one row per value, with the dictionary key in the first column and
 * the value in the second, and reports which row the user picked. The constructor fills the list
 * once. The caller then reads the choice through GetSearchTagetIndex, while the OK and Cancel
 * buttons set the form's DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// -------------------------------------------------
    /// <summary>
    ///     検索対象選択画面クラス </summary>
    /// -------------------------------------------------
    public partial class CSelectSearchTargetFrm : Form
    {
        #region 定数
        private const int               CONTROL_IDX       = 0;
        private const int               SEARCH_TARGET_IDX = 1;

        // 文字列
        private const string            STR_TITLE       = "検索対象の選択";
        private const string            STR_CONTENT     = "検索対象の種類を選択してください。";
        #endregion

        #region メンバー変数
        #endregion

        #region プロパティ
        #endregion

        #region コンストラクタ
        /// -------------------------------------------------
        /// <summary>
        ///     コンストラクタ </summary>
        ///
        /// <param name="SearchTargetList">
        ///     検索対象リスト　</param>
        /// -------------------------------------------------
        public CSelectSearchTargetFrm(Dictionary<string, List<string>> SearchTargetList)
        {
            InitializeComponent();
            Initialize(SearchTargetList);
        }
        #endregion

        #region メソッド
        /// -------------------------------------------------
        /// <summary>
        ///     初期化 </summary>
        ///
        /// <param name="SearchTargetList">
        ///     検索対象リスト　</param>
        /// -------------------------------------------------
        private void Initialize(Dictionary<string, List<string>> SearchTargetList)
        {
            // These replace the title and prompt text set in the designer.
            Text = STR_TITLE;
            lblSearchContent.Text = STR_CONTENT;

            lvSelectSearchTarget.FullRowSelect = true;
            lvSelectSearchTarget.MultiSelect = false;
            // Keeps the highlighted row visible even when focus moves to the OK button.
            lvSelectSearchTarget.HideSelection = false;
            lvSelectSearchTarget.GridLines = true;

            ShowInTaskbar = false;

            // A null dictionary throws here. Rows follow the dictionary's key enumeration order,
            // with each key repeated once per value, so A:[x,y] and B:[z] give the rows A/x, A/y,
            // B/z.
            foreach (string strControl in SearchTargetList.Keys)
            {
                foreach(string strItem in SearchTargetList[strControl])
                {
                    ListViewItem  Item = new ListViewItem();
                    Item.Text = strControl;
                    Item.SubItems.Add(strItem);
                    lvSelectSearchTarget.Items.Add(Item);
                }
            }
            if (0 < lvSelectSearchTarget.Items.Count)
            {
                // Preselecting the first row means pressing OK without clicking returns 0. An
                // empty dictionary leaves no rows and no selection.
                lvSelectSearchTarget.Items[0].Selected = true;
            }
        }


        /// -------------------------------------------------
        /// <summary>
        ///     選択した検索対象のインデックスを返す </summary>
        ///
        /// <returns>
        ///     検索対象インデックス　</returns>
        /// -------------------------------------------------
        public int GetSearchTagetIndex()
        {
            // The result is a flat row index across all keys, not an index within one key's list:
            // with A:[x,y] and B:[z], choosing z returns 2. -1 means nothing is selected.
            int iIndex = -1;
            if (0 < lvSelectSearchTarget.SelectedItems.Count)
            {
                iIndex = lvSelectSearchTarget.SelectedItems[0].Index;
            }

            return iIndex;
        }
        
        /// -------------------------------------------------
        /// <summary>
        ///     ヘルプボタン押下イベント</summary>
        /// -------------------------------------------------
        private void CSelectSearchTargetFrm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DBA_DLG_Search_Target);
        }
        #endregion

        #region イベント
        #endregion
    }
}
