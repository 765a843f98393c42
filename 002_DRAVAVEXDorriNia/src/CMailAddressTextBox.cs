/*
 * A text box for mail addresses that filters typed characters one at a time. Control keys always
 * pass, the base class check runs next, and then a regular expression allows only ASCII letters,
 * digits and a fixed set of symbols. A rejected character shows an error message and the keypress
 * is refused. The byte limit is set once at construction from the Multiline setting.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// メールアドレス　テキストボックスクラス
    /// </summary>
    public class CMailAddressTextBox : CCustomTextBox
    {
        /// <summary>入力不可文字列エラーメッセージ</summary>
        private const string MSG_ERR_MAILADDRESS = "入力禁止文字です。\n\n※使用可能な文字\nA～Z a～z、0～9\n# ! # $ %  & '  * +  - /  = ?  ^ _ `  { | } ~";

        /// <summary>バイト数（最大値）</summary>
        private const int MAILADDRESS_MAXBYTE			= ( 256	);

        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components = null;

        #region イベント設定
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CMailAddressTextBox()
        {
            InitializeComponent();

            InitProperty();
        }

        /// <summary>
        /// Char入力イベント（OnKeyPress）
        /// </summary>
        /// <param name="e">KeyPress時のイベント引数</param>
        protected override bool CheckCharProcess(KeyPressEventArgs e)
        {
            // Control characters such as Backspace are accepted before any other check, so editing
            // keys are never blocked.
            if (char.IsControl(e.KeyChar))
            {
                return true;
            }
            // The base class check comes first; a character it rejects is refused without the
            // mail-address message.
            if (!base.CheckCharProcess(e))
            {
                return false;
            }

            //メールアドレス専用の文字チェック
            if (!CheckKeyPress_MailAddress(e.KeyChar))
            {
                //入力不可文字列⇒エラーメッセージを表示し、入力をキャンセルする
                ShowError(MSG_ERR_MAILADDRESS);

                //入力不可の時はfalseをreturnする
                return false;
            }



            return true;
        }
        #endregion

        /// <summary>
        /// プロパティ初期値設定
        /// </summary>
        private void InitProperty()
        {
            //メールアドレスの入力可文字種類：半角英数字
            TextBoxType = ETextBoxType.TYPE_ALPHANUMERIC;

            // Multiline is read only here at construction, so changing it later does not change
            // MaxByteLength in this class.
            if (Multiline == true)
            {
                //水平スクロールできるところまでスクロールしてくれるので、これぐらいは入力可能にしておく。
                MaxByteLength = 2560;
            }
            else
            {
                MaxByteLength = MAILADDRESS_MAXBYTE;
            }
        }



        #region 入力文字チェック

        /// <summary>
        /// メールアドレス文字入力チェック
        /// ※使用可能な文字：A～Z a～z、0～9
        /// ※# ! # $ %  & '  * +  - /  = ?  ^ _ `  { | } ~　
        /// </summary>
        /// <param name="cTarget">入力文字列</param>
        /// <returns>true：入力文字はメールアドレスで許可されている文字　false：入力文字はメールアドレスで許可されていない文字</returns>
        private bool CheckKeyPress_MailAddress(char cTarget)
        {
            //入力された文字を判定
            Regex objReg = new Regex("^[A-Za-z0-9!#$%&\\'\\*\\+\\-\\./=?^@_`{|}~]+$");
            // Only one character is matched at a time, so the + quantifier never matters. For
            // example, '@' and '.' pass, while a space or a full-width letter fails.
            if (objReg.IsMatch(cTarget.ToString()))
            {
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container made in InitializeComponent before letting the base class
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
