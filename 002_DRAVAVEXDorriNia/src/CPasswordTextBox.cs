/*
 * Provides a masked text box for passwords that filters both typed characters and clipboard
 * messages. Each key goes through CheckCharProcess, which passes control keys at once, then
 * applies the base CCustomTextBox check and finally the password character test. A rejected key
 * shows a message that lists the allowed characters. WndProc drops copy messages while EnableCopy
 * is false, and drops paste messages unless EnablePaste is true and the base paste check passes.
 * EditType sets the byte limit: 20 for DataNature and 256 otherwise.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CPasswordTextBox : CCustomTextBox
    {
        // エラー時のメッセージ文言
        private const string MSG_ERR_PASSWORD
            = "入力禁止文字です。\n\n※使用可能な文字\nA～Z a～z、0～9\n! # $ % ' ( ) * + - . : ; = ? @ [ \\ ] _ ` { } ~";

        // 編集モード
        public enum EEditType { DataNature, Windows };
        private EEditType m_eEditType;


	    // コンストラクタ
        public CPasswordTextBox()
        {
            InitializeComponent();

	        // メンバ変数の初期化
            m_eEditType = EEditType.DataNature;
            // By default copy is blocked and paste is allowed. The confirm dialog sets both again
            // in its DataNature account mode.
            EnableCopy = false;
	        EnablePaste = true;			

	        // プロパティの初期化
    	    InitProperty();
        }



	    // ダイアログに表示する編集モード
        public EEditType EditType
        {
            set
            {
                m_eEditType = value;
                // Setting DataNature limits input to 20 bytes and Windows to 256. Only the mode is
                // stored; the getter does not read the limit back.
                if (m_eEditType == EEditType.DataNature)
                    MaxByteLength = 20;
                else
                    MaxByteLength = 256;
            }
            get { return m_eEditType;}
        }

        // KeyPressイベントの処理
        protected override bool CheckCharProcess(KeyPressEventArgs e)
        {
	        // コントロールキーの場合はイベントを継続
            if (Char.IsControl(e.KeyChar))
            {
		        // Control characters such as Backspace skip both the base check and the password
		        // check, so editing keys always work.
		        return true;
	        }

	        // イベントを継続
            if (!base.CheckCharProcess(e))
            {
		        return false;
	        }

	        // パスワード用の入力文字チェック
            if (!CheckKeyPress_Password(e.KeyChar))
            {
		        // When CheckKeyPress_Password returns false, the list of allowed characters is
		        // shown and the key is suppressed.
		        ShowError(MSG_ERR_PASSWORD);
                return false;
            }

	        return true;
        }

        // ウィンドウメッセージ処理
        protected override void WndProc(ref Message m)
        {	
	        // 編集モードの チェック
            switch (m.Msg)
            {
                // Returning before base.WndProc swallows the message, so while copy is disabled,
                // Ctrl+C and the context-menu Copy do nothing.
                case CCommonNum.WM_COPY:
    	            // クリップボードへのコピーの場合
    	            if (!EnableCopy)
                        return;
                    break;
                case CCommonNum.WM_PASTE:
    	            // クリップボードからの貼り付けの場合
    	            if (!EnablePaste)
                        return;
		            // The pasted text must also pass the base class's CheckPasteProcess; if it
		            // fails, the message is dropped here.
		            if (!CheckPasteProcess())
                        return;
                    break;
            }

	        base.WndProc(ref m);
        }

        // プロパティの初期化
        private void InitProperty()
        {
            EditType = EEditType.DataNature;
	        TextBoxType = ETextBoxType.TYPE_ALPHANUMERIC;
	        PasswordChar = '*';
	        // In Windows Forms, UseSystemPasswordChar takes precedence over PasswordChar, so the
	        // system mask glyph appears rather than '*'.
	        UseSystemPasswordChar = true;
        }

        // キー押下時のチェック処理(パスワード用)
        private bool CheckKeyPress_Password(char cTarget)
        {
	        // Tests the typed character as a one-character string.
	        return CCommonFile.IsInvalidPassword(cTarget.ToString());
        }


        #region プライベート関数

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
        #endregion




	    // インスタンスの生成・破棄用メンバ変数
        private System.ComponentModel.IContainer components = null;
    }
}
