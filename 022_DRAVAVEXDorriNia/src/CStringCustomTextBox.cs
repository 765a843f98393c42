/*
 * A multiline text box that limits its content by Shift_JIS byte count rather than by characters,
 * and replaces the standard context menu with its own. WndProc checks typed characters and paste
 * messages against MaxByteLength before the base class handles them, and drops copy and paste
 * while EnableCopyPaste is false. Double-clicking selects the word around the click, using the
 * SeparateWordItem characters as boundaries, and Ctrl+A sets a flag that swallows the following
 * KeyPress. IsEditSQLDateRelation tells whether the caret sits inside a marked span of text and
 * returns its bounds. The constructor must run InitializeComponent before Initialize, because
 * Initialize wires handlers onto the menu items created there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 文字列入力用のテキストボックス
    /// </summary>
    public class CStringCustomTextBox : TextBox
    {
        #region メッセージ
        /// <summary>
        /// Window messages intercepted in WndProc; returning without calling the base class drops
        /// the message.
        /// </summary>
        private const int WM_CHAR = 0x102;
        private const int WM_COPY = 0x0301;
        private const int WM_PASTE = 0x0302;
        #endregion

        #region 特殊文字列
        /// <summary>
        /// Only the first character of each of these strings is compared when they serve as word
        /// separators.
        /// </summary>
        private const string STR_TAB = "\t";
        private const string STR_DOUBLE_QUOTE = "\"";
        private const string STR_BACK_QUOTE = "`";
        private const string STR_PERIOD = ".";
        private const string STR_SPACE = " ";
        private const string STR_CANMA = ",";
        private const string STR_PRE_PARENTH = "(";
        private const string STR_POST_PARENTH = ")";
        private const string STR_CR = "\r";
        private const string STR_LF = "\n";
        #endregion

        //全選択直後かどうか
        private bool m_fIsAllSelect;

        #region コントロール
        private IContainer components;
        private ContextMenuStrip cmsTextBox;
        private ToolStripMenuItem tsmiUndo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiCut;
        private ToolStripMenuItem tsmiCopy;
        private ToolStripMenuItem tsmiPaste;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiAllSelect;
        #endregion

        /// <summary>
        /// 単語区切り文字リスト
        /// ※ダブルクリックで選択した際の挙動をコントロールするもの
        /// </summary>
        public List<string> SeparateWordItem
        {
            get { return m_SeparateWordItem; }
        }
        /// <summary>
        /// The getter returns the list itself, so callers can add or remove separators; an empty
        /// list turns off the custom double-click selection.
        /// </summary>
        private List<string> m_SeparateWordItem = new List<string>();

        #region プロパティ
        /// <summary>
        /// 入力可能なバイト数を取得または設定
        /// </summary>
        [Category("CCustomTextBoxの設定")]
        [DefaultValue(0)]
        [Description("入力可能なバイト数を設定します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int MaxByteLength
        {
            get { return m_nMaxByteLength; }
            set
            {
                this.m_nMaxByteLength = value;
                // MaxLength, which counts characters, is set to the same number; because each
                // character takes at least one byte, the byte check in CheckByteCount is the one
                // that limits double-byte text.
                this.MaxLength = this.m_nMaxByteLength;
            }
        }
        /// <summary>
        /// The field initializer does not go through the setter, so MaxLength keeps the TextBox
        /// default until MaxByteLength is assigned.
        /// </summary>
        private int m_nMaxByteLength = 32000;

        /// <summary>
        /// 貼り付け可能フラグを取得または設定
        /// </summary>
        [Category("CCustomTextBoxの設定")]
        [DefaultValue(true)]
        [Description("コピー＆ペーストを許可するか設定します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool EnableCopyPaste
        {
            get { return m_fCopyPasteFlg; }
            set
            {
                this.m_fCopyPasteFlg = value;

                //入力不可の場合
                if (value == false)
                {
                    // An empty legacy ContextMenu is assigned when copy and paste are disabled and
                    // removed again when they are enabled; WndProc separately drops copy and paste
                    // messages while the flag is false.
                    this.ContextMenu = new ContextMenu();
                }
                else
                {
                    this.ContextMenu = null;
                }
            }
        }
        private bool m_fCopyPasteFlg = true;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CStringCustomTextBox()
        {
            InitializeComponent();

            Initialize();
        }
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            //単語区切り文字を設定
            this.m_SeparateWordItem.Clear();
            this.m_SeparateWordItem.Add(STR_TAB);       //TAB
            this.m_SeparateWordItem.Add(STR_BACK_QUOTE); //BACK_QUOTE
            this.m_SeparateWordItem.Add(STR_DOUBLE_QUOTE);   //DOUBLE_QUOTE
            this.m_SeparateWordItem.Add(STR_PERIOD);        //PRIOD
            this.m_SeparateWordItem.Add(STR_SPACE);     //SPACE
            this.m_SeparateWordItem.Add(STR_PRE_PARENTH);     //左カッコ
            this.m_SeparateWordItem.Add(STR_POST_PARENTH);    //右カッコ
            this.m_SeparateWordItem.Add(STR_CANMA);               //カンマ
            this.m_SeparateWordItem.Add(STR_CR);       //CR
            this.m_SeparateWordItem.Add(STR_LF);       //LF

            //コンテキストメニューのデリゲート先の設定
            ContextMenuStrip = cmsTextBox;

            tsmiUndo.Click += (sender, args) =>
            {
                this.Undo();
            };
            tsmiCut.Click += (sender, args) =>
            {
                this.Cut();
            };
            tsmiCopy.Click += (sender, args) =>
            {
                // Copy puts the selected text on the clipboard directly; the true argument keeps
                // it there after the application exits.
                Clipboard.SetDataObject(this.SelectedText, true);
            };
            tsmiPaste.Click += (sender, args) =>
            {
                this.Paste();
            };
            tsmiDelete.Click += (sender, args) =>
            {
                // Replacing the selection with an empty string deletes it without touching the
                // clipboard.
                this.SelectedText = "";
            };
            tsmiAllSelect.Click += (sender, args) =>
            {
                this.SelectAll();
            };
        }

        /// <summary>
        /// コンテキストメニューを開いたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsTextBox_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 「元に戻す」は元に戻せる場合のみ活性化する。
            this.tsmiUndo.Enabled = false;
            // Each item is disabled first and enabled only when its condition holds, so states
            // from an earlier opening do not carry over.
            if (this.CanUndo)
            {
                this.tsmiUndo.Enabled = true;
            }

            // 文字が選択されていない場合は、「切り取り」「コピー」「削除」を非活性化する。
            this.tsmiCopy.Enabled = false;
            this.tsmiDelete.Enabled = false;
            this.tsmiCut.Enabled = false;

            if (0 < this.SelectionLength)
            {
                this.tsmiCopy.Enabled = true;
                this.tsmiDelete.Enabled = true;
                this.tsmiCut.Enabled = true;
            }

            // コピーされていない場合は、「貼り付け」を非活性化する。
            this.tsmiPaste.Enabled = false;
            // Paste is enabled only when the clipboard holds data available as text.
            IDataObject lDataObj = Clipboard.GetDataObject();
            if (lDataObj != null && DataFormats.Text != null)
            {
                if (lDataObj.GetDataPresent(DataFormats.Text))
                {
                    this.tsmiPaste.Enabled = true;
                }
            }

            // テキストボックスの文字数が１文字も無いときは、「すべてを選択」を非活性化する。
            this.tsmiAllSelect.Enabled = false;
            if (0 < this.Text.Length)
            {
                this.tsmiAllSelect.Enabled = true;
            }

            // 入力不可の場合
            if (this.ReadOnly)
            {
                // Read-only overrides the checks above for the editing items only; Copy and Select
                // All keep the states computed above.
                this.tsmiUndo.Enabled = false;
                this.tsmiDelete.Enabled = false;
                this.tsmiCut.Enabled = false;
                this.tsmiPaste.Enabled = false;
            }
        }

        /// <summary>
        /// WndProc
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // 入力された文字に適しているかチェック
            switch (m.Msg)
            {
                case WM_CHAR:
                    // The character code comes in WParam; it is wrapped in KeyPressEventArgs only
                    // to reuse the overridable CheckCharProcess, and a rejected character is
                    // dropped before the base class raises KeyPress for it.
                    KeyPressEventArgs e = new KeyPressEventArgs((char)m.WParam.ToInt32());
                    //入力チェック
                    if (CheckCharProcess(e) == false)
                    {
                        //キー処理中断
                        e.Handled = true;
                        return;
                    }
                    break;

                case WM_COPY:
                    if (this.EnableCopyPaste == false)
                    {
                        return;
                    }
                    break;

                case WM_PASTE:

                    if (this.EnableCopyPaste == false)
                    {
                        return;
                    }

                    //文字列の入力チェック
                    if (CheckPaste_TypeString() == false)
                    {
                        // A false result also covers the case where CheckPaste_TypeString has
                        // already inserted a shortened copy of the clipboard text, so the normal
                        // paste must not run as well.
                        return;
                    }
                    break;
                default:
                    break;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// 文字列チェック
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected virtual bool CheckCharProcess(KeyPressEventArgs e)
        {
            //Ctrl,Delete,Backspce,Enterなどは処理除外
            if (Char.IsControl(e.KeyChar))
            {
                // Control characters such as Backspace and Enter are never counted, so they pass
                // even when the text is at its byte limit.
                return true;
            }

            //入力チェック
            if (CheckByteCount(e.KeyChar.ToString()) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// リストに定義されている文字か
        /// </summary>
        /// <param name="cTarget"></param>
        /// <param name="cPermits"></param>
        /// <returns></returns>
        protected bool IsPermitChars(char cTarget, char[] cPermits)
        {
            // Linear scan; an empty array gives false.
            foreach (char ch in cPermits)
            {
                if (cTarget == ch)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// バイト数フィールドからバイト数チェック
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        private bool CheckByteCount(string strTarget)
        {
            int nInputByte = 0, nTextByte = 0;

            // Null or empty input adds nothing and always passes.
            if (String.IsNullOrEmpty(strTarget))
            {
                return true;
            }

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            // The resulting size is the current byte count, minus the selection that the input
            // replaces, plus the input. With MaxByteLength 10, eight single-byte characters and no
            // selection, one full-width character (2 bytes, total 10) is accepted and the next
            // (total 12) is rejected.
            nInputByte = enc.GetByteCount(strTarget);

            //Text（文字全体量）- 選定箇所(変更したい箇所) + 入力
            nTextByte = enc.GetByteCount(Text) - enc.GetByteCount(SelectedText) + nInputByte;

            //チェック
            if (nTextByte > this.MaxByteLength)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 貼り付け可能かどうかを判定
        /// </summary>
        /// <returns></returns>
        private bool CheckPaste_TypeString()
        {
            IDataObject ldObj = Clipboard.GetDataObject();
            String lClipTxt = "";

            //貼り付け対象の文字列に設定
            int lnNowByte = 0;
            int lnClipByte = 0;
            int lbMargin = 0;

            // Every case with no text on the clipboard rejects the paste outright.
            if (ldObj == null || DataFormats.Text == null)
            {
                return false;
            }

            if (!ldObj.GetDataPresent(DataFormats.Text))
            {
                return false;
            }

            lClipTxt = ldObj.GetData(DataFormats.Text).ToString();
            if (lClipTxt == null)
            {
                return false;
            }

            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            //Text（文字全体量）- 選定箇所(変更したい箇所) 
            lnNowByte = enc.GetByteCount(Text) - enc.GetByteCount(SelectedText);

            //貼り付け(クリップボード)データに現在のバイト数を足して、
            //maxbytelengthであった場合は、貼り付け対象から除く
            lnClipByte = enc.GetByteCount(lClipTxt);

            //貼り付け可能か
            lbMargin = this.MaxByteLength - lnNowByte;
            // The margin is the number of bytes left once the selection is removed. With
            // MaxByteLength 20, 15 bytes of text and a 3-byte selection, the margin is 8: a 5-byte
            // clipboard pastes normally and a 10-byte clipboard goes to the shortening branch,
            // while a margin of 0 rejects any paste.
            if (lbMargin == 0)
            {
                return false;
            }
            if (lbMargin < lnClipByte)
            {
                //貼り付け用制御
                string lMarginByteText = SCDBAccessCommon.GetCutByteUnite(lClipTxt, lbMargin);
                // The text returned for the margin replaces the selection directly, and the false
                // result then stops the full paste in WndProc.
                this.SelectedText = lMarginByteText;
                return false;
            }
            return true;
        }

        /// <summary>
        /// キープレスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CStringCustomTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //全選択直後の入力だった場合
            if (this.m_fIsAllSelect == true)
            {
                // The flag, set by the Ctrl+A handler in KeyDown, blocks exactly one following
                // KeyPress and is then cleared.
                e.Handled = true;  //入力させない
                this.m_fIsAllSelect = false;
            }
        }

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CStringCustomTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control == true)
            {
                this.SelectAll();
                m_fIsAllSelect = true;
            }
        }

        /// <summary>
        /// マウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CStringCustomTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            //左ボタンチェック
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            //ダブルクリック判定
            if (e.Clicks != 2)
            {
                return;
            }

            //ロジック終了条件
            if (this.m_SeparateWordItem.Count <= 0)
            {
                // With no separators, the custom word selection below is skipped.
                return;
            }

            // ダブルクリック位置を取得
            Point lptMouse = this.PointToClient(Cursor.Position);
            // The cursor's current screen position is converted to a character index; a click past
            // the end of the text is ignored.
            int lnInsAbsUpdate = this.GetCharIndexFromPosition(lptMouse);
            
            //テキストの長さを超えた場合
            if (this.Text.Length <= lnInsAbsUpdate)
            {
                return;
            }

            // ダブルクリック位置が単語区切り文字の場合
            foreach (string lstrWord in m_SeparateWordItem)
            {
                // A double-click on a separator itself selects just that one character.
                if (lstrWord[0] == this.Text[lnInsAbsUpdate])
                {
                    this.SelectionStart = lnInsAbsUpdate;
                    this.SelectionLength = 1;
                    return;
                }
            }

            // 単語の開始位置・終了位置を特定するためのループ
            // 開始位置特定
            int lnStartPos = lnInsAbsUpdate - 1;    //開始位置
            // Scans left from the character before the click until it meets a separator, then
            // steps one place right so the separator is excluded; if none is found the scan ends
            // at −1, which is clamped to 0 below.
            bool lbFinded = false;
            while (0 <= lnStartPos)
            {
                foreach (string lstrWord in m_SeparateWordItem)
                {
                    if (lstrWord[0] == this.Text[lnStartPos])
                    {
                        lnStartPos++;
                        lbFinded = true;
                        break;
                    }
                }
                if (true == lbFinded)
                {
                    break;
                }
                lnStartPos--;
            }

            // 終了位置特定
            int lnEndPos = lnInsAbsUpdate + 1;  //終了位置
            lbFinded = false;
            // Scans right from the character after the click to the first separator or the end of
            // the text, and the end position is exclusive. Example: in "abc.def" a double-click on
            // index 5 gives start 4 and end 7, selecting "def".
            while (lnEndPos < this.Text.Length && lbFinded == false)
            {
                foreach (string lstrWord in m_SeparateWordItem)
                {
                    if (lstrWord[0] == this.Text[lnEndPos])
                    {
                        lbFinded = true;
                        break;
                    }
                }
                if (true == lbFinded)
                {
                    break;
                }
                lnEndPos++;
            }

            //終了位置、開始位置を調整
            if (lnStartPos < 0)
            {
                lnStartPos = 0;
            }
            if (this.Text.Length < lnEndPos)
            {
                lnEndPos = this.Text.Length;
            }

            // 特定した開始位置・終了位置から単語を選択状態にする
            this.SelectionStart = lnStartPos;
            this.SelectionLength = lnEndPos - lnStartPos;
        }

        /// <summary>
        /// 指定位置(Null文字の場合)の日付補助行を取得する
        /// </summary>
        /// <param name="nStartPos">取得した行の開始位置を指定（Null文字が前提）</param>
        /// <param name="nEndPos">取得した行の最終位置</param>
        /// <returns>日付補助行のSQL文を編集する場合、True</returns>
        public bool IsEditSQLDateRelation(out int nStartPos, out int nEndPos)
        {
            bool isEdit = false;
            // Scanning starts at the character just before the caret for the opening code 12304,
            // and at the caret itself for the closing code 12305.
            nStartPos = this.SelectionStart - 1;
            nEndPos = this.SelectionStart;

            while (0 <= nStartPos)
            {
                //開始位置の取得
                if ((char)12304 == this.Text[nStartPos])
                {
                    //終了検索記号付か確認
                    if (string.Compare("【日付補助", 0,
                                        this.Text, nStartPos,
                                        "【日付補助".Length) != 0)
                    {
                        break;
                    }
                    // An opening character counts only when the text from there starts with the
                    // full marker literal; a closing 12305 or a line feed met before it ends the
                    // search with false.
                    isEdit = true;
                    break;
                }
                else if ((char)12305 == this.Text[nStartPos] ||
                        "\r\n"[1] == this.Text[nStartPos])
                {
                    break;
                }
                nStartPos = nStartPos - 1;
            }

            if (isEdit == true)
            {
                isEdit = false;
                // The right scan succeeds at the first 12305 and fails at another 12304, a
                // carriage return or the end of the text. On success nStartPos is the index of the
                // opening character and nEndPos that of the closing one; on failure both hold
                // wherever scanning stopped, and nStartPos can be −1.
                while (nEndPos < Text.Length)
                {
                    if ((char)12305 == this.Text[nEndPos])
                    {
                        isEdit = true;
                        break;
                    }
                    else if ((char)12304 == this.Text[nEndPos] ||
                        "\r\n"[0] == this.Text[nEndPos])
                    {
                        break;
                    }
                    nEndPos = nEndPos + 1;
                }
            }

            return isEdit;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.cmsTextBox = new ContextMenuStrip(this.components);
            this.tsmiUndo = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsmiCut = new ToolStripMenuItem();
            this.tsmiCopy = new ToolStripMenuItem();
            this.tsmiPaste = new ToolStripMenuItem();
            this.tsmiDelete = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tsmiAllSelect = new ToolStripMenuItem();
            this.cmsTextBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsTextBox
            // 
            this.cmsTextBox.Items.AddRange(new ToolStripItem[] {
                this.tsmiUndo,
                this.toolStripSeparator1,
                this.tsmiCut,
                this.tsmiCopy,
                this.tsmiPaste,
                this.tsmiDelete,
                this.toolStripSeparator2,
                this.tsmiAllSelect});
            this.cmsTextBox.Name = "cmsTextBox";
            this.cmsTextBox.Size = new Size(138, 148);
            this.cmsTextBox.Opening += new CancelEventHandler(this.cmsTextBox_Opening);
            // 
            // tsmiUndo
            // 
            this.tsmiUndo.Name = "tsmiUndo";
            this.tsmiUndo.Size = new Size(137, 22);
            this.tsmiUndo.Text = "元に戻す(&U)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(134, 6);
            // 
            // tsmiCut
            // 
            this.tsmiCut.Name = "tsmiCut";
            this.tsmiCut.Size = new Size(137, 22);
            this.tsmiCut.Text = "切り取り(&T)";
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Size = new Size(137, 22);
            this.tsmiCopy.Text = "コピー(&C)";
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.Size = new Size(137, 22);
            this.tsmiPaste.Text = "貼り付け(&P)";
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new Size(137, 22);
            this.tsmiDelete.Text = "削除(&D)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(134, 6);
            // 
            // tsmiAllSelect
            // 
            this.tsmiAllSelect.Name = "tsmiAllSelect";
            this.tsmiAllSelect.Size = new Size(137, 22);
            this.tsmiAllSelect.Text = "全て選択(&A)";
            // 
            // CStringCustomTextBox
            // 
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Multiline = true;
            this.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Size = new Size(100, 19);
            this.KeyDown += new KeyEventHandler(this.CStringCustomTextBox_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.CStringCustomTextBox_KeyPress);
            this.MouseDown += new MouseEventHandler(this.CStringCustomTextBox_MouseDown);
            this.cmsTextBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
