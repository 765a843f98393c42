/*
 * Restricts typed and pasted text in a text box derived from CCustomTextBox to characters accepted
 * by CCommonFile.IsInvalidUserName, with a byte limit that depends on the chosen edit type. Each
 * key press that is not a control character goes through the base class check and then the
 * user-name check, and a character this class rejects shows MSG_ERR_PASSWORD. Copy and paste are
 * filtered in WndProc at the Win32 message level, so copying is blocked by default, while pasting
 * needs EnablePaste to be true and CheckPasteProcess to accept it. The constructor sets the edit
 * type through the property so that MaxByteLength is set together with it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 基本的にCTextBoxと同じですが、入力可能文字を半角英数、ダッシュ、ピリオドに限定した独自のTextBoxクラスです。
    /// </summary>
    public class CUserNameTextBox : CCustomTextBox
    {
        #region 列挙体宣言

        /// <summary>
        /// 制限文字種
        /// </summary>
        public enum EEditType
        {
            /// <summary>
            /// データ物理属性
            /// </summary>
            DataNature = 0,

            /// <summary>
            /// Windows認証
            /// </summary>
            Windows = 1

        }
        #endregion

        #region 定数宣言

        /// <summary>
        /// パスワード用のエラーメッセージ
        /// </summary>
        private const string MSG_ERR_PASSWORD =
            "入力禁止文字です。\n\n※使用可能な文字\nA～Z、a～z、0～9\r\n- . _ \\";

        #endregion

        #region メンバ変数
        /// <summary>制限文字種</summary>
        private EEditType m_eEditType;

        #endregion

        #region プロパティ

        /// <summary>
        /// 制限文字種
        /// </summary>
        public EEditType EditType
        {
            set
            {
                m_eEditType = value;

                // DataNature gets a 20-byte limit; any other value, which here means Windows, gets
                // 256 bytes.
                if (m_eEditType == EEditType.DataNature)
                {
                    // データ物理属性の場合
                    MaxByteLength = 20;
                }
                else
                {
                    // Windowsの場合
                    MaxByteLength = 256;
                }
            }
            get { return m_eEditType; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CUserNameTextBox()
        {
            // Components are created first, and the fields below are assigned after that.
            InitializeComponent();

            // 初期値を代入
            m_eEditType = EEditType.DataNature;     // データ物理属性
            
            // 初期状態ではCopyを制限
            EnableCopy = false;
            EnablePaste = true;

            // InitProperty assigns EditType again through the property, because the direct field
            // write above does not set MaxByteLength; after this call the limit is 20 bytes.
            InitProperty();
        }


        #endregion

        #region メソッド
        /// <summary>
        /// キー入力イベント発生時の処理
        /// </summary>
        /// <param name="e"></param>
        /// <returns>true：正常　false：エラー</returns>
        protected override bool CheckCharProcess(KeyPressEventArgs e)
        {
            // BSなどの制御文字はチェックしない
            if (Char.IsControl(e.KeyChar))
            {
                // Control characters such as backspace pass without the base check or the
                // user-name check, so editing keys keep working in either edit type.
                return true;
            }

            // 基底クラスのチェック処理
            if (!base.CheckCharProcess(e))
            {
                // When the base check rejects the character, false is returned without showing
                // this class's message.
                return false;
            }

            // 拡張クラス用のチェック処理
            if (!CheckKeyPress_UserName(e.KeyChar))
            {
                // エラーメッセージ表示
                ShowError(MSG_ERR_PASSWORD);

                // チェックNG
                return false;
            }

            // チェックOK
            return true;
        }

        /// <summary>
        /// Windowsメッセージを独自処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The Win32 WM_COPY and WM_PASTE messages cover both
            // shortcut keys and context-menu commands.
            switch (m.Msg)
            {
                // Copyのキー操作
                case CCommonNum.WM_COPY:
                    // Returning without calling base.WndProc drops WM_COPY, so the native control
                    // never copies the text.
                    if (!EnableCopy)
                    {
                        return;
                    }

                    break;

                // Pasteのキー操作
                case CCommonNum.WM_PASTE:
                    if (!EnablePaste)
                    {
                        return;
                    }

                    // Pasteを実施しても大丈夫な場合は、ペーストする
                    if (!CheckPasteProcess())
                    {
                        // CheckPasteProcess decides whether the paste goes ahead, and a false
                        // result drops the message.
                        return;
                    }

                    break;
            }

            // Every other message, and any copy or paste that was allowed, goes on to the native
            // handling.
            base.WndProc(ref m);
        }

        private void InitProperty()
        {
            // 認証タイプ
            EditType = EEditType.DataNature;

            // TextBoxType -> DataNature
            TextBoxType = ETextBoxType.TYPE_ALPHANUMERIC;
        }

        /// <summary>
        /// 入力項目の確認を行う。
        /// </summary>
        /// <param name="cTarget">入力文字</param>
        /// <returns>true：正常　false：エラー</returns>
        private bool CheckKeyPress_UserName(char cTarget)
        {
            // In Windows mode true is passed as the second argument to IsInvalidUserName. Its
            // result is returned as it is, and CheckCharProcess accepts the character when it is
            // true.
            if (EEditType.Windows == EditType)
                return CCommonFile.IsInvalidUserName(cTarget.ToString(), true);
            return CCommonFile.IsInvalidUserName(cTarget.ToString());
        }

        #endregion

        #region Windows フォーム デザイナにより生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from a finalizer, so managed components are
            // not touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
