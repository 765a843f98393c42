using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// DBAクラスの独自例外クラス
    /// </summary>
    public class CDBAException : Exception
    {
        /// <summary>
        /// 実行モード
        /// </summary>
        public enum EActionMode
        {
            /// <summary>
            /// Values start at 0, so DATASOURCE is also what the static ActionMode holds until
            /// something assigns it.
            /// </summary>
            DATASOURCE = 0,
            /// <summary>
            /// Nothing shown here handles DATASOURCE or EXTRACT specially. Both lead to the dialog
            /// in OutPutMessage.
            /// </summary>
            EXTRACT,
            /// <summary>
            /// テスト環境実行
            /// </summary>
            TEST_EXECUTE,
            /// <summary>
            /// タスクスケジュール実行
            /// </summary>
            TASK_SCHEDULE,
        }

        #region プロパティ
        /// <summary>
        /// ダイアログに表示するメッセージ
        /// </summary>
        public string DialogMessage
        {
            get;
            set;
        }
        /// <summary>
        /// ダイアログのキャプション
        /// </summary>
        public string Caption
        {
            get;
            set;
        }
        /// <summary>
        /// ボタンの種類
        /// </summary>
        public MessageBoxButtons ButtonType
        {
            get;
            set;
        }
        /// <summary>
        /// アイコンの種類
        /// </summary>
        public MessageBoxIcon IconType
        {
            get;
            set;
        }
        /// <summary>
        /// System.Exception
        /// </summary>
        public System.Exception Exception
        {
            get;
            set;
        }

        /// <summary>
        /// 実行モード
        /// </summary>
        public static EActionMode ActionMode
        {
            // Static and shared across the whole process. It decides whether every CDBAException
            // shows a dialog or is thrown, so it must be set before any error can be reported.
            get;
            set;
        }

        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="MessageString">メッセージ文字列</param>
        /// <param name="CaptionString">キャプション文字列</param>
        public CDBAException(string MessageString, string CaptionString)
        {
            // The message goes into DialogMessage, not Exception.Message. Code that reads Message
            // gets the base-class default instead.
            this.DialogMessage = MessageString;
            this.Caption = CaptionString;
            // The defaults are an OK button and a Hand (error) icon. Callers change IconType
            // afterwards for warnings or notices.
            ButtonType = MessageBoxButtons.OK;
            IconType = MessageBoxIcon.Hand;
        }

        /// <summary>
        /// メッセージを出力する
        /// </summary>
        /// <returns></returns>
        public DialogResult OutPutMessage()
        {
            // Stays OK when no dialog is shown. That only happens on the throwing path, so this
            // value is never returned from that branch.
            DialogResult Ret = DialogResult.OK;

            // スケジュール実行時と外部テストツール実行時以外
            if ((CDBAException.EActionMode.TASK_SCHEDULE != ActionMode) && (CDBAException.EActionMode.TEST_EXECUTE != ActionMode))
            {
                // メッセージ表示
                Ret = MessageBox.Show(DialogMessage, Caption, ButtonType, IconType);
            } // end if (CDBAException.EActionMode.TASK_SCHEDULE != ActionMode)
            else
            {
                // In schedule and test runs there is no user to answer a dialog. The exception
                // goes to the caller instead, and the stack trace is reset to this point.
                throw this;
            }

            // Returns whichever button the user pressed in the message box.
            return (Ret);

        } // end OutPutMessage()
    } // end class CDBAException
} // end namespace DRAVAVEX.DorriNia
