/*
 * A button whose drop-down is a borderless list of five fixed labels. InitItem builds that list
 * and attaches it, so it must run before the pop-up has anything to show. Hovering highlights the
 * item under the cursor. A click stores the label wrapped in angle brackets in SelectedItem, then
 * closes the pop-up. SelectedItem stays empty until the first click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CTitleItemDropDownButton : CDropDownButton
    {
        /// <summary>
        /// The click handler indexes this array with the list's SelectedIndex, so the order here
        /// must match the order of the list items.
        /// </summary>
        private String[] m_strConvert = { "集計表の表題", "テンプレート名称", "階層名称", "数値項目一覧", "対象データ" };
        private ListBox m_lbDropDown;
        private String  m_strSelectedItem;
        private System.ComponentModel.IContainer components;

        public String SelectedItem{
            get{ return m_strSelectedItem; }
        }

        public enum EStringControl{
            NONE,
            RETURN,
            REDUCES,
        }

        public CTitleItemDropDownButton(){
            InitializeComponent();
            m_strSelectedItem = "";
        }

        public void InitItem()
        {
            //dropDownButtonの表示を設定
            this.Text = "定型文の挿入";

            //ドロップ時のスタイル
            this.DropDownOpenStyle = EDropDownOpenStyle.BUTTON_CLICK;

            //項目名のテキスト配置はセンタリング
            this.TextAlign = ContentAlignment.MiddleCenter;

            //リストボックスの設定
            m_lbDropDown = new ListBox();
            m_lbDropDown.MouseMove += m_lbDropDown_MouseMove;
            m_lbDropDown.Click     += m_lbDropDown_Click;
            m_lbDropDown.BorderStyle = BorderStyle.None;
            m_lbDropDown.Items.Clear();
            m_lbDropDown.Items.AddRange(m_strConvert.ToArray());
            // Sized to show all five items at once, e.g. an ItemHeight of 13 gives 65 pixels, so
            // no scrolling is needed.
            m_lbDropDown.Height = m_lbDropDown.ItemHeight * m_strConvert.Length;
            // Uses the button's width at the time InitItem runs; later resizing of the button does
            // not change the list.
            m_lbDropDown.Width = this.Width;

            //ポップアップにパネルを表示する
            this.SetDropDownControl(m_lbDropDown);
        }
        
        private void m_lbDropDown_Click(object sender, EventArgs e)
        {
            int index = 0;
            index = this.m_lbDropDown.SelectedIndex;

            //インデックスから文章を取得
            m_strSelectedItem = "<" + m_strConvert[index] + ">";

            //ポップアップを閉じる
            this.CloseDropDown();
            // Clears the highlight so the next opening starts with no item selected until the
            // mouse moves.
            m_lbDropDown.SelectedIndex = -1;
        }

        private void m_lbDropDown_MouseMove(object sender, MouseEventArgs e)
        {
            ListBox tempDropDown;
            tempDropDown = (ListBox)sender;

            int index = 0;
            // IndexFromPoint returns -1 for points below the last item; the check below then
            // leaves the selection unchanged.
            index = tempDropDown.IndexFromPoint(e.X, e.Y);

            //マウスのカーソル位置をリストボックスの項目に反映する
            if (index != -1) tempDropDown.SelectedItem = tempDropDown.Items[index];
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
