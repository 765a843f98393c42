/*
 * Lets tab pages be hidden and shown again by name, since a WinForms tab control only keeps the
 * pages currently in its TabPages collection. InitItems takes a one-time snapshot of the current
 * pages into a name-keyed registry, all marked visible. TabPageVisible then changes one flag and
 * rebuilds the control's page list from that registry. InitItems must run before any
 * TabPageVisible call, otherwise an error box is shown and nothing changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CCustomTabControl : TabControl
    {
        //--------------------------------------------------------------------------
        // フィールド変数
        //--------------------------------------------------------------------------
        private Dictionary<string, TabPage> m_TabPages = null;
        /// <summary>
        /// Visibility flag per page name; the only keys are the names registered by InitItems.
        /// </summary>
        private Dictionary<string, bool> m_dicVisible = null;
        private bool m_fInit = false;

        //--------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------
        public CCustomTabControl()
        {
            m_fInit = false;
            m_TabPages = new System.Collections.Generic.Dictionary<string, System.Windows.Forms.TabPage>();
            m_dicVisible = new System.Collections.Generic.Dictionary<string, bool>();
        }

        //--------------------------------------------------------------------------
        // パブリック メソッド
        //--------------------------------------------------------------------------
        /// <summary>
        /// アイテムを初期化
        /// </summary>
        public void InitItems()
        {
            // Dictionary.Add throws on a repeated key, so two pages with the same Name, or a
            // second InitItems call, ends in an exception.
            foreach (TabPage tabpage in this.TabPages)
            {
                m_TabPages.Add(tabpage.Name, tabpage);
                m_dicVisible.Add(tabpage.Name, true);
            }
            m_fInit = true;
        }

        /// <summary>
        /// 指定してアイテムを表示する
        /// </summary>
        /// <param name="strName">アイテムのキーの文字列</param>
        /// <param name="fVisible">true; 表示する　false;非表示にする</param>
        public void TabPageVisible(string strName, bool fVisible)
        {
            try
            {
                if (!m_fInit)
                {
                    SCMessageBoxWrapper.ShowMsgBoxError(@"初期化されていません。");
                    return;
                }

                if (string.IsNullOrEmpty(strName))
                {
                    return;
                }

                // Names never registered are ignored silently.
                if (!m_dicVisible.ContainsKey(strName))
                {
                    return;
                }

                // Returning when the state is unchanged avoids a needless clear-and-rebuild of the
                // tabs.
                if (m_dicVisible[strName] == fVisible)
                {
                    return;
                }

                m_dicVisible[strName] = fVisible;

                this.SuspendLayout();

                // Rebuilding from the registry, not inserting at an index, puts a re-shown page
                // back among the others in registry order.
                this.TabPages.Clear();

                foreach (TabPage tabpage in m_TabPages.Values)
                {
                    if (m_dicVisible[tabpage.Name])
                    {
                        this.TabPages.Add(tabpage);
                    }

                }

                this.ResumeLayout();
            }
            catch (System.Exception ex)
            {
                // The error box shows the key and flag with the exception message and stack trace.
                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("キー：{0} フラグ：{1}\r\n\r\n{2}\r\n\r\n{3}", strName, fVisible, ex.Message, ex.StackTrace));
            }

        }
    }
}
