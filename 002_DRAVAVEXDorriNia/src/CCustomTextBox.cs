/*
 * Restricts what a Windows Forms text box accepts, based on the chosen TextBoxType, by checking
 * each typed character, each paste and the final text when validation runs. Typed characters reach
 * WndProc, which runs CheckCharProcess. That method calls CheckKeyPress, CheckByteCount and
 * CheckCharPosition in turn, and the message is dropped at the first refusal. Pastes go through
 * CheckPasteProcess, and copy or paste messages are dropped outright when the matching flag is
 * off. MaxByteLength, DecimalByteLength and MinusValueFlg each rewrite the inherited MaxLength, so
 * the value that remains depends on the order in which they are set. On validation, numeric types
 * have their text reshaped or cleared by TextAdjust, and leaving the control clears the error icon
 * that ShowError set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using DRAVAVEX.DorriNia;//CCommon用

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// TextBoxクラスを継承して処理を追加したクラスです
    /// </summary>
    public class CCustomTextBox : TextBox
    {
        #region 列挙型定義
        /// <summary>
        /// テキストボックスタイプ
        /// </summary>
        public enum ETextBoxType
        {
            /// <summary>
            /// 文字列
            /// </summary>
            TYPE_STRING,
            /// <summary>
            /// 半角英数
            /// </summary>
            TYPE_ALPHANUMERIC,
            /// <summary>
            /// 真数
            /// </summary>
            TYPE_NUMBER,
            /// <summary>
            /// 数字
            /// </summary>
            TYPE_NUMERIC
        }
        #endregion

        #region フィールド
        /// <summary>
        /// 初期最大バイト数
        /// </summary>
        private const int INITIAL_MAXBYTE = 1024;
        /// <summary>
        /// テキストボックスタイプ
        /// </summary>
        private CCustomTextBox.ETextBoxType m_ETextBoxType;
        /// <summary>
        /// コピー許可フラグ
        /// </summary>
        private bool m_fEnableCopy;
        /// <summary>
        /// ペースト許可フラグ
        /// </summary>
        private bool m_fEnablePaste;
        /// <summary>
        /// 整数桁数（TextBoxTypeがTYPE_NUMERICの場合に有効）
        /// </summary>
        private int m_nIntegralByteLength = 0;
        /// <summary>
        /// 小数点以下桁数（TextBoxTypeがTYPE_NUMERICの場合に有効）
        /// </summary>
        private int m_nDecimalByteLength = 0;
        /// <summary>
        /// マイナス入力許可フラグ（TextBoxTypeがTYPE_NUMERICの場合に有効）
        /// </summary>
        private bool m_fMinusValueFlg = false;
        /// <summary>
        /// Enterを押したときにTextを全選択するかいなか
        /// </summary>
        private bool m_fAllSelectFlg;
        /// <summary>
        /// エラーメッセージを表示するためのやつ
        /// </summary>
        private ErrorProvider m_ErrProvider = new ErrorProvider();
        /// <summary>
        /// 最大バイト数
        /// </summary>
        private int m_nMaxByteLength = 1024;
        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;
        #endregion

        #region プロパティ
        /// <summary>
        /// テキストボックスの種類を表します
        /// </summary>
        [DefaultValue(ETextBoxType.TYPE_STRING)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("CCustomTextBoxの設定")]
        [Description("テキストボックスの種類を選択します")]
        public CCustomTextBox.ETextBoxType TextBoxType
        {
            get
            {
                return this.m_ETextBoxType;
            }
            set
            {
                // The chosen type drives two side effects below, so changing TextBoxType at run
                // time also overrides any TextAlign or ImeMode set earlier.
                this.m_ETextBoxType = value;
                //数値系か否かで文字寄せを変更
                if ((value == CCustomTextBox.ETextBoxType.TYPE_NUMERIC) || (value == CCustomTextBox.ETextBoxType.TYPE_NUMBER))
                {
                    // Both numeric types align right; the two text types align left.
                    TextAlign = HorizontalAlignment.Right;
                }
                else
                {
                    TextAlign = HorizontalAlignment.Left;
                }
                //TextBoxTypeに合わせて、IMEモードを自動変更
                switch (value)
                {
                    // STRING turns the IME on and ALPHANUMERIC turns it off. The numeric types
                    // disable it, so composed input cannot be started there.
                    case ETextBoxType.TYPE_STRING:
                        ImeMode = ImeMode.On;
                        break;
                    case ETextBoxType.TYPE_ALPHANUMERIC:
                        ImeMode = ImeMode.Off;
                        break;
                    case ETextBoxType.TYPE_NUMBER:
                    case ETextBoxType.TYPE_NUMERIC:
                        ImeMode = ImeMode.Disable;
                        break;
                    default:
                        break;
                }
                return;
            }
        }
        /// <summary>
        /// 入力可能な半角バイト数を自由に設定できます
        /// 　値を小さくすると、あふれた文字は削除されます。
        /// </summary>
        [DefaultValue(INITIAL_MAXBYTE)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("CCustomTextBoxの設定")]
        [Description("入力可能なバイト数を設定します")]
        public int MaxByteLength
        {
            get
            {
                return m_nMaxByteLength;
            }
            set
            {
                // MaxLength is rebuilt from the new value and then widened by one for a minus sign
                // and one for a decimal point. For example, MaxByteLength 5 with MinusValueFlg set
                // and DecimalByteLength nonzero gives MaxLength 7.
                m_nMaxByteLength = value;
                //ここはMaxLengthは文字数ではないはず？
                MaxLength = m_nMaxByteLength;
                //マイナス入力可能ならMaxLengthを拡張
                if(MinusValueFlg)
                {
                   MaxLength ++ ;
                }
                //小数点以下の桁数の設定があったら、MaxLengthをMaxByteLength+1にする
                if (DecimalByteLength != 0)
                {
                    MaxLength ++ ;
                }
            }
        }
        /// <summary>
        /// コピーを許可するか設定します
        /// </summary>
        [DefaultValue(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("CCustomTextBoxの設定")]
        [Description("コピーを許可するか設定します")]

        public bool EnableCopy
        {
            get { return this.m_fEnableCopy; }
            set
            {
                this.m_fEnableCopy = value;
                SetContextMenu();
            }
        }

        /// <summary>
        /// ペーストを許可するか設定します
        /// </summary>
        [DefaultValue(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("CCustomTextBoxの設定")]
        [Description("ペーストを許可するか設定します")]
        public bool EnablePaste
        {
            get { return this.m_fEnablePaste; }
            set
            {
                this.m_fEnablePaste = value;
                SetContextMenu();
            }
        }

        /// <summary>
        /// 整数桁数を設定します
        /// </summary>
        [DefaultValue(0)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("CCustomTextBoxの設定(TYPE_NUMERICのみ)")]
        [Description("整数桁数を設定します\n　TextBoxTypeがTYPE_NUMERICの場合のみ有効です")]
        public int IntegralByteLength
        {
            get
            {
                // Zero means no integral limit was set, so the getter falls back to the whole
                // MaxByteLength.
                if(m_nIntegralByteLength == 0)
                {
                    return MaxByteLength;
                }
                return m_nIntegralByteLength;
            }
            set
            {
                // A value larger than MaxByteLength is ignored and the previous value is kept, so
                // MaxByteLength needs to be set first.
                if (MaxByteLength >= value)
                {
                    m_nIntegralByteLength = value;
                }
            }
        }

        /// <summary>
        /// 小数点以下桁数を設定します
        /// </summary>
        [DefaultValue(0)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("CCustomTextBoxの設定(TYPE_NUMERICのみ)")]
        [Description("小数点以下桁数を設定します\n　TextBoxTypeがTYPE_NUMERICの場合のみ有効です")]
        public int DecimalByteLength
        {
            get { return this.m_nDecimalByteLength; }
            set
            {
                // As with IntegralByteLength, a value above MaxByteLength is ignored. Setting zero
                // leaves MaxLength as it already was.
                if (MaxByteLength >= value)
                {
                    m_nDecimalByteLength = value;
                    if(value != 0)
                    {
                        //小数点の分
                        if (m_fMinusValueFlg)
                        {
                            // One extra character is allowed for the point and one for the sign,
                            // for example MaxByteLength 6 gives MaxLength 8.
                            this.MaxLength = MaxByteLength + 2;
                        }else{
                            this.MaxLength = MaxByteLength + 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// マイナス入力が可能か設定できます
        /// </summary>
        [DefaultValue(false)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("CCustomTextBoxの設定(TYPE_NUMERICのみ)")]
        [Description("マイナス入力可能か設定します" + "\n" + "※TextBoxTypeがTYPE_NUMERICの場合のみ有効です")]
        public bool MinusValueFlg 
        {
            get { return this.m_fMinusValueFlg; }
            set
            {
                m_fMinusValueFlg = value;
                // Only turning the flag on changes MaxLength; setting false leaves MaxLength as it
                // was.
                if (value)
                {
                    //小数点以下の桁数の設定があったら、MaxLengthをMaxByteLength+2にする
                    if (DecimalByteLength != 0)
                    {
                        this.MaxLength = MaxByteLength + 2;
                    }
                    else
                    {
                        this.MaxLength = MaxByteLength + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Enterイベントが発生した時にこのコントロールのTextメンバを反転表示するか否かを設定します
        /// </summary>
        [DefaultValue(false)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("CCustomTextBoxの設定")]
        [Description("Enterイベントが発生した時にTextプロパティを反転表示するか否か設定します")]
        public bool AllSelectFlg
        {
            get { return this.m_fAllSelectFlg; }
            set
            {
                m_fAllSelectFlg = value;
            }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CCustomTextBox()
        {
            //デザイナサボートメソッドおよび初期化関数
            InitializeComponent();
            //TextBoxプロパティの初期化
            TextBoxType = CCustomTextBox.ETextBoxType.TYPE_STRING;

            // The fields are assigned directly instead of through EnableCopy and EnablePaste, so
            // SetContextMenu does not run and ContextMenu is not assigned here.
            m_fEnableCopy = true;
            m_fEnablePaste = true;

        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// エラー文表示メソッド
        /// ※ToolTipで、赤い丸をだして、コントロールにマウスが乗ると
        /// エラーメッセージを表示するだけ
        /// </summary>
        /// <param name="strMessage">表示するエラーメッセージ</param>
        public virtual void ShowError(string strMessage)
        {
            // OnLeave and CheckCharProcess pass null to remove the icon.
            m_ErrProvider.SetError(this, strMessage);
        }

        #endregion

        #region オーバライド
        /// <summary>
        /// ウインドウのメッセージを自分のコントロール側で処理
        /// できるようにして、ペーストや入力制限を実現
        /// </summary>
        /// <param name="m">メッセージ引数</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            //メッセージごとに色々処理しまーす
            switch (m.Msg)
            {
                // WParam is taken as the typed character. Returning without calling base.WndProc
                // means the text box never receives it.
                case CCommonNum.WM_CHAR:
                    //文字入力処理

                    //1文字取り出し↓
                    var objKeyArgs = new KeyPressEventArgs((char)m.WParam.ToInt32());
                    //CheckCharProcessによる入力判定結果に従って処理を分ける
                    if (!CheckCharProcess(objKeyArgs))
                    {
                        objKeyArgs.Handled = true;
                        return; //基本クラスのWndProcによる入力は出来なくなる
                    }
                    break;
                // When copying is off, the message is dropped before the base control can place
                // anything on the clipboard.
                case CCommonNum.WM_COPY:
                    if (!m_fEnableCopy)
                    {
                        //コピー許可しないのでベースクラスのWndProcに
                        //処理させないためにココで終了
                        return;
                    }
                    break;
                // Paste runs two gates. The flag refuses outright, and CheckPasteProcess judges
                // the clipboard. For TYPE_STRING, CheckPasteProcess may already have inserted a
                // shortened part itself and returns false so the base paste does not insert again.
                case CCommonNum.WM_PASTE:
                    if (!m_fEnablePaste)
                    {
                        return;
                    }
                    if (!CheckPasteProcess())
                    {
                        //ペーストしない場合はココで終了（テキストを適切なものにする）
                        return;
                    }
                    break;
                default:
                    break;
            }
            // Messages that were approved, and all other messages, reach the normal TextBox
            // handling.
            base.WndProc(ref m);
        }
        /// <summary>
        /// フォーカスがコントロールに入った際、選択された文字列を全選択するかいなか
        /// </summary>
        /// <param name="e">イベント発生引数</param>
        protected override void OnEnter(EventArgs e)
        {
            // The selection is made before base.OnEnter raises Enter, so Enter handlers see the
            // whole text selected.
            if (AllSelectFlg)
            {
                this.SelectAll();
            }
            base.OnEnter(e);
        }
        /// <summary>
        /// コントロールからフォーカスが外れた時に起こすイベントです
        /// </summary>
        /// <param name="e">イベント発生引数</param>
        protected override void OnLeave(EventArgs e)
        {
            //エラーメッセージのクリア
            ShowError(null);
            // The icon is cleared before Leave is raised, so a Leave handler can set a new error
            // that stays shown.
            base.OnLeave(e);
        }
        /// <summary>
        /// アクティブ状態のコントロールであり、
        /// かつフォーカスを失おうとしている場合に起こるイベント
        /// (※CausesValidationがfalseの場合はイベントトリガされない)
        /// </summary>
        /// <param name="e">イベント発生引数</param>
        protected override void OnValidating(CancelEventArgs e)
        {
            //入力検証を実行するか否か（falseなら実行しない)
            if (!CausesValidation)
            {
                // Returning here also skips base.OnValidating, so no Validating handler runs from
                // this path.
                return;
            }
            //forの中は、自コントロールがフォーカス中のコントロールかを調べてるだけ
            Control focusedControl = this.FindForm().ActiveControl;
            // The loop descends through nested SplitContainer.ActiveControl values until it
            // reaches a control that is not a SplitContainer. Only SplitContainer nesting is
            // unwrapped this way.
            for (; focusedControl is SplitContainer; focusedControl = (focusedControl as SplitContainer).ActiveControl) ;
            // While this box is still the focused control, the text is left as it is and only the
            // base validation runs.
            if (focusedControl == this)
            {
                base.OnValidating(e);
                return;
            }

            //入力値のフォーマット調整
            TextAdjust();
            // TextAdjust has already rewritten Text, so Validating handlers see the adjusted
            // value.
            base.OnValidating(e);
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// フィールドの許可操作に従ってコンテキストメニューをいじくる
        /// ※コンテキストメニューのイベントを独自に実装してるのですべて
        ///   操作できないようにしてるだけ。
        /// </summary>
        private void SetContextMenu()
        {
            // Turning off either flag swaps in an empty menu, which hides every default command
            // such as cut and select all, not only copy or paste.
            if (m_fEnableCopy && m_fEnablePaste)
            {
                //すべて操作許可なら、新たに作る必要無し↓
                //ContextMenuがnullで、デフォルトのコンテキストメニューが表示される
                //コンポーネントもあるけど、何か起きると危ない。
                this.ContextMenu = null;
            }
            else
            {
                //中身がないので何も表示されない（デフォルトは空じゃなくてnull）
                this.ContextMenu = new ContextMenu(new MenuItem[] { });
            }
            return;
        }

        #region 入力判定系
        /// <summary>
        /// KeyPressイベント引数からキーの入力判定をする
        /// </summary>
        /// <param name="e">KeyPressイベント引数</param>
        /// <returns>true:OK / false:NG</returns>
        protected virtual bool CheckCharProcess(KeyPressEventArgs e)
        {
            //ここだけは入力した文字が間違っていても消しません
            //ここでは何が間違っているのか表示するだけ
            ShowError(null);

            //Returnキーは許可する
            if (!this.Multiline)
            {
                // In a single-line box, every control character, including backspace and Enter,
                // skips the type, byte and position checks.
                if (char.IsControl(e.KeyChar))
                {
                    return true;
                }
            }
            else
            {
                // In a multiline box, a carriage return does not take this early exit and goes on
                // to the checks below, so the numeric types, which permit only listed characters,
                // refuse it.
                if (char.IsControl(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != '\r')
                {
                    return true;
                }
            }

            #region 入力制限マスを順に調べていきます／それを満たしてなければfalseを返す
            // The checks run in order (character type, byte budget, then position), and the first
            // failure decides.
            if (!CheckKeyPress(e.KeyChar))
            {
                //入力制限マスを満たしてなかったのでfalseを返して終了します
                return false;
            }
            if (!CheckByteCount(e.KeyChar.ToString()))
            {
                //入力制限マスを満たしてなかったのでfalseを返して終了します
                return false;
            }
            if (!CheckCharPosition(e.KeyChar))
            {
                //入力制限マスを満たしてなかったのでfalseを返して終了します
                return false;
            }
            #endregion

            return true;
        }

        /// <summary>
        /// キー入力判定します（ペースト操作ではココを通らないので別途操作必要）
        /// </summary>
        /// <param name="cTarget"></param>
        /// <returns></returns>
        private bool CheckKeyPress(char cTarget)
        {
            //取りあえず無条件エラーにしておく
            bool fResult = false;
            //開始前にTextBoxTypeを取っておきます
            CCustomTextBox.ETextBoxType ETextBoxType = this.TextBoxType;

            char[] cPermits = null;
            #region パターンによる分岐
            // A type value outside the four cases leaves fResult false, so every character is
            // refused.
            switch (ETextBoxType)
            {
                case ETextBoxType.TYPE_STRING:
                    fResult = true;
                    break;
                case ETextBoxType.TYPE_ALPHANUMERIC:
                    fResult = CCommon.IsOneByteChar(cTarget.ToString());
                    break;
                case ETextBoxType.TYPE_NUMERIC:
                    cPermits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
                    //マイナス記号許可
                    if (MinusValueFlg)
                    {
                        // The receiver is evaluated before the assignment in the argument, so the
                        // old array is copied into a new one that is one slot longer. For example,
                        // 10 digits become 11 entries with '-', and 12 once '.' is also added.
                        cPermits.CopyTo(cPermits = new char[cPermits.Length + 1], 0);
                        cPermits[cPermits.Length - 1] = '-';
                    }
                    //少数点記号許可
                    if (DecimalByteLength != 0)
                    {
                        cPermits.CopyTo(cPermits = new char[cPermits.Length + 1], 0);
                        cPermits[cPermits.Length - 1] = '.';
                    }
                    fResult = IsPermitChars(cTarget, cPermits);
                    break;
                case ETextBoxType.TYPE_NUMBER:
                    // TYPE_NUMBER accepts digits only, whatever MinusValueFlg and
                    // DecimalByteLength hold.
                    cPermits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
                    fResult = IsPermitChars(cTarget, cPermits);
                    break;
            } 
            #endregion
            return fResult;
        }
        /// <summary>
        /// 文字が許可されてるか調べる
        /// </summary>
        /// <param name="cTarget">調べる文字</param>
        /// <param name="cPermits">入力OKの文字配列</param>
        /// <returns>true:OK / false:NG</returns>
        protected bool IsPermitChars(char cTarget, char[] cPermits)
        {

            // Linear search; an empty array yields false.
            foreach (var item in cPermits)
            {
                if (cTarget == item)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// テキストボックスで入力可能な最大バイト数を越えないか調べる
        /// </summary>
        /// <param name="strTarget">調べる文字</param>
        /// <returns>false:NG / true:OK</returns>
        private bool CheckByteCount(string strTarget)
        {
            //入力文字の文字数を取得
            int intTargetByteLength = 0;
            // The text after the keystroke is the current text, minus the selection it replaces,
            // plus the new character. Its size is compared with MaxLength, so the sign and point
            // allowances count. For example, 4 for the text, 1 for the selection and 2 for the key
            // give 5, which passes MaxLength 5 but fails MaxLength 4.
            intTargetByteLength = CCommon.GetByteCount(strTarget);
            //現在の文字列（選択部削除）＋入力文字 > MaxLength ならココを通らない
            if (CCommon.GetByteCount(this.Text) - CCommon.GetByteCount(this.SelectedText)
                + intTargetByteLength
                > this.MaxLength)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 文字列内に挿入可能な位置か調べます
        /// </summary>
        /// <param name="cTarget">調べる文字</param>
        /// <returns>true:OK / false:NG</returns>
        private Boolean CheckCharPosition(char cTarget)
        {//数値型の判定も原則これで判定（字数チェックは無理）
            Boolean fResult = true;
            // Only TYPE_NUMERIC has position rules; every other type, including values outside the
            // enum, passes.
            switch (this.TextBoxType)
            {
                case ETextBoxType.TYPE_STRING:     //文字列型
                case ETextBoxType.TYPE_ALPHANUMERIC:   //半角英数型
                case ETextBoxType.TYPE_NUMBER:   //真数値
                    fResult = true;
                    break;
                case ETextBoxType.TYPE_NUMERIC:       //数値
                    fResult = CheckCharPosition_TypeNumeric(cTarget);
                    break;
            }
            return fResult;
        }
        /// <summary>
        /// 入力可能な文字位置かチェックする
        /// 数値型専用
        /// </summary>
        /// <param name="cTarget">挿入しようとしている文字</param>
        /// <returns>判定結果　true:OK / false:NG</returns>
        private Boolean CheckCharPosition_TypeNumeric(char cTarget)
        {
            int intStart = 0;
            int intEnd = 0;
            int intIntegral = 0;
            int intDecimal = 0;
            int n = 0;
            StringBuilder strCheck = null;

            // A minus sign is accepted only when the text has none yet and the caret is at
            // position 0.
            if (cTarget == '-')
            {
                //すでにテキストにマイナス記号があったらダメ
                if (this.Text.IndexOf('-') >= 0)
                {
                    return false;
                }
                //先頭以外NG
                if (this.SelectionStart != 0)
                {
                    return false;
                }
            }
            else if (cTarget == '.')
            {
                //すでに小数点記号あったらダメ
                if (this.Text.IndexOf('.') >= 0)
                {
                    return false;
                }
                //マイナス記号あったら範囲ずらす
                if (this.Text.IndexOf('-') >= 0)
                {
                    // A leading minus shifts the permitted window by one, so the point can neither
                    // sit right after the sign nor leave more than IntegralByteLength digits
                    // before it.
                    intStart = 1;
                    intEnd = this.IntegralByteLength + 1;
                }
                else
                {
                    intStart = 0;
                    intEnd = this.IntegralByteLength;
                }
                //入力開始位置が、先頭から何文字目か？
                //整数が二桁ならこれが0（一桁目に入力しようとしている)or3（三桁目以降に入力しようとしている）ならアウト
                if (this.SelectionStart == intStart || this.SelectionStart > intEnd)
                {
                    // With IntegralByteLength 2 and text "12", caret 0 is refused while 1 and 2
                    // pass. With "-12", caret 1 is refused while 2 and 3 pass. With "123", caret 3
                    // is above 2 and is refused.
                    return false;
                }

            }
            else
            {
                //入力文字含め数値として正しいかチェック
                //まずは数値文字列のStringBuilderを作って入力文字を挿入
                if (this.Text.StartsWith("-") && this.SelectionStart == 0 && this.SelectionLength == 0)
                {
                    // Typing a digit in front of an existing minus sign with nothing selected is
                    // refused, which keeps the sign first.
                    return false;
                }
                strCheck = new StringBuilder(this.Text);
                strCheck.Remove(this.SelectionStart, this.SelectedText.Length);
                // The candidate text is the current text with the selection replaced by the typed
                // character. The digits on each side of the point are then counted without the
                // sign.
                strCheck.Insert(this.SelectionStart, cTarget);
                //整数・小数点以下の文字数チェック
                //マイナス記号があったら除いて整数・小数点の文字数チェックをする
                strCheck.Replace("-", "");
                n = strCheck.ToString().IndexOf('.');
                if (n == -1)
                {
                    //小数点が見つからなかったので、整数部の文字数チェックだけでおｋ
                    intIntegral = strCheck.Length;
                    intDecimal = 0;
                }
                else
                {
                    //小数点以下の文字数チェックもする
                    intIntegral = n;
                    intDecimal = strCheck.Length - (n + 1);
                };
                //規則超えた文字数の入力ならアウト！
                if (intIntegral > this.IntegralByteLength || intDecimal > this.DecimalByteLength)
                {
                    // For example, with IntegralByteLength 3 and DecimalByteLength 2, typing '4'
                    // at the end of "12.3" gives "12.34", which is 2 and 2 digits and passes. A
                    // further '5' makes 3 decimals and is refused.
                    return false;
                }
                // The two parts together are also capped. With MaxByteLength 5, IntegralByteLength
                // 4 and DecimalByteLength 2, "1234.56" has 4 + 2 = 6 digits and is refused even
                // though each part fits.
                if(intIntegral + intDecimal > MaxByteLength)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region ペースト時の入力判定系
        /// <summary>
        /// ペーストを許可するか調べる
        /// </summary>
        /// <returns>true:OK / false:NG</returns>
        protected bool CheckPasteProcess()
        {
            var fResult = false;
            // A type outside the listed cases leaves fResult false, so the paste is dropped.
            switch (this.TextBoxType)
            {
                case ETextBoxType.TYPE_STRING:
                    fResult = CheckPaste_TypeString();
                    break;
                case ETextBoxType.TYPE_ALPHANUMERIC:
                    fResult = CheckPaste_TypeAlphaNumeric();
                    break;
                case ETextBoxType.TYPE_NUMERIC:
                // TYPE_NUMBER shares the numeric paste check, which refuses a minus sign for it as
                // typing does.
                case ETextBoxType.TYPE_NUMBER:
                    fResult = CheckPaste_TypeNumeric();
                    break;
            }
            return fResult;
        }

        /// <summary>
        /// 文字列型として、ペーストを許可するか調べる
        /// </summary>
        /// <returns>true:OK / false:NG</returns>
        private Boolean CheckPaste_TypeString()
        {
            var objData = Clipboard.GetDataObject();
            var strClipBoardData = "";                          //クリップボードの文字列データ
            int intTargetByteLength = 0;                        //ペースト対象の文字列のバイト数
            int intPresentByteLength = 0;                       //現在のテキスト文字列のバイト数
            int intAvailableByteLength = 0;                     //ペースト文字の入力許可バイト数
            var intNowCharLength = 0;                           //現在判定中文字列の文字数
            int intNowCharByteLength = 0;                       //現在判定中文字列のバイト数
            int intAvailableCharLength = 0;                     //入力可能文字長
            var strPaste = new StringBuilder();                    //ペースト対象の文字列

            //クリップボードからのデータがテキスト or クリップボード空震天なら、サヨナラ
            if (!objData.GetDataPresent(DataFormats.Text))
            {
                return false;
            }
            strClipBoardData = objData.GetData(DataFormats.Text).ToString();
            if (strClipBoardData == null)
            {
                return false;
            }
            // The room is measured against MaxByteLength and not MaxLength, with the selection
            // already subtracted because the paste will replace it.
            intPresentByteLength = CCommon.GetByteCount(this.Text) - CCommon.GetByteCount(this.SelectedText);
            intTargetByteLength = CCommon.GetByteCount(strClipBoardData);
            intAvailableByteLength = this.MaxByteLength - intPresentByteLength;
            //空震天はサヨナラ
            if (intAvailableByteLength == 0)
            {
                // Negative room skips this exit. It then reaches the trimming loop, where the
                // first character already exceeds it, and the paste is refused there.
                return false;
            }
            //入力可能バイト数以上の文字列を入力してきたらそれを判定
            if (intAvailableByteLength < intTargetByteLength)
            {
                //ひらがなとか漢字が混じってるかもしれないから注意しとく。
                intNowCharByteLength = 0;
                intAvailableCharLength = 0;
                // The loop adds 1 or 2 per character and stops before the first character that
                // would overflow. With room 5 and characters counting 1, 1, 2, 2, the totals run
                // 1, 2, 4, 6, so 3 characters fit.
                foreach (var objChar in strClipBoardData)
                {
                    intNowCharByteLength += CCommon.IsOneByteChar(objChar.ToString()) ? 1 : 2;
                    if (intNowCharByteLength > intAvailableByteLength)
                    {
                        break;
                    }
                    intAvailableCharLength++;
                }
                //１文字も入らないならアウト
                if (intAvailableCharLength == 0)
                {
                    return false;
                }
                //入力可能文字列だけのStringBuilder作る。↓
                strPaste.Append(strClipBoardData);
                // Shortening the StringBuilder keeps the first intAvailableCharLength characters
                // of the clipboard text.
                strPaste.Length = intAvailableCharLength;

                //強制入力
                //↑入力可能な文字列（途中まで）を取得している状態
                this.SelectedText = strPaste.ToString();
                //元々のペーストはさせない↓
                return false;
            }

            // The whole clipboard text fits, so the base control performs the normal paste.
            return true;
        }

        /// <summary>
        /// 半角英数字として、ペーストを許可するか調べる
        /// </summary>
        /// <returns>true:OK / false:NG</returns>
        private Boolean CheckPaste_TypeAlphaNumeric()
        {
            var objData = Clipboard.GetDataObject();
            var strClipBoardData = "";              //クリップボードの文字列データ

            //クリップボードからのデータがテキストかクリップボードが空ならダメ
            if (!objData.GetDataPresent(DataFormats.Text))
            {
                return false;
            }
            strClipBoardData = objData.GetData(DataFormats.Text).ToString();
            if (strClipBoardData == null)
            {
                return false;
            }

            //クリップボードのデータを１文字ずつ調べて１バイト文字じゃなかったらこれもダメ
            foreach (var objChar in strClipBoardData)
            {
                if (!CCommon.IsOneByteChar(objChar.ToString()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 数値型として、ペーストを許可するか調べる
        /// </summary>
        /// <returns>true:OK / false:NG</returns>
        private Boolean CheckPaste_TypeNumeric()
        {
            var objData = Clipboard.GetDataObject();
            var strClipBoardData = "";                          //クリップボードの文字列データ

            var strCheck = new StringBuilder();                    //入力判定用の文字列バッファ
            //クリップボードからのデータがテキストかクリップボードが空ならダメ
            if (!objData.GetDataPresent(DataFormats.Text))
            {
                return false;
            }
            strClipBoardData = objData.GetData(DataFormats.Text).ToString();
            if (strClipBoardData == null)
            {
                return false;
            }
            //数値判定⇒数値以外ならダメ
            if (!CCommon.IsNumeric(strClipBoardData))
            {
                return false;
            }
            //マイナス入力不可ならマイナス記号付きはダメ
            if (strClipBoardData.IndexOf('-') >= 0 && (this.TextBoxType == ETextBoxType.TYPE_NUMBER || !MinusValueFlg))
            {
                return false;
            }

            //まずは文字列のStringBuilderを作ります
            //入力判定用のStringBuilderを作って入力文字列を挿入
            strCheck = new StringBuilder(this.Text);
            strCheck.Remove(this.SelectionStart, CCommon.GetByteCount(this.SelectedText));
            // The paste is judged again by the text it would produce, with the selection replaced
            // by the clipboard text.
            strCheck.Insert(this.SelectionStart, strClipBoardData);
            //判定してみて数値以外だったらもう入力させない
            if (!CCommon.IsNumeric(strCheck.ToString()))
            {
                return false;
            }
            //↓以下では、入力値+テキストの文字列バイト数を取るために
            //マイナス記号は除いておく。
            strCheck.Replace("-", "");
            //整数・小数点以下の文字数を調査しますー
            var intIntegral = 0;
            var intDecimal = 0;
            var n = 0;
            //一応文字数チェックもしときますー
            intIntegral = MaxByteLength - DecimalByteLength - 1;
            // Counting follows CheckCharPosition_TypeNumeric. With IntegralByteLength 3 and
            // DecimalByteLength 1, pasting "2.34" after "1" gives "12.34", which has 2 decimals
            // and is refused.
            n = strCheck.ToString().IndexOf('.');
            if (n == -1)
            {
                //小数点が見つからなかったからここでは整数部だけ調査します
                intIntegral = strCheck.Length;
                intDecimal = 0;
            }
            else
            {
                //小数点以下も調査しまーす
                intIntegral = n;
                intDecimal = strCheck.Length - (n + 1);
            }
            //設定した文字数以上の入力ならアウトー
            if (intIntegral > this.IntegralByteLength || intDecimal > this.DecimalByteLength)
            {
                return false;
            }
            // As when typing, the digits on both sides together may not exceed MaxByteLength.
            if (intIntegral + intDecimal > MaxByteLength)
            {
                return false;
            }
            return true;
        }
        #endregion
        #endregion
        #region LostFocus時の入力値調整系

        /// <summary>
        /// 入力値の後処理をストックする
        /// </summary>
        private void TextAdjust()
        {
            // Only the two numeric types are reshaped; STRING and ALPHANUMERIC text is kept as
            // entered.
            switch (TextBoxType)
            {
                case ETextBoxType.TYPE_STRING:
                    break;
                case ETextBoxType.TYPE_ALPHANUMERIC:
                    break;
                case ETextBoxType.TYPE_NUMERIC:
                    TextAdjust_TypeNumeric();
                    break;
                case ETextBoxType.TYPE_NUMBER:
                    TextAdjust_TypeNumber();
                    break;
            }

            return;
        }
        /// <summary>
        /// 入力値の後処理を行う
        /// （数値型として）
        /// </summary>
        private void TextAdjust_TypeNumber()
        {
            var strTextValue = "";

            //数値でなければテキストクリア
            if (!CCommon.IsNumeric(this.Text))
            {
                // Text that fails CCommon.IsNumeric is cleared instead of corrected.
                this.Text = "";
                return;
            }
            //前0カット
            strTextValue = this.Text;
            // CCommon.CutMaeZero works on a copy passed by ref, and the result is written back to
            // Text.
            CCommon.CutMaeZero(ref strTextValue);
            this.Text = strTextValue;
        }
        /// <summary>
        /// 入力値の後処理を行う
        /// （数値型として）
        /// </summary>
        private void TextAdjust_TypeNumeric()
        {
            var strTextValue = "";
            int intIntegralCnt = 0;
            int intDecimalCnt = 0;
            int n = 0;
            var strBuf = new StringBuilder();
        
            //数値でなければテキストクリア
            if (!CCommon.IsNumeric(this.Text))
            {
                // Same clearing rule as TextAdjust_TypeNumber, applied before any trimming.
                this.Text = "";
                return;
            }
            //前0カット
            strTextValue = this.Text;
            CCommon.CutMaeZero(ref strTextValue);
            this.Text = strTextValue;

            //小数点以下桁数の設定がなければ終了
            if (DecimalByteLength == 0)
            {
                // Without a decimal setting, only the clearing and CutMaeZero steps apply.
                return;
            }
            //整数・少数点以下桁数設定済み
            strBuf = new StringBuilder(this.Text);
            // Digits are counted on a copy without the sign, while the trims below work on the
            // full Text.
            strBuf.Replace("-", "");
            n = strBuf.ToString().IndexOf('.');
            if (n == -1)
            {
                //小数点が見つからなかったから整数部だけ調査します
                intIntegralCnt = strBuf.Length;
                intDecimalCnt = 0;
            }
            else
            {
                //小数点以下も調査しまーす
                intIntegralCnt = n;
                intDecimalCnt = strBuf.Length - (n + 1);
            }

            //設定した整数桁数以上なら整数を１つずつカットします
            if (intIntegralCnt > this.IntegralByteLength)
            {
                strBuf = new StringBuilder(this.Text);
                // The excess integral count is removed from the end of the text. For example,
                // IntegralByteLength 2 turns "1234" into "12". Each branch returns, so one call
                // applies at most one trim.
                strBuf.Length = strBuf.Length - (intIntegralCnt - this.IntegralByteLength);
                this.Text = strBuf.ToString();
                return;
            }
            //設定した小数点以下最大桁数を越した場合カットします
            if (intDecimalCnt > this.DecimalByteLength)
            {
                strBuf = new StringBuilder(this.Text);
                // For example, DecimalByteLength 2 turns "1.2345" into "1.23".
                strBuf.Length = strBuf.Length - (intDecimalCnt - this.DecimalByteLength);
                this.Text = strBuf.ToString();
                return;
            }
            //小数点以下を入力していない場合は小数点を取る
            if ((n + 1) == strBuf.Length)
            {
                //最後1桁削除しまーす。
                strBuf = new StringBuilder(this.Text);
                // A point with no digits after it, where n + 1 equals the length, is dropped, so
                // "12." becomes "12".
                strBuf.Length = strBuf.Length - 1;
                this.Text = strBuf.ToString();
                return;
            }
            //整数がなければ丸め込み
            if (n == 0)
            {
                // A point in the first position of the sign-free copy, as in ".5" or "-.5",
                // empties the text.
                this.Text = "";
                return;
            }
            return;
        }
		#endregion

        /// <summary>
        /// クリーンアップ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the container built in InitializeComponent is released here before the base
            // TextBox cleanup.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeComponent() {
        	this.components = new System.ComponentModel.Container();
        }

    }
}
