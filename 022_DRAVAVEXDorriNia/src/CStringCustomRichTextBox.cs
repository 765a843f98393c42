/*
 * A RichTextBox for Japanese text that caps input by Shift_JIS byte count rather than character
 * count. Typed characters are checked in WndProc through CheckCharProcess and CheckByteCount.
 * Native paste messages are dropped, so Ctrl+V and the context menu both paste through
 * Paste_TypeString, which trims the clipboard text to the remaining byte room. EnableCopyPaste
 * gates copying and pasting. A double left click selects either a whole 【…】 span found by
 * BoldParenthCheck, a single separator character, or the run of text between separators from
 * SeparateWordItem.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 日本語文字列入力ボックス
	/// </summary>
	public class CStringCustomRichTextBox : RichTextBox
	{
		#region メンバ

		/// <summary>
		/// Win32 message numbers that WndProc intercepts; EM_SETLANGOPTIONS and EM_GETLANGOPTIONS
		/// are the rich edit language-option messages, and IMF_DUALFONT is the bit that DualFont
		/// toggles in them.
		/// </summary>
		private const int WM_CHAR = 0x0102;
		private const int WM_COPY = 0x0301;
		private const int WM_PASTE = 0x0302;
		private const uint IMF_DUALFONT = 0x0080;
		private const uint WM_USER = 0x400;
		private const uint EM_SETLANGOPTIONS = (WM_USER + 120);
		private const uint EM_GETLANGOPTIONS = (WM_USER + 121);
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessageA")]
		private static extern uint SendMessage(IntPtr hWnd, uint wMsg, uint wParam, uint lParam);

		/// <summary>デリゲート</summary>
		private delegate bool ComparePrefix(int nStartPos);

		/// <summary>区切り文字:タブ</summary>
		private const string STR_TAB          = "\t";
		/// <summary>区切り文字:「"」</summary>
		private const string STR_DOUBLE_QUOTE = "\"";
		/// <summary>区切り文字:「`」</summary>
		private const string STR_BACK_QUOTE	  = "`";
		/// <summary>区切り文字:「.」</summary>
		private const string STR_PERIOD       = ".";
		/// <summary>区切り文字:スペース</summary>
		private const string STR_SPACE        = " ";
		/// <summary>区切り文字:カンマ</summary>
		private const string STR_CANMA        = ",";
		/// <summary>区切り文字:「(」</summary>
		private const string STR_PRE_PARENTH  = "(";
		/// <summary>区切り文字:「)」</summary>
		private const string STR_POST_PARENTH = ")";
		/// <summary>区切り文字:CR</summary>
		private const string STR_CR           = "\r";
		/// <summary>区切り文字:LF</summary>
		private const string STR_LF           = "\n";

		/// <summary>区切り文字リスト</summary>
		private System.Collections.Generic.List<string>	m_SeparateWordItem = new System.Collections.Generic.List<string>();

		/// <summary>最大バイト数</summary>
		private int m_nMaxByteLength	= 32000;
		/// <summary>最大バイト数(プロパティ)</summary>
		[System.ComponentModel.Category("CCustomTextBoxの設定")]
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Description("入力可能なバイト数を設定します")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		public int MaxByteLength
		{
			get {return(m_nMaxByteLength);}
			set
			{
				m_nMaxByteLength = value;
				// MaxLength counts characters, and every Shift_JIS character takes at least one
				// byte, so this character cap is never reached before the byte cap that
				// CheckByteCount enforces.
				this.MaxLength = m_nMaxByteLength;
			}
		}

		/// <summary>
		/// This is the live list and not a copy, so callers can add or remove separators. Only the
		/// first character of each entry is compared, so entries must be non-empty. An empty list
		/// turns off double-click word selection.
		/// </summary>
		public System.Collections.Generic.List<string> SeparateWordItem
		{
			get { return m_SeparateWordItem; }
		}

		/// <summary>コピー＆ペーストフラグ</summary>
		private bool	m_fCopyPasteFlg		= true;
		/// <summary>コピー＆ペーストフラグ(プロパティ)</summary>
		[System.ComponentModel.Category("CCustomTextBoxの設定")]
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("コピー＆ペーストを許可するか設定します")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		public bool EnableCopyPaste
		{
			get {return(m_fCopyPasteFlg);}
			set
			{
				m_fCopyPasteFlg = value;
				// Clearing the flag also swaps in an empty legacy ContextMenu; setting it to true
				// puts back null.
				if(value)	{this.ContextMenu=null;}
				else		{this.ContextMenu=new ContextMenu();}
			}
		}

		/// <summary>２バイト文字の表示フォント無効フラグ</summary>
		private bool	m_fDualFont			= false;
		/// <summary>２バイト文字の表示フォント無効フラグ(プロパティ)</summary>
		public bool DualFont
		{
			get { return m_fDualFont; }
			set
			{
				m_fDualFont = value;
				// Reads the current language options and changes only the IMF_DUALFONT bit, so
				// other option bits survive. Reading Handle creates the window handle if it does
				// not exist yet.
				uint lParam = SendMessage(this.Handle, EM_GETLANGOPTIONS, 0,0);
				uint wOption;
				if( m_fDualFont )
				{ wOption = (lParam | IMF_DUALFONT); }
				else
				{ wOption = (lParam & ~IMF_DUALFONT); }
				SendMessage(this.Handle, EM_SETLANGOPTIONS, 0, wOption);
			}
		}

		/// <summary>右クリックメニュー</summary>
		private System.Windows.Forms.ContextMenuStrip	cmsRichTextBox;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripMenuItem tsmiUndo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tsmiCut;
		private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
		private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
		private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem tsmiAllSelect;
		private System.Windows.Forms.ToolStripMenuItem tsmiSearch;
		private System.Windows.Forms.ToolStripMenuItem tsmiReplace;
		/// <summary>全選択(Control+A)フラグ</summary>
		private bool	m_fIsAllSelect			= false;

		#endregion


		/// <summary>
		/// インスタンス初期化
		/// </summary>
		public CStringCustomRichTextBox()
		{
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// コンテナを指定してインスタンス化(デザインビュー用)
		/// </summary>
		/// <param name="container">[in] コンポーネント コレクションを含むコンテナ</param>
		public CStringCustomRichTextBox(System.ComponentModel.IContainer container)
		{
			// The control is registered with the designer container before its child components
			// are built.
			container.Add(this);
			InitializeComponent();
			Initialize();
		}

		private void Initialize()
		{
			// The separator list is rebuilt from scratch, so both constructors start with the same
			// ten separators in this order.
			m_SeparateWordItem.Clear();
			m_SeparateWordItem.Add(STR_TAB);
			m_SeparateWordItem.Add(STR_BACK_QUOTE);
			m_SeparateWordItem.Add(STR_DOUBLE_QUOTE);
			m_SeparateWordItem.Add(STR_PERIOD);
			m_SeparateWordItem.Add(STR_SPACE);
			m_SeparateWordItem.Add(STR_PRE_PARENTH);
			m_SeparateWordItem.Add(STR_POST_PARENTH);
			m_SeparateWordItem.Add(STR_CANMA);
			m_SeparateWordItem.Add(STR_CR);
			m_SeparateWordItem.Add(STR_LF);

			//イベントハンドラ登録
			this.KeyDown		+= new KeyEventHandler(CStringCustomTextBox_KeyDown);
			// KeyDown handles Ctrl+A, Ctrl+C and Ctrl+V before WndProc sees the matching WM_CHAR,
			// and KeyPress uses the flag that KeyDown sets for Ctrl+A.
			this.KeyPress		+= new KeyPressEventHandler(CStringCustomTextBox_KeyPress);
			this.MouseDown		+= new MouseEventHandler(CStringCustomTextBox_MouseDown);

			// The strip replaces the default menu. Search and Replace stay hidden until
			// SetSearchEvent or SetReplaceEvent attach handlers.
			this.ContextMenuStrip = cmsRichTextBox;
			tsmiSearch.Visible = false;
			tsmiReplace.Visible = false;

			//右クリックメニューイベントハンドラ設定//
			this.tsmiUndo.Click		+= new EventHandler( ((e,m)=>{ this.Undo(); })	);
			this.tsmiCut.Click		+= new EventHandler( ((e,m)=>{ this.Cut(); })	);
			// Menu Copy writes the selection straight to the clipboard and does not consult
			// EnableCopyPaste; menu Paste goes through the byte-limited path like Ctrl+V.
			this.tsmiCopy.Click		+= new EventHandler( ((e,m)=>{ Clipboard.SetDataObject(this.SelectedText, true);}) );
			this.tsmiPaste.Click	+= new EventHandler( ((e,m)=>{ Paste_TypeString();}) );
			this.tsmiDelete.Click	+= new EventHandler( ((e,m)=>{ this.SelectedText="";}) );
			this.tsmiAllSelect.Click+= new EventHandler( ((e,m)=>{ this.Focus();this.SelectAll();}) );
		}

		/// <summary>
		/// テキストを折り返すかどうかを指定する値を取得または設定
		/// </summary>
		public new bool WordWrap
		{
			get {return(base.WordWrap);}
			set
			{
				base.WordWrap = value;
				m_fDualFont = this.DualFont;				//２バイト文字対応の為
			}
		}

		/// <summary>
		/// メッセージ値をオーバーライド
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			switch(m.Msg)
			{
				//貼り付け＆ペーストイベント
				case WM_CHAR: {
					// Setting Handled on this local args object has no effect outside this method.
					// A character is dropped only by returning before base.WndProc.
					KeyPressEventArgs e = new KeyPressEventArgs((Char)m.WParam.ToInt32());

					//Ctl+C (Copy)
					if(e.KeyChar == 3)
					{
						// With copying disabled, Ctrl+C is swallowed. Otherwise the selection is
						// copied here and the character never reaches the base control.
						if(!m_fCopyPasteFlg)	{return;}
						if(this.SelectedText!=null)
						{
							Clipboard.SetDataObject(this.SelectedText, true);
							e.Handled = true;
							return;
						}
						else	{break;}
					}

					//Ctl+V (Paste)
					else if(e.KeyChar == 22)
					{
						// Ctrl+V was already pasted, or refused, in the KeyDown handler, so its
						// character code is discarded here to avoid a second paste.
						e.Handled = true;
						return;
					}

					//入力できないキー
					else if(!CheckCharProcess(e))
					{
						// Rejected printable characters never reach the base control, so they are
						// never inserted.
						e.Handled = true;
						return;
					}

					break;
				}

				//コピー＆ペーストの抑止
				case WM_COPY: {
					// WM_COPY sent by other code is blocked only while copying is disabled;
					// WM_PASTE is dropped in every case, so Paste_TypeString is the only way text
					// gets pasted.
					if(!m_fCopyPasteFlg) {return;}
					break;
				}
				case WM_PASTE: {
					return;
				}
			}
			base.WndProc (ref m);
		}

		/// <summary>
		/// 右クリックメニュー表示前にイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmsRichTextBox_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//UnDoメニュー有効化判定
			tsmiUndo.Enabled = false;
			// Each item is first disabled and then re-enabled from the current state, so the menu
			// reflects the control each time it opens.
			if(this.CanUndo) {tsmiUndo.Enabled = true;}

			//切り取り＆コピー＆削除メニュー有効化判定
			tsmiCopy.Enabled	= false;
			tsmiDelete.Enabled	= false;
			tsmiCut.Enabled		= false;
			// Cut, Copy and Delete all need a non-empty selection.
			if(0 < this.SelectionLength) {tsmiCopy.Enabled=tsmiDelete.Enabled=tsmiCut.Enabled=true;}

			//貼り付けメニュー有効化判定
			tsmiPaste.Enabled	= false;
			IDataObject ClipBoardData = Clipboard.GetDataObject();
			// Paste is offered only when the clipboard holds text, which is the same test
			// Paste_TypeString applies.
			if(ClipBoardData!=null && DataFormats.Text!=null && ClipBoardData.GetDataPresent(DataFormats.Text))
			{	tsmiPaste.Enabled = true;	}

			//全て選択メニュー有効化判定
			tsmiAllSelect.Enabled	= false;
			if(0 < this.Text.Length) {tsmiAllSelect.Enabled = true;}

			//リードオンリー判定
			if( this.ReadOnly )
			{
				// In read-only mode every editing item is disabled, while Copy and Select All stay
				// as computed above.
				tsmiUndo.Enabled	= false;
				tsmiDelete.Enabled	= false;
				tsmiCut.Enabled		= false;
				tsmiPaste.Enabled	= false;
			}
		}

		/// <summary>
		/// その文字が入力可能化をチェックする
		/// </summary>
		/// <param name="e">[in] キーイベント情報</param>
		/// <returns>入力の可否フラグ</returns>
		protected virtual bool CheckCharProcess(KeyPressEventArgs e)
		{
			//制御文字の場合は無条件でOK
			if(char.IsControl(e.KeyChar))	{return(true);}

			//設定文字列数以外の場合は禁止
			if(!CheckByteCount(e.KeyChar.ToString()))	{return(false);}

			return(true);
		}

		/// <summary>
		/// 指定された文字が、指定された文字列の中にあるかをチェック
		/// </summary>
		/// <param name="cTarget">[in] 指定文字</param>
		/// <param name="cPermits">[in] チェック文字列</param>
		/// <returns>true:OK / false:NG</returns>
		protected bool IsPermitChars(char cTarget, char[] cPermits)
		{
			foreach (char cPermit in cPermits)
			{
				if( cTarget==cPermit )	{return(true);}
			}
			return(false);
		}

		/// <summary>
		/// 指定文字列のバイト数が、制限以内か判定
		/// </summary>
		/// <param name="strTarget">[in] 文字列</param>
		/// <returns>true:OK / false:NG</returns>
		private bool CheckByteCount(string strTarget)
		{
			// Control characters never reach this check because CheckCharProcess accepts them
			// first; an empty string always passes.
			int nSumCount = 0;
			if(string.IsNullOrEmpty(strTarget))	{return(true);}

			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");		//エンコードの種類はShift_JIS統一
			nSumCount = enc.GetByteCount(strTarget);										//追加文字列のバイト数取得
			// The selection is subtracted because the typed text replaces it. Example:
			// MaxByteLength 10 and Text "abcあい" give 3+4 = 7 bytes. Typing "う" gives 7+2 = 9,
			// which is accepted; typing another kana then gives 9+2 = 11 > 10, which is rejected.
			if( (enc.GetByteCount(this.Text)-enc.GetByteCount(this.SelectedText)+nSumCount) > this.MaxByteLength)
			{	return(false);	}															//オーバーフロー
			return(true);
		}

		/// <summary>
		/// クリップボードから貼り付け変換＆切捨て
		/// </summary>
		private void Paste_TypeString()
		{
			int nBytes		= 0;
			int nClipBytes	= 0;
			int nRoom		= 0;
			System.Text.Encoding enc;
			IDataObject ClipBoardData = Clipboard.GetDataObject();
			string		strInputData = "";
			#region 貼り付け不可情報
			// Any missing clipboard text ends the paste silently.
			if(ClipBoardData==null || DataFormats.Text==null)	{return;}
			if(!ClipBoardData.GetDataPresent(DataFormats.Text))	{return;}
			strInputData = ClipBoardData.GetData(DataFormats.Text).ToString();
			if(strInputData==null)	{return;}
			#endregion
			enc = System.Text.Encoding.GetEncoding("Shift_JIS");			//エンコードの種類はShift_JIS統一
			// The bytes in use exclude the selection, since the pasted text replaces it.
			nBytes = enc.GetByteCount(this.Text)-enc.GetByteCount(this.SelectedText);
			nClipBytes = enc.GetByteCount(strInputData);
			// Example: MaxByteLength 20, Text 15 bytes and a 5-byte selection give nBytes 10 and
			// nRoom 10. A 14-byte clipboard string is then handed to GetCutByteUnite with 10 as
			// the byte limit.
			nRoom = this.MaxByteLength - nBytes;
			// When the room is exactly zero, nothing is inserted and the selection is left as it
			// was.
			if(nRoom!=0)
			{
				//貼り付けデータが入力可能な余りスペースを超えていたら切捨てする
				if(nRoom<nClipBytes) {strInputData = SCDBAccessCommon.GetCutByteUnite(strInputData,nRoom);}
				// Pasted text is inserted as plain black text rather than in the selection's
				// previous color.
				this.SelectionColor = Color.Black;
				this.SelectedText = strInputData;
			}
		}

		/// <summary>
		/// キープレスイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CStringCustomTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			//キーボードの全てを選択されていたら、初めて打鍵されたメタキーが
			//入力されるのを避ける
			if(m_fIsAllSelect)
			{
				// Ctrl+A produces control character 1, which CheckCharProcess lets through. The
				// first KeyPress after the select-all is discarded here, and the flag is cleared
				// so later keys behave normally.
				e.Handled = true;
				m_fIsAllSelect = false;
			}
		}

		/// <summary>
		/// キーダウンイベント
		/// </summary>
		private void CStringCustomTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Select-all is done here because the flag must be set before the following KeyPress
			// arrives.
			if(e.KeyCode==Keys.A && e.Control)
			{
				this.SelectAll();
				m_fIsAllSelect = true;
				return;
			}
			if(e.KeyCode==Keys.C && e.Control && !m_fCopyPasteFlg)
			{
				e.Handled = true;
				return;
			}
			// The paste is done here and the event is marked handled, while WndProc throws away
			// the WM_CHAR that follows.
			if(e.KeyCode==Keys.V && e.Control)
			{
				if(m_fCopyPasteFlg)	{Paste_TypeString();}
				e.Handled = true;
			}
		}

		/// <summary>
		/// マウスを押した際のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CStringCustomTextBox_MouseDown(object sender, MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Left)
			{
				//左ボタンクリック＋ダブルクリック
				if( e.Clicks==2 && 0 < m_SeparateWordItem.Count )
				{
					//クリック位置文字を取得し、区切りの範囲を取得し選択状態にする
					Point pos = this.PointToClient(Cursor.Position);
					// The index comes from the current cursor position converted to client
					// coordinates, not from the event's own coordinates.
					int nIndex = this.GetCharIndexFromPosition(pos);
					// A click past the last character selects nothing.
					if( this.Text.Length <= nIndex )	{ return; }			//指定位置に文字がない場合は処理しない

					//指定位置にある単語が、【カラム名：】中にある場合
					int nStart;
					int nEnd;
					// The 【…】 test works from SelectionStart, not from nIndex. The selection
					// includes both brackets, hence the +1.
					if( IsEnclosedBoldParenth(out nStart, out nEnd) )
					{
						this.SelectionStart		= nStart;
						this.SelectionLength	= nEnd-nStart+1;
						return;
					}

					//指定位置にある単語が、みずから区切り対象の場合は、その文字を選択
					foreach (string strChar in m_SeparateWordItem)
					{
						// A separator that is clicked directly is selected on its own.
						if( strChar[0]==this.Text[nIndex] )
						{
							this.SelectionStart = nIndex;
							this.SelectionLength = 1;
							return;
						}
					}

					//指定位置にある単語が、文頭〜指定位置にかけて区切り文字を検索し、見つかった位置を取得する
					nStart = nIndex - 1;
					// The backward scan starts one character before the click and stops at the
					// character after the nearest separator.
					bool fIsEnd = false;
					// The loop runs only while nStart is above zero, so index 0 is never tested
					// and a run at the start of the text begins at 0.
					while(0 < nStart )
					{
						foreach (string strChar in m_SeparateWordItem)
						{
							if( strChar[0]==this.Text[nStart] )
							{
								nStart++;
								fIsEnd = true;
								break;
							}
						}
						if(fIsEnd) {break;}
						nStart--;
					}

					//指定位置にある単語が、指定位置〜文末にかけて区切り文字を検索し、見つかった位置を取得する
					nEnd = nIndex + 1;
					// The forward scan stops on the next separator, which is left out of the
					// selection. Example: in "a.bc d", a double click on 'c' (index 3) finds '.'
					// at 1, so nStart is 2, and finds ' ' at 4, so nEnd is 4. That selects "bc".
					fIsEnd = false;
					while( nEnd < this.Text.Length && !fIsEnd )
					{
						foreach( string strChar in m_SeparateWordItem )
						{
							if( strChar[0] == this.Text[nEnd] )
							{
								fIsEnd = true;
								break;
							}
						}
						if(fIsEnd) { break; }
						nEnd++;
					}
					//取得位置の補正
					if(nStart<0)					{ nStart=0; }
					// Clamp both ends into the text before the selection is applied.
					if(this.Text.Length < nEnd)		{ nEnd=this.Text.Length; }
					this.SelectionStart	 = nStart;
					this.SelectionLength = nEnd-nStart;
				}
			}
		}

		/// <summary>
		/// 検索メニュー追加用
		/// </summary>
		/// <param name="SearchClick"></param>
		public void SetSearchEvent(EventHandler SearchClick)
		{
			// Each call adds one more Click handler and makes the hidden Search item visible.
			this.tsmiSearch.Click += new EventHandler(SearchClick);
			this.tsmiSearch.Visible = true;
		}

		/// <summary>
		/// 置換メニュー追加用
		/// </summary>
		/// <param name="ReplaceClick"></param>
		public void SetReplaceEvent(EventHandler ReplaceClick)
		{
			// Each call adds one more Click handler and makes the hidden Replace item visible.
			this.tsmiReplace.Click += new EventHandler(ReplaceClick);
			this.tsmiReplace.Visible = true;
		}

		/// <summary>
		/// 日付関連情報の発見判定
		/// </summary>
		/// <param name="nStartPos">[out] 切り取り開始位置</param>
		/// <param name="nEndPos">[out] 切り取り終了位置</param>
		/// <returns>descriptionなら true、それ例外なら false</returns>
		public bool IsEditSQLDateRelation(out int nStartPos, out int nEndPos)
		{
			// On true, nStartPos points at 【 and nEndPos at 】 of a span whose prefix is 【日付補助.
			return( BoldParenthCheck( out nStartPos, out nEndPos
								    , CompareDatePrefix 	) );
		}

		/// <summary>
		/// 括弧の中にあるカラム情報の取得
		/// </summary>
		/// <param name="nStartPos">[out] 切り取り開始位置</param>
		/// <param name="nEndPos">[out] 切り取り終了位置</param>
		/// <returns>descriptionなら true、それ例外なら false</returns>
		public bool IsColumnParenth(out int nStartPos, out int nEndPos)
		{
			// On true, the span's prefix is 【カラム名:.
			return( BoldParenthCheck( out nStartPos, out nEndPos
								    , CompareColumnPrefix ) );
		}

		/// <summary>
		/// 括弧の中にあるものすべての取得
		/// </summary>
		/// <param name="nStartPos">[out] 切り取り開始位置</param>
		/// <param name="nEndPos">[out] 切り取り終了位置</param>
		/// <returns>descriptionなら true、それ以外なら false</returns>
		public bool IsEnclosedBoldParenth(out int nStartPos, out int nEndPos)
		{
			// Accepts any of the three prefixes; the double-click handler uses this one.
			return( BoldParenthCheck( out nStartPos, out nEndPos
								    , CompareAllPrefix  ) );
		}

		/// <summary>
		/// どの日付補助、カラムこうもく、変数にしようされているか確認
		/// </summary>
		/// <param name="nStartPos">開始位置</param>
		/// <returns></returns>
		private bool CompareAllPrefix(int nStartPos)
		{
			bool fIsDatePrefix = false;
			// Each comparison covers only the prefix length, starting at the position of 【. The
			// overload used compares with the current culture.
			if( string.Compare("【日付補助", 0, this.Text, nStartPos, "【日付補助".Length) == 0
				||
				string.Compare("【カラム名:", 0, this.Text, nStartPos, "【カラム名:".Length) == 0
				||
				string.Compare("【変数:$", 0, this.Text, nStartPos, "【変数:$".Length) == 0 )
			{	fIsDatePrefix = true;	}
			return(fIsDatePrefix);
		}

		/// <summary>
		/// カラムこうもくに使用されているか確認
		/// </summary>
		/// <param name="nStartPos">開始位置</param>
		/// <returns></returns>
		private bool CompareColumnPrefix(int nStartPos)
		{
			bool fIsDatePrefix = false;
			// Same test as CompareAllPrefix, limited to the column prefix.
			if( string.Compare("【カラム名:", 0, this.Text, nStartPos, "【カラム名:".Length) == 0 )
			{	fIsDatePrefix = true;	}
			return(fIsDatePrefix);
		}

		/// <summary>
		/// 日付補助に使用されているか確認
		/// </summary>
		/// <param name="nStartPos">開始位置</param>
		/// <returns></returns>
		private bool CompareDatePrefix(int nStartPos)
		{
			bool fIsDatePrefix = false;
			// Same test as CompareAllPrefix, limited to the date prefix.
			if( string.Compare("【日付補助", 0, this.Text, nStartPos, "【日付補助".Length) == 0 )
			{	fIsDatePrefix = true;	}
			return(fIsDatePrefix);
		}

		/// <summary>
		/// Looks for a 【…】 span on one line around the caret. It scans backward from the character
		/// before SelectionStart to a 【, stopping early at 】 or \n, and checks its prefix with the
		/// delegate. It then scans forward from SelectionStart to a 】, stopping early at 【 or \r.
		/// Example: in "x【カラム名:ID】y" with the caret at 7, it finds 【 at 1 and 】 at 9, so the method
		/// returns true with 1 and 9.
		/// </summary>
		private bool BoldParenthCheck(out int nStartPos
								     ,out int nEndPos
								     ,ComparePrefix ComparePrefixFunc)
		{
			bool fIsGetDescription = false;
			//開始文字検索する
			nStartPos = this.SelectionStart - 1;		//カーソルの前の文字から考える
			nEndPos	  = this.SelectionStart;
			while( 0<=nStartPos )
			{
				// 【 の検出
				if( '【' == this.Text[nStartPos] )
				{
					//【の場合は同類か確認する
					fIsGetDescription = ComparePrefixFunc(nStartPos);
					break;
				}
				else if( '】' == this.Text[nStartPos]
						 ||
						 '\n' == this.Text[nStartPos] )
				{
					//改行または】にて終了
					break;
				}
				nStartPos--;		//デクリメント
			}
			// The flag is reset so that a true result requires both the prefix match and a closing
			// 】.
			if( fIsGetDescription )
			{
				//領域内だった場合
				fIsGetDescription = false;
				//取得開始文字なら終了文字検索する
				while( nEndPos < this.Text.Length )
				{
					// 】 の検出	
					if( '】' == this.Text[nEndPos] )
					{
						// nEndPos is left on the 】 itself, so callers add one to get the length.
						fIsGetDescription = true;
						break;
					}
					else if( '【' == this.Text[nEndPos]
							 ||
							 '\r' == this.Text[nEndPos] )
					{	//【または改行を発見した場合は、想定外行為のため通常処理
						// If the forward scan stops early or runs off the end of the text, the
						// result is false even though the prefix matched.
						break;
					}
					nEndPos++;			//インクリメント
				}
			}
			return(fIsGetDescription);
		}


		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// components owns the context menu strip created in InitializeComponent, so disposing
			// it also disposes the menu.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );

		}
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmsRichTextBox = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiCut = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAllSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiReplace = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsRichTextBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmsRichTextBox
			// 
			this.cmsRichTextBox.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmsRichTextBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUndo,
            this.toolStripSeparator1,
            this.tsmiCut,
            this.tsmiCopy,
            this.tsmiPaste,
            this.tsmiDelete,
            this.toolStripSeparator2,
            this.tsmiAllSelect,
            this.tsmiSearch,
            this.tsmiReplace});
			this.cmsRichTextBox.Name = "cmsRichTextBox";
			this.cmsRichTextBox.Size = new System.Drawing.Size(138, 192);
			this.cmsRichTextBox.Opening += new System.ComponentModel.CancelEventHandler(this.cmsRichTextBox_Opening);
			// 
			// tsmiUndo
			// 
			this.tsmiUndo.Name = "tsmiUndo";
			this.tsmiUndo.Size = new System.Drawing.Size(137, 22);
			this.tsmiUndo.Text = "元に戻す(&U)";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(134, 6);
			// 
			// tsmiCut
			// 
			this.tsmiCut.Name = "tsmiCut";
			this.tsmiCut.Size = new System.Drawing.Size(137, 22);
			this.tsmiCut.Text = "切り取り(&T)";
			// 
			// tsmiCopy
			// 
			this.tsmiCopy.Name = "tsmiCopy";
			this.tsmiCopy.Size = new System.Drawing.Size(137, 22);
			this.tsmiCopy.Text = "コピー(&C)";
			// 
			// tsmiPaste
			// 
			this.tsmiPaste.Name = "tsmiPaste";
			this.tsmiPaste.Size = new System.Drawing.Size(137, 22);
			this.tsmiPaste.Text = "貼り付け(&P)";
			// 
			// tsmiDelete
			// 
			this.tsmiDelete.Name = "tsmiDelete";
			this.tsmiDelete.Size = new System.Drawing.Size(137, 22);
			this.tsmiDelete.Text = "削除(&D)";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(134, 6);
			// 
			// tsmiAllSelect
			// 
			this.tsmiAllSelect.Name = "tsmiAllSelect";
			this.tsmiAllSelect.Size = new System.Drawing.Size(137, 22);
			this.tsmiAllSelect.Text = "全て選択(&A)";
			// 
			// tsmiSearch
			// 
			this.tsmiSearch.Name = "tsmiSearch";
			this.tsmiSearch.Size = new System.Drawing.Size(137, 22);
			this.tsmiSearch.Text = "検索(&S)";
			// 
			// tsmiReplace
			// 
			this.tsmiReplace.Name = "tsmiReplace";
			this.tsmiReplace.Size = new System.Drawing.Size(137, 22);
			this.tsmiReplace.Text = "置換(&R)";
			// 
			// CStringCustomRichTextBox
			// 
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.cmsRichTextBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
