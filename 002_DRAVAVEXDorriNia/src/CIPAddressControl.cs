/*
 * Links a set of TextBoxes, in the order they are added, into one field for dotted numeric entry
 * such as an IP address. Add hooks each box's KeyPress and KeyDown handlers and appends the box to
 * m_TextBoxList. The handlers find a box's neighbours by its position in that list and move focus
 * by setting the parent form's ActiveControl. Focus moves with the arrow keys, with Backspace at
 * the start of a box, and on the digit that fills a box. KeyPress also drops every character that
 * is neither a digit nor a control character, and IPAddress reads the boxes back in list order
 * joined with dots.
 */
namespace DRAVAVEX.DorriNia
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Text;

    /// <summary>
    /// テキストボックスの移動クラス
    /// </summary>
    public class CIPAddressControl
    {
        //右矢印キーの値
        const int NUMBER_RIGHT_ARROW = 39;

        //左矢印キーの値
        const int NUMBER_LEFT_ARROW = 37;

        //このクラスにアタッチする親FORM
        private Form m_ParentForm = null;

        //テキストボックスのリスト
        private List<TextBox> m_TextBoxList = new List<TextBox>();

        /// <summary>
        /// テキストボックスの移動クラスコンストラクタ
        /// </summary>
        /// <param name="ParentForm">親FORM</param>
        public CIPAddressControl(Form ParentForm)
        {
            // The form is used only by ActiveTextBoxControl, which moves focus by assigning the
            // form's ActiveControl.
            m_ParentForm = ParentForm;
        }

        /// <summary>
        /// テキストコード移動制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbClass_KeyDown(object sender, KeyEventArgs e)
        {
            //エラーを発生させない
            try
            {
                //このイベントを発生させたテキストボックス情報を取得
                TextBox cTextBox = (TextBox)sender;

                //キーが右矢印キーかつテキスト末尾にカーションがありテキスト選択状態でない時
                if (e.KeyValue == NUMBER_RIGHT_ARROW && cTextBox.Text.Length == cTextBox.SelectionStart && cTextBox.SelectionLength == 0)
                {
                    //移動先のテキストボックスを取得
                    TextBox cMoveTextbox = GetMoveNextTextBox(cTextBox);
                    // Null when the box is the last one in the list, so Right at the end of the
                    // last box gets only the box's own handling.
                    if (cMoveTextbox != null)
                    {
                        //ターゲット移動
                        ActiveTextBoxControl(cMoveTextbox, false);

                        //カーションを先頭に移動
                        cMoveTextbox.Select(0, 0);
                    }
                }
                //キーが左矢印キーかつテキスト先頭にカーションがありテキスト選択状態でない時
                else if (e.KeyValue == NUMBER_LEFT_ARROW && cTextBox.SelectionStart == 0 && cTextBox.SelectionLength == 0)
                {
                    //移動先のテキストボックスを取得
                    TextBox cMoveTextbox = GetMoveBackTextBox(cTextBox);
                    // Null when the box is first in the list, so Left at the start of the first
                    // box does nothing extra.
                    if (cMoveTextbox != null)
                    {
                        //ターゲット移動
                        ActiveTextBoxControl(cMoveTextbox, false);

                        //カーションを末尾に移動
                        cMoveTextbox.Select(cMoveTextbox.Text.Length, 0);
                    }
                }
            }
            catch
            {
                //エラー処理なし　できるだけエラーを表示させない
            }
        }

        /// <summary>
        /// 文字入力制限
        /// </summary>
        /// <param name="sender">テキストボックス</param>
        /// <param name="e">なし</param>
        private void tbClass_KeyPress(object sender, KeyPressEventArgs e)
        {
            //エラーを発生させない
            try
            {
                //フォーカスを設定
                TextBox cTextBox = (TextBox)sender;

                //キー入力が制御文字の場合
                if (char.IsControl(e.KeyChar))
                {
                    //先頭に文字がないときでバックスペースのとき
                    if ((char)Keys.Back == e.KeyChar)
                    {
                        //カーソルが先頭の位置にある
                        if ((cTextBox.Text.Length == 0 || cTextBox.SelectionStart == 0) && cTextBox.SelectionLength == 0)
                        {
                            //前のテキストボックスを取得
                            TextBox cBackTextbox = GetMoveBackTextBox(cTextBox);

                            //取得できている場合
                            if (cBackTextbox != null)
                            {
                                //ターゲット移動
                                ActiveTextBoxControl(cBackTextbox, false);

                                //末尾から1文字削除
                                if (0 < cBackTextbox.Text.Length)
                                {
                                    //文字列を削除
                                    string strTextBox = cBackTextbox.Text.ToString();

                                    //最後の文字列を削除
                                    cBackTextbox.Text = strTextBox.Substring(0, strTextBox.Length - 1);
                                }

                                //文字列の最後にカーソル移動
                                cBackTextbox.Select(cBackTextbox.Text.Length, 0);
                            }
                        }
                    }
                    // Control characters, Backspace included, are never marked Handled, so the box
                    // still applies them itself; the jump above only adds the removal of the
                    // previous box's last character. Example: boxes "192" and "" with the caret in
                    // the empty second box: Backspace moves focus back and leaves "19" with the
                    // caret at its end.
                    return;
                }

                //0～9以外の文字である場合
                if ('0' > e.KeyChar || e.KeyChar > '9')
                {
                    //入力を受け付けない
                    e.Handled = true;
                    // Setting Handled drops the character before the box inserts it, so of the
                    // printable keys only '0' to '9' reach the text.
                    return;
                }

                //次にフォーカスを移動できる状態か？
                if (true == IsMoveNextControl(cTextBox))
                {
                    //次のテキストボックスを取得
                    TextBox cNextTextBox = GetMoveNextTextBox(cTextBox);

                    //取得できている場合
                    if (cNextTextBox != null)
                    {
                        //ターゲットを移動
                        ActiveTextBoxControl(cNextTextBox, true);
                    }
                }
            }
            catch
            {
                //エラー処理なし　できるだけエラーを表示させない
            }
        }

        /// <summary>
        /// 次のテキストボックスに遷移できる状態か判定
        /// </summary>
        /// <param name="cTextBox"></param>
        /// <returns></returns>
        private bool IsMoveNextControl(TextBox cTextBox)
        {
            // KeyPress fires before the typed character is inserted, so the test uses MaxLength -
            // 1. It is true when the box already holds at least MaxLength - 1 characters and the
            // caret is at or past that position, so the current digit is the one that fills it.
            // Example: MaxLength 3, Text "19" and SelectionStart 2 give 2 <= 2 and 2 <= 2, so
            // focus moves on.
            bool fResult = false;

            //文字数がMaxLengthでSelectionStartが文字数より大きいとき
            if(cTextBox.MaxLength - 1 <= cTextBox.Text.Length && cTextBox.MaxLength - 1 <= cTextBox.SelectionStart)
            {
                // When this is true, the KeyPress handler calls ActiveTextBoxControl with fSelect
                // true. The next box's whole text is then selected, so the following digit
                // replaces it instead of being appended.
                fResult = true;
            }

            return fResult;
        }

        /// <summary>
        /// テキストボックスにターゲットを合わせフォーカスをあてる
        /// </summary>
        /// <param name="cTextBox">フォーカスをあてるテキストボックス</param>
        /// <param name="fSelect">テキストを選択状態にするか</param>
        private void ActiveTextBoxControl(TextBox cTextBox, bool fSelect)
        {
            //ターゲット移動
            m_ParentForm.ActiveControl = cTextBox;

            //テキストを全選択する
            if(true == fSelect)
            {
                //テキストを全選択
                cTextBox.Select(0, cTextBox.Text.Length);
            }
        }

        /// <summary>
        /// 後に続くテキストボックスを取得
        /// </summary>
        /// <param name="cTextBox">テキストボックス</param>
        /// <returns>取得できた場合後のテキストボックス取得できない場合null</returns>
        private TextBox GetMoveNextTextBox(TextBox cTextBox)
        {
            // The loop finds the box by reference. A match leaves nCount at its index + 1, and no
            // match leaves nCount at Count.
            TextBox cNextTextbox = null;

            int nCount = 0;
            for (nCount = 0; nCount < m_TextBoxList.Count; nCount++)
            {
                //与えられたテキストボックスのとき
                if(cTextBox == m_TextBoxList[nCount])
                {
                    //次のテキストボックスへ
                    nCount++;
                    break;
                }
            }

            //テキストボックスが存在しているとき
            if(nCount < m_TextBoxList.Count)
            {
                //次のテキストボックスを取得
                cNextTextbox = m_TextBoxList[nCount];
            }

            // Example with four boxes: the box at index 1 gives nCount 2 and returns the third
            // box, while the box at index 3 gives 4, which is not below Count, so null comes back.
            return (cNextTextbox);

        }

        /// <summary>
        /// 前に配置されたテキストボックスを取得
        /// </summary>
        /// <param name="cTextBox">テキストボックス</param>
        /// <returns>取得できた場合前のテキストボックス取得できない場合null</returns>
        private TextBox GetMoveBackTextBox(TextBox cTextBox)
        {
            // This mirrors GetMoveNextTextBox: a match leaves nCount at index - 1, so the box at
            // index 2 returns index 1, and the first box gives -1 and null.
            TextBox cBackTextbox = null;

            int nCount = 0;
            for (nCount = 0; nCount < m_TextBoxList.Count; nCount++)
            {
                //与えられたテキストボックスのとき
                if (cTextBox == m_TextBoxList[nCount])
                {
                    //前のテキストボックスへ
                    nCount--;
                    break;
                }
            }

            //テキストボックスが存在しているとき
            if (0 <= nCount)
            {
                //前のテキストボックスを取得
                cBackTextbox = m_TextBoxList[nCount];
            }


            return (cBackTextbox);
        }

        /// <summary>
        /// テキストボックスクラスの追加メソッド
        /// </summary>
        /// <param name="cTextBox">テキストボックスクラス</param>
        public void Add(TextBox cTextBox)
        {
            //イベント　テキストボックスのフォーカスを移動させる処理
            cTextBox.KeyPress += new KeyPressEventHandler(this.tbClass_KeyPress);

            //イベント　テキストボックスの矢印移動制限
            cTextBox.KeyDown += new KeyEventHandler(this.tbClass_KeyDown);

            //リストに追加
            m_TextBoxList.Add(cTextBox);
        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            //リストをクリア
            m_TextBoxList.Clear();
        }

        /// <summary>
        /// IPアドレス文字列を取得します
        /// </summary>
        /// <return>文字列</return>
        public string IPAddress()
        {
            //文字列格納先
            StringBuilder strIp = new StringBuilder();

            //リスト内のテキストの数だけ
            for (int nCount = 0; nCount < m_TextBoxList.Count; nCount++)
            {
                //最初じゃなければ
                if (nCount != 0)
                {
                    //.を入れる
                    strIp.Append('.');
                }

                //テキストを入れる
                strIp.Append(m_TextBoxList[nCount].Text);
            }

            return strIp.ToString();
        }

    }
}
