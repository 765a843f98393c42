/*
 * Static helpers that show a Windows Forms message box and return the button the user picked as a
 * DialogResult. Each method picks the buttons, the icon and sometimes the default button, then
 * makes a single MessageBox.Show call. The overloads in each family differ only in whether they
 * take a caption and an owner window. The one-argument overloads use DEF_CAPTION directly, and
 * most captioned overloads pass the caption through GetCaption so that a null or empty caption
 * falls back to DEF_CAPTION. No state is kept between calls, and each call blocks until the user
 * closes the box.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public static class SCMessageBoxWrapper
    {
        /// <summary>
        /// Title used by every one-argument overload, and by GetCaption when the caller gives no
        /// usable caption.
        /// </summary>
        private const string DEF_CAPTION = "DataNature Smart";
        /// <summary>
        /// Fixed title for ShowMsgBoxUnderConstruction. It is non-empty, so GetCaption passes it
        /// through unchanged.
        /// </summary>
        private const string STR_TITLE_UNDER_CONSTRUCTION = "工事中(ToDO)";

        /// <summary>
        /// Returns the caller's caption unless it is null or empty. For example, null and "" both
        /// return DEF_CAPTION, but " " is returned as " " because IsNullOrEmpty does not treat
        /// whitespace as empty, so that box gets a blank-looking title.
        /// </summary>
        public static string GetCaption(string strCaption)
        {
            if (!string.IsNullOrEmpty(strCaption))
            {
                return strCaption;
            }

            return DEF_CAPTION;
        }

        /// <summary>
        /// エラーのメッセージボックスを表示する(OKボタンのみ)
        /// </summary>
        public static DialogResult ShowMsgBoxError(string strText)
        {
            // MessageBoxIcon.Hand is the same enum value as MessageBoxIcon.Error and Stop, so this
            // shows the error icon. Only an OK button is offered.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Hand);

            return dr;
        }

        /// <summary>
        /// エラーのメッセージボックスを表示する(OKボタンのみ)
        /// </summary>
        public static DialogResult ShowMsgBoxError(string strText, string strCaption)
        {
            // Same error box as the one-argument form, but the title comes from GetCaption, so
            // passing null or "" gives the same title as the shorter overload.
            DialogResult dr = MessageBox.Show(strText, GetCaption(strCaption), MessageBoxButtons.OK, MessageBoxIcon.Hand);

            return dr;
        }

        /// <summary>
        /// エラーのメッセージボックスを表示する(OKボタンのみ)
        /// </summary>
        public static DialogResult ShowMsgBoxError(string strText, string strCaption, Exception e)
        {
            // The body is built as the caller's text, a blank line, e.Message, a blank line, then
            // e.StackTrace. For example, "Save failed" and an exception whose message is "Access
            // denied" give "Save failed\r\n\r\nAccess denied\r\n\r\n" followed by the trace. e is
            // dereferenced, so it must not be null. An exception that was never thrown has a null
            // StackTrace, and String.Format renders that as empty text.
            DialogResult dr = MessageBox.Show(String.Format("{0}\r\n\r\n{1}\r\n\r\n{2}", strText, e.Message, e.StackTrace), GetCaption(strCaption), MessageBoxButtons.OK, MessageBoxIcon.Hand);

            return dr;
        }

        /// <summary>
        /// エラーのメッセージボックスを表示する(OKボタンのみ)
        /// </summary>
        public static DialogResult ShowMsgBoxError(IWin32Window hWnd, string strText, string strCaption)
        {
            // Passing hWnd makes the box owned by that window, so it stays in front of it rather
            // than appearing unowned.
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.OK, MessageBoxIcon.Hand);

            return dr;
        }

        public static DialogResult ShowMsgBoxErrorYesNo(IWin32Window hWnd, string strText, string strCaption)
        {
            // No default button is given, so MessageBox falls back to Button1 and Yes answers an
            // Enter key press. Callers test for DialogResult.Yes or DialogResult.No.
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Hand);

            return dr;
        }

        public static DialogResult ShowMsgBoxErrorYesNo(IWin32Window hWnd, string strText, string strCaption, MessageBoxDefaultButton defButton)
        {
            // The caller picks the default, e.g. MessageBoxDefaultButton.Button2 so that Enter
            // answers No.
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Hand, defButton);

            return dr;
        }

        //------------------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Informationのメッセージボックスを表示する(OKボタンのみ)
        /// </summary>
        public static DialogResult ShowMsgBoxInformation(string strText)
        {
            // MessageBoxIcon.Asterisk is the same value as MessageBoxIcon.Information.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return dr;
        }

        /// <summary>
        /// Informationのメッセージボックスを表示する(OKボタンのみ) にキャプション追加
        /// </summary>
        public static DialogResult ShowMsgBoxInformation(string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(strText, GetCaption(strCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return dr;
        }

        public static DialogResult ShowMsgBoxInformation(IWin32Window hWnd, string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return dr;
        }

        public static DialogResult ShowMsgBoxInformationYesNo(string strText)
        {
            // The informational Yes/No boxes keep the default on Button1 (Yes). The Question and
            // Warning Yes/No boxes below default to No instead.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            return dr;
        }

        /// <summary>
        /// InformationかつYesNoのメッセージボックスを表示する(キャプション付き)
        /// </summary>
        public static DialogResult ShowMsgBoxInformationYesNo(string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(strText, GetCaption(strCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            return dr;
        }

        public static DialogResult ShowMsgBoxInformationYesNo(IWin32Window hWnd, string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            return dr;
        }

        public static DialogResult ShowMsgBoxInformationOkCancel(string strText)
        {
            // With OKCancel, both the Cancel button and closing the box return
            // DialogResult.Cancel, so callers should proceed only on DialogResult.OK.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            return dr;
        }

        public static DialogResult ShowMsgBoxInformationOkCancel(string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(strText, GetCaption(strCaption), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            return dr;
        }

        public static DialogResult ShowMsgBoxInformationOkCancel(IWin32Window hWnd, string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            return dr;
        }
        //------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// Warningのメッセージボックスを表示する(OKボタンのみ)
        /// </summary>
        public static DialogResult ShowMsgBoxWarning(string strText)
        {
            // MessageBoxIcon.Exclamation is the same value as MessageBoxIcon.Warning, giving the
            // warning icon with a single OK button.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            return dr;
        }

        /// <summary>
        /// Warningのメッセージボックスを表示する(OKボタンのみ) にキャプション追加
        /// </summary>
        public static DialogResult ShowMsgBoxWarning(string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(strText, GetCaption(strCaption), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            return dr;
        }

        public static DialogResult ShowMsgBoxWarning(IWin32Window hWnd, string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            return dr;
        }

        /// <summary>
        /// Noneのメッセージボックスを表示する(OKボタンのみ)
        /// </summary>
        public static DialogResult ShowMsgBoxNone(string strText)
        {
            // MessageBoxIcon.None shows the box with no icon at all.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.None);

            return dr;
        }

        public static DialogResult ShowMsgBoxNone(string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(strText, GetCaption(strCaption), MessageBoxButtons.OK, MessageBoxIcon.None);

            return dr;
        }

        public static DialogResult ShowMsgBoxNone(IWin32Window hWnd, string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.OK, MessageBoxIcon.None);

            return dr;
        }

        public static DialogResult ShowMsgBoxQuestionYesNo(string strText)
        {
            // Despite the Question name, no icon is shown. Button2 makes No the default, so a
            // stray Enter press declines rather than confirms.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);

            return dr;
        }

        public static DialogResult ShowMsgBoxQuestionYesNo(string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(strText, GetCaption(strCaption), MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);

            return dr;
        }

        public static DialogResult ShowMsgBoxQuestionYesNo(IWin32Window hWnd, string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);

            return dr;
        }

        public static DialogResult ShowMsgBoxQuestionYesNoCancel(string strText)
        {
            // In a YesNoCancel box Button3 is Cancel, so Enter cancels by default. The result can
            // be Yes, No or Cancel, and all three need handling.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button3);

            return dr;
        }

        /// <summary>
        /// YesNoCancel
        /// </summary>
        public static DialogResult ShowMsgBoxQuestionYesNoCancel(string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(strText, GetCaption(strCaption), MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button3);

            return dr;
        }

        public static DialogResult ShowMsgBoxQuestionYesNoCancel(IWin32Window hWnd, string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button3);

            return dr;
        }

        public static DialogResult ShowMsgBoxQuestionOkCancel(string strText)
        {
            // OKCancel with no icon and no explicit default, so OK (Button1) is the Enter key
            // answer.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.OKCancel, MessageBoxIcon.None);

            return dr;
        }

        public static DialogResult ShowMsgBoxQuestionOkCancel(string strText, string strCaption)
        {
            // strCaption goes to MessageBox.Show as given, without the GetCaption fallback, so a
            // null or empty caption is shown as such rather than replaced by DEF_CAPTION.
            DialogResult dr = MessageBox.Show(strText, strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.None);

            return dr;
        }

        public static DialogResult ShowMsgBoxQuestionOkCancel(IWin32Window hWnd, string strText, string strCaption)
        {
            // Button1 is OK here, so passing it states the same default MessageBox would use
            // anyway. The caption is passed as given, as in the overload above.
            DialogResult dr = MessageBox.Show(hWnd, strText, strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

            return dr;
        }

        /// <summary>
        /// 警告かつYesNoのメッセージボックスを表示する
        /// </summary>
        public static DialogResult ShowMsgBoxWarningYesNo(string strText)
        {
            // Warning icon with No preselected through Button2, so confirming a risky action needs
            // a deliberate Yes.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            return dr;
        }

        /// <summary>
        /// 警告かつYesNoのメッセージボックスを表示する(キャプション付き)
        /// </summary>
        public static DialogResult ShowMsgBoxWarningYesNo(string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(strText, GetCaption(strCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            return dr;
        }

        /// <summary>
        /// The owner-window Yes/No warning with No fixed as the default is exposed under this name.
        /// The ShowMsgBoxWarningYesNo overload that takes a MessageBoxDefaultButton gives the same
        /// box when Button2 is passed.
        /// </summary>
        public static DialogResult ShowMsgWarningYesNo(IWin32Window hWnd, string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            return dr;
        }

        public static DialogResult ShowMsgBoxWarningYesNo(IWin32Window hWnd, string strText, string strCaption, MessageBoxDefaultButton defButton)
        {
            // Same as the fixed-default variant, except the caller chooses which of the two
            // buttons Enter activates.
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, defButton);

            return dr;
        }

        public static DialogResult ShowMsgBoxWarningYesNoCancel(string strText)
        {
            // Button3 is Cancel, so the warning YesNoCancel boxes default to backing out. Callers
            // must handle Yes, No and Cancel separately.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button3);

            return dr;
        }

        /// <summary>
        /// 警告かつYesNoCancelのメッセージボックスを表示する(キャプション付き)
        /// </summary>
        public static DialogResult ShowMsgBoxWarningYesNoCancel(string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(strText, GetCaption(strCaption), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button3);

            return dr;
        }

        public static DialogResult ShowMsgBoxWarningYesNoCancel(IWin32Window hWnd, string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(hWnd, strText, GetCaption(strCaption), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button3);

            return dr;
        }

        public static DialogResult ShowMsgBoxWarningOkCancel(string strText)
        {
            // Warning with OK and Cancel, and no explicit default, so OK (Button1) answers Enter.
            DialogResult dr = MessageBox.Show(strText, DEF_CAPTION, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);

            return dr;
        }

        public static DialogResult ShowMsgBoxWarningOkCancel(string strText, string strCaption)
        {
            // As with the Question OK/Cancel overloads, the caption is passed through without
            // GetCaption, so null or empty is not replaced by DEF_CAPTION.
            DialogResult dr = MessageBox.Show(strText, strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);

            return dr;
        }

        public static DialogResult ShowMsgBoxWarningOkCancel(IWin32Window hWnd, string strText, string strCaption)
        {
            DialogResult dr = MessageBox.Show(hWnd, strText, strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            return dr;
        }


        /// <summary>
        /// 工事中のメッセージボックスを表示する
        /// </summary>
        public static DialogResult ShowMsgBoxUnderConstruction(string strText)
        {
            // Delegates to the captioned ShowMsgBoxWarning, so the box has the warning icon, only
            // an OK button, and STR_TITLE_UNDER_CONSTRUCTION as its title whatever text is passed.
            DialogResult dr = ShowMsgBoxWarning(strText, STR_TITLE_UNDER_CONSTRUCTION);

            return dr;
        }
    }
}
